namespace Telveria.Protocol.VBPC.Network
{
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Net.Sockets;

	/// <summary>
	/// Address helpers of the vbX network settings
	/// </summary>
	public static class VBPCUtils
	{
		/// <summary>the address of "address[:port]"; port is set to the port, -1 when none is given</summary>
		public static string ConvertIPAddress(string address, ref int port)
		{
			port = -1;
			if (address == null) return null;
			int colon = address.LastIndexOf(':');
			if (colon < 0) return address.Trim();
			int value;
			if (int.TryParse(address.Substring(colon + 1), out value)) port = value;
			return address.Substring(0, colon).Trim();
		}

		/// <summary>why the text is not a valid IPv4 address (a host's, not a network or broadcast address, when hostAddress), null if it is</summary>
		public static string IsValidIPAddressMsg(string address, bool hostAddress)
		{
			string[] parts = (address ?? "").Trim().Split('.');
			if (parts.Length != 4) return "An IP address has 4 numbers separated by dots";
			foreach (string part in parts)
			{
				int value;
				if (!int.TryParse(part, out value) || value < 0 || value > 255) return "Each number of an IP address is 0 to 255";
			}
			int last = int.Parse(parts[3]);
			if (hostAddress && (last == 0 || last == 255)) return "The last number of a unit's address is 1 to 254";
			return null;
		}

		/// <summary>the address without its last number ("192.168.1.20" gives "192.168.1.")</summary>
		public static string RemoveLastNumberFromIP(string address)
		{
			if (address == null) return null;
			int dot = address.LastIndexOf('.');
			return dot < 0 ? address : address.Substring(0, dot + 1);
		}

		/// <summary>the first IPv4 address of a network adaptor (null if it has none)</summary>
		public static string GetIPv4Address(NetworkInterface adapter)
		{
			foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
				if (address.Address.AddressFamily == AddressFamily.InterNetwork) return address.Address.ToString();
			return null;
		}
	}
}
