/*
 * Exercises the licence helpers. A signed and encrypted software request and a licence are read
 * back, and refused once altered or left unsigned. Feature strings are turned into bit lists and
 * names. Passwords are stored as salted hashes. Hex and Bytes convert between byte arrays and
 * uppercase hex for the password checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Telveria.CLK;
using Telveria.Common.Defines;
using Telveria.ODB.Utilities;
using Telveria.Protocol.LMWebServiceExchange;
using Xunit;

namespace Telveria.Tests.Licence
{
    // 019 CEncryption and SharedLMUtils, CLK Features and BlackList
    public class CEncryptionTests
    {
        private static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// Reads two hex digits per byte. An odd final digit is dropped, because the length is
        /// halved with integer division. "0A0B" gives { 0x0A, 0x0B }.
        /// </summary>
        private static byte[] Bytes(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        [Fact]
        public void Signed_requests_read_back_and_a_changed_byte_is_refused()
        {
            string signed = SharedLMUtils.GetEncryptedRequestStringForSoftware("TEST0CLK0001", "0A0B0C0D0E0F", "PC1",
                new List<ApplicationType> { ApplicationType.Ascent }, new List<bool> { true }, 0, 5);
            string xml;
            Assert.True(CEncryption.RestoreSingnedAndEncrypted(signed, out xml));
            LicenseSoftwareRequestOb request = (LicenseSoftwareRequestOb)LicenseExchangeOb.FromXML(typeof(LicenseSoftwareRequestOb), xml);
            Assert.Equal("TEST0CLK0001", request.CLK);
            Assert.Equal("0A0B0C0D0E0F", request.HID);
            Assert.Equal(ApplicationType.Ascent, request.ApplicationIDs.Single());
            // The last argument given above, 5, comes back as the sequence number.
            Assert.Equal(5, request.SequenceNo);

            // Replaces one character of the signed text: index 20 becomes '1' if it was '0',
            // otherwise '0', so the text always differs from the original.
            string changed = signed.Substring(0, 20) + (signed[20] == '0' ? '1' : '0') + signed.Substring(21);
            Assert.False(CEncryption.RestoreSingnedAndEncrypted(changed, out xml));
            Assert.Null(xml);

            LicenseOb licence = new LicenseOb();
            licence.CLK = "TEST0CLK0001";
            licence.Applications.Add(ApplicationType.AscentOPC);
            LicenseOb read = SharedLMUtils.ReadLicenseFromResponseString(CEncryption.SignAndEncrypt(licence.ToXML()));
            Assert.Equal("TEST0CLK0001", read.CLK);
            Assert.Equal(ApplicationType.AscentOPC, read.Applications.Single());
            // The same XML encrypted without a signature is expected to give null, not a licence.
            Assert.Null(SharedLMUtils.ReadLicenseFromResponseString(CEncryption.EncryptAString(licence.ToXML())));
        }

        [Fact]
        public void Feature_bits_name_the_features()
        {
            List<int>[] bits = CEncryption.PopulateFeatureSetAndBitArray("010400800000");
            Assert.Equal(new[] { 0, 10 }, bits[0]);
            Assert.Equal(new[] { 15 }, bits[1]);
            Assert.Empty(bits[2]);
            // The four-character string is expected to throw ApplicationException, while the
            // twelve-character one above gives three lists.
            Assert.Throws<ApplicationException>(() => CEncryption.PopulateFeatureSetAndBitArray("0104"));

            Assert.Equal("DEMO_MODE", Features.Name("1_0"));
            Assert.Equal("COMMUNICATE_ANY_VB", Features.Name("1_10"));
            Assert.Equal("Orbit Analysis", Features.Description("2_15"));
            Assert.False(BlackList.IsMACBlacklisted("0A0B0C0D0E0F", "TEST0CLK0001"));
        }

        [Fact]
        public void Passwords_are_salted_hashes_and_a_hex_password_decodes_to_its_text()
        {
            // The hash the comparison takes is SHA-1 over the UTF-16 bytes of the text, as
            // Encoding.Unicode produces them.
            byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes("secret"));
            byte[] stored = Bytes(CEncryption.EncodePassword("secret"));
            Assert.True(CEncryption.ComparePasswords(stored, hash));
            Assert.False(CEncryption.ComparePasswords(stored, new SHA1CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes("Secret"))));
            Assert.NotEqual(Hex(stored), CEncryption.EncodePassword("secret")); // a new salt each time

            // DecodePassword takes the hex of the text's UTF-16 bytes and is expected to return
            // the text itself.
            Assert.Equal("secret", CEncryption.DecodePassword(Hex(Encoding.Unicode.GetBytes("secret"))));
        }
    }
}
