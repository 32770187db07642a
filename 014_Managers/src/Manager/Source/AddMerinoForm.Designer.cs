namespace Telveria.vbXManager
{
    partial class AddMerinoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMerinoForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddSelectedVb7 = new System.Windows.Forms.Button();
            this.radioSelected = new System.Windows.Forms.RadioButton();
            this.radioNetwork = new System.Windows.Forms.RadioButton();
            this.radioUSB = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.groupNetwork = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupUSB = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.tbEthIP = new Telveria.Common.UI.IPTextBox();
            this.tbUsbIP = new Telveria.Common.UI.IPTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupNetwork.SuspendLayout();
            this.groupUSB.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel1.Controls.Add(this.btnAddSelectedVb7);
            this.splitContainer1.Panel1.Controls.Add(this.radioSelected);
            this.splitContainer1.Panel1.Controls.Add(this.radioNetwork);
            this.splitContainer1.Panel1.Controls.Add(this.radioUSB);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.groupNetwork);
            this.splitContainer1.Panel1.Controls.Add(this.groupUSB);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.TabStop = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddSelectedVb7
            // 
            resources.ApplyResources(this.btnAddSelectedVb7, "btnAddSelectedVb7");
            this.btnAddSelectedVb7.Name = "btnAddSelectedVb7";
            this.btnAddSelectedVb7.UseVisualStyleBackColor = true;
            this.btnAddSelectedVb7.Click += new System.EventHandler(this.btnAddSelectedVb7_Click);
            // 
            // radioSelected
            // 
            this.radioSelected.Checked = true;
            this.radioSelected.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.radioSelected, "radioSelected");
            this.radioSelected.Name = "radioSelected";
            this.radioSelected.TabStop = true;
            this.radioSelected.UseVisualStyleBackColor = true;
            this.radioSelected.CheckedChanged += new System.EventHandler(this.radioSelected_CheckedChanged);
            // 
            // radioNetwork
            // 
            resources.ApplyResources(this.radioNetwork, "radioNetwork");
            this.radioNetwork.Name = "radioNetwork";
            this.radioNetwork.UseVisualStyleBackColor = true;
            this.radioNetwork.CheckedChanged += new System.EventHandler(this.radioNetwork_CheckedChanged);
            // 
            // radioUSB
            // 
            resources.ApplyResources(this.radioUSB, "radioUSB");
            this.radioUSB.Name = "radioUSB";
            this.radioUSB.UseVisualStyleBackColor = true;
            this.radioUSB.CheckedChanged += new System.EventHandler(this.radioUSB_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.MaximumSize = new System.Drawing.Size(300, 0);
            this.label4.MinimumSize = new System.Drawing.Size(300, 64);
            this.label4.Name = "label4";
            // 
            // groupNetwork
            // 
            this.groupNetwork.Controls.Add(this.tbEthIP);
            this.groupNetwork.Controls.Add(this.label5);
            this.groupNetwork.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.groupNetwork, "groupNetwork");
            this.groupNetwork.Name = "groupNetwork";
            this.groupNetwork.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // groupUSB
            // 
            this.groupUSB.Controls.Add(this.tbUsbIP);
            this.groupUSB.Controls.Add(this.label7);
            this.groupUSB.Controls.Add(this.label6);
            this.groupUSB.Controls.Add(this.label2);
            this.groupUSB.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.groupUSB, "groupUSB");
            this.groupUSB.Name = "groupUSB";
            this.groupUSB.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.BtnRefresh);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.DoubleClick += new System.EventHandler(this.btnAddSelectedVb7_Click);
            // 
            // BtnRefresh
            // 
            resources.ApplyResources(this.BtnRefresh, "BtnRefresh");
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // tbEthIP
            // 
            this.tbEthIP.BackColor = System.Drawing.SystemColors.Window;
            this.tbEthIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.tbEthIP, "tbEthIP");
            this.tbEthIP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbEthIP.Name = "tbEthIP";
            this.tbEthIP.ReadOnly = false;
            // 
            // tbUsbIP
            // 
            this.tbUsbIP.BackColor = System.Drawing.SystemColors.Window;
            this.tbUsbIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.tbUsbIP, "tbUsbIP");
            this.tbUsbIP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbUsbIP.Name = "tbUsbIP";
            this.tbUsbIP.ReadOnly = false;
            // 
            // AddMerinoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMerinoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.AddMerinoForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddMerinoForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupNetwork.ResumeLayout(false);
            this.groupUSB.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupNetwork;
        private System.Windows.Forms.GroupBox groupUSB;
        private System.Windows.Forms.Button btnAddSelectedVb7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioNetwork;
        private System.Windows.Forms.RadioButton radioUSB;
        private System.Windows.Forms.RadioButton radioSelected;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button BtnRefresh;
        private Telveria.Common.UI.IPTextBox tbUsbIP;
        private Telveria.Common.UI.IPTextBox tbEthIP;
    }
}
