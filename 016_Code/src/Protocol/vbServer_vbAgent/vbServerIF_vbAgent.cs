using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using System.Security.Permissions;
using System.Security.Principal;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using Telveria.Common;
using Telveria.Common.IO;
using Telveria.Common.Defines;

namespace Telveria.Protocol.vbServer.IF
{
	/// <summary>
	/// vbAgent Interface of vbServer
	/// </summary>
	public class vbServervbAgentIF : vbServerVBIF
	{
		#region vbServervbAgentIF
		public vbServervbAgentIF( vbServerFormat serverFormat ) : base(serverFormat)
		{
		}

		public vbServervbAgentIF( vbServerFormat serverFormat, string target ) : base(serverFormat, target)
		{
		}

		public vbServervbAgentIF( vbServerFormat serverFormat, string target, string ProxyIP, ProxyServerType ProxyType, string Username, string password ) : base(serverFormat, target, ProxyIP, ProxyType, Username, password)
		{
		}

		public vbServervbAgentIF( vbServerFormat serverFormat, object target ) : base(serverFormat, target)
		{
		}
		#endregion vbServervbAgentIF

		#region vbAgent IF

		/// <summary>
		/// Get Sitelist from the server.
		/// </summary>
		/// <returns>If not connected to server or error occurs, null is returned. If not, Site List string array is returned.</returns>
		public string[] SiteList()
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerSiteList packet = new vbServerSiteList();

