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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent(string title)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Show(string title, string message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static SizeF textSize(string s, Font xFont)
		{
			return default(SizeF);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int CalcNiceControlLines(string OrgText, int ctrlWidth, Font font, out int maxWidth)
		{
			maxWidth = 0;
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void formMsgHideButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
		}

		#region Windows Form Designer generated code

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent_old()
		{
		}

		#endregion
	}
}
