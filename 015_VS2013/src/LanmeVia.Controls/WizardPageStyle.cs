/*
 * Names four wizard page styles; Standard comes first, so it is the zero default.
 */
namespace LanmeVia.Controls
{
	public enum WizardPageStyle
	{
		Standard,
		Welcome,
		Finish,
		Custom
	}
}
