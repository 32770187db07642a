using System;
using System.Runtime.InteropServices;
using Telveria.Protocol.VBPC.Network;

namespace Telveria.vbXManager
{
	/// <summary>
	/// The COM class of IvbXManager that Ascent creates: each Show... opens one of the manager dialogs with
	/// the XML Ascent passes in, and hands back the XML the dialog gives (empty when it was cancelled).
	/// </summary>
	[ComVisible(true), ProgId("vbXManager"), ClassInterface(ClassInterfaceType.None)]
	[Guid("19B3FD67-99C0-444F-92DF-FFDC07C96B7B")]
	public class vbXManagerIF : IvbXManager
	{
		/// <summary>
		/// Starts looking for the instruments on the network, so that the dialogs list them when they open
		/// </summary>
		public void Setup(bool ascentWithSystem1BaseIntergration)
		{
			VBPCBroadcastIF.PreformvbUnitCheck();
		}

		public void ShowAddMerinoForm(ref string outputXml)
		{
			using (AddMerinoForm form = new AddMerinoForm(outputXml))
			{
				form.ShowDialog();
				outputXml = form.OutputXml;
			}
		}

		public void ShowAddOnlineForm(ref string outputXml)
		{
			outputXml = ShowAddOnlineForm(outputXml, DeviceType.Online);
		}

		public void ShowAddRangerStationForm(ref string outputXml)
		{
			outputXml = ShowAddOnlineForm(outputXml, DeviceType.RangerStation);
		}

		public void ShowAddRangerForm(ref string outputXml)
		{
			outputXml = ShowAddOnlineForm(outputXml, DeviceType.Ranger);
		}

		private string ShowAddOnlineForm(string inputXml, DeviceType deviceType)
		{
			using (AddOnlineForm form = new AddOnlineForm(inputXml, deviceType))
			{
				form.ShowDialog();
				return form.OutputXml;
			}
		}

		public void ShowChangeOnlineForm(ref string outputXml)
		{
			using (ChangeOnlineForm form = new ChangeOnlineForm(outputXml))
			{
				form.ShowDialog();
				outputXml = form.OutputXml;
			}
		}

		public void ShowEditMerinoForm(string inputXml, ref string outputXml)
		{
			using (EditMerinoForm form = new EditMerinoForm(inputXml))
			{
				form.ShowDialog();
				outputXml = form.OutputXml;
			}
		}

		/// <summary>
		/// The features the Ascent licence holds, by name (License.License)
		/// </summary>
		public void SetFeatures(string features)
		{
			License.License.SetFeatures(features);
		}
	}
}
