using System;

using OPCDA;

namespace Telveria.OPCClient.OPCClient
{
	/// <summary> Texts for the OPC item values shown to the user.</summary>
	internal static class OPCItemInterface
	{
		/// <summary> The OPC quality word as text: "Good", "Uncertain" or "Bad", then the sub-status
		/// and the limit when there are any, e.g. "Bad: COMM FAILURE" or "Uncertain: LAST USABLE (Low limited)".
		/// </summary>
		public static string QualityToString(OPC_QUALITY_STATUS quality)
		{
			int q = (int)quality & 0xFF;
			string text;
			switch (q & 0xC0)
			{
				case 0xC0: text = "Good"; break;
				case 0x40: text = "Uncertain"; break;
				case 0x00: text = "Bad"; break;
				default: text = "Unknown"; break;
			}

			if ((q & 0x3C) != 0)
			{
				OPC_QUALITY_STATUS status = (OPC_QUALITY_STATUS)(q & 0xFC);
				text += ": " + (Enum.IsDefined(typeof(OPC_QUALITY_STATUS), status) ? status.ToString().Replace('_', ' ') : "0x" + (q & 0x3C).ToString("X2"));
			}

			switch (q & 0x03)
			{
				case 1: text += " (Low limited)"; break;
				case 2: text += " (High limited)"; break;
				case 3: text += " (Constant)"; break;
			}
			return text;
		}
	}
}
