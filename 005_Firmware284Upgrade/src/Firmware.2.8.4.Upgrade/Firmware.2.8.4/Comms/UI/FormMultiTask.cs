namespace Telveria.Device.UI
{
    using Telveria.Common.Language;
    using Telveria.Device.BulkTasks.UI;
    using Telveria.Protocol.VBPC;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The bulk task window: lists the units found (to tick) and those not found, takes the number of units
    /// worked on at once, lets the user pick the task (FormBulkTaskType) and starts it on the ticked units.
    /// Closes with OK once the task has started.
    /// </summary>
    public partial class FormMultiTask : Form
    {
        private BulkTaskController _Controller;

        public FormMultiTask(BulkTaskController controller)
        {
            this._Controller = controller;
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);
            this.InitializeComponent();
            this.Setup();
        }

        private void Setup()
        {
            foreach (vbUnit unit in this._Controller.vbUnitList)
            {
                this.CLBUnits.Items.Add(new UnitItem(unit), true);
            }
            foreach (vbUnit unit in this._Controller.FailedvbUnitList)
            {
                this.LBFailed.Items.Add(new UnitItem(unit));
            }
            this.NUDThreads.Value = Math.Max(this.NUDThreads.Minimum, Math.Min(this.NUDThreads.Maximum, this._Controller.GetMaxThreads()));
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            if (this.CLBUnits.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select the units to perform the bulk task on");
                return;
            }

            BulkTaskAttribute task = null;
            using (FormBulkTaskType frm = new FormBulkTaskType(this._Controller))
            {
                // the task picked is read as the window closes: the tree's selection does not outlive it (Mono)
                frm.FormClosing += delegate { task = frm.SelectedTask; };
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // the task runs on the ticked units only
            for (int i = 0; i < this.CLBUnits.Items.Count; i++)
            {
                if (!this.CLBUnits.GetItemChecked(i))
                {
                    this._Controller.vbUnitList.Remove(((UnitItem)this.CLBUnits.Items[i]).Unit);
                }
            }
            this._Controller.SetMaxThreads((int)this.NUDThreads.Value);

            if (this._Controller.Start(task))
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                // units untick-ed stay out: show the list as it now is
                this.CLBUnits.Items.Clear();
                foreach (vbUnit unit in this._Controller.vbUnitList)
                {
                    this.CLBUnits.Items.Add(new UnitItem(unit), true);
                }
            }
        }

        private class UnitItem
        {
            public readonly vbUnit Unit;

            public UnitItem(vbUnit unit)
            {
                this.Unit = unit;
            }

            public override string ToString()
            {
                return this.Unit.SN + " " + this.Unit.Name + " (" + this.Unit.UnitTypeName + ")";
            }
        }
    }
}
