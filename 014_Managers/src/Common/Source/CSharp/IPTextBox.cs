using System;
using System.Windows.Forms;

namespace Telveria.Common.UI
{
	/// <summary>
	/// A text box for an IPv4 address, as the manager forms use it: it starts at 0.0.0.0 (which the forms
	/// read as no address entered) and takes digits and dots only.
	/// </summary>
	public class IPTextBox : TextBox
	{
		public IPTextBox()
		{
			MaxLength = 15;
			Text = "0.0.0.0";
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
