// Stand-in for the vbServer ("Remote Comms") server: the answer to each request, from the data kept in
// memory (vbServerData). As the real server: Information and Login need no login; every other command
// needs a login and the permission the command's vbServerTypeAttribute names. This stand-in has no
// licence key, so UpdateLicense and every command flagged ValidLicenseKeyRequired are refused with
// ErrorCode.LicenseLimit, always.
using System;
using System.Collections.Generic;
using System.IO;
using Telveria.Common.Defines;
using Telveria.Common.IO;
using Telveria.Protocol.vbServer;

namespace vbServerStandIn
{
    class vbServerSession
    {
        public int ID;
        public string IP;
        public vbServerUserData User;
        public string SerialNumber;
        public string LastAction = "Connected";
        public bool Closed;
        public System.Net.Sockets.Socket Socket;
    }

    class vbServerAnswers
    {
        private readonly vbServerData Data;
        private readonly List<vbServerSession> Sessions;
        private readonly List<vbServerLogInfo> LogList = new List<vbServerLogInfo>();
        public vbServer.SeverCode.TrafficMonitoring.TrafficMonitoring Traffic;

        public vbServerAnswers(vbServerData data, List<vbServerSession> sessions)
        {
            Data = data;
            Sessions = sessions;
        }

        public void Log(vbServerSession session, string level, string section, string message)
        {
            vbServerLogInfo log = new vbServerLogInfo();
            log.UniqueID = LogList.Count + 1;
            log.Date = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss");
            log.Level = level;
            log.Thread = session == null ? "main" : "Connection " + session.ID;
            log.Section = section;
            log.Message = message;
            LogList.Add(log);
            Console.WriteLine(log.Date + " " + level + " [" + log.Thread + "] " + section + ": " + message);
        }

        private vbServerEntity Error(vbServerSession session, vbServerEntity request, ErrorCode code, string msg)
        {
            Log(session, "Warn", request.ID.ToString(), code + ": " + msg);
            return new vbServerErrorResponse(request.ID, code, msg);
        }

