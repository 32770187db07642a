/*
 * Checks LicenseClientIF against licences written to nsf.xml in fresh temp folders, and against a
 * local licence service that refuses every request. Each client is built on a folder, and IsLoaded
 * already holds right after construction, so the licence file is read by the constructor. Tests
 * that need a hardware id run inside WithNetworkCard, which registers a network card for their
 * duration. Licence builds the LicenseOb that each test then varies by HID, expiry or application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Telveria.CLK;
using Telveria.Common.Defines;
using Telveria.Protocol.LMWebServiceExchange;
using Xunit;
using static Telveria.Tests.Licence.LicenceTestHelper;

namespace Telveria.Tests.Licence
{
    // 019 LicenseClientIF: the local licence (nsf.xml) and the licence web service (the stand-in refuses)
    public class LicenseClientTests
    {
        /// <summary>
        /// Runs NativeStandIns.Load once, before the first test of the class creates a client.
        /// </summary>
        static LicenseClientTests()
        {
            NativeStandIns.Load();
        }

        private static LicenseOb Licence(string hid, DateTime expiry, ApplicationType application)
        {
            LicenseOb licence = new LicenseOb();
            licence.CLK = "TEST0CLK0001";
            licence.HID = hid;
            // Issued a year back, so the issue date precedes both the past and the future expiry
            // dates the tests choose.
            licence.IssueDate = DateTime.UtcNow.AddYears(-1);
            licence.ExpiryDate = expiry;
            licence.Applications.Add(application);
            licence.Instruments.Add("123456");
            licence.Features = "000400000000"; // 1_10 COMMUNICATE_ANY_VB
            return licence;
        }

        [Fact]
        public void Without_a_licence_nothing_is_valid_and_the_status_still_reads()
        {
            // An empty temp folder has no nsf.xml, so nothing loads and every check fails.
            LicenseClientIF client = new LicenseClientIF(ApplicationType.Ascent, ProgramRunner.TempFolder("licence-none"));
            Assert.False(client.IsLoaded);
            Assert.False(client.IsValid);
            Assert.False(client.CheckvbSN("123456"));
            Assert.Equal("No License Detected", client.LastError);
            Assert.Equal("No License Key", client.InValidString);
            // Carriage returns are stripped so the status lines match with "\n" alone. Each label
            // is right-aligned to a fixed width.
            string status = client.CompleteStatus.Replace("\r", "");
            Assert.Contains("       Product: Ascent\n", status);
            Assert.Contains("           vbs: 0\n      Features: 0\n", status);
        }

        [Fact]
        public void IsValid_refuses_an_expired_licence_another_computer_and_another_application()
        {
            WithNetworkCard(() =>
            {
                // Reads this machine's hardware id from a client with no licence, so the licences
                // below can carry the matching HID.
                string hid = new LicenseClientIF(ApplicationType.Ascent, ProgramRunner.TempFolder("licence-hid")).HardwareID;
                Assert.False(string.IsNullOrEmpty(hid));

                string expired = ProgramRunner.TempFolder("licence-expired");
                // Expired one day ago but bound to this machine and application, so expiry is the
                // only reason it fails.
                WriteLicence(expired, Licence(hid, DateTime.UtcNow.AddDays(-1), ApplicationType.Ascent));
                LicenseClientIF client = new LicenseClientIF(ApplicationType.Ascent, expired);
                Assert.True(client.IsLoaded);
                Assert.False(client.IsValid);
                Assert.Equal("License has expired", client.InValidString);
                Assert.True(new LicenseClientIF(ApplicationType.Ascent, expired).IsExpired); // saved back as expired

                string other = ProgramRunner.TempFolder("licence-other-computer");
                // Valid dates and application, but an HID other than this machine's.
                WriteLicence(other, Licence("0A0B0C0D0E0F", DateTime.UtcNow.AddDays(30), ApplicationType.Ascent));
                client = new LicenseClientIF(ApplicationType.Ascent, other);
                Assert.False(client.IsValid);
                Assert.StartsWith("License is not valid for this computer", client.InValidString);
                // LastError and InValidString word the same refusal differently.
                Assert.Equal("License not valid for Ascent", client.LastError);

                string application = ProgramRunner.TempFolder("licence-other-application");
                // Right machine and dates, but licensed for another application type.
                WriteLicence(application, Licence(hid, DateTime.UtcNow.AddDays(30), ApplicationType.OnlineManager));
                client = new LicenseClientIF(ApplicationType.Ascent, application);
                Assert.False(client.IsValid);
                Assert.Equal("License is not valid for this application (Ascent)", client.InValidString);
                Assert.False(client.IsBlackList);

                // the features and instruments of the licence read, though it is not valid
                Assert.Equal(new[] { "COMMUNICATE_ANY_VB" }, client.FeatureList);
                // Passes for 999999, which is not in the instrument list, while the licence
                // carries the COMMUNICATE_ANY_VB feature.
                Assert.True(client.CheckvbSN("999999"));
                Assert.Equal(new[] { "123456" }, client.vbSNList);
            });
        }

        [Fact]
        public void Every_online_call_is_refused_by_the_licence_service()
        {
            WithNetworkCard(() =>
            {
                string folder = ProgramRunner.TempFolder("licence-online");
                // The licence need not match this machine, since only the online calls are checked
                // here.
                WriteLicence(folder, Licence("0A0B0C0D0E0F", DateTime.UtcNow.AddDays(30), ApplicationType.Ascent));
                LicenseClientIF client = new LicenseClientIF(ApplicationType.Ascent, folder);
                string url;
                // StartLicenceService picks a free loopback port and returns the listener, which
                // must be stopped afterwards.
                HttpListener service = StartLicenceService(out url);
                try
                {
                    client.LicenseServer = url;
                    Assert.Equal(url, client.LicenseServer);

                    // Each online call fails with null or false, and LastError starts with the
                    // service operation's name followed by "refused".
                    Assert.Null(client.GetCustomInformation("TEST-0CLK-0001"));
                    Assert.StartsWith("ReadCustomer refused", client.LastError);
                    LicenseCustomerOb customer = new LicenseCustomerOb();
                    customer.CLK = "TEST0CLK0001";
                    Assert.False(client.SetCustomInformation(customer));
                    Assert.StartsWith("RegisterCustomer refused", client.LastError);
                    Assert.False(client.AddLicense("TEST-0CLK-0001"));
                    Assert.StartsWith("RegisterSoftware refused", client.LastError);
                    Assert.Null(client.GetLicenseSummary());
                    Assert.StartsWith("GetLicenseSummary refused", client.LastError);
                    Assert.False(client.AddInstrument("123456", DateTime.Today));
                    Assert.StartsWith("RegisterInstrument refused", client.LastError);
                    // After the refusals the licence is still not valid.
                    Assert.False(client.IsValid);
                }
                finally
                {
                    // Stopped in finally so the port is released even when an assert fails.
                    service.Stop();
                }
            });
        }
    }
}
