/*
 * A modal Windows Forms message box sized to its text. The constructor builds a label above a
 * bottom panel holding an OK button, then wraps the message at 560 pixels to set the client size.
 * Show creates, shows and disposes one form per call. textSize measures strings with one shared
 * Graphics on a 1×1 bitmap, made on first use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Telveria.Common.UI
{
	public class FormMessage : Form
	{
		private static Bitmap templateMeasure = default(Bitmap);

		private static Graphics g = default(Graphics);

		private System.ComponentModel.IContainer components;

		private Label formMsgLabel;

		private Panel panelFormMsg;

		private Button formMsgHideButton;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormMessage(string title, string message)
		{
			// Must run before SetMessage, which reads the label's font and the panel's height.
			InitializeComponent(title);
			SetMessage(message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent(string title)
		{
			this.components = new System.ComponentModel.Container();
			this.panelFormMsg = new Panel();
			this.formMsgLabel = new Label();
			this.formMsgHideButton = new Button();
			this.panelFormMsg.SuspendLayout();
			this.SuspendLayout();
			//
			// formMsgLabel
			//
			this.formMsgLabel.Dock = DockStyle.Fill;
			this.formMsgLabel.Name = "formMsgLabel";
			this.formMsgLabel.Padding = new Padding(10);
			this.formMsgLabel.TabIndex = 0;
			//
			// formMsgHideButton
			//
			this.formMsgHideButton.Dock = DockStyle.Right;
			this.formMsgHideButton.Name = "formMsgHideButton";
			this.formMsgHideButton.Size = new Size(90, 28);
			this.formMsgHideButton.TabIndex = 1;
			this.formMsgHideButton.Text = "OK";
			this.formMsgHideButton.Click += new EventHandler(this.formMsgHideButton_Click);
			//
			// panelFormMsg
			//
			this.panelFormMsg.Controls.Add(this.formMsgHideButton);
			this.panelFormMsg.Dock = DockStyle.Bottom;
			this.panelFormMsg.Name = "panelFormMsg";
			this.panelFormMsg.Padding = new Padding(5);
			this.panelFormMsg.Size = new Size(400, 38);
			this.panelFormMsg.TabIndex = 2;
			//
			// FormMessage
			//
			this.AcceptButton = this.formMsgHideButton;
			this.ClientSize = new Size(400, 120);
			this.Controls.Add(this.formMsgLabel);
			this.Controls.Add(this.panelFormMsg);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMessage";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = title;
			this.panelFormMsg.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string message)
		{
			Show("", message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string title, string message)
		{
			using (FormMessage form = new FormMessage(title, message))
			{
				form.ShowDialog();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SizeF textSize(string s, Font xFont)
		{
			if (g == null)
			{
				templateMeasure = new Bitmap(1, 1);
				g = Graphics.FromImage(templateMeasure);
			}
			lock (g) return g.MeasureString(s, xFont);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int CalcNiceControlLines(string OrgText, int ctrlWidth, Font font, out int maxWidth)
		{
			// the lines the text takes when its words are wrapped at ctrlWidth, and the widest of them
			maxWidth = 0;
			int lines = 0;
			// Carriage returns are dropped so CRLF and LF text split alike; null counts as empty
			// text, which still yields one line.
			foreach (string paragraph in (OrgText ?? "").Replace("\r", "").Split('\n'))
			{
				string line = "";
				foreach (string word in paragraph.Split(' '))
				{
					string next = line.Length == 0 ? word : line + " " + word;
					// The line.Length check keeps a first word on its line even when it alone is
					// wider than ctrlWidth, so such a word never adds an empty line.
					if (line.Length > 0 && textSize(next, font).Width > ctrlWidth)
					{
						maxWidth = Math.Max(maxWidth, (int)Math.Ceiling(textSize(line, font).Width));
						lines++;
						line = word;
					}
					else line = next;
				}
				maxWidth = Math.Max(maxWidth, (int)Math.Ceiling(textSize(line, font).Width));
				lines++;
			}
			return lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void formMsgHideButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>shows the message, sizing the form to its lines</summary>
		private void SetMessage(string message)
		{
			int maxWidth;
			int lines = CalcNiceControlLines(message, 560, this.formMsgLabel.Font, out maxWidth);
			int lineHeight = (int)Math.Ceiling(textSize("Xg", this.formMsgLabel.Font).Height);
			this.formMsgLabel.Text = message;
			// Example: 3 lines of height 15 give 45 + 30 + 38 = 113 for the height, and a widest
			// line of 200 gives max(300, 230) = 300 for the width.
			this.ClientSize = new Size(Math.Max(300, maxWidth + 30), lines * lineHeight + 30 + this.panelFormMsg.Height);
		}

		/// <summary>the message shown</summary>
		public string Message
		{
			get { return this.formMsgLabel.Text; }
		}

		#region Windows Form Designer generated code

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent_old()
		{
			InitializeComponent("");
		}

		#endregion
	}
}
