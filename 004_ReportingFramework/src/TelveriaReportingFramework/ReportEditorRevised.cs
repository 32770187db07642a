using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Telveria.ReportingFramework;
using Telveria.ReportingFramework.GUI;
using Telveria.ReportingFramework.Report;
using Telveria.ReportingFramework.Report.Primitive.Display;
using Telveria.ReportingFramework.Report.Primitive.Input;
using Telveria.Common.Language;
using System.Threading;
using System.IO;
using Telveria.ReportingFramework.Properties;
using Telveria.ReportingFramework.View;

namespace Telveria.ReportingFramework
{
    /// <summary>
    /// Implements IReportEditor for the host, IReportEditorM for jumping to a report by Guid, and
    /// IReportEditorUIController, through which the embedded editor pushes its dirty and clipboard
    /// state. When the user closes the window it is only hidden (see FormClosing), so the same
    /// instance and its fields persist across repeated Show calls.
    /// </summary>
    public class ReportEditorRevised : Form, IReportEditorM, IReportEditor, IReportEditorUIController
    {
        /// <summary>
        /// Image keys shared by the tree, the list and the tabs. InitializeComponent assigns these
        /// same strings as key names in imageList1, so a key changed here must still match the
        /// image list.
        /// </summary>
        private const string
            sImage_ReportOpen = "report_open",
            sImage_ReportClosed = "report_closed",
            sImage_ReportLocked = "report_locked",
            sImage_SprClosed = "spr_closed",
            sImage_SprOpen = "spr_open";

        #region Private Class

        /// <summary>
        /// Tree node for one group. GroupName holds the group value stored in each report's
        /// ServiceProviderGroup field. updateGroupList and the rename handler keep Name equal to
        /// it, because tree lookups use Name as the key, while Text may also carry a date prefix.
        /// </summary>
        private class CustomTreeNode : TreeNode
        {
            private string _groupName;
            private DateTime _creationDate;

            public string GroupName { get { return _groupName; } set { _groupName = value; } }
            public DateTime CreationDate { get { return _creationDate; } set { _creationDate = value; } }
            public CustomTreeNode()
            {
                // Placeholder only: updateGroupList overwrites it with the latest survey date of
                // the group's reports, and that date is what the label prefix and date sort use.
                _creationDate = DateTime.Now;
            }
        }

        /// <summary>
        /// List row for one report. The typed fields mirror the sub-item texts so the sorter, the
        /// context menus and the conditional operations can work on values instead of parsing
        /// display strings.
        /// </summary>
        private class CustomListViewItem : ListViewItem
        {
            private Guid _reportID = Guid.Empty;
            private DateTime _reportSurveyDate = DateTime.Now;
            private int _reportPriority;
            private string _reportPriorityStr;
            private string _reportMachine = String.Empty;
            private bool _reportSurveyed;
            private bool _reportCompleted;
            private bool _reportOperational;
            private bool _reportLocked;

            public Guid ReportID { get { return _reportID; } set { _reportID = value; } }
            public DateTime ReportSurveyDate { get { return _reportSurveyDate; } set { _reportSurveyDate = value; } }
            public bool ReportLocked { get { return _reportLocked; } set { _reportLocked = value; } }
            public bool ReportOperational { get { return _reportOperational; } set { _reportOperational = value; } }
            public bool ReportCompleted { get { return _reportCompleted; } set { _reportCompleted = value; } }
            public bool ReportSurveyed { get { return _reportSurveyed; } set { _reportSurveyed = value; } }
            public int ReportPriority { get { return _reportPriority; } set { _reportPriority = value; } }
            public string ReportPriorityStr { get { return _reportPriorityStr; } set { _reportPriorityStr = value; } }
            public string ReportMachine { get { return _reportMachine; } set { _reportMachine = value; } }
        }

        /// <summary>
        /// Orders group nodes under the root, either by their latest survey date or alphabetically
        /// by GroupName, depending on sortGroupByDate.
        /// </summary>
        private class CustomTreeNodeSorter : IComparer, IComparer<TreeNode>
        {
            public bool sortGroupByDate;

            /// <summary>
            /// The ref parameter is only read, so the field holds a copy of the value. Later
            /// changes to the form's _sortGroupByDate do not reach the sorter, which is why the
            /// sort menu handlers also write this field directly.
            /// </summary>
            public CustomTreeNodeSorter(ref bool sortGroupByDate)
            {
                this.sortGroupByDate = sortGroupByDate;
            }

            public int Compare(object x, object y)
            {
                // The TreeView calls the non-generic overload; it forwards to the TreeNode
                // version, so both orderings are the same.
                return ((IComparer<TreeNode>)this).Compare(x as TreeNode, y as TreeNode);
            }

            int IComparer<TreeNode>.Compare(TreeNode x, TreeNode y)
            {
                CustomTreeNode left = x as CustomTreeNode;
                CustomTreeNode right = y as CustomTreeNode;

                // Only pairs of group nodes use date or name order. The root node and any other
                // plain TreeNode fall back to ordinal comparison of Text.
                if (left != null && right != null)
                {
                    if (sortGroupByDate)
                        return DateTime.Compare(right.CreationDate, left.CreationDate);

                    return String.Compare(left.GroupName, right.GroupName);
                }

                return String.Compare(x.Text, y.Text);
            }
        }

        /// <summary>
        /// Orders report rows by the clicked column. The column index matches the sub-item order
        /// built in updateReportList: 0 machine, 1 date, 2 locked, 3 priority, 4 surveyed, 5
        /// completed, 6 operational.
        /// </summary>
        private class CustomListViewItemSorter : IComparer, IComparer<ListViewItem>
        {
            private int _column;

            public int Column { get { return _column; } }

            /// <summary>
            /// A new sorter is created on every column click (see lvReports_ColumnClick), so the
            /// column is fixed for the life of the instance.
            /// </summary>
            public CustomListViewItemSorter(int column)
            {
                _column = column;
            }

            public int Compare(object x, object y)
            {
                return ((IComparer<ListViewItem>)this).Compare(x as ListViewItem, y as ListViewItem);
            }

            int IComparer<ListViewItem>.Compare(ListViewItem x, ListViewItem y)
            {
                CustomListViewItem left = x as CustomListViewItem;
                CustomListViewItem right = y as CustomListViewItem;
                int result = 0;

                switch (_column)
                {
                    case 1:
                        result = DateTime.Compare(left.ReportSurveyDate, right.ReportSurveyDate);
                        break;
                    case 2:
                        // Boolean CompareTo orders false before true, so unlocked rows and locked
                        // rows form two blocks.
                        result = left.ReportLocked.CompareTo(right.ReportLocked);
                        break;
                    case 3:
                        // Priority compares the stored number, not the displayed name, so the
                        // order does not depend on how the priority names spell.
                        result = left.ReportPriority.CompareTo(right.ReportPriority);
                        break;
                    case 4:
                        result = left.ReportSurveyed.CompareTo(right.ReportSurveyed);
                        break;
                    case 5:
                        result = left.ReportCompleted.CompareTo(right.ReportCompleted);
                        break;
                    case 6:
                        result = left.ReportOperational.CompareTo(right.ReportOperational);
                        break;
                    default:
                        // Column 0, and any index not listed above, sorts by machine name and
                        // breaks ties by survey date, so several reports for one machine appear
                        // together in date order.
                        if (left.ReportMachine == right.ReportMachine)
                            result = DateTime.Compare(left.ReportSurveyDate, right.ReportSurveyDate);
                        else
                            result = String.Compare(left.ReportMachine, right.ReportMachine);
                        break;
                }

                // The direction comes from the owning ListView's Sorting property, which
                // lvReports_ColumnClick toggles before it installs a new sorter.
                return (left.ListView.Sorting == SortOrder.Ascending) ? -result : result;
            }
        }

        #endregion

        #region Private instance variables

        /// <summary>
        /// Style manager, browser and exporter are the same report manager object cast with 'as' in
        /// IReportEditor.Show; each field is null if the manager does not implement that interface.
        /// </summary>
        private IReportStyleManager _styleManager;
        private IReportManagerM _reportManager;
        private IReportBrowserM _reportBrowser;
        private IReportExporterM _reportExporter;

        /// <summary>
        /// Embedded editor hosted in the Edit tab. Its reportID is Guid.Empty when no report is
        /// loaded, and many methods below test that before saving, unloading or selecting.
        /// </summary>
        private IReportEditorUI _reportEditorUI;
        /// <summary>
        /// Host callback; after changes made outside the editor it receives RequestRebuild.
        /// </summary>
        private ReportEditorEvent _opCallback;

        /// <summary>
        /// True while Ctrl, Alt or Shift is held in the list, so that a modified left click only
        /// extends the selection and does not open the report under the pointer.
        /// </summary>
        private bool _cmdKeyPresent = false;
        /// <summary>
        /// True when the tree was entered more recently than the list. isGroupNodeSelected and
        /// isReportNodeSelected use it to decide which pane is meant when focus has moved to a menu
        /// or dialog.
        /// </summary>
        private bool _lastGroupClick = false;
        private bool _showGroupCreationDate = false;

        /// <summary>
        /// Root node holding one child per group; every group node is at Level 1 beneath it.
        /// </summary>
        private TreeNode _nodeSPR;

        /// <summary>
        /// Set while Ctrl+A selects every row, so the per-item selection events do not each
        /// regenerate the preview.
        /// </summary>
        private bool _inhibitPreview = false;
        private bool _sortGroupByDate = true;
        /// <summary>
        /// Path of the HTML preview file. GeneratePreview creates it lazily, it is reused for every
        /// later preview, and the finalizer deletes it.
        /// </summary>
        private string _previewFileName = String.Empty;

        #endregion

        #region Construction

        /// <summary>
        /// Builds the designer controls, docks the editor control into the Edit tab, clears the
        /// placeholder tree and list content, and installs the group sorter. No data is loaded
        /// here: the report manager and database ID arrive with IReportEditor.Show.
        /// </summary>
        public ReportEditorRevised()
        {
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            InitializeComponent();

            _reportEditorUI = new ReportEditorMachineUI();

            // The editor is used both through its interface and as a Control. SendToBack places it
            // behind label4 in the Edit tab, so label4's message covers the editor until a report
            // is opened and label4 is sent back.
            Control editorControl = _reportEditorUI as Control;
            tpgEdit.Controls.Add(editorControl);
            editorControl.Show();
            editorControl.SendToBack();
            editorControl.Dock = DockStyle.Fill;
            _reportEditorUI.SetParent(this);
            editorControl.TabIndex = 0;
            editorControl.TabStop = true;

            // This lookup works only because InitializeComponent renames the root node loaded from
            // resources to "_nodeSPR".
            _nodeSPR = tvGroups.Nodes["_nodeSPR"];

            // The filters must exist before any updateGroupList call, because every group and
            // report query is built from them.
            initFilterMenus();

            // Removes the sample rows and group nodes that the designer resources load.
            lvReports.Items.Clear();
            _nodeSPR.Nodes.Clear();

            // The sorter receives the default date mode; the menu checks below are derived from
            // the same value so the menus agree with the sorter.
            tvGroups.TreeViewNodeSorter = new CustomTreeNodeSorter(ref _sortGroupByDate);
            tsmiSortAlpha.Checked = !_sortGroupByDate;
            tsmiSortDate.Checked = !tsmiSortAlpha.Checked;
            _showGroupCreationDate = tsmiShowDate.Checked;
        }

        /// <summary>
        /// Deletes the preview file if one was created. Any exception from File.Delete is
        /// swallowed, because an exception escaping a finalizer would end the process.
        /// </summary>
        ~ReportEditorRevised()
        {
            if (!String.IsNullOrEmpty(_previewFileName) && File.Exists(_previewFileName))
                try
                {
                    File.Delete(_previewFileName);
                }
                catch
                {
                }
        }

        #endregion

        #region ReportEditorRevised Realisation

        /// <summary>
        /// Selects the group and then the report named by the arguments. If additionalInfo is empty
        /// and an ID is given, the group is read from the report's ServiceProviderGroup field;
        /// otherwise additionalInfo itself is taken as the group name. Any exception along the way
        /// is swallowed, leaving whatever selection was reached.
        /// </summary>
        void IReportEditorM.ShowReportEditor(Guid reportID, string additionalInfo)
        {
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            BringToFront();

            tvGroups.ExpandAll();

            try
            {
                String groupName;

                if (String.IsNullOrEmpty(additionalInfo) && reportID != Guid.Empty)
                {
                    IReportBase report = _reportManager.RetrieveReport(reportID, "key");

                    groupName = Convert.ToString(report["ServiceProviderGroup"]);
                }
                else
                    groupName = additionalInfo;

                // A group that is unknown, or filtered out of the tree, leaves the tree selection
                // unchanged.
                if (_nodeSPR.Nodes.ContainsKey(groupName))
                {
                    TreeNode matchingNode = _nodeSPR.Nodes[groupName];
                    // Setting SelectedNode from code raises AfterSelect with
                    // TreeViewAction.Unknown, which tvGroups_AfterSelect ignores, so the report
                    // list is refreshed explicitly on the next step.
                    if (tvGroups.SelectedNode != matchingNode)
                        tvGroups.SelectedNode = matchingNode;

                    updateReportList();
                }

                // The report is selected only if the current filters left its row in the list;
                // rows are keyed by the Guid string.
                if (reportID != Guid.Empty && lvReports.Items.ContainsKey(reportID.ToString()))
                {
                    CustomListViewItem rlvi = lvReports.Items[reportID.ToString()] as CustomListViewItem;

                    rlvi.Selected = true;

                    // SelectReportNodeAt locates the row by point, so the row's Position is passed
                    // in; that call also loads the report into the editor or shows its locked
                    // message.
                    SelectReportNodeAt(rlvi.Position);
                }
            }
            catch { }
        }

        /// <summary>
        /// Entry point from the host. Non-negative coordinates place the window directly. Otherwise
        /// it is placed on the first non-primary screen when there are several screens, else on the
        /// primary one, inset by one eighth on each side. A 1600×1200 working area at 0,0 gives
        /// Left 200, Top 150, Width 1200 and Height 900.
        /// </summary>
        void IReportEditor.Show(string databaseID, IReportManagerM reportManager, ReportEditorEvent opCallback, int x, int y)
        {
            if (x >= 0 && y >= 0)
                Location = new Point(x, y);
            else
            {
                Screen primaryScr = null;

                if (Screen.AllScreens.Length <= 1)
                    primaryScr = Screen.PrimaryScreen;
                else
                    foreach (Screen scrn in Screen.AllScreens)
                        if (!scrn.Primary)
                        {
                            primaryScr = scrn;
                            break;
                        }

                if (primaryScr != null)
                {
                    Rectangle workingArea = primaryScr.WorkingArea;
                    Left = workingArea.Left + workingArea.Width / 8;
                    Top = workingArea.Top + workingArea.Height / 8;
                    Width = (workingArea.Width / 8) * 6;
                    Height = (workingArea.Height / 8) * 6;
                }
            }

            // The browser, style and exporter interfaces are all taken from this one manager
            // object, so they are replaced together on every Show.
            _reportManager = reportManager;
            _reportBrowser = _reportManager as IReportBrowserM;
            _styleManager = _reportManager as IReportStyleManager;
            _reportExporter = _reportManager as IReportExporterM;

            // An empty string maps to Guid.Empty; a string that is not a Guid makes the
            // constructor throw FormatException.
            if (string.IsNullOrEmpty(databaseID))
                _databaseID = Guid.Empty;
            else
                _databaseID = new Guid(databaseID);

            _opCallback = opCallback;

            // Offers to save and then unloads any report left open from an earlier Show, before
            // the data source changes under it.
            SaveAndUnload(true);

            if (!Visible)
                this.Show();

            // Group list first, because it also refreshes the report list; then the status bar is
            // cleared since no report is open.
            updateGroupList();
            UpdateStatus(Guid.Empty);
        }

        bool IReportEditor.Showing
        {
            get { return Visible; }
        }

        void IReportEditor.Refresh()
        {
            updateGroupList();
        }

        /// <summary>
        /// String form of ShowReportEditor. An empty or unparsable ID becomes Guid.Empty, so only
        /// the group part of the request is applied.
        /// </summary>
        void IReportEditor.ShowReportEditor(string reportID, string additionalInfo)
        {
            Guid reportId = Guid.Empty;

            if (!String.IsNullOrEmpty(reportID))
                try
                {
                    reportId = new Guid(reportID);
                }
                catch
                {
                    reportId = Guid.Empty;
                }

            ((IReportEditorM)this).ShowReportEditor(reportId, additionalInfo);
        }

        void IReportEditor.Hide()
        {
            this.Hide();
        }

        void IReportEditor.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Returns the selected group's GroupName, or an empty string when nothing or the root is
        /// selected.
        /// </summary>
        string IReportEditor.ActiveGroup()
        {
            if (tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level == 1)
                return (tvGroups.SelectedNode as CustomTreeNode).GroupName;

            return String.Empty;
        }

        /// <summary>
        /// Called by the editor whenever its dirty state changes: it enables both save commands and
        /// adds an asterisk to the Edit tab title while there are unsaved edits.
        /// </summary>
        bool IReportEditorUIController.Changed
        {
            set
            {
                tsbSave.Enabled = value;
                tsmiSave.Enabled = value;
                tpgEdit.Text = (value) ? "Edit*" : "Edit";
            }
        }

        bool IReportEditorUIController.CanCopy
        {
            set
            {
                tsmiCopy.Enabled = value;
            }
        }

        bool IReportEditorUIController.CanPaste
        {
            set
            {
                tsmiPaste.Enabled = value;
            }
        }

        #endregion

        #region Private Event Handling

        /// <summary>
        /// Reload reads the stored values first, so only these five entries are overwritten before
        /// Save writes them back.
        /// </summary>
        private void SaveSettings()
        {
            Telveria.ReportingFramework.Properties.Settings cfgStore = Telveria.ReportingFramework.Properties.Settings.Default;

            cfgStore.Reload();
            cfgStore.editorMASShowDate = tsmiShowDate.Checked;
            cfgStore.editorMASSortAlpha = tsmiSortAlpha.Checked;
            cfgStore.editorLastBackupLocation = dlgBackup.FileName;
            cfgStore.editorLastRestoreLocation = dlgRestore.FileName;
            cfgStore.editorLastStylesheetLocation = dlgOpenStylesheet.FileName;

            cfgStore.Save();
        }

        /// <summary>
        /// Only the sort mode is restored. The XOR is true when the menu check and the stored value
        /// differ, and PerformClick then runs tsmiSortAlpha_Click so the sorter and menus change
        /// together.
        /// </summary>
        private void LoadSettings()
        {
            Telveria.ReportingFramework.Properties.Settings cfgStore = Telveria.ReportingFramework.Properties.Settings.Default;

            cfgStore.Reload();

            if (tsmiSortAlpha.Checked ^ cfgStore.editorMASSortAlpha)
                tsmiSortAlpha.PerformClick();
        }

        /// <summary>
        /// The deletion goes straight to the report manager; the list is refreshed by the caller,
        /// PerformOperation.
        /// </summary>
        private void DoDelete(Guid reportID)
        {
            _reportManager.DeleteReport(reportID);
        }

        /// <summary>
        /// Clones the report into the current database and then moves only the clone into sprGroup,
        /// so the original stays in its group.
        /// </summary>
        private void DoCopy(Guid reportID, string sprGroup)
        {
            Guid copyReportId = _reportManager.CreateReportClone(_databaseID, "machine", reportID);
            IReportBase copyReport = _reportManager.RetrieveReport(copyReportId, "key");

            copyReport["ServiceProviderGroup"] = sprGroup;

            _reportManager.UpdateReport(copyReport);
        }

        /// <summary>
        /// Moving is a change to the report's ServiceProviderGroup field; the tree picks up the
        /// change on the next updateGroupList.
        /// </summary>
        private void DoMove(Guid reportID, string sprGroup)
        {
            IReportBase report = _reportManager.RetrieveReport(reportID, "key");

            report["ServiceProviderGroup"] = sprGroup;

            _reportManager.UpdateReport(report);
        }

        /// <summary>
        /// Writes only when the stored lock state differs from the wanted one, which avoids an
        /// update round trip for reports that are already in that state.
        /// </summary>
        private void DoLock(Guid reportID, bool isTrue)
        {
            IReportBase report = _reportManager.RetrieveReport(reportID, "key");
            bool lockState = Convert.ToBoolean(report["Locked"]);

            if (lockState != isTrue)
            {
                report["Locked"] = isTrue;

                _reportManager.UpdateReport(report);
            }
        }

