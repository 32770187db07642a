namespace Telveria.Device.UI
{
    partial class FormMultiTask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LblUnits = new System.Windows.Forms.Label();
            this.CLBUnits = new System.Windows.Forms.CheckedListBox();
            this.LblFailed = new System.Windows.Forms.Label();
            this.LBFailed = new System.Windows.Forms.ListBox();
            this.LblThreads = new System.Windows.Forms.Label();
            this.NUDThreads = new System.Windows.Forms.NumericUpDown();
            this.BtnStart = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDThreads)).BeginInit();
            this.SuspendLayout();
            // 
            // LblUnits
            // 
            this.LblUnits.AutoSize = true;
            this.LblUnits.Location = new System.Drawing.Point(12, 9);
            this.LblUnits.Name = "LblUnits";
            this.LblUnits.Text = "Units:";
            // 
            // CLBUnits
            // 
            this.CLBUnits.CheckOnClick = true;
            this.CLBUnits.Location = new System.Drawing.Point(12, 25);
            this.CLBUnits.Name = "CLBUnits";
            this.CLBUnits.Size = new System.Drawing.Size(360, 139);
            this.CLBUnits.TabIndex = 0;
            // 
            // LblFailed
            // 
            this.LblFailed.AutoSize = true;
            this.LblFailed.Location = new System.Drawing.Point(12, 172);
            this.LblFailed.Name = "LblFailed";
            this.LblFailed.Text = "Units not found:";
            // 
            // LBFailed
            // 
            this.LBFailed.Location = new System.Drawing.Point(12, 188);
            this.LBFailed.Name = "LBFailed";
            this.LBFailed.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LBFailed.Size = new System.Drawing.Size(360, 69);
            this.LBFailed.TabIndex = 1;
            // 
            // LblThreads
            // 
            this.LblThreads.AutoSize = true;
            this.LblThreads.Location = new System.Drawing.Point(12, 272);
            this.LblThreads.Name = "LblThreads";
            this.LblThreads.Text = "Units at once:";
            // 
            // NUDThreads
            // 
            this.NUDThreads.Location = new System.Drawing.Point(110, 270);
            this.NUDThreads.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.NUDThreads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NUDThreads.Name = "NUDThreads";
            this.NUDThreads.Size = new System.Drawing.Size(60, 20);
            this.NUDThreads.TabIndex = 2;
            this.NUDThreads.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // BtnStart
            // 
            this.BtnStart.Location = new System.Drawing.Point(216, 300);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Size = new System.Drawing.Size(75, 23);
            this.BtnStart.TabIndex = 3;
            this.BtnStart.Text = "Task...";
            this.BtnStart.UseVisualStyleBackColor = true;
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(297, 300);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FormMultiTask
            // 
            this.AcceptButton = this.BtnStart;
            this.CancelButton = this.BtnCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 335);
            this.Controls.Add(this.LblUnits);
            this.Controls.Add(this.CLBUnits);
            this.Controls.Add(this.LblFailed);
            this.Controls.Add(this.LBFailed);
            this.Controls.Add(this.LblThreads);
            this.Controls.Add(this.NUDThreads);
            this.Controls.Add(this.BtnStart);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMultiTask";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bulk Task";
            ((System.ComponentModel.ISupportInitialize)(this.NUDThreads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblUnits;
        private System.Windows.Forms.CheckedListBox CLBUnits;
        private System.Windows.Forms.Label LblFailed;
        private System.Windows.Forms.ListBox LBFailed;
        private System.Windows.Forms.Label LblThreads;
        private System.Windows.Forms.NumericUpDown NUDThreads;
        private System.Windows.Forms.Button BtnStart;
        private System.Windows.Forms.Button BtnCancel;
    }
}
