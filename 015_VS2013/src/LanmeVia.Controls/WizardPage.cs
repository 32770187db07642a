using System.Drawing;
using System.Windows.Forms;

namespace LanmeVia.Controls
{
	/// <summary>
	/// One page of a Wizard. Standard pages have a header band with the title and description;
	/// Welcome and Finish pages a side band with the title; Custom pages draw nothing of their own.
	/// </summary>
	public class WizardPage : Panel
	{
		public const int HeaderHeight = 64;
		public const int SideWidth = 164;

		private WizardPageStyle style = WizardPageStyle.Standard;
		private string title = "";
		private string description = "";

		public WizardPage()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public WizardPageStyle Style
		{
			get { return style; }
			set { style = value; Invalidate(); }
		}

		public string Title
		{
			get { return title; }
			set { title = value; Invalidate(); }
		}

		public string Description
		{
			get { return description; }
			set { description = value; Invalidate(); }
		}

		/// <summary>The name Wizard.NextStateID calls this page by.</summary>
		public string StateID { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			using (Font bold = new Font(Font, FontStyle.Bold))
			{
				if (style == WizardPageStyle.Standard)
				{
					g.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
					g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
					g.DrawString(title, bold, SystemBrushes.WindowText, 12, 10);
					g.DrawString(description, Font, SystemBrushes.WindowText, new RectangleF(24, 28, Width - 36, HeaderHeight - 30));
				}
				else if (style == WizardPageStyle.Welcome || style == WizardPageStyle.Finish)
				{
					g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, SideWidth, Height);
					g.DrawString(title, bold, SystemBrushes.WindowText, new RectangleF(SideWidth + 12, 12, Width - SideWidth - 24, 40));
				}
			}
		}
	}
}