        /// <summary>
        /// The "Status" field is what the list shows as Surveyed (see updateReportList). Locked
        /// reports, and reports already in the wanted state, are left untouched.
        /// </summary>
        private void DoStatus(Guid reportID, bool isTrue)
        {
            IReportBase report = _reportManager.RetrieveReport(reportID, "key");
            bool lockState = Convert.ToBoolean(report["Locked"]);
            bool repStatus = Convert.ToBoolean(report["Status"]);

            if (!lockState && repStatus != isTrue)
            {
                report["Status"] = isTrue;

                _reportManager.UpdateReport(report);
            }
        }

        /// <summary>
        /// Same guard as DoStatus, applied to the Completed field: no change for locked reports or
        /// for reports already in the wanted state.
        /// </summary>
        private void DoCompleted(Guid reportID, bool isTrue)
        {
            IReportBase report = _reportManager.RetrieveReport(reportID, "key");
            bool lockState = Convert.ToBoolean(report["Locked"]);
            bool repStatus = Convert.ToBoolean(report["Completed"]);

            if (!lockState && repStatus != isTrue)
            {
                report["Completed"] = isTrue;

                _reportManager.UpdateReport(report);
            }
        }

        /// <summary>
        /// Same guard as DoStatus, applied to the Operational field.
        /// </summary>
        private void DoOperational(Guid reportID, bool isTrue)
        {
            IReportBase report = _reportManager.RetrieveReport(reportID, "key");
            bool lockState = Convert.ToBoolean(report["Locked"]);
            bool repStatus = Convert.ToBoolean(report["Operational"]);

            if (!lockState && repStatus != isTrue)
            {
                report["Operational"] = isTrue;

                _reportManager.UpdateReport(report);
            }
        }

        /// <summary>
        /// Returns true if one list row should take part in the operation. Locked rows are refused
        /// for every operation except unlock (oLock with "False"). For lock and flag operations, a
        /// row already in the requested state is skipped: marking Completed with "True" skips a row
        /// whose ReportCompleted is already true. The first accepted row fills reportDescription as
        /// "machine - date" for the delete prompt.
        /// </summary>
        private bool PerformConditionalOperation(eOperationType opType, string opParams, CustomListViewItem rlvi, ref string reportDescription)
        {
            bool skipCondition = false;
            bool? conditionState = null;
            bool cParams = false;

            // For any operation other than oLock the condition short-circuits, so opParams is
            // parsed here only for lock requests.
            if (rlvi.ReportLocked)
                if (!(opType == eOperationType.oLock && !Convert.ToBoolean(opParams)))
                    return false;

            switch (opType)
            {
                case eOperationType.oFlagComplete:
                    conditionState = rlvi.ReportCompleted;
                    break;
                case eOperationType.oFlagOperational:
                    conditionState = rlvi.ReportOperational;
                    break;
                case eOperationType.oFlagSurveyed:
                    conditionState = rlvi.ReportSurveyed;
                    break;
                case eOperationType.oLock:
                    conditionState = rlvi.ReportLocked;
                    break;
            }

            // Delete, move and copy leave conditionState null and are never skipped here. The
            // group name given for move and copy would not parse as a bool in any case.
            if (!String.IsNullOrEmpty(opParams) && conditionState.HasValue)
                if (bool.TryParse(opParams, out cParams))
                    skipCondition = conditionState.Value == cParams;

            if (!skipCondition && String.IsNullOrEmpty(reportDescription))
                reportDescription = String.Format("{0} - {1}", rlvi.ReportMachine, rlvi.ReportSurveyDate.ToString());

            return !skipCondition;
        }