        public vbServerEntity Answer(vbServerSession session, vbServerEntity request)
        {
            vbServerType type = request.ID;
            session.LastAction = type.ToString();
            switch (type)
            {
                case vbServerType.Information:
                    vbServerInformationResponse info = new vbServerInformationResponse();
                    info.vbServerVersion = Data.Version;
                    info.ProtocolVersion = vbServerInterface.vbServerProtocolVersion;
                    return info;
                case vbServerType.Login:
                    return Login(session, request);
                case vbServerType.Logout:
                    Log(session, "Info", "Logout", session.User == null ? "-" : session.User.Name);
                    session.User = null;
                    session.Closed = true;
                    return new vbServerLogoutResponse();
            }
            if (session.User == null)
                return Error(session, request, ErrorCode.LoginRequired, "Login required");
            if (!vbServerEntity.CheckPermission(type, session.User.Permission))
                return Error(session, request, ErrorCode.InvalidCmd, "The account '" + session.User.Name + "' may not use " + type);
            if (type == vbServerType.UpdateLicense || vbServerEntity.ValidLicenseKeyRequired(request))
                return Error(session, request, ErrorCode.LicenseLimit, "vbServer is not licensed: no valid licence key");

            Log(session, "Info", type.ToString(), request.ToString());
            switch (type)
            {
                case vbServerType.SiteList:
                    vbServerSiteListResponse sites = new vbServerSiteListResponse();
                    foreach (vbServerSiteData site in VisibleSites(session.User))
                        sites.AddSite(site.Name);
                    return sites;
                case vbServerType.FolderList:
                    return FolderList(session, request, null, ((vbServerFolderList)request).SiteName);
                case vbServerType.FolderListExtend:
                    vbServerFolderListExtend fle = (vbServerFolderListExtend)request;
                    return FolderList(session, request, fle.ClientID, fle.SiteName);
                case vbServerType.VBList:
                    return VBList(session, request, null, ((vbServerVBList)request).SiteName);
                case vbServerType.VBListExtend:
                    vbServerVBListExtend vle = (vbServerVBListExtend)request;
                    return VBList(session, request, vle.ClientID, vle.SiteName);
                case vbServerType.RecordList:
                    vbServerRecordList rl = (vbServerRecordList)request;
                    return RecordList(session, request, null, rl.SiteName, rl.FolderName, rl.Date);
                case vbServerType.RecordListExtend:
                    vbServerRecordListExtend rle = (vbServerRecordListExtend)request;
                    return RecordList(session, request, rle.ClientID, rle.SiteName, rle.FolderName, rle.Date);
                case vbServerType.ProflashGet:
                    return ProflashGet(session, request, (vbServerProflashGet)request);
                case vbServerType.VBSearch:
                    vbServerVBSearchResponse found = new vbServerVBSearchResponse();
                    foreach (vbServerSiteData site in Data.Sites)
                        if (site.VBs.Exists(vb => string.Compare(vb, ((vbServerVBSearch)request).vbXSN, true) == 0))
                            found.Add(site.ClientID, site.Name);
                    return found;
                case vbServerType.UserList:
                    vbServerUserListResponse users = new vbServerUserListResponse();
                    foreach (vbServerUserData user in Data.Users)
                        if (session.User.ValidUsers.Count == 0 || session.User.ValidUsers.Contains(user.Name))
                            users.AddUsername(user.Name);
                    return users;
                case vbServerType.UserInfo:
                    return UserInfo(session, request, ((vbServerUserInfo)request).Username);
                case vbServerType.MessageList:
                    vbServerMessageListResponse messages = new vbServerMessageListResponse();
                    messages.MessageList = Data.Messages.FindAll(m => string.Compare(Data.MessageClient[m], ((vbServerMessageList)request).ClientID, true) == 0).ToArray();
                    return messages;
                case vbServerType.ClientList:
                    return ClientList();
                case vbServerType.AxisStats:
                    return AxisStats();
                case vbServerType.TrafficStats:
                    vbServerTrafficStatsResponse traffic = new vbServerTrafficStatsResponse();
                    List<vbServerTrafficInfo> items = new List<vbServerTrafficInfo>();
                    for (vbServerTrafficType t = vbServerTrafficType.Today; t <= vbServerTrafficType.SinceStart; t++)
                        items.Add(Traffic[t].GetPacket);
                    traffic.TrafficStats = items.ToArray();
                    return traffic;
                case vbServerType.Logs:
                    vbServerLogsResponse logs = new vbServerLogsResponse();
                    logs.Logs = LogList.ToArray();
                    return logs;
                case vbServerType.ConnectionList:
                    vbServerConnectionListResponse connections = new vbServerConnectionListResponse();
                    foreach (vbServerSession s in Sessions.ToArray())
                    {
                        vbServerConnectionInfo c = new vbServerConnectionInfo();
                        c.UniqueID = s.ID;
                        c.IP = s.IP;
                        c.UserAccount = s.User == null ? "" : s.User.Name;
                        c.LastAction = s.LastAction;
                        connections.Add(c);
                    }
                    return connections;
                case vbServerType.ConnectionDelete:
                    return ConnectionDelete(session, request, ((vbServerConnectionDelete)request).IP);
                case vbServerType.EmailServerSettings:
                    vbServerEmailServerSettingsResponse smtp = new vbServerEmailServerSettingsResponse();
                    smtp.SmtpHost = Data.SmtpHost;
                    smtp.SmtpPort = Data.SmtpPort;
                    smtp.FromAddress = Data.FromAddress;
                    return smtp;
                case vbServerType.EmailServerSettingsUpdate:
                    vbServerEmailServerSettingsUpdate update = (vbServerEmailServerSettingsUpdate)request;
                    Data.SmtpHost = update.SmtpHost;
                    Data.SmtpPort = update.SmtpPort;
                    Data.FromAddress = update.FromAddress;
                    return new vbServerEmailServerSettingsUpdateResponse();
                case vbServerType.GetUserEvent:
                    vbServerGetUserEventResponse userEvent = new vbServerGetUserEventResponse();
                    vbServerEmailData own = Data.Emails.Find(e => e.Info.UserAccount.Contains(session.User.Name));
                    userEvent.Email = own == null ? null : own.Info.Email;
                    return userEvent;
                case vbServerType.EmailList:
                    vbServerEmailListResponse emails = new vbServerEmailListResponse();
                    foreach (vbServerEmailData e in Data.Emails)
                        if (session.User.Permission == vbServerPermissions.SuperUser || e.Info.UserAccount.Contains(session.User.Name))
                            emails.AddEMail(e.Info);
                    return emails;
                case vbServerType.EmailAdd:
                    return EmailAdd(session, ((vbServerEmailAdd)request).Email);
                case vbServerType.EmailRemove:
                    vbServerEmailData removed = Data.Email(((vbServerEmailRemove)request).Email);
                    if (removed == null)
                        return Error(session, request, ErrorCode.InvalidParameter, "No such e-mail address");
                    Data.Emails.Remove(removed);
                    return new vbServerEmailRemoveResponse();
                case vbServerType.EmailChange:
                    return EmailChange(session, (vbServerEmailChange)request);
                case vbServerType.EmailSettings:
                    vbServerEmailData settings = Data.Email(((vbServerEmailSettings)request).Email);
                    if (settings == null)
                        return Error(session, request, ErrorCode.InvalidParameter, "No such e-mail address");
                    vbServerEmailSettingsResponse set = new vbServerEmailSettingsResponse();
                    set.Frequency = settings.Frequency;
                    set.FrequencyHours = settings.FrequencyHours;
                    set.Subject = settings.Subject;
                    set.CC = settings.CC;
                    set.BCC = settings.BCC;
                    set.Header = settings.Header;
                    set.Signature = settings.Signature;
                    return set;
                case vbServerType.EventList:
                    vbServerEventListResponse events = new vbServerEventListResponse();
                    events.EventList = Data.Events.FindAll(ev => string.Compare(Data.EventEmail[ev], ((vbServerEventList)request).Email, true) == 0).ToArray();
                    return events;
                case vbServerType.EventChange:
                    return EventChange((vbServerEventChange)request);
            }
            return Error(session, request, ErrorCode.InvalidCmd, "Command not served: " + type);
        }

