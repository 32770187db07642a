using System;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using Telveria.Common.Data;
using Telveria.Common.Defines;
using Telveria.Common.XML;
using Telveria.Common.UI;
using Telveria.Common.Language;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using System.Data;

namespace Telveria.vbXManager
{
    public partial class AddMerinoForm : Form
    {
        public delegate void CmdUSBTestButtons(bool showButton);
        
        StringBuilder outputXml = new StringBuilder();
        
        string TargetSN;
        int selectedSN = -1;
        DataTable table;
        string TargetIP;
        
        /// <summary>
        /// Sets up the new process of connecting to vbxs which are connected to system.
        /// </summary>
        /// <param name="inputxml"></param>
        public AddMerinoForm(string inputxml)
        {
            // Align language between dotNet and Delphi.
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            InitializeComponent();
            //standard setting for USB port
            tbUsbIP.Text = "223.0.0.2";
            outputXml.Length = 0;

            // If the host passed some XML in to us we need to extract the serial number.
            if (inputxml != null && inputxml.Length > 0)
            {
                // Extract the XML so that we know which unit is to be shown as selected.
                MyXML inXML = new MyXML(inputxml);
                Telveria.Common.XML.Label child = inXML.Next();
                Telveria.Common.XML.Label last = null;
                for (; child != null; child = inXML.Next())
                {
                    switch (child.ElementType)
                    {
                        case XMLMode.Start:
                            last = child;
                            break;

                        case XMLMode.Finish:
                            if(last != null && child.Title.ToLower() == "serialno")
                            {
                                TargetSN = last.Title;
                            }
                            break;

                        default:
                            last = null;
                            break;
                    }
                }
            }

            //Purpose: Clear all the existing records in the table, get a record for every existing vbX and add
            //to the table. Also check which row is present as selected.
            
            //Following block of statements add the columns to the tables.
            table = new DataTable();
            DataColumn column =
                   new DataColumn("Serial_Number",
                   System.Type.GetType("System.String"));
            table.Columns.Add(column);
            column =
                   new DataColumn("IP_Address",
                   System.Type.GetType("System.String"));
            table.Columns.Add(column);
            column =
                   new DataColumn("Location",
                   System.Type.GetType("System.String"));
            table.Columns.Add(column);
            column =
                  new DataColumn("IsConnected",
                  System.Type.GetType("System.String"));
            table.Columns.Add(column);

            // Mono binds a grid again, with new columns, when it makes the grid's window: made before the columns are set up
            IntPtr gridWindow = dataGridView1.Handle;
            //Bind xps data grid view to Datatable.
            dataGridView1.DataSource = table;

            // Set the headers of the columns in Xps.
            dataGridView1.Columns["Serial_Number"].HeaderText = "Serial Number";
            dataGridView1.Columns["Serial_Number"].ReadOnly = true;
            dataGridView1.Columns["IP_Address"].HeaderText = "Address";
            dataGridView1.Columns["IP_Address"].ReadOnly = true;
            dataGridView1.Columns["Location"].HeaderText = "Location";
            dataGridView1.Columns["Location"].ReadOnly = true;
            dataGridView1.Columns["IsConnected"].Visible = false;

            // Set the sizes of the columns.
            dataGridView1.Columns["Serial_Number"].Width = dataGridView1.ClientSize.Width/3;
            dataGridView1.Columns["IP_Address"].Width = dataGridView1.ClientSize.Width / 3;
            dataGridView1.Columns["Location"].Width = dataGridView1.ClientSize.Width - dataGridView1.Columns["Serial_Number"].Width -
                dataGridView1.Columns["IP_Address"].Width;

            //This timer is required so that the dialog loads with the list.
            System.Threading.Timer timer = new System.Threading.Timer(new TimerCallback(TimerProc));
            timer.Change(100, 0);
            
            // Instruct the system to tell us if the vbx's change for some reason.
            VBPCBroadcastIF.OnBroadCastChange += vbxUpdate;
            this.Focus();
        }

        /// <summary>
        /// Gives back the required output Xml stream.
        /// </summary>
        public string OutputXml
        {
            get
            {
                return outputXml.ToString();
            }
        }

        /// <summary>
        /// Timer
        /// </summary>
        /// <param name="state"></param>
        private void TimerProc(object state)
        {
            // The state object is the
            // Timer object.
            System.Threading.Timer t = (System.Threading.Timer)state;
            t.Dispose();
            vbxUpdate();
        }

