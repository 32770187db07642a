/*
 * Dialog for editing one networked instrument: its description, USB and Ethernet addresses,
 * language, and remote server and proxy settings. It also runs unit maintenance: license unlock,
 * database backup and restore, time sync, screen capture, flashing, and language resource upload.
 * Either constructor fills the cached fields, then registers Located with VBPCBroadcastIF.Locate;
 * Located fills the controls from the found unit, shows the tabs that unit supports, and opens a
 * VBPCIF connection whose UnitConnected callback reloads the server tab. Every edit refreshes the
 * Apply button through DataChanged, which compares the controls with cached values (desc,
 * ethernet_ip, usb_ip, LangSelection and the org_ snapshot taken by UpdatevbServer).
 * ApplyvbXChanges validates the input, logs in and pushes the changes, and the OK, Apply and
 * Cancel buttons finish by recording the cached values in the XML exposed by OutputXml.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;

using Telveria.Common;
using Telveria.Common.Data;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.Protocol.vbServer;
using Telveria.Common.Defines;
using System.Reflection;
using Telveria.Common.UI;
using Telveria.Common.Language;
using Telveria.Common.Zip;
using ContinuousProgress = Telveria.Common.UI.ContinuousProgress;

namespace Telveria.vbXManager
{
    public partial class EditMerinoForm : Form
    {
        #region Member Variables
        /// <summary>
        /// Extension offered by the language file dialog; the chosen .resx file is converted by
        /// resgen before upload.
        /// </summary>
        const string MERINO_LANGUAGE_EXT = "resx";
        /// <summary>
        /// Static rather than const because btnLanguage_Click replaces it with resgen.exe in the
        /// current directory when this fixed path does not exist; the replacement then holds for
        /// every later conversion in the process.
        /// </summary>
        private static string MERINO_LANGUAGE_RESOURCE_CVT = @"C:\WINCE500\PUBLIC\COMMON\OAK\BIN\I386\resgen.exe";
        /// <summary>
        /// File name looked for in the current working directory as the fallback converter.
        /// </summary>
        const string MERINO_LANGUAGE_RESOURCE_CVT_MAIN = "resgen.exe";
        /// <summary>
        /// Extension for database backup files, used by both the save (copy) and open (overwrite)
        /// dialogs.
        /// </summary>
        const string MERINO_BACKUP_EXT = "pbd";
        const string MERINO_LICENSE_EXT = "license";
        /// <summary>
        /// Passed to ActiveUnit.CompareVersion; a result of zero or more, together with the
        /// RemoteComms license flag, shows the server tab in Located and lets DataChanged compare
        /// server fields.
        /// </summary>
        const string VBX_VBSERVER_SUPPORT = "2.2.0";
        const string VBX_VBSERVER_MODE_SUPPORT = "3.3.3";
        /// <summary>
        /// Compared by PrintingAllowed, together with the unit's minor type.
        /// </summary>
        const string VBX_PRINTER_SUPPORT = "3.3.3";
        const string VBX_PRINTER_OS_SUPPORT = "3.3";
        const string VBX_PRINTER_EXT = "ppd";
        const string VBX_LANGUAGE_SUPPORT = "2.0.10";
        /// <summary>
        /// ApplyvbXChanges rejects an HTTP proxy type unless CompareVersion against this returns
        /// zero or more; the value also appears in the rejection message.
        /// </summary>
        const string VBX_VBSERVER_HTTP_PROXY_SUPPORT = "3.0.15";

        /// <summary>
        /// The located unit. It is null until Located or a button handler finds one, and again
        /// after Located reports the unit lost; UpdateButtons enables editing only while it is set.
        /// </summary>
        private Telveria.Protocol.VBPC.vbX ActiveUnit;
        /// <summary>
        /// Command connection opened in Located and disposed when the unit is lost or the form
        /// closes; handlers that talk to the unit refuse to run while it is null.
        /// </summary>
        private Telveria.Protocol.VBPC.Network.VBPCIF vbmc;
        /// <summary>
        /// Set only while the flashing dialog is open, so that Located and UnitConnected can hand
        /// it the current connection.
        /// </summary>
        private ProflashGUI proflashGUI;
        private string serial_number;
        /// <summary>
        /// Description last known to be on the unit; DataChanged compares tbDesc with it, and
        /// ApplyvbXChanges updates it after a successful SetProperties.
        /// </summary>
        private string desc;
        private string ethernet_ip;
        private string usb_ip;
        /// <summary>
        /// Description as supplied by the caller, before Located overwrites it with the unit's
        /// name.
        /// </summary>
        private string desc_in_db;
        private string current_ip;
        private string usb_ip_in_db;
        private string proflashDir;
        /// <summary>
        /// Flash directory from the caller; proflashDir starts equal to it, is updated from the
        /// flashing dialog, and is written to the output XML.
        /// </summary>
        private string proflashDir_in_db;
        /// <summary>
        /// Index in LanguageList of the unit's language when UpdateLanguage last ran; a different
        /// selection counts as a change and is sent by ApplyvbXChanges.
        /// </summary>
        private int LangSelection;
        /// <summary>
        /// Start of the snapshot of the server and proxy controls, taken by UpdatevbServer and
        /// after each server write in ApplyvbXChanges; DataChanged compares the live controls with
        /// these values.
        /// </summary>
        private bool org_vbServerEnable;
        private string org_vbServerIP;
        private string org_vbServerPort;
        private string org_vbServerUsername;
        private string org_vbServerPassword;
        private string org_vbServerSite;
        private string org_vbServerAdminPassword;
        private bool org_vbServerProxyEnable;
        private string org_vbServerProxyIP;
        private string org_vbServerProxyPort;
        private ProxyServerType org_vbServerProxyType;
        private string org_vbServerProxyUsername;
        private string org_vbServerProxyPassword;

        /// <summary>
        /// Built lazily by AddCommandToOutputXml and discarded by every DataChanged call; OutputXml
        /// returns its markup, or an empty string when it is null.
        /// </summary>
        private XmlDocument outputXmlDoc;
        private string ascentVersion;
        private int portNumber;
        /// <summary>
        /// Set by the server tab handlers. DataChanged compares server fields only while it is
        /// true, and ApplyvbXChanges writes server settings only while it is true.
        /// </summary>
        private bool vbServerChanged;
        /// <summary>
        /// Handle returned by VBPCBroadcastIF.Locate; it is needed to unregister the callback on
        /// close, or before re-registering after a screen capture.
        /// </summary>
        private vbXLocate locateEvent;
        /// <summary>
        /// Known servers from vbServerConfig. Its indices match the items of the vbServerIP combo
        /// box, so a selected index picks the address and port directly.
        /// </summary>
        private List<vbServerDetails> vbServerList;
        public string features;
        /// <summary>
        /// Site names read from repeated vbserversite elements of the input XML and shown in the
        /// site combo box.
        /// </summary>
        List<string> vbServerSiteList = new List<string>();
        /// <summary>
        /// Builds the form from a unit that has already been found: serial, name and addresses come
        /// from vb, and the locate callback is registered last so that Located can refresh
        /// everything once the unit answers.
        /// </summary>
        public EditMerinoForm(vbX vb)
        {
            ActiveUnit = vb;

            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            InitializeComponent();

            // The server and demo language tabs stay out of the tab control until Located decides
            // the unit supports them.
            this.tabControl1.Controls.Remove(this.tabPageVbServer);
            this.tabControl1.Controls.Remove(this.tabDemoLanguage);
            serial_number = lbSerial.Text = ((Telveria.Protocol.VBPC.vbUnit)vb).SN;
            // ActiveUnit is already vb at this point, so the edit controls start enabled when vb
            // is not null.
            UpdateButtons();

            desc_in_db = vb.vbName;
            tbDesc.Text = desc = desc_in_db;

            if (ActiveUnit != null)
            {
                // Direct USB interfaces are skipped. An RNDIS interface supplies the USB address
                // and any other interface supplies the Ethernet address, so with several
                // interfaces of one kind the last one wins.
                foreach (VBPCIpAddress device in ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Network)
                {
                    if (!device.USBDirectInterface)
                    {
                        if (device.USBRndisInterface)
                        {
                            usb_ip_in_db = tbUsbIP.Text = usb_ip = device.IPAddress;
                        }
                        else
                        {
                            current_ip = tbEthIP.Text = ethernet_ip = device.IPAddress;
                        }
                    }
                }
                tbDesc.Text = desc = ActiveUnit.vbName;
            }

            // The flash directory defaults to the full path of the parent of the current working
            // directory; for example, C:\App\bin gives C:\App\.
            proflashDir_in_db = proflashDir = System.IO.Path.GetFullPath("..\\");

            UpdateCurrentIpLabel();
            Setup();

            // Located may run later on another thread; it marshals itself onto the UI thread
            // before it touches controls.
            locateEvent = VBPCBroadcastIF.Locate(serial_number, new VBPCBroadcastIF.BroadcastLocateUnit(Located));

            Focus();
        }
        
        /// <summary>
        /// Builds the form from XML passed in by a host. The serial number, type text, description,
        /// flash directory, version string, port number and server sites are read from it, and the
        /// unit itself is found later by Located.
        /// </summary>
        public EditMerinoForm(string inputXml)
        {

            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            
            InitializeComponent();
            this.tabControl1.Controls.Remove(this.tabPageVbServer);
            this.tabControl1.Controls.Remove(this.tabDemoLanguage);

            // A null or empty string leaves every field at its default; the locate callback is
            // still registered, with serial_number still null.
            if (inputXml != null && inputXml.Length > 0)
            {
                Telveria.Common.XML.MyXML MyXML = new Telveria.Common.XML.MyXML(inputXml);
                Telveria.Common.XML.Label XMLToProcess;
                Telveria.Common.XML.Label CurrentLabel = null;

                // Items are read in order. A Begin item is remembered; an End item stores the
                // remembered item's Title in the field chosen by the End item's lower-cased Title;
                // any other item type clears the remembered item, so its value is not stored.
                XMLToProcess = MyXML.Next();
                while (XMLToProcess != null)
                {
                    switch (XMLToProcess.ElementType)
                    {
                        case Telveria.Common.XML.XMLMode.Begin:
                            CurrentLabel = XMLToProcess;
                            break;
                        case Telveria.Common.XML.XMLMode.End:
                            {
                                if (CurrentLabel != null)
                                {
                                    switch (XMLToProcess.Title.ToLower())
                                    {
                                        // Three spellings are accepted for the serial number.
                                        case "serialno":
                                        case "serial":
                                        case "sn":
                                            serial_number = lbSerial.Text = CurrentLabel.Title;
                                            break;
                                        case "itype":
                                            lbVBType.Text = CurrentLabel.Title;
                                            break;
                                        case "description":
                                            desc_in_db = CurrentLabel.Title;
                                            break;
                                        case "proflash_dir":
                                            proflashDir_in_db = proflashDir = CurrentLabel.Title;
                                            break;
                                        case "ascent_version":
                                            ascentVersion = CurrentLabel.Title;
                                            break;
                                        case "port_number":
                                            // int.Parse throws on a value that is not a whole
                                            // number, which ends the constructor with that
                                            // exception.
                                            portNumber = int.Parse(CurrentLabel.Title);
                                            break;
                                        case "vbserversite":
                                            // Repeated elements accumulate, one list entry per
                                            // element.
                                            vbServerSiteList.Add(CurrentLabel.Title);
                                            break;
                                    }
                                }
                            } break;
                        default:
                            CurrentLabel = null;
                            break;
                    }
                    XMLToProcess = MyXML.Next();
                }
            }

            // The caller's description is shown until Located replaces it with the unit's name.
            tbDesc.Text = desc = desc_in_db;
            if (ActiveUnit != null)
            {
                foreach (VBPCIpAddress device in ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Network)
                {
                    if (!device.USBDirectInterface)
                    {
                        if (device.USBRndisInterface)
                        {
                            tbUsbIP.Text = usb_ip = device.IPAddress;
                        }
                        else
                        {
                            tbEthIP.Text = ethernet_ip = device.IPAddress;
                        }
                    }
                }
                tbDesc.Text = desc = ActiveUnit.vbName;
                GBUSB.Visible = ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).USBRndisAvailable;
            }
            else
            {
                GBUSB.Visible = false;
            }
            vbServerSite.Items.Clear();
            for (int LoopIndex = 0; LoopIndex < vbServerSiteList.Count; LoopIndex++)
            {
                vbServerSite.Items.Add(vbServerSiteList[LoopIndex]);
            }

            vbServerList = vbServerConfig.vbServerList;
            vbServerIP.Items.Clear();
            for (int LoopIndex = 0; LoopIndex < vbServerList.Count; LoopIndex++)
            {
                if (vbServerList[LoopIndex].Enable)
                {
                    vbServerIP.Items.Add(vbServerList[LoopIndex].Name + " (" + vbServerList[LoopIndex].IPAddress + ")");
                }
                else
                {
                    vbServerIP.Items.Add(vbServerList[LoopIndex].Name + " (" + vbServerList[LoopIndex].IPAddress + ") [disabled]");
                }
            }

            // When ActiveUnit is null, UpdateButtons shows the disconnected state and locks the
            // edit controls.
            UpdateButtons();
            UpdateCurrentIpLabel();
            Setup();

            locateEvent = VBPCBroadcastIF.Locate(serial_number, new VBPCBroadcastIF.BroadcastLocateUnit(Located));
            Focus();
        }

        private void Setup()
        {
        }

        /// <summary>
        /// Broadcast callback for this serial number: a non-null unit means the unit was found or
        /// refreshed, and a null unit means it was lost.
        /// </summary>
        private void Located(vbUnit unit, vbXLocate locate)
        {
            // Re-posts itself to the UI thread with the same arguments. If posting fails, for
            // example because the window handle is gone, the failure is ignored and the call
            // returns.
            if (tbUsbIP.InvokeRequired)
            {
                object[] args = new object[] { unit, locate };
                try
                {
                    tbUsbIP.BeginInvoke(new VBPCBroadcastIF.BroadcastLocateUnit(Located), args);
                }
                catch (Exception)
                {
                }
                return;
            }

            // A non-null unit that is not a vbX changes nothing.
            if (unit != null)
            {
                if (unit is vbX)
                {
                    ActiveUnit = unit as vbX;
                    // The Ethernet enable check box is offered only on the VX processor type.
                    if (ActiveUnit.Processor == Telveria.Protocol.VBPC.ProcessType.VX)
                    {
                        CBEthEnable.Visible = true;
                    }
                    else
                    {
                        CBEthEnable.Visible = false;
                    }

                    foreach (VBPCIpAddress device in ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Network)
                    {
                        if (!device.USBDirectInterface)
                        {
                            if (device.USBRndisInterface)
                            {
                                tbUsbIP.Text = usb_ip = device.IPAddress;
                                if (tbUsbIP.Text == "0.0.0.0") tbUsbIP.Text = usb_ip = "223.0.0.2";
                            }
                            else
                            {
                                // The DHCP flag, enabled flag and address are cached for
                                // DataChanged, and the address box is locked while DHCP is on.
                                checkBoxDHCP.Checked = ethernet_ip_dhcp = device.Dhcp;
                                ethernet_enabled = device.Enabled;
                                current_ip = ethernet_ip = tbEthIP.Text = device.IPAddress;
                                if (checkBoxDHCP.Checked)
                                {
                                    tbEthIP.Enabled = false;
                                }
                            }
                        }
                    }
                    // The unit's name replaces both the shown and the cached descriptions, so an
                    // unapplied edit in tbDesc is overwritten whenever the unit is located again.
                    tbDesc.Text = desc = desc_in_db = ActiveUnit.vbName;

                    lbVBType.Text = ActiveUnit.UnitTypeName;
                    // Builds the connection summary, for example "Vendor: X", "Firmware Version:
                    // 3.3.3" and "OS: 5.0.1234" on separate lines; on the XScale processor the OS
                    // language is appended in brackets.
                    string MsgTemp = "Vendor: " + ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Vendor +
                          "\r\nFirmware Version: " + ActiveUnit.SoftwareVersion + "\r\n";
                    if (ActiveUnit.OSBuild != null)
                    {
                        MsgTemp += "OS: " + ActiveUnit.OSVersion + "." + ActiveUnit.OSBuild;
                    }
                    else
                    {
                        MsgTemp += "OS: " + ActiveUnit.OSVersion;
                    }
                    if (ActiveUnit.Processor == Telveria.Protocol.VBPC.ProcessType.XScale)
                    {
                        MsgTemp += " (" + ActiveUnit.OSLanguage + ")";
                    }
                    (ConnectMsg).Text = MsgTemp;

                    tabPrintCE.Enabled = true;
                    tabPrintCE.Visible = true;
                    // The print tab is removed from the tab control in every case here.
                    this.tabControl1.Controls.Remove(this.tabPrintCE);

                    // Any exception here, such as one from a null Module, is swallowed and leaves
                    // the demo tab as it was.
                    try
                    {
                        if (ActiveUnit.Module.ToLower().IndexOf("demo") >= 0)
                        {
                            tabDemoLanguage.Enabled = true;
                            tabDemoLanguage.Visible = true;
                            // Removing the tab before adding it keeps it from appearing twice when
                            // Located runs again, and places it at the end of the tab strip.
                            this.tabControl1.Controls.Remove(this.tabDemoLanguage);
                            this.tabControl1.Controls.Add(this.tabDemoLanguage);
                        }
                    }
                    catch
                    {
                    }

                    // The server tab needs both a CompareVersion result of zero or more against
                    // VBX_VBSERVER_SUPPORT and the RemoteComms license flag; otherwise the tab is
                    // hidden and its title says it is not supported.
                    if (ActiveUnit.CompareVersion(VBX_VBSERVER_SUPPORT) >= 0
                        && License.License.RemoteComms)
                    {
                        tabPageVbServer.Enabled = true;
                        tabPageVbServer.Visible = true;
                        this.tabControl1.Controls.Remove(this.tabPageVbServer);
                        this.tabControl1.Controls.Add(this.tabPageVbServer);
                        // Loads the server fields from the located unit; UnitConnected loads them
                        // again once the connection is up.
                        UpdatevbServer();
                    }
                    else
                    {
                        VBServerTitle.Text = "Remote Comms Server Settings - Not Supported on this Unit";
                        tabPageVbServer.Enabled = false;
                        tabPageVbServer.Visible = false;
                        this.tabControl1.Controls.Remove(this.tabPageVbServer);
                    }

                    // UpdateLanguage runs before UpdateButtons so that Text_TextChanged, which
                    // UpdateButtons calls, compares against the fresh LangSelection.
                    UpdateLanguage();
                    UpdateButtons();
                    UpdateCurrentIpLabel();

                    // A new connection is made only when none exists or the old one is no longer
                    // connected, with UnitConnected as its callback. If connect returns false, the
                    // connection is dropped and vbmc stays null, so the buttons that need it
                    // report the instrument as not found.
                    if (vbmc == null || (!vbmc.isConnected))
                    {
                        if (vbmc != null) vbmc.Dispose();
                        vbmc = new Telveria.Protocol.VBPC.Network.VBPCIF();
                        if (!vbmc.connect(ActiveUnit.SN, null, null, null, null, new VBPCIF.CmdConnected(UnitConnected)))
                        {
                            vbmc.Dispose();
                            vbmc = null;
                            return;
                        }
                    }
                }
            }
            else
            {
                // The unit is null here, so ActiveUnit becomes null, an open flashing dialog loses
                // its connection, and UpdateButtons switches the form to its disconnected state.
                ActiveUnit = unit as vbX;
                if (proflashGUI != null) proflashGUI.vbConnection = null;

                tabPageVbServer.Enabled = false;
                tabPageVbServer.Visible = false;
                this.tabControl1.Controls.Remove(this.tabPageVbServer);
                this.tabControl1.Controls.Remove(this.tabDemoLanguage);
                VBServerTitle.Text = "Server Settings";
                UpdateButtons();

                if (vbmc != null)
                {
                    vbmc.Dispose();
                    vbmc = null;
                }
            }
        }

        /// <summary>
        /// Connection callback: hands the new connection to an open flashing dialog and, when the
        /// server tab is shown, reloads the tab so that the org_ snapshot matches the connected
        /// unit.
        /// </summary>
        private void UnitConnected(vbX vb)
        {
            if (proflashGUI != null) proflashGUI.vbConnection = vbmc;
            // the vbServer settings are read on connect: shown as Located shows the rest
            if (this.tabControl1.Controls.Contains(this.tabPageVbServer))
            {
                UpdatevbServer();
                UpdateButtons();
            }
        }

        /// <summary>
        /// Change handler that only refreshes the Apply button.
        /// </summary>
        private void _printOptions_onChange()
        {
            btnApply.Enabled = DataChanged();
        }

        /// <summary>
        /// Empty string when no action has been recorded since the last DataChanged call.
        /// </summary>
        public string OutputXml { get { return outputXmlDoc == null ? "" : outputXmlDoc.InnerXml; } }

        /// <summary>
        /// Besides returning the result, the getter shows the print group and hides the
        /// not-supported label when printing is allowed; when it is not allowed, both are left as
        /// they are. Printing needs a unit, a CompareVersion result of zero or more against
        /// VBX_PRINTER_SUPPORT, and a minor type other than DM5 and BT400.
        /// </summary>
        private bool PrintingAllowed
        {
            get
            {
                if (ActiveUnit != null
                    && ActiveUnit.CompareVersion(VBX_PRINTER_SUPPORT) >= 0
                    && ActiveUnit.MinorType != InstrumentTypeMinor.DM5
                    && ActiveUnit.MinorType != InstrumentTypeMinor.BT400)
                {
                    bool Printing = true;
                    LPrinterNOTSupport.Visible = !Printing;
                    GBPrintCE.Visible = Printing;
                    return true;
                }
                return false;
            }
        }

        private void UpdateCurrentIpLabel()
        {
            if (usb_ip != null && usb_ip.Length > 0)
            {
                GBEthernet.Enabled = ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).EthernetAvailable;
                if (((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).USBRndisAvailable)
                {
                    GBUSB.Visible = true;
                    lbCurrentIp.Text = "(Current Ethernet IP: " + ethernet_ip + "  USB IP: " + usb_ip + ")";
                }
                else
                {
                    GBUSB.Visible = false;
                    lbCurrentIp.Text = "(Current Ethernet IP: " + ethernet_ip + ")";
                }
            }
            else
            {
                lbCurrentIp.Text = "";
            }
        }

        /// <summary>
        /// Maps the LanguageList selection back to a language code by splitting SupportedLanguages
        /// the same way UpdateLanguage does, so list index and code index match: "en, de,fr" gives
        /// en, de and fr, and index 1 returns "de". An empty list gives "en".
        /// </summary>
        private string SelectedLangauge
        {
            get
            {
                string Lang = ActiveUnit.SupportedLanguages;
                if (Lang == null || Lang.Length == 0) return "en";
                string[] LangList = Lang.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                return LangList[LanguageList.SelectedIndex];
            }
        }

        /// <summary>
        /// Turns the English name chosen in CompleteLanguageList into the neutral culture name (for
        /// example, German gives "de") by scanning the neutral cultures; returns null when none
        /// matches. An item must be selected, because index -1 makes the Items indexer throw.
        /// </summary>
        private string SelectedLangaugeUpdate
        {
            get
            {
                string SelectedLangauge = (string) CompleteLanguageList.Items[CompleteLanguageList.SelectedIndex];
                foreach (System.Globalization.CultureInfo CInfo in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures))
                {
                    if (CInfo.EnglishName == SelectedLangauge)
                    {
                        return CInfo.Name;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Fills LanguageList with the English names of the unit's languages and
        /// CompleteLanguageList with every neutral culture. In each list it selects the unit's
        /// current language, or English when that is absent, and it records the LanguageList
        /// selection in LangSelection.
        /// </summary>
        private void UpdateLanguage()
        {
            string Langs = ActiveUnit.SupportedLanguages;
            LanguageList.Items.Clear();
            int Loop;
            int SupportedLangaugeSelection = -1;
            int EnglishSelection = -1;
            if (Langs == null || Langs.Length == 0)
            {
                LanguageList.Items.Add("English");
                LanguageList.SelectedIndex = 0;
            }
            else
            {
                // Commas and spaces both separate codes and empty entries are dropped; an unknown
                // code makes the CultureInfo constructor throw.
                string[] LangList = Langs.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (Loop = 0; Loop < LangList.Length; Loop++)
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(LangList[Loop], false);
                    LanguageList.Items.Add(ci.EnglishName);
                    if (LangList[Loop] == ActiveUnit.Language) SupportedLangaugeSelection = Loop;
                    if (LangList[Loop] == "en") EnglishSelection = Loop;
                }
                // When the list holds neither the unit's language nor English, nothing is selected
                // and LangSelection becomes -1.
                if (SupportedLangaugeSelection != -1) LanguageList.SelectedIndex = SupportedLangaugeSelection;
                else if (EnglishSelection != -1) LanguageList.SelectedIndex = EnglishSelection;
                LangSelection = LanguageList.SelectedIndex;
            }

            // The two indices are not reset before this loop, so a match from the first list stays
            // in effect when no neutral culture name matches.
            CompleteLanguageList.Items.Clear();
            Loop = 0;
            foreach (System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures))
            {
                CompleteLanguageList.Items.Add(ci.EnglishName);
                if (ci.Name == ActiveUnit.Language) SupportedLangaugeSelection = Loop;
                if (ci.Name == "en") EnglishSelection = Loop;
                Loop++;
            }
            if (SupportedLangaugeSelection != -1) CompleteLanguageList.SelectedIndex = SupportedLangaugeSelection;
            else if (EnglishSelection != -1) CompleteLanguageList.SelectedIndex = EnglishSelection;
            {
                string Module = ActiveUnit.Module;
                if (Module != null && Module.ToLower().IndexOf("demo") >= 0)
                {
                    ActiveUnit.CompareVersion(VBX_LANGUAGE_SUPPORT);
                }
            }
        }

        /// <summary>
        /// Copies the unit's server and proxy settings into the server tab and enables its
        /// controls. It then snapshots the controls into the org_ fields and clears
        /// vbServerChanged, so the tab starts out unchanged.
        /// </summary>
        private void UpdatevbServer()
        {
            if (ActiveUnit != null)
            {
                int vbServerPortValue = 0;

                VBServerTitle.Text = "Server Settings";

                // With no server address the address box is empty and the port shows the default
                // 8081; an empty address also leaves the enable box unchecked below.
                if (ActiveUnit.vbServerIP == null || ActiveUnit.vbServerIP.Length <= 0)
                {
                    vbServerIP.Text = "";
                    vbServerPort.Text = "8081";
                }
                else
                {
                    // ConvertIPAddress splits the stored address into host and port, returning the
                    // port through the ref argument; a port of -1 is shown as "missing".
                    string IPAddress = VBPCUtils.ConvertIPAddress(ActiveUnit.vbServerIP, ref vbServerPortValue);
                    int Loop = 0;
                    int LoopMax = vbServerList == null ? 0 : vbServerList.Count;
                    for (Loop = 0; Loop < LoopMax; Loop++)
                    {
                        // A known server matches on a case-insensitive address and an equal port.
                        // It is then selected in the combo box and the port box is locked, because
                        // the port comes from the list.
                        if (string.Compare(IPAddress, vbServerList[Loop].IPAddress, true) == 0 && vbServerPortValue == vbServerList[Loop].Port)
                        {
                            vbServerIP.SelectedIndex = Loop;
                            vbServerIP.Text = (string) vbServerIP.Items[Loop];
                            vbServerPort.Text = vbServerList[Loop].Port.ToString();
                            vbServerPort.Enabled = false;
                            break;
                        }
                    }
                    // Loop reaching LoopMax means no known server matched, so the raw address and
                    // port are shown.
                    if (Loop >= LoopMax)
                    {
                        vbServerIP.Text = IPAddress;
                        if (vbServerPortValue == -1)
                        {
                            vbServerPort.Text = "missing";
                        }
                        else
                        {
                            vbServerPort.Text = vbServerPortValue.ToString();
                        }
                    }
                }
                vbServerSite.Text = ActiveUnit.vbServerSite;
                vbServerUsername.Text = ActiveUnit.vbServerUsername;
                // The server and admin passwords are not read back; their boxes start empty, and
                // ApplyvbXChanges sends a password only when one is typed.
                vbServerPassword.Text = "";
                vbServerAdminPassword.Text = "";
                if (vbServerIP.Text.Length > 0)
                {
                    vbServerEnable.Checked = true;
                }
                else
                {
                    vbServerEnable.Checked = false;
                }

                // vbServerPortValue is reused for the proxy; a port of zero or less, such as -1,
                // shows the default 1080.
                vbServerProxyIP.Text = VBPCUtils.ConvertIPAddress(ActiveUnit.vbServerProxyIP, ref vbServerPortValue);
                if (vbServerPortValue <= 0)
                {
                    vbServerProxyPort.Text = "1080";
                }
                else
                {
                    vbServerProxyPort.Text = vbServerPortValue.ToString();
                }
                if (vbServerProxyIP.Text.Length > 0)
                {
                    vbServerProxyEnable.Checked = true;
                }
                else
                {
                    vbServerProxyEnable.Checked = false;
                }
                // The unit's stored proxy type is used directly as the combo box index, and the
                // snapshot casts that index back to ProxyServerType.
                vbServerProxyType.SelectedIndex = ActiveUnit.vbServerProxyType;
                vbServerProxyUsername.Text = ActiveUnit.vbServerProxyUser;
                vbServerProxyPassword.Text = ActiveUnit.vbServerProxyPass;

                vbServerEnable.Enabled = true;
                vbServerIP.Enabled = true;
                vbServerUsername.Enabled = true;
                vbServerPassword.Enabled = true;
                vbServerSite.Enabled = true;
                vbServerAdminPassword.Enabled = true;
                vbServerProxyEnable.Enabled = true;
                vbServerProxyIP.Enabled = true;
                vbServerProxyType.Enabled = true;
                vbServerProxyPassword.Enabled = true;
                vbServerProxyUsername.Enabled = true;


                // Setting the controls above can raise their change handlers, which may set
                // vbServerChanged. Clearing the flag after the controls are filled, and taking the
                // snapshot last, leaves the tab reported as unchanged.
                vbServerChanged = false;
                org_vbServerEnable = vbServerEnable.Checked;
                org_vbServerIP = vbServerIP.Text;
                org_vbServerPort = vbServerPort.Text;
                org_vbServerUsername = vbServerUsername.Text;
                org_vbServerPassword = vbServerPassword.Text;
                org_vbServerSite = vbServerSite.Text;
                org_vbServerAdminPassword = vbServerAdminPassword.Text;

                org_vbServerProxyEnable = vbServerProxyEnable.Checked;
                org_vbServerProxyIP = vbServerProxyIP.Text;
                org_vbServerProxyPort = vbServerProxyPort.Text;
                org_vbServerProxyType = (ProxyServerType) vbServerProxyType.SelectedIndex;
                org_vbServerProxyUsername = vbServerProxyUsername.Text;
                org_vbServerProxyPassword = vbServerProxyPassword.Text;
            }
        }

        private void UpdatePrinter()
        {

        }


        /// <summary>
        /// Enables the edit controls only while ActiveUnit is set. The server controls are switched
        /// off here when disconnected, but are switched back on only by UpdatevbServer and the
        /// enable handlers.
        /// </summary>
        private void UpdateButtons()
        {
            bool Enable = ActiveUnit != null;

            tbDesc.ReadOnly = !Enable;
            tbUsbIP.ReadOnly = !Enable;
            tbEthIP.ReadOnly = !Enable;
            checkBoxDHCP.Enabled = Enable;
            btnProflash.Enabled = Enable;

            btnGetProperties.Enabled = Enable;
            BtnUnlockLicense.Enabled = Enable;
            btnCopyDB.Enabled = Enable;
            btnOverwriteDB.Enabled = Enable;
            btnSynchronizeTime.Enabled = Enable;
            BtnScreenCapture.Enabled = Enable;

            btnLanguage.Enabled = Enable;
            LanguageList.Enabled = Enable;

            GBPrintCE.Enabled = Enable;

            if (Enable)
            {
                vbXConnected.Text = "Instrument - Connected";
            }
            else
            {
                vbXConnected.Text = "Instrument - Disconnected";
                (ConnectMsg).Text = "Instrument neeeds to be connected\r\n to change any settings";
                VBServerTitle.Text = "Server Settings";

                vbServerEnable.Enabled = Enable;
                vbServerIP.Enabled = Enable;
                vbServerUsername.Enabled = Enable;
                vbServerPassword.Enabled = Enable;
                vbServerSite.Enabled = Enable;
                vbServerAdminPassword.Enabled = Enable;
                vbServerProxyEnable.Enabled = Enable;
                vbServerProxyIP.Enabled = Enable;
                vbServerProxyType.Enabled = Enable;
                vbServerProxyPassword.Enabled = Enable;
                vbServerProxyUsername.Enabled = Enable;
            }

            // Null senders cascade the server and proxy enable states without marking
            // vbServerChanged; the Apply button is then refreshed.
            vbServerEnable_CheckedChanged(null, null);
            Text_TextChanged(null, null);

            Update();
        }

        /// <summary>
        /// Reports whether any edit differs from the cached unit values. As a side effect, every
        /// call discards outputXmlDoc, so XML built by CreateOutputXml lasts only until the next
        /// change check.
        /// </summary>
        private bool DataChanged()
        {
            outputXmlDoc = null;
            if (ActiveUnit != null)
            {
                if (desc != tbDesc.Text) return true;
                // ethernet_ip_dhcp and ethernet_enabled are cached by Located and updated by
                // ApplyvbXChanges.
                if (ethernet_ip_dhcp != checkBoxDHCP.Checked) return true;
                if (ethernet_enabled != CBEthEnable.Checked) return true;
                // The Ethernet address counts only when DHCP is off and an address is known;
                // likewise, the USB address counts only once usb_ip is known.
                if ((!checkBoxDHCP.Checked) && ethernet_ip != null && ethernet_ip != tbEthIP.Text) return true;
                if (usb_ip != null && usb_ip != tbUsbIP.Text) return true;
                // A changed language selection counts, but an empty selection (-1) does not.
                if (LanguageList.SelectedIndex != -1 && LangSelection != LanguageList.SelectedIndex) return true;

                // Server fields are compared only after a server handler has set vbServerChanged
                // and only when the unit supports servers. Toggling either enable box counts at
                // once. The detail fields are compared only for a section that was enabled in the
                // snapshot, so edits in a section that was off count only through its enable box.
                if (vbServerChanged && ActiveUnit.CompareVersion(VBX_VBSERVER_SUPPORT) >= 0)
                {
                    if (org_vbServerEnable != vbServerEnable.Checked 
                        || org_vbServerProxyEnable != vbServerProxyEnable.Checked)
                    {
                        return true;
                    }

                    if (org_vbServerEnable)
                    {
                        if (org_vbServerIP != vbServerIP.Text
                            || org_vbServerPort != vbServerPort.Text
                            || org_vbServerSite != vbServerSite.Text
                            || org_vbServerUsername != vbServerUsername.Text
                            || org_vbServerPassword != vbServerPassword.Text
                            || org_vbServerAdminPassword != vbServerAdminPassword.Text
                            )
                        {
                            return true;
                        }
                    }

                    if (org_vbServerProxyEnable)
                    {
                        if (org_vbServerProxyIP != vbServerProxyIP.Text
                                || org_vbServerProxyPort != vbServerProxyPort.Text
                                || (int)org_vbServerProxyType != vbServerProxyType.SelectedIndex
                                || org_vbServerProxyUsername != vbServerProxyUsername.Text
                                || org_vbServerProxyPassword != vbServerProxyPassword.Text
                            )
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Confirms with the user, validates every field, logs in over vbmc, writes the description
        /// and network records, then the server settings, language and main menu mask, and reports
        /// the outcome. It returns true only when SetProperties succeeded, regardless of the server
        /// and language steps. Any exception is shown with its stack trace and yields false.
        /// </summary>
        private bool ApplyvbXChanges()
        {
            try
            {
                DialogResult dr = DisplayMessage(MessageBoxIcon.Question,
                    Telveria.vbXManager.UI.Language.Language.ApplyChanges,
                    Telveria.vbXManager.UI.Language.Language.Confirm,
                    MessageBoxButtons.YesNo
                );
                if (dr != DialogResult.Yes) return false;

                string Msg;
                // The USB address is checked only when the unit has an RNDIS interface.
                // IsValidIPAddressMsg returns null for a valid address and otherwise returns the
                // text shown to the user.
                if (((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).USBRndisAvailable)
                {
                    Msg = VBPCUtils.IsValidIPAddressMsg(tbUsbIP.Text, true);
                    if (Msg != null)
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            String.Format(Telveria.vbXManager.UI.Language.Language.USBIPInvalid,
                                Msg
                            ));
                        return false;
                    }
                }

                // Under DHCP the Ethernet box is not validated, because its address is not sent.
                if (!checkBoxDHCP.Checked)
                {
                    Msg = VBPCUtils.IsValidIPAddressMsg(tbEthIP.Text, true);
                    if (Msg != null)
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            String.Format(Telveria.vbXManager.UI.Language.Language.EthernetIPInvalid,
                                Msg
                            ));
                        return false;
                    }
                }
                if (tbDesc.Text.Length <= 0)
                {
                    DisplayMessage(MessageBoxIcon.Stop,
                        Telveria.vbXManager.UI.Language.Language.DescriptionBlank
                    );
                    return false;
                }

                if (((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).USBRndisAvailable && tbUsbIP.Text != "223.0.0.2" && tbUsbIP.Text != usb_ip)
                {
                    if (DisplayMessage(MessageBoxIcon.Warning,
                            Telveria.vbXManager.UI.Language.Language.USBChangeFromDefault, 
                            MessageBoxButtons.OKCancel
                        ) == DialogResult.Cancel
                    ) return false;
                }

                string vbServerIPAddress = null;
                string vbServerSiteValue = null;
                string vbServerUser = null;
                string vbServerPass = null;
                string vbServerAdminPass = null;
                Telveria.Common.Defines.vbServerMode vbServerModeValue = 0;
                // Starts from the unit's current mask, so SetvbMode is sent only when the server
                // section below changes it.
                vbMainMenuMask vbModeValue = ActiveUnit.vbMainMenuMask;

                if (vbServerEnable.Checked)
                {
                    int vbServerPortValue = -1;
                    // A selected known server supplies both address and port from vbServerList; a
                    // typed address uses the port box, where a non-numeric port becomes -1.
                    int ListBoxSelection = vbServerIP.SelectedIndex;
                    if (ListBoxSelection > -1)
                    {
                        vbServerIPAddress = vbServerList[ListBoxSelection].IPAddress;
                        vbServerPortValue = vbServerList[ListBoxSelection].Port;
                    }
                    else
                    {
                        vbServerIPAddress = vbServerIP.Text;
                        try
                        {
                            vbServerPortValue = Convert.ToInt32(vbServerPort.Text);
                        }
                        catch
                        {
                            vbServerPortValue = -1;
                        }
                    }
                    vbServerSiteValue = vbServerSite.Text;
                    try
                    {
                        // An address with no dot, or one that starts with a dot, is rejected, as
                        // is a port of zero or less; a null address throws and gets the same
                        // message.
                        if (vbServerIPAddress.IndexOf('.') <= 0 || vbServerPortValue <= 0)
                        {
                            DisplayMessage(MessageBoxIcon.Stop,
                            Telveria.vbXManager.UI.Language.Language.vbServerAddressInvalid);
                            return false;
                        }
                    }
                    catch
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            Telveria.vbXManager.UI.Language.Language.vbServerAddressInvalid);
                        return false;
                    }

                    if (vbServerSiteValue.Length <= 0)
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            Telveria.vbXManager.UI.Language.Language.vbServerSiteInvalid);
                        return false;
                    }
                    vbServerUser = vbServerUsername.Text;
                    // An empty password box passes null.
                    if (vbServerPassword.Text.Length > 0)
                    {
                        vbServerPass = vbServerPassword.Text;
                    }
                    if (vbServerAdminPassword.Text.Length > 0)
                    {
                        vbServerAdminPass = vbServerAdminPassword.Text;
                    }

                    // Clears bit 0x4000 of the mask when the server is enabled; for example,
                    // 0xC001 & 0xBFFF gives 0x8001. If that changes the mask, SetvbMode sends it
                    // after the server settings.
                    vbModeValue = (vbMainMenuMask) (((ushort) vbModeValue) & 0xBFFF);
                }

                string ProxyServer = null;
                string ProxyUser = null;
                string ProxyPass = null;
                // SocksV5 is the type used for any combo text other than the cases below.
                ProxyServerType ProxyType = ProxyServerType.SocksV5;
                if (vbServerProxyEnable.Checked)
                {
                    ProxyServer = vbServerProxyIP.Text;
                    // The type is chosen from the lower-cased combo text. "http" needs a
                    // CompareVersion result of zero or more against
                    // VBX_VBSERVER_HTTP_PROXY_SUPPORT, and otherwise stops the apply.
                    switch (vbServerProxyType.Text.ToLower())
                    {
                        case "sock v5": ProxyType = ProxyServerType.SocksV5; break;
                        case "sock v4": ProxyType = ProxyServerType.SocksV4; break;
                        case "http": 
                                if (ActiveUnit.CompareVersion(VBX_VBSERVER_HTTP_PROXY_SUPPORT) >= 0)
                                {
                                    ProxyType = ProxyServerType.HTTP_Proxy; 
                                }
                                else
                                {
                                    DisplayMessage(MessageBoxIcon.Stop,
                                        string.Format(Telveria.vbXManager.UI.Language.Language.vbServerHttpProxyVersionInvalid, VBX_VBSERVER_HTTP_PROXY_SUPPORT)
                                    );
                                    return false;
                                }
                                break;
                    }
                    int vbServerProxyPortValue = -1;
                    try
                    {
                        vbServerProxyPortValue = Convert.ToInt32(vbServerProxyPort.Text);
                    }
                    catch
                    {
                        vbServerProxyPortValue = -1;
                    }
                    try
                    {
                        // The proxy host must pass RegExHelper.IsValidIPAddress and the port must
                        // be positive; a non-numeric port was already turned into -1 above.
                        if (!RegExHelper.IsValidIPAddress(ProxyServer) || vbServerProxyPortValue <= 0)
                        {
                            DisplayMessage(MessageBoxIcon.Stop,
                                Telveria.vbXManager.UI.Language.Language.vbServerProxyAddressInvalid
                            );
                            return false;
                        }
                    }
                    catch
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            Telveria.vbXManager.UI.Language.Language.vbServerProxyAddressInvalid
                        );
                        return false;
                    }

                    // Proxy credentials are sent as a pair or not at all; filling in exactly one
                    // of them stops the apply.
                    if (vbServerProxyUsername.Text.Length > 0 && vbServerProxyPassword.Text.Length > 0)
                    {
                        ProxyUser = vbServerProxyUsername.Text;
                        ProxyPass = vbServerProxyPassword.Text;
                    }
                    else if (vbServerProxyUsername.Text.Length > 0 || vbServerProxyPassword.Text.Length > 0)
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            Telveria.vbXManager.UI.Language.Language.vbServerProxyUserPassInvalid
                        );
                        return false;
                    }
                }

                // Checked after validation, so input errors are reported even when there is no
                // connection.
                if (vbmc == null)
                {
                    DisplayMessage(MessageBoxIcon.Stop, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                    return false;
                }

                Telveria.Common.Defines.VBPCIpAddress[] indata = null;

                Cursor.Current = Cursors.WaitCursor;
                this.Refresh();

                // recordCount sizes the array for the records built below: one USB record when
                // RNDIS is available and its address changed, and one Ethernet record when the
                // address, DHCP or enable flag changed. With no change, indata stays null.
                int recordCount = 0;
                int dataSlot = 0;
                if (((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).USBRndisAvailable && usb_ip != tbUsbIP.Text)
                {
                    recordCount++;
                }

                // This Ethernet test must match the one guarding the Ethernet record below, or
                // dataSlot would overrun or underfill the array.
                if (ethernet_ip != tbEthIP.Text || checkBoxDHCP.Checked != ethernet_ip_dhcp || CBEthEnable.Checked != ethernet_enabled)
                {
                    recordCount++;
                }

                if (recordCount > 0)
                {
                    indata = new VBPCIpAddress[recordCount];
                    if (((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).USBRndisAvailable)
                    {
                        string tmpIP = tbUsbIP.Text;
                        if (usb_ip != tmpIP)
                        {
                            indata[dataSlot] = new VBPCIpAddress();
                            indata[dataSlot].AdaptorName = "USB";
                            indata[dataSlot].IP = VBPCIpAddress.ConvertIpAddress(tmpIP);
                            indata[dataSlot].Gateway = VBPCIpAddress.ConvertIpAddress(VBPCUtils.RemoveLastNumberFromIP(tmpIP) + "200");
                            indata[dataSlot].NetMask = new byte[] { 255, 255, 255, 0 };
                            indata[dataSlot].Dhcp = false;
                            indata[dataSlot].Enabled = true;
                            dataSlot++;
                        }
                    }
                    string EthTempIP = tbEthIP.Text;
                    if (ethernet_ip != EthTempIP || checkBoxDHCP.Checked != ethernet_ip_dhcp || CBEthEnable.Checked != ethernet_enabled)
                    {
                        indata[dataSlot] = new VBPCIpAddress();
                        indata[dataSlot].AdaptorName = "eth0";
                        if (checkBoxDHCP.Checked)
                        {
                            indata[dataSlot].IP = new Byte[] { 255, 255, 255, 255 };
                            indata[dataSlot].Gateway = new Byte[] { 0, 0, 0, 0 };
                            indata[dataSlot].NetMask = new Byte[] { 0, 0, 0, 0 };
                            indata[dataSlot].Dhcp = true;
                        }
                        else
                        {
                            indata[dataSlot].IP = VBPCIpAddress.ConvertIpAddress(EthTempIP);
                            indata[dataSlot].Gateway = VBPCIpAddress.ConvertIpAddress(VBPCUtils.RemoveLastNumberFromIP(EthTempIP) + "200");
                            indata[dataSlot].NetMask = new byte[] { 255, 255, 255, 0 };
                            indata[dataSlot].Dhcp = false;
                        }
                        indata[dataSlot].Enabled = CBEthEnable.Checked;
                        dataSlot++;
                    }
                }

                bool result = false;
                bool NetworkSuccess = true;
                bool SuccessServerSet = true;
                bool SuccessLangSet = true;
                // Login is attempted once when not already logged in; a failed login shows
                // LoginFailed with vbmc.LastError.
                if (vbmc.isLoggedIn == false) vbmc.Login();
                if (vbmc.isLoggedIn)
                {
                    // On success the cached values take the new settings, so DataChanged no longer
                    // sees them as changes.
                    if (vbmc.SetProperties(tbDesc.Text, indata))
                    {
                        ethernet_ip_dhcp = checkBoxDHCP.Checked;
                        ethernet_enabled = CBEthEnable.Checked;
                        if (!checkBoxDHCP.Checked) ethernet_ip = tbEthIP.Text;
                        if (usb_ip != null) usb_ip = tbUsbIP.Text;
                        desc = tbDesc.Text;
                        result = true;
                    }
                    // Server settings are written only when the enable box is usable and a server
                    // edit was made. When enabled, the address and the port box text are sent as
                    // "host:port", with the proxy also as "host:port" or null; when disabled, only
                    // the site, admin password and mode are sent, with a null address.
                    if (vbServerEnable.Enabled && vbServerChanged)
                    {
                        SuccessServerSet = false;
                        if (vbServerEnable.Checked)
                        {
                            if (ProxyServer != null)
                            {
                                if (vbmc.SetvbServer(vbServerIPAddress + ":" + vbServerPort.Text, vbServerUser, vbServerPass, vbServerSiteValue, vbServerAdminPass, vbServerModeValue, ProxyServer + ":" + vbServerProxyPort.Text, ProxyType, ProxyUser, ProxyPass))
                                {
                                    SuccessServerSet = true;
                                }
                            }
                            else
                            {
                                if (vbmc.SetvbServer(vbServerIPAddress + ":" + vbServerPort.Text, vbServerUser, vbServerPass, vbServerSiteValue, vbServerAdminPass, vbServerModeValue, null, ProxyType, null, null))
                                {
                                    SuccessServerSet = true;
                                }
                            }
                        }
                        else
                        {
                            if (vbmc.SetvbServer(null, null, null, vbServerSiteValue, vbServerAdminPass, vbServerModeValue, null, ProxyType, null, null))
                            {
                                SuccessServerSet = true;
                            }
                        }

                        // The snapshot is taken after the write, whether or not it succeeded, and
                        // vbServerChanged is then recomputed against it.
                        org_vbServerEnable = vbServerEnable.Checked;
                        org_vbServerIP = vbServerIP.Text;
                        org_vbServerPort = vbServerPort.Text;
                        org_vbServerUsername = vbServerUsername.Text;
                        org_vbServerPassword = vbServerPassword.Text;
                        org_vbServerSite = vbServerSite.Text;
                        org_vbServerAdminPassword = vbServerAdminPassword.Text;

                        org_vbServerProxyEnable = vbServerProxyEnable.Checked;
                        org_vbServerProxyIP = vbServerProxyIP.Text;
                        org_vbServerProxyPort = vbServerProxyPort.Text;
                        org_vbServerProxyType = (ProxyServerType)vbServerProxyType.SelectedIndex;
                        org_vbServerProxyUsername = vbServerProxyUsername.Text;
                        org_vbServerProxyPassword = vbServerProxyPassword.Text;

                        vbServerChanged = DataChanged();

                    }

                    // Read for the getter's side effect of showing the print group when printing
                    // is allowed.
                    bool PrintingSupported = PrintingAllowed;

                    // The language is sent only when the selection has moved; SelectedLangauge
                    // maps the index to a code, and LangSelection follows the selection only on
                    // success.
                    if (LangSelection != LanguageList.SelectedIndex)
                    {
                        if (vbmc.UpdateLanguage(SelectedLangauge, null))
                        {
                            SuccessLangSet = true;
                            LangSelection = LanguageList.SelectedIndex;
                        }
                        else
                        {
                            SuccessLangSet = false;
                        }
                    }

                    // The mode is written only when the server section changed the mask.
                    if (vbModeValue != ActiveUnit.vbMainMenuMask)
                    {
                        vbmc.SetvbMode(vbModeValue);
                    }

                    vbmc.Logout();
                    Text_TextChanged(null, null);
                    if (result)
                    {
                        // The cached description and addresses are set again from the boxes, this
                        // time including the Ethernet address even under DHCP.
                        desc = tbDesc.Text;
                        ethernet_ip = tbEthIP.Text;
                        usb_ip = tbUsbIP.Text;

                        // Outcomes are checked in the order language, server, network, so only the
                        // first failure is reported.
                        if (SuccessLangSet)
                        {
                            if (SuccessServerSet)
                            {
                                vbServerChanged = false;
                                if (NetworkSuccess)
                                {
                                    DisplayMessage(MessageBoxIcon.Asterisk,
                                    Telveria.vbXManager.UI.Language.Language.SettingsApplied);
                                }
                                else
                                {
                                    DisplayMessage(MessageBoxIcon.Stop,
                                        Telveria.vbXManager.UI.Language.Language.PrinterSettingsFailed
                                    );
                                }
                            }
                            else
                            {
                                DisplayMessage(MessageBoxIcon.Stop,
                                    Telveria.vbXManager.UI.Language.Language.vbServerSettingsFailed
                                );
                            }
                        }
                        else
                        {
                            DisplayMessage(MessageBoxIcon.Stop,
                                Telveria.vbXManager.UI.Language.Language.LanguageSettingsFailed
                            );
                        }
                    }
                    else
                    {
                        DisplayMessage(MessageBoxIcon.Stop,
                            Telveria.vbXManager.UI.Language.Language.SettingsFailed
                        );
                    }
                }
                else
                {
                    DisplayMessage(MessageBoxIcon.Stop,
                        String.Format(Telveria.vbXManager.UI.Language.Language.LoginFailed,
                            serial_number,
                            vbmc.LastError
                        )
                    );
                    
                }
                Cursor.Current = Cursors.Default;
                // Runs after every apply that reaches this point, whether or not it succeeded.
                VBPCBroadcastIF.PreformvbUnitCheck();
                return result;
            }
            catch (System.Exception x)
            {
                DisplayMessage(MessageBoxIcon.Stop,
                    String.Format(Telveria.vbXManager.UI.Language.Language.ExceptionMessage,
                        x.Message,
                        x.StackTrace
                    )
                );
            }
            return false;
        }

        #endregion Merino/vbX Interface

        /// <summary>
        /// Appends one action element, creating the document with a data root on first use; for
        /// example, ("update","dhcp","True") adds &lt;action name="update" field="dhcp"
        /// value="True" /&gt; under &lt;data&gt;.
        /// </summary>
        private void AddCommandToOutputXml(string actionName, string field, string newValue)
        {
            if (outputXmlDoc == null)
            {
                this.outputXmlDoc = new XmlDocument();
                XmlNode TempXmlData = this.outputXmlDoc.CreateElement("data");
                this.outputXmlDoc.AppendChild(TempXmlData);
            }
            XmlElement el = outputXmlDoc.CreateElement("action");
            el.SetAttribute("name", actionName);
            el.SetAttribute("field", field);
            el.SetAttribute("value", newValue);
            outputXmlDoc.DocumentElement.AppendChild(el);
        }

        /// <summary>
        /// Reads key=value lines from a version file. Keys are matched regardless of case (for
        /// example, "SN=12345" sets sn to "12345") and unknown keys are skipped. Only the whole
        /// line is trimmed, so a space before the equals sign stops the key from matching.
        /// </summary>
        void getInf(string fname, out string xmlVersion, out string Version, out string sn, out string OSVersion)
        {
            System.IO.Stream s;

            // The file is opened outside the try, so a missing or locked file throws to the
            // caller; read errors inside are swallowed and leave the defaults.
            s = new FileStream(fname, FileMode.Open);
            xmlVersion = null;
            Version = "";
            sn = "";
            OSVersion = "";

            try
            {
                s.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(s);
                string XMLData;
                while (!reader.EndOfStream)
                {
                    XMLData = reader.ReadLine().Trim();
                    int i = XMLData.IndexOf('=');
                    if (i >= 0)
                    {
                        switch (XMLData.Substring(0, i).ToLower())
                        {
                            case "xmlversion": i++; xmlVersion = XMLData.Substring(i).Trim(); break;
                            case "version": i++; Version = XMLData.Substring(i).Trim(); break;
                            case "sn": i++; sn = XMLData.Substring(i).Trim(); break;
                            case "osversion": i++; OSVersion = XMLData.Substring(i).Trim(); break;
                        }
                    }
                }
                reader.Close();
            }
            catch
            {
            }
            // A file without an xmlversion key reports its Version value in its place.
            if (xmlVersion == null) xmlVersion = Version;
            s.Close();
        }

        #region Displaying GUI Messages

        /// <summary>
        /// Every overload turns the two characters backslash and n in resource text into real line
        /// breaks; the overloads without a caption argument use MessageCaption formatted with the
        /// serial number.
        /// </summary>
        void DisplayMessage(MessageBoxIcon icon, string message)
        {
            string MsgCaption = String.Format(
                    Telveria.vbXManager.UI.Language.Language.MessageCaption, 
                    serial_number
                );
            MessageBox.Show(
                message.Replace(@"\n", "\n"),
                MsgCaption,
                MessageBoxButtons.OK,
                icon);
        }

        void DisplayMessage(MessageBoxIcon icon, string message, string caption)
        {
            MessageBox.Show(
                message.Replace(@"\n", "\n"),
                caption,
                MessageBoxButtons.OK,
                icon);
        }

        DialogResult DisplayMessage(MessageBoxIcon icon, string message, string caption, MessageBoxButtons btnList)
        {
            return MessageBox.Show(
                message.Replace(@"\n", "\n"),
                caption,
                btnList,
                icon);
        }

        DialogResult DisplayMessage(MessageBoxIcon icon, string message, MessageBoxButtons btnList)
        {
            string MsgCaption = String.Format(
                    Telveria.vbXManager.UI.Language.Language.MessageCaption, 
                    serial_number
                );
            return MessageBox.Show(
                message.Replace(@"\n", "\n"),
                MsgCaption,
                btnList,
                icon);
        }

        #endregion Displaying GUI Messages

        #region Events
        /// <summary>
        /// Unregisters the locate callback and disposes the connection so neither outlives the
        /// form; the dialog result is set to OK however the form is closed.
        /// </summary>
        private void EditMerinoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (locateEvent != null)
            {
                VBPCBroadcastIF.LocateRemove(locateEvent);
                locateEvent = null;
            }
            if (vbmc != null)
            {
                vbmc.Dispose();
                vbmc = null;
            }
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region GUI Events
        /// <summary>
        /// The Ethernet group follows the enable box, and then the Apply button is refreshed.
        /// </summary>
        private void CBEthEnable_CheckedChanged(object sender, EventArgs e)
        {
            GBEthernet.Enabled = CBEthEnable.Checked;
            btnApply.Enabled = DataChanged();
        }
        private void checkBoxDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDHCP.Checked)
            {
                tbEthIP.Enabled = false;
            }
            else
            {
                tbEthIP.Enabled = true;
            }
            btnApply.Enabled = DataChanged();
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = DataChanged();
        }

        private void tbEthIP_Leave(object sender, EventArgs e)
        {
            btnApply.Enabled = DataChanged();
        }

        /// <summary>
        /// Shared handler for the server fields. Non-digits are removed from the admin password, so
        /// "12a3" becomes "123", and a warning follows. A selected known server forces the combo
        /// text and locks the port to the list entry, while a typed address unlocks the port.
        /// </summary>
        private void vbServer_TextChanged(object sender, EventArgs e)
        {
            string NewAdminPassword = "";

            string Text = vbServerAdminPassword.Text;
            int StringLen = Text.Length;
            int Loop;
            bool PasswordFixed = false;

            for (Loop = 0; Loop < StringLen; Loop++)
            {
                if (Text[Loop] < '0' || Text[Loop] > '9')
                {
                    PasswordFixed = true;
                    continue;
                }
                NewAdminPassword += Text[Loop];
            }
            vbServerAdminPassword.Text = NewAdminPassword;

            int ListBoxSelection = vbServerIP.SelectedIndex;
            if (ListBoxSelection > -1)
            {
                vbServerIP.Text = (string) vbServerIP.Items[ListBoxSelection];
                vbServerPort.Text = vbServerList[ListBoxSelection].Port.ToString();
                vbServerPort.Enabled = false;
            }
            else
            {
                vbServerPort.Enabled = true;
            }
            // vbServerChanged is set before DataChanged because DataChanged compares server fields
            // only while it is true; the result then decides both the flag and the Apply button.
            vbServerChanged = true;
            vbServerChanged = DataChanged();
            btnApply.Enabled = vbServerChanged;
            if (PasswordFixed)
            {
                DisplayMessage(MessageBoxIcon.Stop,
                    Telveria.vbXManager.UI.Language.Language.vbServerPasswordNumbers
                );
            }
        }

        /// <summary>
        /// Enabling the server turns on its fields (the port only for a typed address) and the
        /// proxy box; disabling turns them off and also unchecks and locks the proxy box. The proxy
        /// handler always runs next with the same sender.
        /// </summary>
        private void vbServerEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (vbServerEnable.Checked)
            {
                if (vbServerEnable.Enabled)
                {
                    vbServerIP.Enabled = true;
                    if (vbServerIP.SelectedIndex > -1)
                    {
                        vbServerPort.Enabled = false;
                    }
                    else
                    {
                        vbServerPort.Enabled = true;
                    }
                    vbServerUsername.Enabled = true;
                    vbServerPassword.Enabled = true;
                    vbServerSite.Enabled = true;
                    vbServerAdminPassword.Enabled = true;

                    vbServerProxyEnable.Enabled = true;
                }
            }
            else
            {
                vbServerIP.Enabled = false;
                vbServerPort.Enabled = false;
                vbServerUsername.Enabled = false;
                vbServerPassword.Enabled = false; 
                vbServerSite.Enabled = false;
                vbServerAdminPassword.Enabled = false;

                vbServerProxyEnable.Checked = false;
                vbServerProxyEnable.Enabled = false;

            }
            vbServerProxyEnable_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Switches the proxy fields with the proxy box, but only while the server enable box is
        /// usable. Only a real event (non-null sender) marks the server tab as changed, so calls
        /// that start from UpdateButtons do not.
        /// </summary>
        private void vbServerProxyEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (vbServerProxyEnable.Checked)
            {
                if (vbServerEnable.Enabled)
                {
                    vbServerProxyIP.Enabled = true;
                    vbServerProxyPort.Enabled = true;
                    vbServerProxyType.Enabled = true;
                    vbServerProxyUsername.Enabled = true;
                    vbServerProxyPassword.Enabled = true;
                }
            }
            else
            {
                if (vbServerEnable.Enabled)
                {
                    vbServerProxyIP.Enabled = false;
                    vbServerProxyPort.Enabled = false;
                    vbServerProxyType.Enabled = false;
                    vbServerProxyUsername.Enabled = false;
                    vbServerProxyPassword.Enabled = false;
                }
            }

            if (sender != null)
            {
                vbServerChanged = true;
                vbServerChanged = DataChanged();
                btnApply.Enabled = vbServerChanged;
            }
        }

        /// <summary>
        /// Finds the unit through VBPCBroadcastIF.Get when none is active, then shows its
        /// properties and addresses. It also refreshes ethernet_ip and usb_ip from the unit, which
        /// changes what DataChanged compares the boxes with.
        /// </summary>
        private void btnGetProperties_Click(object sender, EventArgs e)
        {
            if (ActiveUnit == null)
            {
                // A unit obtained here becomes ActiveUnit, but no connection is opened for it.
                vbUnit unit = VBPCBroadcastIF.Get(serial_number);
                if (unit is vbX)
                {
                    ActiveUnit = unit as vbX;
                }
            }

            if (ActiveUnit == null)
            {
                DisplayMessage(MessageBoxIcon.Stop, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            StringBuilder message = new StringBuilder();
            StringBuilder usbMessage = new StringBuilder();
            StringBuilder ethMessage = new StringBuilder();
            message.Append("Vendor : " + ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Vendor + "\n");
            message.Append("Serial Number : " + ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).SN + "\n");
            message.Append("Module : " + ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Module + "\n");
            message.Append("Description : " + ActiveUnit.vbName + "\n");
            message.Append("Software Version : " + ActiveUnit.SoftwareVersion + "\n");
            if (ActiveUnit.OSBuild == null)
            {
                message.Append("OS Version : " + ActiveUnit.OSVersion + "\n");
            }
            else
            {
                message.Append("OS Version : " + ActiveUnit.OSVersion + "." + ActiveUnit.OSBuild + "\n");
            }
            message.Append("VBus Version : " + ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).VBUSVersion + "\n");
            message.Append("Database Version : " + ActiveUnit.DBVersion + "\n");
            message.Append("Supported Languages : " + ActiveUnit.SupportedLanguages + "\n");
            // TestStatus is shown as at least two hex digits; for example, 5 shows as 05 and 26 as
            // 1A.
            message.Append("\nTest Bits : " + ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).TestStatus.ToString("X2") + "\n\n");

            message.Append("Processor : " + ActiveUnit.Processor.ToString() + "\n");
            if (ActiveUnit.vbServerEnabled) message.Append("vbServer : Enabled" + "\n");
            message.Append("XML Version : " + ActiveUnit.XMLVersion + "\n\n");

            foreach (VBPCIpAddress device in ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).Network)
            {
                if (!device.USBDirectInterface)
                {
                    if (device.USBRndisInterface)
                    {
                        usbMessage.Append("    IP Address : " + device.IPAddress + "\n");
                        usb_ip = device.IPAddress;
                        usbMessage.Append("    Netmask    : " + VBPCIpAddress.ConvertIpAddress(device.NetMask) + "\n");
                        usbMessage.Append("    Gateway    : " + VBPCIpAddress.ConvertIpAddress(device.Gateway) + "\n");
                        usbMessage.Append("    DHCP        : " + device.Dhcp + "\n");
                    }
                    else
                    {
                        ethMessage.Append("    IP Address : " + device.IPAddress + "\n");
                        ethernet_ip = device.IPAddress;
                        ethMessage.Append("    Netmask    : " + VBPCIpAddress.ConvertIpAddress(device.NetMask) + "\n");
                        ethMessage.Append("    Gateway    : " + VBPCIpAddress.ConvertIpAddress(device.Gateway) + "\n");
                        ethMessage.Append("    DHCP        : " + device.Dhcp + "\n");
                    }
                }
            }

            message.Append("USB : \n");
            message.Append(usbMessage.ToString());
            message.Append("Ethernet : \n");
            message.Append(ethMessage.ToString());

            UpdateCurrentIpLabel();
            DisplayMessage(MessageBoxIcon.Information, message.ToString());
        }

        #endregion GUI Events
        /// <summary>
        /// Decodes the chosen license file locally against the connected unit's SN, ColibriSN and
        /// minor type, asks again when the file requires an empty database, then sends it and
        /// disconnects.
        /// </summary>
        private void BtnUnlockLicense_Click(object sender, EventArgs e)
        {
            if (vbmc == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            openUnlockLicense.DefaultExt = MERINO_LICENSE_EXT;
            openUnlockLicense.Filter = string.Format("Instrument License File (*.{0})|*.{0}", MERINO_LICENSE_EXT);

            DialogResult dr = openUnlockLicense.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string fileName = openUnlockLicense.FileName;
                bool cont = false;
                VBPCLicenseFileData licenseFileData = null;
                byte[] fileContents = null;
                string ErrorReason = null;

                try
                {
                    fileContents = System.IO.File.ReadAllBytes(fileName);
                    licenseFileData = new VBPCLicenseFileData();
                    // Convert.ToUInt32 throws on a serial that is not a number, and the catch
                    // below reports it like any other read error.
                    uint SerialNumber = Convert.ToUInt32(vbmc.ConnectedVB.SN);
                    uint ColibriSN = Convert.ToUInt32(((vbX)vbmc.ConnectedVB).ColibriSN);
                    VBPCvbXModuleType MachineType  = (VBPCvbXModuleType)vbmc.ConnectedVB.MinorType;
                    if (licenseFileData.DecodeLicenseFile(fileContents, MachineType, SerialNumber, ColibriSN, ref ErrorReason))
                    {
                        cont = true;
                    }
                    else
                    {
                        DisplayMessage(MessageBoxIcon.Hand,
                            String.Format(
                                Telveria.vbXManager.UI.Language.Language.LicenseFileFailed, 
                                ErrorReason
                            )
                        );
                    }
                }
                catch(Exception ex)
                {
                    DisplayMessage(MessageBoxIcon.Hand,
                        String.Format(
                                Telveria.vbXManager.UI.Language.Language.LicenseFileException, 
                                ex.Message
                            )
                        );
                }
                // The extra prompt appears only for a decoded file that needs the database
                // cleared; Cancel stops the send.
                if (cont && licenseFileData.EmptyDatabaseRequired && DisplayMessage(MessageBoxIcon.Information,
                    "This unlock license file will require the instrument's database to be deleted.\nDo you wish to send this unlock file?", 
                    MessageBoxButtons.OKCancel
                    ) == DialogResult.Cancel)
                {
                    cont = false;
                }

                if (cont)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.Refresh();

                    VBPCCommandList CommandList = new VBPCCommandList(vbmc);
                    CommandList.Login();
                    CommandList.vbXUnlockLicenseData(fileContents);

                    // As throughout this form, a go() result of int.MaxValue is read as success;
                    // the connection is dropped after sending either way.
                    if (CommandList.go() == int.MaxValue)
                    {
                        vbmc.disconnect();
                        DisplayMessage(MessageBoxIcon.Information,
                            Telveria.vbXManager.UI.Language.Language.LicenseSent
                        );
                    }
                    else
                    {
                        vbmc.disconnect();
                        DisplayMessage(MessageBoxIcon.Hand,
                            String.Format(
                                Telveria.vbXManager.UI.Language.Language.LicenseFailed, 
                                vbmc.LastError
                            )
                        );
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Queues login, backup and logout, runs them, and writes the returned bytes to the chosen
        /// file; a null return shows no message.
        /// </summary>
        private void btnCopyDB_Click(object sender, EventArgs e)
        {
            if (vbmc == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            saveDatabaseFile.DefaultExt = MERINO_BACKUP_EXT;
            saveDatabaseFile.Filter = string.Format("Portable Database Backup files (*.{0})|*.{0}", MERINO_BACKUP_EXT);

            DialogResult dr = saveDatabaseFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Refresh();

                VBPCCommandList CommandList = new VBPCCommandList(vbmc);
                CommandList.Login();
                CommandList.BackupDatabase();
                CommandList.Logout();

                if (CommandList.go() == int.MaxValue)
                {
                    // The backup bytes are fetched by command name once go() has succeeded.
                    byte[] returnValue = (byte[])CommandList.GetReturn("BackupDatabase");
                    if (returnValue != null)
                    {
                        try
                        {
                            using (FileStream outStream = new FileStream(saveDatabaseFile.FileName, FileMode.Create))
                            {
                                outStream.Write(returnValue, 0, returnValue.Length);
                            }
                            DisplayMessage(MessageBoxIcon.Information,
                                Telveria.vbXManager.UI.Language.Language.DatabaseCopied
                            );
                        }
                        catch (Exception ex)
                        {
                            DisplayMessage(MessageBoxIcon.Hand, String.Format(
                                Telveria.vbXManager.UI.Language.Language.DatabaseCopyFailed,
                                ex.Message
                            ));
                        }
                    }
                }
                else
                {
                    DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.DatabaseCopyFailed, 
                        vbmc.LastError
                    ));
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Before restoring, extracts VersionInfo.inf from the backup archive, reads its version
        /// and compares it with the unit's software version. Only a VersionCompare result of zero
        /// lets the restore go ahead, after which the connection is dropped.
        /// </summary>
        private void btnOverwriteDB_Click(object sender, EventArgs e)
        {
            if (vbmc == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            openDatabaseFile.DefaultExt = MERINO_BACKUP_EXT;
            openDatabaseFile.Filter = string.Format("Portable Database Backup files (*.{0})|*.{0}", MERINO_BACKUP_EXT);

            DialogResult dr = openDatabaseFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                string fileName = openDatabaseFile.FileName;
                bool cont = false;
                try
                {
                    // A null result means the archive has no version file, so the backup is
                    // rejected as invalid.
                    string File = ZipIF.unzipFile(fileName, "VersionInfo.inf");
                    if (File != null)
                    {
                        string sn;
                        string msg;
                        string version;
                        string INF;
                        string OSVersion;
                        string fileVersion;
                        string fileSn;
                        // The unit's serial number and version come from the connected unit, for
                        // both the comparison and the message.
                        sn = vbmc.ConnectedVB.SN;
                        version = ((Telveria.Protocol.VBPC.vbX)vbmc.ConnectedVB).SoftwareVersion;
                        getInf(File, out INF, out fileVersion, out fileSn, out OSVersion);

                        // The extracted file is deleted as soon as it has been read; a failed
                        // delete is ignored.
                        try { System.IO.File.Delete(File); }
                        catch { }

                        if (Telveria.Common.IO.ResourceHelper.VersionCompare(version, fileVersion, 2) != 0)
                        {
                            msg = string.Format(Telveria.vbXManager.UI.Language.Language.IncompatibleVersions,
                                fileSn,
                                fileVersion,
                                sn,
                                version
                                );
                            DisplayMessage(MessageBoxIcon.Stop, msg, 
                                Telveria.vbXManager.UI.Language.Language.IncompatibleVersionsCaption 
                            );
                        }
                        else
                        {
                            cont = true;
                        }
                    }
                    else
                    {
                        DisplayMessage(MessageBoxIcon.Hand,
                            Telveria.vbXManager.UI.Language.Language.InvalidDatabase
                        );
                    }
                }
                catch (Exception x)
                {
                    DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.DatabaseRestoreFailed, 
                        x.Message
                    ));
                }


                if (cont)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.Refresh();

                    VBPCCommandList CommandList = new VBPCCommandList(vbmc);
                    CommandList.Login();
                    CommandList.RestoreDatabase(fileName);

                    if (CommandList.go() == int.MaxValue)
                    {
                        vbmc.disconnect();
                        DisplayMessage(MessageBoxIcon.Information,
                            Telveria.vbXManager.UI.Language.Language.DatabaseCopied
                        );
                    }
                    else
                    {
                        vbmc.disconnect();
                        DisplayMessage(MessageBoxIcon.Hand, String.Format(
                            Telveria.vbXManager.UI.Language.Language.DatabaseCopyFailed, 
                            vbmc.LastError
                        ));
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Queues SyncTime alone and reports either success or vbmc.LastError.
        /// </summary>
        private void btnSynchronizeTime_Click(object sender, EventArgs e)
        {
            if (vbmc == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            VBPCCommandList CommandList = new VBPCCommandList(vbmc);
            CommandList.SyncTime();

            if (CommandList.go() == int.MaxValue)
            {
                DisplayMessage(MessageBoxIcon.Information, Telveria.vbXManager.UI.Language.Language.SyncSuccess);
            }
            else
            {
                DisplayMessage(MessageBoxIcon.Information, 
                    String.Format(Telveria.vbXManager.UI.Language.Language.SyncFailed, 
                        vbmc.LastError
                    ));
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Without a connection, a temporary one is opened behind a progress message and the
        /// capture window is shown modeless. With a connection, the capture window gets vbmc and
        /// runs modally; the form then drops its reference and re-registers the locate callback, so
        /// Located opens a fresh connection.
        /// </summary>
        private void BtnScreenCapture_Click(object sender, EventArgs e)
        {
            if (ActiveUnit != null)
            {
                string ScreenCaptureCaption = ((Telveria.Protocol.VBPC.vbUnit)ActiveUnit).SN;
                if (vbmc == null)
                {
                    ContinuousProgress.Message("Connecting to Instrument " +  ScreenCaptureCaption);
                    Telveria.Protocol.VBPC.Network.VBPCIF tempIF = new Telveria.Protocol.VBPC.Network.VBPCIF();
                    if (tempIF.connect(ScreenCaptureCaption, true))
                    {
                        ContinuousProgress.MessageClose();
                        Telveria.vbXComms.UI.vbXScreenCapture sc = new Telveria.vbXComms.UI.vbXScreenCapture(tempIF, true);
                        sc.Show();
                    }
                    else
                    {
                        ContinuousProgress.MessageClose();
                        DisplayMessage(MessageBoxIcon.Information,
                            String.Format(
                                Telveria.vbXManager.UI.Language.Language.ConnectionFailed, 
                                tempIF.LastError
                            )
                        );
                    }
                }
                else
                {
                    Telveria.vbXComms.UI.vbXScreenCapture sc = new Telveria.vbXComms.UI.vbXScreenCapture(vbmc, true);
                    sc.ShowDialog();
                    vbmc = null;
                    VBPCBroadcastIF.LocateRemove(locateEvent);
                    locateEvent = VBPCBroadcastIF.Locate(serial_number, new VBPCBroadcastIF.BroadcastLocateUnit(Located));
                }

            }
        }

        /// <summary>
        /// Requires VBPCBroadcastIF.Get to find the unit, fills ActiveUnit when it is empty, and
        /// runs the flashing dialog modally with the current connection, flash directory and
        /// version string. The chosen directory is kept for the output XML, and the form closes
        /// when flashing took place.
        /// </summary>
        private void btnProflash_Click(object sender, EventArgs e)
        {
            vbUnit unit = VBPCBroadcastIF.Get(serial_number);

            vbX vb = null;

            if (unit is vbX)
            {
                vb = unit as vbX;
            }

            if (ActiveUnit == null)
            {
                ActiveUnit = vb;
            }

            if (vb == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // proflashGUI is set for the length of the dialog so Located and UnitConnected can
            // pass it a new or null connection.
            proflashGUI = new ProflashGUI(vbmc, ActiveUnit, proflashDir, ascentVersion);
            proflashGUI.ShowDialog();

            proflashDir = proflashGUI.ProflashDir;

            bool DidProflash = proflashGUI.DidProflash;

            proflashGUI.Dispose();
            proflashGUI = null;

            Cursor.Current = Cursors.Default;
            if (DidProflash)
            {
                Close();
            }
        }

        /// <summary>
        /// Shared by the resource and help browse buttons: the sender selects .resx or help.*.xml,
        /// and the picked file goes to the matching text box. Both dialogs start from the path in
        /// tbLanguageResource.
        /// </summary>
        private void btnLanguageResource_Click(object sender, EventArgs e)
        {
            if (sender == btnLanguageResource)
            {
                openLanguageFile.DefaultExt = MERINO_LANGUAGE_EXT;
                openLanguageFile.Filter = string.Format("Langauge resource files (*.{0})|*.{0}", MERINO_LANGUAGE_EXT);
                openLanguageFile.FileName = tbLanguageResource.Text;
                DialogResult dr = openLanguageFile.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    tbLanguageResource.Text = openLanguageFile.FileName;
                }
            }
            else
            {
                openLanguageFile.DefaultExt = "xml";
                openLanguageFile.Filter = string.Format("Langauge help files (help.*.xml)|help.*.xml");
                openLanguageFile.FileName = tbLanguageResource.Text;
                DialogResult dr = openLanguageFile.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    tbLanguageResourceHelp.Text = openLanguageFile.FileName;
                }
            }
        }

        /// <summary>
        /// Converts the chosen .resx file to a .resources file with resgen and uploads it for the
        /// culture picked in CompleteLanguageList.
        /// </summary>
        private void btnLanguage_Click(object sender, EventArgs e)
        {

            if (vbmc == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            // The resource path must be set and must exist, and the chosen culture must map to a
            // name, before the converter is looked for.
            if (tbLanguageResource.Text.Length <= 0 || !File.Exists(tbLanguageResource.Text))
            {
                DisplayMessage(MessageBoxIcon.Hand,
                    Telveria.vbXManager.UI.Language.Language.LangFileMissing
                );
                return;
            }

            if (SelectedLangaugeUpdate == null)
            {
                DisplayMessage(MessageBoxIcon.Hand,
                    Telveria.vbXManager.UI.Language.Language.LangNotSelected
                    );
                return;
            }
            // The fixed converter path is tried first, then resgen.exe in the current directory; a
            // fallback that is found is stored so later calls skip the search.
            if (!File.Exists(MERINO_LANGUAGE_RESOURCE_CVT))
            {
                string s = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), MERINO_LANGUAGE_RESOURCE_CVT_MAIN);
                if (!File.Exists(s))
                {
                    DisplayMessage(MessageBoxIcon.Hand,
                        String.Format(
                            Telveria.vbXManager.UI.Language.Language.LangResourceProgram, 
                            System.IO.Directory.GetCurrentDirectory()
                            )
                    );
                    return;
                }
                MERINO_LANGUAGE_RESOURCE_CVT = s;
            }

            string LangResourceFile = tbLanguageResource.Text;

            // The output lies next to the input (C:\lang\de.resx gives C:\lang\de.resources). The
            // old output is deleted first, so its presence afterwards shows that the conversion
            // succeeded.
            string OutFile = System.IO.Path.ChangeExtension(LangResourceFile, ".resources");
            try
            {
                try
                {
                    File.Delete(OutFile);
                }
                catch { }

                Process MyP = new Process();
                MyP.EnableRaisingEvents = false;
                MyP.StartInfo.UseShellExecute = false;
                MyP.StartInfo.RedirectStandardError = true;
                MyP.StartInfo.RedirectStandardOutput = true;
                MyP.StartInfo.CreateNoWindow = true;
                MyP.StartInfo.FileName = MERINO_LANGUAGE_RESOURCE_CVT;
                // The path is quoted so spaces survive; stderr and stdout are kept for the failure
                // message.
                MyP.StartInfo.Arguments = String.Format("\"{0}\"", LangResourceFile);
                MyP.Start();

                string Error = MyP.StandardError.ReadToEnd();
                string StdOut = MyP.StandardOutput.ReadToEnd();

                MyP.Close();

                if (File.Exists(OutFile))
                {
                    VBPCCommandList CommandList = new VBPCCommandList(vbmc);
                    CommandList.Login();
                    CommandList.UpdateLanguage(SelectedLangaugeUpdate, OutFile);
                    CommandList.Logout();

                    if (CommandList.go() == int.MaxValue)
                    {
                        DisplayMessage(MessageBoxIcon.Information,
                            Telveria.vbXManager.UI.Language.Language.LangResourceApplied
                        );
                    }
                    else
                    {
                        DisplayMessage(MessageBoxIcon.Hand,
                            Telveria.vbXManager.UI.Language.Language.LangResourceFailed
                         );
                    }
                }
                else
                {
                    DisplayMessage(MessageBoxIcon.Hand,
                        String.Format(
                            Telveria.vbXManager.UI.Language.Language.LangConvertFailed,
                            MERINO_LANGUAGE_RESOURCE_CVT, LangResourceFile,
                            Error,
                            StdOut
                        )
                    );
                }
            }
            catch (Exception ex)
            {
                DisplayMessage(MessageBoxIcon.Hand,
                    String.Format(
                        Telveria.vbXManager.UI.Language.Language.LangConvertException, 
                        MERINO_LANGUAGE_RESOURCE_CVT, LangResourceFile,
                        ex.Message
                    )
                );
            }
        }

        /// <summary>
        /// Runs the same checks as the resource upload, then convertHelpFile packs the help file
        /// with its index and UpdateHelp sends the package for the selected culture.
        /// </summary>
        private void btnLanguageHelp_Click(object sender, EventArgs e)
        {

            if (vbmc == null)
            {
                DisplayMessage(MessageBoxIcon.Hand, String.Format(
                        Telveria.vbXManager.UI.Language.Language.InstrumentNotFound, 
                        serial_number
                    ));
                return;
            }

            if (tbLanguageResourceHelp.Text.Length <= 0 || !File.Exists(tbLanguageResourceHelp.Text))
            {
                DisplayMessage(MessageBoxIcon.Hand,
                    Telveria.vbXManager.UI.Language.Language.LangFileMissing
                );
                return;
            }

            if (SelectedLangaugeUpdate == null)
            {
                DisplayMessage(MessageBoxIcon.Hand,
                    Telveria.vbXManager.UI.Language.Language.LangNotSelected
                    );
                return;
            }

            string LangResourceFile = tbLanguageResourceHelp.Text;

            try
            {
                string outputHelpFile = convertHelpFile(LangResourceFile);

                if (File.Exists(outputHelpFile))
                {
                    VBPCCommandList CommandList = new VBPCCommandList(vbmc);
                    CommandList.Login();
                    CommandList.UpdateHelp(SelectedLangaugeUpdate, outputHelpFile);
                    CommandList.Logout();

                    if (CommandList.go() == int.MaxValue)
                    {
                        DisplayMessage(MessageBoxIcon.Information,
                            Telveria.vbXManager.UI.Language.Language.LangResourceApplied
                        );
                    }
                    else
                    {
                        DisplayMessage(MessageBoxIcon.Hand,
                            Telveria.vbXManager.UI.Language.Language.LangResourceFailed
                        );
                    }
                }
                else
                {
                    DisplayMessage(MessageBoxIcon.Hand,
                        String.Format(
                            Telveria.vbXManager.UI.Language.Language.LangConvertFailed,
                            LangResourceFile, "", "", ""
                        )
                    );
                }
            }
            catch (Exception ex)
            {
                DisplayMessage(MessageBoxIcon.Hand,
                    String.Format(
                        Telveria.vbXManager.UI.Language.Language.LangConvertException, 
                        LangResourceFile, "",
                        ex.Message
                    )
                );
            }

        }



        /// <summary>
        /// Records the cached description, DHCP flag, Ethernet address and flash directory as
        /// update actions; because these are cached values rather than the boxes, unapplied edits
        /// are not recorded. Nothing is recorded without a unit.
        /// </summary>
        private void CreateOutputXml()
        {
            if (ActiveUnit == null) return;
            AddCommandToOutputXml("update", "description", desc);
            AddCommandToOutputXml("update", "dhcp", ethernet_ip_dhcp.ToString());
            AddCommandToOutputXml("update", "address", ethernet_ip);
            AddCommandToOutputXml("update", "proflash_dir", proflashDir);
        }

        /// <summary>
        /// DataChanged also clears the output document, so the actions added afterwards describe
        /// the state after this apply.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (DataChanged())
            {
                ApplyvbXChanges();
            }
            CreateOutputXml();
        }
        /// <summary>
        /// The form stays open when the apply is declined or fails.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (DataChanged())
            {
                if (!ApplyvbXChanges()) return;
            }
            CreateOutputXml();
            Close();
        }

        /// <summary>
        /// Cancel still writes the output XML, reflecting whatever was applied earlier.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CreateOutputXml();
            Close();
        }

        /// <summary>
        /// Copies the help file into a vbxHelp folder under the temp path as
        /// help.&lt;culture&gt;.xml, indexes it, and zips it with its index into
        /// help.&lt;culture&gt;.lzip (for example, help.de.lzip). Old copies are deleted first and
        /// errors are swallowed, so the caller judges success by whether the returned zip exists.
        /// </summary>
        private string convertHelpFile(string orgLangFile)
        {
            string tempDir = Path.Combine(Path.GetTempPath(), "vbxHelp");
            try
            {
                // A failure to create the folder is ignored; the copy below then fails inside its
                // own swallowed try.
                Directory.CreateDirectory(tempDir);
            }
            catch { }
            string helpFile = Path.Combine(tempDir, "help." + SelectedLangaugeUpdate + ".xml");
            string helpZip = Path.Combine(tempDir, "help." + SelectedLangaugeUpdate + ".lzip");

            try { File.Delete(helpZip); }
            catch { }
            try { File.Delete(helpFile); }
            catch { }

            try
            {
                File.Copy(orgLangFile, helpFile);

                indexHelpFile(helpFile);

                zipHelpFiles(helpZip, helpFile);
            }
            catch { }
            return helpZip;
        }

        /// <summary>
        /// Writes a name&lt;TAB&gt;offset line to fileName.idx for each tag that ends its line: a
        /// '&lt;' followed by no '/' or '?' before the next carriage return, with text matching
        /// &lt;name&gt; directly before that CR. Tags named Data, Comments and blank are skipped,
        /// and offsets are byte positions in the file.
        /// </summary>
        private void indexHelpFile(string fileName)
        {
            string indexFileName = fileName + ".idx";
            StreamWriter sw = new StreamWriter(indexFileName);

            FileStream fs = new FileStream(fileName, FileMode.Open);

            try
            {
                // The name may contain no whitespace, and the closing '>' must sit directly before
                // the CR.
                System.Text.RegularExpressions.Regex header = new System.Text.RegularExpressions.Regex(
                    @"\<(?<tablename>\S*)\>\r",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                System.Text.RegularExpressions.Match m;


                // Reads 1024-byte blocks. Stage 0 looks for '<'; stage 1 runs until a '/' or '?'
                // (which drops the candidate) or a CR (which tests the collected bytes).
                byte[] buffer = new byte[1024];
                int bytesRead;
                int index = 0;
                int lastHeaderOffset = -1;
                int stage = 0;
                int end;
                string convertedString;
                long bytePosition = 0;

                while ((bytesRead = fs.Read(buffer, index, 1024 - index)) > 0)
                {
                    bytesRead += index;
                    index = 0;

                    while (index < bytesRead)
                    {
                        switch (stage)
                        {
                            case 0:
                                if (buffer[index] == '<')
                                {
                                    stage++;
                                    lastHeaderOffset = index;
                                }
                                break;
                            // A closing tag, or a line such as <a>x</a> that holds a '/' before
                            // its CR, is dropped at the '/'.
                            case 1:
                                if (buffer[index] == '/' || buffer[index] == '?')
                                {
                                    lastHeaderOffset = -1;
                                    stage = 0;
                                    break;
                                }
                                else if (buffer[index] == 13)
                                {
                                    // end counts the bytes from '<' through the CR; for example,
                                    // '<' at 10 and CR at 17 gives 8 bytes, "<Table>\r".
                                    end = index - lastHeaderOffset + 1;

                                    convertedString = System.Text.Encoding.UTF8.GetString(buffer, lastHeaderOffset, end);
                                    m = header.Match(convertedString);
                                    if (m.Success)
                                    {
                                        string name = m.Groups["tablename"].Value;
                                        if (name != "Data" && name != "Comments" && name != "blank")
                                        {
                                            // bytePosition is the file offset of buffer[0], so
                                            // adding the in-buffer offset gives the tag's offset
                                            // in the file.
                                            sw.WriteLine(name + "\t" + (bytePosition + lastHeaderOffset));
                                        }
                                    }
                                    lastHeaderOffset = -1;
                                    stage = 0;
                                }
                                break;
                        }
                        index++;
                    }
                    index = 0;

                    // A tag still open at the end of a block is copied to the front of the buffer,
                    // and the next read appends after it: '<' at 1020 copies 4 bytes, index
                    // becomes 4, and bytePosition becomes that '<' offset in the file. Stage
                    // restarts at 0 so the copied '<' is found again; a tag that starts at offset
                    // 0 is not carried.
                    if (lastHeaderOffset != -1 && lastHeaderOffset != 0)
                    {
                        index = 0;
                        while (lastHeaderOffset < bytesRead)
                        {
                            buffer[index++] = buffer[lastHeaderOffset++];
                        }
                        stage = 0;
                    }
                    // After a full first read of 1024 bytes with nothing carried, fs.Position is
                    // 1024, so bytePosition is 1024.
                    bytePosition = fs.Position - index;
                }
            }
            catch { }

            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Replaces the zip with one holding the help file and its index under their bare file
        /// names, then deletes the index; errors are swallowed.
        /// </summary>
        private void zipHelpFiles(string zipFile, string langFile)
        {
            try { File.Delete(zipFile); }
            catch { }
            try
            {
                MyLZip zip = new MyLZip(zipFile, FileMode.Create, null);

                zip.Add(langFile, Path.GetFileName(langFile));
                zip.Add(langFile + ".idx", Path.GetFileName(langFile) + ".idx");

                zip.Dispose();
            }
            catch { }

            try { File.Delete(langFile + ".idx");}
            catch { }
        }

        /// <summary>
        /// Writes a string to a fixed file, opens that file with the shell's associated program,
        /// waits for the program to exit and deletes the file; an argument of any other type does
        /// nothing.
        /// </summary>
        private void ShowXMLFile(Object Data)
        {
            if (Data is string)
            {
                string FileName = "c:\\junk.xml";
                string XML = (string)Data;

                try
                {
                    Process P = new Process();
                    P.StartInfo.UseShellExecute = true;

                    try
                    {
                        File.WriteAllLines(FileName, new string[] { XML });
                    }
                    catch { }
                    P.StartInfo.FileName = Path.GetFileName(FileName);
                    P.StartInfo.WorkingDirectory = Path.GetDirectoryName(FileName);
                    P.Start();
                    P.WaitForExit();
                }
                catch { }

                try
                {
                    File.Delete(FileName);
                }
                catch { }
            }
        }
    }
}