        private vbServerEntity Login(vbServerSession session, vbServerEntity request)
        {
            string username, password, clientID = null;
            if (request is vbServerLogin2)
            {
                vbServerLogin2 login = (vbServerLogin2)request;
                username = login.Username;
                password = login.Password;
                session.SerialNumber = login.SerialNumber;
            }
            else
            {
                vbServerLogin login = (vbServerLogin)request;
                username = login.Username;
                password = login.Password;
                clientID = login.ClientID;
            }
            vbServerUserData user = Data.User(username);
            if (user == null || string.Compare(user.Password, password, true) != 0)
                return Error(session, request, ErrorCode.LoginFailed, "Invalid username or password");

            session.User = user;
            Log(session, "Info", "Login", username + (session.SerialNumber == null ? "" : " from " + session.SerialNumber));
            vbServerLoginResponse response = new vbServerLoginResponse();
            response.Permission = user.Permission;
            response.SupportedvbXVersion = Data.SupportedvbXVersion;
            response.ClientID = clientID ?? (user.Clients.Count > 0 ? user.Clients[0] : null);
            response.MessageList = Data.Messages.FindAll(m => session.SerialNumber != null
                && m.checkvbSN(session.SerialNumber) && !m.checkvbSNReceived(session.SerialNumber, false)).ToArray();
            return response;
        }

        // the sites of the user's clients, or only the ValidSite ones when the account lists some
        private List<vbServerSiteData> VisibleSites(vbServerUserData user)
        {
            return Data.Sites.FindAll(s => user.Permission == vbServerPermissions.SuperUser
                || (user.Clients.Contains(s.ClientID) && (user.ValidSites.Count == 0 || user.ValidSites.Contains(s.Name))));
        }

        private vbServerSiteData FindSite(vbServerSession session, string clientID, string siteName)
        {
            return VisibleSites(session.User).Find(s => string.Compare(s.Name, siteName, true) == 0
                && (clientID == null || string.Compare(s.ClientID, clientID, true) == 0));
        }