        /// <summary>
        /// Clears the table and adds the records of the vbx2 which are connected to the system.
        /// </summary>
        private void vbxUpdate()
        {
            if (dataGridView1.InvokeRequired)
            {
                dataGridView1.BeginInvoke(new VBPCBroadcastIF.BroadcastChange(vbxUpdate));
                return;
            }

            // Work out which are connected to the system.
            vbX[] vlist = VBPCBroadcastIF.vbXList;

            //Record all the records in table.
            lock (table) 
            {
                // Clear the existing table - if the vb7 is removed.
                selectedSN = -1;
                table.Clear();
                for (int i = 0; i < vlist.Length; i++)
                {
                    //create a row.
                    DataRow row = table.NewRow();

                    // Fill in all the details in the row.
                    row["Serial_Number"] = vlist[i].SN;
                    if (TargetSN != null && string.Compare(TargetSN, vlist[i].SN, true) == 0)
                    {
                        selectedSN = i;
                    }

                    VBPCIpAddress[] list = vlist[i].Network;
                    if (vlist[i].ConnectedNetwork < list.Length)
                    {
                        row["IP_Address"] = VBPCIpAddress.ConvertIpAddress(list[vlist[i].ConnectedNetwork].IP);
                        if (list[vlist[i].ConnectedNetwork].USBDirectInterface)
                        {
                            row["Location"] = "USB";
                        }
                        else if (list[vlist[i].ConnectedNetwork].USBRndisInterface)
                        {
                            row["Location"] = "USB RNDIS";
                        }
                        else
                        {
                            row["Location"] = "Network";
                        }
                    }
                    row["IsConnected"] = "true";

                    //Add the row to the table.
                    table.Rows.Add(row);
                }

                // Select any required row.
                if (selectedSN != -1)
                {
                    dataGridView1.Rows[selectedSN].Selected = true;
                }

                if (!dataGridView1.InvokeRequired)
                {
                    dataGridView1.Update();
                }
            }
        }

        /// <summary>
        /// Once the form is closing remove the event for refreshing the list.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void AddMerinoForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            VBPCBroadcastIF.OnBroadCastChange -= vbxUpdate;
        }

        /// <summary>
        /// 
        /// To codinate the user mechanism we set the focus to the grid and update it.
        /// owise the first speciied vbx will not look like selected.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void AddMerinoForm_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();

