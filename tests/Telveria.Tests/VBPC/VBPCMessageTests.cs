using System;
using System.Collections.Generic;
using System.Linq;
using Telveria.Common.Defines;
using Telveria.Common.IO;
using Telveria.Common.Network;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Header;
using Xunit;

namespace Telveria.Tests.VBPC
{
    public class VBPCMessageTests
    {
        static byte[] Wire(VBPCEntity entity)
        {
            NetTransportData wire = new NetTransportData();
            entity.Transport = wire;
            Assert.True(Packet.EncodeResponse(entity, new VBPCTransportInformation()));
            return wire.Data;
        }

        static VBPCEntity Read(byte[] wire)
        {
            string error;
            VBPCPacket packet = Packet.ReadPacket(new NetTransportData(wire), new VBPCTransportInformation(), 0, null, out error);
            Assert.True(packet != null, error);
            VBPCEntity entity = VBPCEntity.CreateEntity(packet.PacketType);
            Assert.True(entity.decode(packet.Data, Telveria.Protocol.VBPC.VBPC.VBPCVersion));
            return entity;
        }

        // every command and response entity decodes to what was encoded
        [Fact]
        public void EveryEntity_DecodesToWhatWasEncoded()
        {
            List<Type> types = VBPCEntity.EntryListType.Where(t => typeof(VBPCEntity).IsAssignableFrom(t)
                && t.GetCustomAttributes(typeof(VBPCTypeAttribute), false).Length > 0).ToList();
            Assert.True(types.Count > 80, types.Count + " entity classes");
            foreach (Type type in types)
            {
                VBPCEntity entity = (VBPCEntity)Activator.CreateInstance(type);
                byte[] wire = Wire(entity);
                VBPCEntity back = Read(wire);
                Assert.Equal(type, back.GetType());
                Assert.True(wire.SequenceEqual(Wire(back)), type.Name);
            }
        }

        // the whole year travels (kept as a byte, 2016 came back as 224); the daylight saving periods travel along
        [Fact]
        public void SetTimeData_KeepsTheYearAndTheDaylightSaving()
        {
            VBPCSetTimeData time = new VBPCSetTimeData();
            time.CurrentTime.DateTime = new DateTime(2016, 7, 7, 13, 45, 30);
            time.TimeZone = VBPCTimeZoneID.Tokyo;
            VBPCDaylightSaving dst = new VBPCDaylightSaving();
            dst.StartTime = new DateTime(2016, 3, 27, 2, 0, 0);
            dst.FinishTime = new DateTime(2016, 10, 30, 3, 0, 0);
            dst.DeltaSeconds = -3600;
            time.DaylightSavingTimes = new List<VBPCDaylightSaving> { dst };

            VBPCSetTimeData back = (VBPCSetTimeData)Read(Wire(time));
            Assert.Equal(new DateTime(2016, 7, 7, 13, 45, 30), back.CurrentTime.ToDateTime());
            Assert.Equal(VBPCTimeZoneID.Tokyo, back.TimeZone);
            Assert.Equal(new DateTime(2016, 10, 30, 3, 0, 0), back.DaylightSavingTimes.Single().FinishTime);
            Assert.Equal(-3600, back.DaylightSavingTimes[0].DeltaSeconds);
            Assert.True(back.CurrentTime.IsDaylightSavingTime(back.DaylightSavingTimes));
        }

        // each feature keeps its own expiry date (a static one was shared by every feature)
        [Fact]
        public void UnlockFeatures_KeepTheirOwnExpiryDates()
        {
            VBPCUnlockFeature a = new VBPCUnlockFeature();
            VBPCUnlockFeature b = new VBPCUnlockFeature();
            a.ExpireDate = new DateTime(2020, 1, 31);
            b.ExpireDate = new DateTime(2030, 6, 30);
            Assert.Equal(new DateTime(2020, 1, 31), a.ExpireDate);
        }

        [Fact]
        public void DeviceProperties_CarryTheNetworkEntries()
        {
            VBPCGetDeviceResponse device = new VBPCGetDeviceResponse();
            device.Serial = 1234;
            device.vbName = "Line 3";
            device.SWVersion = new byte[] { 13, 4, 2 };
            device.Date.DateTime = new DateTime(2016, 2, 29, 23, 59, 58);
            VBPCIpAddress ip = new VBPCIpAddress();
            ip.AdaptorName = "Ethernet";
            ip.IPAddress = "192.168.5.20";
            ip.NetMask = VBPCIpAddress.ConvertIpAddress("255.255.255.0");
            ip.Dhcp = true;
            device.IPAddress.Add(ip);

            VBPCGetDeviceResponse back = (VBPCGetDeviceResponse)Read(Wire(device));
            Assert.Equal("Device:  U1234 'Line 3'  SW 13.4.2 OS 0.0.0", back.ToString());
            Assert.Equal(new DateTime(2016, 2, 29, 23, 59, 58), back.Date.DateTime);
            Assert.Equal("192.168.5.20", back.IPAddress[0].IPAddress);
            Assert.Equal("255.255.255.0", VBPCIpAddress.ConvertIpAddress(back.IPAddress[0].NetMask));
            Assert.True(back.IPAddress[0].Dhcp);
        }
    }
}
