/*
 * A user control that edits one PrintInfo through combo boxes, radio buttons and a path text box,
 * with its choices drawn from the PrintCE printer-type and port tables. The constructor fills the
 * printer and port lists, loads default settings, then pushes them onto the controls, and setting
 * PrintInfo replaces the object and pushes it again. Each control's change handler writes its
 * value back into the shared _PrintInfo and raises onChange, so a host can follow edits as they
 * happen and use Compare to test the current settings against a saved copy.
 */
using System;
using System.Windows.Forms ;

namespace Telveria.Common.Print
{
	public partial class PrintOptions : System.Windows.Forms.UserControl
	{
		public delegate void FormChange();
		/// <summary>
		/// Raised after each edit a handler stores; subscribers get no arguments and read PrintInfo
		/// themselves.
		/// </summary>
		public event FormChange onChange;
		
		private bool _NetworkPrintingOnly;
		
		/// <summary>
		/// Shared state, written by DefaultPrinter, the PrintInfo setter and the change handlers,
		/// and returned as is by the getter.
		/// </summary>
		private PrintInfo _PrintInfo = new PrintInfo();
		
		public PrintOptions()
		{
			// Order matters: Setup must fill the combo boxes before UpdateScreen can select
			// entries in them by position.
			InitializeComponent();
			
			Setup();

			DefaultPrinter();

			UpdateScreen();
		}

		private void Setup()
		{
			int vMaxRow, vCnt;

			// Combo box positions follow array positions in PrintCE, which UpdateScreen and the
			// handlers rely on when they index back into the tables.
			CBPrinterType.Items.Clear();
			
			vMaxRow = PrintCE.PrinterTypes.Length;
			for(vCnt = 0; vCnt < vMaxRow; vCnt ++)
			{
				CBPrinterType.Items.Add(PrintCE.PrinterTypes[vCnt].Display);
			}
			
			CBPort.Items.Clear();
			
			vMaxRow = PrintCE.PortOptions.Length;
			for(vCnt = 0; vCnt < vMaxRow; vCnt ++)
			{
				CBPort.Items.Add(PrintCE.PortOptions[vCnt].Display);
			}
		}

		private void CallOnChange()
		{
			if(onChange != null)
				//CallbackEvent
				onChange();
		}

		private void DefaultPrinter()
		{
			_PrintInfo = new PrintInfo();

			_PrintInfo.printer = 0;
			_PrintInfo.port = 18;
			_PrintInfo.color_mode = 0;
			_PrintInfo.paper = 0;

			// Size comes from the first paper of the first printer type, so both tables need at
			// least one entry.
			_PrintInfo.paper_width = PrintCE.PrinterTypes[0].PaperOptions[0].Width;
			_PrintInfo.paper_height = PrintCE.PrinterTypes[0].PaperOptions[0].Height;
			_PrintInfo.portrait = true;
		}

		private void UpdateScreen()
		{
			int vMaxRow, vCnt;

			vMaxRow = PrintCE.PrinterTypes.Length;
			for(vCnt = 0; vCnt < vMaxRow; vCnt ++)
			{
				// Matches on the Index field, not array position. If the combo already shows that
				// entry, setting SelectedIndex would raise no event, so the handler is called
				// directly to rebuild the colour and paper lists. If no entry matches, the
				// selection is left as it was.
				if(_PrintInfo.printer == PrintCE.PrinterTypes[vCnt].Index)
				{
					if(CBPrinterType.SelectedIndex == vCnt)
						CBPrinterType_SelectedIndexChanged(CBPrinterType, EventArgs.Empty);
					else
						CBPrinterType.SelectedIndex = vCnt;

					break;
				}
			}

			vMaxRow = PrintCE.PortOptions.Length;
			for(vCnt = 0; vCnt < vMaxRow; vCnt ++)
			{
				if(_PrintInfo.port == PrintCE.PortOptions[vCnt].Index)
				{
					CBPort.SelectedIndex = vCnt;

					break;
				}
			}

			if(_PrintInfo.portrait)
			{
				RBPortrait.Checked = true;
				RBLandscape.Checked = false;
			}
			else
			{
				RBPortrait.Checked = false;
				RBLandscape.Checked = true;
			}

			TBNetworkPath.Text = _PrintInfo.network_path;

			// Pumps the message queue so pending events from the selections above run before
			// returning.
			Application.DoEvents();
		}

		public bool NetworkPrintingOnly
		{
			get { return _NetworkPrintingOnly; }
			set
			{
				_NetworkPrintingOnly = value;

				// Setting SelectedIndex raises CBPort_SelectedIndexChanged, which stores that
				// port's Index and raises onChange.
				if(_NetworkPrintingOnly)
				{
					CBPort.SelectedIndex = 1;//Printer_Network
					CBPort.Enabled = false;
				}
				else
				{
					CBPort.Enabled = true;
				}
			}
		}

		public PrintInfo PrintInfo
		{
			get { return _PrintInfo; }

			set
			{
				_PrintInfo = value;

				UpdateScreen();
			}
		}

		/// <summary>
		/// Returns true only when all six fields match; paper width and height are not compared,
		/// and null and empty network paths count as different.
		/// </summary>
		public bool Compare(PrintInfo pInfo)
		{
			if(pInfo.printer != _PrintInfo.printer)return false;
			if(pInfo.color_mode != _PrintInfo.color_mode)return false;
			if(pInfo.paper != _PrintInfo.paper)return false;
			if(pInfo.port != _PrintInfo.port)return false;
			if(pInfo.portrait != _PrintInfo.portrait)return false;
			if(pInfo.network_path != _PrintInfo.network_path)return false;

			return true;
		}