            this.Update();
        }

        private void USBTestButtons(bool showButton)
        {
            if (tbUsbIP.InvokeRequired)
            {
                try
                {
                    object[] args = new object[] { showButton };
                    tbUsbIP.BeginInvoke(new CmdUSBTestButtons(USBTestButtons), args);
                }
                catch
                {
                    // Sometimes this fails if the form is closing as this call is generated by a different thread.
                }
                return;
            }

            tbUsbIP.ReadOnly = !showButton;
            tbEthIP.ReadOnly = !showButton;
        }



        /// <summary>
        /// Delegate that is called when the vbX comes back on line.
        /// </summary>
        /// <param name="unit"> The vbX that came on line. </param>
        private void Located(vbUnit unit, vbXLocate locate)
        {
            // Remove the delegate for the locate.
            VBPCBroadcastIF.LocateRemove(locate);
            
            if ( unit == null)
            {
                DisplayMessage("No vbX was found at IP address " + TargetIP + ".");
            }
            else
            {

                // Inform the user that the vbX is now available to them.
                DialogResult dr = MessageBox.Show("Found vbX[#" + unit.SN + "] at IP address " + unit.IP + "." +
                    "\r\n\r\nDo you want to add it to Ascent?", "Confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    // Add onto the xml
                    this.StartXML();
                    this.AppendXMLForEthernet(unit.SN, unit.IP);
                    this.EndXML();

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }

            // Allow users to use USB again.
            this.USBTestButtons(true);
        }

        /// <summary>
        /// If the cancel button is pressed close the dialog.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// if the add vbx button is pressed, we need to check which vbx is selected and then add it accordingly, 
        /// Display error message if no vbx is selected.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void btnAddSelectedVb7_Click(object sender, EventArgs e)
        {

            if ( this.radioSelected.Checked == true)
            {
                string ip = "";
                string serial = "";

                if (this.dataGridView1.SelectedRows.Count != 0)
                {
                    //Add onto the xml
                    this.StartXML();

                    // Process all selected items.
                    for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                    {
                        ip = (string)this.dataGridView1.SelectedRows[i].Cells["IP_Address"].Value;
                        serial = (string)this.dataGridView1.SelectedRows[i].Cells["Serial_Number"].Value;
                        this.AppendXMLForEthernet(serial, ip);
                    }
                    this.EndXML();

                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    this.DisplayMessage("Please select a vbX first.");
                }
            }
            else if ( this.radioUSB.Checked == true)
            {
                //The ip address can be validated against a regex.
                if (!RegExHelper.IsValidIPAddress(this.tbUsbIP.Text))
                {
                    this.DisplayMessage("IP address is not valid.");
                    return;
                }

                TargetIP = tbUsbIP.Text;
                
                // Stop people issuing more requests.
                this.USBTestButtons(false);

                // Check that the usb adaptor is active.
                if (VBPCUSBAdaptor.USBActive == false)
                {
                    this.DisplayMessage("No vbX was found on usb ports.");
                    this.USBTestButtons(true);
                    return;
                }

                // Instruct usb adptor to find new unit at the requested address
                VBPCUSBAdaptor.testUSBIP(this.tbUsbIP.Text, Located, 1000);   //sent a message and wait. 
            }
            else if (this.radioNetwork.Checked == true)
            {
                //The ip address can be validated against a regex.
                if (!RegExHelper.IsValidIPAddress(this.tbEthIP.Text))
                {
                    this.DisplayMessage("Not a valid IP address.");
                    return;
                }

                TargetIP = tbEthIP.Text;

                // Stop people issuing more requests.
                this.USBTestButtons(false);

                // Instruct usb adptor to find new unit at the requested address
                VBPCUSBAdaptor.testNetworkIP(this.tbEthIP.Text, Located, 1000);
            }
        }

        /// <summary>
        /// Force a recheck for any new or removed vbxs.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            VBPCBroadcastIF.PreformvbUnitCheck();
        }

        /// <summary>
        /// sets for the double click on dataGridView and simulate so as to call 'AddVb7' function in the backend.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.btnAddSelectedVb7_Click(null, null);
        }

        /// <summary>
        /// The targeted S/N of the selected vbX that we wish to link to.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dataGridView1.SelectedRows.Count != 0)
            {
                TargetSN = (string)this.dataGridView1.SelectedRows[0].Cells["Serial_Number"].Value;
            }
        }

        /// <summary>
        /// This sets up the event when the radioSelected checkbox is checked.
        /// This statement has been left as a place holder for later use.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void radioSelected_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The following block of statements enables and disables connected items for USB radio option.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void radioUSB_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioUSB.Checked == true)
            {
                this.tbUsbIP.Enabled = true;
                this.label2.Enabled = true;
                this.label6.Enabled = true;
                this.label7.Enabled = true;
            }
            else
            {
                this.tbUsbIP.Enabled = false;
                this.label2.Enabled = false;
                this.label6.Enabled = false;
                this.label7.Enabled = false;
            }
        }

        /// <summary>
        /// The following block of statements enables and disables connected items for network radio option.
        /// </summary>
        /// <param name="sender"> Object that generated the event. </param>
        /// <param name="e"> Details of the event. </param>
        private void radioNetwork_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioNetwork.Checked == true)
            {
                this.tbEthIP.Enabled = true;
                this.label5.Enabled = true;
            }
            else
            {
                this.tbEthIP.Enabled = false;
                this.label5.Enabled = false;
            }
        }

        /// <summary>
        /// Message display.
        ///  </summary>
        /// <param name="message">Actual message.</param>
        private void DisplayMessage(string message)
        {
            MessageBox.Show((message + "  "), "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region Xml Generation

        public void StartXML()
        {
            this.outputXml.Length = 0;
        }

        public void EndXML()
        {
            if (this.outputXml.Length > 0)
            {
                this.outputXml.Append("</data>");
            }
        }

        public void AppendXMLForEthernet(string serialNo, string IP)
        {
            if (this.outputXml.Length == 0)
            {
                this.outputXml.Append("<data>");
            }

            this.outputXml.AppendFormat("<device><serial>{0}</serial><ipaddress>{1}</ipaddress></device>",
                 serialNo, IP);
        }

        #endregion
    }
}
