namespace Telveria.Protocol.VBPC.Network
{
	using System;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Net.Sockets;
	using System.Threading;

	/// <summary>
	/// Finds a vbX at a given address: on the USB network (the vbX's USB RNDIS adaptor, 223.0.0.x) or the LAN.
	/// The BroadCastInfo request goes to that address alone, on the broadcast port.
	/// </summary>
	public static class VBPCUSBAdaptor
	{
		/// <summary>true when this PC has the network adaptor of a vbX on USB</summary>
		public static bool USBActive
		{
			get
			{
				foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
				{
					if (adapter.OperationalStatus != OperationalStatus.Up) continue;
					string address = VBPCUtils.GetIPv4Address(adapter);
					string name = adapter.Description.ToLower();
					if ((address != null && address.StartsWith("223.0.0.")) || name.Contains("vbx") || name.Contains("vb7") || name.Contains("rndis"))
						return true;
				}
				return false;
			}
		}

		/// <summary>asks the vbX on the USB network at that address; located is called with it, or with null after the wait</summary>
		public static void testUSBIP(string address, VBPCBroadcastIF.BroadcastLocateUnit located, int mSecTimeWait)
		{
			Test(address, located, mSecTimeWait);
		}

		/// <summary>asks the vbX on the LAN at that address; located is called with it, or with null after the wait</summary>
		public static void testNetworkIP(string address, VBPCBroadcastIF.BroadcastLocateUnit located, int mSecTimeWait)
		{
			Test(address, located, mSecTimeWait);
		}

		private static void Test(string address, VBPCBroadcastIF.BroadcastLocateUnit located, int mSecTimeWait)
		{
			vbXLocate locate = new vbXLocate(address, located);
			Thread thread = new Thread(delegate()
			{
				vbUnit unit = null;
				try
				{
					using (UdpClient udp = new UdpClient(0))
					{
						byte[] request = VBPCBroadcastIF.EncodeRequest();
						udp.Client.ReceiveTimeout = mSecTimeWait;
						udp.Send(request, request.Length, new IPEndPoint(IPAddress.Parse(address), VBPCBroadcastIF.BroadcastEndPoint.Port));
						IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
						VBPCGetDeviceResponse device = VBPCBroadcastIF.DecodeAnswer(udp.Receive(ref from));
						if (device != null)
							unit = new VbDevice(device, from.Address.ToString(), device.IPAddress.Count > 0 ? device.IPAddress[0].Port : 0, UserSettings.BroadCastID);
					}
				}
				catch (Exception)
				{
				}
				locate.Call(unit);
			});
			thread.IsBackground = true;
			thread.Start();
		}
	}
}