        /// <summary>
        /// Runs a bulk operation on every row of the active group, when the tree is the active
        /// pane, or on the selected rows. It collects the targets, asks for confirmation before
        /// deletes, applies the change per report behind a progress dialog, refreshes both panes,
        /// reselects the remembered report and asks the host to rebuild.
        /// </summary>
        private void PerformOperation(eOperationType opType, String opParams)
        {
            List<Guid> operationOnList = new List<Guid>();
            String mainReportDescription = null;
            Guid rememberEditorID = Guid.Empty;

            // The report to reselect afterwards is the single selected row when the list is the
            // active pane and nothing is open in the editor; otherwise it is the open report,
            // which may be Guid.Empty.
            if (!_lastGroupClick && lvReports.SelectedItems.Count == 1 && _reportEditorUI.reportID == Guid.Empty)
                rememberEditorID = (lvReports.SelectedItems[0] as CustomListViewItem).ReportID;
            else
                rememberEditorID = _reportEditorUI.reportID;

            if (isGroupNodeSelected(true) && tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level == 1)
            {
                foreach (CustomListViewItem rlvi in lvReports.Items)
                    if (PerformConditionalOperation(opType, opParams, rlvi, ref mainReportDescription))
                    {
                        operationOnList.Add(rlvi.ReportID);

                        // If a target is open in the editor, it is saved or discarded and unloaded
                        // before the store changes under it. Cancel aborts the whole operation
                        // before any report is touched. Deletes skip this step.
                        if (rlvi.ReportID == _reportEditorUI.reportID && opType != eOperationType.oDelete)
                            if (!SaveAndUnload(true))
                                return;
                    }
            }
            else if (isReportNodeSelected(true) && lvReports.SelectedIndices.Count > 0)
            {
                foreach (CustomListViewItem rlvi in lvReports.SelectedItems)
                    if (PerformConditionalOperation(opType, opParams, rlvi, ref mainReportDescription))
                    {
                        operationOnList.Add(rlvi.ReportID);

                        if (rlvi.ReportID == _reportEditorUI.reportID && opType != eOperationType.oDelete)
                            if (!SaveAndUnload(true))
                                return;
                    }
            }
            else
                return;

            // Nothing passed PerformConditionalOperation, for example unlocking rows that are all
            // already unlocked, so no dialog appears and the host is not notified.
            if (operationOnList.Count == 0)
                return;

            if (opType == eOperationType.oDelete)
            {
                string message = string.Empty;

                // A single target is named by the "machine - date" text from
                // PerformConditionalOperation; several targets are counted instead.
                if (operationOnList.Count == 1)
                    message = String.Format("Do you want do delete '{0}'", mainReportDescription);
                else
                    message = String.Format("Do you want do delete these {0} reports", operationOnList.Count);

                if (MessageBox.Show(message, "Confirm deletion...",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }

            String actionVerb = String.Empty;
            // The flag operations use "Marking Report n of m as X" wording; the others use "Verb
            // report n of m".
            bool useMarking = false;
            switch (opType)
            {
                case eOperationType.oDelete:
                    actionVerb = "Deleting";
                    break;
                case eOperationType.oCopy:
                    actionVerb = "Copying";
                    break;
                case eOperationType.oMove:
                    actionVerb = "Moving";
                    break;
                case eOperationType.oLock:
                    actionVerb = (Convert.ToBoolean(opParams)) ? "Locking" : "Unlocking";
                    break;
                case eOperationType.oFlagSurveyed:
                    actionVerb = (Convert.ToBoolean(opParams)) ? "Surveyed" : "Not Surveyed";
                    useMarking = true;
                    break;
                case eOperationType.oFlagComplete:
                    actionVerb = (Convert.ToBoolean(opParams)) ? "Completed" : "Incomplete";
                    useMarking = true;
                    break;
                case eOperationType.oFlagOperational:
                    actionVerb = (Convert.ToBoolean(opParams)) ? "Operational" : "Non Operational";
                    useMarking = true;
                    break;
            }

            ProgressDialog_Level1 pd1 = new ProgressDialog_Level1();
            try
            {
                pd1.Show(this);
                pd1.Left = this.Left + (this.Width - pd1.Width) / 2;
                pd1.Top = this.Top + (this.Height - pd1.Height) / 2;

                this.Refresh();

                int loopIndex = 0;

                // The progress range is 0 to count-1 with one Increment per report, so the bar is
                // full after the last target.
                pd1.SetMax(0, operationOnList.Count - 1);
                pd1.Reset(0);

                // ++loopIndex produces 1-based counts: three reports show "1 of 3", "2 of 3" and
                // "3 of 3".
                foreach (Guid operationOnID in operationOnList)
                {
                    if (useMarking)
                        pd1.SetText(0, String.Format("Marking Report {0} of {1} as {2}", ++loopIndex, operationOnList.Count, actionVerb));
                    else
                        pd1.SetText(0, String.Format("{0} report {1} of {2}", actionVerb, ++loopIndex, operationOnList.Count));

                    switch (opType)
                    {
                        case eOperationType.oDelete:
                            DoDelete(operationOnID);
                            break;
                        case eOperationType.oCopy:
                            DoCopy(operationOnID, opParams);
                            break;
                        case eOperationType.oMove:
                            DoMove(operationOnID, opParams);
                            break;
                        case eOperationType.oLock:
                            DoLock(operationOnID, Convert.ToBoolean(opParams));
                            break;
                        case eOperationType.oFlagSurveyed:
                            DoStatus(operationOnID, Convert.ToBoolean(opParams));
                            break;
                        case eOperationType.oFlagComplete:
                            DoCompleted(operationOnID, Convert.ToBoolean(opParams));
                            break;
                        case eOperationType.oFlagOperational:
                            DoOperational(operationOnID, Convert.ToBoolean(opParams));
                            break;
                    }

                    pd1.Increment(0);
                }

                // Moves and deletes can empty a group or create one, so the tree is reconciled
                // before the list.
                updateGroupList();
                updateReportList();

                // The remembered report is reopened only if it still passes the filters in the
                // current group.
                if (lvReports.Items.ContainsKey(rememberEditorID.ToString()))
                    SelectReportNodeAt(lvReports.Items[rememberEditorID.ToString()].Position);

                UpdateContextMenus();
            }
            finally
            {
                // The dialog is closed even if an operation throws; in that case the exception
                // propagates and the host callback below is not called.
                pd1.Close();
                pd1 = null;
            }


            if (_opCallback != null)
                _opCallback.OnCallbackEvent(eReportEditorStatus.RequestRebuild, String.Empty);
        }

        /// <summary>
        /// Replaces, or adds, the summary stylesheet of the selected group. The XSLT text and a
        /// description taken from the file name are read first. Styles are then mapped by their
        /// filter text, and the group's filter is built in the same form: group A'B gives
        /// ServiceProviderGroup='A''B'. A style with exactly that filter is updated; otherwise a
        /// new style is added with it.
        /// </summary>
        private void DoChangeStyleMAS()
        {
            if (tvGroups.SelectedNode == null)
                return;

            if (tvGroups.SelectedNode.Level != 1)
                return;

            String selectedGroup = tvGroups.SelectedNode.Name;
            String mainReportStylesheet = String.Empty;
            String mainReportDescription = String.Empty;

            if (dlgOpenStylesheet.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(dlgOpenStylesheet.FileName))
                {
                    MessageBox.Show(String.Format("The stylesheet '{0}' cannot be opened",dlgOpenStylesheet.FileName),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }

               mainReportDescription = Path.GetFileNameWithoutExtension(dlgOpenStylesheet.FileName);
               mainReportStylesheet = File.ReadAllText(dlgOpenStylesheet.FileName);
            }
            else
                return;

            // Keyed by filter text so the group's filter can be looked up directly; each value is
            // the style ID owning that filter.
            SortedList<String, String> filterMap = new SortedList<String, String>();
            List<String> styleIDList = new List<string>(_styleManager.GetStyleIDList(true).Split(new char[] { ',' }));

            foreach (String styleID in styleIDList)
                filterMap.Add(_styleManager.GetStyleFilter(styleID), styleID);

            // Single quotes are doubled so the group name stays inside the quoted literal.
            String targetFilter = String.Format("ServiceProviderGroup='{0}'", selectedGroup.Replace("'", "''"));

            if (filterMap.ContainsKey(targetFilter))
            {
                _styleManager.SetStyleData(filterMap[targetFilter], mainReportStylesheet);
                _styleManager.SetStyleDescription(filterMap[targetFilter], mainReportDescription);
            }
            else
                _styleManager.AddStyle(mainReportDescription, "machine", 1, true, targetFilter, mainReportStylesheet);
        }

        /// <summary>
        /// Applies a stylesheet to individual reports rather than to the group summary. With the
        /// tree focused, every report in the group loses its own style assignment and the group's
        /// shared report style is updated or added. With the list focused, each selected report
        /// gets a new style of its own.
        /// </summary>
        private void DoChangeStyleMAR()
        {
            bool groupFocused = tvGroups.Focused; // Mono gives neither control the focus back after the dialog
            if (groupFocused)
            {
                if (tvGroups.SelectedNode == null)
                    return;

                if (tvGroups.SelectedNode.Level != 1)
                    return;
            }
            else if (!lvReports.Focused || lvReports.SelectedItems.Count == 0)
                return;

            String mainReportDescription = String.Empty;
            String mainReportStylesheet = String.Empty;

            if (dlgOpenStylesheet.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(dlgOpenStylesheet.FileName))
                {
                    MessageBox.Show(String.Format("The stylesheet '{0}' cannot be opened", dlgOpenStylesheet.FileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                mainReportDescription = Path.GetFileNameWithoutExtension(dlgOpenStylesheet.FileName);
                mainReportStylesheet = File.ReadAllText(dlgOpenStylesheet.FileName);
            }
            else
                return;

            if (groupFocused)
            {
                // This query uses only the group clause, not the filters, so reports hidden by the
                // filter menus are reset as well.
                List<Guid> reportsOnList = _reportBrowser.GetMatchingReportIDs("machine", _databaseID, String.Format("ServiceProviderGroup='{0}'", tvGroups.SelectedNode.Name.Replace("'", "''")), null);

                foreach (Guid reportID in reportsOnList)
                    _styleManager.SetReportStyleID(reportID.ToString(), null);

                SortedList<String, String> filterMap = new SortedList<String, String>();
                List<String> styleIDList = new List<string>(_styleManager.GetStyleIDList(false).Split(new char[] { ',' }));

                foreach (String styleID in styleIDList)
                {
                    String filter = _styleManager.GetStyleFilter(styleID);

                    // If several styles share a filter, the first ID listed keeps the entry, so a
                    // duplicate filter cannot make Add throw.
                    if (!filterMap.ContainsKey(filter))
                        filterMap.Add(filter, styleID);
                }


                String targetFilter = String.Format("ServiceProviderGroup='{0}'", tvGroups.SelectedNode.Name.Replace("'", "''"));

                if (filterMap.ContainsKey(targetFilter))
                {
                    _styleManager.SetStyleData(filterMap[targetFilter], mainReportStylesheet);
                    _styleManager.SetStyleDescription(filterMap[targetFilter], mainReportDescription);
                }
                else
                    _styleManager.AddStyle(mainReportDescription, "machine", 1, false, targetFilter, mainReportStylesheet);
            }
            else
                foreach (CustomListViewItem rlvi in lvReports.SelectedItems)
                {
                    _styleManager.SetReportStyleID(rlvi.ReportID.ToString(), null);
                    // The filter "0=1" can never be true, so this style reaches only the report
                    // explicitly assigned to it on the next line; each selected report gets its
                    // own copy.
                    String styleID = _styleManager.AddStyle(mainReportDescription, "machine", 1, false, "0=1", mainReportStylesheet);
                    _styleManager.SetReportStyleID(rlvi.ReportID.ToString(), styleID);
                }
        }

        /// <summary>
        /// Replaces the data and description of the first level-0 style in either the summary list
        /// (isSummary true) or the report list. The dialog's starting folder is chosen once: the
        /// last file's folder, else a "styles" folder under the current directory, else the user's
        /// documents folder.
        /// </summary>
        private void ChangeDefaultStyleSheet(bool isSummary)
        {
            String mainReportStylesheet = String.Empty;
            String mainReportDescription = String.Empty;

            if (String.IsNullOrEmpty(dlgOpenStylesheet.InitialDirectory))
            {
                if (File.Exists(dlgOpenStylesheet.FileName))
                    dlgOpenStylesheet.InitialDirectory = Path.GetDirectoryName(dlgOpenStylesheet.FileName);
                else if (Directory.Exists(Path.Combine(Environment.CurrentDirectory,"styles")))
                {
                    dlgOpenStylesheet.InitialDirectory = Path.Combine(Environment.CurrentDirectory,"styles");
                    dlgOpenStylesheet.FileName = Path.Combine(dlgOpenStylesheet.InitialDirectory, "stylesheet.xslt");
                }
                else
                {
                    dlgOpenStylesheet.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    dlgOpenStylesheet.FileName = Path.Combine(dlgOpenStylesheet.InitialDirectory, "stylesheet.xslt");
                }
            }

            if (dlgOpenStylesheet.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(dlgOpenStylesheet.FileName))
                {
                    MessageBox.Show(String.Format("The stylesheet '{0}' cannot be opened", dlgOpenStylesheet.FileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Remembers the chosen folder so the next dialog opens there.
                dlgOpenStylesheet.InitialDirectory = Path.GetDirectoryName(dlgOpenStylesheet.FileName);
                mainReportDescription = Path.GetFileNameWithoutExtension(dlgOpenStylesheet.FileName);
                mainReportStylesheet = File.ReadAllText(dlgOpenStylesheet.FileName);
            }
            else
                return;

            List<String> styleIDList = new List<string>(_styleManager.GetStyleIDList(isSummary).Split(new char[] { ',' }));

            // Only the first level-0 style is changed; if there is none, the file is read but
            // nothing is stored.
            foreach (String styleID in styleIDList)
                if (_styleManager.GetStyleLevel(styleID) == 0)
                {
                    _styleManager.SetStyleData(styleID, mainReportStylesheet);
                    _styleManager.SetStyleDescription(styleID, mainReportDescription);
                    break;
                }
        }

        /// <summary>
        /// True when a group (Level 1) node is selected and the tree is the active pane, meaning it
        /// has focus or was entered after the list. With checkFocus false, only the selection
        /// counts.
        /// </summary>
        private bool isGroupNodeSelected(bool checkFocus)
        {
            bool focusIsCorrect = (checkFocus) ? tvGroups.Focused || _lastGroupClick : true;

            return focusIsCorrect && tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level == 1;
        }

        /// <summary>
        /// List counterpart of isGroupNodeSelected: the list is active when it has focus or was
        /// entered after the tree, and at least one row must be selected.
        /// </summary>
        private bool isReportNodeSelected(bool checkFocus)
        {
            bool focusIsCorrect = (checkFocus) ? lvReports.Focused || !_lastGroupClick : true;

            return focusIsCorrect && lvReports.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Index of the open report's row, or -1 when it is not shown. With nothing open, it falls
        /// back to the single selected row, but only if that row is locked, because locked reports
        /// are shown without being loaded into the editor.
        /// </summary>
        private int GetCurrentReportIndex()
        {
            if (_reportEditorUI.reportID != Guid.Empty)
                return lvReports.Items.IndexOfKey(_reportEditorUI.reportID.ToString());

            for (int itemIndex = 0; itemIndex < lvReports.Items.Count; ++itemIndex)
                if (lvReports.Items[itemIndex].Selected && lvReports.SelectedItems.Count == 1)
                    if ((lvReports.Items[itemIndex] as CustomListViewItem).ReportLocked)
                        return itemIndex;

            return -1;
        }

        /// <summary>
        /// Index to move to for an arrow key, clamped to the list: with the current row at 3 in a
        /// ten-row list, Up gives 2 and Down gives 4; at 9, Down stays at 9.
        /// </summary>
        private int GetNextReportIndex(eNavDirection direction)
        {
            int i = GetCurrentReportIndex();

            if (i > 0)
                return (direction == eNavDirection.Up) ? Math.Max(0, i - 1) : Math.Min(i + 1, lvReports.Items.Count - 1);

            if (direction == eNavDirection.Down && lvReports.Items.Count > 1)
                return 1;

            return -1;
        }

        /// <summary>
        /// Clears the selection and opens the target row through SelectReportNodeAt. It always
        /// returns true, so the key is suppressed and the ListView's own arrow handling does not
        /// also move the selection.
        /// </summary>
        private bool NavigateToReport(eNavDirection direction)
        {
            int i = GetNextReportIndex(direction);

            if (i > -1)
            {
                foreach (ListViewItem itm in lvReports.SelectedItems)
                    itm.Selected = false;

                SelectReportNodeAt(lvReports.Items[i].Position);
            }

            return true;
        }

        /// <summary>
        /// Starts an inline rename of a group node. The text is first reset to the bare Name so the
        /// edit box holds no date prefix. tvGroups_AfterLabelEdit then accepts or rejects the
        /// label, and RestoreFullLabel puts the prefix back and turns LabelEdit off again.
        /// </summary>
        private void RenameCustomTreeNode()
        {
            if (tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level > 0)
            {
                tvGroups.SelectedNode.Text = (tvGroups.SelectedNode as CustomTreeNode).Name;
                tvGroups.LabelEdit = true;
                tvGroups.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Reconciles the group nodes with the groups that have reports passing the filters,
        /// keeping existing nodes so selection and expansion survive. Nodes of vanished groups are
        /// removed, and the names already present are struck from the fetched list so that only new
        /// groups get nodes. Existing nodes get a fresh date and label. The method then sorts,
        /// restores the root's expansion and the selection, unloads the editor if no group is
        /// selected, and finally refreshes menus, filter checks and the report list outside the
        /// lock.
        /// </summary>
        private void updateGroupList()
        {
            String selectedGroup = null;

            bool rememberTreeNodeState = _nodeSPR.IsExpanded;

            // The lock is reentrant for the owning thread, so nested calls from this thread still
            // succeed, while another thread calling in blocks here until the update finishes.
            Monitor.Enter(this);
            tvGroups.BeginUpdate();
            try
            {
                if (tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level == 1)
                    selectedGroup = tvGroups.SelectedNode.Name;

                List<String> groupsOnList = _reportBrowser.GetReportIndex("machine", _databaseID, BuildMasterFilter(), "ServiceProviderGroup", String.Empty);
                List<TreeNode> toRemoveList = new List<TreeNode>();

                foreach (CustomTreeNode ctn in _nodeSPR.Nodes)
                {
                    // Membership is tested by GroupName and the striking uses Name; this works
                    // because the two are kept equal on every group node.
                    if (!groupsOnList.Contains(ctn.GroupName))
                        toRemoveList.Add(ctn);
                    else
                        groupsOnList.Remove(ctn.Name);
                }

                foreach (TreeNode tnn in toRemoveList)
                    tnn.Remove();

                foreach (string groupKey in groupsOnList)
                {
                    CustomTreeNode spr = new CustomTreeNode(); // Mono's sorted Add returns another index than the node's
                    _nodeSPR.Nodes.Add(spr);

                    spr.GroupName = groupKey;
                    spr.Name = groupKey;
                    // The date shown and sorted on is the latest survey date among the group's
                    // filtered reports, not the time the node was created.
                    spr.CreationDate = FindLatestDate(groupKey);
                    spr.NodeFont = new Font(tvGroups.Font, FontStyle.Regular);
                    spr.ImageKey = sImage_SprClosed;
                    spr.SelectedImageKey = sImage_SprOpen;

                    if (_showGroupCreationDate)
                        spr.Text = String.Format("{0} - {1}", spr.CreationDate.ToShortDateString(), spr.GroupName);
                    else
                        spr.Text = spr.GroupName;
                }

                // After the loop above, groupsOnList contains only the newly added groups, so this
                // loop refreshes the pre-existing nodes and skips the ones just built.
                foreach (CustomTreeNode ctn in _nodeSPR.Nodes)
                    if (!groupsOnList.Contains(ctn.GroupName))
                    {
                        ctn.CreationDate = FindLatestDate(ctn.GroupName);

                        // A label is rewritten only when the date-prefix setting and the label's
                        // current form disagree, which avoids touching nodes that are already
                        // correct.
                        if (_showGroupCreationDate && ctn.Text == ctn.GroupName)
                            ctn.Text = String.Format("{0} - {1}", ctn.CreationDate.ToShortDateString(), ctn.GroupName);
                        else if (!_showGroupCreationDate && ctn.Text != ctn.GroupName)
                            ctn.Text = ctn.GroupName;
                    }

                // Runs CustomTreeNodeSorter over all nodes, because new dates or names can change
                // the order.
                tvGroups.Sort();

                // Restores the root's expanded state from before the update if it changed.
                if (_nodeSPR.IsExpanded != rememberTreeNodeState)
                    if (rememberTreeNodeState)
                        _nodeSPR.Expand();
                    else
                        _nodeSPR.Collapse();

                // Reselects the previously selected group if it survived the update. Because this
                // is a programmatic selection, AfterSelect ignores it and the editor is not
                // unloaded.
                if (!String.IsNullOrEmpty(selectedGroup) && _nodeSPR.Nodes.ContainsKey(selectedGroup) && tvGroups.SelectedNode != _nodeSPR.Nodes[selectedGroup])
                    tvGroups.SelectedNode = _nodeSPR.Nodes[selectedGroup];

                // With nothing or only the root selected there is no group to edit, so the editor
                // is emptied without a save prompt.
                if (tvGroups.SelectedNode == null)
                    Unload();
                else if (tvGroups.SelectedNode.Level == 0)
                    Unload();
            }
            finally
            {
                tvGroups.EndUpdate();
                Monitor.Exit(this);
            }

            // These run after the monitor is released; updateReportList takes it again with
            // TryEnter.
            UpdateSubContextMenus();
            updateFilterMenus();
            updateReportList();

            tvGroups.Nodes[0].Expand();
        }

        /// <summary>
        /// Reconciles the list rows with the reports of the selected group that pass the filters.
        /// Every current ID starts as a removal candidate; each returned ID updates or creates its
        /// row and is struck off, and the leftovers are removed. With no group selected, every row
        /// is removed. If another thread holds the monitor, the whole refresh is skipped.
        /// </summary>
        private void updateReportList()
        {
            List<Guid> removeReportList = new List<Guid>();

            foreach (CustomListViewItem rlvi in lvReports.Items)
                removeReportList.Add(rlvi.ReportID);

            if (Monitor.TryEnter(this))
                try
                {
                    lvReports.BeginUpdate();
                    if (tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level == 1)
                    {
                        string selectedGroup = (tvGroups.SelectedNode as CustomTreeNode).GroupName;
                        // One call returns a "key" and an "info" section, each keyed by report ID.
                        // Flags, priority and dates come from "key"; the machine name comes from
                        // "info".
                        SortedList<String, SortedList<Guid, IReportBase>> reportInfo = _reportBrowser.GetMatchingReportSections("machine", _databaseID, "key, info", BuildReportFilter(selectedGroup));

                        foreach (KeyValuePair<Guid, IReportBase> reportKeys in reportInfo["key"])
                        {
                            CustomListViewItem rlvi = null;
                            bool rlviNew = false;

                            // The ID is already in the list, so its existing row is reused rather
                            // than replaced, which keeps its selection and icon.
                            if (removeReportList.Contains(reportKeys.Key))
                                rlvi = lvReports.Items[reportKeys.Key.ToString()] as CustomListViewItem;
                            else
                            {
                                rlvi = new CustomListViewItem();
                                rlvi.ReportID = reportKeys.Key;
                                rlvi.Name = rlvi.ReportID.ToString();
                                lvReports.Items.Add(rlvi);
                                rlviNew = true;
                            }

                            rlvi.ReportLocked = Convert.ToBoolean(reportInfo["key"][reportKeys.Key]["Locked"]);
                            rlvi.ReportMachine = Convert.ToString(reportInfo["info"][reportKeys.Key]["Machine"]).Trim();
                            rlvi.ReportOperational = Convert.ToBoolean(reportInfo["key"][reportKeys.Key]["Operational"]);
                            rlvi.ReportPriority = reportInfo["key"][reportKeys.Key]["priority"].ToInt32();
                            // The "priority?" field is a comma-separated list of name=value pairs,
                            // indexed by the priority number. For the value
                            // "Low=0,Normal=1,High=2" and priority 2, the displayed text is
                            // "High". A priority past the end of the list throws
                            // IndexOutOfRangeException.
                            rlvi.ReportPriorityStr = Convert.ToString(reportInfo["key"][reportKeys.Key]["priority?"]).Split(',')[rlvi.ReportPriority].Split('=')[0];
                            rlvi.ReportSurveyDate = Convert.ToDateTime(reportInfo["key"][reportKeys.Key]["SurveyDate"]);
                            rlvi.ReportCompleted = Convert.ToBoolean(reportInfo["key"][reportKeys.Key]["Completed"]);
                            rlvi.ReportSurveyed = Convert.ToBoolean(reportInfo["key"][reportKeys.Key]["Status"]);

                            rlvi.Text = rlvi.ReportMachine;
                            if (rlviNew)
                            {
                                // New rows get their sub-items appended in column order; existing
                                // rows are updated by index 1 to 6, the same order that
                                // CustomListViewItemSorter switches on.
                                rlvi.SubItems.Add(rlvi.ReportSurveyDate.ToString("yyyy-MM-dd HH:mm:ss"));
                                rlvi.SubItems.Add((rlvi.ReportLocked) ? "●" : String.Empty);
                                // The priority sub-item also carries the numeric value in its Tag.
                                rlvi.SubItems.Add(rlvi.ReportPriorityStr).Tag = (object)rlvi.ReportPriority;
                                rlvi.SubItems.Add((rlvi.ReportSurveyed) ? "●" : String.Empty);
                                rlvi.SubItems.Add((rlvi.ReportCompleted) ? "●" : String.Empty);
                                rlvi.SubItems.Add((rlvi.ReportOperational) ? "●" : String.Empty);
                            }
                            else
                            {
                                rlvi.SubItems[1].Text = rlvi.ReportSurveyDate.ToString("yyyy-MM-dd HH:mm:ss");
                                rlvi.SubItems[2].Text = (rlvi.ReportLocked) ? "●" : String.Empty;
                                rlvi.SubItems[3].Text = rlvi.ReportPriorityStr;
                                rlvi.SubItems[3].Tag = (object)rlvi.ReportPriority;
                                rlvi.SubItems[4].Text = (rlvi.ReportSurveyed) ? "●" : String.Empty;
                                rlvi.SubItems[5].Text = (rlvi.ReportCompleted) ? "●" : String.Empty;
                                rlvi.SubItems[6].Text = (rlvi.ReportOperational) ? "●" : String.Empty;
                            }



                            if (rlviNew)
                            {
                                // Only new rows get an icon here, so a row showing the open-report
                                // icon keeps it across refreshes.
                                rlvi.ImageKey = (rlvi.ReportLocked) ? sImage_ReportLocked : sImage_ReportClosed;
                            }

                            if (removeReportList.Contains(reportKeys.Key))
                                removeReportList.Remove(reportKeys.Key);
                        }

                    }

                    // If the open report is about to lose its row, it is saved or discarded (no
                    // Cancel option) and unloaded first, so the editor never holds a report
                    // missing from the list.
                    if (removeReportList.Contains(_reportEditorUI.reportID))
                        SaveAndUnload(false);

                    foreach (Guid rlvg in removeReportList)
                        lvReports.Items.RemoveByKey(rlvg.ToString());
                }
                finally
                {
                    lvReports.EndUpdate();
                    Monitor.Exit(this);
                }
        }

        /// <summary>
        /// Sets a group node's text to newLabel, with the date prefix when that option is on, and
        /// leaves label-edit mode.
        /// </summary>
        private void RestoreFullLabel(TreeNode node, string newLabel)
        {
            CustomTreeNode tnode = node as CustomTreeNode;

            if (_showGroupCreationDate)
                node.Text = String.Format("{0} - {1}", tnode.CreationDate.ToShortDateString(), newLabel);
            else
                node.Text = newLabel;

            tvGroups.LabelEdit = false;
        }

        /// <summary>
        /// Returns the latest SurveyDate among the group's reports that pass the filters. Values
        /// that do not parse are skipped, and DateTime.MinValue is returned when none remain.
        /// </summary>
        private DateTime FindLatestDate(string groupName)
        {
            List<String> dateList = _reportBrowser.GetReportIndex("machine", _databaseID, BuildReportFilter(groupName), "SurveyDate", String.Empty);

            DateTime dtime = DateTime.MinValue; // Assume that a value of DateTime.MinValue contains no data...
            DateTime dtimeCheck;

            foreach (String item in dateList)
                if (DateTime.TryParse(item, out dtimeCheck))
                    if (dtimeCheck > dtime)
                        dtime = dtimeCheck;

            return dtime;
        }

        /// <summary>
        /// Reacts to selecting a tree node. The new selection is underlined, and
        /// tvGroups_BeforeSelect has already reset the previous one to regular. Any selection
        /// unloads the open report without a Cancel option, clears the message and status,
        /// refreshes the list and menus. The root, and a group on the preview tab, regenerate the
        /// preview; a group on the Edit tab repaints instead.
        /// </summary>
        private void AfterTreeNodeSelect(TreeNode tn)
        {
            tn.NodeFont = new Font(tvGroups.Font, FontStyle.Underline);

            switch (tn.Level)
            {
                case 0:
                    SaveAndUnload(false);
                    label4.Text = String.Empty;
                    UpdateStatus(Guid.Empty);
                    updateReportList();
                    UpdateContextMenus();
                    GeneratePreview(false);
                    break;
                case 1:
                    // On the preview tab label4 is brought forward, so after switching back to
                    // Edit the editor stays covered until a report is opened.
                    if (ctrlTabs.SelectedTab == tpgPreview)
                    {
                        SaveAndUnload(false);
                        label4.BringToFront();
                        label4.Text = String.Empty;
                        UpdateStatus(Guid.Empty);
                        updateReportList();
                        UpdateContextMenus();
                        GeneratePreview(false);
                    }
                    else
                    {
                        SaveAndUnload(false);
                        label4.Text = String.Empty;
                        UpdateStatus(Guid.Empty);
                        updateReportList();
                        Refresh();
                        UpdateContextMenus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Filter over one numeric report field, holding one flag per value: six for Priority 0 to
        /// 5, two for the 0/1 flags. Every change through the indexer fires the update event
        /// (updateGroupList) unless BeginUpdate is in force, and BuildFilterSQL turns the set flags
        /// into an SQL clause.
        /// </summary>
        private class FilterItem
        {
            private String _name;
            private bool[] _value;
            private event EventHandler _updateEvent;
            private bool _inhibit = false;

            public FilterItem(EventHandler Update, String Name, int MaximumValue, params bool[] initalValue)
            {
                _name = Name;
                _updateEvent = Update;
                // Flags default to false; the initial values are copied only when exactly
                // MaximumValue of them are given.
                _value = new bool[MaximumValue];

                if (initalValue != null && initalValue.Length == MaximumValue)
                    for (int i = 0; i < MaximumValue; ++i)
                        _value[i] = initalValue[i];
            }

            /// <summary>
            /// A null or out-of-range index addresses all flags: get returns true only if every
            /// flag is set, and set writes the same value to all of them.
            /// </summary>
            public bool this[int? index]
            {
                get
                {
                    if (!index.HasValue || index.Value >= _value.Length)
                    {
                        for (int i = 0; i < _value.Length; ++i)
                            if (!_value[i])
                                return false;

                        return true;
                    }

                    return _value[index.Value];
                }
                set
                {
                    if (!index.HasValue || index.Value >= _value.Length)
                        for (int i = 0; i < _value.Length; ++i)
                            _value[i] = value;
                    else
                        _value[index.Value] = value;

                    if (!_inhibit)
                        _updateEvent(this, null);
                }
            }

            /// <summary>
            /// With an index, returns true if any other flag is set; with null, returns true when
            /// not every flag is set.
            /// </summary>
            public bool isLast(int? index)
            {
                if (index.HasValue)
                {
                    for (int i = 0; i < _value.Length; ++i)
                        if (i != index.Value)
                            if (_value[i])
                                return true;

                    return false;
                }
                else
                    return !this[null];
            }

            /// <summary>
            /// Builds an OR of the set values in parentheses: Completed with flags {true, false}
            /// gives " ( Completed = 0 ) ", and with both set gives " ( Completed = 0 OR Completed
            /// = 1 ) ". With no flag set the result is " 1 = 1 ", which matches every row. The
            /// capacity is an estimate of about 44 characters per extra term.
            /// </summary>
            public string BuildFilterSQL()
            {
                StringBuilder sb = new StringBuilder(((_value.Length - 1) * 44) + 5);

                for (int i = 0; i < _value.Length; ++i)
                    if (_value[i])
                    {
                        if (sb.Length == 0)
                            sb.Append(" ( ");
                        else
                            sb.Append(" OR ");

                        sb.AppendFormat("{0} = {1}", _name, i);
                    }

                if (sb.Length == 0)
                    return " 1 = 1 ";
                else
                    return sb.Append(" ) ").ToString();
            }

            public void BeginUpdate()
            {
                _inhibit = true;
            }

            public void EndUpdate()
            {
                _inhibit = false;
            }

            /// <summary>
            /// Each assignment fires the update event unless it is wrapped in BeginUpdate and
            /// EndUpdate, as tsddbFilter_Click does.
            /// </summary>
            public void Reset()
            {
                for (int i = 0; i < _value.Length; ++i)
                    this[i] = true;
            }
        }

        /// <summary>
        /// One filter per toolbar drop-down; each starts with all values on, so the initial queries
        /// exclude nothing.
        /// </summary>
        FilterItem _filterPriority;
        FilterItem _filterStatus;
        FilterItem _filterCompleted;
        FilterItem _filterOperational;

        /// <summary>
        /// Creates the four filters and wires each menu item to one flag. A click stores the
        /// negation of the item's current Checked state; the update event then runs
        /// updateGroupList, which calls updateFilterMenus to write the stored state back to every
        /// item. The "All" items use index null to set every flag at once.
        /// </summary>
        private void initFilterMenus()
        {
            _filterPriority = new FilterItem((o, e) => updateGroupList(), "Priority", 6, true, true, true, true, true, true);
            _filterCompleted = new FilterItem((o, e) => updateGroupList(), "Completed", 2, true, true);
            _filterOperational = new FilterItem((o, e) => updateGroupList(), "Operational", 2, true, true);
            _filterStatus = new FilterItem((o, e) => updateGroupList(), "Status", 2, true, true);

            mfltCompleted0.Click += (o, e) => _filterCompleted[0] = !(o as ToolStripMenuItem).Checked;
            mfltCompleted1.Click += (o, e) => _filterCompleted[1] = !(o as ToolStripMenuItem).Checked;
            mfltCompletedAll.Click += (o, e) => _filterCompleted[null] = !(o as ToolStripMenuItem).Checked;

            mfltOperational0.Click += (o, e) => _filterOperational[0] = !(o as ToolStripMenuItem).Checked;
            mfltOperational1.Click += (o, e) => _filterOperational[1] = !(o as ToolStripMenuItem).Checked;
            mfltOperationalAll.Click += (o, e) => _filterOperational[null] = !(o as ToolStripMenuItem).Checked;

            mfltStatus0.Click += (o, e) => _filterStatus[0] = !(o as ToolStripMenuItem).Checked;
            mfltStatus1.Click += (o, e) => _filterStatus[1] = !(o as ToolStripMenuItem).Checked;
            mfltStatusAll.Click += (o, e) => _filterStatus[null] = !(o as ToolStripMenuItem).Checked;

            mfltPriority0.Click += (o, e) => _filterPriority[0] = !(o as ToolStripMenuItem).Checked;
            mfltPriority1.Click += (o, e) => _filterPriority[1] = !(o as ToolStripMenuItem).Checked;
            mfltPriority2.Click += (o, e) => _filterPriority[2] = !(o as ToolStripMenuItem).Checked;
            mfltPriority3.Click += (o, e) => _filterPriority[3] = !(o as ToolStripMenuItem).Checked;
            mfltPriority4.Click += (o, e) => _filterPriority[4] = !(o as ToolStripMenuItem).Checked;
            mfltPriority5.Click += (o, e) => _filterPriority[5] = !(o as ToolStripMenuItem).Checked;
            mfltPriorityAll.Click += (o, e) => _filterPriority[null] = !(o as ToolStripMenuItem).Checked;
        }

        /// <summary>
        /// Copies the filter state to the menu checks. A drop-down's caption turns bold when its
        /// filter excludes some values, so active filters stand out on the toolbar.
        /// </summary>
        private void updateFilterMenus()
        {
            mfltCompleted0.Checked = _filterCompleted[0];
            mfltCompleted1.Checked = _filterCompleted[1];
            mfltCompletedAll.Checked = _filterCompleted[null];
            mfltOperational0.Checked = _filterOperational[0];
            mfltOperational1.Checked = _filterOperational[1];
            mfltOperationalAll.Checked = _filterOperational[null];
            mfltStatus0.Checked = _filterStatus[0];
            mfltStatus1.Checked = _filterStatus[1];
            mfltStatusAll.Checked = _filterStatus[null];
            mfltPriority0.Checked = _filterPriority[0];
            mfltPriority1.Checked = _filterPriority[1];
            mfltPriority2.Checked = _filterPriority[2];
            mfltPriority3.Checked = _filterPriority[3];
            mfltPriority4.Checked = _filterPriority[4];
            mfltPriority5.Checked = _filterPriority[5];
            mfltPriorityAll.Checked = _filterPriority[null];

            tsddbCompletionStatus.Font = new Font(tsddbCompletionStatus.Font, (mfltCompletedAll.Checked) ? FontStyle.Regular : FontStyle.Bold);
            tsddbOperationalStatus.Font = new Font(tsddbOperationalStatus.Font, (mfltOperationalAll.Checked) ? FontStyle.Regular : FontStyle.Bold);
            tsddbSurveyedStatus.Font = new Font(tsddbSurveyedStatus.Font, (mfltStatusAll.Checked) ? FontStyle.Regular : FontStyle.Bold);
            tsddbPriorityStatus.Font = new Font(tsddbPriorityStatus.Font, (mfltPriorityAll.Checked) ? FontStyle.Regular : FontStyle.Bold);
        }

        /// <summary>
        /// Joins the four filter clauses with AND. The list always holds four entries here, so the
        /// result is never empty; with every flag on it reads " ( Priority = 0 OR ... Priority = 5
        /// )  AND  ( Completed = 0 OR Completed = 1 ) " and so on.
        /// </summary>
        private string BuildMasterFilter()
        {
            List<String> selectorList = new List<string>();
            selectorList.Add(_filterPriority.BuildFilterSQL());
            selectorList.Add(_filterCompleted.BuildFilterSQL());
            selectorList.Add(_filterOperational.BuildFilterSQL());
            selectorList.Add(_filterStatus.BuildFilterSQL());

            if (selectorList.Count > 0)
                return String.Join(" AND ", selectorList.ToArray());

            return String.Empty;
        }

        /// <summary>
        /// Same as BuildMasterFilter plus an equality on the group, with single quotes doubled. A
        /// null group formats as an empty string between the quotes.
        /// </summary>
        private string BuildReportFilter(string SPRGroup)
        {
            List<String> selectorList = new List<string>();

            selectorList.Add(_filterPriority.BuildFilterSQL());
            selectorList.Add(_filterCompleted.BuildFilterSQL());
            selectorList.Add(_filterOperational.BuildFilterSQL());
            selectorList.Add(_filterStatus.BuildFilterSQL());
            selectorList.Add(String.Format("ServiceProviderGroup = '{0}'", (SPRGroup == null) ? null : SPRGroup.Replace("'", "''")));

            if (selectorList.Count > 0)
                return String.Join(" AND ", selectorList.ToArray());

            return String.Empty;
        }

        /// <summary>
        /// Sets visibility and enabled state of the main Reports menu items (suffix M) and the
        /// context menu items (suffix R). Targets are every row when a group is active, else the
        /// selected rows. Each pair of flags records whether any target is on and whether any is
        /// off: Lock shows when some target is unlocked and Unlock when some is locked, so a mixed
        /// selection shows both.
        /// </summary>
        private void UpdateContextMenus()
        {
            bool enableContext = isReportNodeSelected(true) || isGroupNodeSelected(true);
            bool forceLockOps = false;
            bool forceLockOps2 = false;
            bool forceCompleteOps = false;
            bool forceCompleteOps2 = false;
            bool forceSurveyedOps = false;
            bool forceSurveyedOps2 = false;
            bool forceOperationalOps = false;
            bool forceOperationalOps2 = false;

            foreach (CustomListViewItem rlvi in lvReports.Items)
                if (isGroupNodeSelected(true) || rlvi.Selected)
                {
                    forceLockOps = forceLockOps || rlvi.ReportLocked;
                    forceLockOps2 = forceLockOps2 || !rlvi.ReportLocked;
                    forceCompleteOps = forceCompleteOps || rlvi.ReportCompleted;
                    forceCompleteOps2 = forceCompleteOps2 || !rlvi.ReportCompleted;
                    forceSurveyedOps = forceSurveyedOps || rlvi.ReportSurveyed;
                    forceSurveyedOps2 = forceSurveyedOps2 || !rlvi.ReportSurveyed;
                    forceOperationalOps = forceOperationalOps || rlvi.ReportOperational;
                    forceOperationalOps2 = forceOperationalOps2 || !rlvi.ReportOperational;
                }

            mnuiLockM.Visible = forceLockOps2;
            mnuiUnlockM.Visible = forceLockOps;
            mnuiCompletedM.Visible = forceCompleteOps2;
            mnuiNotCompletedM.Visible = forceCompleteOps;
            mnuiSurveyedM.Visible = forceSurveyedOps2;
            mnuiNotSurveyedM.Visible = forceSurveyedOps;
            mnuiOperationalM.Visible = forceOperationalOps2;
            mnuiNotOperationalM.Visible = forceOperationalOps;

            // Rename and the group summary style apply only to a group, so they need the tree pane
            // to be active.
            mnuiRenameM.Enabled = enableContext && isGroupNodeSelected(true);
            mnuiDeleteM.Enabled = enableContext;
            mnuiMoveM.Enabled = enableContext;
            mnuiCopyM.Enabled = enableContext;
            mnuiStyleMARM.Enabled = enableContext;
            mnuiStyleMASM.Enabled = enableContext && isGroupNodeSelected(true);

            // A separator is shown whenever any target exists, because at least one item of its
            // pair is then visible.
            mnuiSepLockM.Visible = (forceLockOps || forceLockOps2);
            mnuiSepCompletedM.Visible = (forceCompleteOps || forceCompleteOps2);
            mnuiSepSurveyedM.Visible = (forceSurveyedOps || forceSurveyedOps2);
            mnuiSepOperationalM.Visible = (forceOperationalOps || forceOperationalOps2);

            mnuiLockR.Visible = forceLockOps2;
            mnuiUnlockR.Visible = forceLockOps;
            mnuiCompletedR.Visible = forceCompleteOps2;
            mnuiNotCompletedR.Visible = forceCompleteOps;
            mnuiSurveyedR.Visible = forceSurveyedOps2;
            mnuiNotSurveyedR.Visible = forceSurveyedOps;
            mnuiOperationalR.Visible = forceOperationalOps2;
            mnuiNotOperationalR.Visible = forceOperationalOps;

            // The context menu copies the main menu's enabled states, so the rules above are
            // stated once.
            mnuiRenameR.Enabled = mnuiRenameM.Enabled;
            mnuiDeleteR.Enabled = mnuiDeleteM.Enabled;
            mnuiMoveR.Enabled = mnuiMoveM.Enabled;
            mnuiCopyR.Enabled = mnuiCopyM.Enabled;
            mnuiStyleMARR.Enabled = mnuiStyleMARM.Enabled;
            mnuiStyleMASR.Enabled = mnuiStyleMASM.Enabled;

            mnuiSepLockR.Visible = (forceLockOps || forceLockOps2);
            mnuiSepCompletedR.Visible = (forceCompleteOps || forceCompleteOps2);
            mnuiSepSurveyedR.Visible = (forceSurveyedOps || forceSurveyedOps2);
            mnuiSepOperationalR.Visible = (forceOperationalOps || forceOperationalOps2);
        }

        /// <summary>
        /// Rebuilds the "Move to" and "Copy to" submenus with one entry per group; the main menu
        /// and the context menu share the same two ContextMenuStrips. capture_text is declared
        /// inside the loop, so each lambda keeps its own group name. The targets are collected by
        /// PerformOperation when the entry is clicked.
        /// </summary>
        private void UpdateSubContextMenus()
        {
            cmsMoveTo.Items.Clear();
            cmsCopyTo.Items.Clear();

            foreach (TreeNode capture_node in _nodeSPR.Nodes)
            {
                String capture_text = (capture_node as CustomTreeNode).GroupName;

                cmsMoveTo.Items.Add(capture_node.Text, null, (o, e) =>
                {
                    PerformOperation(eOperationType.oMove, capture_text);
                    updateGroupList();
                });

                cmsCopyTo.Items.Add(capture_node.Text, null, (o, e) =>
                {
                    PerformOperation(eOperationType.oCopy, capture_text);
                    updateGroupList();
                });
            }

            mnuiMoveM.DropDown = cmsMoveTo;
            mnuiCopyM.DropDown = cmsCopyTo;
            mnuiMoveR.DropDown = cmsMoveTo;
            mnuiCopyR.DropDown = cmsCopyTo;
        }

        /// <summary>
        /// Fills the status bar for one report. Guid.Empty clears the fields, and the TextChanged
        /// handlers then hide the empty labels. A report that has a row while a group is selected
        /// uses the row's data; otherwise the key and info sections are read from the store and the
        /// date comes from the info section's "GMT" field. The style label shows the report's style
        /// description or "-- no style --".
        /// </summary>
        private void UpdateStatus(Guid reportID)
        {
            if (reportID == Guid.Empty)
            {
                tsslDescription.Text = string.Empty;
                tsslDate.Text = string.Empty;
                tsslStyle.Text = string.Empty;
            }
            else
            {
                bool isSPR = false;
                if (tvGroups.SelectedNode != null && tvGroups.SelectedNode.Level == 1)
                    isSPR = true;

                if (lvReports.Items.ContainsKey(reportID.ToString()) && isSPR != false)
                {
                    CustomListViewItem refitem = lvReports.Items[reportID.ToString()] as CustomListViewItem;

                    tsslDescription.Text = String.Format("{0} - {1}", tvGroups.SelectedNode.Text, refitem.ReportMachine);
                    tsslDate.Text = refitem.ReportSurveyDate.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    IReportBaseInternal group = _reportManager.RetrieveReport(reportID, "key") as IReportBaseInternal;
                    IReportBaseInternal detail = _reportManager.RetrieveReport(reportID, "info") as IReportBaseInternal;

                    tsslDescription.Text = String.Format("{0} - {1}", group["ServiceProviderGroup"], detail["Machine"]);
                    tsslDate.Text = Convert.ToDateTime(detail["GMT"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                string styleID = _styleManager.GetReportStyleID(reportID.ToString(), false);
                if (String.IsNullOrEmpty(styleID))
                    tsslStyle.Text = "-- no style --";
                else
                    tsslStyle.Text = _styleManager.GetStyleDescription(styleID);
            }
        }

        /// <summary>
        /// Saves only when the editor reports changes, then refreshes the list so changed flags and
        /// dates appear in the rows.
        /// </summary>
        private void PerformSave()
        {
            if (_reportEditorUI != null && _reportEditorUI.hasChanged)
            {
                _reportEditorUI.Save();
                updateReportList();
            }
        }

        /// <summary>
        /// Saves or discards the open report and unloads it. Returns false only when allowCancel is
        /// true and the user picks Cancel; with nothing open it returns true without a prompt.
        /// After unloading, every row's icon is reset to closed or locked, since no row is open any
        /// more.
        /// </summary>
        private bool SaveAndUnload(bool allowCancel)
        {
            if (_reportEditorUI.reportID == Guid.Empty)
                return true;

            if (_reportEditorUI.hasChanged)
            {
                DialogResult result = MessageBox.Show("Would you like to save this report ?", "Save Report...", ((allowCancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo), MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Cancel)
                    return false;
                else if (result == DialogResult.Yes)
                    _reportEditorUI.Save();

            }

            _reportEditorUI.Unload();

            foreach (CustomListViewItem rlvi in lvReports.Items)
                rlvi.ImageKey = (rlvi.ReportLocked) ? sImage_ReportLocked : sImage_ReportClosed;

            return true;
        }

        /// <summary>
        /// Unloads without prompting, so unsaved edits are dropped; callers use it when the data
        /// underneath has gone away.
        /// </summary>
        private void Unload()
        {
            if (_reportEditorUI != null)
            {
                _reportEditorUI.Unload();

                if (lvReports.Focused && lvReports.SelectedItems.Count > 0)
                    label4.Text = "This report is locked, you may preview but not edit it";
                else
                    label4.Text = string.Empty;
            }
        }

        /// <summary>
        /// Renders the preview when the Preview tab is showing or force is set, and Ctrl+A is not
        /// in progress. It previews the whole list as a summary when a group is active, the
        /// selected rows when the list is active, otherwise the open report, and finally the
        /// selected group whichever pane has focus.
        /// </summary>
        private void GeneratePreview(bool force)
        {
            List<Guid> previewReportList = new List<Guid>();
            bool mainReport = false;

            if (!_inhibitPreview)
            {
                Monitor.Enter(this);
                try
                {
                    // Returning inside the try still runs the finally block, which releases the
                    // monitor.
                    if (!force && ctrlTabs.SelectedTab != tpgPreview)
                        return;

                    tspb1.Visible = true;
                    // Lets the marquee bar appear before the export, which can take a while.
                    Application.DoEvents();

                    // The temporary name is created once per form instance and gets an .html
                    // extension; backslashes are turned into forward slashes before the path is
                    // used as an absolute Uri.
                    if (String.IsNullOrEmpty(_previewFileName))
                    {
                        _previewFileName = Path.ChangeExtension(Path.GetTempFileName(), ".html");
                        _previewFileName = _previewFileName.Replace('\\', '/');
                    }

                    if (isGroupNodeSelected(true))
                    {
                        mainReport = true;
                        previewReportList = BuildPreviewItemList(lvReports.Items, mainReport);
                    }
                    else if (isReportNodeSelected(true))
                        previewReportList = BuildPreviewItemList(lvReports.SelectedItems, mainReport);
                    else if (_reportEditorUI.reportID != Guid.Empty)
                        previewReportList.Add(_reportEditorUI.reportID);
                    else if (isGroupNodeSelected(false))
                    {
                        mainReport = true;
                        previewReportList = BuildPreviewItemList(lvReports.Items, mainReport);
                    }

                    GeneratePreviewFor(previewReportList, mainReport);

                    Application.DoEvents();
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Keeps only reports that have a style assigned; reports without one are left out of the
        /// preview.
        /// </summary>
        private List<Guid> BuildPreviewItemList(ICollection items, bool isSummary)
        {
            List<Guid> reportList = new List<Guid>();
            String reportStyleID;

            foreach (CustomListViewItem rlvi in items)
            {
                reportStyleID = _styleManager.GetReportStyleID(rlvi.ReportID.ToString(), false);

                if (!String.IsNullOrEmpty(reportStyleID))
                    reportList.Add(rlvi.ReportID);
            }

            return reportList;
        }

        /// <summary>
        /// Values stored in webBrowser1.Tag. None means a plain preview; the other values name the
        /// print dialog to open once the document has loaded.
        /// </summary>
        enum eWebOperation { None, PageSetup, Print, PrintPreview }

        /// <summary>
        /// Exports the reports to the preview file and loads it into the browser. The
        /// DocumentCompleted handler is attached here only for plain previews, because the print
        /// menu handlers attach it themselves; the handler detaches itself after each load. An
        /// empty list navigates to an empty address, which clears the view.
        /// </summary>
        private void GeneratePreviewFor(List<Guid> previewReportList, bool isSummary)
        {
            if (!_inhibitPreview)
            {
                if (webBrowser1.Tag == null || (eWebOperation)webBrowser1.Tag == eWebOperation.None)
                    webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);

                if (previewReportList.Count > 0)
                {
                    _reportExporter.ExportOptions.FileName = _previewFileName;
                    _reportExporter.ExportOptions.OutputType = eReportOutputType.Html;
                    // One HTML document with all records, rather than one file per record.
                    _reportExporter.ExportOptions.SeperateRecords = false;

                    if (isSummary)
                        _reportExporter.ExportReportSummary(previewReportList);
                    else
                        _reportExporter.ExportReport(previewReportList);

                    Application.DoEvents();
                    webBrowser1.Navigate(new Uri(_previewFileName, UriKind.Absolute));
                }
                else
                    webBrowser1.Navigate(String.Empty);
            }
        }

        /// <summary>
        /// Opens the report whose row is at point pt. Switching away from another open report first
        /// saves or unloads it; if the user cancels, the old row is reselected and nothing else
        /// changes. Clicking the report that is already open only uncovers the editor. A locked
        /// report is not loaded: label4 covers the editor with a message. An unlocked report gets
        /// the open icon, the other rows are reset, and it is loaded with the dirty flag cleared.
        /// </summary>
        private void SelectReportNodeAt(Point pt)
        {
            CustomListViewItem rlvi = lvReports.GetItemAt(pt.X, pt.Y) as CustomListViewItem;

            if (rlvi != null && !rlvi.Selected)
                rlvi.Selected = true;

            if (rlvi != null)
            {
                if (_reportEditorUI.reportID != Guid.Empty && rlvi.ReportID != _reportEditorUI.reportID)
                {
                    bool checkForChange = _reportEditorUI.hasChanged;

                    if (!SaveAndUnload(true))
                    {
                        lvReports.Items[_reportEditorUI.reportID.ToString()].Selected = true;
                        lvReports.Items[_reportEditorUI.reportID.ToString()].Focused = true;
                        rlvi.Selected = false;
                        return;
                    }
                    else
                    {
                        // If the save prompt changed the dirty flag, the list is refreshed so the
                        // saved values show in the rows.
                        if (checkForChange ^ _reportEditorUI.hasChanged)
                            updateReportList();
                    }
                }
                else if (_reportEditorUI.reportID == rlvi.ReportID)
                {
                    // The report is already in the editor, so there is nothing to reload and no
                    // preview regeneration.
                    label4.SendToBack();
                    return;
                }

                if (rlvi.ReportLocked)
                {
                    label4.BringToFront();
                    SaveAndUnload(true);
                    UpdateStatus(rlvi.ReportID);
                    label4.Text = "This report is locked, you may preview but not edit it";
                }
                else if (_reportEditorUI.reportID != rlvi.ReportID)
                {
                    // Only rows whose icon differs are written, which avoids repainting rows that
                    // are already correct.
                    foreach (CustomListViewItem rlvi2 in rlvi.ListView.Items)
                        if (rlvi != rlvi2)
                        {
                            String imgKey = (rlvi2.ReportLocked) ? sImage_ReportLocked : sImage_ReportClosed;
                            if (imgKey != rlvi2.ImageKey)
                                rlvi2.ImageKey = imgKey;
                        }

                    rlvi.ImageKey = sImage_ReportOpen;
                    label4.SendToBack();
                    SaveAndUnload(true);

                    _reportEditorUI.SetReport(rlvi.ReportID, _reportManager, _opCallback);
                    UpdateStatus(rlvi.ReportID);
                    ((IReportEditorUIController)this).Changed = false;
                }

            }
            else
            {
                // No row lies under the point, so only the message text changes.
                label4.Text = "This report is locked, you may preview but not edit it";
            }

            // Reached by every path that did not return early, so the preview follows the newly
            // opened or locked report.
            GeneratePreview(false);
        }

        /// <summary>
        /// Tab cycle of the main panes; ProcessTabCommand fills it on first use.
        /// </summary>
        List<Component> _tabOrder = new List<Component>();

        /// <summary>
        /// Controls report focus through Focused and tool strip items through Selected; any other
        /// component counts as unfocused.
        /// </summary>
        private bool ComponentFocused(Component ctrl)
        {
            if (ctrl is Control)
                return (ctrl as Control).Focused;

            if (ctrl is ToolStripItem)
                return (ctrl as ToolStripItem).Selected;

            return false;
        }

        private void SetComponentFocus(Component ctrl)
        {
            if (ctrl is Control)
                (ctrl as Control).Focus();
        }

        /// <summary>
        /// Searches the menu tree recursively for an enabled item whose ShortcutKeys equal keyCode
        /// and clicks it. Returns true if the key was handled.
        /// </summary>
        private bool FindShortcutMatch(ToolStripItemCollection tsic, Keys keyCode)
        {
            if (tsic == null || tsic.Count == 0)
                return false;

            foreach (ToolStripItem tsi in tsic)
            {
                if (tsi.Enabled && tsi is ToolStripMenuItem && (tsi as ToolStripMenuItem).ShortcutKeys == keyCode)
                {
                    // Delete-based shortcuts are reported as unhandled unless the tree or list has
                    // focus, so the key still reaches text fields in the editor.
                    if ((keyCode & Keys.Delete) == Keys.Delete && !lvReports.Focused && !tvGroups.Focused)
                             return false;

                    (tsi as ToolStripMenuItem).PerformClick();
                    return true;
                }

                if (tsi is ToolStripDropDownItem && FindShortcutMatch((tsi as ToolStripDropDownItem).DropDownItems, keyCode))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Moves focus around the cycle tree → list → tabs → tree, or the reverse for Shift+Tab.
        /// Leaving the cycle forward from the tabs, or backward from the tree, while the Edit tab
        /// is showing, and any Tab pressed while none of the three has focus, moves focus within
        /// the editor control instead, wrapping at its ends. Returns true when focus moved.
        /// </summary>
        private bool ProcessTabCommand(bool forward)
        {
            if (_tabOrder.Count == 0)
            {
                _tabOrder.Add(tvGroups);
                _tabOrder.Add(lvReports);
                _tabOrder.Add(ctrlTabs);
            }

            Component ctrlFocus = _tabOrder.Find(ComponentFocused);
            int ctrlOrdinal = _tabOrder.IndexOf(ctrlFocus);
            // && binds tighter than ||, so this reads as (tabs and forward) or (tree and
            // backward).
            bool specialCond = ctrlFocus == ctrlTabs && forward || ctrlFocus == tvGroups && !forward;

            if (ctrlFocus != null && ctrlOrdinal >= 0)
            {
                if (!specialCond || ctrlTabs.SelectedTab == tpgPreview)
                {
                    if (forward)
                        if (ctrlOrdinal == _tabOrder.Count - 1) SetComponentFocus(_tabOrder[0]);
                        else SetComponentFocus(_tabOrder[ctrlOrdinal + 1]);
                    else
                        if (ctrlOrdinal == 0) SetComponentFocus(_tabOrder[_tabOrder.Count - 1]);
                        else SetComponentFocus(_tabOrder[ctrlOrdinal - 1]);

                    return true;
                }
            }

            var editor = _reportEditorUI as UserControl;
            return editor.SelectNextControl(editor.ActiveControl, forward, true, true, true);
        }

        #endregion

        #region Events

        /// <summary>
        /// Records that the tree pane is now the active one, for isGroupNodeSelected and
        /// isReportNodeSelected.
        /// </summary>
        private void tvGroups_Enter(object sender, EventArgs e)
        {
            _lastGroupClick = true;
        }

        /// <summary>
        /// Rename needs the tree, so leaving it disables the main menu's Rename until
        /// miEdit_DropDownOpening re-evaluates it.
        /// </summary>
        private void tvGroups_Leave(object sender, EventArgs e)
        {
            mnuiRenameM.Enabled = false;
        }

        /// <summary>
        /// Clears the underline from the outgoing selection; AfterTreeNodeSelect underlines the new
        /// one.
        /// </summary>
        private void tvGroups_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (tvGroups.SelectedNode != null)
                tvGroups.SelectedNode.NodeFont = new Font(tvGroups.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Action Unknown comes from code setting SelectedNode. Ignoring it lets refresh and rename
        /// code reselect nodes without unloading the editor; mouse and keyboard selections go on to
        /// AfterTreeNodeSelect.
        /// </summary>
        private void tvGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
                return;

            AfterTreeNodeSelect(e.Node);
        }

        /// <summary>
        /// Validates a renamed group label. An empty or unchanged label is cancelled and restored.
        /// An existing name, or one over 32 characters, shows an error in which OK reopens the edit
        /// and Cancel restores the old text. An accepted name is written to the
        /// ServiceProviderGroup of every report in the old group, the host is asked to rebuild, and
        /// the node is given the new key and reselected with its full label.
        /// </summary>
        private void tvGroups_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node != null)
            {
                if (String.IsNullOrEmpty(e.Label) | e.Label == e.Node.Text)
                {
                    e.CancelEdit = true;
                    RestoreFullLabel(e.Node, e.Node.Text);
                }
                else if (_nodeSPR.Nodes.ContainsKey(e.Label))
                {
                    e.CancelEdit = true;
                    if (MessageBox.Show(this, "The name already exists.\t\n\t\n Please enter an alternate name.", "Rename Error:",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        e.Node.BeginEdit();
                    else
                        RestoreFullLabel(e.Node, e.Node.Text);
                }
                else if (e.Label.Length > 32)
                {
                    e.CancelEdit = true;
                    if (MessageBox.Show(this, "The name cannot excede 32 characters.\t\n\t\n Please enter an alternate name.",
                                        "Rename Error:", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        e.Node.BeginEdit();
                    else
                        RestoreFullLabel(e.Node, e.Node.Text);
                }
                else
                {
                    // The label is committed to the node before the reports are updated, so later
                    // steps can read the new text.
                    e.Node.EndEdit(false);

                    // The reports are found by the node's old GroupName and this query ignores the
                    // filters, so reports hidden by the filter menus move to the new name as well.
                    foreach (Guid groupReportID in _reportBrowser.GetMatchingReportIDs("machine", _databaseID, String.Format("ServiceProviderGroup='{0}'", (e.Node as CustomTreeNode).GroupName.Replace("'", "''")), null))
                    {
                        IReportBaseM report = _reportManager.RetrieveReport(groupReportID, "key");

                        report["ServiceProviderGroup"] = e.Label;

                        _reportManager.UpdateReport(report);
                    }

                    if (_opCallback != null)
                        _opCallback.OnCallbackEvent(eReportEditorStatus.RequestRebuild, String.Empty);

                    _nodeSPR.Nodes.Remove(e.Node);

                    e.Node.Name = e.Label;
                    (e.Node as CustomTreeNode).GroupName = e.Label;

                    _nodeSPR.Nodes.Add(e.Node);
                    tvGroups.SelectedNode = e.Node;

                    // The label is rebuilt from e.Label so the date prefix comes back; the node's
                    // CreationDate is unchanged by the rename.
                    RestoreFullLabel(e.Node, e.Label);
                }

                // The Move and Copy submenus list group names, so they are rebuilt after any
                // rename attempt.
                UpdateSubContextMenus();
                UpdateContextMenus();
            }
        }

        /// <summary>
        /// A click always runs AfterTreeNodeSelect, even on the node that is already selected, so
        /// clicking the current group refreshes its list and the editor.
        /// </summary>
        private void tvGroups_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null)
                return;

            if (e.Node != (sender as TreeView).SelectedNode)
                (sender as TreeView).SelectedNode = e.Node;

            AfterTreeNodeSelect(e.Node);
        }

        /// <summary>
        /// Double-clicking a group starts a rename; the root node and a node already being edited
        /// are excluded.
        /// </summary>
        private void tvGroups_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode tn = tvGroups.GetNodeAt(e.Location);

            if (tn != null && tn.Level == 1 && !tn.IsEditing)
                RenameCustomTreeNode();
        }

        /// <summary>
        /// With no selection, keys are swallowed. Delete with no modifier deletes the active
        /// group's reports, after the confirmation in PerformOperation.
        /// </summary>
        private void tvGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if (tvGroups.SelectedNode == null)
            {
                e.SuppressKeyPress = true;
                return;
            }

            if (e.Modifiers == 0 && e.KeyData == Keys.Delete)
                PerformOperation(eOperationType.oDelete, null);
        }

        /// <summary>
        /// The preview follows row selection only while the Preview tab is showing, which avoids
        /// exports that nobody sees.
        /// </summary>
        private void lvReports_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected && ctrlTabs.SelectedTab == tpgPreview)
                GeneratePreview(false);
        }

        /// <summary>
        /// Records that the list pane is now the active one.
        /// </summary>
        private void lvReports_Enter(object sender, EventArgs e)
        {
            _lastGroupClick = false;
        }

        /// <summary>
        /// Clicking a different column starts in Descending order and clicking the same column
        /// toggles the order. Assigning a new sorter makes the ListView re-sort. The very first
        /// click, before any sorter is set, keeps the current Sorting.
        /// </summary>
        private void lvReports_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (lvReports.ListViewItemSorter != null)
                if (lvReports.ListViewItemSorter is CustomListViewItemSorter)
                    if (e.Column != (lvReports.ListViewItemSorter as CustomListViewItemSorter).Column)
                        lvReports.Sorting = SortOrder.Descending;
                    else
                    {
                        if (lvReports.Sorting == SortOrder.Ascending)
                            lvReports.Sorting = SortOrder.Descending;
                        else
                            lvReports.Sorting = SortOrder.Ascending;
                    }

            lvReports.ListViewItemSorter = new CustomListViewItemSorter(e.Column);
        }

        /// <summary>
        /// A plain click refreshes the preview and the menu states; opening the report is handled
        /// separately in lvReports_MouseClick.
        /// </summary>
        private void lvReports_Click(object sender, EventArgs e)
        {
            GeneratePreview(false);
            UpdateContextMenus();
        }

        /// <summary>
        /// A right click selects the row under the pointer and attaches the context menu only when
        /// the list is the active pane with a selection. A left click opens the row unless a
        /// modifier key is held.
        /// </summary>
        private void lvReports_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CustomListViewItem rlvi = lvReports.GetItemAt(e.X, e.Y) as CustomListViewItem;

                if (rlvi != null)
                    rlvi.Selected = true;

                if (isReportNodeSelected(true))
                {
                    UpdateContextMenus();
                    lvReports.ContextMenuStrip = mnuContext;
                }
                else
                    lvReports.ContextMenuStrip = null;

            }
            else if (e.Button == MouseButtons.Left && !_cmdKeyPresent)
                SelectReportNodeAt(e.Location);
        }

        private void lvReports_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && !e.Alt && !e.Shift && Keys.A == e.KeyCode)
            {
                // Preview regeneration is inhibited so the per-row selection events do not each
                // render; one forced render follows. The finally block clears the flag even if
                // selecting throws.
                _inhibitPreview = true;
                try
                {
                    foreach (ListViewItem itm in lvReports.Items)
                        itm.Selected = true;
                }
                finally { _inhibitPreview = false; }

                GeneratePreview(true);
                e.SuppressKeyPress = true;
            }
            else if (e.Modifiers == 0)
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        // NavigateToReport always returns true, so the ListView's default arrow
                        // handling is suppressed in favour of opening the next report.
                        e.SuppressKeyPress = NavigateToReport(eNavDirection.Down);
                        break;
                    case Keys.Up:
                        e.SuppressKeyPress = NavigateToReport(eNavDirection.Up);
                        break;
                    case Keys.Delete:
                        // The focus check makes sure the key really belongs to the list before
                        // reports are deleted.
                        if (lvReports.SelectedItems.Count > 0 && lvReports.Focused)
                        {
                            PerformOperation(eOperationType.oDelete, null);
                            e.SuppressKeyPress = true;
                        }
                        break;
                }

            // The modifier state is kept for lvReports_MouseClick, which acts on mouse events that
            // carry no key information.
            _cmdKeyPresent = e.Control || e.Alt || e.Shift;
        }

        private void lvReports_KeyUp(object sender, KeyEventArgs e)
        {
            _cmdKeyPresent = e.Control | e.Alt | e.Shift;
        }

        /// <summary>
        /// Offers a backup when the last backup time plus the backup interval is earlier than now;
        /// DateTime.MinValue is treated as "never backed up". The report manager must be a
        /// ReportController for its data access layer to be reached.
        /// </summary>
        private void CheckForBackup()
        {
            IDatabaseAccessLayer dalstuff = (_reportManager as ReportController).Dal;

            if (dalstuff.DatabaseLastBackupTime.Add(dalstuff.DatabaseBackupInterval) < DateTime.Now)
            {
                String msg = String.Empty;

                if (dalstuff.DatabaseLastBackupTime == DateTime.MinValue)
                    msg = "This Reporting Framework Database has never been backed up. Do you wish to do this now ?";
                else
                    msg = "This Reporting Framework Database is overdue for a backup. Do you wish to do this now?";

                if (MessageBox.Show(msg, "Reporting Framework Database Backup", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    tsmiDatabaseBackup_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Saves the settings and unloads the open report with a save prompt that has no Cancel
        /// option. A close by the user is cancelled and the form is hidden, so the host keeps
        /// reusing this instance; other close reasons let the form close.
        /// </summary>
        private void ReportEditorRevised_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();

            if (_reportEditorUI != null)
                SaveAndUnload(false);

            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Form-level key handling, which works because KeyPreview is on. For defined shortcuts,
        /// Ctrl+C and Ctrl+V are left to the focused control and the rest are matched against the
        /// main menu. A bare Alt is swallowed. Alt+F, E, O, R or H opens that menu after the report
        /// items are updated. Tab and Shift+Tab go to ProcessTabCommand.
        /// </summary>
        private void ReportEditorRevised_KeyDown(object sender, KeyEventArgs e)
        {
            if (ToolStripManager.IsValidShortcut(e.KeyData))
            {
                if (ToolStripManager.IsShortcutDefined(e.KeyData))
                {
                    if (e.Control && !e.Alt && !e.Shift)
                        if (e.KeyCode == Keys.C || e.KeyCode == Keys.V)
                            return;

                    if (FindShortcutMatch(menuStrip1.Items, e.KeyData))
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
                else if (e.Alt && e.KeyCode == Keys.None)
                {
                    e.SuppressKeyPress = true;
                    return;
                }
                else if (e.Alt && (e.KeyCode == Keys.F || e.KeyCode == Keys.E || e.KeyCode == Keys.O || e.KeyCode == Keys.R || e.KeyCode == Keys.H))
                {
                    UpdateContextMenus();

                    switch (e.KeyCode)
                    {
                        case Keys.F:
                            miFile.ShowDropDown();
                            break;
                        case Keys.E:
                            miEdit.ShowDropDown();
                            break;
                        case Keys.O:
                            miOptions.ShowDropDown();
                            break;
                        case Keys.R:
                            miReports.ShowDropDown();
                            break;
                        case Keys.H:
                            miHelp.ShowDropDown();
                            break;
                        case Keys.G:
                            break;
                    }

                    e.SuppressKeyPress = true;
                    return;
                }
            }
            else if (e.Modifiers == Keys.None || e.Shift)
                if (e.KeyCode == Keys.Tab)
                    e.SuppressKeyPress = ProcessTabCommand(!e.Shift);
        }

        /// <summary>
        /// The print items are enabled when there is something to preview: an active group or
        /// report selection, or the Preview tab (index 1) showing.
        /// </summary>
        private void miFile_DropDownOpening(object sender, EventArgs e)
        {
            if (isReportNodeSelected(true) || isGroupNodeSelected(true) || ctrlTabs.SelectedIndex == 1)
            {
                tsmiPageSetup.Enabled = true;
                tsmiPrintPreview.Enabled = true;
                tsmiPrint.Enabled = true;
            }
            else
            {
                tsmiPageSetup.Enabled = false;
                tsmiPrintPreview.Enabled = false;
                tsmiPrint.Enabled = false;
            }
        }

        /// <summary>
        /// The starting folder is chosen once: the previous backup's folder; else the restore
        /// file's folder and name; else the restore dialog's folder or the user's documents, with
        /// the default name database.xml. The backup receives the database settings as "name=value"
        /// pairs joined with ";". The last backup time is recorded after BackupTo returns.
        /// </summary>
        private void tsmiDatabaseBackup_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(dlgBackup.InitialDirectory))
            {
                if (File.Exists(dlgBackup.FileName))
                {
                    dlgBackup.InitialDirectory = Path.GetDirectoryName(dlgBackup.FileName);
                }
                else if (File.Exists(dlgRestore.FileName))
                {
                    dlgBackup.InitialDirectory = Path.GetDirectoryName(dlgRestore.FileName);
                    dlgBackup.FileName = dlgRestore.FileName;
                }
                else
                {
                    if (Directory.Exists(dlgRestore.InitialDirectory))
                        dlgBackup.InitialDirectory = dlgRestore.InitialDirectory;
                    else
                        dlgBackup.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    dlgBackup.FileName = Path.Combine(dlgBackup.InitialDirectory, "database.xml");
                }
            }

            if (dlgBackup.ShowDialog() == DialogResult.OK)
            {
                // Remembers the chosen folder for the next backup dialog.
                dlgBackup.InitialDirectory = Path.GetDirectoryName(dlgBackup.FileName);

                IReportFactory rf = new ReportFactory();
                IDALSettings databaseSettings = (_reportManager as ReportController).DatabaseSettings;

                List<String> settingsList = new List<String>();

                foreach (String detail in databaseSettings)
                    settingsList.Add(String.Format("{0}={1}", detail, databaseSettings[detail]));

                ProgressDialog_Level2 pd = new ProgressDialog_Level2();
                pd.Show(this);
                pd.Left = this.Left + (this.Width - pd.Width) / 2;
                pd.Top = this.Top + (this.Height - pd.Height) / 2;
                this.Refresh();

                (rf as IMantainenceManager).BackupTo(dlgBackup.FileName, String.Join(";", settingsList.ToArray()), pd);

                (_reportManager as ReportController).Dal.DatabaseLastBackupTime = DateTime.Now;

                pd.Close();
            }
        }

        /// <summary>
        /// Restores the database from a file chosen in the dialog, whose starting folder is picked
        /// in the same way as for backups. The editor is unloaded and both panes are emptied before
        /// restoring, since the store is replaced underneath them. Failures are reported in a
        /// message box and the group list is rebuilt afterwards.
        /// </summary>
        private void tsmiDatabaseRestore_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(dlgRestore.InitialDirectory))
            {
                if (File.Exists(dlgRestore.FileName))
                    dlgRestore.InitialDirectory = Path.GetDirectoryName(dlgRestore.FileName);

                if (File.Exists(dlgBackup.FileName))
                {
                    dlgRestore.InitialDirectory = Path.GetDirectoryName(dlgBackup.FileName);
                    dlgRestore.FileName = Path.GetFileName(dlgBackup.FileName);
                }
                else
                {
                    if (Directory.Exists(dlgBackup.InitialDirectory))
                        dlgRestore.InitialDirectory = dlgBackup.InitialDirectory;
                    else
                        dlgRestore.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    dlgRestore.FileName = Path.Combine(dlgRestore.InitialDirectory, "database.xml");
                }
            }

            if (dlgRestore.ShowDialog() == DialogResult.OK)
            {
                dlgRestore.InitialDirectory = Path.GetDirectoryName(dlgRestore.FileName);

                IReportFactory rf = new ReportFactory();
                IDALSettings databaseSettings = (_reportManager as ReportController).DatabaseSettings;

                List<String> settingsList = new List<String>();

                foreach (String detail in databaseSettings)
                    settingsList.Add(String.Format("{0}={1}", detail, databaseSettings[detail]));

                // Unsaved edits are dropped without a prompt, because the report they belong to
                // may not exist after the restore.
                Unload();

                _nodeSPR.Nodes.Clear();
                lvReports.Items.Clear();

                ProgressDialog_Level2 pd = new ProgressDialog_Level2();
                pd.Show(this);
                pd.Left = this.Left + (this.Width - pd.Width) / 2;
                pd.Top = this.Top + (this.Height - pd.Height) / 2;
                this.Refresh();

                try
                {
                    if (!(rf as IMantainenceManager).RestoreFrom(dlgRestore.FileName, String.Join(";", settingsList.ToArray()), pd))
                        MessageBox.Show(this, "Restore Failed...", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (RFCorruptedRestoreDatabase exc)
                {
                    MessageBox.Show(this, exc.Message, "Restore Error:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (RFIncorrectRestoreDatabaseVersion exc)
                {
                    MessageBox.Show(this, exc.Message, "Restore Error:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, exc.Message, "Restore Error:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                pd.Close();

                updateGroupList();
            }

            // The host is asked to rebuild whether or not the dialog was accepted.
            if (_opCallback != null)
                _opCallback.OnCallbackEvent(eReportEditorStatus.RequestRebuild, String.Empty);

        }

        private void tsSave_Click(object sender, EventArgs e)
        {
            PerformSave();
        }

        /// <summary>
        /// Publishes the active group by name, or the selected reports by ID, and does nothing when
        /// neither pane has a selection.
        /// </summary>
        private void tsmiPublish_Click(object sender, EventArgs e)
        {
            if (isGroupNodeSelected(true))
                _reportExporter.Publish(tvGroups.SelectedNode.Name, null);
            else if (isReportNodeSelected(true))
            {
                List<Guid> publishReports = new List<Guid>();

                foreach (CustomListViewItem rlvi in lvReports.SelectedItems)
                    publishReports.Add(rlvi.ReportID);

                _reportExporter.Publish(null, publishReports);
            }
            else return;

            updateGroupList();
        }

        /// <summary>
        /// Each print command locks the browser, records the wanted dialog in its Tag, attaches the
        /// DocumentCompleted handler and forces a preview. The handler opens the dialog once the
        /// page has loaded, then resets the Tag and releases the lock.
        /// </summary>
        private void tsmiPageSetup_Click(object sender, EventArgs e)
        {
            Monitor.Enter(webBrowser1);
            webBrowser1.Tag = eWebOperation.PageSetup;
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            GeneratePreview(true);
        }

        private void tsmiPrintPreview_Click(object sender, EventArgs e)
        {
            Monitor.Enter(webBrowser1);
            webBrowser1.Tag = eWebOperation.PrintPreview;
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            GeneratePreview(true);
        }

        private void tsmiPrint_Click(object sender, EventArgs e)
        {
            Monitor.Enter(webBrowser1);
            webBrowser1.Tag = eWebOperation.Print;
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            GeneratePreview(true);
        }

        /// <summary>
        /// The save prompt here has no Cancel option, so the form is hidden after the report is
        /// saved or discarded.
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            if (SaveAndUnload(false))
                this.Hide();
        }

        /// <summary>
        /// Rename is enabled only with the tree focused on a group node.
        /// </summary>
        private void miEdit_DropDownOpening(object sender, EventArgs e)
        {
            mnuiRenameM.Enabled = tvGroups.SelectedNode != null && tvGroups.Focused && tvGroups.SelectedNode.Level == 1;
        }

        private void tsmiRename_Click(object sender, EventArgs e)
        {
            RenameCustomTreeNode();
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            if (_reportEditorUI != null)
                _reportEditorUI.PerformCopy();
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            if (_reportEditorUI != null)
                _reportEditorUI.PerformPaste();
        }

        /// <summary>
        /// The sorter holds its own copy of the mode (see its constructor), so it is updated
        /// directly before the tree is reconciled and re-sorted.
        /// </summary>
        private void tsmiSortAlpha_Click(object sender, EventArgs e)
        {
            _sortGroupByDate = false;

            (tvGroups.TreeViewNodeSorter as CustomTreeNodeSorter).sortGroupByDate = _sortGroupByDate;
            tsmiSortAlpha.Checked = true;
            tsmiSortDate.Checked = false;

            updateGroupList();
        }

        private void tsmiSortDate_Click(object sender, EventArgs e)
        {
            _sortGroupByDate = true;

            (tvGroups.TreeViewNodeSorter as CustomTreeNodeSorter).sortGroupByDate = _sortGroupByDate;
            tsmiSortAlpha.Checked = false;
            tsmiSortDate.Checked = true;

            updateGroupList();
        }

        /// <summary>
        /// Toggles the date prefix and rewrites every group label at once, then reconciles the tree
        /// so the date sort and labels stay consistent.
        /// </summary>
        private void tsmiShowCreationDate_Click(object sender, EventArgs e)
        {
            _showGroupCreationDate = !_showGroupCreationDate;

            foreach (CustomTreeNode node in _nodeSPR.Nodes)
                if (_showGroupCreationDate)
                    node.Text = String.Format("{0} - {1}", node.CreationDate.ToShortDateString(), node.GroupName);
                else
                    node.Text = node.GroupName;

            tsmiShowDate.Checked = _showGroupCreationDate;

            updateGroupList();
        }

        /// <summary>
        /// true selects the summary style list for the default change; the MAR handler below passes
        /// false for the report style list.
        /// </summary>
        private void tsmiChangeDefaultStyleMAS_Click(object sender, EventArgs e)
        {
            ChangeDefaultStyleSheet(true);
        }

        private void tsmiChangeDefaultStyleMAR_Click(object sender, EventArgs e)
        {
            ChangeDefaultStyleSheet(false);
        }

        /// <summary>
        /// Menu states are recomputed at the moment each menu opens, so they reflect the current
        /// selection.
        /// </summary>
        private void mnuContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UpdateContextMenus();
        }

        private void miReports_DropDownOpening(object sender, EventArgs e)
        {
            UpdateContextMenus();
        }

        private void mnuiDelete_Click(object sender, EventArgs e)
        {
            // Delete ignores its parameter; PerformConditionalOperation never parses it for this
            // operation.
            PerformOperation(eOperationType.oDelete, String.Empty);
        }

        private void mnuiLock_Click(object sender, EventArgs e)
        {
            // Convert.ToString(true) is "True", which PerformConditionalOperation and the Do
            // methods parse back with bool.TryParse and Convert.ToBoolean.
            PerformOperation(eOperationType.oLock, Convert.ToString(true));
        }

        private void mnuiUnlock_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oLock, Convert.ToString(false));
        }

        private void mnuiCompleted_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oFlagComplete, Convert.ToString(true));
        }

        private void mnuiNotCompleted_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oFlagComplete, Convert.ToString(false));
        }

        private void mnuiSurveyed_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oFlagSurveyed, Convert.ToString(true));
        }

        private void mnuiNotSurveyed_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oFlagSurveyed, Convert.ToString(false));
        }

        private void mnuiOperational_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oFlagOperational, Convert.ToString(true));
        }

        private void mnuiNotOperational_Click(object sender, EventArgs e)
        {
            PerformOperation(eOperationType.oFlagOperational, Convert.ToString(false));
        }

        /// <summary>
        /// The preview is regenerated so a new stylesheet is visible at once if the Preview tab is
        /// showing.
        /// </summary>
        private void mnuiStyleMAR_Click(object sender, EventArgs e)
        {
            DoChangeStyleMAR();
            GeneratePreview(false);
        }

        private void mnuiStyleMAS_Click(object sender, EventArgs e)
        {
            DoChangeStyleMAS();
            GeneratePreview(false);
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }

        /// <summary>
        /// Runs when a page finishes loading and detaches itself, so at most one handler is
        /// attached per navigation. If the Tag names a print action, the matching dialog is shown
        /// with the Preview tab selected, and the previous tab is restored afterwards. For print
        /// actions the Tag is reset to None and the lock taken by the print menu handler is
        /// released.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            (sender as WebBrowser).DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);

            if (webBrowser1.Tag is eWebOperation && (eWebOperation)webBrowser1.Tag != eWebOperation.None)
            {
                int selIndex = ctrlTabs.SelectedIndex;

                ctrlTabs.SelectedIndex = 1; // Make webBrowser1 visible for print operations

                switch ((eWebOperation)webBrowser1.Tag)
                {
                    case eWebOperation.PrintPreview:
                        (sender as WebBrowser).ShowPrintPreviewDialog();
                        break;
                    case eWebOperation.Print:
                        (sender as WebBrowser).ShowPrintDialog();
                        break;
                    case eWebOperation.PageSetup:
                        (sender as WebBrowser).ShowPageSetupDialog();
                        break;
                }

                ctrlTabs.SelectedIndex = selIndex;
            }

            // The marquee shown by GeneratePreview is hidden once the page has loaded.
            tspb1.Visible = false;

            if (webBrowser1.Tag != null && (eWebOperation)webBrowser1.Tag != eWebOperation.None)
            {
                webBrowser1.Tag = eWebOperation.None;
                Monitor.Exit(webBrowser1);
            }
        }

        /// <summary>
        /// Switching to Preview offers to save a dirty open report, then renders the preview.
        /// Switching to Edit shows label4 over the editor when no report is open, and uncovers the
        /// editor otherwise.
        /// </summary>
        private void ctrlTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabs.SelectedTab == tpgPreview)
            {
                if (_reportEditorUI.reportID != Guid.Empty && _reportEditorUI.hasChanged)
                {
                    DialogResult result = MessageBox.Show(this, "Do you wish to save the report first ?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Cancel)
                        return;
                    else if (result == DialogResult.Yes)
                        _reportEditorUI.Save();
                }

                GeneratePreview(false);
            }
            else
            {
                if (_reportEditorUI.reportID == Guid.Empty)
                    label4.BringToFront();
                else
                    label4.SendToBack();
            }
        }

        /// <summary>
        /// Empty status fields are hidden, so UpdateStatus can clear a field just by setting empty
        /// text.
        /// </summary>
        private void tsslDate_TextChanged(object sender, EventArgs e)
        {
            tsslDate.Visible = !String.IsNullOrEmpty(tsslDate.Text);
        }

        private void tsslStyle_TextChanged(object sender, EventArgs e)
        {
            tsslStyle.Visible = !String.IsNullOrEmpty(tsslStyle.Text);
        }

        /// <summary>
        /// Stored settings are applied once, when the form first loads.
        /// </summary>
        private void ReportEditorRevised_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// Resets all four filters with events inhibited, so updateGroupList runs once instead of
        /// once per flag (6 + 2 + 2 + 2 = 12 times).
        /// </summary>
        private void tsddbFilter_Click(object sender, EventArgs e)
        {
            _filterCompleted.BeginUpdate();
            _filterCompleted.Reset();
            _filterCompleted.EndUpdate();

            _filterPriority.BeginUpdate();
            _filterPriority.Reset();
            _filterPriority.EndUpdate();

            _filterStatus.BeginUpdate();
            _filterStatus.Reset();
            _filterStatus.EndUpdate();

            _filterOperational.BeginUpdate();
            _filterOperational.Reset();
            _filterOperational.EndUpdate();

            updateFilterMenus();
            updateGroupList();
        }

        /// <summary>
        /// Shows the current backup time and interval; only the interval is written back, and only
        /// when the dialog returns OK.
        /// </summary>
        private void backupOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackupOptions bOpt = new BackupOptions();

            bOpt.LastBackupTime = (_reportManager as ReportController).Dal.DatabaseLastBackupTime;
            bOpt.BackupInterval = (_reportManager as ReportController).Dal.DatabaseBackupInterval;

            if (bOpt.ShowDialog() == DialogResult.OK)
                (_reportManager as ReportController).Dal.DatabaseBackupInterval = bOpt.BackupInterval;

            bOpt.Close();
        }

