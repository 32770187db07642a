/*
 * Edits one fault report inside a host editor. SetReport pulls the "key", "info" and "data"
 * sections from a report manager and fills the fault, location, priority, findings,
 * recommendations, plot summary, analyst and four image slots, enabling only the fields whose keys
 * their section holds. Each user edit runs through a change handler into SetPropertyChangedEx,
 * which writes the value into the cached section and flags the parent as changed; Save later
 * pushes every section back through the manager. Images come from a file or from a host capture
 * answered on the clipboard as an enhanced metafile, and are stored as JPEG bytes by slot index.
 * Fault and analyst pick lists persist in application settings across reports. Change handlers are
 * detached while fields are filled or cleared so loading never counts as an edit, and a monitor on
 * the control guards the cached data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data;

namespace Telveria.ReportingFramework
{
    using System.Collections.Generic;
    using global::Telveria.ReportingFramework.GUI.SubUI;

    internal class ReportEditorMachineUI : UserControl, IReportEditorUI
	{

        /// <summary>
        /// Raw Win32 clipboard calls, used by PerformCapture to read an enhanced metafile handle
        /// directly after the host has placed a capture on the clipboard.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool OpenClipboard(IntPtr hWndNewOwner);
        [DllImport("User32.dll")]
        private static extern int IsClipboardFormatAvailable(int wFormat);
        [DllImport("User32.dll")]
        private static extern IntPtr GetClipboardData(int wFormat);
        [DllImport("User32.dll")]
        private static extern int CloseClipboard();
        /// <summary>
        /// Standard Win32 clipboard format identifier for an enhanced metafile.
        /// </summary>
        private const int CF_ENHMETAFILE = 14;


		/// <summary>
		/// Fills the fault and analyst drop-down lists from application settings. Reload first so
		/// values saved by another editor instance are picked up; a null stored list just leaves
		/// the combo empty.
		/// </summary>
		private void LoadDefaultValues()
		{
			Properties.Settings.Default.Reload();
			
			cmbFault.Items.Clear();
			if (Properties.Settings.Default.editorFaultList != null)
			{
				foreach (string i in Properties.Settings.Default.editorFaultList)
				{
					cmbFault.Items.Add(i);
				}
			}
			
			cmbAnalystName.Items.Clear();
			if (Properties.Settings.Default.editorAnalysts != null)
			{
				foreach (string a in Properties.Settings.Default.editorAnalysts)
				{
					cmbAnalystName.Items.Add(a);
				}
			}
		}
		
		/// <summary>
		/// Writes the fault and analyst lists back to application settings. A list is only
		/// overwritten when its combo has at least one item, so an empty combo leaves the stored
		/// list untouched rather than erasing it. Reload runs first so the save starts from the
		/// persisted state.
		/// </summary>
		private void SaveDefaultValues()
		{
			Properties.Settings.Default.Reload();
			
			if (cmbFault.Items.Count > 0)
			{
				if (Properties.Settings.Default.editorFaultList == null)
				{
					Properties.Settings.Default.editorFaultList = new StringCollection();
				}
				Properties.Settings.Default.editorFaultList.Clear();
				foreach (var i in cmbFault.Items)
				{
					Properties.Settings.Default.editorFaultList.Add((string)i);
				}
			}
			
			if (cmbAnalystName.Items.Count > 0)
			{
				if (Properties.Settings.Default.editorAnalysts == null)
				{
					Properties.Settings.Default.editorAnalysts = new StringCollection();
				}
				Properties.Settings.Default.editorAnalysts.Clear();
				foreach (var i in cmbAnalystName.Items)
				{
					Properties.Settings.Default.editorAnalysts.Add((string)i);
				}
			}
			
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Caption formats for the capture size menus; {0} receives the chosen percentage, so 50
		/// gives "Image Capture Width (50%)".
		/// </summary>
		private const string strCaptureWidth = "Image Capture Width ({0}%)";
		private const string strCaptureHeight = "Image Capture Height ({0}%)";
		/// <summary>
		/// Fallback bounds for loaded images, used only when GetCaptureWidth or GetCaptureHeight
		/// cannot compute a size.
		/// </summary>
		private const int MaxImageWidth = 640;
		private const int MaxImageHeight = 480;

		private string _reportType = String.Empty;
		private string _reportSName = String.Empty;
		private string _reportLName = String.Empty;
		private Guid _reportID = Guid.Empty;
		private Guid _databaseID = Guid.Empty;

		/// <summary>
		/// Set by every recorded edit and cleared by SetReport, Unload and a successful Save;
		/// mirrored to the parent through SendReportChange.
		/// </summary>
		private bool _hasChanged = false;
		private bool _canDestroy = false;

		private IReportManagerM _reportManager;
		private ReportEditorEvent _callback;

		private IReportEditorUIController _uiParent = null;
		/// <summary>
		/// Cached report sections keyed "key", "info" and "data". Edits write into these objects,
		/// and Save sends each one to the report manager.
		/// </summary>
		private SortedList<string,IReportBaseInternal> _reportData = new SortedList<string,IReportBaseInternal>();

		internal ReportEditorMachineUI()
		{
			Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
			InitializeComponent();
		}

		/// <summary>
		/// Runs Unload once at load time, which resets all state and, in its finally block,
		/// subscribes the seven change handlers, including the two combo TextChanged handlers that
		/// InitializeComponent does not wire.
		/// </summary>
		private void ReportEditorMachineUI_Load(object sender, EventArgs e)
		{
			((IReportEditorUI)this).Unload();
		}

		/// <summary>
		/// tells the parent there has been a change in a report
		/// </summary>
		private void SendReportChange()
		{
			// Without a parent controller the change flag is simply kept locally.
			if (_uiParent != null)
			{
				_uiParent.Changed = _hasChanged;
			}
		}

		/// <summary>
		/// Clears the editor and releases the current report. Pick lists are saved first, and the
		/// change handlers are detached so that blanking the fields does not write empty values
		/// into the cached sections or mark the report changed. The handlers are reattached in the
		/// finally block, so they are live again even if clearing throws.
		/// </summary>
		void IReportEditorUI.Unload()
		{
			SaveDefaultValues();

			cmbFault.TextChanged -= new EventHandler(cmbFault_TextChanged);
			txtFaultLocation.TextChanged -= new EventHandler(txtFaultLocation_TextChanged);
			txtFindings.TextChanged -= new EventHandler(txtFindings_TextChanged);
			txtRecomendations.TextChanged -= new EventHandler(txtRecomendations_TextChanged);
			txtPlotSummary.TextChanged -= new EventHandler(txtPlotSummary_TextChanged);
			cmbPriority.SelectedIndexChanged -= new EventHandler(cmbPriority_SelectedIndexChanged);
			cmbAnalystName.TextChanged -= new EventHandler(cmbAnalystName_TextChanged);

			Monitor.Enter(this);
			try
			{
				_reportID = Guid.Empty;
				_databaseID = Guid.Empty;
				_hasChanged = false;
				_callback = null;
				_reportLName = String.Empty;
				_reportSName = String.Empty;
				_reportManager = null;
				// Report type becomes null here, unlike the other strings, which become empty.
				_reportType = null;

				cmbFault.Text = String.Empty;
				txtFaultLocation.Text = String.Empty;
				txtFindings.Text = String.Empty;
				txtRecomendations.Text = String.Empty;
				txtPlotSummary.Text = String.Empty;
				cmbPriority.Items.Clear();
				cmbAnalystName.Text = String.Empty;

				pbImage1.Image = null;
				pbImage4.Image = null;
				pbImage3.Image = null;
				pbImage2.Image = null;
				// Sends the blank editor behind sibling controls; SetReport brings it back to the
				// front.
				this.SendToBack();
			}
			finally
			{
				Monitor.Exit(this);
				cmbFault.TextChanged += new EventHandler(cmbFault_TextChanged);
				txtFaultLocation.TextChanged += new EventHandler(txtFaultLocation_TextChanged);
				txtFindings.TextChanged += new EventHandler(txtFindings_TextChanged);
				txtRecomendations.TextChanged += new EventHandler(txtRecomendations_TextChanged);
				txtPlotSummary.TextChanged += new EventHandler(txtPlotSummary_TextChanged);
				cmbPriority.SelectedIndexChanged += new EventHandler(cmbPriority_SelectedIndexChanged);
				cmbAnalystName.TextChanged += new EventHandler(cmbAnalystName_TextChanged);
			}
		}

		void IReportEditorUI.SetParent(IReportEditorUIController uiParent)
		{
			_uiParent = uiParent;
		}

		bool IReportEditorUI.hasChanged
		{
			get { return _hasChanged; }
		}

		string IReportEditorUI.reportType
		{
			get { return _reportType; }
		}

		Guid IReportEditorUI.databaseID
		{
			get { return _databaseID; }
		}

		Guid IReportEditorUI.reportID
		{
			get { return _reportID; }
		}

		string IReportEditorUI.shortName
		{
			get { return _reportSName; }
		}

		string IReportEditorUI.longName
		{
			get { return _reportLName; }
		}

		/// <summary>
		/// Loads a report into the editor. Handlers are detached for the whole fill so that setting
		/// texts and the priority selection does not count as edits, then reattached in finally.
		/// The three sections are fetched fresh on each call, and _hasChanged starts false.
		/// </summary>
		void IReportEditorUI.SetReport(Guid reportID, IReportManagerM reportManager, ReportEditorEvent callbackFunction)
		{
			cmbFault.TextChanged -= new EventHandler(cmbFault_TextChanged);
			txtFaultLocation.TextChanged -= new EventHandler(txtFaultLocation_TextChanged);
			txtFindings.TextChanged -= new EventHandler(txtFindings_TextChanged);
			txtRecomendations.TextChanged -= new EventHandler(txtRecomendations_TextChanged);
			txtPlotSummary.TextChanged -= new EventHandler(txtPlotSummary_TextChanged);
			cmbPriority.SelectedIndexChanged -= new EventHandler(cmbPriority_SelectedIndexChanged);
			cmbAnalystName.TextChanged -= new EventHandler(cmbAnalystName_TextChanged);

			Monitor.Enter(this);
			try
			{
				LoadDefaultValues();
				
				_reportID = reportID;
				_reportManager = reportManager;
				_callback = callbackFunction;
				_reportSName = String.Empty;
				_reportLName = String.Empty;
				_hasChanged = false;
				_reportData.Clear();
				// Each section is fetched separately by name; later code indexes "key" and "data"
				// directly, so both must be present in the list.
				_reportData.Add("key", reportManager.RetrieveReport(reportID, "key") as IReportBaseInternal);
				_reportData.Add("info", reportManager.RetrieveReport(reportID, "info") as IReportBaseInternal);
				_reportData.Add("data", reportManager.RetrieveReport(reportID, "data") as IReportBaseInternal);
				_databaseID = _reportData["key"].DatabaseID;
				_reportType = _reportData["key"].ReportType;

				// Each text field follows the same rule: if the data section holds the key, its
				// value is shown and the field enabled; otherwise the field is blanked and
				// disabled so the user cannot add a field the report lacks.
				if (_reportData["data"].Contains("Fault"))
				{
					cmbFault.Text = System.Convert.ToString(_reportData["data"]["Fault"]);
					cmbFault.Enabled = true;
				}
				else
				{
					cmbFault.Text = string.Empty;
					cmbFault.Enabled = false;
				}

				if (_reportData["data"].Contains("FaultLocation"))
				{
					txtFaultLocation.Text = System.Convert.ToString(_reportData["data"]["FaultLocation"]);
					txtFaultLocation.Enabled = true;
				}
				else
                {
					txtFaultLocation.Text = string.Empty;
					txtFaultLocation.Enabled = false;
				}

				if (_reportData["data"].Contains("PlotSummary"))
				{
					txtPlotSummary.Text = Convert.ToString(_reportData["data"]["PlotSummary"]);
					txtPlotSummary.Enabled = true;
				}
				else
				{
					txtPlotSummary.Text = string.Empty;
					txtPlotSummary.Enabled = false;
				}

				if (_reportData["data"].Contains("AnalystName"))
				{
					cmbAnalystName.Text = System.Convert.ToString(_reportData["data"]["AnalystName"]);
					cmbAnalystName.Enabled = true;
				}
				else
				{
					cmbAnalystName.Text = string.Empty;
					cmbAnalystName.Enabled = false;
				}

				if (_reportData["data"].Contains("findings"))
				{
					txtFindings.Text = Convert.ToString(_reportData["data"]["findings"]);
					txtFindings.Enabled = true;
				}
				else
				{
					txtFindings.Text = string.Empty;
					txtFindings.Enabled = false;
				}

				if (_reportData["data"].Contains("recomendations"))
				{
					txtRecomendations.Text = Convert.ToString(_reportData["data"]["recomendations"]);
					txtRecomendations.Enabled = true;
				}
				else
				{
					txtRecomendations.Text = string.Empty;
					txtRecomendations.Enabled = false;
				}

				// BeginUpdate suppresses redraws while the priority list is rebuilt from scratch.
				cmbPriority.BeginUpdate();
				cmbPriority.Items.Clear();
				// Priority exists only when the key section has "priority"; its choices come from
				// the "priority?" entry as comma-separated "name=value" pairs. For "Low=1,High=2"
				// the combo gets items (1, Low) and (2, High); a stored priority of 2 then selects
				// index 1. Pairs without "=" are skipped, and a value matching no item leaves
				// nothing selected.
				if (_reportData["key"].Contains("priority"))
				{
					int priority = ConvertExtend.ToInt32(_reportData["key"]["priority"]);
					string[] priorities = Convert.ToString(_reportData["key"]["priority?"]).Split(',');
					foreach (string one in priorities)
					{
						if (one.Contains("="))
						{
							var oneParts = one.Split('=');
							cmbPriority.Items.Add(new CustomComboItem(ConvertExtend.ToInt32(oneParts[1]), oneParts[0]));
						}
					}
					for (int oo = 0; oo < cmbPriority.Items.Count; oo++)
					{
						if (((CustomComboItem)cmbPriority.Items[oo]).index == priority)
						{
							cmbPriority.SelectedIndex = oo;
							break;
						}
					}
					cmbPriority.Enabled = true;
				}
				else
				{
					cmbPriority.Enabled = false;
				}
				cmbPriority.EndUpdate();

				// Picture boxes carry their slot index in Tag ("0" to "3"). A slot is filled only
				// when the "images" list has that index and a non-null byte array, which is
				// decoded as a bitmap; every other case clears the box.
				List<PictureBox> oodata = new List<PictureBox> { pbImage1, pbImage2, pbImage3, pbImage4 };
				if ( _reportData["data"].Contains("images") && _reportData["data"].IsList("images"))
				{
					List<int> oodatda = this._reportData["data"].GetListIndices("images");
					foreach (PictureBox da in oodata)
					{
						if (oodatda.Contains(ConvertExtend.ToInt32(da.Tag)))
						{
							object data = _reportData["data"]["images", ConvertExtend.ToInt32(da.Tag)];
							if (data != null)
							{
								using (MemoryStream stream = new MemoryStream((byte[])data))
								{
									da.Image = new Bitmap(stream);
								}
							}
							else
							{
								da.Image = null;
							}
						}
						else
						{
							da.Image = null;
						}
					}
				}
				else
				{
					foreach (PictureBox da in oodata)
					{
						da.Image = null;
					}
				}

				BringToFront();
			}
			finally
			{
				Monitor.Exit(this);
				cmbFault.TextChanged += new EventHandler(cmbFault_TextChanged);
				txtFaultLocation.TextChanged += new EventHandler(txtFaultLocation_TextChanged);
				txtFindings.TextChanged += new EventHandler(txtFindings_TextChanged);
				txtRecomendations.TextChanged += new EventHandler(txtRecomendations_TextChanged);
				txtPlotSummary.TextChanged += new EventHandler(txtPlotSummary_TextChanged);
				cmbPriority.SelectedIndexChanged += new EventHandler(cmbPriority_SelectedIndexChanged);
				cmbAnalystName.TextChanged += new EventHandler(cmbAnalystName_TextChanged);
			}

		}

		/// <summary>
		/// Pushes every cached section to the report manager when something changed, then adds the
		/// current fault and analyst texts to their pick lists if they are new and non-empty. If
		/// UpdateReport throws, the catch shows an error and _hasChanged stays true, so the parent
		/// still sees unsaved changes. With no changes, the flag is just reset and the parent
		/// notified.
		/// </summary>
		void IReportEditorUI.Save()
		{
			try
			{
				if (_hasChanged)
				{
					foreach (var kvp in _reportData)
					{
						_reportManager.UpdateReport(kvp.Value);
					}
					if (cmbFault.Text != string.Empty && !cmbFault.Items.Contains(cmbFault.Text))
					{
						cmbFault.Items.Add(cmbFault.Text);
					}
					if (cmbAnalystName.Text != string.Empty && !cmbAnalystName.Items.Contains(cmbAnalystName.Text))
					{
						cmbAnalystName.Items.Add(cmbAnalystName.Text);
					}
				}
				_hasChanged = false;
				this.SendReportChange();
			}
			catch
			{
				MessageBox.Show(this, "This report could not be saved", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		bool IReportEditorUI.canDestroy
		{
			get { return _canDestroy; }
		}

		/// <summary>
		/// Copies from whichever field has focus. Text boxes copy only their selection, while the
		/// two combos place their whole text on the clipboard. With no listed field focused,
		/// nothing happens.
		/// </summary>
		void IReportEditorUI.PerformCopy()
		{
			if (cmbFault.Focused)
			{
				Clipboard.SetText(cmbFault.Text);
			}
			else if (txtFaultLocation.Focused)
			{
				txtFaultLocation.Copy();
			}
			else if (txtFindings.Focused)
			{
				txtFindings.Copy();
			}
			else if (txtRecomendations.Focused)
			{
				txtRecomendations.Copy();
			}
			else if (txtPlotSummary.Focused)
			{
				txtPlotSummary.Copy();
			}
			else if (cmbAnalystName.Focused)
			{
				Clipboard.SetText(cmbAnalystName.Text);
			}
		}

		/// <summary>
		/// Pastes into the focused field. Text boxes insert at the caret; the combos replace their
		/// whole text with clipboard text, or with an empty string when the clipboard holds no
		/// text.
		/// </summary>
		void IReportEditorUI.PerformPaste()
		{
			if (cmbFault.Focused)
			{
				cmbFault.Text = Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
			}
			else if (txtFaultLocation.Focused)
			{
				txtFaultLocation.Paste();
			}
			else if (txtFindings.Focused)
			{
				txtFindings.Paste();
			}
			else if (txtRecomendations.Focused)
			{
				txtRecomendations.Paste();
			}
			else if (txtPlotSummary.Focused)
			{
				txtPlotSummary.Paste();
			}
			else if (cmbAnalystName.Focused)
			{
				cmbAnalystName.Text = Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
			}
		}

		/// <summary>
		/// Checks only the menu item matching the width percentage and stores the number in the
		/// parent item's Tag, where GetCaptureWidth reads it. Values other than 25, 50, 75 or 100
		/// leave every sub-item unchecked.
		/// </summary>
		private void SetCaptureWidth(int width)
		{
			tsmiCaptureWidth25P.Checked = width == 25;
			tsmiCaptureWidth50P.Checked = width == 50;
			tsmiCaptureWidth75P.Checked = width == 75;
			tsmiCaptureWidth100P.Checked = width == 100;

			tsmiCaptureWidth.Text = string.Format(strCaptureWidth, width);
			tsmiCaptureWidth.Tag = width;
		}

		/// <summary>
		/// Height counterpart of SetCaptureWidth; the Tag feeds GetCaptureHeight.
		/// </summary>
		private void SetCaptureHeight(int height)
		{
			tsmiCaptureHeight25P.Checked = height == 25;
			tsmiCaptureHeight50P.Checked = height == 50;
			tsmiCaptureHeight75P.Checked = height == 75;
			tsmiCaptureHeight100P.Checked = height == 100;

			tsmiCaptureHeight.Text = string.Format(strCaptureHeight, height);
			tsmiCaptureHeight.Tag = height;
		}

		private void tsmiCaptureWidth25P_Click(object sender, EventArgs e)
		{
			SetCaptureWidth(25);
		}

		private void tsmiCaptureWidth50P_Click(object sender, EventArgs e)
		{
			SetCaptureWidth(50);
		}

		private void tsmiCaptureWidth75P_Click(object sender, EventArgs e)
		{
			SetCaptureWidth(75);
		}

		private void tsmiCaptureWidth100P_Click(object sender, EventArgs e)
		{
			SetCaptureWidth(100);
		}

		private void tsmiCaptureHeight25P_Click(object sender, EventArgs e)
		{
			SetCaptureHeight(25);
		}

		private void tsmiCaptureHeight50P_Click(object sender, EventArgs e)
		{
			SetCaptureHeight(50);
		}

		private void tsmiCaptureHeight75P_Click(object sender, EventArgs e)
		{
			SetCaptureHeight(75);
		}

		private void tsmiCaptureHeight100P_Click(object sender, EventArgs e)
		{
			SetCaptureHeight(100);
		}

		/// <summary>
		/// Wired to Enter on the four text boxes so the parent enables its copy and paste commands
		/// while one has focus; DisableCopyPaste undoes this on Leave.
		/// </summary>
		private void EnableCopyPaste(object sender, EventArgs e)
		{
			this._uiParent.CanCopy = true;
			this._uiParent.CanPaste = true;
		}

		private void DisableCopyPaste(object sender, EventArgs e)
		{
			this._uiParent.CanCopy = false;
			this._uiParent.CanPaste = false;
		}

		/// <summary>
		/// Central write path for edits: stores value in the named section and field, or in one
		/// element of a list field when index is given, then flags the report changed and tells the
		/// parent. TryEnter does not wait, so an edit arriving while another call holds the monitor
		/// is dropped and the flag is left as it was.
		/// </summary>
		private void SetPropertyChangedEx<T>(string sectionName, string fieldName, int? index, T value)
		{
			if (Monitor.TryEnter(this))
			{
				try
				{
					if (index.HasValue)
					{
						this._reportData[sectionName][fieldName, index.Value] = value;
					}
					else
					{
						this._reportData[sectionName][fieldName] = value;
					}
					_hasChanged = true;
					SendReportChange();
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Non-list form of SetPropertyChangedEx, used for single-valued fields such as text and
		/// priority.
		/// </summary>
		private void SetPropertyChanged<T>(string sectionName, string fieldName, T value)
		{
			SetPropertyChangedEx(sectionName, fieldName, null, value);
		}

		/// <summary>
		/// Turns the width percentage in the menu Tag into pixels out of 500: 100 gives 500, 50
		/// gives 250, 25 gives 125. Returns null if the Tag cannot be converted.
		/// </summary>
		private int? GetCaptureWidth()
		{
			try
			{
				return ConvertExtend.ToInt32(Convert.ToDouble(tsmiCaptureWidth.Tag) / 100 * 500);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Same as GetCaptureWidth but out of 600 pixels: 100 gives 600, 75 gives 450.
		/// </summary>
		private int? GetCaptureHeight()
		{
			try
			{
				return ConvertExtend.ToInt32(Convert.ToDouble(tsmiCaptureHeight.Tag) / 100 * 600);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Finds the installed GDI+ encoder for a MIME type such as "image/jpeg" by linear search;
		/// returns null when none matches.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for (j = 0; j < encoders.Length; ++j)
			{
				if (encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}

		/// <summary>
		/// Fills the picture box that opened the context menu with an image captured by the host.
		/// The clipboard is cleared first so a stale metafile cannot be mistaken for the new
		/// capture; the callback then asks the host to capture, passing a size such as "width=500,
		/// height=600", or an empty string if either size is unknown. Any enhanced metafile present
		/// afterwards is rendered onto a white bitmap, re-encoded as JPEG at quality 100, shown,
		/// and stored at the box's slot index.
		/// </summary>
		private void PerformCapture(bool ignoreSize)
		{
			if (cmsImage.SourceControl is PictureBox)
			{
				System.Windows.Forms.Clipboard.Clear();

				int? captureWidth = GetCaptureWidth();
				int? captureHeight = GetCaptureHeight();
				string captureSize = string.Empty;
				if ( captureWidth.HasValue && captureHeight.HasValue )
				{
					captureSize = string.Format("width={0}, height={1}", captureWidth.Value, captureHeight.Value);
				}

				_callback.OnCallbackEvent(eReportEditorStatus.RequestImageCapture, captureSize);

				if (Clipboard.ContainsData("EnhancedMetafile"))
				{
					Image image = null;
					// The clipboard is opened with this control's handle and closed in finally, so
					// it is released even if reading the metafile fails.
					if (OpenClipboard(this.Handle))
					{
						try
						{
							if (IsClipboardFormatAvailable(CF_ENHMETAFILE) != 0)
							{
								IntPtr handle = GetClipboardData(CF_ENHMETAFILE);
								// Passing true lets the Metafile own and delete the clipboard
								// handle when disposed.
								using (Image img = new Metafile(handle, true))
								{
									Bitmap bmp = new Bitmap(img.Width, img.Height);
									using (Graphics g = Graphics.FromImage(bmp))
									{
										// A white fill gives transparent metafile areas a solid
										// background, since JPEG has no alpha.
										g.Clear(Color.White);
										g.DrawImage(img, 0, 0, img.Width, img.Height);
									}
									image = bmp;
								}
							}
						}
						finally
						{
							CloseClipboard();
						}
						if (image != null)
						{
							using (Image img = image)
							{
								using (MemoryStream ms = new MemoryStream())
								{
									ImageCodecInfo imageInfo = GetEncoderInfo("image/jpeg");
									EncoderParameters encoderParameters = new EncoderParameters(1);
									encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
									img.Save(ms, imageInfo, encoderParameters);
									ms.Position = 0;
									(cmsImage.SourceControl as PictureBox).Image = new Bitmap(ms);
									this.SetPropertyChangedEx<byte[]>("data", "images", ConvertExtend.ToInt32(cmsImage.SourceControl.Tag), ms.ToArray());
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads an image file into the picture box that opened the context menu. Images larger
		/// than the capture size are scaled down keeping their aspect ratio: first to the width
		/// limit, then, if still too tall, to the height limit. With limits 500 by 600, a 1000x800
		/// image becomes 500x400; a 400x900 image keeps its width, then shrinks to roughly 267x600.
		/// The result is stored as JPEG bytes at the box's slot index.
		/// </summary>
		private void tsmiLoadImage_Click(object sender, EventArgs e)
		{
			if (cmsImage.SourceControl is PictureBox)
			{
				using (OpenFileDialog f = new OpenFileDialog())
				{
					f.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
					f.FilterIndex = 1;
					f.CheckFileExists = true;
					f.CheckPathExists = true;
					if (f.ShowDialog() == DialogResult.OK)
					{
						Image img = new Bitmap(f.FileName);
						try
						{
							int? captureWidth = GetCaptureWidth();
							int? captureHeight = GetCaptureHeight();

							// Unparsable menu tags fall back to the 640 by 480 bounds.
							if (captureWidth == null || captureHeight == null)
							{
								captureWidth = MaxImageWidth;
								captureHeight = MaxImageHeight;
							}
							if (img.Width > captureWidth || img.Height > captureHeight)
							{
								int newWidth = img.Width, newHeight = img.Height;
								if (img.Width > captureWidth)
								{
									newWidth = captureWidth.Value;
									newHeight = ConvertExtend.ToInt32(img.Height * (((double)newWidth) / ((double)img.Width)));
								}
								if (newHeight > captureHeight)
								{
									newWidth = ConvertExtend.ToInt32(newWidth * (((double)captureHeight.Value) / ((double)newHeight)));
									newHeight = captureHeight.Value;
								}
								Bitmap bmp = new Bitmap(newWidth, newHeight);
								Graphics g = Graphics.FromImage(bmp);
								g.DrawImage(img, 0, 0, newWidth, newHeight);
								img = bmp;
							}

							using (var ms = new MemoryStream())
							{
								img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
								this.SetPropertyChangedEx<byte[]>("data", "images", ConvertExtend.ToInt32(cmsImage.SourceControl.Tag), ms.ToArray());
								ms.Position = 0;
								(cmsImage.SourceControl as PictureBox).Image = new Bitmap(ms);
							}
						}
						finally
						{
							img.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores null in the box's image slot, so reloading treats the slot as empty, and clears
		/// the display.
		/// </summary>
		private void tsmiClearImage_Click(object sender, EventArgs e)
		{
			if (cmsImage.SourceControl is PictureBox)
			{
				this.SetPropertyChangedEx<byte[]>("data", "images", ConvertExtend.ToInt32(cmsImage.SourceControl.Tag), null);
				(cmsImage.SourceControl as PictureBox).Image = null;
			}
		}

		private void tsmiCaptureImage_Click(object sender, EventArgs e)
		{
			PerformCapture(true);
		}

		/// <summary>
		/// Records the numeric value of the selected priority item, not its list position; -1 means
		/// nothing is selected and is ignored.
		/// </summary>
		private void cmbPriority_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbPriority.SelectedIndex != -1)
			{
				this.SetPropertyChanged("key", "priority", ((CustomComboItem)cmbPriority.Items[cmbPriority.SelectedIndex]).index);
			}
		}

		/// <summary>
		/// All text fields are stored in the "data" section under the given field name.
		/// </summary>
		private void SetTextChanged(string text, string fieldName)
		{
			SetPropertyChanged("data", fieldName, text);
		}

		private void cmbFault_TextChanged(object sender, EventArgs e)
		{
			SetTextChanged(cmbFault.Text, "Fault");
		}

		private void txtFaultLocation_TextChanged(object sender, EventArgs e)
		{
			SetTextChanged(txtFaultLocation.Text, "FaultLocation");
		}

		private void txtFindings_TextChanged(object sender, EventArgs e)
		{
			SetTextChanged(txtFindings.Text, "findings");
		}

		private void txtRecomendations_TextChanged(object sender, EventArgs e)
		{
			SetTextChanged(txtRecomendations.Text, "recomendations");
		}

		private void txtPlotSummary_TextChanged(object sender, EventArgs e)
		{
			SetTextChanged(txtPlotSummary.Text, "PlotSummary");
		}

		private void cmbAnalystName_TextChanged(object sender, EventArgs e)
		{
			SetTextChanged(cmbAnalystName.Text, "AnalystName");
		}

		/// <summary>
		/// A plain Tab moves focus from the fault combo to the fault location box; in every case a
		/// plain Tab key press is suppressed.
		/// </summary>
		private void ReportEditorMachineUI_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.None && e.KeyCode == Keys.Tab)
			{
				if (cmbFault.Focused)
				{
					txtFaultLocation.Select();
				}
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Priority combo entry: index holds the stored priority value and description is what the
		/// combo displays through ToString.
		/// </summary>
		private struct CustomComboItem
		{
			public int index;
			public string description;

			public CustomComboItem(int index, string description)
			{
				this.index = index;
				this.description = description;
			}

			public override string ToString()
			{
				return this.description;
			}
		}

		/// <summary>
		/// Lets the user edit the fault pick list in a dialog. Empty entries and entries that fail
		/// to convert are skipped before editing; on OK the combo is rebuilt from the result.
		/// Settings are saved whatever the dialog result, but an emptied list is not written
		/// because SaveDefaultValues skips empty combos.
		/// </summary>
		private void btnEditFaults_Click( object sender, EventArgs e )
        {
			ItemEditor ie = new ItemEditor();
			ie.Description = "Edit list of faults...";
			StringCollection items = new StringCollection();
            for (int i = 0; i < cmbFault.Items.Count; i++)
            {
                try
                {
                    string item = Convert.ToString(cmbFault.Items[i]);
                    if (!String.IsNullOrEmpty(item))
                    {
                        items.Add(item);
                    }
                }
                catch
                {
                }
            }
			ie.Items = items;

			if (ie.ShowDialog(this) == DialogResult.OK)
			{
                items = ie.Items;
                cmbFault.BeginUpdate();
                try
                {
                    cmbFault.Items.Clear();
                    for (int i = 0; i < items.Count; i++)
                    {
                        cmbFault.Items.Add(items[i]);
                    }
                }
                finally
				{
                    cmbFault.EndUpdate();
                }
            }
			SaveDefaultValues();
		}
		
		/// <summary>
		/// Analyst counterpart of btnEditFaults_Click, with the same filtering, rebuild and save
		/// rules.
		/// </summary>
		private void btnEditAnalysts_Click( object sender, EventArgs e )
        {
			ItemEditor ie = new ItemEditor();
			ie.Description = "Edit list of analysts...";
			StringCollection items = new StringCollection();
            for (int i = 0; i < cmbAnalystName.Items.Count; i++)
            {
                try
                {
                    string item = Convert.ToString(cmbAnalystName.Items[i]);
                    if (!String.IsNullOrEmpty(item))
                    {
                        items.Add(item);
                    }
                }
                catch
                {
                }
            }
			ie.Items = items;
			
			if (ie.ShowDialog(this) == DialogResult.OK)
			{
                items = ie.Items;
                cmbAnalystName.BeginUpdate();
                try
                {
                    cmbAnalystName.Items.Clear();
                    for (int i = 0; i < items.Count; i++)
                    {
                        cmbAnalystName.Items.Add(items[i]);
                    }
                }
                finally
				{
                    cmbAnalystName.EndUpdate();
                }
            }
			SaveDefaultValues();
		}

		/// <summary>
		/// Container for the context menu and tooltip, disposed with the control.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds an eight-row, two-column layout of labels and fields plus a row of four picture
		/// boxes sharing one context menu. Picture box Tags "0" to "3" are their image slot
		/// indices, and both capture size menus start with Tag "100" and the 100% item checked.
		/// Only the text boxes get TextChanged and Enter/Leave handlers here; the combo text
		/// handlers are attached later by Unload and SetReport.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditorMachineUI));
			this.tlMain = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.cmbFault = new System.Windows.Forms.ComboBox();
			this.btnEditFaults = new System.Windows.Forms.Button();
			this.lblFault = new System.Windows.Forms.Label();
			this.lblFaultLocation = new System.Windows.Forms.Label();
			this.txtFaultLocation = new System.Windows.Forms.TextBox();
			this.lblPriority = new System.Windows.Forms.Label();
			this.cmbPriority = new System.Windows.Forms.ComboBox();
			this.lblFindings = new System.Windows.Forms.Label();
			this.txtFindings = new System.Windows.Forms.TextBox();
			this.lblRecomendations = new System.Windows.Forms.Label();
			this.txtRecomendations = new System.Windows.Forms.TextBox();
			this.lblImages = new System.Windows.Forms.Label();
			this.tlImages = new System.Windows.Forms.TableLayoutPanel();
			this.pbImage4 = new System.Windows.Forms.PictureBox();
			this.cmsImage = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiCaptureImage = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLoadImage = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClearImage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCaptureWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureWidth25P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureWidth50P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureWidth75P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureWidth100P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureHeight = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureHeight25P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureHeight50P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureHeight75P = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCaptureHeight100P = new System.Windows.Forms.ToolStripMenuItem();
			this.pbImage3 = new System.Windows.Forms.PictureBox();
			this.pbImage2 = new System.Windows.Forms.PictureBox();
			this.pbImage1 = new System.Windows.Forms.PictureBox();
			this.lblPlotSummary = new System.Windows.Forms.Label();
			this.txtPlotSummary = new System.Windows.Forms.TextBox();
			this.lblAnalystName = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.cmbAnalystName = new System.Windows.Forms.ComboBox();
			this.btnEditAnalysts = new System.Windows.Forms.Button();
			this.tt1 = new System.Windows.Forms.ToolTip(this.components);
			this.tlMain.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tlImages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbImage4)).BeginInit();
			this.cmsImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbImage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbImage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbImage1)).BeginInit();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlMain
			// 
			resources.ApplyResources(this.tlMain, "tlMain");
			this.tlMain.Controls.Add(this.flowLayoutPanel1, 1, 0);
			this.tlMain.Controls.Add(this.lblFault, 0, 0);
			this.tlMain.Controls.Add(this.lblFaultLocation, 0, 1);
			this.tlMain.Controls.Add(this.txtFaultLocation, 1, 1);
			this.tlMain.Controls.Add(this.lblPriority, 0, 2);
			this.tlMain.Controls.Add(this.cmbPriority, 1, 2);
			this.tlMain.Controls.Add(this.lblFindings, 0, 3);
			this.tlMain.Controls.Add(this.txtFindings, 1, 3);
			this.tlMain.Controls.Add(this.lblRecomendations, 0, 4);
			this.tlMain.Controls.Add(this.txtRecomendations, 1, 4);
			this.tlMain.Controls.Add(this.lblImages, 0, 5);
			this.tlMain.Controls.Add(this.tlImages, 1, 5);
			this.tlMain.Controls.Add(this.lblPlotSummary, 0, 6);
			this.tlMain.Controls.Add(this.txtPlotSummary, 1, 6);
			this.tlMain.Controls.Add(this.lblAnalystName, 0, 7);
			this.tlMain.Controls.Add(this.flowLayoutPanel2, 1, 7);
			this.tlMain.Name = "tlMain";
			this.tlMain.TabStop = true;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.cmbFault);
			this.flowLayoutPanel1.Controls.Add(this.btnEditFaults);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// cmbFault
			// 
			this.cmbFault.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbFault.FormattingEnabled = true;
			resources.ApplyResources(this.cmbFault, "cmbFault");
			this.cmbFault.Name = "cmbFault";
			this.tt1.SetToolTip(this.cmbFault, resources.GetString("cmbFault.ToolTip"));
			// 
			// btnEditFaults
			// 
			resources.ApplyResources(this.btnEditFaults, "btnEditFaults");
			this.btnEditFaults.Name = "btnEditFaults";
			this.btnEditFaults.UseVisualStyleBackColor = true;
			this.btnEditFaults.Click += new System.EventHandler(this.btnEditFaults_Click);
			// 
			// lblFault
			// 
			resources.ApplyResources(this.lblFault, "lblFault");
			this.lblFault.Name = "lblFault";
			// 
			// lblFaultLocation
			// 
			resources.ApplyResources(this.lblFaultLocation, "lblFaultLocation");
			this.lblFaultLocation.Name = "lblFaultLocation";
			// 
			// txtFaultLocation
			// 
			resources.ApplyResources(this.txtFaultLocation, "txtFaultLocation");
			this.txtFaultLocation.Name = "txtFaultLocation";
			this.tt1.SetToolTip(this.txtFaultLocation, resources.GetString("txtFaultLocation.ToolTip"));
			this.txtFaultLocation.TextChanged += new System.EventHandler(this.txtFaultLocation_TextChanged);
			this.txtFaultLocation.Leave += new System.EventHandler(this.DisableCopyPaste);
			this.txtFaultLocation.Enter += new System.EventHandler(this.EnableCopyPaste);
			// 
			// lblPriority
			// 
			resources.ApplyResources(this.lblPriority, "lblPriority");
			this.lblPriority.Name = "lblPriority";
			// 
			// cmbPriority
			// 
			this.cmbPriority.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cmbPriority.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPriority.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPriority, "cmbPriority");
			this.cmbPriority.Name = "cmbPriority";
			this.tt1.SetToolTip(this.cmbPriority, resources.GetString("cmbPriority.ToolTip"));
			this.cmbPriority.SelectedIndexChanged += new System.EventHandler(this.cmbPriority_SelectedIndexChanged);
			// 
			// lblFindings
			// 
			resources.ApplyResources(this.lblFindings, "lblFindings");
			this.lblFindings.Name = "lblFindings";
			// 
			// txtFindings
			// 
			this.txtFindings.AcceptsReturn = true;
			resources.ApplyResources(this.txtFindings, "txtFindings");
			this.txtFindings.MinimumSize = new System.Drawing.Size(0, 20);
			this.txtFindings.Name = "txtFindings";
			this.tt1.SetToolTip(this.txtFindings, resources.GetString("txtFindings.ToolTip"));
			this.txtFindings.TextChanged += new System.EventHandler(this.txtFindings_TextChanged);
			this.txtFindings.Leave += new System.EventHandler(this.DisableCopyPaste);
			this.txtFindings.Enter += new System.EventHandler(this.EnableCopyPaste);
			// 
			// lblRecomendations
			// 
			resources.ApplyResources(this.lblRecomendations, "lblRecomendations");
			this.lblRecomendations.Name = "lblRecomendations";
			// 
			// txtRecomendations
			// 
			this.txtRecomendations.AcceptsReturn = true;
			resources.ApplyResources(this.txtRecomendations, "txtRecomendations");
			this.txtRecomendations.MinimumSize = new System.Drawing.Size(0, 20);
			this.txtRecomendations.Name = "txtRecomendations";
			this.tt1.SetToolTip(this.txtRecomendations, resources.GetString("txtRecomendations.ToolTip"));
			this.txtRecomendations.TextChanged += new System.EventHandler(this.txtRecomendations_TextChanged);
			this.txtRecomendations.Leave += new System.EventHandler(this.DisableCopyPaste);
			this.txtRecomendations.Enter += new System.EventHandler(this.EnableCopyPaste);
			// 
			// lblImages
			// 
			resources.ApplyResources(this.lblImages, "lblImages");
			this.lblImages.Name = "lblImages";
			// 
			// tlImages
			// 
			resources.ApplyResources(this.tlImages, "tlImages");
			this.tlImages.Controls.Add(this.pbImage4, 3, 0);
			this.tlImages.Controls.Add(this.pbImage3, 2, 0);
			this.tlImages.Controls.Add(this.pbImage2, 1, 0);
			this.tlImages.Controls.Add(this.pbImage1, 0, 0);
			this.tlImages.Name = "tlImages";
			// 
			// pbImage4
			// 
			this.pbImage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbImage4.ContextMenuStrip = this.cmsImage;
			resources.ApplyResources(this.pbImage4, "pbImage4");
			this.pbImage4.Name = "pbImage4";
			this.pbImage4.TabStop = false;
			this.pbImage4.Tag = "3";
			this.tt1.SetToolTip(this.pbImage4, resources.GetString("pbImage4.ToolTip"));
			// 
			// cmsImage
			// 
			this.cmsImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiCaptureImage,
			this.tsmiLoadImage,
			this.tsmiClearImage,
			this.toolStripSeparator1,
			this.tsmiCaptureWidth,
			this.tsmiCaptureHeight});
			this.cmsImage.Name = "cmsImage";
			resources.ApplyResources(this.cmsImage, "cmsImage");
			// 
			// tsmiCaptureImage
			// 
			this.tsmiCaptureImage.Name = "tsmiCaptureImage";
			resources.ApplyResources(this.tsmiCaptureImage, "tsmiCaptureImage");
			this.tsmiCaptureImage.Click += new System.EventHandler(this.tsmiCaptureImage_Click);
			// 
			// tsmiLoadImage
			// 
			this.tsmiLoadImage.Name = "tsmiLoadImage";
			resources.ApplyResources(this.tsmiLoadImage, "tsmiLoadImage");
			this.tsmiLoadImage.Click += new System.EventHandler(this.tsmiLoadImage_Click);
			// 
			// tsmiClearImage
			// 
			this.tsmiClearImage.Name = "tsmiClearImage";
			resources.ApplyResources(this.tsmiClearImage, "tsmiClearImage");
			this.tsmiClearImage.Click += new System.EventHandler(this.tsmiClearImage_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsmiCaptureWidth
			// 
			this.tsmiCaptureWidth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiCaptureWidth25P,
			this.tsmiCaptureWidth50P,
			this.tsmiCaptureWidth75P,
			this.tsmiCaptureWidth100P});
			this.tsmiCaptureWidth.Name = "tsmiCaptureWidth";
			resources.ApplyResources(this.tsmiCaptureWidth, "tsmiCaptureWidth");
			this.tsmiCaptureWidth.Tag = "100";
			// 
			// tsmiCaptureWidth25P
			// 
			this.tsmiCaptureWidth25P.Name = "tsmiCaptureWidth25P";
			resources.ApplyResources(this.tsmiCaptureWidth25P, "tsmiCaptureWidth25P");
			this.tsmiCaptureWidth25P.Click += new System.EventHandler(this.tsmiCaptureWidth25P_Click);
			// 
			// tsmiCaptureWidth50P
			// 
			this.tsmiCaptureWidth50P.Name = "tsmiCaptureWidth50P";
			resources.ApplyResources(this.tsmiCaptureWidth50P, "tsmiCaptureWidth50P");
			this.tsmiCaptureWidth50P.Click += new System.EventHandler(this.tsmiCaptureWidth50P_Click);
			// 
			// tsmiCaptureWidth75P
			// 
			this.tsmiCaptureWidth75P.Name = "tsmiCaptureWidth75P";
			resources.ApplyResources(this.tsmiCaptureWidth75P, "tsmiCaptureWidth75P");
			this.tsmiCaptureWidth75P.Click += new System.EventHandler(this.tsmiCaptureWidth75P_Click);
			// 
			// tsmiCaptureWidth100P
			// 
			this.tsmiCaptureWidth100P.Checked = true;
			this.tsmiCaptureWidth100P.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiCaptureWidth100P.Name = "tsmiCaptureWidth100P";
			resources.ApplyResources(this.tsmiCaptureWidth100P, "tsmiCaptureWidth100P");
			this.tsmiCaptureWidth100P.Click += new System.EventHandler(this.tsmiCaptureWidth100P_Click);
			// 
			// tsmiCaptureHeight
			// 
			this.tsmiCaptureHeight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiCaptureHeight25P,
			this.tsmiCaptureHeight50P,
			this.tsmiCaptureHeight75P,
			this.tsmiCaptureHeight100P});
			this.tsmiCaptureHeight.Name = "tsmiCaptureHeight";
			resources.ApplyResources(this.tsmiCaptureHeight, "tsmiCaptureHeight");
			this.tsmiCaptureHeight.Tag = "100";
			// 
			// tsmiCaptureHeight25P
			// 
			this.tsmiCaptureHeight25P.Name = "tsmiCaptureHeight25P";
			resources.ApplyResources(this.tsmiCaptureHeight25P, "tsmiCaptureHeight25P");
			this.tsmiCaptureHeight25P.Click += new System.EventHandler(this.tsmiCaptureHeight25P_Click);
			// 
			// tsmiCaptureHeight50P
			// 
			this.tsmiCaptureHeight50P.Name = "tsmiCaptureHeight50P";
			resources.ApplyResources(this.tsmiCaptureHeight50P, "tsmiCaptureHeight50P");
			this.tsmiCaptureHeight50P.Click += new System.EventHandler(this.tsmiCaptureHeight50P_Click);
			// 
			// tsmiCaptureHeight75P
			// 
			this.tsmiCaptureHeight75P.Name = "tsmiCaptureHeight75P";
			resources.ApplyResources(this.tsmiCaptureHeight75P, "tsmiCaptureHeight75P");
			this.tsmiCaptureHeight75P.Click += new System.EventHandler(this.tsmiCaptureHeight75P_Click);
			// 
			// tsmiCaptureHeight100P
			// 
			this.tsmiCaptureHeight100P.Checked = true;
			this.tsmiCaptureHeight100P.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiCaptureHeight100P.Name = "tsmiCaptureHeight100P";
			resources.ApplyResources(this.tsmiCaptureHeight100P, "tsmiCaptureHeight100P");
			this.tsmiCaptureHeight100P.Click += new System.EventHandler(this.tsmiCaptureHeight100P_Click);
			// 
			// pbImage3
			// 
			this.pbImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbImage3.ContextMenuStrip = this.cmsImage;
			resources.ApplyResources(this.pbImage3, "pbImage3");
			this.pbImage3.Name = "pbImage3";
			this.pbImage3.TabStop = false;
			this.pbImage3.Tag = "2";
			this.tt1.SetToolTip(this.pbImage3, resources.GetString("pbImage3.ToolTip"));
			// 
			// pbImage2
			// 
			this.pbImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbImage2.ContextMenuStrip = this.cmsImage;
			resources.ApplyResources(this.pbImage2, "pbImage2");
			this.pbImage2.Name = "pbImage2";
			this.pbImage2.TabStop = false;
			this.pbImage2.Tag = "1";
			this.tt1.SetToolTip(this.pbImage2, resources.GetString("pbImage2.ToolTip"));
			// 
			// pbImage1
			// 
			this.pbImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbImage1.ContextMenuStrip = this.cmsImage;
			resources.ApplyResources(this.pbImage1, "pbImage1");
			this.pbImage1.Name = "pbImage1";
			this.pbImage1.TabStop = false;
			this.pbImage1.Tag = "0";
			this.tt1.SetToolTip(this.pbImage1, resources.GetString("pbImage1.ToolTip"));
			// 
			// lblPlotSummary
			// 
			resources.ApplyResources(this.lblPlotSummary, "lblPlotSummary");
			this.lblPlotSummary.Name = "lblPlotSummary";
			// 
			// txtPlotSummary
			// 
			resources.ApplyResources(this.txtPlotSummary, "txtPlotSummary");
			this.txtPlotSummary.Name = "txtPlotSummary";
			this.tt1.SetToolTip(this.txtPlotSummary, resources.GetString("txtPlotSummary.ToolTip"));
			this.txtPlotSummary.TextChanged += new System.EventHandler(this.txtPlotSummary_TextChanged);
			this.txtPlotSummary.Leave += new System.EventHandler(this.DisableCopyPaste);
			this.txtPlotSummary.Enter += new System.EventHandler(this.EnableCopyPaste);
			// 
			// lblAnalystName
			// 
			resources.ApplyResources(this.lblAnalystName, "lblAnalystName");
			this.lblAnalystName.Name = "lblAnalystName";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.cmbAnalystName);
			this.flowLayoutPanel2.Controls.Add(this.btnEditAnalysts);
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// cmbAnalystName
			// 
			this.cmbAnalystName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbAnalystName.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAnalystName, "cmbAnalystName");
			this.cmbAnalystName.Name = "cmbAnalystName";
			this.tt1.SetToolTip(this.cmbAnalystName, resources.GetString("cmbAnalystName.ToolTip"));
			// 
			// btnEditAnalysts
			// 
			resources.ApplyResources(this.btnEditAnalysts, "btnEditAnalysts");
			this.btnEditAnalysts.Name = "btnEditAnalysts";
			this.btnEditAnalysts.UseVisualStyleBackColor = true;
			this.btnEditAnalysts.Click += new System.EventHandler(this.btnEditAnalysts_Click);
			// 
			// tt1
			// 
			this.tt1.AutomaticDelay = 1500;
			this.tt1.AutoPopDelay = 15000;
			this.tt1.InitialDelay = 1500;
			this.tt1.IsBalloon = true;
			this.tt1.ReshowDelay = 1500;
			// 
			// ReportEditorMachineUI
			// 
			this.Controls.Add(this.tlMain);
			this.MinimumSize = new System.Drawing.Size(0, 300);
			this.Name = "ReportEditorMachineUI";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.ReportEditorMachineUI_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportEditorMachineUI_KeyDown);
			this.tlMain.ResumeLayout(false);
			this.tlMain.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tlImages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbImage4)).EndInit();
			this.cmsImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbImage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbImage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbImage1)).EndInit();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Controls created by InitializeComponent; most text and sizes come from the resource
		/// file.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tlMain;
		private System.Windows.Forms.TextBox txtRecomendations;
		private System.Windows.Forms.Label lblFindings;
		private System.Windows.Forms.Label lblRecomendations;
		private System.Windows.Forms.Label lblPriority;
		private System.Windows.Forms.TextBox txtFindings;
		private System.Windows.Forms.Label lblImages;
		private System.Windows.Forms.TableLayoutPanel tlImages;
		private System.Windows.Forms.PictureBox pbImage4;
		private System.Windows.Forms.PictureBox pbImage3;
		private System.Windows.Forms.PictureBox pbImage2;
		private System.Windows.Forms.PictureBox pbImage1;
		private System.Windows.Forms.ComboBox cmbPriority;
		private System.Windows.Forms.ContextMenuStrip cmsImage;
		private System.Windows.Forms.ToolStripMenuItem tsmiLoadImage;
		private System.Windows.Forms.ToolStripMenuItem tsmiClearImage;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureImage;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureHeight;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureHeight25P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureHeight50P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureHeight75P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureHeight100P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureWidth;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureWidth25P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureWidth50P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureWidth75P;
		private System.Windows.Forms.ToolStripMenuItem tsmiCaptureWidth100P;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Label lblFault;
		private System.Windows.Forms.Label lblFaultLocation;
		private System.Windows.Forms.TextBox txtFaultLocation;
		private System.Windows.Forms.Label lblPlotSummary;
		private System.Windows.Forms.Label lblAnalystName;
		private System.Windows.Forms.TextBox txtPlotSummary;
		private System.Windows.Forms.ToolTip tt1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.ComboBox cmbFault;
		private System.Windows.Forms.Button btnEditFaults;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.ComboBox cmbAnalystName;
		private System.Windows.Forms.Button btnEditAnalysts;
		
    }
}
