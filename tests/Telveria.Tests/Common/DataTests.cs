/*
 * Round-trip tests for the shared data helpers: a CRC-32 built up in pieces, the big-endian field
 * codec on byte arrays and on streams, RegExHelper's address checks and splitting, and
 * NaturalComparer. Each encoded sequence is decoded in the same order, because every decode call
 * reads from where the previous one left the position.
 */
using System.Collections.Generic;
using System.IO;
using Telveria.Common.CRC;
using Telveria.Common.Data;
using Telveria.Common.Text;
using Xunit;

namespace Telveria.Tests.Common
{
    public class DataTests
    {
        [Fact]
        public void Crc32Checksum()
        {
            CRC32 crc = new CRC32();
            // "1234", then bytes 1 to 5 of "x56789" (that is "56789"), must give the same CRC as
            // "123456789" in one call. So the running CRC can be fed in pieces, and the offset
            // skips the leading x.
            crc.Add("1234");
            crc.Add(System.Text.Encoding.ASCII.GetBytes("x56789"), 1, 5);
            Assert.Equal(0x0376E6E7u, crc.CRC);
            // GetBytes gives the CRC most significant byte first.
            Assert.Equal(new byte[] { 0x03, 0x76, 0xE6, 0xE7 }, crc.GetBytes);
            Assert.Equal(0x0376E6E7u, CRC32.GetCRC(System.Text.Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void BigEndianFieldCodec()
        {
            byte[] data = new byte[64];
            int pos = 0;
            StringFNs.EncodeData("Ranger ü", data, ref pos);
            StringFNs.EncodeData(-123456, data, ref pos);
            StringFNs.EncodeData((ushort)0xBEEF, data, ref pos);
            StringFNs.EncodeData24(-5, data, ref pos);
            StringFNs.EncodeDataShort(-5.5, data, ref pos);
            StringFNs.EncodeDataShort(1234.5, data, ref pos);
            // The string takes the first 10 bytes. Bytes 10 to 15 are -123456 as 0xFFFE1DC0
            // followed by 0xBEEF, each written most significant byte first.
            Assert.Equal(new byte[] { 0xFF, 0xFE, 0x1D, 0xC0, 0xBE, 0xEF }, new List<byte>(data).GetRange(10, 6).ToArray());

            pos = 0;
            Assert.Equal("Ranger ü", StringFNs.DecodeString(data, ref pos));
            Assert.Equal(-123456, StringFNs.DecodeInt(data, ref pos));
            Assert.Equal((ushort)0xBEEF, StringFNs.DecodeUShort(data, ref pos));
            // The three-byte form must sign-extend back to -5.
            Assert.Equal(-5, StringFNs.DecodeInt24(data, ref pos));
            // The short double form is checked to three places for -5.5 and to only one place for
            // 1234.5.
            Assert.Equal(-5.5, StringFNs.DecodeDouble(data, ref pos), 3);
            Assert.Equal(1234.5, StringFNs.DecodeDouble(data, ref pos), 1);
            // LittleEndian reverses the four bytes of a 32-bit value.
            Assert.Equal(0x04030201, StringFNs.LittleEndian(0x01020304));

            // the file form of the same codec (007's template files)
            MemoryStream ms = new MemoryStream();
            StreamDataCvt.EncodeData((ushort)1, ms);
            StreamDataCvt.EncodeData("Master", ms);
            StreamDataCvt.EncodeData(42, ms);
            ms.Position = 0;
            // Read back in the order written; each decode advances the stream position.
            Assert.Equal((ushort)1, StreamDataCvt.DecodeUShort(ms));
            Assert.Equal("Master", StreamDataCvt.DecodeString(ms));
            Assert.Equal(42, StreamDataCvt.DecodeInt(ms));
        }

        [Fact]
        public void AddressChecksAndSplitting()
        {
            Assert.True(RegExHelper.IsEmail("service@vendor.com"));
            Assert.True(RegExHelper.IsEmail("admin@192.168.1.20"));
            Assert.False(RegExHelper.IsEmail("service.vendor.com"));
            Assert.True(RegExHelper.IsValidIPAddress("192.168.1.20"));
            Assert.False(RegExHelper.IsValidIPAddress("192.168.1.256"));
            Assert.False(RegExHelper.IsValidIPAddress("0.0.0.0"));
            Assert.True(RegExHelper.IsValidIPAndPortAddress("10.0.0.1:5000"));
            // The address-and-port check requires the :port part.
            Assert.False(RegExHelper.IsValidIPAndPortAddress("10.0.0.1"));

            int port;
            Assert.Equal("10.0.0.1", RegExHelper.SplitAddressPort("10.0.0.1:5000", out port));
            Assert.Equal(5000, port);
            // Without a port, the address comes back whole and port is 0. A serial port name such
            // as COM1 is not an address and gives null.
            Assert.Equal("10.0.0.2", RegExHelper.SplitAddressPort("10.0.0.2", out port));
            Assert.Equal(0, port);
            Assert.Null(RegExHelper.SplitAddressPort("COM1", out port));

            // The * matches the run 4, and the ? matches the single 2.
            Assert.True(RegExHelper.WildMatch("192.168.*.1?", "192.168.4.12"));
            // Double quotes keep "vbX 12" as one token and are removed from it.
            Assert.Equal(new[] { "set", "vbX 12", "on" }, RegExHelper.SplitOn("set \"vbX 12\" on", new[] { ' ' }).ToArray());
            // Addresses are split at ';', and a display name with its address in angle brackets
            // counts as one address.
            Assert.Equal(2, RegExHelper.SplitMailAddress("a@x.example; Bob <b@y.example>").Count);
        }

        [Fact]
        public void NaturalOrder()
        {
            List<string> names = new List<string> { "file10", "Op40.9", "file2", "file", "Op5.9", "a1", "a" };
            names.Sort(new NaturalComparer());
            // Digit runs compare by value, so file2 precedes file10 and Op5.9 precedes Op40.9. A
            // name that is a prefix of another sorts first: a before a1, and file before file2.
            Assert.Equal(new[] { "a", "a1", "file", "file2", "file10", "Op5.9", "Op40.9" }, names.ToArray());
        }
    }
}