        private vbServerEntity FolderList(vbServerSession session, vbServerEntity request, string clientID, string siteName)
        {
            vbServerSiteData site = FindSite(session, clientID, siteName);
            if (site == null)
                return Error(session, request, ErrorCode.InvalidParameter, "No such site: " + siteName);
            vbServerFolderListResponse response = new vbServerFolderListResponse();
            foreach (vbServerFolder folder in site.Folders)
                response.addFolder(folder);
            return response;
        }

        private vbServerEntity VBList(vbServerSession session, vbServerEntity request, string clientID, string siteName)
        {
            vbServerSiteData site = FindSite(session, clientID, siteName);
            if (site == null)
                return Error(session, request, ErrorCode.InvalidParameter, "No such site: " + siteName);
            vbServerVBListResponse response = new vbServerVBListResponse();
            foreach (string vb in site.VBs)
                response.AddVB(vb);
            return response;
        }

        private vbServerEntity RecordList(vbServerSession session, vbServerEntity request, string clientID, string siteName, string folderName, string date)
        {
            vbServerSiteData site = FindSite(session, clientID, siteName);
            if (site == null)
                return Error(session, request, ErrorCode.InvalidParameter, "No such site: " + siteName);
            vbServerRecordListResponse response = new vbServerRecordListResponse();
            foreach (vbServerFolder folder in site.Folders)
            {
                if (!string.IsNullOrEmpty(folderName) && string.Compare(folder.FolderName, folderName, true) != 0)
                    continue;
                vbServerFolderRecord records = new vbServerFolderRecord();
                records.FolderName = folder.FolderName;
                foreach (vbServerRecord record in site.Records[folder.FolderName])
                    if (record.checkData(date))
                        records.addRecord(record);
                response.addRecord(records);
            }
            return response;
        }

        private vbServerEntity ProflashGet(vbServerSession session, vbServerEntity request, vbServerProflashGet get)
        {
            vbServerMessageInfo msg = Data.Messages.Find(m => string.Compare(m.MessageID, get.MessageID, true) == 0
                && m.MessageType == MessageType.Proflash && (session.SerialNumber == null || m.checkvbSN(session.SerialNumber)));
            if (msg == null || msg.MessageFile == null || !File.Exists(msg.MessageFile))
                return Error(session, request, ErrorCode.InvalidParameter, "No proflash message " + get.MessageID);
            if (session.SerialNumber != null)
                msg.checkvbSNReceived(session.SerialNumber, true);
            vbServerProflashGetResponse response = new vbServerProflashGetResponse();
            response.Version = msg.Message;
            response.ProflashFileFile = new SlipStream(msg.MessageFile, FileMode.Open);
            return response;
        }

        private vbServerEntity UserInfo(vbServerSession session, vbServerEntity request, string username)
        {
            vbServerUserData user = Data.User(username);
            if (user == null)
                return Error(session, request, ErrorCode.InvalidParameter, "No such user: " + username);
            vbServerUserInfoResponse response = new vbServerUserInfoResponse();
            response.Username = user.Name;
            response.ClientID = user.Clients.ToArray();
            response.ValidSite = user.ValidSites.ToArray();
            response.ValidUsers = user.ValidUsers.ToArray();
            response.Permission = user.Permission;
            return response;
        }

        private vbServerEntity ClientList()
        {
            vbServerClientListResponse response = new vbServerClientListResponse();
            List<vbServerClientInfo> clients = new List<vbServerClientInfo>();
            foreach (KeyValuePair<string, int> client in Data.MaxAxisAllowed)
            {
                vbServerClientInfo info = new vbServerClientInfo();
                info.ClientID = client.Key;
                info.MaxAxisAllowed = client.Value;
                foreach (vbServerSiteData site in Data.Sites.FindAll(s => s.ClientID == client.Key))
                {
                    info.SiteList.Add(site.Name);
                    foreach (vbServerFolder folder in site.Folders)
                        info.AxisCount += folder.AxisCount;
                }
                clients.Add(info);
            }
            response.ClientList = clients.ToArray();
            return response;
        }

