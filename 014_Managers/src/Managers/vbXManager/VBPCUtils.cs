using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Telveria.Common.Data;

namespace Telveria.Protocol.VBPC.Network
{
	/// <summary>
	/// Address helpers of the vbX manager forms: the "address:port" strings a vbX keeps for its servers,
	/// checks of the addresses typed for its network adaptors, and this PC's own addresses.
	/// </summary>
	public static class VBPCUtils
	{
		/// <summary>
		/// Splits "address:port" into the address (returned, "" for none) and the port (-1 when there is none)
		/// </summary>
		public static string ConvertIPAddress(string address, ref int port)
		{
			port = -1;
			if (string.IsNullOrEmpty(address))
				return "";
			int colon = address.LastIndexOf(':');
			if (colon < 0)
				return address;
			try
			{
				port = Convert.ToInt32(address.Substring(colon + 1));
			}
			catch
			{
				port = -1;
			}
			return address.Substring(0, colon);
		}

		/// <summary>
		/// Why the address can't be given to an adaptor (null when it can); hostAddress: it must also be the
		/// address of one host, not the network's (last number 0) or its broadcast (last number 255)
		/// </summary>
		public static string IsValidIPAddressMsg(string address, bool hostAddress)
		{
			if (!RegExHelper.IsValidIPAddress(address))
				return "'" + address + "' is not a valid IP address";
			if (hostAddress)
			{
				string last = address.Substring(address.LastIndexOf('.') + 1);
				if (Convert.ToInt32(last) == 0 || Convert.ToInt32(last) == 255)
					return "'" + address + "' is a network or broadcast address, not the address of an instrument";
			}
			return null;
		}

		/// <summary>"a.b.c.d" without its last number: "a.b.c."</summary>
		public static string RemoveLastNumberFromIP(string address)
		{
			return address.Substring(0, address.LastIndexOf('.') + 1);
		}

		/// <summary>The adaptor's first IPv4 address ("" if it has none)</summary>
		public static string GetIPv4Address(NetworkInterface adapter)
		{
			foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
			{
				if (address.Address.AddressFamily == AddressFamily.InterNetwork)
					return address.Address.ToString();
			}
			return "";
		}
	}
}
