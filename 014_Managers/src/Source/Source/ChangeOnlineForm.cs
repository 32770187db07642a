/*
 * Shows a dialog for choosing how to reach a unit, over Ethernet (address and port) or over a
 * serial port (port and baud rate), and returns the choice as a small XML string. The constructor
 * fills the controls from the caller's XML. If that XML names a serial number, it also fills them
 * from the unit found by VBPCBroadcastIF.Get, and the Find button repeats that lookup on demand.
 * Pressing the add button builds OutputXml and closes with OK. Cancel leaves OutputXml empty.
 */
using System;
using System.Windows.Forms;
using System.Net;

using Telveria.Common.Language;
using Telveria.Common.UI;
using Telveria.Common.XML;
using Telveria.Common.Defines;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
namespace Telveria.vbXManager
{
    public partial class ChangeOnlineForm : Form
    {
        /// <summary>
        /// Stays null unless the input XML has a serial, serialno or sn entry. While null, the Find
        /// button is hidden and the serial element of the output is written empty.
        /// </summary>
        string TargetSN;
        /// <summary>
        /// Starts empty and is only set by the add button, so a cancelled or closed dialog returns
        /// "".
        /// </summary>
        string outputXml;

        public ChangeOnlineForm(string inputxml)
        {
            outputXml = "";
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            InitializeComponent();
            // Picks the second entry of the baud rate list loaded from resources.
            BaudRate.SelectedIndex = 1;
            if (inputxml != null && inputxml.Length > 0)
            {
                MyXML m = new MyXML(inputxml);
                Telveria.Common.XML.Label node = m.Next();
                Telveria.Common.XML.Label PrevNode = null;
                // Each OPEN node is remembered in PrevNode. A following PCDATA node's Title
                // chooses the setting, and PrevNode's Title supplies the value. Any other node
                // type clears PrevNode, so only data directly after an OPEN node is used.
                while (node != null)
                {
                    switch (node.ElementType)
                    {
                        case XMLMode.OPEN:
                            PrevNode = node;
                            break;
                        case XMLMode.PCDATA:
                            if (PrevNode != null)
                            {
                                switch (node.Title.ToLower())
                                {
                                    case "comport":
                                    case "serialport":
                                        radioEthernet.Checked = false;
                                        radioSerial.Checked = true;
                                        ManualIPGroup.Enabled = false;
                                        SerialGroup.Enabled = true;
                                        SerialComPort.SelectedItem = PrevNode.Title;
                                        StoredComm.Visible = true;
                                        StoredComm.Text = "Stored Port:   " + PrevNode.Title;
                                        break;
                                    case "ipaddress":
                                    case "ip":
                                        radioEthernet.Checked = true;
                                        radioSerial.Checked = false;
                                        ManualIPGroup.Enabled = true;
                                        SerialGroup.Enabled = false;
                                        string[] addr = PrevNode.Title.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (addr.Length > 0)
                                            IPBox.Text = addr[0];
                                        DetectedAddress.Visible = true;
                                        DetectedAddress.Text = "Stored Address: " + PrevNode.Title;
                                        if (addr.Length > 1)
                                            IPPort.Text = addr[1];
                                        break;
                                    case "serialno":
                                    case "serial":
                                    case "sn":
                                        TargetSN = PrevNode.Title;
                                        break;
                                }
                            }
                            break;
                        default:
                            PrevNode = null;
                            break;
                    }
                    node = m.Next();
                }
            }
            // The live unit is consulted only when a serial number was supplied.
            if (TargetSN == null)
                BtnFind.Visible = false;
            else
            {
                vbUnit v = VBPCBroadcastIF.Get(TargetSN);
                if (v != null)
                {
                    foreach (VBPCIpAddress i in v.Network)
                        if (i.ComInterface == true)
                        {
                            if (!radioSerial.Checked)
                                SerialComPort.SelectedItem = i.IPAddress;
                        }
                        else
                            if (!radioSerial.Checked || IPBox.Text == "0.0.0.0")
                                IPBox.Text = i.IPAddress;
                }
            }
        }
        public string OutputXml
        {
            get { return outputXml; }
        }
        /// <summary>
        /// Unlike the constructor, this overwrites both fields with every discovered entry. It then
        /// sets the radio buttons from the unit's ComInterface flag, which also switches the group
        /// boxes through the CheckedChanged handlers.
        /// </summary>
        private void BtnFind_Click(object sender, EventArgs e)
        {
            vbUnit v = VBPCBroadcastIF.Get(TargetSN);
            if (v != null)
            {
                foreach (VBPCIpAddress i in v.Network)
                    if (i.ComInterface == true)
                        SerialComPort.SelectedItem = i.IPAddress;
                    else
                        IPBox.Text = i.IPAddress;
                if (v.ComInterface)
                {
                    radioEthernet.Checked = false;
                    radioSerial.Checked = true;
                }
                else
                {
                    radioEthernet.Checked = true;
                    radioSerial.Checked = false;
                }
            }
            else
                MessageBox.Show("Unable to locate vbOnline " + TargetSN, "No vbOnline", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        private void btnAddSelectedVb7_Click(object sender, System.EventArgs e)
        {
            if (radioEthernet.Checked == true)
            {
                string ip = IPBox.Text;
                try
                {
                    // Used only as a check: any exception from the lookup keeps the dialog open
                    // and writes no output.
                    IPHostEntry o = Dns.GetHostEntry(ip);
                }
                catch
                {
                    MessageBox.Show("Please enter Valid IP Address/Name", "Invalid IP Address", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Writes the address as "ip:port", the same form the constructor splits when the
                // XML is passed back in.
                outputXml = "<data><serial>" + TargetSN + "</serial><ipaddress>" + ip + ":" + IPPort.Text + "</ipaddress></data>";
            }
            else
                if (radioSerial.Checked == true)
                {
                    // If no item is selected these casts yield null, which string concatenation
                    // writes as empty elements.
                    string comPort = (string)SerialComPort.SelectedItem;
                    string baudrate = (string)BaudRate.SelectedItem;
                    outputXml = "<data><serial>" + TargetSN + "</serial><serialport>" + comPort + "</serialport><baudrate>" + baudrate + "</baudrate></data>";
                }
            // Reached even when neither radio is checked, closing with OK and an empty OutputXml.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Radio buttons in one container uncheck each other, so switching modes fires both
        /// handlers. Each one then enables or disables only its own group.
        /// </summary>
        private void radioEthernet_CheckedChanged(object sender, EventArgs e)
        {
            if (radioEthernet.Checked == true)
            {
                ManualIPGroup.Enabled = true;
            }
            else
            {
                ManualIPGroup.Enabled = false;
            }
        }

        private void radioSerial_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSerial.Checked == true)
            {
                SerialGroup.Enabled = true;
            }
            else
            {
                SerialGroup.Enabled = false;
            }
        }
    }
}
