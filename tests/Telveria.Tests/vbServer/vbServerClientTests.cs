using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Telveria.Common.Defines;
using Telveria.Common.IO;
using Telveria.Protocol.vbServer;
using Telveria.Protocol.vbServer.IF;
using Xunit;

namespace Telveria.Tests.vbServer
{
    /// <summary>016's vbServer client (vbServerVBIF, vbServervbAgentIF) against the vbServer stand-in, directly
    /// and through loopback proxies.</summary>
    public class vbServerClientTests
    {
        private static vbServervbAgentIF LoggedIn(vbServerStandIn server, string user, string serial = "CV0001")
        {
            vbServervbAgentIF client = new vbServervbAgentIF(vbServerFormat.FormatB);
            Assert.True(client.connect(server.Address), client.LastError);
            Assert.True(client.Login(serial, "vbX", "1.0", "1.0", user, "secret", out vbServerMessageInfo[] messages), client.LastError);
            return client;
        }

        private static void AssertServes(vbServervbAgentIF client)
        {
            vbServerInformationResponse info = client.Information();
            Assert.NotNull(info);
            Assert.Equal("4.2.0", info.vbServerVersion);
            Assert.True(client.Login("CV0001", "vbX", "1.0", "1.0", "ascent", "secret", out vbServerMessageInfo[] messages), client.LastError);
            Assert.Equal(new[] { "Acme - Plant" }, client.SiteList());
        }

