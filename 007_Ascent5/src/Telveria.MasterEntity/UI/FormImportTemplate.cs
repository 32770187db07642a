/*
 * Shows a checklist grid of every folder and machine under one site, lets the user tick machines
 * and add pending new ones, then applies or previews the loaded collection on the ticked machines.
 * Each constructor resolves the site, then Setup fills the labels and calls BuildTable, which
 * rebuilds the grid through the AddRow overloads (site, then folders, then machines and pending
 * new machines). The MachineList and NewMachineList properties read the selection back from the
 * grid, and ApplyTemplate and ReportTemplate turn it into the IDs passed to _LocalMaster. Machines
 * made children only for the run are recorded so they can be cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telveria.Ascent.DAL;

namespace Telveria.MasterEntity.UI
{
    public partial class FormImportTemplate : Form
    {
        /// <summary>
        /// Receives the MachineChange and SavingData events subscribed in Setup, and runs the set,
        /// apply, report and clear calls.
        /// </summary>
        private MasterEntityAPI _LocalMaster;
        private MEMasterCollection _mCollection;
        private AscentDALIF _DALIF;
        private SITE _Site;
        private VBPROFILE _Folder;
        private MACHINE _Machine;

        /// <summary>
        /// Machines entered through the new-machine dialog that do not exist in the database yet;
        /// they live only here until ApplyTemplate creates them and removes them from this list.
        /// </summary>
        private List<NewMachine> _NewMachineList = new List<NewMachine>();

        /// <summary>
        /// Format string with a {0} slot for the machine name; non-null only while
        /// MasterApplyCollection or MasterReportCollection is running, so MachineChange updates the
        /// progress text only during those calls.
        /// </summary>
        private string _ContinuousMessage;

        /// <summary>
        /// Leaves every field unset and never calls InitializeComponent, so no controls are built.
        /// </summary>
        private FormImportTemplate()
        {
        }

        /// <summary>
        /// Site entry point: no folder or machine is known, so _Folder and _Machine stay null and
        /// the first build of the grid ticks nothing.
        /// </summary>
        public FormImportTemplate(MasterEntityAPI localMaster, MEMasterCollection mCollection, AscentDALIF DALIF, SITE site)
        {
            _LocalMaster = localMaster;
            _mCollection = mCollection;
            _DALIF = DALIF;

            _Site = site;

            // Runs before InitializeComponent, so the controls are created after this call has
            // been made.
            Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// Folder entry point: the folder's site reference is loaded on demand, because _Site is
        /// read from it and later drives AddRow.
        /// </summary>
        public FormImportTemplate(MasterEntityAPI localMaster, MEMasterCollection mCollection, AscentDALIF DALIF, VBPROFILE folder)
        {
            _LocalMaster = localMaster;
            _mCollection = mCollection;
            _DALIF = DALIF;

            _Folder = folder;
            if (!_Folder.SITEReference.IsLoaded)
            {
                _Folder.SITEReference.Load();
            }
            _Site = _Folder.SITE;

            Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// Machine entry point: walks machine to folder to site, loading each reference if needed,
        /// and keeps _Machine so the first BuildTable ticks this machine.
        /// </summary>
        public FormImportTemplate(MasterEntityAPI localMaster, MEMasterCollection mCollection, AscentDALIF DALIF, MACHINE machine)
        {
            _LocalMaster = localMaster;
            _mCollection = mCollection;
            _DALIF = DALIF;

            _Machine = machine;
            if (!_Machine.VBPROFILEReference.IsLoaded)
            {
                _Machine.VBPROFILEReference.Load();
            }
            _Folder = _Machine.VBPROFILE;
            if (!_Folder.SITEReference.IsLoaded)
            {
                _Folder.SITEReference.Load();
            }
            _Site = _Folder.SITE;

            Telveria.Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            InitializeComponent();
            Setup();
        }

        /// <summary>
        /// Needs a non-null _mCollection for the labels; the event handlers are attached only when
        /// a master API was supplied.
        /// </summary>
        private void Setup()
        {
            if (_LocalMaster != null)
            {
                _LocalMaster.MachineChange += new Telveria.Common.Defines.EventCallBack<string>(MachineChange);
                _LocalMaster.SavingData += new Telveria.Common.Defines.EventCallBack<int>(SavingData);
            }

            TBTemplateName.Text = _mCollection.MasterName;
            TBTPLVersion.Text = _mCollection.ServiceVersion;

            // The grid is empty here, so BuildTable takes its initial ticks from _Machine alone.
            BuildTable(null);
        }

        /// <summary>
        /// Ticked existing machines, read from column index 1, which holds the check box because
        /// Column4 is added second. Rows whose check cell has Flat style are skipped; the site and
        /// folder headers and the read-only machine rows all get that style. A machine whose
        /// MASTER_SLAVE_TYPE equals Master is also left out, while one with no type is kept.
        /// </summary>
        private List<MACHINE> MachineList
        {
            get
            {
                List<MACHINE> list = new List<MACHINE>();

                for (int i = 0; i < DGVMachineSelection.Rows.Count; i++)
                {
                    object value = DGVMachineSelection.Rows[i].Cells[1].Value;
                    if (value is Boolean)
                    {
                        DataGridViewCheckBoxCell cell = DGVMachineSelection.Rows[i].Cells[1] as DataGridViewCheckBoxCell;

                        if (((Boolean)value) && (cell != null) && (cell.FlatStyle != FlatStyle.Flat))
                        {
                            MACHINE machine = DGVMachineSelection.Rows[i].Tag as MACHINE;
                            if (machine != null)
                            {
                                if (machine.MASTER_SLAVE_TYPE.HasValue)
                                {
                                    int? type = machine.MASTER_SLAVE_TYPE;
                                    if (((type == (int)MEMasterSlaveType.Master) == false) || (type.HasValue == false))
                                    {
                                        list.Add(machine);
                                    }
                                }
                                else
                                {
                                    list.Add(machine);
                                }
                            }
                        }
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Ticked pending machines, found by a NewMachine in the row Tag; these rows never get the
        /// Flat style, so no style check is made.
        /// </summary>
        private List<NewMachine> NewMachineList
        {
            get
            {
                List<NewMachine> list = new List<NewMachine>();

                for (int i = 0; i < DGVMachineSelection.Rows.Count; i++)
                {
                    object value = DGVMachineSelection.Rows[i].Cells[1].Value;
                    if ((value is Boolean) && (Boolean)value)
                    {
                        NewMachine machine = DGVMachineSelection.Rows[i].Tag as NewMachine;
                        if (machine != null)
                        {
                            list.Add(machine);
                        }
                    }
                }
                
                return list;
            }
        }

        /// <summary>
        /// Ignored outside an apply or report run because _ContinuousMessage is null then; during a
        /// run it would show, for example, "Applying Template (Press 3)" for machine name "Press
        /// 3".
        /// </summary>
        private void MachineChange(string machineName)
        {
            if (_ContinuousMessage != null)
            {
                string message = String.Format(_ContinuousMessage, machineName);
                Telveria.Common.UI.ContinuousProgress.Message(message);
            }
        }

        private void SavingData(int numberOfMachines)
        {
            string message = String.Format("Saving {0} Machines", numberOfMachines);
            Telveria.Common.UI.ContinuousProgress.Message(message);
        }

        /// <summary>
        /// Rebuilds the whole grid while keeping the ticks. Before the rows are cleared, every
        /// ticked machine's MACHINE_NUMBER goes into a lookup; on the first build, when the grid is
        /// empty, only _Machine is put in. The IDs passed in are added too, and AddRow(MACHINE)
        /// also matches them against MASTER_ID, so machines given IDs in the last apply stay
        /// ticked. For example, if machines 12 and 40 are ticked and the user adds a new machine,
        /// both rows come back ticked.
        /// </summary>
        private void BuildTable(List<string> oldNewMachine)
        {
            Telveria.Common.UI.ContinuousProgress.Message("Building Information");

            DGVMachineSelection.SuspendLayout();

            System.Collections.Hashtable lookup = new System.Collections.Hashtable();
            if (DGVMachineSelection.Rows.Count > 0)
            {
                List<MACHINE> list = MachineList;
                for (int i = 0; i < list.Count; i++)
                {
                    lookup[list[i].MACHINE_NUMBER] = list[i];
                }
            }
            else
            {
                if (_Machine != null)
                {
                    lookup[_Machine.MACHINE_NUMBER] = _Machine;
                }
            }
            // Keys here are strings added to the same table as the machine numbers.
            if (oldNewMachine != null)
            {
                for (int i = 0; i < oldNewMachine.Count; i++)
                {
                    lookup[oldNewMachine[i]] = oldNewMachine[i];
                }
            }
                        

            // Clearing happens only after the lookup is built, because MachineList reads the rows
            // that are about to be removed.
            DGVMachineSelection.Rows.Clear();

            AddRow(lookup, _Site);

            DGVMachineSelection.ResumeLayout();

            Telveria.Common.UI.ContinuousProgress.MessageClose();

            // The rebuilt ticks may differ from before, so the Apply button is recomputed from the
            // new rows.
            DetermineApplyStatus();
        }

        /// <summary>
        /// Reloads the site from the store first, with StoreWins, so the folder list and names
        /// reflect the database rather than cached entity values.
        /// </summary>
        private void AddRow(System.Collections.Hashtable lookup, SITE site)
        {
            _DALIF.DAL.Refresh(System.Data.Objects.RefreshMode.StoreWins, site);

            // Header row: only the first column has text; the row is read-only, and its check box
            // is flattened and painted white on white so it cannot be seen, and the Flat style
            // also keeps MachineList from reading it.
            object[] row = new object[4];
            row[0] = "Site: " + site.SITE_NAME;
            DGVMachineSelection.Rows.Add(row);
            int rowIndex = (DGVMachineSelection.Rows.Count - 1);
            DGVMachineSelection.Rows[rowIndex].ReadOnly = true;

            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)DGVMachineSelection.Rows[rowIndex].Cells[1];
            cell.FlatStyle = FlatStyle.Flat;
            cell.Style.BackColor = System.Drawing.Color.White;
            cell.Style.ForeColor = System.Drawing.Color.White;
            cell.Style.SelectionBackColor = System.Drawing.Color.White;
            cell.Style.SelectionForeColor = System.Drawing.Color.White;

            if (!site.VBPROFILE.IsLoaded)
            {
                site.VBPROFILE.Load();
            }

            // Folders are shown in SEQ_NO order, with VBPROFILE_ID breaking ties so the order
            // stays the same between rebuilds.
            List<VBPROFILE> sortedList = site.VBPROFILE.OrderBy(x => x.SEQ_NO).ThenBy(x => x.VBPROFILE_ID).ToList();
            for (int i = 0; i < sortedList.Count; i++)
            {
                AddRow(lookup, sortedList[i]);
            }
        }

        /// <summary>
        /// Folder header row, marked with a suffix chosen from its master/slave type and indented
        /// by three spaces under the site; the same invisible, read-only check box as the site row.
        /// </summary>
        private void AddRow(System.Collections.Hashtable lookup, VBPROFILE fld)
        {
            _DALIF.DAL.Refresh(System.Data.Objects.RefreshMode.StoreWins, fld);

            string bullet = "";
            switch ((MEMasterSlaveType?)fld.MASTER_SLAVE_TYPE)
            {
                case MEMasterSlaveType.Master:
                    bullet = " [T]";
                    break;
                case MEMasterSlaveType.Slave:
                    bullet = " [C]";
                    break;
            }

            object[] row = new object[4];
            row[0] = "   " + fld.NAME + bullet;
            DGVMachineSelection.Rows.Add(row);
            int rowIndex = (DGVMachineSelection.Rows.Count - 1);
            DGVMachineSelection.Rows[rowIndex].ReadOnly = true;

            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)DGVMachineSelection.Rows[rowIndex].Cells[1];
            cell.FlatStyle = FlatStyle.Flat;
            cell.Style.BackColor = System.Drawing.Color.White;
            cell.Style.ForeColor = System.Drawing.Color.White;
            cell.Style.SelectionBackColor = System.Drawing.Color.White;
            cell.Style.SelectionForeColor = System.Drawing.Color.White;

            if (!fld.MACHINE.IsLoaded)
            {
                fld.MACHINE.Load();
            }

            // Existing machines go first, ordered by SEQ_NO then MACHINE_NUMBER, and the pending
            // new machines for this folder are listed after them.
            List<MACHINE> sortedList = fld.MACHINE.OrderBy(x => x.SEQ_NO).ThenBy(x => x.MACHINE_NUMBER).ToList();
            for (int i = 0; i < sortedList.Count; i++)
            {
                AddRow(lookup, sortedList[i]);
            }

            // Pending machines are matched by their Folder being this folder, so a pending machine
            // with no matching folder among the site's folders gets no row.
            int count = _NewMachineList.Count;
            for (int i = 0; i < count; i++)
            {
                if (_NewMachineList[i].Folder == fld)
                {
                    AddRow(_NewMachineList[i]);
                }
            }
        }

        /// <summary>
        /// Reloads the machine from the store first, then decides from its type whether the user
        /// may change its tick: a Master row is always locked; a Slave row is locked unless its
        /// MASTER_GUID equals the loaded collection's MasterID, compared case-insensitively.
        /// Machines with neither type stay editable and have no master name.
        /// </summary>
        private void AddRow(System.Collections.Hashtable lookup, MACHINE machine)
        {
            _DALIF.DAL.Refresh(System.Data.Objects.RefreshMode.StoreWins, machine);

            string type = "";
            string master = "";
            bool readOnly = false;

            switch ((MEMasterSlaveType?)machine.MASTER_SLAVE_TYPE)
            {
                case MEMasterSlaveType.Master:
                    readOnly = true;
                    type = " [T]";
                    master = machine.MASTER_NAME;
                    break;
                case MEMasterSlaveType.Slave:
                    type = " [C]";
                    master = machine.MASTER_NAME;
                    if (String.Compare(machine.MASTER_GUID, _mCollection.MasterID, true) != 0)
                    {
                        readOnly = true;
                    }
                    break;
            }

            object[] row = new object[4];
            row[0] = null;
            row[1] = false;
            row[2] = machine.NAME + type;
            row[3] = master;

            // Ticked if its number was ticked before the rebuild, or if its MASTER_ID was one of
            // the IDs handed to BuildTable.
            if (lookup.Contains(machine.MACHINE_NUMBER))
            {
                row[1] = true;
            }
            else if ((machine.MASTER_ID != null) && (lookup.Contains(machine.MASTER_ID)))
            {
                row[1] = true;
            }

            // The Tag holds the entity so MachineList, BtnSelectChildren and BtnClearSelection can
            // tell machine rows from header rows.
            int index = DGVMachineSelection.Rows.Add(row);
            DGVMachineSelection.Rows[index].Tag = machine;

            // Row count minus one is the row just added, the same one at index; the Flat style
            // here is what keeps this row out of MachineList even if it is ticked.
            if (readOnly)
            {
                int rowIndex = (DGVMachineSelection.Rows.Count - 1);
                DGVMachineSelection.Rows[rowIndex].ReadOnly = true;

                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)DGVMachineSelection.Rows[rowIndex].Cells[1];
                cell.FlatStyle = FlatStyle.Flat;
                cell.Style.BackColor = System.Drawing.Color.White;
                cell.Style.ForeColor = System.Drawing.Color.White;
                cell.Style.SelectionBackColor = System.Drawing.Color.White;
                cell.Style.SelectionForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Pending rows start ticked and stay editable, are drawn in gray, and show the
        /// collection's MasterName as their master, because they do not yet exist in the database.
        /// </summary>
        private void AddRow(NewMachine machine)
        {
            object[] row = new object[4];
            row[0] = null;
            row[1] = true;
            row[2] = machine.MachineName + " [NEW]";
            row[3] = _mCollection.MasterName;

            int index = DGVMachineSelection.Rows.Add(row);
            DGVMachineSelection.Rows[index].Tag = machine;

            int count = DGVMachineSelection.Rows.Count - 1;
            DGVMachineSelection.Rows[count].Cells[0].Style.ForeColor = System.Drawing.Color.Gray;
            DGVMachineSelection.Rows[count].Cells[1].Style.ForeColor = System.Drawing.Color.Gray;
            DGVMachineSelection.Rows[count].Cells[2].Style.ForeColor = System.Drawing.Color.Gray;
            DGVMachineSelection.Rows[count].Cells[3].Style.ForeColor = System.Drawing.Color.Gray;
        }

        /// <summary>
        /// Joins each error's User text with CRLF between entries, for example two errors give
        /// "A\r\nB". Returns null for an empty array; when concatenated into a message a null adds
        /// nothing.
        /// </summary>
        private string errorString(MEErrorInformation[] errors)
        {
            if (errors.Length > 0)
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < errors.Length; i++)
                {
                    if (i != 0) builder.Append("\r\n");
                    builder.Append(errors[i].User);
                }

                return builder.ToString();
            }
            return null;
        }

        /// <summary>
        /// Builds one block per failed machine: name, " | ", error code, the User text, a blank
        /// line, DetailInfo, and a trailing CRLF, with an extra CRLF between blocks. Returns null
        /// for an empty array.
        /// </summary>
        private string errorString(MEFailedSlaveDetails[] errors)
        {
            if (errors.Length > 0)
            {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < errors.Length; i++)
                {
                    if (i != 0) builder.Append("\r\n");

                    builder.Append(errors[i].SlaveName);
                    builder.Append(" | ");
                    builder.Append(errors[i].Error.Code.ToString());
                    builder.Append("\r\n");
                    builder.Append(errors[i].Error.User + "\r\n");
                    builder.Append("\r\n");
                    builder.Append(errors[i].Error.DetailInfo);
                    builder.Append("\r\n");
                }

                return builder.ToString();
            }
            return null;
        }

        private void ShowError(string msg)
        {
            MessageBox.Show(this, msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowSuccess(string msg)
        {
            MessageBox.Show(this, msg, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Apply is enabled when at least one editable existing machine or one pending machine is
        /// ticked.
        /// </summary>
        private void DetermineApplyStatus()
        {
            if ((MachineList.Count > 0) || (NewMachineList.Count > 0))
            {
                BtnApply.Enabled = true;
            }
            else
            {
                BtnApply.Enabled = false;
            }
        }

        /// <summary>
        /// Order matters: pending machines are created first, then any ticked machine without a
        /// MASTER_ID is set as a Slave, and only then is the collection applied to the full ID
        /// list. Every ID made during this run is kept in createdMachineIDs so a failed apply can
        /// be rolled back.
        /// </summary>
        private void ApplyTemplate()
        {
            Telveria.Common.UI.ContinuousProgress.Message("Locate Child Machines");

            List<string> createdMachineIDs = new List<string>();

            try
            {
                List<MACHINE> machineList = MachineList;
                List<NewMachine> newMachineList = NewMachineList;
                List<string> machineIDs = new List<string>();

                if (machineList.Count + newMachineList.Count <= 0)
                {
                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    ShowError("Please select machine(s) to apply the template");
                    return;
                }

                Telveria.Common.UI.ContinuousProgress.Message("Creating New Child Machines");
                // Each new machine gets a generated MACHINE_NUMBER, the Slave type and a fresh
                // GUID as MASTER_ID before it is added through the DAL, and leaves the pending
                // list so later rebuilds do not show it twice.
                for (int i = 0; i < newMachineList.Count; i++)
                {
                    MACHINE m = new MACHINE();
                    m.VBPROFILE = newMachineList[i].Folder;
                    m.MACHINE_NUMBER = _DALIF.GenID(m);
                    m.NAME = newMachineList[i].MachineName;
                    m.MASTER_SLAVE_TYPE = (int)MEMasterSlaveType.Slave;
                    m.MASTER_ID = Guid.NewGuid().ToString();
                    _DALIF.Add(m);

                    machineIDs.Add(m.MASTER_ID);
                    createdMachineIDs.Add(m.MASTER_ID);
                    _NewMachineList.Remove(newMachineList[i]);
                }

                Telveria.Common.UI.ContinuousProgress.Message("Setting Machines to Children");
                // Machines that already have a MASTER_ID are used as they are; the rest get one
                // from MasterSlaveSet, keyed by the hash that MasterCollectionBuilder builds from
                // the machine.
                for (int i = 0; i < machineList.Count; i++)
                {
                    string id = machineList[i].MASTER_ID;
                    if (id == null)
                    {
                        id = _LocalMaster.MasterSlaveSet(MasterCollectionBuilder.buildHashKey(machineList[i]), MEMasterSlaveType.Slave);
                        createdMachineIDs.Add(id);
                    }

                    machineIDs.Add(id);
                }

                if (machineIDs.Count > 0)
                {
                    Telveria.Common.UI.ContinuousProgress.Message("Applying Template");
                    _ContinuousMessage = "Applying Template ({0})";

                    // A null result means the call itself failed; an empty array means every
                    // machine succeeded; otherwise each entry describes one machine that failed.
                    MEFailedSlaveDetails[] applyResult = _LocalMaster.MasterApplyCollection(_mCollection, machineIDs.ToArray(), MEMergeOptions.DEFAULT);

                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    _ContinuousMessage = null;

                    // On a null result, the error is shown and each ID created in this run is
                    // passed to MasterSlaveClear.
                    if (applyResult == null)
                    {
                        ShowError(_LocalMaster.LastErrorString());

                        Telveria.Common.UI.ContinuousProgress.Message("Reverting Database Changes");
                        for (int i = 0; i < createdMachineIDs.Count; i++)
                        {
                            _LocalMaster.MasterSlaveClear(createdMachineIDs[i]);
                        }
                        Telveria.Common.UI.ContinuousProgress.MessageClose();
                    }
                    else if (applyResult.Length == 0)
                    {
                        ShowSuccess("Template applied successfully\r\n" + errorString(_LocalMaster.LastErrorList()));
                    }
                    else
                    {
                        // For example, 2 failures out of 5 IDs shows "2 of 5 machines failed to
                        // apply the template", followed by the general error list and the
                        // per-machine details.
                        ShowError(applyResult.Length + " of " + machineIDs.Count + " machines failed to apply the template\r\n" + errorString(_LocalMaster.LastErrorList()) + "\r\n" + errorString(applyResult));
                    }

                    // The rebuild gets the created IDs so the newly created or newly set machines
                    // keep their ticks through the refresh.
                    BuildTable(createdMachineIDs);
                }
                else if (newMachineList.Count == 0)
                {
                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    ShowError("Please select machine(s) to apply the template");
                }
            }
            catch (Exception exp)
            {
                Telveria.Common.UI.ContinuousProgress.MessageClose();
                ShowError(exp.Message + "\r\n" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Works like ApplyTemplate but refuses a selection that contains any pending machine,
        /// since those have no database row yet. Machines set as Slave just for the report are
        /// cleared in the finally block whether the report succeeds, fails or throws.
        /// </summary>
        private void ReportTemplate()
        {
            Telveria.Common.UI.ContinuousProgress.Message("Locate Child Machines");

            List<string> createdMachineIDs = new List<string>();

            try
            {
                List<MACHINE> machineList = MachineList;
                List<NewMachine> newMachineList = NewMachineList;
                List<string> machineIDs = new List<string>();

                if (machineList.Count + newMachineList.Count <= 0)
                {
                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    ShowError("Please select machine(s) to preview");
                    return;
                }

                Telveria.Common.UI.ContinuousProgress.Message("Creating New Child Machines");
                if (newMachineList.Count > 0)
                {
                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    ShowError("Preview report is not available for the machines with [NEW] status");
                    return;
                }

                Telveria.Common.UI.ContinuousProgress.Message("Setting Machines to Children");
                for (int i = 0; i < machineList.Count; i++)
                {
                    string id = machineList[i].MASTER_ID;
                    if (id == null)
                    {
                        id = _LocalMaster.MasterSlaveSet(MasterCollectionBuilder.buildHashKey(machineList[i]), MEMasterSlaveType.Slave);
                        createdMachineIDs.Add(id);
                    }

                    machineIDs.Add(id);
                }

                if (machineIDs.Count > 0)
                {
                    Telveria.Common.UI.ContinuousProgress.Message("Generating Report");
                    _ContinuousMessage = "Generating Report ({0})";
                    
                    // A null report means failure and shows the last API error; any other string
                    // is shown in a modal viewer that is disposed when it closes.
                    string report = _LocalMaster.MasterReportCollection(_mCollection, machineIDs.ToArray(), MEMergeOptions.DEFAULT);
                    
                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    _ContinuousMessage = null;

                    if (report == null)
                    {
                        ShowError(_LocalMaster.LastErrorString());
                    }
                    else
                    {
                        FormXMLReport formPreview = new FormXMLReport(report);
                        formPreview.ShowDialog();
                        formPreview.Dispose();
                    }
                }
                else if (newMachineList.Count == 0)
                {
                    Telveria.Common.UI.ContinuousProgress.MessageClose();
                    ShowError("Preview report is not available for the machines with [NEW] status");
                }
            }
            catch (Exception exp)
            {
                Telveria.Common.UI.ContinuousProgress.MessageClose();
                ShowError(exp.Message + "\r\n" + exp.StackTrace);
            }
            finally
            {
                for (int i = 0; i < createdMachineIDs.Count; i++)
                {
                    _LocalMaster.MasterSlaveClear(createdMachineIDs[i]);
                }
            }
        }

        /// <summary>
        /// Toggles the check box value in code on any content click in a row, flipping it only when
        /// the value is a Boolean; an exception thrown while toggling is discarded, and the Apply
        /// state is recomputed anyway.
        /// </summary>
        private void DGVMachineSelection_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                try
                {
                    DataGridViewCheckBoxCell cell = DGVMachineSelection.Rows[e.RowIndex].Cells[1] as DataGridViewCheckBoxCell;
                    if (cell != null)
                    {
                        object value = cell.Value;
                        if (value is Boolean)
                        {
                            bool check = (bool)value;
                            cell.Value = !check;
                        }
                    }
                }
                catch
                {
                }

                DetermineApplyStatus();
            }
        }

        /// <summary>
        /// Ticks exactly the Slave machines whose MASTER_GUID matches this collection's MasterID,
        /// case-insensitively, and unticks every other existing machine; pending-machine rows are
        /// left as they are.
        /// </summary>
        private void BtnSelectChildren_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DGVMachineSelection.Rows.Count; i++)
            {
                if (DGVMachineSelection.Rows[i].Tag is MACHINE)
                {
                    MACHINE m = (MACHINE)DGVMachineSelection.Rows[i].Tag;
                    if (String.Compare(m.MASTER_GUID, _mCollection.MasterID, true) == 0)
                    {
                        switch (m.MASTER_SLAVE_TYPE)
                        {
                            case (int)MEMasterSlaveType.Slave:
                                DGVMachineSelection.Rows[i].Cells[1].Value = true;
                                break;
                            default:
                                DGVMachineSelection.Rows[i].Cells[1].Value = false;
                                break;
                        }
                    }
                    else
                    {
                        DGVMachineSelection.Rows[i].Cells[1].Value = false;
                    }
                }
            }

            DetermineApplyStatus();
        }

        /// <summary>
        /// Unticks existing machine rows only, so pending machines stay ticked and can still enable
        /// Apply.
        /// </summary>
        private void BtnClearSelection_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DGVMachineSelection.Rows.Count; i++)
            {
                if (DGVMachineSelection.Rows[i].Tag is MACHINE)
                {
                    DGVMachineSelection.Rows[i].Cells[1].Value = false;
                }
            }

            DetermineApplyStatus();
        }

        /// <summary>
        /// _Folder is null when the form was opened for a site. A confirmed dialog adds its machine
        /// to the pending list, and the rebuild keeps current ticks while the new row appears under
        /// its folder.
        /// </summary>
        private void BtnNewMachine_Click(object sender, EventArgs e)
        {
            FormNewMachine form = new FormNewMachine(_Site, _Folder);
            DialogResult result = form.ShowDialog();

            if (result == DialogResult.OK)
            {
                _NewMachineList.Add(form.NewMachine);
                BuildTable(null);
            }
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            ReportTemplate();
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            ApplyTemplate();
        }

        /// <summary>
        /// Only ticked pending machines trigger the warning; answering No closes with Cancel and
        /// discards them, while Yes keeps the form open.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (NewMachineList.Count > 0)
            {
                if(MessageBox.Show(this, "Child machines are only created when the template is applied.\r\nDo you wish to return back to the import template?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
