/*
 * Edits one OPC schedule entry in the Ascent database: the OPC host, server and item tag, a sensor
 * that fixes the engineering units, a description and a process-variable flag. Setup either loads
 * an existing entry or prepares a new one, fills the sensor and host lists, and then arms a timer
 * whose tick applies the stored OPC ID through the OPCID setter. Changes to the host go through
 * PBSearchServers_Click, which pings the host and lists its servers. Choosing a server connects
 * OpcSrv and fills the item tree, and choosing an item runs OPCIDSet, which shows the item's
 * properties and swaps the ID registered with OPCClientConsumer. OK validates with CheckOK before
 * saving, and closing releases the database connection and the OPC server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using Telveria.Common.Language;
using Telveria.OPCClient.AscentDAL;
using Telveria.OPCClient.OPCClient;
using Telveria.Protocol.VBPC;

using OPC.Common;
using OPC;
using OPCDA;
using OPCDA.NET;
using Microsoft.Win32;
using SEMasterSlaveType = Telveria.Ascent.DBDAL.Common.Model.AscMasterSlaveType;


namespace Telveria.OPCClient.UI
{
	public class OPCScheduleEntry : Form
	{
		/// <summary>
		/// Display label for this machine, "This PC (ip)". It goes into the host list and is mapped
		/// back to the IP by decodeIPAddress with a case-insensitive compare.
		/// </summary>
		string  _LocalString		;
		string  _DBConnection		;
		/// <summary>
		/// The entity being edited. Setup and the control handlers write into it, and BtnOK_Click
		/// saves it.
		/// </summary>
		AscentDALScheduleEntry _Schedule;
		/// <summary>
		/// OPC sensors read from the database. Item i here matches CBSensor item i + 1, because
		/// item 0 is the "No Sensor" placeholder.
		/// </summary>
		List<AscentDALEntry> _SensorList;
		
		/// <summary>
		/// Host text of the last scan. PBSearchServers_Click does nothing while the host box still
		/// holds this text, compared case-insensitively.
		/// </summary>
		string _OPCScaned;
		/// <summary>
		/// The three parts of the OPC ID. The OPCID getter returns null unless all three are set.
		/// </summary>
		string _OPCHost;
		string _OPCServer;
		string _OPCID;
		/// <summary>
		/// Live server connection, null while no server is connected. OPCIDSet and CheckOK treat
		/// null as "no server chosen".
		/// </summary>
		OpcServer OpcSrv = null;
		private System.Windows.Forms.TreeView tvServerItems;
		
		/// <summary>
		/// Opened in Setup with pooling disabled and disposed in OPCScheduleEntry_FormClosed.
		/// </summary>
		AscentConnection _SQLConnection;

		/// <summary>
		/// Progress popup that exists only while OPCSetupTimer_Tick applies the stored ID. Every
		/// use checks it for null first.
		/// </summary>
		ContinuousProgress _PopUp;

		/// <summary>
		/// Opens the dialog for a new entry; an OrdSeq of -1 tells Setup that there is nothing to
		/// load.
		/// </summary>
		public OPCScheduleEntry(string DBConnection, int SiteID, int LocID)
		{
			_DBConnection = DBConnection;
			Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
			InitializeComponent();
			Setup(SiteID, LocID, -1);
		}

		/// <summary>
		/// Opens the dialog for the existing entry identified by site, location and OrdSeq.
		/// </summary>
		public OPCScheduleEntry(string DBConnection, int SiteID, int LocID, int OrdSeq)
		{
			_DBConnection = DBConnection;
			Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
			InitializeComponent();
			Setup(SiteID, LocID, OrdSeq);
		}

		/// <summary>
		/// Throws if an existing entry cannot be loaded or is not of OPC type. For a new entry, the
		/// Master type is copied from the measurement location, and only when that location is a
		/// Master.
		/// </summary>
		void Setup(int siteID, int locID, int ordSeq)
		{
			this._LocalString = "This PC (" + this.LocalIPAddress() + ")";
			// The suffix is appended as is, so DBConnection must already end with a separator for
			// "Pooling=false" to parse as its own key.
			this._SQLConnection = new AscentConnection(_DBConnection + "Pooling=false;");
			this._Schedule = new AscentDALScheduleEntry(this._SQLConnection);
			this._Schedule.SiteID = siteID;
			this._Schedule.LocID = locID;

			if (ordSeq != -1) {
				this._Schedule.OrdSeq = ordSeq;
				if (!this._Schedule.LoadEntity()) {
					throw new Exception("Sorry unable to locate Schedule Entity, please save changes to database and try again");
				}
				if (this._Schedule.SEType != SEType.OPC) {
					throw new Exception("Sorry this is NOT an OPC Schedule Entity");
				}
			}else {
				AscentDALMeasLocation loc = new AscentDALMeasLocation(this._SQLConnection);
				loc.SiteID = siteID;
				loc.LocID = locID;
				loc.LoadEntity();
				if (loc.MasterSlaveType == (int)SEMasterSlaveType.Master) {
					this._Schedule.MasterSlaveType = (int)SEMasterSlaveType.Master;
				}
			}

			string opcID = _Schedule.OPCID;
			string[] x_opcid;
			
			if (opcID != null && opcID.Length > 0) {
				
				x_opcid = opcID.Split(new char[] { '|' });
				if (x_opcid.Length == 2) {
					this._OPCHost = LocalIPAddress();
					this._OPCServer = x_opcid[0];
					this._OPCID = x_opcid[1];
					this.TBOPCTag.Text = _OPCID;
				} else {
					this._OPCHost = decodeIPAddress(x_opcid[0]);
					this._OPCServer = x_opcid[1];
					this._OPCID = x_opcid[2];
					this.TBOPCTag.Text = _OPCID;
				}
			}
		

			// Get the list of unique OPC Senors
			AscentDALSensor _Sensor = new AscentDALSensor();
			// The sensor object acts as a search template, so only sensors flagged as OPC sensors
			// are returned.
			_Sensor.OPCSensor = true;
			this._SensorList = (List<AscentDALEntry>)this._SQLConnection.SearchTable(_Sensor);
			int senCount = this._SensorList.Count;
			int selItem = -1;
			this.CBSensor.Items.Clear();
			this.CBSensor.Items.Add("No Sensor (no Unit)");
			for (int i = 0; i < senCount; i++) {
				_Sensor = (AscentDALSensor)this._SensorList[i];
				this.CBSensor.Items.Add(_Sensor.Name);
				
				if (this._Schedule.SensorSiteID == _Sensor.SiteID &&
				    this._Schedule.SensorLocID == _Sensor.LocID &&
				    this._Schedule.SensorID == _Sensor.SensorID) {
					// Offset by one for the placeholder: a match at i = 2 selects combo item 3.
					selItem = i + 1;
				}
			}
			if (selItem != -1) {
				// This changes the index from -1, which fires CBSensor_SelectedIndexChanged. That
				// handler copies the sensor and unit fields into _Schedule, even for the
				// placeholder.
				this.CBSensor.SelectedIndex = selItem;
			} else {
				this.CBSensor.SelectedIndex = 0;
			}

			this.TBDescription.Text = _Schedule.Description;

			// The stored OPC ID is applied on the timer's first tick, once the form's message loop
			// is running, rather than here.
			this.OPCSetupTimer.Enabled = true;
			
			// The entry is marked inactive whenever the dialog is loaded, and it is saved that way
			// if OK is pressed.
			this._Schedule.SEActive = false;

			this.CkIsProcessVariable.Checked = this._Schedule.IsProcessVariable;

			// Get all know OPC Hosts
			AscentDALScheduleEntry _Schedule_Search = new AscentDALScheduleEntry(_SQLConnection);
			// Another search template, here matching every OPC schedule entry so that each host
			// already in use is offered in the host list.
			_Schedule_Search.SEType = SEType.OPC;
			List<AscentDALEntry> opcEntries = _SQLConnection.SearchTable(_Schedule_Search);
			char[] paradot = new char[]{'|'};
			List<string> OPCHosts = new List<string>();
			OPCHosts.Add(_LocalString);
			string[] spOPCID;
			
			int opcEntCount = opcEntries.Count;
			for (int i = 0; i < opcEntCount; i++) {
				_Schedule_Search = (AscentDALScheduleEntry)opcEntries[i];

				if (_Schedule_Search.OPCID != null) {
					// Two-part IDs count as the local machine. In a three-part ID the host is
					// replaced by the local label when it is one of this machine's addresses.
					spOPCID = _Schedule_Search.OPCID.Split(paradot, StringSplitOptions.RemoveEmptyEntries);
					if (spOPCID.Length == 2) {
						OPCHosts.Add(_LocalString);
					} else if (spOPCID.Length == 3) {
						if (LocalIPAddress(decodeIPAddress(spOPCID[0])))
							OPCHosts.Add(_LocalString);
						else
							OPCHosts.Add(spOPCID[0]);
					}
				}
			}

			OPCHosts.Sort();

			string lastHost = null;
			opcEntCount = OPCHosts.Count;
			for (int i = 0; i < opcEntCount; i++) {
				if (lastHost == null || string.Compare(lastHost, OPCHosts[i], true) != 0)
				{
					this.CBOPCHost.Items.Add(OPCHosts[i]);
				}
				lastHost = OPCHosts[i];
			}
			

			// Runs a server scan for whatever the host box holds now; later host changes trigger
			// their own scans.
			this.PBSearchServers_Click(null, null);

			// Slave entries open read-only.
			if (_Schedule.MasterSlaveType == (int)SEMasterSlaveType.Slave) {
				Status(true);
			} else {
				Status(false);
			}
		}
		
		/// <summary>
		/// Drops the ID link that OPCIDSet registered before disconnecting, so the consumer does
		/// not keep a link to a closed server.
		/// </summary>
		void OPCScheduleEntry_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this._SQLConnection != null) {
				this._SQLConnection.Dispose();
				this._SQLConnection = null;
			}
			if (OpcSrv != null) {
				if (this.OPCID != null) {
					OPCClientConsumer.Remove(this.OPCID);
				}
				OpcSrv.Disconnect();
				OpcSrv = null;
			}
		}
		
		string OPCHost23 {
			get { 
				return this._OPCHost; 
			}
			set {
				 this._OPCHost = "q";
			}
		}
		
		/// <summary>
		/// The getter joins the three parts with '|'. The setter must select the host first,
		/// because that rescans the servers, and then the server, because that connects and fills
		/// the tree; only then can LocateNode find the item.
		/// </summary>
		public string OPCID {
			get { 
				
				if (this._OPCHost != null && this._OPCServer != null && this._OPCID != null) {
					return this._OPCHost + "|" + this._OPCServer + "|" + this._OPCID;
				}
				return null;
				
			}
			
			set {
				if (value != null) {
					// Empty parts are dropped, so "Srv||Tag" is treated as the two-part form. Part
					// counts other than two or three are ignored.
					string[] x_opcid = value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
					if (x_opcid.Length == 2) {
						if (_PopUp != null) _PopUp.SetDescription("Please wait... Selecting Host");
						this.SetOPCHost(_LocalString);
						if (_PopUp != null) _PopUp.SetDescription("Please wait... Selecting Server");
						this.SetOPCServer(x_opcid[0]);
						if (_PopUp != null) _PopUp.SetDescription("Please wait... Selecting OPC Item");
						this.tvServerItems.BeginUpdate(); // no scroll while the popup's thread runs (mono#20598)
						this.tvServerItems.SelectedNode = LocateNode(this.tvServerItems.Nodes, x_opcid[1]);
						this.tvServerItems.EndUpdate();
						// Setting SelectedNode fires AfterSelect, which runs OPCIDSet. The item is
						// stored again here so it is kept even when no node matched and
						// SelectedNode became null.
						this._OPCID = x_opcid[1];
						this.TBOPCTag.Text = _OPCID;
						
					} else if (x_opcid.Length == 3) {
						if (_PopUp != null) _PopUp.SetDescription("Please wait... Selecting Host");
						this.SetOPCHost(x_opcid[0]);
						if (_PopUp != null) _PopUp.SetDescription("Please wait... Selecting Server");
						this.SetOPCServer(x_opcid[1]);
						if (_PopUp != null) _PopUp.SetDescription("Please wait... Selecting OPC Item");
						this.tvServerItems.BeginUpdate(); // no scroll while the popup's thread runs (mono#20598)
						this.tvServerItems.SelectedNode = LocateNode(this.tvServerItems.Nodes, x_opcid[2]);
						this.tvServerItems.EndUpdate();
						this._OPCID = x_opcid[2];
						this.TBOPCTag.Text = _OPCID;
					}
				} else {
					// With no stored ID, only the local host is selected and scanned.
					this.SetOPCHost(_LocalString);			
				}
			}
		}
		
		
		/// <summary>
		/// Depth-first search that returns the first node whose Tag equals tagID, checking each
		/// node before its children, or null when none matches. A Tag that is not a string throws
		/// on the cast.
		/// </summary>
		TreeNode LocateNode(TreeNodeCollection Nodes, string tagID)
		{
			for (int i = 0, iLmt = Nodes.Count; i < iLmt; i++) {
				TreeNode node = Nodes[i];
				if ((string)node.Tag == tagID) {
					return node;
				} else {
					node = LocateNode(node.Nodes, tagID);
					if (node != null)
						return node;
				}
			}
			return null;
		}
		
		/// <summary>
		/// The " [ Readonly ]" suffix is appended on every call, and Setup makes the call once.
		/// </summary>
		void Status(bool readOnly) {
			this.TBDescription.Enabled         = !readOnly;
			this.CBSensor.Enabled              = !readOnly;
			this.CkIsProcessVariable.Enabled   = !readOnly;
			
			if (readOnly) this.Text = this.Text + " [ Readonly ]";
		}
		
		/// <summary>
		/// Accepts either the local label or an address. A repeated call for the same text does not
		/// rescan, because PBSearchServers_Click compares against _OPCScaned.
		/// </summary>
		void SetOPCHost(string serverIP) {

			if (LocalIPAddress(decodeIPAddress(serverIP)))
				this.CBOPCHost.Text = this._LocalString;
			else
				this.CBOPCHost.Text = serverIP;
			PBSearchServers_Click(null, null);
		}
		
		/// <summary>
		/// Selects the first server that matches case-insensitively, which fires
		/// CBOPCServers_SelectedIndexChanged and connects. With no match, the selection stays as it
		/// was.
		/// </summary>
		void SetOPCServer(string serverID) {
			for (int i = 0, iLmt = this.CBOPCServers.Items.Count; i < iLmt; i++) {
				if (string.Compare((string)this.CBOPCServers.Items[i], serverID, true) == 0) {
					this.CBOPCServers.SelectedIndex = i;
					break;
				}
			}
		}
		
		string LocalIPAddress()
		{
			IPHostEntry iphostentry;
			//get the host details
			iphostentry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
			string ipAddress = "";
			foreach (IPAddress ipaddress in iphostentry.AddressList) {
				if (ipaddress.AddressFamily.ToString() == "InterNetwork") {
					ipAddress = ipaddress.ToString();
				}
			}
			return ipAddress;
		}
		
		/// <summary>
		/// True when ipName equals the text form of any of this host's addresses, IPv4 or IPv6. The
		/// comparison is an exact string match.
		/// </summary>
		bool LocalIPAddress(string ipName)
		{

			IPHostEntry iphostentry;
			//get the host details
			iphostentry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
			foreach (IPAddress ipaddress in iphostentry.AddressList) {
				if (ipaddress.ToString() == ipName) {
					return true;
				}
			}
			return false;
		}
		
		
		/// <summary>
		/// Turns the local label back into the local IP and returns any other text unchanged.
		/// </summary>
		string decodeIPAddress(string ip) {
			if (string.Compare(_LocalString, ip, true) == 0) {
				return LocalIPAddress();
			} else {
				return ip;
			}
		}
		
		
		/// <summary>
		/// Sensor types 1 to 6 look up a fixed unit by its abbreviation, and type 1 also sets a
		/// reference unit code. Every other type loads the unit stored against the sensor.
		/// </summary>
		AscentDALEngUnitType GetEngUnit(AscentDALSensor sensor)
		{
			AscentDALEngUnitType EngType = null;
			
			switch (sensor.SensorType) {
				default:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.EUDBSite = sensor.EUDBSite;
					EngType.EUDBID = sensor.EUDBID;
					EngType.EUTypeCode = sensor.EUTypeCode;
					EngType.LoadEntity();
					break;
				case 1:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.RUTypeCode = 21; // g
					EngType.Abbrev = "g";
					EngType.LoadEntity();
					break;
				case 2:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.Abbrev = "mm/s";
					EngType.LoadEntity();
					break;
				case 3:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.Abbrev = "in/s";
					EngType.LoadEntity();
					break;
				case 4:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.Abbrev = "um";
					EngType.LoadEntity();
					break;
				case 5:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.Abbrev = "mils";
					EngType.LoadEntity();
					break;
				case 6:
					EngType = new AscentDALEngUnitType(this._SQLConnection);
					EngType.Abbrev = "Amps";
					EngType.LoadEntity();
					break;
			}
			
			return EngType;
		}
		
		
		/// <summary>
		/// Shows the properties of newID and registers it with OPCClientConsumer. Afterwards the
		/// previously registered ID in oldID is removed and replaced by the current one. The two
		/// early returns leave oldID untouched.
		/// </summary>
		void OPCIDSet(string newOPCID)
		{
			this._OPCID = newOPCID;
			this.TBOPCTag.Text = _OPCID;
			
			if (OpcSrv == null) {
				
				this.LErrorMsg.Text = "Please Select OPC Server";
				this.LErrorMsg.Visible = true;
				this.LDoesNotExist.Visible = true;
				this.LDoesNotExist.Text = "Tag Does Not Exist";
				return;
			}
			
			if (this._OPCID == null) {
				
				this.LErrorMsg.Text = "Please enter valid OPCID";
				this.LErrorMsg.Visible = true;
				this.LDoesNotExist.Visible = true;
				this.LDoesNotExist.Text = "Tag Does Not Exist";
				return;
			}


			// Hides the warning group box before the server is queried.
			this.GBWarning.Visible = false;
			// Query AvailableProperties
			OPCItemProperty[] avaliableProperties = null;
			int result = OpcSrv.QueryAvailableProperties(this._OPCID, ref avaliableProperties);

			GDVProperties.Rows.Clear();
			if (OPC.HRESULTS.Failed(result) || avaliableProperties == null) {
				this.LDoesNotExist.Visible = true;
				this.LDoesNotExist.Text = "No available properties";

			} else {
				this.LDoesNotExist.Visible = false;
				// Get properties
				int propCount = avaliableProperties.Length;
				int[] propertyIDs = new int[propCount];

				for (int i = 0; i < propCount; i++) {
					propertyIDs[i] = avaliableProperties[i].PropertyID;
				}

				ItemPropertyData[] props = null;
				result = OpcSrv.GetItemProperties(this._OPCID, propertyIDs, out props);

				// Display 
				if (props != null && props.Length > 0) {

					string[] row = new string[4];
					bool noData = false;
					// The returned data is indexed in parallel with the available properties.
					// Index 1 is treated as the value and index 2 as the quality. The value is
					// handled first, so noData is already set when the quality row is built.
					for (int i = 0; i < propCount; i++) {

						// property Number
						row[0] = avaliableProperties[i].PropertyID.ToString();
						// Description
						row[1] = avaliableProperties[i].Description;
						// Type
						row[2] = avaliableProperties[i].DataTypeS.ToString();
						// Value
						if (props[i].Data != null) {
							if (i == 2) {
								// Based on OPC standards
								// The max quality value we can get is 0xC0(192), if the method we uses are not very right,
								// we can get a special value combined with: QUALITY_GOOD and LIMIT_NONE, we can set these value to coresponding with: 0x3c(60),
								// as 0x3c means there is something not very well and should be adjust
								// OPC_QUALITY_STATUS and OPC_QUALITY_LIMIT, combined with OPC_QUALITY_BAD
								// that is to say:
								// if well, QUALITY_GOOD should be combined with LIMIT_NONE
								// if not well, it might have more chance that it is summarized with other values
								OPC_QUALITY_STATUS value = (OPC_QUALITY_STATUS)props[i].Data;
								if ((int)value == 0xc0 && props[1].Data==null) {
									value = (OPC_QUALITY_STATUS)0x3c;
								}
								if (noData) {
									value = (OPC_QUALITY_STATUS)0x3c;
								}
								row[3] = props[i].Data.ToString() + " (" + OPCItemInterface.QualityToString(value) + ")";

							} else if (i == 1) {
								// This particular integer is shown as "no data", and it forces the
								// quality row to the 0x3c value.
								if ((props[i].Data is int) && (int)props[i].Data == -1073479676) {
									row[3] = "<no data available>";
									noData = true;
								} else {
									row[3] = props[i].Data.ToString();
								}
							} else {
								row[3] = props[i].Data.ToString();
							}
						} else {
							row[3] = "<null>";
						}

						GDVProperties.Rows.Add(row);
				  }

					// The link is registered under the full joined ID, not the bare item tag.
					if (!OPCClientConsumer.Add(this.OPCID)) {
						MessageBox.Show("Failed Adding OPCID Link\r\n" + OPCClientConsumer.LastError);
					}
				} else {
					MessageBox.Show("Failed getting data from OPC Server\r\n" + OPCClientConsumer.LastError);
				}
			}
			if (!OPCClientConsumer.Remove(this.oldID)) {
				MessageBox.Show("Failed Removing OPCID Link\r\n" + OPCClientConsumer.LastError);
			}
			this.oldID = this.OPCID;
		}
		
		/// <summary>
		/// Finds the "OPC No Units" unit by name and creates it if it is missing. It then reloads
		/// it by name so the returned object reflects the stored row. Returns null if the save or
		/// the reload fails.
		/// </summary>
		public static AscentDALEngUnitType OPCDefaultEngUnit(AscentConnection _SQLConnection)
		{
			AscentDALEngUnitType defEngType = new AscentDALEngUnitType(_SQLConnection);
			defEngType.Name = "OPC No Units";
			
			if (!defEngType.LoadEntity()) {
				defEngType.Name = "OPC No Units";
				defEngType.Abbrev = "";
				defEngType.RUTypeCode = -6;
				defEngType.EUDBSite = 0;
				defEngType.EUDBID = 0;
				defEngType.EUTypeCode = -1;
				defEngType.MultFactToRef = 1;
				defEngType.ReferOffToRef = 0;
				defEngType.FormatStr = "%g";
				if (!defEngType.SaveEntity()) {
					return null;
				}
				defEngType = new AscentDALEngUnitType(_SQLConnection);
				defEngType.Name = "OPC No Units";
				if (!defEngType.LoadEntity()) {
					return null;
				}
			}
			return defEngType;
		}

		/// <summary>
		/// Runs once, because it disables the timer first. Errors from applying the stored ID are
		/// swallowed, and the popup is closed either way.
		/// </summary>
		void OPCSetupTimer_Tick(object sender, EventArgs e)
		{
			try {
				this.OPCSetupTimer.Enabled = false;
				if (_Schedule.OPCID != null) {
					_PopUp = new ContinuousProgress();
					_PopUp.SetDescription("Please wait... connecting to OPC server");
					_PopUp.Show();
				}
				this.OPCID = _Schedule.OPCID;
			}catch{}
			if (_PopUp != null) {
				_PopUp.CloseForm();
				_PopUp = null;
			}
		}

		/// <summary>
		/// Needs a description. Without a server or an ID, the user may choose to continue.
		/// Otherwise the tag is accepted only when its current value is numeric or bool, or when no
		/// value arrives and property 1 declares such a type. A declared object type passes only if
		/// the user accepts the warning shown when LastError is set.
		/// </summary>
		bool CheckOK()
		{
			if (this.TBDescription.Text.Length <= 0) {
				MessageBox.Show("Please Enter a Description");
				return false;
			}

			// Check if there is a valid OPCID
			OPCItemProperty[] avaliableProperties = null;
			if (OPCID == null || OpcSrv == null) {
				if (MessageBox.Show("Have not setup a Valid OPC, do you wish to continue?", "Invalid OPC Field", MessageBoxButtons.YesNo) == DialogResult.No)
					return false;
			} else {
				int result = OpcSrv.QueryAvailableProperties(_OPCID, ref avaliableProperties);

				bool invalidOPC = false;
				if (OPC.HRESULTS.Failed(result) || avaliableProperties == null) {
					// Dont think its a valid opc....
					invalidOPC = false;
				} else {
					string lastError = OPCClientConsumer.LastError;
					bool busy;
					object ovalidData;
					// Reads the value up to four times, sleeping 500 ms after each busy read. If
					// the server stays busy, that is four reads and 2 seconds of sleep.
					int loopCount = 4;
					do {
						ovalidData = OPCClientConsumer.GetValue(OPCID, out busy);
						if (!busy) {
							break;
						}
						Thread.Sleep(500);
					} while (--loopCount > 0);
					if (ovalidData == null) {
						// When no value came back, the declared type of the second available
						// property decides.
						int i = 1;
						if (avaliableProperties[i].DataTypeS == typeof(int) ||
						    avaliableProperties[i].DataTypeS == typeof(short) ||
						    avaliableProperties[i].DataTypeS == typeof(byte) ||
						    avaliableProperties[i].DataTypeS == typeof(sbyte) ||
						    avaliableProperties[i].DataTypeS == typeof(uint) ||
						    avaliableProperties[i].DataTypeS == typeof(ushort) ||
						    avaliableProperties[i].DataTypeS == typeof(long) ||
						    avaliableProperties[i].DataTypeS == typeof(ulong) ||
						    avaliableProperties[i].DataTypeS == typeof(bool) ||
						    avaliableProperties[i].DataTypeS == typeof(double) ||
						    avaliableProperties[i].DataTypeS == typeof(float)) {
							invalidOPC = true;
						} else if (avaliableProperties[i].DataTypeS == typeof(object)) {
							lastError = OPCClientConsumer.LastError;
							// We cant figure out the type, allow it to go with the warning...
							if (lastError != null) 
							{
								if (MessageBox.Show("OPC Value is not valid\n" + lastError + "\nDo you wish to continue?", "Unable to determine unit type", MessageBoxButtons.YesNo) == DialogResult.No)
									return false;
								invalidOPC = true;
							}
						}
					} else {
						// The live value's runtime type decides here, and decimal is accepted as
						// well.
						if (  ovalidData is int ||
						      ovalidData is short ||
						      ovalidData is byte ||
						      ovalidData is sbyte ||
						      ovalidData is double ||
						      ovalidData is float ||
						      ovalidData is decimal ||
						      ovalidData is long ||
						      ovalidData is ulong ||
						      ovalidData is bool ||
						      ovalidData is uint ||
						      ovalidData is ushort) {
							invalidOPC = true;
						}
					}
				}
				
				if (invalidOPC == false) {
					MessageBox.Show("Please select a valid OPC field.\nNote: Only integer and floating point numbers are currently supported");
					return false;
				}
			}
			
			return true;
		}

		
		/// <summary>
		/// Also wired to the host combo's SelectedIndexChanged, so picking a host from the list
		/// rescans.
		/// </summary>
		void CBOPCHost_TextChanged(object sender, EventArgs e)
		{
			this.PBSearchServers_Click(null, null);
		}
		
		/// <summary>
		/// Pressing Enter in the host box rescans. Unchanged host text is skipped inside the scan.
		/// </summary>
		void CBOPCHost_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter) {
				this.PBSearchServers_Click(null, null);
			}
		}
		
		void CBOPCHost_Leave(object sender, EventArgs e)
		{
			this.PBSearchServers_Click(null, null);
		}
		
		/// <summary>
		/// Rescans only when the host text differs from the last scan. _OPCScaned is updated before
		/// the ping, so an unreachable host is not retried until the text changes. Pings with a 500
		/// ms timeout, then asks the host for its server list.
		/// </summary>
		void PBSearchServers_Click(object sender, EventArgs e)
		{
			// Saved before the server list is rebuilt, so the same server can be selected again
			// afterwards.
			string selectedText = this.CBOPCServers.SelectedText;
			
			if (string.Compare(this._OPCScaned, this.CBOPCHost.Text, true) != 0) {
				// Tried a new address
				{
					this.GDVProperties.Rows.Clear();
					this.tvServerItems.Nodes.Clear();
					this._OPCScaned = this.CBOPCHost.Text;
					
					Host host = new Host(this.decodeIPAddress(this.CBOPCHost.Text));
					CBOPCServers.Enabled = false;
					this.LErrorMsg.Visible = true;
					this.LErrorMsg.Text = "Scanning for OPC Servers";
					// Lets the status text and the disabled combo paint before the blocking ping
					// and browse.
					Application.DoEvents();
					this.Cursor = Cursors.WaitCursor;
					
					PingReply reply = null;

					try {
						Ping pingSender = new Ping();
						reply = pingSender.Send(this.decodeIPAddress(this.CBOPCHost.Text), 500);
					} catch {
						this.LErrorMsg.Text = "Unable to talk to host";
					}
					
					if (reply != null) {
						if (reply.Status == IPStatus.Success) {
							// The host is adopted only after a successful ping.
							this._OPCHost = decodeIPAddress(this.CBOPCHost.Text);
							OpcServerBrowser browser = null;
							try {
								browser = new OpcServerBrowser(host);

							} catch (Exception ex) {
								if (_PopUp != null) {
									_PopUp.CloseForm();
									_PopUp = null;
								}
								// Errors are recognised by the code text inside the exception
								// message; any other error goes through OPCErrorCodes.
								if (ex.Message.IndexOf("0x80070005") >= 0) {
									MessageBox.Show("OPC Error: Access is denied");
								} else if(ex.Message.IndexOf("0x8007042D") >= 0) {
									MessageBox.Show("OPC Error: Service Login Failed");
								} else if(ex.Message.IndexOf("0x800706BA") >= 0) {
									MessageBox.Show("OPC Error: RPC server is unavailable - Check Firewall Access");
								} else {
									MessageBox.Show(OPCErrorCodes.GetMessage(ex));
								}
							}
							
							this.CBOPCServers.Items.Clear();
							if (browser != null) {
								string[] ServerList = null;
								browser.GetServerList(true, true, out ServerList);
								if (ServerList != null) {
									this.CBOPCServers.Items.AddRange(ServerList);
									if (selectedText == null) {
										this.CBOPCServers.SelectedItem = 0;
									} else {
										SetOPCServer(selectedText);
									}
								}
								if (this.CBOPCServers.Items.Count != 0) {
									this.CBOPCServers.Enabled = true;
									this.LErrorMsg.Visible = false;
								} else {
									this.LErrorMsg.Text = "No OPC Servers Detected";
								}
							} else {
								this.LErrorMsg.Text = "No OPC Servers Detected";
							}
						} else {
							this.LErrorMsg.Text = reply.Status.ToString();
						}
					}
					this.Cursor = Cursors.Default;
				}
			}
		}
		
		/// <summary>
		/// Reselecting the connected server, compared case-sensitively, does nothing. Switching
		/// drops the current link and disconnects before connecting to the new server and
		/// rebuilding the tree. Failures while showing the tree are swallowed, and connect failures
		/// are reported in a message box.
		/// </summary>
		void CBOPCServers_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (OpcSrv != null) {
				if (string.Compare(OpcSrv.ServerName, (string)CBOPCServers.SelectedItem) != 0) {

					if (this.OPCID != null) {
						OPCClientConsumer.Remove(this.OPCID);
					}
					
					OpcSrv.Disconnect();
					OpcSrv = null;
				} else {
					return;
				}
			}
			Cursor = Cursors.WaitCursor;
			LErrorMsg.Text = "Connecting to OPC Server";
			LErrorMsg.Visible = true;
			tvServerItems.Nodes.Clear();
			Application.DoEvents();
			
			if (OpcSrv == null) {
				this._OPCServer = (string)CBOPCServers.SelectedItem;
				try {
					OpcSrv = new OpcServer();
					OpcSrv.Connect(_OPCHost, _OPCServer);
					try {
						ShowBrowseTree showTreeControl = OpcSrv.ShowBrowseTree(this.tvServerItems);

						showTreeControl.BrowseModeOneLevel = false;
						showTreeControl.Show();



						// Reapplies the current item so its properties and link are refreshed for
						// the new server.
						if (this._OPCID != null) {
							this.OPCIDSet(this._OPCID);
						}
						
					} catch {
						
					}
				} catch (Exception ex) {
				MessageBox.Show(OPCErrorCodes.GetMessage(ex));
				
			}
			}
			LErrorMsg.Visible = false;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Node tags hold the item ID strings that LocateNode searches for.
		/// </summary>
		void tvServerItems_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode node = this.tvServerItems.SelectedNode;
			string id = (string)node.Tag;
			this.OPCIDSet(id);
		}

		/// <summary>
		/// The ID most recently registered by OPCIDSet, removed on the next call.
		/// </summary>
		string oldID;
		
		void pictureBox1_Click(object sender, EventArgs e)
		{	string str = "OPC Sensors are configured in Ascent to define\r\nthe engineering units (and scale factors if required).\r\n\r\nAdd new sensors via\r\n"
				+ "\tEdit -> Manage -> Sensors" ;
			MessageBox.Show(str, "OPC Sensor");
		}
		
		/// <summary>
		/// A typed tag is applied when the box loses focus or Enter is pressed.
		/// </summary>
		void TBOPCTag_Leave(object sender, EventArgs e)
		{
			this.OPCIDSet(this.TBOPCTag.Text);
		}
		
		void TBOPCTag_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter) {
				this.OPCIDSet(this.TBOPCTag.Text);
			}
		}
		
		/// <summary>
		/// Index 0 clears the sensor keys to -1 and uses the default OPC unit. Any other index maps
		/// to _SensorList[index - 1] and that sensor's unit.
		/// </summary>
		void CBSensor_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selSensor = this.CBSensor.SelectedIndex;
			if (selSensor > 0) {
				AscentDALSensor sensor = (AscentDALSensor)this._SensorList[selSensor - 1];
				_Schedule.SensorSiteID = sensor.SiteID;
				_Schedule.SensorLocID  = sensor.LocID;
				_Schedule.SensorID     = sensor.SensorID;
				
				AscentDALEngUnitType EngType = GetEngUnit(sensor);
				
				_Schedule.NumDataEUID      = EngType.EUDBID;
				_Schedule.NumDataEUSite    = EngType.EUDBSite;
				_Schedule.NumDataEUType    = EngType.EUTypeCode;
			} else {
				// Default 
				_Schedule.SensorSiteID = -1;
				_Schedule.SensorLocID  = -1;
				_Schedule.SensorID     = -1;
				
				AscentDALEngUnitType EngType = OPCDefaultEngUnit(this._SQLConnection);
				_Schedule.NumDataEUID      = EngType.EUDBID;
				_Schedule.NumDataEUSite    = EngType.EUDBSite;
				_Schedule.NumDataEUType    = EngType.EUTypeCode;
			}
		}
		
		void BtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		
		/// <summary>
		/// Saves the description, the joined OPC ID and the OPC type. The OPC ID may be null if the
		/// user chose to continue without one. The dialog closes only when the save succeeds.
		/// </summary>
		void BtnOK_Click(object sender, EventArgs e)
		{
			if (this.CheckOK()) {
				
				// We handle the closing....
				
				this._Schedule.Description = this.TBDescription.Text;
				this._Schedule.OPCID = this.OPCID;
				this._Schedule.SEType = SEType.OPC;
				
				if (this._Schedule.SaveEntity()) {
					this.DialogResult = DialogResult.OK;
					this.Close();
				} else {
					MessageBox.Show("Sorry Failed to update database\r\n" + this._SQLConnection.LastError);
				}
			}
		}
		
		/// <summary>
		/// The default value of the registry key replaces the fallback install folder when the key
		/// exists. Registry errors leave the fallback in place.
		/// </summary>
		void BtnHelp_Click(object sender, EventArgs e)
		{
			string nodePath = @"C:\Program Files\Telveria\Ascent\";
			try {
				RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Telveria\Ascent");
				if (rk != null) {

					nodePath = (string)rk.GetValue(null);
					rk.Close();
				}
			} catch {}

			nodePath = Path.Combine(nodePath, @"manuals\en\ASCENT.chm");
			Help.ShowHelp(this, nodePath, "OPCImport.htm");
		}
		
		/// <summary>
		/// Explains the warning shown in GBWarning.
		/// </summary>
		void LLMoreDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string msg = "The OPC server doesn’t have permissions to establish callback connection to the client."
				+ "\r\nThe connection to the OPC server has defaulted to synchronous read and will accept but not request data."
				+ "\r\n"
				+ "\r\nTo allow asynchronous connections contact your IT department to check the OPC Server, Windows security, Firewall and DCOM settings."
				+ "\r\n"
				;
			MessageBox.Show(msg);
		}
		
		/// <summary>
		/// Writes straight into the entity, so the flag is saved only if OK is pressed.
		/// </summary>
		void CkIsProcessVariable_CheckedChanged(object sender, EventArgs e)
		{
			this._Schedule.IsProcessVariable = CkIsProcessVariable.Checked;
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox CBOPCServers;
		private System.Windows.Forms.PictureBox PBSearchServers;
		private System.Windows.Forms.DataGridView GDVProperties;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
		private System.Windows.Forms.Button BtnOK;
		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ComboBox CBSensor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox TBDescription;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label LErrorMsg;
		private System.Windows.Forms.ComboBox CBOPCHost;
		private System.Windows.Forms.Timer OPCSetupTimer;
		private System.Windows.Forms.Button BtnHelp;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox TBOPCTag;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label LDoesNotExist;
		private System.Windows.Forms.GroupBox GBWarning;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox CkIsProcessVariable;

		/// <summary>
		/// Disposes the component container, which owns OPCSetupTimer, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources and wires the handlers. CBOPCHost's
		/// SelectedIndexChanged is routed to CBOPCHost_TextChanged, and CBOPCServers is a drop-down
		/// list, so a server can only be chosen from the scanned names.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPCScheduleEntry));
			this.tvServerItems = new System.Windows.Forms.TreeView();
			this.CBOPCServers = new System.Windows.Forms.ComboBox();
			this.PBSearchServers = new System.Windows.Forms.PictureBox();
			this.GDVProperties = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BtnOK = new System.Windows.Forms.Button();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.CBOPCHost = new System.Windows.Forms.ComboBox();
			this.GBWarning = new System.Windows.Forms.GroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label9 = new System.Windows.Forms.Label();
			this.LErrorMsg = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.TBDescription = new System.Windows.Forms.TextBox();
			this.CBSensor = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.TBOPCTag = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.LDoesNotExist = new System.Windows.Forms.Label();
			this.CkIsProcessVariable = new System.Windows.Forms.CheckBox();
			this.BtnHelp = new System.Windows.Forms.Button();
			this.OPCSetupTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.PBSearchServers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GDVProperties)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.GBWarning.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvServerItems
			// 
			resources.ApplyResources(this.tvServerItems, "tvServerItems");
			this.tvServerItems.Name = "tvServerItems";
			this.tvServerItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvServerItems_AfterSelect);
			// 
			// CBOPCServers
			// 
			this.CBOPCServers.AllowDrop = true;
			this.CBOPCServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBOPCServers.FormattingEnabled = true;
			resources.ApplyResources(this.CBOPCServers, "CBOPCServers");
			this.CBOPCServers.Name = "CBOPCServers";
			this.CBOPCServers.SelectedIndexChanged += new System.EventHandler(this.CBOPCServers_SelectedIndexChanged);
			// 
			// PBSearchServers
			// 
			resources.ApplyResources(this.PBSearchServers, "PBSearchServers");
			this.PBSearchServers.Name = "PBSearchServers";
			this.PBSearchServers.TabStop = false;
			this.PBSearchServers.Click += new System.EventHandler(this.PBSearchServers_Click);
			// 
			// GDVProperties
			// 
			this.GDVProperties.AllowUserToAddRows = false;
			this.GDVProperties.AllowUserToDeleteRows = false;
			this.GDVProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GDVProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.Column4,
				this.ColValue});
			resources.ApplyResources(this.GDVProperties, "GDVProperties");
			this.GDVProperties.MultiSelect = false;
			this.GDVProperties.Name = "GDVProperties";
			this.GDVProperties.ReadOnly = true;
			this.GDVProperties.RowHeadersVisible = false;
			this.GDVProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GDVProperties.TabStop = false;
			// 
			// Column1
			// 
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.Column2, "Column2");
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column4
			// 
			resources.ApplyResources(this.Column4, "Column4");
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// ColValue
			// 
			this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.ColValue, "ColValue");
			this.ColValue.Name = "ColValue";
			this.ColValue.ReadOnly = true;
			// 
			// BtnOK
			// 
			resources.ApplyResources(this.BtnOK, "BtnOK");
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.UseVisualStyleBackColor = true;
			this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// BtnCancel
			// 
			resources.ApplyResources(this.BtnCancel, "BtnCancel");
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.CBOPCHost);
			this.splitContainer1.Panel1.Controls.Add(this.GBWarning);
			this.splitContainer1.Panel1.Controls.Add(this.LErrorMsg);
			this.splitContainer1.Panel1.Controls.Add(this.label5);
			this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
			this.splitContainer1.Panel1.Controls.Add(this.label4);
			this.splitContainer1.Panel1.Controls.Add(this.TBDescription);
			this.splitContainer1.Panel1.Controls.Add(this.CBSensor);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.PBSearchServers);
			this.splitContainer1.Panel1.Controls.Add(this.CBOPCServers);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.TabStop = false;
			// 
			// CBOPCHost
			// 
			this.CBOPCHost.FormattingEnabled = true;
			resources.ApplyResources(this.CBOPCHost, "CBOPCHost");
			this.CBOPCHost.Name = "CBOPCHost";
			this.CBOPCHost.SelectedIndexChanged += new System.EventHandler(this.CBOPCHost_TextChanged);
			this.CBOPCHost.Leave += new System.EventHandler(this.CBOPCHost_Leave);
			this.CBOPCHost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBOPCHost_KeyDown);
			// 
			// GBWarning
			// 
			resources.ApplyResources(this.GBWarning, "GBWarning");
			this.GBWarning.Controls.Add(this.linkLabel1);
			this.GBWarning.Controls.Add(this.label9);
			this.GBWarning.Name = "GBWarning";
			this.GBWarning.TabStop = false;
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LLMoreDetails_LinkClicked);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// LErrorMsg
			// 
			this.LErrorMsg.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.LErrorMsg, "LErrorMsg");
			this.LErrorMsg.Name = "LErrorMsg";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// TBDescription
			// 
			resources.ApplyResources(this.TBDescription, "TBDescription");
			this.TBDescription.Name = "TBDescription";
			// 
			// CBSensor
			// 
			this.CBSensor.AllowDrop = true;
			this.CBSensor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CBSensor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CBSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBSensor.FormattingEnabled = true;
			resources.ApplyResources(this.CBSensor, "CBSensor");
			this.CBSensor.Name = "CBSensor";
			this.CBSensor.SelectedIndexChanged += new System.EventHandler(this.CBSensor_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
			this.splitContainer2.Panel2.Controls.Add(this.CkIsProcessVariable);
			this.splitContainer2.Panel2.Controls.Add(this.BtnHelp);
			this.splitContainer2.Panel2.Controls.Add(this.BtnOK);
			this.splitContainer2.Panel2.Controls.Add(this.BtnCancel);
			this.splitContainer2.TabStop = false;
			// 
			// splitContainer3
			// 
			resources.ApplyResources(this.splitContainer3, "splitContainer3");
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Panel1.Controls.Add(this.tabControl1);
			this.splitContainer3.Panel2.Controls.Add(this.LDoesNotExist);
			this.splitContainer3.Panel2.Controls.Add(this.GDVProperties);
			this.splitContainer3.TabStop = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tvServerItems);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.TBOPCTag);
			this.tabPage2.Controls.Add(this.label6);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// TBOPCTag
			// 
			resources.ApplyResources(this.TBOPCTag, "TBOPCTag");
			this.TBOPCTag.Name = "TBOPCTag";
			this.TBOPCTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBOPCTag_KeyDown);
			this.TBOPCTag.Leave += new System.EventHandler(this.TBOPCTag_Leave);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// LDoesNotExist
			// 
			this.LDoesNotExist.BackColor = System.Drawing.SystemColors.AppWorkspace;
			resources.ApplyResources(this.LDoesNotExist, "LDoesNotExist");
			this.LDoesNotExist.ForeColor = System.Drawing.Color.White;
			this.LDoesNotExist.Name = "LDoesNotExist";
			// 
			// CkIsProcessVariable
			// 
			resources.ApplyResources(this.CkIsProcessVariable, "CkIsProcessVariable");
			this.CkIsProcessVariable.MinimumSize = new System.Drawing.Size(251, 35);
			this.CkIsProcessVariable.Name = "CkIsProcessVariable";
			this.CkIsProcessVariable.UseVisualStyleBackColor = true;
			this.CkIsProcessVariable.CheckedChanged += new System.EventHandler(this.CkIsProcessVariable_CheckedChanged);
			// 
			// BtnHelp
			// 
			resources.ApplyResources(this.BtnHelp, "BtnHelp");
			this.BtnHelp.Name = "BtnHelp";
			this.BtnHelp.UseVisualStyleBackColor = true;
			this.BtnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
			// 
			// OPCSetupTimer
			// 
			this.OPCSetupTimer.Tick += new System.EventHandler(this.OPCSetupTimer_Tick);
			// 
			// OPCScheduleEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "OPCScheduleEntry";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OPCScheduleEntry_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.PBSearchServers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GDVProperties)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.GBWarning.ResumeLayout(false);
			this.GBWarning.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
