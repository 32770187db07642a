/*
 * Shows a dialog that lists the devices of one type known to `VBPCBroadcastIF` in a grid. The user
 * picks one or more rows, connected over Ethernet or serial, or types an IP address. The choice
 * becomes an XML string in `OutputXml`, and the dialog closes with `DialogResult.OK`. Broadcast
 * change events and a one-shot thread timer only raise a flag in `UpdateCount`. A one-second UI
 * timer consumes that flag and merges the current unit list into the grid's `DataTable`. An
 * optional input XML can preselect a serial port and a target serial number. Closing the form
 * stops the timer and unsubscribes from the broadcast event.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.Threading;

using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using VBPCCommonTypes = Telveria.Common.Defines;
using Telveria.Common.XML;
using Telveria.Common.Data;

namespace Telveria.vbXManager
{
    public partial class AddOnlineForm : Form
    {
        /// <summary>
        /// These names serve both as `DataTable` column names and as grid column keys.
        /// `vbxRealUpdate` also writes cells by position 0 to 4, so the order in which the columns
        /// are added must stay Serial, IP, Location, IsConnected, Type.
        /// </summary>
        private const string cnSerial = "Serial_Number";
        private const string cnIP = "IP_Address";
        private const string cnLocation = "Location";
        private const string cnConnected = "IsConnected";
        private const string cnType = "Type";
        /// <summary>
        /// Serial number to match when rows are rebuilt, compared without regard to case. It is set
        /// from the input XML's "serialno" element and again whenever the grid selection changes.
        /// </summary>
        private string TargetSN;
        /// <summary>
        /// Indexed by `(int)DeviceType`, both for the filter label and for the Type column text, so
        /// every `DeviceType` used here must have an integer value from 0 to 2.
        /// </summary>
        private string[] SADeviceType = new string[] { "vbOnline", "Ranger Station", "Ranger Sensor" };

        /// <summary>
        /// Backs `dataGridView1`. Its primary key on the serial column lets repeated refreshes
        /// update existing rows instead of adding duplicates.
        /// </summary>
        DataTable table;

        /// <summary>
        /// Index, in the latest unit array, of the unit whose serial matches `TargetSN`, or -1 when
        /// none matches. It is reset at the start of every rebuild.
        /// </summary>
        private int selectedSN = -1;
        private DeviceType deviceFilter;
        private string sDeviceFilter;

        private System.Windows.Forms.Timer _realUpdateTimer;

        // Update Outpulled from the Dispatch timer
        int UpdateCount = 0;

        /// <summary>
        /// Holds "&lt;data&gt;…&lt;/data&gt;" once a device is appended, and stays empty when
        /// nothing has been chosen.
        /// </summary>
        private System.Text.StringBuilder outputXml = new System.Text.StringBuilder();

        /// <summary>
        /// The steps run in this order: fill the port list, read the input XML (which can select a
        /// port), build the table and grid, start the timers, subscribe to broadcasts, then fill
        /// the text placeholders.
        /// </summary>
        public AddOnlineForm(string inputxml, DeviceType deviceFilter)
        {
            Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            InitializeComponent();
            this.deviceFilter = deviceFilter;


            outputXml.Length = 0;
            SerialComPort.Items.Clear();

            // Lists the serial port names present on this machine. The first one is preselected so
            // `SelectedItem` has a value whenever at least one port exists.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string p in ports)
            {
                SerialComPort.Items.Add(p);
            }
            if (SerialComPort.Items.Count > 0)
            {
                SerialComPort.SelectedIndex = 0;
            }

            //DPS Addition start
            if (inputxml != null && inputxml.Length > 0)
            {
                // The value used is the `Title` of the last Enter label seen just before an Exit
                // label named "serialport" or "serialno". Any other kind of label in between
                // clears the remembered one, so only that Enter-then-Exit pattern sets a value.
                MyXML inputXML = new MyXML(inputxml);
                Telveria.Common.XML.Label e;
                Telveria.Common.XML.Label stackItemIndex = null;

                for (e = inputXML.Next(); e != null; e = inputXML.Next())
                {
                    switch (e.ElementType)
                    {
                        case XMLMode.Enter:
                            stackItemIndex = e;
                            break;
                        case XMLMode.Exit:
                            if (stackItemIndex != null)
                            {
                                switch (e.Title.ToLower())
                                {
                                    case "serialport":
                                        SerialComPort.SelectedItem = stackItemIndex.Title;
                                        break;
                                    case "serialno":
                                        TargetSN = stackItemIndex.Title;
                                        break;
                                }
                            }
                            break;
                        default:
                            stackItemIndex = null;
                            break;
                    }
                }
            }
            //DPS Addition end

            table = new DataTable();
            table.Columns.Add(new DataColumn(cnSerial, typeof(string)));
            table.Columns.Add(new DataColumn(cnIP, typeof(string)));
            table.Columns.Add(new DataColumn(cnLocation, typeof(string)));
            table.Columns.Add(new DataColumn(cnConnected, typeof(string)));
            table.Columns.Add(new DataColumn(cnType, typeof(string)));
            // `LoadDataRow` in `vbxRealUpdate` finds rows by this key, so each serial number
            // occupies exactly one row.
            this.table.PrimaryKey = new DataColumn[] { table.Columns[cnSerial] };
            // Mono binds a grid again, with new columns, when it makes the grid's window: made before the columns are set up
            IntPtr gridWindow = dataGridView1.Handle;
            this.dataGridView1.DataSource = this.table;
            this.dataGridView1.Columns[cnSerial].HeaderText = "Serial Number";
            this.dataGridView1.Columns[cnSerial].ReadOnly = true;
            this.dataGridView1.Columns[cnIP].HeaderText = "Address";
            this.dataGridView1.Columns[cnIP].ReadOnly = true;
            this.dataGridView1.Columns[cnLocation].HeaderText = cnLocation;
            this.dataGridView1.Columns[cnLocation].ReadOnly = true;
            this.dataGridView1.Columns[cnConnected].Visible = false;
            this.dataGridView1.Columns[cnType].HeaderText = cnType;
            this.dataGridView1.Columns[cnType].ReadOnly = true;

            // For an 800-pixel-wide grid, Serial and Address get 200 each. If Location is 100
            // wide, Type gets 800 − 200 − 200 − 100 = 300.
            dataGridView1.Columns[cnSerial].Width = dataGridView1.ClientSize.Width / 4;
            dataGridView1.Columns[cnIP].Width = dataGridView1.ClientSize.Width / 4;
            dataGridView1.Columns[cnType].Width = dataGridView1.ClientSize.Width - dataGridView1.Columns[cnSerial].Width - dataGridView1.Columns[cnIP].Width - dataGridView1.Columns[cnLocation].Width;


            // The constructor that takes only a callback passes the timer itself as the state,
            // which `TimerProc` disposes. A due time of 100 ms with a period of 0 fires it once,
            // raising the flag so the first UI tick fills the grid even if no broadcast change
            // arrives.
            System.Threading.Timer t = new System.Threading.Timer(new TimerCallback(TimerProc));
            t.Change(100, 0);

            // The grid is touched only from this UI-thread tick. Broadcast notifications do
            // nothing but set `UpdateCount`.
            _realUpdateTimer = new System.Windows.Forms.Timer();
            _realUpdateTimer.Interval = 1000;
            _realUpdateTimer.Tick += new EventHandler(_realUpdateTimer_Tick);
            _realUpdateTimer.Start();

            // Removed again in `AddMerinoForm_FormClosing`. Removing a new delegate with the same
            // target and method detaches this one.
            VBPCBroadcastIF.OnBroadCastChange += new VBPCBroadcastIF.BroadcastChange(vbxUpdate);

            // The label for the filter fills the `{0}` placeholders in the texts set by the
            // designer, for example "Ranger Station" for `DeviceType.RangerStation`.
            sDeviceFilter = SADeviceType[(int)deviceFilter];

            LMainMessage.Text = String.Format(LMainMessage.Text, sDeviceFilter);
            btnAddSelectedVb7.Text = String.Format(btnAddSelectedVb7.Text, sDeviceFilter);
            Text = String.Format(Text, sDeviceFilter);

            GBSelectedType.Text = String.Format(GBSelectedType.Text, sDeviceFilter);

            //会导致COM口无法识别问题
            if (deviceFilter != DeviceType.Online)
            {
                // For device types other than Online, all serial controls are disabled, including
                // every child of `SerialGroup`.
                SetControlEnabled(radioSerial, false);
                SetControlEnabled(SerialGroup, false);

                SetControlEnabled(BtnScanSerial, false);
            }

            this.Focus();
        }

        /// <summary>
        /// Sets the control itself, then walks its children. A child that has children of its own
        /// is handled recursively, and a leaf is set directly, so every descendant ends up with the
        /// same `Enabled` value.
        /// </summary>
        private void SetControlEnabled(Control control, bool value)
        {
            control.Enabled = value;
            foreach (Control item in control.Controls)
            {
                if (item.Controls.Count > 0)
                    SetControlEnabled(item, value);
                else
                    item.Enabled = value;
            }
        }

        /// <summary>
        /// Empty when no device was appended; otherwise a string such as
        /// "&lt;data&gt;&lt;device&gt;…&lt;/device&gt;&lt;/data&gt;". The caller reads it after the
        /// dialog closes.
        /// </summary>
        public string OutputXml
        {
            get { return this.outputXml.ToString(); }
        }

        /// <summary>
        /// Start the OutputXML string by clearing it out
        /// </summary>
        public void StartXML()
        {
            this.outputXml.Length = 0;

        }

        /// <summary>
        /// Appends the closing tag only when something was written, so an empty result stays empty
        /// instead of becoming a lone "&lt;/data&gt;".
        /// </summary>
        public void EndXML()
        {

            if (this.outputXml.Length > 0)
            {
                this.outputXml.Append("</data>");
            }


        }

        /// <summary>
        /// Append Information into the OutputXML based on a serial number
        /// </summary>
        /// <param name="serialNo">Serial Number</param>
        /// <param name="portName">COM Port</param>
        public void AppendXMLForSerial(string serialNo, string portName, string baudrate)
        {
            // The first device appended opens the `<data>` element.
            if (this.outputXml.Length == 0)
            {
                this.outputXml.Append("<data>");
            }
            // On an empty buffer, ("123", "COM3", "9600") gives
            // "<data><device><serial>123</serial><serialport>COM3</serialport><baudrate>9600</baudrate></device>".
            outputXml.AppendFormat("<device><serial>{0}</serial><serialport>{1}</serialport><baudrate>{2}</baudrate></device>",
                serialNo, portName, baudrate);
        }

        /// <summary>
        /// Append Information into the OutputXML based on an IP address
        /// </summary>
        /// <param name="serialNo">Serial Number</param>
        /// <param name="IP">IP Address</param>
        public void AppendXMLForEthernet(string serialNo, string IP)
        {
            if (this.outputXml.Length == 0)
            {
                this.outputXml.Append("<data>");
            }
            outputXml.AppendFormat("<device><serial>{0}</serial><ipaddress>{1}</ipaddress></device>",
                serialNo, IP);
        }

        /// <summary>
        /// Runs once on a thread-pool thread, 100 ms after construction.
        /// </summary>
        void TimerProc(object state)
        {
            // The state object is the Timer object.
            System.Threading.Timer t = (System.Threading.Timer)state;
            t.Dispose();
            // Skip the update it's queued this is just to populate
            // after all the updates have finished
            vbxUpdate();
        }

        /// <summary>
        /// This is both the broadcast handler and the timer's target. Several calls between two UI
        /// ticks collapse into a single rebuild.
        /// </summary>
        void vbxUpdate()
        {
            // Knowing that the byref version of CompareExchange returns the original value, if we set
            // IDLE (0) to USED (1) and get IDLE (0) back. UpdateCount will not be set back to IDLE(0)
            // and will block other threads. At that point we can update :o)
            Interlocked.CompareExchange(ref UpdateCount, 1, 0);
        }

        void _realUpdateTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer keeps a slow rebuild from overlapping the next tick. The
            // `finally` restarts it even when the rebuild throws, and the empty `catch` discards
            // such exceptions so updates keep running.
            _realUpdateTimer.Stop();
            try
            {
                try
                {
                    // Atomically swaps 1 for 0. Only a pending flag leads to a rebuild, and a
                    // change that arrives during the rebuild sets the flag again for the next
                    // tick.
                    if (Interlocked.CompareExchange(ref UpdateCount, 0, 1) == 1)
                    {
                        // If we are here then there is work to be done.
                        // as we set UpdateCount to IDLE (0) there will never be a case where UpdateCount
                        // will be greater than 1
                        vbxRealUpdate();
                    }
                }
                catch { }
            }
            finally
            {
                _realUpdateTimer.Start();
            }
        }

        /// <summary>
        /// Takes the unit list that matches `deviceFilter` and merges each unit into the table by
        /// serial number. Rows are only added or updated here; none are removed.
        /// </summary>
        void vbxRealUpdate()
        {

            vbUnit[] vbunits = null;
            switch (deviceFilter)
            {
                case DeviceType.Online:
                    vbunits = VBPCBroadcastIF.vbOnlineList;
                    break;
                case DeviceType.RangerStation:
                    vbunits = VBPCBroadcastIF.RangerStationList;
                    break;
                case DeviceType.Ranger:
                    vbunits = VBPCBroadcastIF.RangerList;
                    break;
            }

            lock (this.table)
            {
                selectedSN = -1;
                // Suspends notifications and constraint checks during the bulk merge.
                // `EndLoadData` in the `finally` turns them back on even if a unit throws.
                this.table.BeginLoadData();
                DataRow updateRow = null;
                int currentDisplayedRow;
                // Saves the top visible row so the grid can scroll back there after the merge. -1
                // marks an empty grid.
                if (this.dataGridView1.RowCount > 0)
                {
                    currentDisplayedRow = this.dataGridView1.FirstDisplayedScrollingRowIndex;
                }
                else
                {
                    currentDisplayedRow = -1;
                }
                try
                {
                    for (int r = 0; r < vbunits.Length; r++)
                    {
                        string[] vsRow = { "", "", "", "", "" };
                        vsRow[0] = vbunits[r].SN;
                        if ((TargetSN != null) && (String.Compare(TargetSN, vbunits[r].SN, true) == 0))
                        {
                            selectedSN = r;
                        }
                        VBPCCommonTypes.VBPCIpAddress[] ipList = vbunits[r].Network;
                        // `ConnectedNetwork` indexes `Network`. When it is out of range, the
                        // Address and Location cells stay empty.
                        if (vbunits[r].ConnectedNetwork < ipList.Length)
                        {
                            //如果存在双网卡的时候,需要特殊处理才能连接
                            if (!vbunits[r].ComInterface && vbunits[r].ComInfo != null)
                            {
                                vsRow[1] = ipList[vbunits[r].ConnectedNetwork].IPAddress + "/" + vbunits[r].ComInfo.IPAddress;
                            }
                            else
                            {
                                vsRow[1] = ipList[vbunits[r].ConnectedNetwork].IPAddress;
                            }

                            // The Location text comes from the first interface flag set, in this
                            // priority: USB direct, then USB RNDIS, then COM port, then plain
                            // Network.
                            if (ipList[vbunits[r].ConnectedNetwork].USBDirectInterface)
                            {
                                vsRow[2] = "USB";
                            }
                            else if (ipList[vbunits[r].ConnectedNetwork].USBRndisInterface)
                            {
                                vsRow[2] = "USB RNDIS";
                            }
                            else if (ipList[vbunits[r].ConnectedNetwork].ComInterface)
                            {
                                vsRow[2] = "COM Port";
                            }
                            else
                            {
                                vsRow[2] = "Network";
                            }
                        }

                        // Every unit in the list is marked connected. The column is hidden in the
                        // grid.
                        vsRow[3] = "true";

                        // SA units show "Ranger Sensor" and station units show "Ranger Station";
                        // all others show their `Module` text. The Type column's index is 4
                        // because of the order in which columns are added.
                        if (vbunits[r].MajorType == VBPCCommonTypes.InstrumentTypeMajor.iFmInstrumentSA)
                        {
                            vsRow[this.dataGridView1.Columns[cnType].Index] = SADeviceType[(int)DeviceType.Ranger];
                        }
                        else if (vbunits[r].MajorType == VBPCCommonTypes.InstrumentTypeMajor.iFmInstrumentStation)
                        {
                            vsRow[this.dataGridView1.Columns[cnType].Index] = SADeviceType[(int)DeviceType.RangerStation];
                        }
                        else
                        {
                            vsRow[this.dataGridView1.Columns[cnType].Index] = vbunits[r].Module;
                        }

                        // Returns the row with this serial, creating it if needed. A new row's
                        // other cells are `DBNull`, whose `ToString` is empty, so empty values are
                        // not written. Every cell is written only when its text differs, which
                        // avoids needless change events.
                        updateRow = this.table.LoadDataRow(new Object[] { vsRow[0] }, LoadOption.OverwriteChanges);
                        if (vsRow[1] != updateRow[1].ToString())
                        {
                            updateRow[1] = vsRow[1];
                        }
                        if (vsRow[2] != updateRow[2].ToString())
                        {
                            updateRow[2] = vsRow[2];
                        }
                        if (vsRow[3] != updateRow[3].ToString())
                        {
                            updateRow[3] = vsRow[3];
                        }
                        if (vsRow[4] != updateRow[4].ToString())
                        {
                            updateRow[4] = vsRow[4];
                        }

                    }
                }
                finally
                {
                    this.table.EndLoadData();
                    // The saved scroll position is restored only if that row still exists.
                    if (this.dataGridView1.RowCount > currentDisplayedRow && currentDisplayedRow > -1)
                    {
                        this.dataGridView1.FirstDisplayedScrollingRowIndex = currentDisplayedRow;
                    }
                }
            }



        }


        /// <summary>
        /// User triggered event for closing the Add form
        /// Releases the locate headers and closes down the timers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMerinoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Stop the Listeners
            _realUpdateTimer.Stop();
            // Stops and disposes the UI timer. Unsubscribing then keeps broadcast changes from
            // reaching this form after it closes.
            _realUpdateTimer.Dispose();
            VBPCBroadcastIF.OnBroadCastChange -= new VBPCBroadcastIF.BroadcastChange(vbxUpdate);
        }


        /// <summary>
        /// Forces focus to the control when the form is shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMerinoForm_Shown(object sender, EventArgs e)
        {
            //Ensure that it has focus when it is shown, 
            //otherwise in some cases it has opened 
            //behind the Manager form (in Forms mode).

            dataGridView1.Focus();
            // Forces an immediate repaint after focusing the grid.
            this.Update();
        }

        /// <summary>
        /// Calback for the Locate Merino Command
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="locate"></param>
        private void Located(vbUnit unit, vbXLocate locate)
        {
            // The locate request is removed first, whatever the result. A null unit means nothing
            // answered at that address. On "Yes", the output holds a single Ethernet entry with
            // `unit.IP` as given, with no port added.
            VBPCBroadcastIF.LocateRemove(locate);
            if (unit == null)
            {
                MessageBox.Show(String.Format("No {0} was found at IP address {1}", sDeviceFilter, locate.SerialNumberIP));
            }

            else
            {
                string sMessage = String.Format("Found {0}[#{1}] at IP address {2}.\r\n\r\nDo you want to add it to Ascent?", sDeviceFilter, unit.SN, unit.IP);
                DialogResult result = MessageBox.Show(sMessage, "Confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    StartXML();
                    AppendXMLForEthernet(unit.SN, unit.IP);
                    EndXML();
                    DialogResult = DialogResult.OK;
                    this.Close();
                }

            }

        }


        #region Control Events
        private void BtnScanSerial_Click(object sender, EventArgs e)
        {
            // A false return means the serial ports could not be taken. The user is told, and
            // nothing else changes.
            bool ret = VBPCBroadcastIF.StartvbOnlineSerial();
            if (!ret)
            {
                MessageBox.Show("Serial Ports are locked please try again later", "Serial Ports", MessageBoxButtons.OK);
                return;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Builds `OutputXml` from the chosen mode. "Selected" plus Ethernet writes every selected
        /// row. "Selected" plus Serial writes only the first selected row. "Manual" writes the
        /// typed address.
        /// </summary>
        private void btnAddSelectedVb7_Click(object sender, EventArgs e)
        {
            string IP = "";
            string SN = "";

            // The baud rate written is always the first entry in the `BaudRate` list.
            string BaudRateStr = (string)BaudRate.Items[0];
            string Port = RemotePort.Text;

            // Clears any earlier output. A validation failure returns early with the buffer empty
            // and the form still open.
            StartXML();

            if (radioSelected.Checked)
            {
                if (radioEthernet.Checked)
                {
                    if (dataGridView1.SelectedRows.Count > 0)
                    {
                        for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                        {
                            SN = (string)dataGridView1.SelectedRows[i].Cells[cnSerial].Value;
                            IP = (string)dataGridView1.SelectedRows[i].Cells[cnIP].Value;
                            string[] tempIP = IP.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                            IP = tempIP[0];

                            vbUnit unit = VBPCBroadcastIF.Get(SN);
                            if (unit != null)
                            {
                                VBPCCommonTypes.VBPCIpAddress tmpNetwork = unit.Network[unit.ConnectedNetwork];

                                AppendXMLForEthernet(SN, tmpNetwork.IPAddress + ":" + tmpNetwork.Port);
                            }
                            else
                            {
                                AppendXMLForEthernet(SN, IP + ":10001");
                            }

                        }
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Please select a {0} first", sDeviceFilter), "No Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (radioSerial.Checked)
                {
                    //just for now support connections only with a single
                    //serial number, may be tweaked later.
                    if (dataGridView1.SelectedRows.Count > 0)
                    {
                        SN = (string)dataGridView1.SelectedRows[0].Cells[cnSerial].Value;
                        string comPort = (string)SerialComPort.SelectedItem;
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Please select a {0} first", sDeviceFilter), "No Selection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    // Serial output pairs the first selected row's serial number with the port
                    // chosen in the combo box.
                    AppendXMLForSerial(SN, (string)SerialComPort.SelectedItem, BaudRateStr);

                }

            }
            else if (radioManual.Checked)
            {
                IP = IPBox.Text;
                if (!RegExHelper.IsValidIPAddress(IP))
                {
                    MessageBox.Show("Please enter Valid IP Address", "Invalid IP Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AppendXMLForEthernet(SN, IP + ":" + Port);
            }
            // When neither mode writes anything, `EndXML` leaves the output empty while the dialog
            // still closes with OK.
            this.EndXML();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Asks the broadcast interface to check its units. This form changes only when the
            // broadcast change event sets the update flag.
            VBPCBroadcastIF.PreformvbUnitCheck();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // The click handler ignores its arguments, so a selection changed by keyboard updates
            // the transport options the same way a click does.
            dataGridView1_CellMouseClick(sender, null);
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double click acts like pressing the Add button with the current selection.
            this.btnAddSelectedVb7_Click(null, null);
        }


        /// <summary>
        /// Reads the first selected row to update `TargetSN` and the transport options. An address
        /// containing "COM" selects the matching port and enables serial, and Ethernet stays
        /// enabled only when an IP part precedes the '/'. Any other address disables serial,
        /// switches to Ethernet and can seed `IPBox`.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                TargetSN = (string)dataGridView1.SelectedRows[0].Cells[cnSerial].Value;
                // `Convert.ToString` turns a null or `DBNull` cell into an empty string, so the
                // `Split` and `IndexOf` calls below work for rows without an address.
                string IP = Convert.ToString(dataGridView1.SelectedRows[0].Cells[cnIP].Value);
                string[] tempIP = IP.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                string SN = (string)dataGridView1.SelectedRows[0].Cells[cnSerial].Value;

                int Comfound = IP.IndexOf("COM");
                if (Comfound >= 0)
                {
                    string com = IP.Substring(Comfound);
                    //find the COM port in the serialcomport list
                    for (int x = 0; x < SerialComPort.Items.Count; x++)
                    {
                        string s = (string)SerialComPort.Items[x];
                        if (s == com)
                        {
                            SerialComPort.SelectedIndex = x;
                            break;
                        }
                    }
                    radioSerial.Enabled = true;
                    SerialGroup.Enabled = true;
                    if (tempIP.Length > 1)
                    {
                        radioEthernet.Enabled = true;
                    }
                    else
                    {
                        // With no IP part, Ethernet cannot be used, so an Ethernet choice is moved
                        // to serial before Ethernet is disabled.
                        if (radioEthernet.Checked)
                        {
                            radioSerial.Checked = true;
                        }
                        radioEthernet.Enabled = false;
                    }
                }
                else
                {
                    radioSerial.Enabled = false;
                    SerialGroup.Enabled = false;
                    if (radioSerial.Checked)
                    {
                        radioEthernet.Checked = true;
                    }
                    radioSerial.Checked = false;
                    radioEthernet.Enabled = true;
                    if (IPBox.Text == "0.0.0.0" && tempIP.Length > 0)
                    {
                        IPBox.Text = tempIP[0];
                    }
                }
            }
        }

        private void radioEthernet_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enables the serial labels only while serial is chosen. `BaudRate` is disabled in both
        /// branches.
        /// </summary>
        private void radioSerial_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSerial.Checked)
            {
                label1.Enabled = true;
                label6.Enabled = true;
                BaudRate.Enabled = false;
            }
            else
            {
                label1.Enabled = false;
                label6.Enabled = false;
                BaudRate.Enabled = false;
            }
        }

        /// <summary>
        /// The IP box and the port field are editable only in manual mode.
        /// </summary>
        private void radioManual_CheckedChanged(object sender, EventArgs e)
        {
            if (radioManual.Checked)
            {
                label3.Enabled = true;
                IPBox.Enabled = true;
                RemotePort.Enabled = true;
            }
            else
            {
                label3.Enabled = false;
                IPBox.Enabled = false;
                RemotePort.Enabled = false;
            }
        }

        /// <summary>
        /// Both branches disable the transport choices first. When "Selected" is checked, the click
        /// handler then re-enables whichever options the selected row's address supports.
        /// </summary>
        private void radioSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSelected.Checked)
            {
                this.radioEthernet.Enabled = false;
                this.radioSerial.Enabled = false;
                this.SerialGroup.Enabled = false;
                this.dataGridView1_CellMouseClick(null, null);
            }
            else
            {
                this.radioEthernet.Enabled = false;
                this.radioSerial.Enabled = false;
                this.SerialGroup.Enabled = false;
            }
        }
        #endregion
    }

}
