namespace Telveria.Common.Language
{
	/// <summary>
	/// Reads language from user registry and aligns Win 32 UI
	/// </summary>
	public static class AlignLanguage
	{

		/// <summary>
		/// Reads user registry for language.  Uses the command line switch if it is valid.
		/// Aligns .NET UI Culture based on that.
		/// </summary>
		/// <param name="popupFaults">true = pop up fault message box if there
		/// are problems</param>
		public static void DotNetUIToDelphiWin32HostAppUI ( bool popupFaults )
		{
			Singleton.Instance.Align(popupFaults);
		}
	}
}