			vbServerSiteListResponse res = (vbServerSiteListResponse) this.sendReceive(packet, vbServerType.SiteListResponse);
			if ( res != null )
				return res.SiteList;
			else
				return null;
		}
		/// <summary>
		/// Get the VeriBoxes list of a site 
		/// </summary>
		/// <param name="SiteName">SiteName</param>
		/// <returns>If not connected to server or error occurs, null is returned. If not, VeriBox Serial no list is returned.</returns>
		public string[] VBList(string SiteName)
		{
			if (!IsConnected) {
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerVBList packet = new vbServerVBList();
			packet.SiteName = SiteName;

			vbServerVBListResponse res = (vbServerVBListResponse) this.sendReceive(packet, vbServerType.VBListResponse);
			if ( res != null )
				return res.VBList;
			else
				return null;
		}
		/// <summary>
		/// Request Folder Send 
		/// </summary>
		/// <param name="SiteName">SiteName</param>
		/// <param name="FolderName">Folder Serial File Name</param>
		/// <param name="XMLFolderFile">file Folder file the </param>
		/// <param name="removeFile">Whether to delete out the certain file.</param>
		/// <returns>Request successful of not</returns>
		public bool FolderSend(string SiteName, string FolderName, string XMLFolderFile, bool removeFile)
		{
			if ( !IsConnected ) return false;

			this._LastError = null;
			vbServerFolderSend packet = new vbServerFolderSend();
			packet.SiteName = SiteName;
			packet.FolderName = FolderName;
			packet.XMLFolder = XMLFolderFile;

			object res = this.sendReceive(packet, vbServerType.FolderSendResponse);
			if ( res == null ) 
			{
				if (removeFile) { 
					try
					{ System.IO.File.Delete(XMLFolderFile); }
					catch {}
				}
				return false;
			}
			else 
			{
				if (removeFile) { 
					try
					{ System.IO.File.Delete(XMLFolderFile); }
					catch {}
				}
				return true;
			} 
			
		}
		/// <summary>
		/// Get the record List 
		/// </summary>
		/// <param name="SiteName">Site Name</param>
		/// <param name="FolderName">Folder Name</param>
		/// <param name="Date">vbServerDateTime</param>
		/// <returns>If there are processes that are not handled of the side receives return null, if not the accepted Record List.</returns>
		public RecordEntity[] RecordList(string SiteName, string FolderName, string Date)
		{
			if (!IsConnected) {
				_LastError = "Socket not Connected";
				return null;
			}
			
			_LastError = null;
			vbServerRecordList packet = new vbServerRecordList();
			packet.SiteName = SiteName; 
			packet.FolderName = FolderName; 
			packet.Date = Date;
			vbServerRecordListResponse res = 
				(vbServerRecordListResponse)
				this.sendReceive(packet, vbServerType.RecordListResponse);
			if (res == null)
				return null;
			else
			{
				int i, j;
				int count = res.count;
				int folderRecordCount;
				System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
				
				for(i = 0 ; i < count ; i++){
				vbServerFolderRecord folderRecord = res.get(i);
				
					folderRecordCount = folderRecord.count;
					for(j = 0 ; j < folderRecordCount ; j++){

						vbServerRecord vbrecord = folderRecord.get(j);
					
						
						RecordEntity record = new RecordEntity(SiteName, folderRecord.FolderName, vbrecord);
					arrlist.Add(record);
				}
			}

				count = arrlist.Count;
				RecordEntity[] recs = new RecordEntity[count];
				for (i = 0 ; i < count ; i++) {
					recs[i] = (RecordEntity) arrlist[i];
				}
				return recs;
			}
		}
		/// <summary>
		/// Get the specific Record from the server
		/// </summary>
		/// <param name="Record">RecordEntity</param>
		/// <returns>If Record is not exist on Server, or return not XMLRecord, otherwise returns the record that was accepted</returns>
		public SlipStream RecordReceive(RecordEntity Record)
		{			
			if (!IsConnected) {
				_LastError = "Socket not Connected";
				return null;
			}
			RegisterDownloading(Record, CurrentMode.Entity);

			_LastError = null;
			vbServerRecordReceive packet = new vbServerRecordReceive();
			packet.SiteName = Record.SiteName; 
			packet.FolderName = Record.FolderName; 
			packet.RecordID = Record.RecordID;
			vbServerRecordReceiveResponse res = 
				(vbServerRecordReceiveResponse)
				this.sendReceive(packet, vbServerType.RecordReceiveResponse);
			if (res == null) {
				DeregisterDownloading();
				return null;
			}
			else {
				DeregisterDownloading();
				return res.XMLRecord;
			}
		}
		
		/// <summary>
		/// Delete Record on Server
		/// </summary>
		/// <param name="SiteName">SiteName</param>
		/// <param name="FolderName">FolderName</param>
		/// <param name="RecordID">RecordId</param>
		/// <returns>If a er or error has been responded it is treated false, or dealth it is true</returns>
		public bool RecordDelete(string SiteName, string FolderName, string RecordID)
		{
			if ( !IsConnected ) {
				_LastError = "Socket not Connected";
				return false;
			}
			
			_LastError = null;
			vbServerRecordDelete packet = new vbServerRecordDelete();
			packet.SiteName = SiteName; 
			packet.FolderName = FolderName; 
			packet.RecordID = RecordID;
			object res = this.sendReceive(packet, vbServerType.RecordDeleteResponse);
			if ( res == null ) 
				return false; 
			else
				return true;
		}
		/// <summary>
		/// Get the event that had occured remaining not informed.  
		/// </summary>
		/// <returns>If not connected to the server or error occurs null returns, if not returns the Email address indicated in the event.</returns>
		public string GetUserEvent()
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerGetUserEvent packet = new vbServerGetUserEvent();
			
			vbServerGetUserEventResponse res = (vbServerGetUserEventResponse) this.sendReceive(packet, vbServerType.GetUserEventResponse);
			if ( res != null )
				return res.Email;
			else
				return null;
		}
		/// <summary>
		/// Get the existing event List
		/// </summary>
		/// <returns>If not connected to the server or error occurs null returns, if not returns vbServerEmailInfo List</returns>
		public List<vbServerEmailInfo> EmailList()
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerEmailList packet = new vbServerEmailList();
			
