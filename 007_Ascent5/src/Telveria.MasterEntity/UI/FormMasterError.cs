/*
 * Shows one or more error entries in a borderless topmost dialog: the constructor joins each
 * entry's user text into the message label and each entry's code, user text and detail info into a
 * read-only details box. A wrapped line count for the message is computed once with
 * CalcNiceControlLines, which measures text through the shared textSize graphics. UpdateScreen
 * runs on Load and on every Details click; it moves the message panel between two split panels and
 * sets the form height from that line count.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;
using Telveria.Common.Language;

namespace Telveria.MasterEntity.UI
{
	/// <summary>
	/// Summary description for FormMasterError.
	/// </summary>
	public class FormMasterError : Form
	{
		/// <summary>
		/// Wrapped line count of the message label, fixed at construction and reused by every
		/// UpdateScreen call.
		/// </summary>
		private int _ErrorLines;
		private bool _ShowDetails;
		/// <summary>
		/// A 1x1 bitmap and its Graphics are created once per process and shared by all forms for
		/// text measuring.
		/// </summary>
		private static Bitmap empty;
		private static Graphics g;
		private IContainer components;
		private Label LErrorMessage;
		private Panel PMessage;
		private Button BtnOK;
		private Button BtnDetails;
		private TextBox TBDetails;
		private SplitContainer SCTop;
		private SplitContainer SCMessages;

		public FormMasterError(MEErrorInformation[] errList)
		{
			AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

			InitializeComponent();

			StringBuilder details = new StringBuilder();
			StringBuilder msg = new StringBuilder();
			int i, cnt;

			cnt = errList.Length;
			for(i = 0; i < cnt; i++)
			{
				// Message entries are separated by CRLF only, while detail entries are separated
				// by a dashed row.
				if (i!= 0)
				{
					msg.Append("\r\n");
					details.Append("--------------------------------------------");
					details.Append("\r\n");
				}
				msg.Append(errList[i].User);
				details.AppendLine(errList[i].Code.ToString());
				details.AppendLine(errList[i].User);
				details.AppendLine(errList[i].DetailInfo);
			}
			LErrorMessage.Text = msg.ToString();
			TBDetails.Text = details.ToString();

			// Uses the label width as set by the resources, so the count matches the label's width
			// at construction.
			_ErrorLines = CalcNiceControlLines(LErrorMessage.Text, LErrorMessage.Width, LErrorMessage.Font);
			// sized when it loads: under Mono a split panel is 0 high until its form is visible
			Load += delegate { UpdateScreen(); };
		}


		private void UpdateScreen()
		{
			// A control has one parent, so the panel is detached before being added to whichever
			// split panel the mode needs.
			PMessage.Parent.Controls.Remove(PMessage);
			// Allows 20 pixels per message line; e.g. 3 lines give 60, so the details view sets
			// the splitter to 70 and the height to the button panel plus 360.
			int msgHeight = _ErrorLines * 20;
			if (_ShowDetails)
			{
				//resize to fit
				Height = SCTop.Panel2.Height + msgHeight + 300;
				BtnDetails.Text = "Hide Details";
				SCMessages.Visible = true;
				SCMessages.Panel1.Controls.Add(PMessage);
				SCMessages.SplitterDistance = msgHeight + 10;
			}
			else
			{
				Height = 50 + SCTop.Panel2.Height + msgHeight;
				BtnDetails.Text = "Show Details";
				SCMessages.Visible = false;
				SCTop.Panel1.Controls.Add(PMessage);
			}
		}

		public static SizeF textSize(string s, System.Drawing.Font xFont)
		{
			if (empty == null)
				empty = new Bitmap(1, 1);
			// The graphics is checked again inside the lock so that only one thread creates it.
			if (g == null)
				lock (empty)
				{
					if (g == null)
						g = Graphics.FromImage(empty);
				}
			return g.MeasureString(s, xFont);
		}

		// Calc control lines for a message, showing multiple lines and wrapping
		public static int CalcNiceControlLines(string OrgText, int ctrlWidth, Font font)
		{
			int lw;
			return CalcNiceControlLines(OrgText, ctrlWidth, font, out lw);
		}


		/// <summary>
		/// Calculates the lines for a label, trying to do a reasonable wordwrap
		/// that is accurate to the printed width of the characters, and treat any
		/// existing '-' and whitespace as valid sentence breakers
		/// </summary>
		/// <param name="OrgText"></param>
		/// <param name="ctrlWidth"></param>
		/// <param name="font"></param>
		/// <param name="maxWidth"></param>
		/// <returns></returns>
		public static int CalcNiceControlLines(string OrgText, int ctrlWidth, Font font, out int maxWidth)
		{
			double w = 0;
			int lines = 0;
			String LText = null;

			int i1 = 0;
			int i2, i3;
			maxWidth = 0;

			if (OrgText == null)
				return 0;

			try
			{
				// This is the thing that picks up the longest line - needed to create the formwidth.
				do
				{

					// Splitting on '\n' alone leaves any preceding '\r' at the end of LText, where
					// it is measured with the text.
					int iterChar = OrgText.IndexOf('\n', i1);
					if (iterChar >= 0)
					{
						LText = OrgText.Substring(i1, iterChar - i1);
						i1 = iterChar + 1;
					}
					else
					{
						LText = OrgText.Substring(i1);
						i1 = -1;
					}

					float tw = textSize(LText, font).Width;
					w = tw;
					// Only a source line at least as wide as the control is walked word by word;
					// narrower lines count as one line.
					if (w >= ctrlWidth)
					{
						i3 = 0;
						i2 = 0;

						if (i1 > 0 && w > maxWidth)
							maxWidth = (int)w;

						int j1, j2;

						// The next break point is the nearest space or hyphen after i3, whichever
						// comes first.
						j1 = LText.IndexOf(" ", i3); //' chr(32)
						j2 = LText.IndexOf("-", i3);

						if (j1 < 0)
						{
							j1 = j2;
						}
						else
						{
							if (j2 >= 0)
							{
								if (j2 < j1)
								{
									j1 = j2;
								}
							}
						}

						// A break at index 0 ends the walk just as no break does.
						while (j1 > 0)
						{
							w = textSize(LText.Substring(i2, j1 - i2), font).Width;
							// When the text from i2 up to this break reaches the width, a line is
							// counted and the next segment starts after the previous break.
							if (w >= ctrlWidth)
							{
								lines++;
								i2 = i3;
							}
							i3 = j1 + 1;
							j1 = LText.IndexOf(" ", i3); //' chr(32)
							j2 = LText.IndexOf("-", i3);

							if (j1 < 0)
							{
								j1 = j2;
							}
							else
							{
								if (j2 >= 0)
								{
									if (j2 < j1)
									{
										j1 = j2;
									}
								}
							}
						}

						// Whatever follows the last break adds one more line if it is still too
						// wide on its own.
						w = textSize(LText.Substring(i2), font).Width;
						if (w >= ctrlWidth)
							lines++;
					}
					else
					{
						if (w > 0)
							maxWidth = (int)w;
					}

					lines++;
				}
				while (i1 >= 0);
			}
			catch (Exception)
			{
				// We could have an exception if the string is not valid, the font is too small, etc
				// Fall back to a small control
				w = textSize(OrgText, font).Width;
				if (w > maxWidth)
					maxWidth = (int)w;

				lines = (int)((w / ctrlWidth) + 1);
			}

			return lines;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMasterError));
			this.LErrorMessage = new System.Windows.Forms.Label();
			this.PMessage = new System.Windows.Forms.Panel();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnDetails = new System.Windows.Forms.Button();
			this.TBDetails = new System.Windows.Forms.TextBox();
			this.SCTop = new System.Windows.Forms.SplitContainer();
			this.SCMessages = new System.Windows.Forms.SplitContainer();
			this.PMessage.SuspendLayout();
			this.SCTop.Panel1.SuspendLayout();
			this.SCTop.Panel2.SuspendLayout();
			this.SCTop.SuspendLayout();
			this.SCMessages.Panel1.SuspendLayout();
			this.SCMessages.Panel2.SuspendLayout();
			this.SCMessages.SuspendLayout();
			this.SuspendLayout();
			// 
			// LErrorMessage
			// 
			resources.ApplyResources(this.LErrorMessage, "LErrorMessage");
			this.LErrorMessage.Name = "LErrorMessage";
			// 
			// PMessage
			// 
			this.PMessage.Controls.Add(this.LErrorMessage);
			resources.ApplyResources(this.PMessage, "PMessage");
			this.PMessage.Name = "PMessage";
			// 
			// BtnOK
			// 
			resources.ApplyResources(this.BtnOK, "BtnOK");
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// BtnDetails
			// 
			resources.ApplyResources(this.BtnDetails, "BtnDetails");
			this.BtnDetails.Name = "BtnDetails";
			this.BtnDetails.UseVisualStyleBackColor = true;
			this.BtnDetails.Click += new System.EventHandler(this.BtnDetails_Click);
			// 
			// TBDetails
			// 
			resources.ApplyResources(this.TBDetails, "TBDetails");
			this.TBDetails.Name = "TBDetails";
			this.TBDetails.ReadOnly = true;
			// 
			// SCTop
			// 
			resources.ApplyResources(this.SCTop, "SCTop");
			this.SCTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.SCTop.Name = "SCTop";
			// 
			// SCTop.Panel1
			// 
			this.SCTop.Panel1.Controls.Add(this.SCMessages);
			// 
			// SCTop.Panel2
			// 
			this.SCTop.Panel2.Controls.Add(this.BtnOK);
			this.SCTop.Panel2.Controls.Add(this.BtnDetails);
			// 
			// SCMessages
			// 
			resources.ApplyResources(this.SCMessages, "SCMessages");
			this.SCMessages.Name = "SCMessages";
			// 
			// SCMessages.Panel1
			// 
			this.SCMessages.Panel1.Controls.Add(this.PMessage);
			// 
			// SCMessages.Panel2
			// 
			this.SCMessages.Panel2.Controls.Add(this.TBDetails);
			// 
			// FormMasterError
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.SCTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMasterError";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.PMessage.ResumeLayout(false);
			this.SCTop.Panel1.ResumeLayout(false);
			this.SCTop.Panel2.ResumeLayout(false);
			this.SCTop.ResumeLayout(false);
			this.SCMessages.Panel1.ResumeLayout(false);
			this.SCMessages.Panel2.ResumeLayout(false);
			this.SCMessages.Panel2.PerformLayout();
			this.SCMessages.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void BtnDetails_Click(object sender, EventArgs e)
		{
			// Toggles between the compact view and the view with the details box.
			_ShowDetails = !_ShowDetails;
			UpdateScreen();
		}
	}
}
