using System;

namespace Telveria.vbXManager.License
{
	/// <summary>
	/// The licensed features the host (Ascent) hands to the vbX manager through IvbXManager.SetFeatures.
	/// </summary>
	public static class License
	{
		/// <summary>The feature names SetFeatures takes, separated by commas, semicolons or spaces</summary>
		public const string RemoteCommsFeature = "RemoteComms";

		/// <summary>Remote Comms (vbServer) is licensed: EditMerinoForm shows the server settings</summary>
		public static bool RemoteComms;

		public static void SetFeatures(string features)
		{
			RemoteComms = false;
			if (features == null)
				return;
			foreach (string feature in features.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (string.Compare(feature, RemoteCommsFeature, true) == 0)
					RemoteComms = true;
			}
		}
	}
}
