/*
 * A Windows Forms dialog shows report folders on the left and Ascent folders on the right and
 * associates a selected report folder with a selected Ascent folder. The constructor stores the
 * settings and database ID before creating the presenter with this view, so the presenter can read
 * them through IReportReassociationView. On Load the presenter fills both trees; afterwards the
 * Associate and Re-associate handlers call the presenter and re-read its orphan flags to decide
 * whether the orphaned-report button is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telveria.DataObjects;
using Telveria.ReportingFramework.Presenters;
using Telveria.Common.Language;

namespace Telveria.ReportingFramework.View
{
    public class ReportAssociationView : System.Windows.Forms.Form, IReportReassociationView
    {
        private string C_DUMMY_NODE = "{65EACE3A-5848-4b49-930F-CB007AA3031F}"; 

        /// <summary>
        /// Created in the constructor and also handed to OrphanedReportView, so both dialogs work
        /// on the same presenter state.
        /// </summary>
        private ReportReassociationPresenter _Presenter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnFooter;
        private System.Windows.Forms.Button btnOrphaned;
        private System.Windows.Forms.Button btnAssociate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnHeader;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnRight;
        private System.Windows.Forms.TreeView tvAscentFolders;
        private System.Windows.Forms.Panel pnAscentFolders;
        private System.Windows.Forms.Label lbAscentFolders;
        private System.Windows.Forms.Panel pnLeft;
        private System.Windows.Forms.TreeView tvReportFolders;
        private System.Windows.Forms.Panel pnReportHeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;

        #region Private Methods

        /// <summary>
        /// Only direct children of parentNode are searched, by exact text; the first match wins and
        /// null means no match.
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, string text)
        {
            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                if (parentNode.Nodes[i].Text == text)
                    return parentNode.Nodes[i];
            }
            return null;
        }

        #endregion

        #region IReportReassociationView Members

        public IDALSettings AscentDALSettings { get; set; }
        public IDALSettings AdvanceReportDALSettings { get; set; }

        /// <summary>
        /// Exposes the report-folder tree, not the Ascent tree, to the presenter.
        /// </summary>
        public System.Windows.Forms.TreeView TreeView
        {
            get { return tvReportFolders; }
        }

        public Guid DatabaseID { get; set; }

        #endregion

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {

        }

        private void ReportAssociationView_Load(object sender, EventArgs e)
        {
            // Both trees must be filled before sorting and before the node counts below decide
            // whether Associate is enabled.
            _Presenter.PresentReportTree(tvReportFolders);
            _Presenter.PresentAscentFolders(tvAscentFolders);
            tvAscentFolders.Sort();

            if (_Presenter.HasOrphanedReports && !_Presenter.HasOrphanedFolders)     //if the reports are orphaned (but the folders are there then show the button
            {
                btnOrphaned.Visible = true;
            }
            else
            {
                btnOrphaned.Visible = false;
            }

            //Set the display witch who we are connected to
            if (AscentDALSettings["DataSource"] == "")     //if normal connection to the DB it doesnt fill the datasource normally
            {
                lbAscentFolders.Text = string.Format("Folders in Ascent database \"{0}\"", AscentDALSettings["Database"]);
            }
            else
            {
                // With DataSource "srv" and Database "Main" the label reads: Folders in Ascent
                // database "srv:Main".
                lbAscentFolders.Text = string.Format("Folders in Ascent database \"{0}:{1}\"", AscentDALSettings["Datasource"], AscentDALSettings["Database"]);

            }

            // Associate needs at least one root node in each tree.
            if ((tvReportFolders.Nodes.Count > 0) && (tvAscentFolders.Nodes.Count > 0))
                btnAssociate.Enabled = true;
            else
                btnAssociate.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOrphaned_Click(object sender, EventArgs e)
        {
            OrphanedReportView Orphaned = new OrphanedReportView(_Presenter);

            Orphaned.ShowDialog();
            // The dialog may have resolved some reports, so the presenter is asked again and, if
            // orphans remain, their nodes are redrawn.
            if (_Presenter.HasOrphanedReports)
            {
                btnOrphaned.Visible = true;
                _Presenter.PresentOrphanedReportNodes();
            }
            else
            {
                btnOrphaned.Visible = false;
            }

        }

        /// <summary>
        /// Language alignment runs before InitializeComponent, so any UI culture change it makes is
        /// in effect when resources are applied.
        /// </summary>
        public ReportAssociationView(Guid databaseID, IDALSettings ascent, IDALSettings advanceReport)
        {
            //Align Delphi Host app language with .NET program.
            Common.Language.AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            InitializeComponent();
            AscentDALSettings = ascent;
            AdvanceReportDALSettings = advanceReport;

            DatabaseID = databaseID;
            // Created last, after the properties it may read are set.
            _Presenter = new ReportReassociationPresenter(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (tvReportFolders.SelectedNode != null)
            {
                if (tvAscentFolders.SelectedNode != null)
                {
                    TreeNode node = tvReportFolders.SelectedNode;
                    // A level-1 selection is a child of a root folder, so its parent folder is
                    // associated instead; root and deeper nodes are used as selected.
                    if (tvReportFolders.SelectedNode.Level == 1)
                        node = tvReportFolders.SelectedNode.Parent;

                    if (MessageBox.Show(String.Format("Are you sure you want to associate Report folder \"{0}\" to Ascent folder \"{1}\"?", node.Text, tvAscentFolders.SelectedNode.Text), "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        _Presenter.PresentSaveAllReportsAssociation(node, tvAscentFolders.SelectedNode);
                        // Repeats the Load check on the presenter's state after saving; agreeing
                        // to the prompt runs the orphan handler directly with null arguments.
                        if (_Presenter.HasOrphanedReports && !_Presenter.HasOrphanedFolders)     //if the reports are orphaned (but the folders are there then show the button
                        {
                            btnOrphaned.Visible = true;
                            _Presenter.PresentOrphanedReportNodes();

                            if (MessageBox.Show("One or more of the reports cannot be matched to a machine in this Ascent folder.  To address this click the \"Re-associate Machine\" button.  Would you like to do this now?", "Orphaned Reports Found", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                btnOrphaned_Click(null, null);
                        }
                    }
                }
                else
                    MessageBox.Show("Please select an Ascent folder", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBox.Show("Please select the Report Folder you want to associate", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Control text, sizes and docking come from the form's resources; btnAssociate is wired to
        /// btnApply_Click and Load to ReportAssociationView_Load, and both trees share imageList1
        /// with four keyed images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportAssociationView));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnFooter = new System.Windows.Forms.Panel();
            this.btnOrphaned = new System.Windows.Forms.Button();
            this.btnAssociate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnHeader = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnContent = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnRight = new System.Windows.Forms.Panel();
            this.tvAscentFolders = new System.Windows.Forms.TreeView();
            this.pnAscentFolders = new System.Windows.Forms.Panel();
            this.lbAscentFolders = new System.Windows.Forms.Label();
            this.pnLeft = new System.Windows.Forms.Panel();
            this.tvReportFolders = new System.Windows.Forms.TreeView();
            this.pnReportHeader = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnFooter.SuspendLayout();
            this.pnHeader.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.pnAscentFolders.SuspendLayout();
            this.pnLeft.SuspendLayout();
            this.pnReportHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "NiceFolder.png");
            this.imageList1.Images.SetKeyName(1, "Report.png");
            this.imageList1.Images.SetKeyName(2, "NiceFolderQuestion.png");
            this.imageList1.Images.SetKeyName(3, "ReportGrayQuestion.png");
            // 
            // pnFooter
            // 
            this.pnFooter.Controls.Add(this.btnOrphaned);
            this.pnFooter.Controls.Add(this.btnAssociate);
            this.pnFooter.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnFooter, "pnFooter");
            this.pnFooter.Name = "pnFooter";
            // 
            // btnOrphaned
            // 
            resources.ApplyResources(this.btnOrphaned, "btnOrphaned");
            this.btnOrphaned.Name = "btnOrphaned";
            this.btnOrphaned.UseVisualStyleBackColor = true;
            this.btnOrphaned.Click += new System.EventHandler(this.btnOrphaned_Click);
            // 
            // btnAssociate
            // 
            resources.ApplyResources(this.btnAssociate, "btnAssociate");
            this.btnAssociate.Name = "btnAssociate";
            this.btnAssociate.UseVisualStyleBackColor = true;
            this.btnAssociate.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnHeader
            // 
            this.pnHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnHeader.Controls.Add(this.label5);
            resources.ApplyResources(this.pnHeader, "pnHeader");
            this.pnHeader.Name = "pnHeader";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.MinimumSize = new System.Drawing.Size(0, 22);
            this.label5.Name = "label5";
            // 
            // pnContent
            // 
            this.pnContent.Controls.Add(this.splitter1);
            this.pnContent.Controls.Add(this.pnRight);
            this.pnContent.Controls.Add(this.pnLeft);
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.Name = "pnContent";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnRight
            // 
            this.pnRight.Controls.Add(this.tvAscentFolders);
            this.pnRight.Controls.Add(this.pnAscentFolders);
            resources.ApplyResources(this.pnRight, "pnRight");
            this.pnRight.Name = "pnRight";
            // 
            // tvAscentFolders
            // 
            resources.ApplyResources(this.tvAscentFolders, "tvAscentFolders");
            this.tvAscentFolders.HideSelection = false;
            this.tvAscentFolders.ImageList = this.imageList1;
            this.tvAscentFolders.Name = "tvAscentFolders";
            // 
            // pnAscentFolders
            // 
            this.pnAscentFolders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnAscentFolders.Controls.Add(this.lbAscentFolders);
            resources.ApplyResources(this.pnAscentFolders, "pnAscentFolders");
            this.pnAscentFolders.Name = "pnAscentFolders";
            // 
            // lbAscentFolders
            // 
            this.lbAscentFolders.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.lbAscentFolders, "lbAscentFolders");
            this.lbAscentFolders.Name = "lbAscentFolders";
            // 
            // pnLeft
            // 
            this.pnLeft.Controls.Add(this.tvReportFolders);
            this.pnLeft.Controls.Add(this.pnReportHeader);
            resources.ApplyResources(this.pnLeft, "pnLeft");
            this.pnLeft.Name = "pnLeft";
            // 
            // tvReportFolders
            // 
            resources.ApplyResources(this.tvReportFolders, "tvReportFolders");
            this.tvReportFolders.HideSelection = false;
            this.tvReportFolders.ImageList = this.imageList1;
            this.tvReportFolders.Name = "tvReportFolders";
            // 
            // pnReportHeader
            // 
            this.pnReportHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnReportHeader.Controls.Add(this.label3);
            resources.ApplyResources(this.pnReportHeader, "pnReportHeader");
            this.pnReportHeader.Name = "pnReportHeader";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ReportAssociationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.pnHeader);
            this.Controls.Add(this.pnFooter);
            this.Name = "ReportAssociationView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportAssociationView_Load);
            this.pnFooter.ResumeLayout(false);
            this.pnHeader.ResumeLayout(false);
            this.pnContent.ResumeLayout(false);
            this.pnRight.ResumeLayout(false);
            this.pnAscentFolders.ResumeLayout(false);
            this.pnLeft.ResumeLayout(false);
            this.pnReportHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
