using System;
using System.Linq;
using System.IO.Ports;
using Telveria.Common.Data;
using Telveria.Common.Network;
using Telveria.Ascent.DAL;
using Telveria.Protocol.VBus;

namespace Telveria.Device.Framer
{
    /// <summary>
    /// helper class to build ther system using data from the ASCENT DB..
    /// NOTE - there are lots of VBus helpers in the code now.   if you add functionality to this class then update all others at the same time 
    /// </summary>
    public class VBusHelperDB
    {

        /// <param name="vb">ASCENT - VB - Database object; containing all the appropriate information to descibe a piece of hardware - we'll decompose it here..    </param>
        public Protocol.VBus.VBus BuildVBus(VB vb, AscentDALIF dal)
        {

            VBusDevice vbUnitID = VBusDevice.ConsoleInstance;
            String address = vb.ADDRESS;
            NetTransport networkInfo = null;


            if (vb.VB_TYPE == (int)Common.Defines.InstrumentTypeMajor.BASESTATION)
            {
                dal.LockGet();
                try
                {
                    var tvbq = from x in dal.DAL.VB
                               where x.VB_SERIAL_NUMBER == vb.SS_VB_SERIAL_NUMBER
                               select new { ADDRESS = x.ADDRESS };
                    var tvb = tvbq.FirstOrDefault();
                    vbUnitID = (VBusDevice)vb.VB_SERIAL_NUMBER;
                    address = tvb.ADDRESS;
                }
                finally
                {
                    dal.LockRelease();
                }
            }

            if (address.Contains(':'))
            {
                String[] addr = address.Split(new char[] { ':' }, 2);
                networkInfo = NetTransportHelper.BuildSocketStream(addr[0], Int32.Parse(addr[1]));
            }
            else if (address.StartsWith("COM"))
            {
                SerialPort s = vbxCommsHelperNetTransport.commPortOpen(address, 115200);
                if (s == null)
                    throw new NotImplementedException();
                networkInfo = new Common.Network.NetTransportCom(s);
            }

            Protocol.VBus.VBus vbusObj =
                new Protocol.VBus.VBus(networkInfo,
                                       (UInt32)vb.VB_SERIAL_NUMBER,
                                       vbUnitID,
                                       (Protocol.VBus.Header.VBusPacketType)(byte)(vb.ONLINE_HEADER_VERSION.HasValue ? (byte)vb.ONLINE_HEADER_VERSION.Value : (byte)1),
                                       vb.ONLINE_DATA_PROTOCOL.HasValue ? vb.ONLINE_DATA_PROTOCOL.Value : 1);
            return vbusObj;
        }


        /// <summary>
        /// looks up a hardware device in ASCENT by serial number, then builds a VBus object for the device - a convenience helper object..
        /// </summary>
        public Protocol.VBus.VBus BuildVBus(Int32 serialNo, AscentDALIF dal)
        {
            VB vb = null;

            dal.LockGet();
            try
            {
                var z = (from x in dal.DAL.VB where x.VB_SERIAL_NUMBER == serialNo select x);
                vb = z.FirstOrDefault();
            }
            finally
            {
                dal.LockRelease();
            }
            return this.BuildVBus(vb, dal);
        }

        /// <summary>
        /// builds a VBus instance to communicate e.g. with the vbX :
        ///        //socket.connect.. send/read
        ///     VBus vb = vbHELPER.BuildVBus("uplink:107108", deviceID);      
        /// -OR with 
        ///        //comms port.. send/read.flush
        ///        VBus vb = vbHELPER.BuildVBus("COM7", deviceID);
        /// NOTE - serial ports are opened at 115200..        
        /// </summary>
        /// <param name="address">"uplink:107108"    or "COM7"</param>
        /// <param name="deviceID"></param>
        public Protocol.VBus.VBus BuildVBus(String address, Int32 deviceID)
        {
            NetTransport networkInfo = null;

            if (address.Contains(':'))
            {
                String[] addr = address.Split(new char[] { ':' }, 2);
                networkInfo = NetTransportHelper.BuildSocketStream(addr[0], Int32.Parse(addr[1]));
            }
            else if (address.StartsWith("COM"))
            {
                SerialPort s = vbxCommsHelperNetTransport.commPortOpen(address, 115200);
                if (s == null)
                    throw new NotImplementedException();
                networkInfo = new NetTransportCom(s);
            }

            Protocol.VBus.VBus vbusObj = new Protocol.VBus.VBus(networkInfo, 0, (VBusDevice)deviceID);

            return vbusObj;
        }
    }
}
