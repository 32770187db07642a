using System;

namespace Telveria.vbXManager
{
	// vbXManagerIF's settings dialog: with EditMerinoForm, this part makes the class an IvbXManager
	public partial class vbXManagerIF : IvbXManager
	{
		public void ShowEditMerinoForm(string inputXml, ref string outputXml)
		{
			using (EditMerinoForm form = new EditMerinoForm(inputXml))
			{
				form.ShowDialog();
				outputXml = form.OutputXml;
			}
		}
	}
}
