/*
 * Lets the user pick one bulk task from the controller's task list. Setup puts each task's name
 * into the tree, attaches the task as the node's tag and selects the first node, so a controller
 * with no tasks makes the constructor throw. Start and double-click both close the form with
 * DialogResult.OK, and the caller then reads SelectedTask.
 */
namespace Telveria.Device.BulkTasks.UI
{
    using Telveria.Common.Language;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormBulkTaskType : Form
    {
        private BulkTaskController _TaskController;
        private List<BulkTaskAttribute> _TaskList;

        public FormBulkTaskType(BulkTaskController taskController)
        {
            this._TaskController = taskController;
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            this.InitializeComponent();
            this.Setup();
            base.TopLevel = true;
            base.TopMost = true;
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            // Start closes the form only when a node is selected; otherwise it prompts and the
            // form stays open.
            if (this.SelectedTask != null)
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                MessageBox.Show("Please select a bulk task");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Setup()
        {
            this._TaskList = this._TaskController.TaskList;
            int num = 0;
            int count = this._TaskList.Count;
            this.TVTasks.Nodes.Clear();
            for (num = 0; num < count; num++)
            {
                this.TVTasks.Nodes.Add(new TreeNode(this._TaskList[num].TaskName));
                this.TVTasks.Nodes[num].Tag = this._TaskList[num];
            }
            this.TVTasks.SelectedNode = this.TVTasks.Nodes[0];
        }

        /// <summary>
        /// Double-click closes with OK whatever is selected.
        /// </summary>
        private void TVTasks_DoubleClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Returns null when no node is selected; otherwise it returns the BulkTaskAttribute stored
        /// on the node by Setup.
        /// </summary>
        public BulkTaskAttribute SelectedTask
        {
            get
            {
                TreeNode selectedNode = this.TVTasks.SelectedNode;
                if (selectedNode != null)
                {
                    return (BulkTaskAttribute) selectedNode.Tag;
                }
                return null;
            }
        }
    }
}
