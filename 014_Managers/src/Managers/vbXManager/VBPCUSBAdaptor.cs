using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Telveria.Common.IO;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC.Header;

namespace Telveria.Protocol.VBPC.Network
{
	/// <summary>
	/// Looks for a vbX at one address, for the manager forms: on the USB link (the vbX's USB RNDIS end, a
	/// network adaptor of this PC named after the instrument) or on the network. It sends the BroadCastInfo
	/// request of VBPCBroadcastIF to that address only, on the broadcast's port, and waits for the answer.
	/// </summary>
	public static class VBPCUSBAdaptor
	{
		/// <summary>A vbX's USB link is up on this PC: an adaptor named as Windows names the vbX's (vb7, vbX, vbMerino, RNDIS) is up</summary>
		public static bool USBActive
		{
			get
			{
				foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
				{
					string name = adapter.Description.ToLower();
					if (adapter.OperationalStatus == OperationalStatus.Up
						&& (name.Contains("vb7") || name.Contains("vbx") || name.Contains("vbmerino") || name.Contains("rndis")))
						return true;
				}
				return false;
			}
		}

		/// <summary>Asks the address on the USB link, waits up to timeout ms, then calls located with the vbX (null if none answered)</summary>
		public static void testUSBIP(string ip, VBPCBroadcastIF.BroadcastLocateUnit located, int timeout)
		{
			test(ip, located, timeout);
		}

		/// <summary>Asks the address on the network, waits up to timeout ms, then calls located with the vbX (null if none answered)</summary>
		public static void testNetworkIP(string ip, VBPCBroadcastIF.BroadcastLocateUnit located, int timeout)
		{
			test(ip, located, timeout);
		}

		private static void test(string ip, VBPCBroadcastIF.BroadcastLocateUnit located, int timeout)
		{
			vbUnit unit = null;
			try
			{
				using (UdpClient udp = new UdpClient(0))
				{
					NetTransportData wire = new NetTransportData();
					VBPCBroadCastInfo request = new VBPCBroadCastInfo();
					request.Transport = wire;
					Packet.EncodeResponse(request, new VBPCTransportInformation());
					udp.Send(wire.Data, wire.Data.Length, new IPEndPoint(IPAddress.Parse(ip), VBPCBroadcastIF.BroadcastEndPoint.Port));

					udp.Client.ReceiveTimeout = timeout;
					IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
					VBPCGetDeviceResponse device = VBPCBroadcastIF.DecodeAnswer(udp.Receive(ref from));
					if (device != null)
					{
						int port = device.IPAddress.Count > 0 ? device.IPAddress[0].Port : 0;
						unit = new VbDevice(device, from.Address.ToString(), port, UserSettings.BroadCastID);
					}
				}
			}
			catch (SocketException)
			{
			}
			located(unit, new vbXLocate(ip, located));
		}
	}
}
