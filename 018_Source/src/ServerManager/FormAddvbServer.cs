using System.Windows.Forms;

using Telveria.Common.INI;
using Telveria.Protocol.vbServer;

namespace Telveria.vbServerManager
{
	/// <summary>
	/// Adds a Remote Comms Server (vbServerConfigUI.AddvbServer). Add tests the connection with the
	/// settings entered and, when it succeeds, hands them back as a new "vbServer" node (vbServerNode)
	/// for the caller to add to vbservermanager.ini.
	/// </summary>
	internal class FormAddvbServer : FormvbServerBase
	{
		private vbServerDetails _vbServerInfo;

		public MyXmlNode vbServerNode { get; private set; }

		public FormAddvbServer(string Ascent_CLK)
			: base(null)
		{
			InitializeComponent();

			_vbServerInfo = new vbServerDetails(8081, false, Ascent_CLK, vbServerConfig.UnitType,
				vbServerConfig.ProductVersion, vbServerConfig.XmlVersion);
			SetVbServerDetails(_vbServerInfo);
			SetActionText("Add");
			UpdateControls();
		}

		protected override void OnActioned()
		{
			if (vbServerConfig.GetNode(ServerName) != null)
			{
				MessageBox.Show(this, "A Remote Comms Server named '" + ServerName + "' already exists");
				return;
			}
			TestConnection(Added);
		}

		private void Added(bool success)
		{
			if (success)
			{
				MyXmlNode node = new MyXmlNode("vbServer");
				GetVbServerDetails(ref _vbServerInfo);
				_vbServerInfo.Save(node);
				vbServerNode = node;
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddvbServer));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.Name = "FormAddvbServer";
			this.ResumeLayout(false);
		}
	}
}