        [Fact]
        public void Connects_directly_and_through_SOCKS4_SOCKS5_and_HTTP_proxies()
        {
            using (vbServerStandIn server = new vbServerStandIn())
            using (ProxyStandIn socks4 = new ProxyStandIn("socks4", "ascent", "pw"))
            using (ProxyStandIn socks5 = new ProxyStandIn("socks5", "ascent", "pw"))
            using (ProxyStandIn http = new ProxyStandIn("basic", "ascent", "pw"))
            {
                vbServervbAgentIF client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(server.Address), client.LastError);
                AssertServes(client);
                client.Close();

                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(server.Address, socks4.Address, ProxyServerType.SOCKS_V4, "ascent", "pw"), client.LastError);
                AssertServes(client);
                client.Close();

                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(server.Address, socks5.Address, ProxyServerType.SOCKS_V5, "ascent", "pw"), client.LastError);
                AssertServes(client);
                client.Close();

                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(server.Address, http.Address, ProxyServerType.HTTP, "ascent", "pw"), client.LastError);
                AssertServes(client);
                client.Close();
                Assert.True(http.Requests >= 4);
            }
        }

        [Fact]
        public void SOCKS4_rejection_and_wrong_SOCKS5_credentials_fail_to_connect()
        {
            using (vbServerStandIn server = new vbServerStandIn())
            using (ProxyStandIn socks4 = new ProxyStandIn("socks4", "someone-else", "pw"))
            using (ProxyStandIn socks5 = new ProxyStandIn("socks5", "ascent", "other"))
            {
                vbServervbAgentIF client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.False(client.connect(server.Address, socks4.Address, ProxyServerType.SOCKS_V4, "ascent", "pw"));
                Assert.Equal("Possible Proxy Server Creds", client.LastError);
                client.Close();
                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.False(client.connect(server.Address, socks5.Address, ProxyServerType.SOCKS_V5, "ascent", "pw"));
                client.Close();
            }
        }

        [Theory]
        [InlineData("ntlm")]
        [InlineData("negotiate")]
        [InlineData("basic")]
        public void HTTP_proxy_authenticates_on_407(string scheme)
        {
            using (vbServerStandIn server = new vbServerStandIn())
            using (ProxyStandIn proxy = new ProxyStandIn(scheme, "ascent", "Pass word"))
            {
                vbServervbAgentIF client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(server.Address, proxy.Address, ProxyServerType.HTTP, "ascent", "Pass word"), client.LastError);
                AssertServes(client);
                Assert.Equal("R1", client.RecordList("Acme - Plant", "Pumps", null).Single().RecordID);
                client.Close();
                Assert.Equal(scheme == "basic" ? 1 : 2, proxy.Challenges);

                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.False(client.connect(server.Address, proxy.Address, ProxyServerType.HTTP, "ascent", "wrong"));
                client.Close();
            }
        }

        [Fact]
        public void Session_logs_in_both_formats_tells_server_information_and_checks_permissions_locally()
        {
            using (vbServerStandIn server = new vbServerStandIn())
            {
                vbServervbAgentIF client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(server.Address));
                Assert.Equal(vbServerInterface.vbServerProtocolVersion, client.Information().ProtocolVersion);
                Assert.False(client.Login("CV0001", "vbX", "1.0", "1.0", "ascent", "wrong", out vbServerMessageInfo[] none));
                Assert.Equal("Invalid username or password", client.LastError);
                Assert.True(client.Login("CV0001", "vbX", "1.0", "1.0", "ascent", "secret", out vbServerMessageInfo[] messages), client.LastError);
                Assert.Equal("2.0", client.vbServervbXVersion);
                Assert.True(client.ValidCommand(vbServerType.RecordReceive));
                Assert.False(client.ValidCommand(vbServerType.UserAdd));
                Assert.True(client.Logout());
                Assert.False(client.IsConnected);

#pragma warning disable 612, 618
                vbServervbAgentIF old = new vbServervbAgentIF(vbServerFormat.FormatA);
                Assert.True(old.connect(server.Address));
                Assert.True(old.Login_OLD("ascent", "secret", "C1", out messages), old.LastError);
#pragma warning restore 612, 618
                Assert.Equal(new[] { "Acme - Plant" }, old.SiteList());
                old.Close();

                // the vbX account may not fetch records: refused before any command is sent
                vbServerDetails details = new vbServerDetails(server.Port, false, "CV0001", "vbX", "1.0", "1.0");
                details.IPAddress = "127.0.0.1";
                details.Username = "unit";
                details.Password = "secret";
                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.False(client.connect(details, true, false));
                Assert.StartsWith("Successful login, but the account does NOT have enough access", client.LastError);
                Assert.Contains("RecordReceive", client.LastError);
                client.Close();
                details.Username = "ascent";
                client = new vbServervbAgentIF(vbServerFormat.FormatB);
                Assert.True(client.connect(details, true, false), client.LastError);
                client.Close();
            }
        }

        [Fact]
        public void A_reply_cut_short_by_the_server_ends_the_call_instead_of_hanging()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // "-Direct Connection\r\n", the FormatB header and the Information request's body
                    NetworkStream s = peer.GetStream();
                    byte[] head = new byte[20 + 9];
                    for (int got = 0; got < head.Length;)
                        got += s.Read(head, got, head.Length - got);
                    int length = head[25] << 24 | head[26] << 16 | head[27] << 8 | head[28];
                    for (int got = 0; got < length;)
                        got += s.Read(new byte[length], 0, length - got);
                    // an InformationResponse announcing 100 bytes, of which 8 come before the server goes
                    byte[] reply = { 0xFA, 0xB9, 0, 0, 0x03, 0, 0, 0, 100, (byte)'<', (byte)'d', (byte)'a', (byte)'t', (byte)'a', (byte)'>', 13, 10 };
                    s.Write(reply, 0, reply.Length);
                }
            }) { IsBackground = true }.Start();

            vbServervbAgentIF client = new vbServervbAgentIF(vbServerFormat.FormatB);
            Assert.True(client.connect("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port), client.LastError);
            Task<vbServerInformationResponse> information = Task.Run(() => client.Information());
            Assert.True(information.Wait(10000));
            Assert.Null(information.Result.vbServerVersion);
            client.Close();
            listener.Stop();
        }

        [Fact]
        public void vbX_side_lists_folders_and_sites_gets_proflash_and_is_refused_licensed_commands()
        {
            using (vbServerStandIn server = new vbServerStandIn())
            {
                vbServervbAgentIF client = LoggedIn(server, "ascent");
                vbServerVBIF vbx = client;
                Assert.Equal(new[] { "Acme - Plant" }, vbx.SiteList());
                vbServerFolder folder = vbx.FolderList("Acme - Plant").Single();
                Assert.Equal("Pumps", folder.FolderName);
                Assert.Equal(3, folder.AxisCount);

                SlipStream proflash = vbx.ProflashGet("M1");
                Assert.NotNull(proflash);
                proflash.Seek(0, SeekOrigin.Begin);
                byte[] image = new byte[proflash.Length];
                proflash.Read(image, 0, image.Length);
                Assert.Equal(vbServerStandIn.Proflash, image);
                Assert.Null(vbx.ProflashGet("M9"));

                Assert.Null(vbx.FolderReceive("Acme - Plant", "Pumps", "2.0"));
                Assert.Equal(ErrorCode.LicenseLimit, vbx.lastResponseError.ErrorCode);
                string file = Path.Combine(server.Folder, "record.xml");
                File.WriteAllText(file, "<Record/>");
                Assert.False(vbx.RecordSend("Acme - Plant", "Pumps", new SlipStream(file, FileMode.Open), false, "CV0001", "Pump"));
                Assert.Equal(ErrorCode.LicenseLimit, vbx.lastResponseError.ErrorCode);
                client.Close();
            }
        }

        [Fact]
        public void Agent_side_data_and_admin_commands_are_answered_or_refused_for_the_licence()
        {
            using (vbServerStandIn server = new vbServerStandIn())
            {
                vbServervbAgentIF admin = LoggedIn(server, "admin");
                Assert.Equal(new[] { "CV0001" }, admin.VBList("Acme - Plant"));
                Assert.Equal(new[] { "CV0001" }, admin.VBList("C1", "Acme - Plant"));
                Assert.Equal("Pumps", admin.FolderList("C1", "Acme - Plant").Single().FolderName);
                RecordEntity record = admin.RecordList("C1", "Acme - Plant", "Pumps", null).Single();
                Assert.Equal("CV0001", record.vbXSN);
                Assert.Equal("C1", admin.VBSearch("CV0001").Single().ClientID);
                Assert.Equal(new[] { "admin", "ascent", "unit" }, admin.UserList().OrderBy(u => u));
                Assert.Equal("C1", admin.UserInfo("ascent").FirstClientID);
                Assert.Equal("ops@plant.example", admin.EmailList().Single().Email);
                Assert.Equal(EventCmd.NONE + 5, admin.EventList("ops@plant.example").Single().Events);
                Assert.Equal("ops@plant.example", admin.GetUserEvent());
                Assert.True(admin.EmailAdd("lead@plant.example"));
                Assert.True(admin.EmailChange("lead@plant.example", "boss@plant.example", EmailFrequency.Daily, 0, "Report", "", "", "", ""));
                Assert.Equal("Report", admin.EmailSettings("boss@plant.example").Subject);
                Assert.True(admin.EventChange("boss@plant.example", "admin", "", "", "", EventCmd.NONE + 1));
                Assert.Single(admin.EventList("boss@plant.example"));
                Assert.True(admin.EmailRemove("boss@plant.example"));
                Assert.Equal(100, admin.ClientList().Single().MaxAxisAllowed);
                Assert.Equal(3, admin.AxisStats(out long free).Single().Axis);
                Assert.Equal(5, admin.TrafficStats().Length);
                Assert.Contains(admin.Logs(), l => l.Section == "Login");
                Assert.Equal("admin", admin.ConnectionList().Single().UserAccount);
                Assert.True(admin.EmailServerSettingsUpdate("127.0.0.1", 2525, "vb@plant.example"));
                Assert.Equal(2525, admin.EmailServerSettings().SmtpPort);
                Assert.Empty(admin.MessageList("C2"));

                // no licence key on the server: every licence-keyed command is refused
                Assert.False(admin.SiteAdd("New site", new[] { "CV0002" }));
                Assert.Equal(ErrorCode.LicenseLimit, admin.lastResponseError.ErrorCode);
                Assert.Null(admin.RecordReceive(record));
                Assert.Equal(ErrorCode.LicenseLimit, admin.lastResponseError.ErrorCode);
                Assert.False(admin.UserDelete("unit"));
                Assert.False(admin.Message("C1", MessageType.Message, new[] { "CV0001" }, "hello"));
                Assert.False(admin.UpdateLicense());
                Assert.Equal(ErrorCode.LicenseLimit, admin.lastResponseError.ErrorCode);

                // an Ascent level 1 account may not use the admin commands
                vbServervbAgentIF user = LoggedIn(server, "ascent");
                Assert.Null(user.UserList());
                Assert.Equal(ErrorCode.InvalidCmd, user.lastResponseError.ErrorCode);
                user.Close();
                admin.Close();
            }
        }
    }
}
