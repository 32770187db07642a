// Stand-in for the vbServer ("Remote Comms") server: the data it keeps in memory, loaded from an XML
// file given on its command line. Layout (every element may repeat; attributes not given are empty):
//
// <vbServer version="4.2.0" vbXVersion="2.0">
//   <Smtp host="127.0.0.1" port="25" from="vbserver@localhost"/>
//   <User name="ascent" password="plain text" permission="32">   permission: vbServerPermissions value
//     <Client>C1</Client> <ValidSite>Acme - Plant</ValidSite> <ValidUser>other</ValidUser>
//   </User>
//   <Client id="C1" maxAxis="100">
//     <Site name="Acme - Plant">
//       <VB>CV0001</VB>
//       <Folder name="F1" axis="3" lastVB="2024/01/02 10:00:00" lastAscent="2024/01/03 10:00:00">
//         <Record id="R1" date="2024/01/02 10:00:00" size="1234" vbXSN="CV0001" vbXName="Pump"/>
//       </Folder>
//     </Site>
//   </Client>
//   <Message id="M1" client="C1" type="Proflash" text="v2.1" file="proflash.bin" date="2024/01/01 00:00:00">
//     <Target>CV0001</Target>                                   file: relative to the data file
//   </Message>
//   <Email address="a@example.com" frequency="4" hours="0" subject="" cc="" bcc="" header="" signature="">
//     <User>ascent</User>
//   </Email>
//   <Event id="1" email="a@example.com" user="ascent" clk="" site="" folder="" events="5"/>
// </vbServer>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Telveria.Common.Defines;
using Telveria.Protocol.vbServer;

namespace vbServerStandIn
{
    class vbServerUserData
    {
        public string Name;
        public string Password;         // "{SHA}..." as vbServerInterface.encodePass makes it
        public vbServerPermissions Permission;
        public List<string> Clients = new List<string>();
        public List<string> ValidSites = new List<string>();
        public List<string> ValidUsers = new List<string>();
    }

    class vbServerSiteData
    {
        public string ClientID;
        public string Name;
        public List<string> VBs = new List<string>();
        public List<vbServerFolder> Folders = new List<vbServerFolder>();
        public Dictionary<string, List<vbServerRecord>> Records = new Dictionary<string, List<vbServerRecord>>(StringComparer.OrdinalIgnoreCase);
    }

    class vbServerEmailData
    {
        public vbServerEmailInfo Info = new vbServerEmailInfo();
        public EmailFrequency Frequency = EmailFrequency.Daily;
        public int FrequencyHours;
        public string Subject, CC, BCC, Header, Signature;
    }

    class vbServerData
    {
        public string Version = "4.2.0";
        public string SupportedvbXVersion = "2.0";
        public string SmtpHost, FromAddress;
        public int SmtpPort = 25;
        public List<vbServerUserData> Users = new List<vbServerUserData>();
        public Dictionary<string, int> MaxAxisAllowed = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public List<vbServerSiteData> Sites = new List<vbServerSiteData>();
        public List<vbServerMessageInfo> Messages = new List<vbServerMessageInfo>();
        public Dictionary<vbServerMessageInfo, string> MessageClient = new Dictionary<vbServerMessageInfo, string>();  // the client each message is for
        public List<vbServerEmailData> Emails = new List<vbServerEmailData>();
        public List<vbServerEventInfo> Events = new List<vbServerEventInfo>();
        public Dictionary<vbServerEventInfo, string> EventEmail = new Dictionary<vbServerEventInfo, string>();  // the address each event goes to

        public static vbServerData Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement root = doc.DocumentElement;
            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            vbServerData data = new vbServerData();
            data.Version = Attr(root, "version") ?? data.Version;
            data.SupportedvbXVersion = Attr(root, "vbXVersion") ?? data.SupportedvbXVersion;