        private vbServerEntity AxisStats()
        {
            vbServerAxisStatsResponse response = new vbServerAxisStatsResponse();
            List<vbServerAxisInfo> axes = new List<vbServerAxisInfo>();
            foreach (vbServerSiteData site in Data.Sites)
            {
                foreach (vbServerFolder folder in site.Folders)
                {
                    vbServerAxisInfo axis = new vbServerAxisInfo();
                    axis.UniqueID = site.ClientID + "/" + site.Name + "/" + folder.FolderName;
                    axis.ClientID = site.ClientID;
                    axis.Site = site.Name;
                    axis.Folder = folder.FolderName;
                    axis.Axis = folder.AxisCount;
                    foreach (vbServerRecord record in site.Records[folder.FolderName])
                        axis.DiskSpace += record.FileSize;
                    axes.Add(axis);
                }
            }
            response.AxisStats = axes.ToArray();
            response.FreeDiskSpace = new DriveInfo(Path.GetPathRoot(Path.GetTempPath())).AvailableFreeSpace;
            return response;
        }

        private vbServerEntity ConnectionDelete(vbServerSession session, vbServerEntity request, string ip)
        {
            List<vbServerSession> found = new List<vbServerSession>(Sessions.ToArray()).FindAll(s => s != session && s.IP == ip);
            if (found.Count == 0)
                return Error(session, request, ErrorCode.InvalidParameter, "No connection from " + ip);
            foreach (vbServerSession s in found)
            {
                s.Closed = true;
                s.Socket.Close();
            }
            return new vbServerConnectionDeleteResponse();
        }

        private vbServerEntity EmailAdd(vbServerSession session, string address)
        {
            vbServerEmailData email = Data.Email(address);
            if (email == null)
            {
                email = new vbServerEmailData();
                email.Info.Email = address;
                Data.Emails.Add(email);
            }
            if (!email.Info.UserAccount.Contains(session.User.Name))
                email.Info.UserAccount.Add(session.User.Name);
            return new vbServerEmailAddResponse();
        }

        private vbServerEntity EmailChange(vbServerSession session, vbServerEmailChange change)
        {
            vbServerEmailData email = Data.Email(change.Email);
            if (email == null)
                return Error(session, change, ErrorCode.InvalidParameter, "No such e-mail address");
            if (!string.IsNullOrEmpty(change.NewEmail))
            {
                foreach (vbServerEventInfo ev in Data.Events)
                    if (Data.EventEmail[ev] == email.Info.Email)
                        Data.EventEmail[ev] = change.NewEmail;
                email.Info.Email = change.NewEmail;
            }
            email.Frequency = change.Frequency;
            email.FrequencyHours = change.FrequencyHours;
            email.Subject = change.Subject;
            email.CC = change.CC;
            email.BCC = change.BCC;
            email.Header = change.Header;
            email.Signature = change.Signature;
            return new vbServerEmailChangeResponse();
        }

        // sets the events of one e-mail address for an account (or a device): EventCmd.NONE removes them
        private vbServerEntity EventChange(vbServerEventChange change)
        {
            vbServerEventInfo ev = Data.Events.Find(e => string.Compare(Data.EventEmail[e], change.Email, true) == 0
                && e.UserAccount == change.AccountName && e.CLK == change.CLK && e.Site == change.Site && e.FolderID == change.FolderID);
            if (ev == null && change.Events != EventCmd.NONE)
            {
                ev = new vbServerEventInfo();
                ev.EventID = 1;
                foreach (vbServerEventInfo e in Data.Events)
                    ev.EventID = Math.Max(ev.EventID, e.EventID + 1);
                ev.UserAccount = change.AccountName;
                ev.CLK = change.CLK;
                ev.Site = change.Site;
                ev.FolderID = change.FolderID;
                Data.Events.Add(ev);
                Data.EventEmail[ev] = change.Email;
            }
            if (ev != null && change.Events == EventCmd.NONE)
            {
                Data.Events.Remove(ev);
                Data.EventEmail.Remove(ev);
            }
            else if (ev != null)
            {
                ev.Events = change.Events;
            }
            return new vbServerEventChangeResponse();
        }
    }
}
