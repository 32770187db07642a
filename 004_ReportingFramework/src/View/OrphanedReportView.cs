using System;
using System.Drawing;
using System.Windows.Forms;
using Telveria.ReportingFramework.Presenters;

namespace Telveria.ReportingFramework.View
{
    /// <summary>
    /// Re-associates reports whose machine is not in the Ascent database: select the reports, the
    /// Ascent folder and the machine in it, then save.
    /// </summary>
    public class OrphanedReportView : Form
    {
        private ReportReassociationPresenter _Presenter;

        private Label lbReports;
        private ListBox lstOrphanedReports;
        private Label lbFolders;
        private TreeView tvAscentFolders;
        private Label lbMachines;
        private TreeView tvAscentMachines;
        private Button btnSave;
        private Button btnClose;

        public OrphanedReportView(ReportReassociationPresenter presenter)
        {
            InitializeComponent();
            _Presenter = presenter;
        }

        private void OrphanedReportView_Load(object sender, EventArgs e)
        {
            _Presenter.PresentOrphanedReports(lstOrphanedReports);
            _Presenter.PresentAscentFolders(tvAscentFolders);
            tvAscentFolders.Sort();
        }

        private void tvAscentFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _Presenter.PresentAscentMachines(e.Node, tvAscentMachines);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstOrphanedReports.SelectedItems.Count == 0)
                MessageBox.Show("Please select the reports you want to associate", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (tvAscentFolders.SelectedNode == null || tvAscentMachines.SelectedNode == null)
                MessageBox.Show("Please select an Ascent folder and machine", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                _Presenter.PresentSaveAllOrphanedReports(lstOrphanedReports, tvAscentFolders.SelectedNode, tvAscentMachines.SelectedNode);

                if (!_Presenter.HasOrphanedReports)
                    this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.lbReports = new Label();
            this.lstOrphanedReports = new ListBox();
            this.lbFolders = new Label();
            this.tvAscentFolders = new TreeView();
            this.lbMachines = new Label();
            this.tvAscentMachines = new TreeView();
            this.btnSave = new Button();
            this.btnClose = new Button();

            this.lbReports.Text = "Reports without a machine";
            this.lbReports.Location = new Point(12, 9);
            this.lbReports.Size = new Size(200, 20);

            this.lstOrphanedReports.Name = "lstOrphanedReports";
            this.lstOrphanedReports.SelectionMode = SelectionMode.MultiExtended;
            this.lstOrphanedReports.Location = new Point(12, 32);
            this.lstOrphanedReports.Size = new Size(200, 300);

            this.lbFolders.Text = "Ascent folders";
            this.lbFolders.Location = new Point(224, 9);
            this.lbFolders.Size = new Size(200, 20);

            this.tvAscentFolders.Name = "tvAscentFolders";
            this.tvAscentFolders.HideSelection = false;
            this.tvAscentFolders.Location = new Point(224, 32);
            this.tvAscentFolders.Size = new Size(200, 300);
            this.tvAscentFolders.AfterSelect += new TreeViewEventHandler(this.tvAscentFolders_AfterSelect);

            this.lbMachines.Text = "Machines in the folder";
            this.lbMachines.Location = new Point(436, 9);
            this.lbMachines.Size = new Size(200, 20);

            this.tvAscentMachines.Name = "tvAscentMachines";
            this.tvAscentMachines.HideSelection = false;
            this.tvAscentMachines.Location = new Point(436, 32);
            this.tvAscentMachines.Size = new Size(200, 300);

            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Associate";
            this.btnSave.Location = new Point(480, 344);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(561, 344);
            this.btnClose.Size = new Size(75, 23);

            this.Text = "Re-associate Machines";
            this.Name = "OrphanedReportView";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(648, 379);
            this.CancelButton = this.btnClose;
            this.Controls.AddRange(new Control[] { this.lbReports, this.lstOrphanedReports, this.lbFolders, this.tvAscentFolders,
                this.lbMachines, this.tvAscentMachines, this.btnSave, this.btnClose });
            this.Load += new EventHandler(this.OrphanedReportView_Load);
        }
    }
}