			vbServerEmailListResponse res = (vbServerEmailListResponse) this.sendReceive(packet, vbServerType.EmailListResponse);
			if ( res != null )
				return res.EmailList;
			else
				return null;
		}
		/// <summary>
		/// Add Site
		/// </summary>
		/// <param name="SiteName">SiteName to add</param>
		/// <param name="VBSN">vSerialNo bbox Serial Numbers(Example: new string[]{"CV08537340","CV08537335","CV08537342","CV08537336","CV08537334"})</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool SiteAdd(string SiteName, string[] VBSN)
		{
			if (!IsConnected) {
				return false;
			}
			this._LastError = null;
			vbServerSiteAdd packet = new vbServerSiteAdd();
			packet.SiteName = SiteName;
			packet.VBList = VBSN;
			object res = this.sendReceive(packet, vbServerType.SiteAddResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// Delete site
		/// </summary>
		/// <param name="clientID">ID of the Site to be deleted</param>
		/// <param name="SiteName">Site name</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool SiteDelete(string clientID, string SiteName)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerSiteDelete packet = new vbServerSiteDelete();
			packet.ClientID = clientID;
			packet.SiteName = SiteName;
			object res = this.sendReceive(packet, vbServerType.SiteDeleteResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// Add vi
		/// </summary>
		/// <param name="SiteName">Site Name</param>
		/// <param name="VBSN">SerialNo</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool VBAdd(string SiteName, string[] VBSN)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerVBAdd packet = new vbServerVBAdd();
			packet.SiteName = SiteName;
			packet.VBList = VBSN;
			object res = this.sendReceive(packet, vbServerType.VBAddResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// Delete vi
		/// </summary>
		/// <param name="SiteName">Site Name</param>
		/// <param name="VBSN">VeriBox Serial No List to Delete</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool VBDelete(string SiteName, string[] VBSN)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerVBDelete packet = new vbServerVBDelete();
			packet.SiteName = SiteName;
			packet.VBList = VBSN;
			object res = this.sendReceive(packet, vbServerType.VBDeleteResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// Turns vi res. search result
		/// </summary>
		/// <param name="vbXSN">Veribox serial no to search</param>
		/// <returns>Connected not to the server or it is wrong null returns, if not the result is returned.</returns>
		public vbServerClientVBInfo[] VBSearch(string vbXSN)
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerVBSearch packet = new vbServerVBSearch();
			packet.vbXSN = vbXSN;
			vbServerVBSearchResponse res = (vbServerVBSearchResponse) this.sendReceive(packet, vbServerType.VBSearchResponse);
			if ( res != null )
				return res.ClientVBList;
			else
				return null;
		}
		/// <summary>
		/// Add User
		/// </summary>
		/// <param name="Username">Username</param>
		/// <param name="Password">Passwordl</param>
		/// <param name="ClientID">ClientIDs</param>
		/// <param name="Permission">vbServerPermissions</param>
		/// <param name="ValidSites">Valid Site</param>
		/// <param name="ValidUsers">Valid User</param>
		/// <returns>Connected not to the server or it is wrong false returns, if not true returns.</returns>
		public bool UserAdd(string Username, string Password, string[] ClientID, 
			vbServerPermissions Permission, string[] ValidSites, string[] ValidUsers)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerUserAdd packet = new vbServerUserAdd();
			packet.Username = Username;
			packet.Password = Password;
			packet.ClientID = ClientID;
			packet.Permission = Permission;
			packet.ValidSite = ValidSites;
			packet.ValidUser = ValidUsers;
			object res = this.sendReceive(packet, vbServerType.UserAddResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// Delete User
		/// </summary>
		/// <param name="Username">Username to be deleted</param>
		/// <returns>Connected not to the server or it is wrong false, if not true returned.</returns>
		public bool UserDelete(string Username)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerUserDelete packet = new vbServerUserDelete();
			packet.Username = Username;
			object res = this.sendReceive(packet, vbServerType.UserDeleteResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// Get the User List
		/// </summary>
		/// <returns>If not connected to the server or error occurs null is returned. If not Username list is returned.</returns>
		public string[] UserList()
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerUserList packet = new vbServerUserList();

			vbServerUserListResponse res = (vbServerUserListResponse) this.sendReceive(packet, vbServerType.UserListResponse);
			if ( res != null )
				return res.Username;
			else
				return null;
		}
		/// <summary>
		/// Get the User's information. 
		/// </summary>
		/// <param name="Username">Username</param>
		/// <returns>If not connected to the server or error occurs null is returned. If not User Entity is returned.</returns>
		public vbServerUser UserInfo(string Username)
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerUserInfo packet = new vbServerUserInfo();
			packet.Username = Username;

			vbServerUserInfoResponse res = (vbServerUserInfoResponse)
				this.sendReceive(packet, vbServerType.UserInfoResponse);
			if(res != null)
				return new vbServerUser(res);
			else
				return null;
		}
		/// <summary>
		/// Add event
		/// </summary>
		/// <param name="email">user email</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool EmailAdd(string email)
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return false;
			}
			this._LastError = null;
			vbServerEmailAdd packet = new vbServerEmailAdd();
			packet.Email = email;

			object res = this.sendReceive(packet, vbServerType.EmailAddResponse);
			if (res != null)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Change email setup.  
		/// </summary>
		/// <param name="email">email to change</param>
		/// <param name="newEmail">changed email</param>
		/// <param name="frequency">vbServerEmailFrequency</param>
		/// <param name="frequencyHours">vbServerEmailFrequency</param>
		/// <param name="subject">Change email setup.  </param>
		/// <param name="cc">cc email</param>
		/// <param name="bcc">bcc email</param>
		/// <param name="header">header</param>
		/// <param name="signature">signature</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool EmailChange(string email, string newEmail, EmailFrequency frequency, int frequencyHours, string subject, string cc, string bcc, string header, string signature)
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return false;
			}
			this._LastError = null;
			vbServerEmailChange packet = new vbServerEmailChange();
			packet.Email = email;
			packet.NewEmail = newEmail;
			packet.Frequency = frequency;
			packet.FrequencyHours = frequencyHours;
			packet.Subject = subject;
			packet.CC = cc;
			packet.BCC = bcc;
			packet.Header = header;
			packet.Signature = signature;

			object res = this.sendReceive(packet, vbServerType.EmailChangeResponse);
			if (res != null)
				return true;
			else
				return false;
		}
		/// <summary>
		/// Delete email
		/// </summary>
		/// <param name="email">email to delete</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool EmailRemove(string email)
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return false;
			}
			this._LastError = null;
			vbServerEmailRemove packet = new vbServerEmailRemove();
			packet.Email = email;

			object res = this.sendReceive(packet, vbServerType.EmailRemoveResponse);
			if (res != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Event list
		/// </summary>
		/// <param name="email">email</param>
		/// <returns>If not connected to the server or error occurs null returns, if not returns vbServerEventInfo</returns>
		public vbServerEventInfo[] EventList(string email)
		{
			vbServerEventInfo[] eventInfo = null;
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerEventList packet = new vbServerEventList();
			packet.Email = email;

			vbServerEventListResponse res = (vbServerEventListResponse)
				this.sendReceive(packet, vbServerType.EventListResponse);
			if (res != null)
				eventInfo = res.EventList;

			return eventInfo;
		}
		/// <summary>
		/// Change email setup.  
		/// </summary>
		/// <param name="email">email to set</param>
		/// <param name="accountName">accountName</param>
		/// <param name="CLK">CLK</param>
		/// <param name="site">Site</param>
		/// <param name="folderID">Record.FolderName</param>
		/// <param name="events">EventCmd</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool EventChange(string email, string accountName, string CLK, string site, string folderID, EventCmd events)
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return false;
			}
			this._LastError = null;
			vbServerEventChange packet = new vbServerEventChange();
			packet.Email = email;
			packet.AccountName = accountName;
			packet.CLK = CLK;
			packet.Site = site;
			packet.FolderID = folderID;
			packet.Events = events;
			object res = this.sendReceive(packet, vbServerType.EventChangeResponse);
			if (res != null)
				return true;
			else
				return false;
		}
		/// <summary>
		/// vbServerEmailSettingsResponse
		/// </summary>
		/// <param name="email">email</param>
		/// <returns>If not connected to the server or error occurs null returns, if not vbServerEmailSettingsResponse returns</returns>
		public vbServerEmailSettingsResponse EmailSettings(string email)
		{
			if (!IsConnected)
			{
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerEmailSettings packet = new vbServerEmailSettings();
			packet.Email = email;

			vbServerEmailSettingsResponse res = (vbServerEmailSettingsResponse)
				this.sendReceive(packet, vbServerType.EmailSettingsResponse);
			return res;
		}
		/// <summary>
		/// Message by client
		/// </summary>
		/// <param name="clientID">ClientID</param>
		/// <param name="msgType">MessageType</param>
		/// <param name="targetUnits">TargetUnits</param>
		/// <param name="msg">MessageFile SlipStream if MessageType is Proflash</param>
		/// <returns>If not connected to the server or error occurs false returns, if not true returns</returns>
		public bool Message(string clientID, MessageType msgType, string[] targetUnits, string msg)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerMessage packet = new vbServerMessage();
			packet.ClientID = clientID;
			packet.MessageType = msgType;
			packet.TargetUnit = targetUnits;
			if (msgType == MessageType.Proflash)
			{
				SlipStream file = new SlipStream(msg, FileMode.Open);

				packet.MessageFile = file;

				string versionString = "";
				try
				{
					int iVersion = msg.IndexOf("_v");
					if (iVersion >= 0)
					{
						iVersion += 2;
						int iVersionEnd = msg.IndexOf("_", iVersion);
						versionString = "v" + msg.Substring(iVersion, iVersionEnd - iVersion);
					}
				}
				catch{}

				packet.Message = versionString;
			}
			else
			{
				packet.Message = msg;
			}
			
			object res = this.sendReceive(packet, vbServerType.MessageResponse);
			if (res == null)
				return false;
			else
				return true;
		}
		/// <summary>
		/// vbServerMessageInfo List
		/// </summary>
		/// <param name="clientID">clientID</param>
		/// <returns>If not connected to the server or error occurs null returns, if not vbServerMessageInfo List returns</returns>
		public vbServerMessageInfo[] MessageList(string clientID)
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerMessageList packet = new vbServerMessageList();
			packet.ClientID = clientID;
			
			vbServerMessageListResponse res = (vbServerMessageListResponse) this.sendReceive(packet, vbServerType.MessageListResponse);
			if ( res != null )
				return res.MessageList;
			else
				return null;
		}
		/// <summary>
		/// Delete  MessageID List 
		/// </summary>
		/// <param name="clientID">clientID</param>
		/// <param name="MessageID">MessageID</param>
		/// <returns>If not connected to the server or error occurs false, if not true returns</returns>
		public bool MessageDelete(string clientID, string[] MessageID)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerMessageDelete packet = new vbServerMessageDelete();
			packet.ClientID = clientID;
			packet.MessageID = MessageID;
			
			object res = this.sendReceive(packet, vbServerType.MessageDeleteResponse);
			if ( res == null )
				return false;
			else
				return true;
		}
		/// <summary>
		/// vbServerAxisInfo List
		/// </summary>
		/// <param name="freeDiskSpace">Remaining Disk Space</param>
		/// <returns>If not connected to the server or error occurs null returns, if not Disc List return Axis Analysis</returns>
		public vbServerAxisInfo[] AxisStats(out long freeDiskSpace)
		{
			freeDiskSpace = 0;
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerAxisStats packet = new vbServerAxisStats();
			
			vbServerAxisStatsResponse res = (vbServerAxisStatsResponse) this.sendReceive(packet, vbServerType.AxisStatsResponse);
			if ( res != null ) {
				freeDiskSpace = res.FreeDiskSpace;
				return res.AxisStats;
			}
			else
				return null;
		}
		/// <summary>
		/// vbServerTrafficInfo List
		/// </summary>
		/// <returns>If not connected to the server or error occurs null returns, if not Disc List return Traffic Analysis</returns>
		public vbServerTrafficInfo[] TrafficStats()
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerTrafficStats packet = new vbServerTrafficStats();
			
			vbServerTrafficStatsResponse res = (vbServerTrafficStatsResponse) 
				this.sendReceive(packet, vbServerType.TrafficStatsResponse);
			if ( res != null )
				return res.TrafficStats;
			else
				return null;
		}

		/// <summary>
		/// vbServerLogInfo List
		/// </summary>
		/// <returns>If not connected to the server or error occurs null returns, if not Disc List , vbServerLogInfo returns</returns>
		public vbServerLogInfo[] Logs()
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerLogs packet = new vbServerLogs();
			
			vbServerLogsResponse res = (vbServerLogsResponse) this.sendReceive(packet, vbServerType.LogsResponse);
			if ( res != null )
				return res.Logs;
			else
				return null;
		}
		/// <summary>
		/// vbServerClientInfo List
		/// </summary>
		/// <returns>If not connected to the server or error occurs null returns, if not vbServerClientInfo List returns</returns>
		public vbServerClientInfo[] ClientList()
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerClientList packet = new vbServerClientList();
			
			vbServerClientListResponse res = (vbServerClientListResponse) this.sendReceive(packet, vbServerType.ClientListResponse);
			if ( res != null )
				return res.ClientList;
			else
				return null;
		}
		/// <summary>
		/// vbServerFolder[] List
		/// </summary>
		/// <param name="clientID">clientID</param>
		/// <param name="SiteName">Site Name</param>
		/// <returns>If not connected to the server or error occurs null returns, if not vbServerFolder[] returns.</returns>
		public vbServerFolder[] FolderList(string clientID, string SiteName)
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerFolderListExtend packet = new vbServerFolderListExtend();
			packet.ClientID = clientID;
			packet.SiteName = SiteName;
			vbServerFolderListResponse res = (vbServerFolderListResponse) 
				this.sendReceive(packet, vbServerType.FolderListResponse);
			if (res != null)
			{
				int i;
				int count = res.count;
				vbServerFolder [] vbFolders = new vbServerFolder[count];
				for(i = 0 ; i < count ; i ++) {
					vbFolders[i] = (vbServerFolder) res.get(i);
				}
				return vbFolders;
			}
			else
				return null;
		}
		/// <summary>
		/// Get the vi List of ClientID Site user had. 
		/// </summary>
		/// <param name="clientID">clientID</param>
		/// <param name="SiteName">Site Name</param>
		/// <returns>If not connected to the server or error occurs null is returned. If not VeriBox Serial no list is returned.</returns>
		public string[] VBList(string clientID, string SiteName)
		{
			if (!IsConnected) {
				this._LastError = "Socket not Connected";
				return null;
			}
			this._LastError = null;
			vbServerVBListExtend packet = new vbServerVBListExtend();
			packet.ClientID = clientID;
			packet.SiteName = SiteName;

			vbServerVBListResponse res = (vbServerVBListResponse) this.sendReceive(packet, vbServerType.VBListResponse);
			if ( res != null )
				return res.VBList;
			else
				return null;
		}

		/// <summary>
		/// Get vbServerRecordList  
		/// </summary>
		/// <param name="clientID">clientID</param>
		/// <param name="SiteName">SiteName</param>
		/// <param name="FolderName">FolderName</param>
		/// <param name="Date">Date</param>
		/// <returns>Returns the wrong or not connected server RecordEntity[]</returns>
		public RecordEntity[] RecordList(string clientID, string SiteName, string FolderName, string Date)
		{
			if (!IsConnected) {
				_LastError = "Socket not Connected";
				return null;
			}
			
			_LastError = null;
			vbServerRecordListExtend packet = new vbServerRecordListExtend();
			packet.ClientID = clientID; 
			packet.SiteName = SiteName; 
			packet.FolderName = FolderName; 
			packet.Date = Date;
			vbServerRecordListResponse res = 
				(vbServerRecordListResponse)
				this.sendReceive(packet, vbServerType.RecordListResponse);
			if (res == null)
				return null;
			else
			{
				int i, j;
				int count = res.count;
				int folderRecordCount;
				System.Collections.ArrayList arrlist = new System.Collections.ArrayList();

				for(i = 0 ; i < count ; i++) {
					vbServerFolderRecord folderRecord = res.get(i);

					folderRecordCount = folderRecord.count;
					for(j = 0 ; j < folderRecordCount ; j++) {

						vbServerRecord vbrecord = folderRecord.get(j);

						RecordEntity record = new RecordEntity(SiteName, folderRecord.FolderName, vbrecord);
						arrlist.Add(record);
					}
				}
				count = arrlist.Count;
				RecordEntity[] recs = new RecordEntity[count];
				for (i = 0 ; i < count ; i++) {
					recs[i] = (RecordEntity) arrlist[i];
				}
				return recs;
			}
		}
		/// <summary>
		/// Request Folder deletes out
		/// </summary>
		/// <param name="ClientID">clientID</param>
		/// <param name="SiteName">SiteName</param>
		/// <param name="FolderName">FolderName</param>
		/// <returns>If not respond a successful response of the server returns false,. If a good response returns true</returns>
		public bool FolderDelete(string ClientID, string SiteName, string FolderName)
		{
			if (!IsConnected) {
				return false;
			}
			this._LastError = null;
			vbServerFolderDelete packet = new vbServerFolderDelete();
			packet.ClientID = ClientID;
			packet.SiteName = SiteName;
			packet.FolderName = FolderName;
			object res = this.sendReceive(packet, vbServerType.FolderDeleteResponse);
			if ( res == null ) 
				return false; 
			else
				return true;
		}

		/// <summary>
		/// Request vbServerConnectionInfo
		/// </summary>
		/// <returns>If not respond a successful response of the server returns null</returns>
		public vbServerConnectionInfo[] ConnectionList()
		{
			if (!IsConnected)
				return null;
			this._LastError = null;
			vbServerConnectionList packet = new vbServerConnectionList();
			
			vbServerConnectionListResponse res = (vbServerConnectionListResponse) this.sendReceive(packet, vbServerType.ConnectionListResponse);
			if ( res != null )
				return res.ConnectionList;
			else
				return null;
		}
		/// <summary>
		/// Remove Connection
		/// </summary>
		/// <param name="ip">IP address</param>
		/// <returns>Successfully been removed</returns>
		public bool ConnectionDelete(string ip)
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerConnectionDelete packet = new vbServerConnectionDelete();
			packet.IP = ip;
			
			vbServerConnectionDeleteResponse res = (vbServerConnectionDeleteResponse) this.sendReceive(packet, vbServerType.ConnectionDeleteResponse);
			if ( res != null )
				return true;
			else
				return false;
		}
		/// <summary>
		/// vbServerUpdate License
		/// </summary>
		/// <returns>Success of failure.</returns>
		public bool UpdateLicense()
		{
			if (!IsConnected)
				return false;
			this._LastError = null;
			vbServerUpdateLicense packet = new vbServerUpdateLicense();
			
			vbServerUpdateLicenseResponse res = (vbServerUpdateLicenseResponse) this.sendReceive(packet, vbServerType.UpdateLicenseResponse);
			if ( res != null )
				return true;
			else
				return false;
		}
		/// <summary>
		/// vbServerEmailServerSettings
		/// </summary>
		public vbServerEmailServerSettingsResponse EmailServerSettings()
		{
			if ( ! IsConnected) 
			{
				return null;
			}
			this._LastError = null;
			vbServerEmailServerSettings packet = new vbServerEmailServerSettings();
			
			vbServerEmailServerSettingsResponse res = (vbServerEmailServerSettingsResponse) this.sendReceive(packet, vbServerType.EmailServerSettingsResponse);
			if ( res != null ) 
			{
				return res;
			}
			else
				return null;
		}
		/// <summary>
		/// Update vbServerEmailServerSettingsUpdate to the vilator
		/// </summary>
		/// <param name="host">smtp host name</param>
		/// <param name="port">smtp port number</param>
		/// <param name="from">from</param>
		public bool EmailServerSettingsUpdate(string host, int port, string from)
		{
			if ( ! IsConnected) 
			{
				return false;
			}

			this._LastError = null;
			vbServerEmailServerSettingsUpdate packet = new vbServerEmailServerSettingsUpdate();
			packet.SmtpHost = host;
			packet.SmtpPort = port;
			packet.FromAddress = from;

			vbServerEmailServerSettingsUpdateResponse res = (vbServerEmailServerSettingsUpdateResponse) 
				this.sendReceive(packet, vbServerType.EmailServerSettingsUpdateResponse);

			if (res != null) {
				return true;
			}

			return false;
		}
		#endregion vbAgent IF
	}

	#region RecordEntity
	/// <summary>
	/// Informations about vbx files.
	/// </summary>
	public class RecordEntity
	{
		public string SiteName;
		public string FolderName;
		public string RecordID;
		public string Date;
		public long Size;
		public string vbXSN;
		public string vbXName;
		public string FirstReceived;
		public string LastReceived;
		public int ServerID;
		public object ServerSpec;

		public RecordEntity(string xSiteName) {
			this.SiteName = xSiteName;
			this.FolderName = null;
			this.RecordID = null;
			this.Date = null;
			this.ServerID = 0;
			this.ServerSpec = null;
		}

		public RecordEntity(string xSiteName, string xFolderName, vbServerRecord record) {
			this.SiteName = xSiteName;
			this.FolderName = xFolderName;
			this.RecordID = record.RecordID;
			this.Size = record.FileSize;
			this.vbXSN = record.vbXSN;
			this.vbXName = record.vbXName;
			this.FirstReceived = record.FirstReceived;
			this.LastReceived = record.LastReceived;
			this.Date = record.Date;
			this.ServerID = 0;
			this.ServerSpec = null;
		}

		private RecordEntity(string xSiteName, string xFolderName, vbServerRecord record, string xDateLocal) {
			this.SiteName = xSiteName;
			this.FolderName = xFolderName;
			this.RecordID = record.RecordID;
			this.Size = record.FileSize;
			this.vbXSN = record.vbXSN;
			this.vbXName = record.vbXName;
			this.FirstReceived = record.FirstReceived;
			this.LastReceived = record.LastReceived;
			this.Date = xDateLocal;
			this.ServerID = 0;
			this.ServerSpec = null;
			
		}
	}
	#endregion RecordEntity

	/// <summary> 
	/// Supply methods for retrieving IP address and host name. 
	/// </summary> 
	static public class DNSHelper 
	{
		/// <summary> 
		/// Get host name from IP address. 
		/// </summary> 
		/// <param name="ip">IP address</param> 
		/// <returns>IPHostEntry Instances</returns>
		static public IPHostEntry GetHostEntry( string ip ) 
		{ 
			if ( _ips.ContainsKey( ip ) ) 
			{ 
				return _ips[ ip ] as IPHostEntry; 
			} 

			IPHostEntry entry = Dns.GetHostEntry( ip );
			_ips.Add( ip, entry );
			return entry; 
		} 

		/// <summary> 
		/// Clear host name with IP address. 
		/// </summary> 
		static public void Clear() 
		{ 
	
			if(DateTime.Now-_lastClear > new TimeSpan(0,0,30,0))
			{
				_ips.Clear(); 
				_lastClear = DateTime.Now;
			}
		} 

		// Certain the start of the program held the date on which collected the memory. 
		static private DateTime _lastClear = DateTime.Now; 

		// Retain the search table with host name of the IP address. 
		static private Dictionary<string,IPHostEntry> _ips = new Dictionary<string,IPHostEntry>(); 
	} 
}