        /// <summary>
        /// At most one association view is open at a time; the field is cleared when that view is
        /// disposed.
        /// </summary>
        private Telveria.ReportingFramework.View.ReportAssociationView _ReportAssociationView = null;

        /// <summary>
        /// Brings the existing view to the front, or creates one from the report controller's
        /// database settings. Its Disposed event clears the field so the next click creates a fresh
        /// view.
        /// </summary>
        private void reassociateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_ReportAssociationView != null)
                _ReportAssociationView.BringToFront();
            else
            {
                ReportController rc = _reportManager as ReportController;

                _ReportAssociationView = new ReportAssociationView(_databaseID, rc.AscentDatabaseSettings, rc.DatabaseSettings);
                _ReportAssociationView.Disposed += new EventHandler(_ReportAssociationView_Disposed);
                _ReportAssociationView.Show();
            }
        }

        void _ReportAssociationView_Disposed(object sender, EventArgs e)
        {
            _ReportAssociationView = null;
        }

        /// <summary>
        /// Operations dispatched by PerformOperation; their names select the progress wording and
        /// the Do method to call.
        /// </summary>
        private enum eOperationType
        {
            oDelete, oMove, oCopy, oLock, oFlagComplete, oFlagSurveyed, oFlagOperational
        }

        private enum eNavDirection { Up, Down }

        private enum eViewStyle { viewAll, ViewReport, ViewSummary }

        /// <summary>
        /// Set by IReportEditor.Show; Guid.Empty when the host passes no database ID.
        /// </summary>
        private Guid _databaseID = Guid.Empty;
        /// <summary>
        /// The enum values are point sizes and are used directly when the font is built.
        /// </summary>
        private enum eFontSize { small=9,medium=12,large=14 }

        private eFontSize _FontSize = eFontSize.small;

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Cycles the right-hand panel's font through 9, 12 and 14 points and back to 9; child
        /// controls that inherit the panel's font change with it.
        /// </summary>
        private void tsdFontSize_Click(object sender, EventArgs e)
        {
            switch (_FontSize)
            {
                case eFontSize.small:
                    _FontSize = eFontSize.medium;
                    break;
                case eFontSize.medium:
                    _FontSize = eFontSize.large;
                    break;
                case eFontSize.large:
                   _FontSize = eFontSize.small;
                   break;
            }

            splitContainer1.Panel2.Font = new Font(splitContainer1.Panel2.Font.FontFamily, (int)_FontSize);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns components created with it, such as the context menus, the image list and the
        /// tooltip, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SplitContainer splitContainer3;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private SplitContainer splitContainer4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label3;
        private ToolStripContainer toolStripContainer1;
        private StatusStrip statusStrip1;
        private SplitContainer splitContainer1;
        private TabControl ctrlTabs;
        private TabPage tpgEdit;
        private TabPage tpgPreview;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private ToolStrip toolStrip2;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem tsmiDatabase;
        private ToolStripMenuItem tsmiSave;
        private ToolStripMenuItem tsmiPublish;
        private ToolStripSeparator tsmiFileSep1;
        private ToolStripMenuItem miEdit;
        private ToolStripMenuItem miView;
        private ToolStripMenuItem miOptions;
        private ToolStripMenuItem miHelp;
        private ToolStripMenuItem tsmiAbout;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmiDatabaseOpen;
        private ToolStripMenuItem tsmiDatabaseNew;
        private ToolStripMenuItem tsmiDatabaseBackup;
        private ToolStripMenuItem tsmiDatabaseRestore;
        private ToolStripSeparator tsmiFileDatabaseSep1;
        private ToolStripMenuItem tsmiDatabaseClose;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private ToolStripMenuItem designModeToolStripMenuItem;
        private ToolStripMenuItem tsmiConfiguration;
        private ToolStripButton tsbSave;
        private ToolStripDropDownButton tsddbPriorityStatus;
        private ToolStripMenuItem mfltPriority0;
        private ToolStripMenuItem mfltPriority1;
        private ToolStripMenuItem mfltPriority2;
        private ToolStripMenuItem mfltPriority3;
        private ToolStripDropDownButton tsddbSurveyedStatus;
        private ToolStripMenuItem mfltStatus1;
        private ToolStripMenuItem mfltStatus0;
        private ToolStripMenuItem mfltStatusAll;
        private ToolStripDropDownButton tsddbCompletionStatus;
        private ToolStripMenuItem mfltCompleted1;
        private ToolStripMenuItem mfltCompleted0;
        private ToolStripMenuItem mfltCompletedAll;
        private ToolStripDropDownButton tsddbOperationalStatus;
        private ToolStripMenuItem mfltOperational1;
        private ToolStripMenuItem mfltOperational0;
        private ToolStripMenuItem mfltOperationalAll;
        private ImageList imageList1;
        private ToolStripMenuItem miReports;
        private ToolStripMenuItem mnuiCopyM;
        private ToolStripMenuItem mnuiLockM;
        private ToolStripMenuItem mnuiMoveM;
        /// <summary>
        /// Preview surface. Its Tag holds an eWebOperation that tells DocumentCompleted whether a
        /// print dialog is pending.
        /// </summary>
        private WebBrowser webBrowser1;
        private ToolStripMenuItem mnuiDeleteM;
        private ToolStripMenuItem mnuiStyleMARM;
        private ToolStripSeparator mnuiSepLockM;
        private ToolStripSeparator mnuiSepOperationalM;
        private ToolStripMenuItem mnuiCompletedM;
        private ToolStripMenuItem mnuiSurveyedM;
        private ToolStripMenuItem mnuiOperationalM;
        private ToolStripStatusLabel tsslDescription;
        private ToolStripStatusLabel tsslDate;
        private ToolStripStatusLabel tsslStyle;
        /// <summary>
        /// Filled by UpdateSubContextMenus with one entry per group, and used as the drop-down of
        /// both Move menu items.
        /// </summary>
        private ContextMenuStrip cmsMoveTo;
        private ContextMenuStrip mnuContext;
        private ToolStripMenuItem mnuiDeleteR;
        private ToolStripMenuItem mnuiMoveR;
        private ToolStripMenuItem mnuiLockR;
        private ToolStripSeparator mnuiSepLockR;
        private ToolStripMenuItem mnuiStyleMARR;
        private ToolStripMenuItem mnuiStyleMASR;
        private ToolStripSeparator mnuiSepOperationalR;
        private ToolStripMenuItem mnuiCompletedR;
        private ToolStripMenuItem mnuiSurveyedR;
        private ToolStripMenuItem mnuiOperationalR;
        private ContextMenuStrip cmsCopyTo;
        private OpenFileDialog dlgOpenStylesheet;
        private ToolStripMenuItem mnuiStyleMASM;
        private ToolStripMenuItem mnuiCopyR;
        private ToolStripMenuItem mfltPriorityAll;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuiUnlockM;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mnuiUnlockR;
        private ToolStripMenuItem mnuiNotCompletedM;
        private ToolStripSeparator mnuiSepCompletedM;
        private ToolStripMenuItem mnuiNotSurveyedM;
        private ToolStripSeparator mnuiSepSurveyedM;
        private ToolStripMenuItem mnuiNotOperationalM;
        private ToolStripMenuItem mnuiNotCompletedR;
        private ToolStripSeparator mnuiSepCompletedR;
        private ToolStripMenuItem mnuiNotSurveyedR;
        private ToolStripSeparator mnuiSepSurveyedR;
        private ToolStripMenuItem mnuiNotOperationalR;
        /// <summary>
        /// Message panel in the Edit tab. Bringing it to the front hides the editor, for example
        /// when a locked report is previewed or nothing is loaded.
        /// </summary>
        private Label label4;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private SplitContainer splitContainer2;
        /// <summary>
        /// Group tree: one root node with a child per group; its events drive selection, rename and
        /// delete.
        /// </summary>
        private TreeView tvGroups;
        /// <summary>
        /// Report list of the selected group; rows are CustomListViewItem keyed by the report Guid
        /// string.
        /// </summary>
        private ListView lvReports;
        private ColumnHeader chMachine;
        private ColumnHeader chDate;
        private ColumnHeader chSurveyed;
        private ColumnHeader chCompleted;
        private ColumnHeader chOperational;
        private ColumnHeader chLocked;
        private ColumnHeader chPriority;
        private SaveFileDialog dlgBackup;
        private OpenFileDialog dlgRestore;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripTextBox sfToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem sdfasdfToolStripMenuItem;
        private ToolStripMenuItem sdfasdfToolStripMenuItem1;
        private ToolStripSeparator tsmiOptionsSep1;
        private ToolStripMenuItem tsmiMAS;
        private ToolStripMenuItem tsmiShowDate;
        private ToolStripSeparator tsmiOptionsMASSep1;
        private ToolStripMenuItem tsmiSortAlpha;
        private ToolStripMenuItem tsmiSortDate;
        private ToolStripSeparator tsmiEditSep1;
        private ToolStripMenuItem mnuiRenameM;
        private ToolStripMenuItem mfltPriority4;
        private ToolStripMenuItem mfltPriority5;
        private ToolTip toolTip1;
        private ToolStripMenuItem tsmiDFS;
        private ToolStripMenuItem tsmiChangeDefaultStyleMAS;
        private ToolStripMenuItem tsmiChangeDefaultStyleMAR;
        private ToolStripMenuItem mnuiRenameR;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem tsmiPageSetup;
        private ToolStripMenuItem tsmiPrint;
        private ToolStripMenuItem tsmiPrintPreview;
        private ToolStripSeparator tsmiFileSep2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator22;
        /// <summary>
        /// Marquee progress bar shown during preview generation and hidden by
        /// webBrowser1_DocumentCompleted.
        /// </summary>
        private ToolStripProgressBar tspb1;
        private ToolStripButton tsddbFilter;
        private ToolStripMenuItem backupOptionsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem reassociateToolStripMenuItem;
        private ToolStripButton tsdFontSize;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Disposes the components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the resource file and wires every event handler. The root tree
        /// node is renamed "_nodeSPR" so the constructor can find it by key. imageList1 entries get
        /// the sImage_ key names that the tree and list refer to. KeyPreview is turned on so that
        /// ReportEditorRevised_KeyDown sees keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditorRevised));
            this.toolStripContainer1 = new ToolStripContainer();
            this.statusStrip1 = new StatusStrip();
            this.tsslDescription = new ToolStripStatusLabel();
            this.tsslDate = new ToolStripStatusLabel();
            this.tsslStyle = new ToolStripStatusLabel();
            this.tspb1 = new ToolStripProgressBar();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.label1 = new Label();
            this.splitContainer2 = new SplitContainer();
            this.tvGroups = new TreeView();
            this.mnuContext = new ContextMenuStrip(this.components);
            this.mnuiRenameR = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.mnuiDeleteR = new ToolStripMenuItem();
            this.mnuiMoveR = new ToolStripMenuItem();
            this.mnuiCopyR = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.mnuiLockR = new ToolStripMenuItem();
            this.mnuiUnlockR = new ToolStripMenuItem();
            this.mnuiSepLockR = new ToolStripSeparator();
            this.mnuiCompletedR = new ToolStripMenuItem();
            this.mnuiNotCompletedR = new ToolStripMenuItem();
            this.mnuiSepCompletedR = new ToolStripSeparator();
            this.mnuiSurveyedR = new ToolStripMenuItem();
            this.mnuiNotSurveyedR = new ToolStripMenuItem();
            this.mnuiSepSurveyedR = new ToolStripSeparator();
            this.mnuiOperationalR = new ToolStripMenuItem();
            this.mnuiNotOperationalR = new ToolStripMenuItem();
            this.mnuiSepOperationalR = new ToolStripSeparator();
            this.mnuiStyleMARR = new ToolStripMenuItem();
            this.mnuiStyleMASR = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.lvReports = new ListView();
            this.chMachine = new ColumnHeader();
            this.chDate = new ColumnHeader();
            this.chLocked = new ColumnHeader();
            this.chPriority = new ColumnHeader();
            this.chSurveyed = new ColumnHeader();
            this.chCompleted = new ColumnHeader();
            this.chOperational = new ColumnHeader(resources.GetString("lvReports.Columns"));
            this.ctrlTabs = new TabControl();
            this.tpgEdit = new TabPage();
            this.label4 = new Label();
            this.tpgPreview = new TabPage();
            this.webBrowser1 = new WebBrowser();
            this.toolStrip1 = new ToolStrip();
            this.tsbSave = new ToolStripButton();
            this.menuStrip1 = new MenuStrip();
            this.miFile = new ToolStripMenuItem();
            this.tsmiDatabase = new ToolStripMenuItem();
            this.tsmiDatabaseOpen = new ToolStripMenuItem();
            this.tsmiDatabaseNew = new ToolStripMenuItem();
            this.tsmiDatabaseBackup = new ToolStripMenuItem();
            this.tsmiDatabaseRestore = new ToolStripMenuItem();
            this.backupOptionsToolStripMenuItem = new ToolStripMenuItem();
            this.tsmiFileDatabaseSep1 = new ToolStripSeparator();
            this.tsmiDatabaseClose = new ToolStripMenuItem();
            this.tsmiSave = new ToolStripMenuItem();
            this.tsmiPublish = new ToolStripMenuItem();
            this.tsmiFileSep1 = new ToolStripSeparator();
            this.tsmiPageSetup = new ToolStripMenuItem();
            this.tsmiPrint = new ToolStripMenuItem();
            this.tsmiPrintPreview = new ToolStripMenuItem();
            this.tsmiFileSep2 = new ToolStripSeparator();
            this.tsmiExit = new ToolStripMenuItem();
            this.miEdit = new ToolStripMenuItem();
            this.tsmiCopy = new ToolStripMenuItem();
            this.tsmiPaste = new ToolStripMenuItem();
            this.tsmiEditSep1 = new ToolStripSeparator();
            this.mnuiRenameM = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.reassociateToolStripMenuItem = new ToolStripMenuItem();
            this.miView = new ToolStripMenuItem();
            this.designModeToolStripMenuItem = new ToolStripMenuItem();
            this.miOptions = new ToolStripMenuItem();
            this.tsmiConfiguration = new ToolStripMenuItem();
            this.tsmiOptionsSep1 = new ToolStripSeparator();
            this.tsmiMAS = new ToolStripMenuItem();
            this.tsmiShowDate = new ToolStripMenuItem();
            this.tsmiOptionsMASSep1 = new ToolStripSeparator();
            this.tsmiSortAlpha = new ToolStripMenuItem();
            this.tsmiSortDate = new ToolStripMenuItem();
            this.tsmiDFS = new ToolStripMenuItem();
            this.tsmiChangeDefaultStyleMAS = new ToolStripMenuItem();
            this.tsmiChangeDefaultStyleMAR = new ToolStripMenuItem();
            this.miReports = new ToolStripMenuItem();
            this.mnuiDeleteM = new ToolStripMenuItem();
            this.mnuiMoveM = new ToolStripMenuItem();
            this.mnuiCopyM = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.mnuiLockM = new ToolStripMenuItem();
            this.mnuiUnlockM = new ToolStripMenuItem();
            this.mnuiSepLockM = new ToolStripSeparator();
            this.mnuiCompletedM = new ToolStripMenuItem();
            this.mnuiNotCompletedM = new ToolStripMenuItem();
            this.mnuiSepCompletedM = new ToolStripSeparator();
            this.mnuiSurveyedM = new ToolStripMenuItem();
            this.mnuiNotSurveyedM = new ToolStripMenuItem();
            this.mnuiSepSurveyedM = new ToolStripSeparator();
            this.mnuiOperationalM = new ToolStripMenuItem();
            this.mnuiNotOperationalM = new ToolStripMenuItem();
            this.mnuiSepOperationalM = new ToolStripSeparator();
            this.mnuiStyleMARM = new ToolStripMenuItem();
            this.mnuiStyleMASM = new ToolStripMenuItem();
            this.miHelp = new ToolStripMenuItem();
            this.tsmiAbout = new ToolStripMenuItem();
            this.toolStrip2 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsddbOperationalStatus = new ToolStripDropDownButton();
            this.mfltOperational0 = new ToolStripMenuItem();
            this.mfltOperational1 = new ToolStripMenuItem();
            this.toolStripSeparator20 = new ToolStripSeparator();
            this.mfltOperationalAll = new ToolStripMenuItem();
            this.tsddbSurveyedStatus = new ToolStripDropDownButton();
            this.mfltStatus0 = new ToolStripMenuItem();
            this.mfltStatus1 = new ToolStripMenuItem();
            this.toolStripSeparator21 = new ToolStripSeparator();
            this.mfltStatusAll = new ToolStripMenuItem();
            this.tsddbCompletionStatus = new ToolStripDropDownButton();
            this.mfltCompleted0 = new ToolStripMenuItem();
            this.mfltCompleted1 = new ToolStripMenuItem();
            this.toolStripSeparator19 = new ToolStripSeparator();
            this.mfltCompletedAll = new ToolStripMenuItem();
            this.tsddbPriorityStatus = new ToolStripDropDownButton();
            this.mfltPriority0 = new ToolStripMenuItem();
            this.mfltPriority1 = new ToolStripMenuItem();
            this.mfltPriority2 = new ToolStripMenuItem();
            this.mfltPriority3 = new ToolStripMenuItem();
            this.mfltPriority4 = new ToolStripMenuItem();
            this.mfltPriority5 = new ToolStripMenuItem();
            this.toolStripSeparator22 = new ToolStripSeparator();
            this.mfltPriorityAll = new ToolStripMenuItem();
            this.tsddbFilter = new ToolStripButton();
            this.tsdFontSize = new ToolStripButton();
            this.splitContainer3 = new SplitContainer();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label2 = new Label();
            this.splitContainer4 = new SplitContainer();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label3 = new Label();
            this.cmsMoveTo = new ContextMenuStrip(this.components);
            this.cmsCopyTo = new ContextMenuStrip(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.sfToolStripMenuItem = new ToolStripTextBox();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.sdfasdfToolStripMenuItem = new ToolStripMenuItem();
            this.sdfasdfToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolTip1 = new ToolTip(this.components);
            this.dlgOpenStylesheet = new OpenFileDialog();
            this.dlgBackup = new SaveFileDialog();
            this.dlgRestore = new OpenFileDialog();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.mnuContext.SuspendLayout();
            this.ctrlTabs.SuspendLayout();
            this.tpgEdit.SuspendLayout();
            this.tpgPreview.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();

            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);

            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsslDescription,
                this.tsslDate,
                this.tsslStyle,
                this.tspb1});
            this.statusStrip1.Name = "statusStrip1";

            this.tsslDescription.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslDescription.Name = "tsslDescription";
            resources.ApplyResources(this.tsslDescription, "tsslDescription");
            this.tsslDescription.Spring = true;

            this.tsslDate.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.tsslDate.BorderStyle = Border3DStyle.Bump;
            this.tsslDate.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslDate.Image = global::Telveria.ReportingFramework.Properties.Resources.Calendar_scheduleHS;
            this.tsslDate.Name = "tsslDate";
            resources.ApplyResources(this.tsslDate, "tsslDate");
            this.tsslDate.TextChanged += new EventHandler(this.tsslDate_TextChanged);

            this.tsslStyle.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.tsslStyle.BorderStyle = Border3DStyle.Bump;
            this.tsslStyle.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsslStyle.Image = global::Telveria.ReportingFramework.Properties.Resources.XMLFileHS;
            this.tsslStyle.Name = "tsslStyle";
            resources.ApplyResources(this.tsslStyle, "tsslStyle");
            this.tsslStyle.TextChanged += new EventHandler(this.tsslStyle_TextChanged);

            this.tspb1.Alignment = ToolStripItemAlignment.Right;
            this.tspb1.Name = "tspb1";
            resources.ApplyResources(this.tspb1, "tspb1");
            this.tspb1.Style = ProgressBarStyle.Marquee;

            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlTabs);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");

            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.splitContainer2, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";

            this.label1.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.tvGroups);
            this.splitContainer2.Panel2.Controls.Add(this.lvReports);

            this.tvGroups.AllowDrop = true;
            this.tvGroups.BackColor = SystemColors.Window;
            this.tvGroups.ContextMenuStrip = this.mnuContext;
            resources.ApplyResources(this.tvGroups, "tvGroups");
            this.tvGroups.FullRowSelect = true;
            this.tvGroups.ImageList = this.imageList1;
            this.tvGroups.Name = "tvGroups";
            this.tvGroups.Nodes.AddRange(new TreeNode[] {
                ((TreeNode)(resources.GetObject("tvGroups.Nodes")))});
            this.tvGroups.Nodes[0].Name = "_nodeSPR"; // Mono does not read a TreeNode's Name back from the resources
            this.tvGroups.ShowRootLines = false;
            this.tvGroups.MouseDoubleClick += new MouseEventHandler(this.tvGroups_MouseDoubleClick);
            this.tvGroups.AfterLabelEdit += new NodeLabelEditEventHandler(this.tvGroups_AfterLabelEdit);
            this.tvGroups.Enter += new EventHandler(this.tvGroups_Enter);
            this.tvGroups.AfterSelect += new TreeViewEventHandler(this.tvGroups_AfterSelect);
            this.tvGroups.Leave += new EventHandler(this.tvGroups_Leave);
            this.tvGroups.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvGroups_NodeMouseClick);
            this.tvGroups.BeforeSelect += new TreeViewCancelEventHandler(this.tvGroups_BeforeSelect);
            this.tvGroups.KeyDown += new KeyEventHandler(this.tvGroups_KeyDown);

            this.mnuContext.Items.AddRange(new ToolStripItem[] {
                this.mnuiRenameR,
                this.toolStripSeparator17,
                this.mnuiDeleteR,
                this.mnuiMoveR,
                this.mnuiCopyR,
                this.toolStripSeparator8,
                this.mnuiLockR,
                this.mnuiUnlockR,
                this.mnuiSepLockR,
                this.mnuiCompletedR,
                this.mnuiNotCompletedR,
                this.mnuiSepCompletedR,
                this.mnuiSurveyedR,
                this.mnuiNotSurveyedR,
                this.mnuiSepSurveyedR,
                this.mnuiOperationalR,
                this.mnuiNotOperationalR,
                this.mnuiSepOperationalR,
                this.mnuiStyleMARR,
                this.mnuiStyleMASR});
            this.mnuContext.Name = "mnuContext";
            resources.ApplyResources(this.mnuContext, "mnuContext");
            this.mnuContext.Opening += new CancelEventHandler(this.mnuContext_Opening);

            this.mnuiRenameR.Name = "mnuiRenameR";
            resources.ApplyResources(this.mnuiRenameR, "mnuiRenameR");
            this.mnuiRenameR.Click += new EventHandler(this.tsmiRename_Click);

            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");

            this.mnuiDeleteR.Image = global::Telveria.ReportingFramework.Properties.Resources.Delete;
            resources.ApplyResources(this.mnuiDeleteR, "mnuiDeleteR");
            this.mnuiDeleteR.Name = "mnuiDeleteR";
            this.mnuiDeleteR.Click += new EventHandler(this.mnuiDelete_Click);

            this.mnuiMoveR.Image = global::Telveria.ReportingFramework.Properties.Resources.MoveToFolder;
            resources.ApplyResources(this.mnuiMoveR, "mnuiMoveR");
            this.mnuiMoveR.Name = "mnuiMoveR";

            this.mnuiCopyR.Image = global::Telveria.ReportingFramework.Properties.Resources.CopyFolder;
            resources.ApplyResources(this.mnuiCopyR, "mnuiCopyR");
            this.mnuiCopyR.Name = "mnuiCopyR";

            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");

            resources.ApplyResources(this.mnuiLockR, "mnuiLockR");
            this.mnuiLockR.Name = "mnuiLockR";
            this.mnuiLockR.Click += new EventHandler(this.mnuiLock_Click);

            this.mnuiUnlockR.Name = "mnuiUnlockR";
            resources.ApplyResources(this.mnuiUnlockR, "mnuiUnlockR");
            this.mnuiUnlockR.Click += new EventHandler(this.mnuiUnlock_Click);

            this.mnuiSepLockR.Name = "mnuiSepLockR";
            resources.ApplyResources(this.mnuiSepLockR, "mnuiSepLockR");

            this.mnuiCompletedR.Name = "mnuiCompletedR";
            resources.ApplyResources(this.mnuiCompletedR, "mnuiCompletedR");
            this.mnuiCompletedR.Click += new EventHandler(this.mnuiCompleted_Click);

            this.mnuiNotCompletedR.Name = "mnuiNotCompletedR";
            resources.ApplyResources(this.mnuiNotCompletedR, "mnuiNotCompletedR");
            this.mnuiNotCompletedR.Click += new EventHandler(this.mnuiNotCompleted_Click);

            this.mnuiSepCompletedR.Name = "mnuiSepCompletedR";
            resources.ApplyResources(this.mnuiSepCompletedR, "mnuiSepCompletedR");

            this.mnuiSurveyedR.Name = "mnuiSurveyedR";
            resources.ApplyResources(this.mnuiSurveyedR, "mnuiSurveyedR");
            this.mnuiSurveyedR.Click += new EventHandler(this.mnuiSurveyed_Click);

            this.mnuiNotSurveyedR.Name = "mnuiNotSurveyedR";
            resources.ApplyResources(this.mnuiNotSurveyedR, "mnuiNotSurveyedR");
            this.mnuiNotSurveyedR.Click += new EventHandler(this.mnuiNotSurveyed_Click);

            this.mnuiSepSurveyedR.Name = "mnuiSepSurveyedR";
            resources.ApplyResources(this.mnuiSepSurveyedR, "mnuiSepSurveyedR");

            this.mnuiOperationalR.Name = "mnuiOperationalR";
            resources.ApplyResources(this.mnuiOperationalR, "mnuiOperationalR");
            this.mnuiOperationalR.Click += new EventHandler(this.mnuiOperational_Click);

            this.mnuiNotOperationalR.Name = "mnuiNotOperationalR";
            resources.ApplyResources(this.mnuiNotOperationalR, "mnuiNotOperationalR");
            this.mnuiNotOperationalR.Click += new EventHandler(this.mnuiNotOperational_Click);

            this.mnuiSepOperationalR.Name = "mnuiSepOperationalR";
            resources.ApplyResources(this.mnuiSepOperationalR, "mnuiSepOperationalR");

            this.mnuiStyleMARR.Name = "mnuiStyleMARR";
            resources.ApplyResources(this.mnuiStyleMARR, "mnuiStyleMARR");
            this.mnuiStyleMARR.Click += new EventHandler(this.mnuiStyleMAR_Click);

            this.mnuiStyleMASR.Name = "mnuiStyleMASR";
            resources.ApplyResources(this.mnuiStyleMASR, "mnuiStyleMASR");
            this.mnuiStyleMASR.Click += new EventHandler(this.mnuiStyleMAS_Click);

            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, sImage_SprClosed);
            this.imageList1.Images.SetKeyName(2, sImage_SprOpen);
            this.imageList1.Images.SetKeyName(3, sImage_ReportClosed);
            this.imageList1.Images.SetKeyName(4, sImage_ReportOpen);
            this.imageList1.Images.SetKeyName(5, sImage_ReportLocked);
            this.imageList1.Images.SetKeyName(6, "PrintHS.png");
            this.imageList1.Images.SetKeyName(7, "PrintPreviewHS.png");
            this.imageList1.Images.SetKeyName(8, "PrintSetupHS.png");

            this.lvReports.AllowColumnReorder = true;
            this.lvReports.Columns.AddRange(new ColumnHeader[] {
                this.chMachine,
                this.chDate,
                this.chLocked,
                this.chPriority,
                this.chSurveyed,
                this.chCompleted,
                this.chOperational});
            resources.ApplyResources(this.lvReports, "lvReports");
            this.lvReports.FullRowSelect = true;
            this.lvReports.HideSelection = false;
            this.lvReports.Items.AddRange(new ListViewItem[] {
                ((ListViewItem)(resources.GetObject("lvReports.Items"))),
                ((ListViewItem)(resources.GetObject("lvReports.Items1")))});
            this.lvReports.LargeImageList = this.imageList1;
            this.lvReports.Name = "lvReports";
            this.lvReports.SmallImageList = this.imageList1;
            this.lvReports.Sorting = SortOrder.Ascending;
            this.lvReports.UseCompatibleStateImageBehavior = false;
            this.lvReports.View = System.Windows.Forms.View.Details;
            this.lvReports.MouseClick += new MouseEventHandler(this.lvReports_MouseClick);
            this.lvReports.Enter += new EventHandler(this.lvReports_Enter);
            this.lvReports.ColumnClick += new ColumnClickEventHandler(this.lvReports_ColumnClick);
            this.lvReports.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvReports_ItemSelectionChanged);
            this.lvReports.KeyUp += new KeyEventHandler(this.lvReports_KeyUp);
            this.lvReports.KeyDown += new KeyEventHandler(this.lvReports_KeyDown);
            this.lvReports.Click += new EventHandler(this.lvReports_Click);

            resources.ApplyResources(this.chMachine, "chMachine");
            resources.ApplyResources(this.chDate, "chDate");
            resources.ApplyResources(this.chLocked, "chLocked");
            resources.ApplyResources(this.chPriority, "chPriority");
            resources.ApplyResources(this.chSurveyed, "chSurveyed");
            resources.ApplyResources(this.chCompleted, "chCompleted");
            resources.ApplyResources(this.chOperational, "chOperational");

            this.ctrlTabs.Controls.Add(this.tpgEdit);
            this.ctrlTabs.Controls.Add(this.tpgPreview);
            resources.ApplyResources(this.ctrlTabs, "ctrlTabs");
            this.ctrlTabs.ImageList = this.imageList1;
            this.ctrlTabs.Name = "ctrlTabs";
            this.ctrlTabs.SelectedIndex = 0;
            this.ctrlTabs.SelectedIndexChanged += new EventHandler(this.ctrlTabs_SelectedIndexChanged);

            this.tpgEdit.Controls.Add(this.label4);
            resources.ApplyResources(this.tpgEdit, "tpgEdit");
            this.tpgEdit.Name = "tpgEdit";
            this.tpgEdit.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            this.tpgPreview.Controls.Add(this.webBrowser1);
            resources.ApplyResources(this.tpgPreview, "tpgPreview");
            this.tpgPreview.Name = "tpgPreview";
            this.tpgPreview.UseVisualStyleBackColor = true;

            this.webBrowser1.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Url = new Uri("C:\\Reports.htm", UriKind.Absolute);
            this.webBrowser1.WebBrowserShortcutsEnabled = false;

            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbSave});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabStop = true;

            this.tsbSave.Image = global::Telveria.ReportingFramework.Properties.Resources.Save;
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new EventHandler(this.tsSave_Click);

            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.GripStyle = ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.miFile,
                this.miEdit,
                this.miView,
                this.miOptions,
                this.miReports,
                this.miHelp});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabStop = true;
            this.menuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);

            this.miFile.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiDatabase,
                this.tsmiSave,
                this.tsmiPublish,
                this.tsmiFileSep1,
                this.tsmiPageSetup,
                this.tsmiPrint,
                this.tsmiPrintPreview,
                this.tsmiFileSep2,
                this.tsmiExit});
            this.miFile.Name = "miFile";
            resources.ApplyResources(this.miFile, "miFile");
            this.miFile.DropDownOpening += new EventHandler(this.miFile_DropDownOpening);

            this.tsmiDatabase.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiDatabaseOpen,
                this.tsmiDatabaseNew,
                this.tsmiDatabaseBackup,
                this.tsmiDatabaseRestore,
                this.backupOptionsToolStripMenuItem,
                this.tsmiFileDatabaseSep1,
                this.tsmiDatabaseClose});
            resources.ApplyResources(this.tsmiDatabase, "tsmiDatabase");
            this.tsmiDatabase.Image = global::Telveria.ReportingFramework.Properties.Resources.database;
            this.tsmiDatabase.Name = "tsmiDatabase";

            resources.ApplyResources(this.tsmiDatabaseOpen, "tsmiDatabaseOpen");
            this.tsmiDatabaseOpen.Name = "tsmiDatabaseOpen";

            resources.ApplyResources(this.tsmiDatabaseNew, "tsmiDatabaseNew");
            this.tsmiDatabaseNew.Name = "tsmiDatabaseNew";

            this.tsmiDatabaseBackup.Name = "tsmiDatabaseBackup";
            resources.ApplyResources(this.tsmiDatabaseBackup, "tsmiDatabaseBackup");
            this.tsmiDatabaseBackup.Click += new EventHandler(this.tsmiDatabaseBackup_Click);

            this.tsmiDatabaseRestore.Name = "tsmiDatabaseRestore";
            resources.ApplyResources(this.tsmiDatabaseRestore, "tsmiDatabaseRestore");
            this.tsmiDatabaseRestore.Click += new EventHandler(this.tsmiDatabaseRestore_Click);

            this.backupOptionsToolStripMenuItem.Name = "backupOptionsToolStripMenuItem";
            resources.ApplyResources(this.backupOptionsToolStripMenuItem, "backupOptionsToolStripMenuItem");
            this.backupOptionsToolStripMenuItem.Click += new EventHandler(this.backupOptionsToolStripMenuItem_Click);

            this.tsmiFileDatabaseSep1.Name = "tsmiFileDatabaseSep1";
            resources.ApplyResources(this.tsmiFileDatabaseSep1, "tsmiFileDatabaseSep1");

            resources.ApplyResources(this.tsmiDatabaseClose, "tsmiDatabaseClose");
            this.tsmiDatabaseClose.Name = "tsmiDatabaseClose";

            this.tsmiSave.Image = global::Telveria.ReportingFramework.Properties.Resources.Save;
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Click += new EventHandler(this.tsSave_Click);

            this.tsmiPublish.Image = global::Telveria.ReportingFramework.Properties.Resources.PublishPlan;
            resources.ApplyResources(this.tsmiPublish, "tsmiPublish");
            this.tsmiPublish.Name = "tsmiPublish";
            this.tsmiPublish.Click += new EventHandler(this.tsmiPublish_Click);

            this.tsmiFileSep1.Name = "tsmiFileSep1";
            resources.ApplyResources(this.tsmiFileSep1, "tsmiFileSep1");

            this.tsmiPageSetup.Image = global::Telveria.ReportingFramework.Properties.Resources.PrintSetupHS;
            this.tsmiPageSetup.Name = "tsmiPageSetup";
            resources.ApplyResources(this.tsmiPageSetup, "tsmiPageSetup");
            this.tsmiPageSetup.Click += new EventHandler(this.tsmiPageSetup_Click);

            this.tsmiPrint.Image = global::Telveria.ReportingFramework.Properties.Resources.PrintHS;
            this.tsmiPrint.Name = "tsmiPrint";
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
            this.tsmiPrint.Click += new EventHandler(this.tsmiPrint_Click);

            this.tsmiPrintPreview.Image = global::Telveria.ReportingFramework.Properties.Resources.PrintPreviewHS;
            this.tsmiPrintPreview.Name = "tsmiPrintPreview";
            resources.ApplyResources(this.tsmiPrintPreview, "tsmiPrintPreview");
            this.tsmiPrintPreview.Click += new EventHandler(this.tsmiPrintPreview_Click);

            this.tsmiFileSep2.Name = "tsmiFileSep2";
            resources.ApplyResources(this.tsmiFileSep2, "tsmiFileSep2");

            this.tsmiExit.Name = "tsmiExit";
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.Click += new EventHandler(this.tsmiExit_Click);

            this.miEdit.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiCopy,
                this.tsmiPaste,
                this.tsmiEditSep1,
                this.mnuiRenameM,
                this.toolStripMenuItem1,
                this.reassociateToolStripMenuItem});
            this.miEdit.Name = "miEdit";
            resources.ApplyResources(this.miEdit, "miEdit");
            this.miEdit.DropDownOpening += new EventHandler(this.miEdit_DropDownOpening);

            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            this.tsmiCopy.Image = global::Telveria.ReportingFramework.Properties.Resources.Copy;
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Click += new EventHandler(this.tsmiCopy_Click);

            resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
            this.tsmiPaste.Image = global::Telveria.ReportingFramework.Properties.Resources.Paste;
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Click += new EventHandler(this.tsmiPaste_Click);

            this.tsmiEditSep1.Name = "tsmiEditSep1";
            resources.ApplyResources(this.tsmiEditSep1, "tsmiEditSep1");

            this.mnuiRenameM.Name = "mnuiRenameM";
            resources.ApplyResources(this.mnuiRenameM, "mnuiRenameM");
            this.mnuiRenameM.Click += new EventHandler(this.tsmiRename_Click);

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");

            this.reassociateToolStripMenuItem.Name = "reassociateToolStripMenuItem";
            resources.ApplyResources(this.reassociateToolStripMenuItem, "reassociateToolStripMenuItem");
            this.reassociateToolStripMenuItem.Click += new EventHandler(this.reassociateToolStripMenuItem_Click);

            this.miView.DropDownItems.AddRange(new ToolStripItem[] {
                this.designModeToolStripMenuItem});
            this.miView.Name = "miView";
            resources.ApplyResources(this.miView, "miView");

            resources.ApplyResources(this.designModeToolStripMenuItem, "designModeToolStripMenuItem");
            this.designModeToolStripMenuItem.Name = "designModeToolStripMenuItem";

            this.miOptions.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiConfiguration,
                this.tsmiOptionsSep1,
                this.tsmiMAS,
                this.tsmiDFS});
            this.miOptions.Name = "miOptions";
            resources.ApplyResources(this.miOptions, "miOptions");

            resources.ApplyResources(this.tsmiConfiguration, "tsmiConfiguration");
            this.tsmiConfiguration.Name = "tsmiConfiguration";

            this.tsmiOptionsSep1.Name = "tsmiOptionsSep1";
            resources.ApplyResources(this.tsmiOptionsSep1, "tsmiOptionsSep1");

            this.tsmiMAS.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiShowDate,
                this.tsmiOptionsMASSep1,
                this.tsmiSortAlpha,
                this.tsmiSortDate});
            this.tsmiMAS.Name = "tsmiMAS";
            resources.ApplyResources(this.tsmiMAS, "tsmiMAS");

            this.tsmiShowDate.Name = "tsmiShowDate";
            resources.ApplyResources(this.tsmiShowDate, "tsmiShowDate");
            this.tsmiShowDate.Click += new EventHandler(this.tsmiShowCreationDate_Click);

            this.tsmiOptionsMASSep1.Name = "tsmiOptionsMASSep1";
            resources.ApplyResources(this.tsmiOptionsMASSep1, "tsmiOptionsMASSep1");

            this.tsmiSortAlpha.Name = "tsmiSortAlpha";
            resources.ApplyResources(this.tsmiSortAlpha, "tsmiSortAlpha");
            this.tsmiSortAlpha.Click += new EventHandler(this.tsmiSortAlpha_Click);

            this.tsmiSortDate.Name = "tsmiSortDate";
            resources.ApplyResources(this.tsmiSortDate, "tsmiSortDate");
            this.tsmiSortDate.Click += new EventHandler(this.tsmiSortDate_Click);

            this.tsmiDFS.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiChangeDefaultStyleMAS,
                this.tsmiChangeDefaultStyleMAR});
            this.tsmiDFS.Name = "tsmiDFS";
            resources.ApplyResources(this.tsmiDFS, "tsmiDFS");

            this.tsmiChangeDefaultStyleMAS.Name = "tsmiChangeDefaultStyleMAS";
            resources.ApplyResources(this.tsmiChangeDefaultStyleMAS, "tsmiChangeDefaultStyleMAS");
            this.tsmiChangeDefaultStyleMAS.Click += new EventHandler(this.tsmiChangeDefaultStyleMAS_Click);

            this.tsmiChangeDefaultStyleMAR.Name = "tsmiChangeDefaultStyleMAR";
            resources.ApplyResources(this.tsmiChangeDefaultStyleMAR, "tsmiChangeDefaultStyleMAR");
            this.tsmiChangeDefaultStyleMAR.Click += new EventHandler(this.tsmiChangeDefaultStyleMAR_Click);

            this.miReports.DropDownItems.AddRange(new ToolStripItem[] {
                this.mnuiDeleteM,
                this.mnuiMoveM,
                this.mnuiCopyM,
                this.toolStripSeparator7,
                this.mnuiLockM,
                this.mnuiUnlockM,
                this.mnuiSepLockM,
                this.mnuiCompletedM,
                this.mnuiNotCompletedM,
                this.mnuiSepCompletedM,
                this.mnuiSurveyedM,
                this.mnuiNotSurveyedM,
                this.mnuiSepSurveyedM,
                this.mnuiOperationalM,
                this.mnuiNotOperationalM,
                this.mnuiSepOperationalM,
                this.mnuiStyleMARM,
                this.mnuiStyleMASM});
            this.miReports.Name = "miReports";
            resources.ApplyResources(this.miReports, "miReports");
            this.miReports.DropDownOpening += new EventHandler(this.miReports_DropDownOpening);

            this.mnuiDeleteM.Image = global::Telveria.ReportingFramework.Properties.Resources.Delete;
            resources.ApplyResources(this.mnuiDeleteM, "mnuiDeleteM");
            this.mnuiDeleteM.Name = "mnuiDeleteM";
            this.mnuiDeleteM.Click += new EventHandler(this.mnuiDelete_Click);

            this.mnuiMoveM.Image = global::Telveria.ReportingFramework.Properties.Resources.MoveToFolder;
            resources.ApplyResources(this.mnuiMoveM, "mnuiMoveM");
            this.mnuiMoveM.Name = "mnuiMoveM";

            this.mnuiCopyM.Image = global::Telveria.ReportingFramework.Properties.Resources.CopyFolder;
            resources.ApplyResources(this.mnuiCopyM, "mnuiCopyM");
            this.mnuiCopyM.Name = "mnuiCopyM";

            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");

            resources.ApplyResources(this.mnuiLockM, "mnuiLockM");
            this.mnuiLockM.Name = "mnuiLockM";
            this.mnuiLockM.Click += new EventHandler(this.mnuiLock_Click);

            this.mnuiUnlockM.Name = "mnuiUnlockM";
            resources.ApplyResources(this.mnuiUnlockM, "mnuiUnlockM");
            this.mnuiUnlockM.Click += new EventHandler(this.mnuiUnlock_Click);

            this.mnuiSepLockM.Name = "mnuiSepLockM";
            resources.ApplyResources(this.mnuiSepLockM, "mnuiSepLockM");

            this.mnuiCompletedM.Name = "mnuiCompletedM";
            resources.ApplyResources(this.mnuiCompletedM, "mnuiCompletedM");
            this.mnuiCompletedM.Click += new EventHandler(this.mnuiCompleted_Click);

            this.mnuiNotCompletedM.Name = "mnuiNotCompletedM";
            resources.ApplyResources(this.mnuiNotCompletedM, "mnuiNotCompletedM");
            this.mnuiNotCompletedM.Click += new EventHandler(this.mnuiNotCompleted_Click);

            this.mnuiSepCompletedM.Name = "mnuiSepCompletedM";
            resources.ApplyResources(this.mnuiSepCompletedM, "mnuiSepCompletedM");

            this.mnuiSurveyedM.Name = "mnuiSurveyedM";
            resources.ApplyResources(this.mnuiSurveyedM, "mnuiSurveyedM");
            this.mnuiSurveyedM.Click += new EventHandler(this.mnuiSurveyed_Click);

            this.mnuiNotSurveyedM.Name = "mnuiNotSurveyedM";
            resources.ApplyResources(this.mnuiNotSurveyedM, "mnuiNotSurveyedM");
            this.mnuiNotSurveyedM.Click += new EventHandler(this.mnuiNotSurveyed_Click);

            this.mnuiSepSurveyedM.Name = "mnuiSepSurveyedM";
            resources.ApplyResources(this.mnuiSepSurveyedM, "mnuiSepSurveyedM");

            this.mnuiOperationalM.Name = "mnuiOperationalM";
            resources.ApplyResources(this.mnuiOperationalM, "mnuiOperationalM");
            this.mnuiOperationalM.Click += new EventHandler(this.mnuiOperational_Click);

            this.mnuiNotOperationalM.Name = "mnuiNotOperationalM";
            resources.ApplyResources(this.mnuiNotOperationalM, "mnuiNotOperationalM");
            this.mnuiNotOperationalM.Click += new EventHandler(this.mnuiNotOperational_Click);

            this.mnuiSepOperationalM.Name = "mnuiSepOperationalM";
            resources.ApplyResources(this.mnuiSepOperationalM, "mnuiSepOperationalM");

            this.mnuiStyleMARM.Name = "mnuiStyleMARM";
            resources.ApplyResources(this.mnuiStyleMARM, "mnuiStyleMARM");
            this.mnuiStyleMARM.Click += new EventHandler(this.mnuiStyleMAR_Click);

            this.mnuiStyleMASM.Name = "mnuiStyleMASM";
            resources.ApplyResources(this.mnuiStyleMASM, "mnuiStyleMASM");
            this.mnuiStyleMASM.Click += new EventHandler(this.mnuiStyleMAS_Click);

            this.miHelp.DropDownItems.AddRange(new ToolStripItem[] {
                this.tsmiAbout});
            this.miHelp.Name = "miHelp";
            resources.ApplyResources(this.miHelp, "miHelp");

            this.tsmiAbout.Name = "tsmiAbout";
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new EventHandler(this.tsmiAbout_Click);

            this.toolStrip2.AllowItemReorder = true;
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1,
                this.tsddbOperationalStatus,
                this.tsddbSurveyedStatus,
                this.tsddbCompletionStatus,
                this.tsddbPriorityStatus,
                this.tsddbFilter,
                this.toolStripSeparator1,
                this.tsdFontSize});
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.TabStop = true;

            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";

            this.tsddbOperationalStatus.BackColor = SystemColors.Control;
            this.tsddbOperationalStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsddbOperationalStatus.DropDownItems.AddRange(new ToolStripItem[] {
                this.mfltOperational0,
                this.mfltOperational1,
                this.toolStripSeparator20,
                this.mfltOperationalAll});
            resources.ApplyResources(this.tsddbOperationalStatus, "tsddbOperationalStatus");
            this.tsddbOperationalStatus.Name = "tsddbOperationalStatus";

            resources.ApplyResources(this.mfltOperational0, "mfltOperational0");
            this.mfltOperational0.Name = "mfltOperational0";

            resources.ApplyResources(this.mfltOperational1, "mfltOperational1");
            this.mfltOperational1.Name = "mfltOperational1";

            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");

            resources.ApplyResources(this.mfltOperationalAll, "mfltOperationalAll");
            this.mfltOperationalAll.Name = "mfltOperationalAll";

            this.tsddbSurveyedStatus.BackColor = SystemColors.Control;
            this.tsddbSurveyedStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsddbSurveyedStatus.DropDownItems.AddRange(new ToolStripItem[] {
                this.mfltStatus0,
                this.mfltStatus1,
                this.toolStripSeparator21,
                this.mfltStatusAll});
            resources.ApplyResources(this.tsddbSurveyedStatus, "tsddbSurveyedStatus");
            this.tsddbSurveyedStatus.Name = "tsddbSurveyedStatus";

            resources.ApplyResources(this.mfltStatus0, "mfltStatus0");
            this.mfltStatus0.Name = "mfltStatus0";

            resources.ApplyResources(this.mfltStatus1, "mfltStatus1");
            this.mfltStatus1.Name = "mfltStatus1";

            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");

            resources.ApplyResources(this.mfltStatusAll, "mfltStatusAll");
            this.mfltStatusAll.Name = "mfltStatusAll";

            this.tsddbCompletionStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsddbCompletionStatus.DropDownItems.AddRange(new ToolStripItem[] {
                this.mfltCompleted0,
                this.mfltCompleted1,
                this.toolStripSeparator19,
                this.mfltCompletedAll});
            resources.ApplyResources(this.tsddbCompletionStatus, "tsddbCompletionStatus");
            this.tsddbCompletionStatus.Name = "tsddbCompletionStatus";

            resources.ApplyResources(this.mfltCompleted0, "mfltCompleted0");
            this.mfltCompleted0.Name = "mfltCompleted0";

            resources.ApplyResources(this.mfltCompleted1, "mfltCompleted1");
            this.mfltCompleted1.Name = "mfltCompleted1";

            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");

            resources.ApplyResources(this.mfltCompletedAll, "mfltCompletedAll");
            this.mfltCompletedAll.Name = "mfltCompletedAll";

            this.tsddbPriorityStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsddbPriorityStatus.DropDownItems.AddRange(new ToolStripItem[] {
                this.mfltPriority0,
                this.mfltPriority1,
                this.mfltPriority2,
                this.mfltPriority3,
                this.mfltPriority4,
                this.mfltPriority5,
                this.toolStripSeparator22,
                this.mfltPriorityAll});
            resources.ApplyResources(this.tsddbPriorityStatus, "tsddbPriorityStatus");
            this.tsddbPriorityStatus.Name = "tsddbPriorityStatus";

            this.mfltPriority0.BackColor = SystemColors.Control;
            resources.ApplyResources(this.mfltPriority0, "mfltPriority0");
            this.mfltPriority0.Image = global::Telveria.ReportingFramework.Properties.Resources._0;
            this.mfltPriority0.Name = "mfltPriority0";

            this.mfltPriority1.BackColor = SystemColors.Control;
            resources.ApplyResources(this.mfltPriority1, "mfltPriority1");
            this.mfltPriority1.Image = global::Telveria.ReportingFramework.Properties.Resources._1;
            this.mfltPriority1.Name = "mfltPriority1";

            this.mfltPriority2.BackColor = SystemColors.Control;
            resources.ApplyResources(this.mfltPriority2, "mfltPriority2");
            this.mfltPriority2.Image = global::Telveria.ReportingFramework.Properties.Resources._2;
            this.mfltPriority2.Name = "mfltPriority2";

            this.mfltPriority3.BackColor = SystemColors.Control;
            resources.ApplyResources(this.mfltPriority3, "mfltPriority3");
            this.mfltPriority3.Image = global::Telveria.ReportingFramework.Properties.Resources._3;
            this.mfltPriority3.Name = "mfltPriority3";

            this.mfltPriority4.BackColor = SystemColors.Control;
            resources.ApplyResources(this.mfltPriority4, "mfltPriority4");
            this.mfltPriority4.Image = global::Telveria.ReportingFramework.Properties.Resources._4;
            this.mfltPriority4.Name = "mfltPriority4";

            this.mfltPriority5.BackColor = SystemColors.Control;
            resources.ApplyResources(this.mfltPriority5, "mfltPriority5");
            this.mfltPriority5.Image = global::Telveria.ReportingFramework.Properties.Resources._5;
            this.mfltPriority5.Name = "mfltPriority5";

            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");

            resources.ApplyResources(this.mfltPriorityAll, "mfltPriorityAll");
            this.mfltPriorityAll.Name = "mfltPriorityAll";

            this.tsddbFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsddbFilter.Image = global::Telveria.ReportingFramework.Properties.Resources.Filter2HS;
            resources.ApplyResources(this.tsddbFilter, "tsddbFilter");
            this.tsddbFilter.Name = "tsddbFilter";
            this.tsddbFilter.Click += new EventHandler(this.tsddbFilter_Click);

            this.tsdFontSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsdFontSize.Image = global::Telveria.ReportingFramework.Properties.Resources.Font_Size;
            resources.ApplyResources(this.tsdFontSize, "tsdFontSize");
            this.tsdFontSize.Name = "tsdFontSize";
            this.tsdFontSize.Click += new EventHandler(this.tsdFontSize_Click);

            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            this.label2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";

            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";

            this.label3.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            this.cmsMoveTo.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cmsMoveTo, "cmsMoveTo");

            this.cmsCopyTo.Name = "contextMenuStrip2";
            resources.ApplyResources(this.cmsCopyTo, "cmsCopyTo");

            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.sfToolStripMenuItem,
                this.toolStripSeparator13,
                this.sdfasdfToolStripMenuItem,
                this.sdfasdfToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");

            this.sfToolStripMenuItem.Name = "sfToolStripMenuItem";
            resources.ApplyResources(this.sfToolStripMenuItem, "sfToolStripMenuItem");

            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");

            this.sdfasdfToolStripMenuItem.Name = "sdfasdfToolStripMenuItem";
            resources.ApplyResources(this.sdfasdfToolStripMenuItem, "sdfasdfToolStripMenuItem");

            this.sdfasdfToolStripMenuItem1.Name = "sdfasdfToolStripMenuItem1";
            resources.ApplyResources(this.sdfasdfToolStripMenuItem1, "sdfasdfToolStripMenuItem1");

            this.dlgOpenStylesheet.DefaultExt = "xslt";
            resources.ApplyResources(this.dlgOpenStylesheet, "dlgOpenStylesheet");

            this.dlgBackup.DefaultExt = "xml";
            resources.ApplyResources(this.dlgBackup, "dlgBackup");

            this.dlgRestore.DefaultExt = "xml";
            resources.ApplyResources(this.dlgRestore, "dlgRestore");

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "ReportEditorRevised";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.ReportEditorRevised_Load);
            this.FormClosing += new FormClosingEventHandler(this.ReportEditorRevised_FormClosing);
            this.KeyDown += new KeyEventHandler(this.ReportEditorRevised_KeyDown);

            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.mnuContext.ResumeLayout(false);
            this.ctrlTabs.ResumeLayout(false);
            this.tpgEdit.ResumeLayout(false);
            this.tpgPreview.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
