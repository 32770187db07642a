using System.Windows.Forms;

namespace Telveria.vbServerManager.UI
{
	/// <summary>
	/// Shown while FormvbServerBase tests the connection to a Remote Comms Server on its own thread;
	/// Cancel ends the dialog with DialogResult.Cancel and the test is dropped.
	/// </summary>
	internal partial class TestingConnectionDialog : Form
	{
		public TestingConnectionDialog()
		{
			InitializeComponent();
		}
	}
}