            foreach (XmlElement e in root.SelectNodes("Smtp"))
            {
                data.SmtpHost = Attr(e, "host");
                data.SmtpPort = Int(e, "port");
                data.FromAddress = Attr(e, "from");
            }
            foreach (XmlElement e in root.SelectNodes("User"))
            {
                vbServerUserData user = new vbServerUserData();
                user.Name = Attr(e, "name");
                user.Password = vbServerInterface.encodePass(Attr(e, "password"));
                user.Permission = (vbServerPermissions)Int(e, "permission");
                user.Clients.AddRange(Texts(e, "Client"));
                user.ValidSites.AddRange(Texts(e, "ValidSite"));
                user.ValidUsers.AddRange(Texts(e, "ValidUser"));
                data.Users.Add(user);
            }
            foreach (XmlElement c in root.SelectNodes("Client"))
            {
                data.MaxAxisAllowed[Attr(c, "id")] = Int(c, "maxAxis");
                foreach (XmlElement s in c.SelectNodes("Site"))
                {
                    vbServerSiteData site = new vbServerSiteData();
                    site.ClientID = Attr(c, "id");
                    site.Name = Attr(s, "name");
                    site.VBs.AddRange(Texts(s, "VB"));
                    foreach (XmlElement f in s.SelectNodes("Folder"))
                    {
                        vbServerFolder fld = new vbServerFolder();
                        fld.FolderName = Attr(f, "name");
                        fld.AxisCount = Int(f, "axis");
                        fld.MaxAxisAllowed = data.MaxAxisAllowed[site.ClientID];
                        fld.DateLastVBUpdated = Attr(f, "lastVB");
                        fld.DateLastAscentUpdated = Attr(f, "lastAscent");
                        site.Folders.Add(fld);
                        List<vbServerRecord> records = new List<vbServerRecord>();
                        foreach (XmlElement r in f.SelectNodes("Record"))
                        {
                            vbServerRecord rec = new vbServerRecord();
                            rec.RecordID = Attr(r, "id");
                            rec.Date = Attr(r, "date");
                            rec.FileSize = Int(r, "size");
                            rec.vbXSN = Attr(r, "vbXSN");
                            rec.vbXName = Attr(r, "vbXName");
                            rec.FirstReceived = Attr(r, "date");
                            rec.LastReceived = Attr(r, "date");
                            records.Add(rec);
                        }
                        site.Records[fld.FolderName] = records;
                    }
                    data.Sites.Add(site);
                }
            }
            foreach (XmlElement e in root.SelectNodes("Message"))
            {
                vbServerMessageInfo msg = new vbServerMessageInfo();
                msg.MessageID = Attr(e, "id");
                msg.MessageType = (MessageType)Enum.Parse(typeof(MessageType), Attr(e, "type") ?? "Message", true);
                msg.Message = Attr(e, "text");
                msg.Date = Attr(e, "date");
                msg.TargetUnit = Texts(e, "Target").ToArray();
                if (Attr(e, "file") != null)
                    msg.MessageFile = Path.Combine(folder, Attr(e, "file"));
                data.Messages.Add(msg);
                data.MessageClient[msg] = Attr(e, "client");
            }
            foreach (XmlElement e in root.SelectNodes("Email"))
            {
                vbServerEmailData email = new vbServerEmailData();
                email.Info.Email = Attr(e, "address");
                email.Info.UserAccount = Texts(e, "User");
                email.Frequency = (EmailFrequency)Int(e, "frequency");
                email.FrequencyHours = Int(e, "hours");
                email.Subject = Attr(e, "subject");
                email.CC = Attr(e, "cc");
                email.BCC = Attr(e, "bcc");
                email.Header = Attr(e, "header");
                email.Signature = Attr(e, "signature");
                data.Emails.Add(email);
            }
            foreach (XmlElement e in root.SelectNodes("Event"))
            {
                vbServerEventInfo ev = new vbServerEventInfo();
                ev.EventID = Int(e, "id");
                ev.UserAccount = Attr(e, "user");
                ev.CLK = Attr(e, "clk");
                ev.Site = Attr(e, "site");
                ev.FolderID = Attr(e, "folder");
                ev.Events = (EventCmd)Int(e, "events");
                data.Events.Add(ev);
                data.EventEmail[ev] = Attr(e, "email");
            }
            return data;
        }

        public vbServerUserData User(string name)
        {
            return Users.Find(u => string.Compare(u.Name, name, true) == 0);
        }

        public vbServerSiteData Site(string clientID, string name)
        {
            return Sites.Find(s => string.Compare(s.Name, name, true) == 0
                && (clientID == null || string.Compare(s.ClientID, clientID, true) == 0));
        }

        public vbServerEmailData Email(string address)
        {
            return Emails.Find(e => string.Compare(e.Info.Email, address, true) == 0);
        }

        private static string Attr(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : null;
        }

        private static int Int(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? Convert.ToInt32(e.GetAttribute(name)) : 0;
        }

        private static List<string> Texts(XmlElement e, string name)
        {
            List<string> list = new List<string>();
            foreach (XmlElement child in e.SelectNodes(name))
                list.Add(child.InnerText);
            return list;
        }
    }
}
