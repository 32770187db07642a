/*
 * Shows one grid row per bulk task with its unit, title, percentage, message and a done check, and
 * greys any row whose task reports an error or was cancelled. SetupTable fills the rows in list
 * order, tags each row with its task and then subscribes to each task's OnChange. Because rows and
 * list share indexes, the change handler reads the list at the row index it matched. Task events
 * are marshalled onto the form's thread. Cancel stops every task and forwards the request to the
 * owning FormBulkTaskReportIF, and the form refuses to close while the run is still going.
 */
namespace Telveria.Device.BulkTasks.UI
{
    using Telveria.Common.Defines;
    using Telveria.Common.Language;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormBulkTaskReport : Form
    {
        /// <summary>
        /// This is the owner that receives the cancel request and that fills, shows and closes this
        /// form from other threads.
        /// </summary>
        private FormBulkTaskReportIF _Parent;
        /// <summary>
        /// Holds the same list, in the same order, as the grid rows. It is set by SetupTable, and
        /// the button and change handlers index it, so they rely on SetupTable having run.
        /// </summary>
        private List<BulkTask> _TaskList;

        private FormBulkTaskReport()
        {
        }

        /// <summary>
        /// The language alignment call runs before InitializeComponent, before any control is
        /// built.
        /// </summary>
        public FormBulkTaskReport(FormBulkTaskReportIF parent)
        {
            this._Parent = parent;
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            this.InitializeComponent();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // The button is disabled first and pending messages are processed, so it shows as
            // inactive and a second click cannot queue another cancel while the tasks are being
            // stopped.
            this.BtnCancel.Enabled = false;
            Application.DoEvents();
            int num = 0;
            int count = this._TaskList.Count;
            while (num < count)
            {
                this._TaskList[num].Stop = true;
                num++;
            }
            // Raises the owner's OnCancel event. With Cancel now disabled, the closing check lets
            // the following Close go through.
            this._Parent.CallCancel();
            base.Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void FormBulkTaskReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked only in the running state, with OK disabled and Cancel enabled.
            // After EnableButtons or a cancel, the form may close.
            if (!this.BtnOK.Enabled && this.BtnCancel.Enabled)
            {
                e.Cancel = true;
                MessageBox.Show("Sorry unable to close form, until all proflashes have completed.");
            }
        }

        /// <summary>
        /// Called through the owner once the run has finished, so that OK can close the form.
        /// </summary>
        public void EnableButtons()
        {
            this.BtnOK.Enabled = true;
            this.BtnCancel.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnChange(BulkTask taskChange)
        {
            // Task events arrive on worker threads, so the call is re-raised on the form's thread.
            // An Invoke failure, for example after the form has gone, is dropped.
            if (base.InvokeRequired)
            {
                try
                {
                    EventCallBack<BulkTask> method = new EventCallBack<BulkTask>(this.OnChange);
                    base.Invoke(method, new object[] { taskChange });
                }
                catch
                {
                }
            }
            else
            {
                int index = 0;
                int count = this.DGVTaskInfo.Rows.Count;
                // Rows are matched by reference on their Tag, and the list is then read at the
                // same index.
                while (index < count)
                {
                    BulkTask tag = (BulkTask)this.DGVTaskInfo.Rows[index].Tag;
                    if (tag == taskChange)
                    {
                        // A stopped task below 100 is shown as cancelled and greyed. A stopped
                        // task that reached 100 falls through to the normal update.
                        if (taskChange.Stop && (this._TaskList[index].PercentageDone != 100))
                        {
                            this.DGVTaskInfo.Rows[index].Cells[2].Value = tag.PercentageDone + "%";
                            this.DGVTaskInfo.Rows[index].Cells[3].Value = "Task Canceled";
                            this.DGVTaskInfo.Rows[index].Cells[4].Value = false;
                            this.DGVTaskInfo.Rows[index].Cells[0].Style.BackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[1].Style.BackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[2].Style.BackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[3].Style.BackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[4].Style.BackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[0].Style.SelectionBackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[1].Style.SelectionBackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[2].Style.SelectionBackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[3].Style.SelectionBackColor = _ProflashProblem;
                            this.DGVTaskInfo.Rows[index].Cells[4].Style.SelectionBackColor = _ProflashProblem;
                        }
                        else
                        {
                            this.DGVTaskInfo.Rows[index].Cells[2].Value = tag.PercentageDone + "%";
                            // A message containing "Exception: TimeOut" is replaced by a short
                            // connection text. Any other message, null included, is shown as it
                            // is.
                            if ((this._TaskList[index].Message != null) && (this._TaskList[index].Message.IndexOf("Exception: TimeOut") >= 0))
                            {
                                this.DGVTaskInfo.Rows[index].Cells[3].Value = "Unable to connect: Time out occurred";
                            }
                            else
                            {
                                this.DGVTaskInfo.Rows[index].Cells[3].Value = this._TaskList[index].Message;
                            }
                            // The done column is true only at exactly 100, so 99 shows "99%" and
                            // stays unchecked.
                            if (this._TaskList[index].PercentageDone == 100)
                            {
                                this.DGVTaskInfo.Rows[index].Cells[4].Value = true;
                            }
                            else
                            {
                                this.DGVTaskInfo.Rows[index].Cells[4].Value = false;
                            }
                            // Error colouring is only ever added here, never removed, so a row
                            // stays grey once its task has reported an error.
                            if (this._TaskList[index].ErrorState)
                            {
                                this.DGVTaskInfo.Rows[index].Cells[0].Style.BackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[1].Style.BackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[2].Style.BackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[3].Style.BackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[4].Style.BackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[0].Style.SelectionBackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[1].Style.SelectionBackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[2].Style.SelectionBackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[3].Style.SelectionBackColor = _ProflashProblem;
                                this.DGVTaskInfo.Rows[index].Cells[4].Style.SelectionBackColor = _ProflashProblem;
                            }
                        }
                    }
                    index++;
                }
            }
        }

        public void SetupTable(List<BulkTask> list)
        {
            this._TaskList = list;
            this.DGVTaskInfo.Rows.Clear();
            // One array is reused for every row. Each Rows.Add sets the new row's cells from it,
            // so refilling it for the next row leaves earlier rows unchanged.
            object[] values = new object[5];
            int num = 0;
            int count = this._TaskList.Count;
            while (num < count)
            {
                // Column 0 holds the unit's SN and name separated by a space. Column 2 holds the
                // percentage with "%", so 45 becomes "45%".
                values[0] = this._TaskList[num].Unit.SN + " " + this._TaskList[num].Unit.Name;
                values[1] = this._TaskList[num].TaskTitle;
                values[2] = this._TaskList[num].PercentageDone + "%";
                values[3] = this._TaskList[num].Message;
                if (this._TaskList[num].PercentageDone == 100)
                {
                    values[4] = true;
                }
                else
                {
                    values[4] = false;
                }
                this.DGVTaskInfo.Rows.Add(values);
                // Rows are added in list order, so the new row is at index num.
                this.DGVTaskInfo.Rows[num].Tag = this._TaskList[num];
                if (this._TaskList[num].ErrorState)
                {
                    this.DGVTaskInfo.Rows[num].Cells[0].Style.BackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[1].Style.BackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[2].Style.BackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[3].Style.BackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[4].Style.BackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[0].Style.SelectionBackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[1].Style.SelectionBackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[2].Style.SelectionBackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[3].Style.SelectionBackColor = _ProflashProblem;
                    this.DGVTaskInfo.Rows[num].Cells[4].Style.SelectionBackColor = _ProflashProblem;
                }
                num++;
            }
            // Handlers are attached only after every row exists and is tagged, so any change event
            // finds its row.
            num = 0;
            while (num < count)
            {
                this._TaskList[num].OnChange += new EventCallBack<BulkTask>(this.OnChange);
                num++;
            }
            // Refreshes the cells in case tasks moved on while the rows were being added.
            this.UpdateTable();
        }

        /// <summary>
        /// Rewrites percentage, message and done for every row. Unlike OnChange, it neither maps
        /// timeout messages nor changes colours, and it touches controls, so it runs on the form's
        /// thread.
        /// </summary>
        public void UpdateTable()
        {
            int num = 0;
            int count = this.DGVTaskInfo.Rows.Count;
            while (num < count)
            {
                BulkTask tag = (BulkTask)this.DGVTaskInfo.Rows[num].Tag;
                this.DGVTaskInfo.Rows[num].Cells[2].Value = tag.PercentageDone + "%";
                this.DGVTaskInfo.Rows[num].Cells[3].Value = this._TaskList[num].Message;
                if (this._TaskList[num].PercentageDone == 100)
                {
                    this.DGVTaskInfo.Rows[num].Cells[4].Value = true;
                }
                else
                {
                    this.DGVTaskInfo.Rows[num].Cells[4].Value = false;
                }
                num++;
            }
        }
    }
}