		private void CBPrinterType_SelectedIndexChanged(object sender, EventArgs e)
		{
			int vPrinter, vCnt, vMaxCnt;

			vPrinter = CBPrinterType.SelectedIndex;

			#region Populate Info about new Printer

			// Stores the chosen type's Index field, then rebuilds the colour and paper lists for
			// that type.
			_PrintInfo.printer = PrintCE.PrinterTypes[vPrinter].Index;

			CBColorMode.Items.Clear();

			vMaxCnt = PrintCE.PrinterTypes[vPrinter].ColorOptions.Length;
			// Keeps the earlier colour if the new type has an option with the same Index,
			// otherwise falls back to row 0; e.g. color_mode 2 selects whichever row has Index 2.
			int vNewCBColorModeIdx = 0;
			for(vCnt = 0; vCnt < vMaxCnt; vCnt ++)
			{
				CBColorMode.Items.Add(PrintCE.PrinterTypes[vPrinter].ColorOptions[vCnt].Display);

				//Limit check
				if (PrintCE.PrinterTypes[vPrinter].ColorOptions[vCnt].Index == _PrintInfo.color_mode)
				{
					vNewCBColorModeIdx = vCnt;
				}
			}
			// When the selection changes, this raises CBColorMode_SelectedIndexChanged before this
			// handler's own onChange.
			CBColorMode.SelectedIndex = vNewCBColorModeIdx;
			
			CBPaperType.Items.Clear();

			vMaxCnt = PrintCE.PrinterTypes[vPrinter].PaperOptions.Length;
			vNewCBColorModeIdx = 0;
			for(vCnt = 0; vCnt < vMaxCnt; vCnt ++)
			{
				// Papers named "Custom", in any letter case, are left out of the list.
				if(String.Compare(PrintCE.PrinterTypes[vPrinter].PaperOptions[vCnt].Display, "Custom", true) != 0)//Custom
				{
					CBPaperType.Items.Add(PrintCE.PrinterTypes[vPrinter].PaperOptions[vCnt].Display);

					//Limit check
					if (PrintCE.PrinterTypes[vPrinter].PaperOptions[vCnt].Index == _PrintInfo.paper)
					{
						vNewCBColorModeIdx = vCnt;
					}
				}
			}
			CBPaperType.SelectedIndex = vNewCBColorModeIdx;

			#endregion

			CallOnChange();
		}

		private void CBPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			int vPort;

			vPort = CBPort.SelectedIndex;

			#region Save Port Info
			
			_PrintInfo.port = PrintCE.PortOptions[vPort].Index;
			// Only port Index 14 enables the network path box; any other port disables it but
			// leaves its text in place.
			if( _PrintInfo.port == 14 )
			{
				TBNetworkPath.Enabled = true;
			}
			else
			{
				TBNetworkPath.Enabled = false;
			}
			#endregion

			CallOnChange();
		}

		private void CBColorMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			int vColor;

			vColor = CBColorMode.SelectedIndex;

			// Stores the combo position itself as color_mode.
			_PrintInfo.color_mode = vColor;

			CallOnChange();
		}

		private void CBPaperType_SelectedIndexChanged(object sender, EventArgs e)
		{
			int vPrinter, vPaper;

			vPrinter = CBPrinterType.SelectedIndex;
			vPaper = CBPaperType.SelectedIndex;

			#region Save Paper Info

			// paper is the combo position, and the width and height are read from PaperOptions at
			// that same position.
			_PrintInfo.paper = vPaper;
			_PrintInfo.paper_width = PrintCE.PrinterTypes[vPrinter].PaperOptions[vPaper].Width;
			_PrintInfo.paper_height = PrintCE.PrinterTypes[vPrinter].PaperOptions[vPaper].Height;
			
			// Appends an inch mark, so a DWidth of 8.5 shows as 8.5".
			TBWidth.Text = PrintCE.PrinterTypes[vPrinter].PaperOptions[vPaper].DWidth.ToString() + "\"";
			TBHeight.Text = PrintCE.PrinterTypes[vPrinter].PaperOptions[vPaper].DHeight.ToString() + "\"";


			#endregion

			CallOnChange();
		}

		private void RBPortrait_CheckedChanged(object sender, EventArgs e)
		{
			_PrintInfo.portrait = true;

			CallOnChange();
		}

		private void RBLandscape_CheckedChanged(object sender, EventArgs e)
		{
			_PrintInfo.portrait = false;

			CallOnChange();
		}

		private void TBNetworkPath_TextChanged(object sender, EventArgs e)
		{
			// Runs on every keystroke, so onChange fires once per character typed.
			_PrintInfo.network_path = TBNetworkPath.Text;

			CallOnChange();
		}
        private void TBNetworkPath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only typed keys are checked here; setting Handled drops the character before it
            // reaches the box.
            switch (e.KeyChar)
            {
                case '<':
                case '>':
                case '|':
                case '*':
                case '?':
                case '\"':
                    //filter out invalid path characters
                    e.Handled = true;
                    break;
                default:
                    //allow anything else
                    break;
            }
        }
	}
}
