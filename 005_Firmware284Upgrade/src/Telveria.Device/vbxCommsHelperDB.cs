/*
 * Turns one database VB row into a unit object, or null when it cannot. BuildvbUnit accepts either
 * a host:port address or a COM name, picks the unit class from VB_TYPE and the constructor from
 * the port, then copies serial, link speed and protocol versions from the row. Base-station rows
 * take their address from a second row, looked up by the station serial.
 */
using System;
using System.Linq;
using System.IO.Ports;
using Telveria.Common.Data;
using Telveria.Common.Network;
using Telveria.Ascent.DAL;
using Telveria.Common.Comms;
using Telveria.Protocol.VBPC;
using System.Data.Entity;
using Telveria.Common.Defines;

namespace Telveria.Device
{
    /// <summary>
    /// helper class to build ther system using data from the ASCENT DB..
    /// NOTE - there are lots of VBus helpers in the code now.   if you add functionality to this class then update all others at the same time 
    /// </summary>
    public static class vbxCommsHelperDB
    {

        /// <param name="vb">ASCENT - VB - Database object; containing all the appropriate information to descibe a piece of hardware - we'll decompose it here..    </param>
        public static vbUnit BuildvbUnit(VB vb, AscentDALIF dal)
        {
            // Stays null for any type the switch does not build, and the method then returns null.
            vbUnit unit = null;         //via switch statement below..
            String address = vb.ADDRESS;
            if (address == null)
                return null;
            int port = 0;

            // A colon marks host:port, split by SplitAddressPort; otherwise only names starting
            // with COM pass, and port stays 0.
            if (address.Contains(':'))
                address = RegExHelper.SplitAddressPort(address, out port);
            else if (!address.StartsWith("COM"))
                return null;

            // VB_TYPE must hold a value, since .Value on an empty nullable throws.
            switch (vb.VB_TYPE.Value)
            {
                case (int)InstrumentTypeMajor.VIBCONSOLE:
                    {
                        // Port 0, whether from a COM name or from the split, picks the constructor
                        // without a port argument.
                        if (port == 0)
                            unit = new vbOnline(address, 0);
                        else
                            unit = new vbOnline(address, port, 0);
                        unit.MinorType = (InstrumentTypeMinor)vb.VB_SUBTYPE.Value;
                        // Only ONLINE16 and BACHMANN set Module here; every other subtype keeps
                        // what the constructor gave.
                        switch ((InstrumentTypeMinor)vb.VB_SUBTYPE.Value)
                        {
                            case InstrumentTypeMinor.ONLINE16:
                                unit.Module = "vbonline16";
                                break;
                            case InstrumentTypeMinor.BACHMANN:
                                unit.Module = "bachmann";

                                break;
                        }
                    }
                    break;

                case (int)InstrumentTypeMajor.RANGERSTATION:
                    {
                        if (port == 0)
                            unit = new RangerStation(address, 0);
                        else
                            unit = new RangerStation(address, port, 0);
                    }
                    break;

                // A Ranger is reached through its station, so the row whose VB_SERIAL_NUMBER
                // equals this row's SS_VB_SERIAL_NUMBER supplies the address.
                case (int)InstrumentTypeMajor.BASESTATION:
                    {
                        //get vbserial no - there must be a nicer way of doing this..                    
                        var tvbq = from x in dal.DAL.VB
                                   where x.VB_SERIAL_NUMBER == vb.SS_VB_SERIAL_NUMBER
                                   select new { ADDRESS = x.ADDRESS };
                        var tvb = tvbq.FirstOrDefault();                        
                        address = tvb.ADDRESS;
                        port = 0;
                        if (address.Contains(':'))
                            address = RegExHelper.SplitAddressPort(address, out port);
                        else if (!address.StartsWith("COM"))
                            return null;

                        // The Ranger gets its own serial, its station's serial, and the station's
                        // address and port.
                        if (port == 0)
                            unit = new Ranger(vb.VB_SERIAL_NUMBER.ToString(), vb.SS_VB_SERIAL_NUMBER.ToString(), address, 0);
                        else
                            unit = new Ranger(vb.VB_SERIAL_NUMBER.ToString(), vb.SS_VB_SERIAL_NUMBER.ToString(), address, port, 0);
                    }
                    break;

                // UNKNOWN and VIBRADOS, like types not listed, build nothing.
                case (int)Common.Defines.InstrumentTypeMajor.UNKNOWN:
                    break;
                case (int)Common.Defines.InstrumentTypeMajor.VIBRADOS:
                    break;
               

            }

            if (unit != null)
            {
                unit.SN = vb.VB_SERIAL_NUMBER.ToString();

                // Latency is scaled by 100 and truncated through int, so 1.234 becomes 123.
                if (vb.PACKET_LATENCY != null)
                    unit.LinkSpeed = (long)(int)(vb.PACKET_LATENCY.Value * 100);
                
                // Missing header or data protocol versions default to 1.
                unit.PacketVersion = (Protocol.VBus.Header.VBusPacketType)(byte)(vb.ONLINE_HEADER_VERSION.HasValue ? (byte)vb.ONLINE_HEADER_VERSION.Value : (byte)1);
                unit.VBUSVersion = vb.ONLINE_DATA_PROTOCOL.HasValue ? vb.ONLINE_DATA_PROTOCOL.Value : 1;
            }


            return unit;
        }
                                 
    }
}
