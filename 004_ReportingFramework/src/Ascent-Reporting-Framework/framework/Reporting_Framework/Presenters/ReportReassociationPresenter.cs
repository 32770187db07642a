/*
 * Drives a form that re-links saved reports to Ascent folders and machines. It holds two open
 * Firebird connections: one to the report store and one to the Ascent database. PresentReportTree
 * must run first. It loads the Ascent profiles and machines into lists, builds a folder node for
 * each site/profile pair found in the report store, and fills each folder with its report nodes.
 * Reports with no matching Ascent machine go on a shared orphan list. The save methods rewrite
 * siteid, profileid and machineid in the report store's machine table, then update the node icons
 * and the orphan list to match.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data;
using Telveria.ReportingFramework.View;
using System.Windows.Forms;
using Telveria.ReportingFramework.ViewModels;

namespace Telveria.ReportingFramework.Presenters
{
    public class ReportReassociationPresenter : IDisposable
    {
        /// <summary>
        /// Folder name given to a site/profile pair that has no entry in _AscentFolderList. It
        /// selects icon 2 for the folder and is what HasOrphanedFolders looks for.
        /// </summary>
        public static string C_UKNOWN_FOLDER = "<UNKNOWN>";
        public static string C_UKNOWN_FOLDER_HINT = @"Not found in this Ascent database";

        /// <summary>
        /// Folders read from the Ascent VBPROFILE table; GetFolderName searches this list to name
        /// report folders.
        /// </summary>
        IReportReassociationView _View;
        private List<ProfileViewModel> _AscentFolderList = new List<ProfileViewModel>();
        /// <summary>
        /// Distinct site/profile pairs taken from the report store; each one becomes a root node in
        /// the report tree.
        /// </summary>
        private List<ProfileViewModel> _AdvanceReportFolderList = new List<ProfileViewModel>();
        /// <summary>
        /// Every Ascent machine, filled by BuildAscentMachineList; AddReportsToFolder and the
        /// association save check reports against it.
        /// </summary>
        private List<MachineViewModel> _AscentMachineList = new List<MachineViewModel>();
        /// <summary>
        /// Report view models that match no Ascent machine, shared by the tree, the list box and
        /// the save methods.
        /// </summary>
        private List<MachineViewModel> _OrphanedReportList = new List<MachineViewModel>();
        FbConnection _ReportConnection;
        FbConnection _AscentConnection;

        /// <summary>
        /// Both connections are opened here and stay open until Dispose. A bad setting makes the
        /// constructor throw, so no presenter is returned.
        /// </summary>
        public ReportReassociationPresenter(IReportReassociationView view)
        {
            _View = view;

            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            // Every key/value pair in the view's settings collection is copied into the connection
            // string builder unchanged.
            foreach (String key in _View.AdvanceReportDALSettings)
            {
                cs.Add(key, _View.AdvanceReportDALSettings[key]);
            }
            _ReportConnection = new FbConnection(cs.ToString());
            _ReportConnection.Open();

            cs = new FbConnectionStringBuilder();
            foreach (String key in _View.AscentDALSettings)
            {
                cs.Add(key, _View.AscentDALSettings[key]);
            }
            _AscentConnection = new FbConnection(cs.ToString());
            _AscentConnection.Open();
        }

        /// <summary>
        /// Linear search in which the first matching site/profile pair wins. It returns
        /// C_UKNOWN_FOLDER when nothing matches, including when _AscentFolderList is still empty.
        /// </summary>
        private string GetFolderName(int siteID, int profileID)
        {
            for (int i = 0; i < _AscentFolderList.Count; i++)
            {
                if ((_AscentFolderList[i].Site == siteID) &&
                    (_AscentFolderList[i].Profile == profileID))
                {
                    return _AscentFolderList[i].Name;
                }
            }

            return C_UKNOWN_FOLDER;
        }

        /// <summary>
        /// parentNode.Tag must hold a ProfileViewModel. Adds one child node for each report stored
        /// under that folder's site/profile and flags the ones that match no Ascent machine.
        /// </summary>
        private void AddReportsToFolder(TreeNode parentNode)
        {
            ProfileViewModel folderViewModel = (ProfileViewModel)parentNode.Tag;

            using (FbCommand cmdSelect = new FbCommand())
            {
                cmdSelect.Connection = _ReportConnection;
                // Reads only the 'info' section blob and the machine id of each report. Rows come
                // newest survey first, so the first child node is always the latest report.
                cmdSelect.CommandText = @"SELECT s.data, m.machineid FROM storage s
									JOIN machine m ON s.report_id = m.report_id
									WHERE 
										s.report_section = 'info' AND 
										m.siteid = @siteid AND
										m.profileid = @profileid
									ORDER BY m.surveydate DESC";
                cmdSelect.Parameters.Add("@siteid", FbDbType.Integer).Value = folderViewModel.Site;
                cmdSelect.Parameters.Add("@profileid", FbDbType.Integer).Value = folderViewModel.Profile;

                using (FbDataReader reader = cmdSelect.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.ImageIndex = 1;
                        childNode.SelectedImageIndex = 1;

                        // The blob is rebuilt into a report object. Its "Machine" field gives the
                        // node text and its "Location" field gives the folder name recorded when
                        // the report was saved.
                        ReportBase report = (ReportBase)FirebirdDatabaseLayer.LoadReport(reader.GetValue(0) as Byte[]);
                        childNode.Text = report._fields["Machine"].data[0].ToString();
                        MachineViewModel reportViewModel = new MachineViewModel()
                        {
                            MachineId = reader.GetInt32(1),
                            Name = childNode.Text,
                            Profile = folderViewModel.Profile,
                            Site = folderViewModel.Site,
                            FolderName = report._fields["Location"].data[0].ToString(),
                            MyNode = childNode
                        };
                        childNode.Tag = reportViewModel;

                        parentNode.Nodes.Add(childNode);

                        // An unknown folder takes the Location of its first, newest report, shown
                        // in angle brackets. After the rename the text no longer equals
                        // C_UKNOWN_FOLDER, so later children skip this step. The view model's Name
                        // keeps the unknown marker.
                        if (parentNode.Text == C_UKNOWN_FOLDER && parentNode.Nodes.Count == 1)
                        {
                            parentNode.Text = string.Format("<{0}>", reportViewModel.FolderName);
                        }

                        // check to see if this report is orphaned
                        MachineViewModel viewModel = _AscentMachineList.Find(delegate(MachineViewModel m)
                        {
                            // A report counts as matched if any Ascent machine has the same name
                            // in any folder, or the same site, profile and machine id. For
                            // example, report "Pump 3" at 1/2/7 is matched by a machine named
                            // "Pump 3" anywhere, or by any machine at 1/2/7.
                            return ((m.Name == reportViewModel.Name) ||
                                ((m.Site == reportViewModel.Site) && (m.Profile == reportViewModel.Profile) && (m.MachineId == reportViewModel.MachineId)));
                        });
                        if (viewModel == null)
                        {
                            // Orphans get icon 3. AddToOrphanedReportList also expands the folder;
                            // this works because the parent node is already in the tree.
                            AddToOrphanedReportList(reportViewModel);
                            childNode.ImageIndex = 3;
                            childNode.SelectedImageIndex = 3;
                        }
                    }

                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Appends every Ascent machine row without clearing the list first. machine_number is
        /// stored as MachineId so it can be compared with the report store's machineid.
        /// </summary>
        private void BuildAscentMachineList()
        {
            using (FbCommand cmdSelect = new FbCommand())
            {
                cmdSelect.Connection = _AscentConnection;
                cmdSelect.CommandText = @"SELECT m.name, m.vbprofile_site, m.vbprofile_id, m.machine_number
									FROM machine m";

                using (FbDataReader reader = cmdSelect.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        _AscentMachineList.Add(
                            new MachineViewModel()
                            {
                                Name = reader.GetString(0),
                                Site = reader.GetInt32(1),
                                Profile = reader.GetInt32(2),
                                MachineId = reader.GetInt32(3)
                            }
                        );
                    }

                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Duplicates are judged by object reference, so the same view model is never listed twice.
        /// Two separate view models with identical data would both be added.
        /// </summary>
        private void AddToOrphanedReportList(MachineViewModel viewModel)
        {
            MachineViewModel m = _OrphanedReportList.Find(delegate(MachineViewModel c)
            {
                return ((object)c == (object)viewModel);
            });

            if (m == null)
            {
                _OrphanedReportList.Add(viewModel);

                // Expanding the parent makes a newly orphaned report visible in the tree; view
                // models without a node are only listed.
                if (viewModel.MyNode != null)
                {
                    viewModel.MyNode.Parent.Expand();
                }
            }
        }

        /// <summary>
        /// List.Remove drops the first element equal to viewModel and does nothing if none is
        /// found.
        /// </summary>
        private void RemoveFromOrphanedReportList(MachineViewModel viewModel)
        {
            _OrphanedReportList.Remove(viewModel);
        }

        /// <summary>
        /// Closes and disposes the Ascent connection first, then the report connection.
        /// </summary>
        public void Dispose()
        {
            _AscentConnection.Close();
            _AscentConnection.Dispose();
            _ReportConnection.Close();
            _ReportConnection.Dispose();
        }

        /// <summary>
        /// Reflects only the reports loaded so far by PresentReportTree, PresentReportsForNode and
        /// the save methods.
        /// </summary>
        public bool HasOrphanedReports
        {
            get
            {
                return (_OrphanedReportList.Count > 0);
            }
        }

        /// <summary>
        /// Checks the view model Name rather than the node text. A folder renamed from its first
        /// report's Location still counts as orphaned until PresentSaveAllReportsAssociation gives
        /// it an Ascent name.
        /// </summary>
        public bool HasOrphanedFolders
        {
            get
            {
                ProfileViewModel m = _AdvanceReportFolderList.Find(delegate(ProfileViewModel c)
                {
                    return (c.Name == C_UKNOWN_FOLDER);
                });

                return (m != null);
            }
        }

        /// <summary>
        /// Builds the whole report tree. The order matters: Ascent folders, then report folders,
        /// then Ascent machines, then reports, because each step reads lists the previous one
        /// filled.
        /// </summary>
        public void PresentReportTree(TreeView treeView)
        {
            try
            {
                // Only the Ascent folder list is cleared before reloading; the report folder and
                // machine lists are appended to.
                _AscentFolderList.Clear();

                using (FbCommand cmdSelect = new FbCommand())
                {
                    cmdSelect.Connection = _AscentConnection;
                    cmdSelect.CommandText = "SELECT VBPROFILE_SITE, VBPROFILE_ID, NAME FROM VBPROFILE";

                    using (FbDataReader reader = cmdSelect.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            _AscentFolderList.Add(
                                new ProfileViewModel()
                                {
                                    Site = reader.GetInt32(0),
                                    Profile = reader.GetInt32(1),
                                    Name = reader.GetString(2)
                                }
                            );
                        }

                        reader.Close();
                    }
                }
                bool tableMachineExists = false;
                int machineCount = 0;
                using (FbCommand cmdSelect = new FbCommand())
                {
                    cmdSelect.Connection = _ReportConnection;
                    // Looks up the table in Firebird's system relations table. Unquoted Firebird
                    // identifiers are stored in upper case, hence 'MACHINE'.
                    cmdSelect.CommandText = "SELECT COUNT(*) FROM rdb$relations WHERE rdb$relation_name = 'MACHINE'";

                    using (FbDataReader reader = cmdSelect.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            tableMachineExists = reader.GetInt32(0) == 1;
                        }

                        reader.Close();
                    }
                }
                if (tableMachineExists)
                {
                    using (FbCommand cmdSelect = new FbCommand())
                    {
                        cmdSelect.Connection = _ReportConnection;
                        cmdSelect.CommandText = "SELECT COUNT(*) FROM machine m";

                        using (FbDataReader reader = cmdSelect.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                machineCount = reader.GetInt32(0);
                            }

                            reader.Close();
                        }
                    }
                }

                // If the table is missing, machineCount stays 0. Either way the method returns
                // early and leaves the tree empty, without loading Ascent machines.
                if (machineCount > 0)
                {
                    if (tableMachineExists)
                    {
                        using (FbCommand cmdSelect = new FbCommand())
                        {
                            cmdSelect.Connection = _ReportConnection;
                            // Only reports stored under the view's DatabaseID are grouped into
                            // folders, one folder for each distinct site/profile pair.
                            cmdSelect.CommandText = @"SELECT DISTINCT siteid, profileid FROM machine m
							JOIN STORAGE s on m.report_id = s.report_id
							WHERE s.database_id = @databaseid";
                            cmdSelect.Parameters.Add("@databaseid", FbDbType.Guid).Value = _View.DatabaseID;

                            using (FbDataReader reader = cmdSelect.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    _AdvanceReportFolderList.Add(
                                        new ProfileViewModel()
                                        {
                                            Site = reader.GetInt32(0),
                                            Profile = reader.GetInt32(1),
                                            Name = GetFolderName(reader.GetInt32(0), reader.GetInt32(1))
                                        }
                                    );
                                }

                                reader.Close();
                            }
                        }
                    }
                }
                else
                {
                    return;
                }

                // Must come before AddReportsToFolder, whose orphan check searches
                // _AscentMachineList.
                BuildAscentMachineList();

                foreach (ProfileViewModel folderViewModel in _AdvanceReportFolderList)
                {
                    TreeNode parentNode = new TreeNode();
                    parentNode.Text = folderViewModel.Name;
                    // Icon 2 marks a folder with no Ascent profile; icon 0 marks a known folder.
                    if (folderViewModel.Name == C_UKNOWN_FOLDER)
                    {
                        parentNode.ImageIndex = 2;
                        parentNode.SelectedImageIndex = 2;
                    }
                    else
                    {
                        parentNode.ImageIndex = 0;
                        parentNode.SelectedImageIndex = 0;
                    }
                    parentNode.Tag = folderViewModel;
                    treeView.Nodes.Add(parentNode);

                    AddReportsToFolder(parentNode);
                }
            }
            catch (Exception ex)
            {
                // Shows the error to the user, then rethrows it so the caller still sees the
                // failure.
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Loads reports only into a folder with no children, so re-opening a filled folder adds no
        /// duplicates. An empty folder is queried again on each call.
        /// </summary>
        public void PresentReportsForNode(TreeNode node)
        {
            if (node.Nodes.Count == 0)
            {
                AddReportsToFolder(node);
            }
        }

        /// <summary>
        /// Moves every report in a report-tree folder to an Ascent folder. reportFolderNode.Tag and
        /// ascentFolderNode.Tag must both be ProfileViewModel, as built by PresentReportTree and
        /// PresentAscentFolders.
        /// </summary>
        public void PresentSaveAllReportsAssociation(TreeNode reportFolderNode, TreeNode ascentFolderNode)
        {
            ProfileViewModel reportFolderViewModel = (ProfileViewModel)reportFolderNode.Tag;
            ProfileViewModel ascentFolderViewModel = (ProfileViewModel)ascentFolderNode.Tag;
            FbCommand cmdUpdate;

            // update profile
            cmdUpdate = new FbCommand();
            using (cmdUpdate)
            {
                cmdUpdate.Connection = _ReportConnection;
                // Rewrites every machine row carrying the old site/profile pair. It is not limited
                // to the view's DatabaseID.
                cmdUpdate.CommandText = @"UPDATE machine m SET m.siteid = @siteid, 
										m.profileid = @profileid
									WHERE m.siteid = @originalSiteID AND 
										m.profileid = @originalProfileID";
                cmdUpdate.Parameters.Add("@siteid", FbDbType.Integer).Value = ascentFolderViewModel.Site;
                cmdUpdate.Parameters.Add("@profileid", FbDbType.Integer).Value = ascentFolderViewModel.Profile;
                cmdUpdate.Parameters.Add("@originalSiteID", FbDbType.Integer).Value = reportFolderViewModel.Site;
                cmdUpdate.Parameters.Add("@originalProfileID", FbDbType.Integer).Value = reportFolderViewModel.Profile;

                try
                {
                    cmdUpdate.ExecuteScalar();

                    // The folder's view model and node take the Ascent folder's identity only
                    // after the update succeeds. If the update throws, the tree is left as it was.
                    reportFolderViewModel.Name = ascentFolderViewModel.Name;
                    reportFolderViewModel.Site = ascentFolderViewModel.Site;
                    reportFolderViewModel.Profile = ascentFolderViewModel.Profile;
                    reportFolderNode.Text = ascentFolderNode.Text;
                    reportFolderNode.ImageIndex = 0;
                    reportFolderNode.SelectedImageIndex = 0;
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            }

            // update machines and check to see if reports are orphaned
            for (int i = 0; i < reportFolderNode.Nodes.Count; i++)
            {
                TreeNode reportNode = reportFolderNode.Nodes[i];
                MachineViewModel reportMachineViewModel = (MachineViewModel)reportNode.Tag;

                reportMachineViewModel.Site = reportFolderViewModel.Site;
                reportMachineViewModel.Profile = reportFolderViewModel.Profile;

                MachineViewModel machineViewModel = _AscentMachineList.Find(delegate(MachineViewModel m)
                {
                    // Stricter than the check in AddReportsToFolder: the name must match a machine
                    // inside the target folder. A same-named machine in another folder does not
                    // count.
                    return ((m.Name == reportMachineViewModel.Name) && (m.Site == ascentFolderViewModel.Site) && (m.Profile == ascentFolderViewModel.Profile));
                });

                if (machineViewModel != null)
                {
                    cmdUpdate = new FbCommand();
                    using (cmdUpdate)
                    {
                        cmdUpdate.Connection = _ReportConnection;
                        // The original site/profile parameters receive the new values on purpose.
                        // The first update has already moved these rows, so this matches them
                        // where they now are and swaps in the Ascent machine number.
                        cmdUpdate.CommandText = @"UPDATE machine m SET m.machineid = @newmachineid
									WHERE m.siteid = @originalSiteID AND 
										m.profileid = @originalProfileID AND
										m.machineid = @originalmachineid";
                        cmdUpdate.Parameters.Add("@newmachineid", FbDbType.Integer).Value = machineViewModel.MachineId;
                        cmdUpdate.Parameters.Add("@originalSiteID", FbDbType.Integer).Value = reportFolderViewModel.Site;
                        cmdUpdate.Parameters.Add("@originalProfileID", FbDbType.Integer).Value = reportFolderViewModel.Profile;
                        cmdUpdate.Parameters.Add("@originalmachineid", FbDbType.Integer).Value = reportMachineViewModel.MachineId;

                        try
                        {
                            cmdUpdate.ExecuteScalar();

                            // A linked report leaves the orphan list and gets the normal icon 1.
                            RemoveFromOrphanedReportList(reportMachineViewModel);
                            reportNode.ImageIndex = 1;
                            reportNode.SelectedImageIndex = 1;
                        }
                        catch (Exception exc)
                        {
                            throw exc;
                        }
                    }
                }
                else
                {
                    // A report with no same-named machine in the new folder is added to the
                    // orphans, and its folder is expanded.
                    AddToOrphanedReportList(reportMachineViewModel);
                }
            }
        }

        /// <summary>
        /// Adds every orphan view model to the list box without clearing it first, so calling it
        /// twice lists each orphan twice.
        /// </summary>
        public void PresentOrphanedReports(ListBox listBox)
        {
            for (int i = 0; i < _OrphanedReportList.Count; i++)
            {
                listBox.Items.Add(_OrphanedReportList[i]);
            }
        }

        /// <summary>
        /// Expands the folder of each orphan that has a tree node, so all orphans are visible.
        /// </summary>
        public void PresentOrphanedReportNodes()
        {
            for (int i = 0; i < _OrphanedReportList.Count; i++)
            {
                if (_OrphanedReportList[i].MyNode != null)
                {
                    _OrphanedReportList[i].MyNode.Parent.Expand();
                }
            }
        }

        /// <summary>
        /// Adds one root node per Ascent profile, with icon 0 and a ProfileViewModel tag. These
        /// nodes are what the save methods and PresentAscentMachines expect as folder nodes.
        /// </summary>
        public void PresentAscentFolders(TreeView treeView)
        {
            using (FbCommand cmdSelect = new FbCommand())
            {
                cmdSelect.Connection = _AscentConnection;
                cmdSelect.CommandText = "SELECT VBPROFILE_SITE, VBPROFILE_ID, NAME FROM VBPROFILE";

                using (FbDataReader reader = cmdSelect.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TreeNode parentNode = new TreeNode();
                        parentNode.Text = reader.GetString(2);
                        parentNode.ImageIndex = 0;
                        parentNode.SelectedImageIndex = 0;
                        parentNode.Tag = new ProfileViewModel()
                        {
                            Site = reader.GetInt32(0),
                            Profile = reader.GetInt32(1),
                            Name = parentNode.Text
                        };

                        treeView.Nodes.Add(parentNode);
                    }

                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Replaces the contents of treeView with the machines of the chosen Ascent folder.
        /// machine_number becomes MachineId, ready for PresentSaveAllOrphanedReports.
        /// </summary>
        public void PresentAscentMachines(TreeNode folderNode, TreeView treeView)
        {
            ProfileViewModel folderViewModel = (ProfileViewModel)folderNode.Tag;
            treeView.Nodes.Clear();

            using (FbCommand cmdSelect = new FbCommand())
            {
                cmdSelect.Connection = _AscentConnection;
                cmdSelect.CommandText = @"SELECT m.name, m.machine_number FROM machine m
									WHERE m.vbprofile_site = @vbprofile_site AND
										m.vbprofile_id = @vbprofile_id";
                cmdSelect.Parameters.Add("@vbprofile_site", FbDbType.Integer).Value = folderViewModel.Site;
                cmdSelect.Parameters.Add("@vbprofile_id", FbDbType.Integer).Value = folderViewModel.Profile;

                using (FbDataReader reader = cmdSelect.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TreeNode childNode = new TreeNode();
                        childNode.Text = reader.GetString(0);
                        MachineViewModel viewModel = new MachineViewModel()
                        {
                            Name = childNode.Text,
                            MachineId = reader.GetInt32(1),
                            Profile = folderViewModel.Profile,
                            Site = folderViewModel.Site
                        };
                        childNode.Tag = viewModel;
                        childNode.ImageIndex = 1;
                        childNode.SelectedImageIndex = 1;

                        treeView.Nodes.Add(childNode);
                    }

                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Moves each selected orphan to the chosen Ascent folder and machine. folderNode and
        /// machineNode must carry the tags set by PresentAscentFolders and PresentAscentMachines.
        /// </summary>
        public void PresentSaveAllOrphanedReports(ListBox reportList, TreeNode folderNode, TreeNode machineNode)
        {
            ProfileViewModel folderViewModel = (ProfileViewModel)folderNode.Tag;
            MachineViewModel machineViewModel = (MachineViewModel)machineNode.Tag;

            int index = 0;
            // Always takes item 0. A successful update removes that item from the list box, which
            // also drops it from SelectedItems. For example, with A and B selected, A is saved and
            // removed, then B becomes item 0. An exception propagates and stops the loop.
            while (reportList.SelectedItems.Count > 0)
            {
                MachineViewModel viewModel = (MachineViewModel)reportList.SelectedItems[index];

                using (FbCommand cmdUpdate = new FbCommand())
                {
                    cmdUpdate.Connection = _ReportConnection;
                    // The row is found by the report's own site, profile and machine id, then
                    // moved to the chosen folder and machine number.
                    cmdUpdate.CommandText = @"UPDATE machine m SET m.machineid = @newmachineid, m.siteid = @newsiteid,
												m.profileid = @newprofileid
									WHERE m.siteid = @originalSiteID AND 
										m.profileid = @originalProfileID AND
										m.machineid = @originalmachineid";
                    cmdUpdate.Parameters.Add("@newmachineid", FbDbType.Integer).Value = machineViewModel.MachineId;
                    cmdUpdate.Parameters.Add("@newsiteid", FbDbType.Integer).Value = folderViewModel.Site;
                    cmdUpdate.Parameters.Add("@newprofileid", FbDbType.Integer).Value = folderViewModel.Profile;
                    cmdUpdate.Parameters.Add("@originalSiteID", FbDbType.Integer).Value = viewModel.Site;
                    cmdUpdate.Parameters.Add("@originalProfileID", FbDbType.Integer).Value = viewModel.Profile;
                    cmdUpdate.Parameters.Add("@originalmachineid", FbDbType.Integer).Value = viewModel.MachineId;

                    try
                    {
                        cmdUpdate.ExecuteScalar();

                        RemoveFromOrphanedReportList(viewModel);
                        // MyNode must be set, which holds for orphans found by AddReportsToFolder.
                        // Icon 1 marks the report as linked again.
                        viewModel.MyNode.ImageIndex = 1;
                        viewModel.MyNode.SelectedImageIndex = 1;
                        reportList.Items.Remove(viewModel);
                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                }
            }
        }
    }
}
