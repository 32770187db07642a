using System.Windows.Forms;

namespace Telveria.vbServerManager.UI
{
	/// <summary>
	/// Shown while FormvbServerBase tests the connection to a Remote Comms Server on its own thread;
	/// Cancel ends the dialog with DialogResult.Cancel and the test is dropped.
	/// </summary>
	internal partial class TestingConnectionDialog : Form
	{
		// FormvbServerBase.DoConnection closes and disposes the dialog from within its ShowDialog (its worker's Invoke),
		// then may show a message. Mono ends a modal loop only while the window lives (destroyed in it, the loop waits
		// for an end that the message box's loop takes instead): a Dispose meanwhile waits until ShowDialog returns.
		private bool _Showing, _DisposeWhenShown;

		public TestingConnectionDialog()
		{
			InitializeComponent();
		}

		public new DialogResult ShowDialog()
		{
			_Showing = true;
			try
			{
				return base.ShowDialog();
			}
			finally
			{
				_Showing = false;
				if (_DisposeWhenShown)
				{
					Dispose();
				}
			}
		}

		// Mono drops a modal form's Close while it takes another modal form as the active one (the vbServer form, with
		// no window manager): closed while shown, the dialog ends its loop and gives the disabled forms back now.
		protected override void WndProc(ref Message m)
		{
			const int WM_CLOSE = 0x0010;
			if (m.Msg == WM_CLOSE && _Showing)
			{
				DialogResult = DialogResult.Cancel;
				Hide();
				return;
			}
			base.WndProc(ref m);
		}
	}
}
