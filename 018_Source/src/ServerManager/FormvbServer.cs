using System.Collections.Generic;
using System.Windows.Forms;

using Telveria.Common.INI;
using Telveria.Protocol.vbServer;

namespace Telveria.vbServerManager
{
	/// <summary>
	/// Edits one Remote Comms Server of vbservermanager.ini (vbServerConfigUI.ShowvbServer). Save tests
	/// the connection with the settings shown and, when it succeeds, writes them into the server's node;
	/// the caller then saves the ini file.
	/// </summary>
	internal class FormvbServer : FormvbServerBase
	{
		private vbServerDetails _vbServerInfo;

		// proflashDirName, vbxList, siteList: Ascent's proflash folder and the vbX units and sites it has
		// on this server; the settings edited here do not depend on them.
		public FormvbServer(MyXmlNode vbServerNode, string proflashDirName, List<string> vbxList, List<string> siteList)
			: base(null)
		{
			InitializeComponent();

			_vbServerInfo = new vbServerDetails(vbServerNode, vbServerConfig.SerialNumber, vbServerConfig.UnitType,
				vbServerConfig.ProductVersion, vbServerConfig.XmlVersion);
			SetVbServerDetails(_vbServerInfo);
			SetActionText("Save");
			UpdateControls();
		}

		protected override void OnActioned()
		{
			TestConnection(Saved);
		}

		private void Saved(bool success)
		{
			if (success)
			{
				GetVbServerDetails(ref _vbServerInfo);
				_vbServerInfo.Save();
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormvbServer));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.Name = "FormvbServer";
			this.ResumeLayout(false);
		}
	}
}
