namespace Telveria.vbXManager
{
    partial class AddOnlineForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOnlineForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.BtnScanSerial = new System.Windows.Forms.Button();
            this.radioSelected = new System.Windows.Forms.RadioButton();
            this.GBSelectedType = new System.Windows.Forms.GroupBox();
            this.radioEthernet = new System.Windows.Forms.RadioButton();
            this.SerialGroup = new System.Windows.Forms.GroupBox();
            this.SerialComPort = new System.Windows.Forms.ComboBox();
            this.BaudRate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioSerial = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddSelectedVb7 = new System.Windows.Forms.Button();
            this.radioManual = new System.Windows.Forms.RadioButton();
            this.ManualIPGroup = new System.Windows.Forms.GroupBox();
            this.RemotePort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LMainMessage = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BtnRefresh = new System.Windows.Forms.Button();
            this.IPBox = new Telveria.Common.UI.IPTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.GBSelectedType.SuspendLayout();
            this.SerialGroup.SuspendLayout();
            this.ManualIPGroup.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.BtnScanSerial);
            this.splitContainer1.Panel1.Controls.Add(this.radioSelected);
            this.splitContainer1.Panel1.Controls.Add(this.GBSelectedType);
            this.splitContainer1.Panel1.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel1.Controls.Add(this.btnAddSelectedVb7);
            this.splitContainer1.Panel1.Controls.Add(this.radioManual);
            this.splitContainer1.Panel1.Controls.Add(this.ManualIPGroup);
            this.splitContainer1.Panel1.Controls.Add(this.LMainMessage);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.TabStop = false;
            // 
            // BtnScanSerial
            // 
            resources.ApplyResources(this.BtnScanSerial, "BtnScanSerial");
            this.BtnScanSerial.Name = "BtnScanSerial";
            this.BtnScanSerial.UseVisualStyleBackColor = true;
            this.BtnScanSerial.Click += new System.EventHandler(this.BtnScanSerial_Click);
            // 
            // radioSelected
            // 
            resources.ApplyResources(this.radioSelected, "radioSelected");
            this.radioSelected.Checked = true;
            this.radioSelected.Name = "radioSelected";
            this.radioSelected.TabStop = true;
            this.radioSelected.UseVisualStyleBackColor = true;
            this.radioSelected.CheckedChanged += new System.EventHandler(this.radioSelected_CheckedChanged);
            // 
            // GBSelectedType
            // 
            this.GBSelectedType.Controls.Add(this.radioEthernet);
            this.GBSelectedType.Controls.Add(this.SerialGroup);
            this.GBSelectedType.Controls.Add(this.radioSerial);
            this.GBSelectedType.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.GBSelectedType, "GBSelectedType");
            this.GBSelectedType.Name = "GBSelectedType";
            this.GBSelectedType.TabStop = false;
            // 
            // radioEthernet
            // 
            this.radioEthernet.Checked = true;
            this.radioEthernet.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.radioEthernet, "radioEthernet");
            this.radioEthernet.Name = "radioEthernet";
            this.radioEthernet.TabStop = true;
            this.radioEthernet.UseVisualStyleBackColor = true;
            this.radioEthernet.CheckedChanged += new System.EventHandler(this.radioEthernet_CheckedChanged);
            // 
            // SerialGroup
            // 
            this.SerialGroup.Controls.Add(this.SerialComPort);
            this.SerialGroup.Controls.Add(this.BaudRate);
            this.SerialGroup.Controls.Add(this.label1);
            this.SerialGroup.Controls.Add(this.label6);
            resources.ApplyResources(this.SerialGroup, "SerialGroup");
            this.SerialGroup.Name = "SerialGroup";
            this.SerialGroup.TabStop = false;
            // 
            // SerialComPort
            // 
            resources.ApplyResources(this.SerialComPort, "SerialComPort");
            this.SerialComPort.FormattingEnabled = true;
            this.SerialComPort.Items.AddRange(new object[] {
            resources.GetString("SerialComPort.Items"),
            resources.GetString("SerialComPort.Items1"),
            resources.GetString("SerialComPort.Items2"),
            resources.GetString("SerialComPort.Items3")});
            this.SerialComPort.Name = "SerialComPort";
            // 
            // BaudRate
            // 
            resources.ApplyResources(this.BaudRate, "BaudRate");
            this.BaudRate.FormattingEnabled = true;
            this.BaudRate.Items.AddRange(new object[] {
            resources.GetString("BaudRate.Items")});
            this.BaudRate.Name = "BaudRate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // radioSerial
            // 
            resources.ApplyResources(this.radioSerial, "radioSerial");
            this.radioSerial.Name = "radioSerial";
            this.radioSerial.UseVisualStyleBackColor = true;
            this.radioSerial.CheckedChanged += new System.EventHandler(this.radioSerial_CheckedChanged);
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
            // radioManual
            // 
            resources.ApplyResources(this.radioManual, "radioManual");
            this.radioManual.Name = "radioManual";
            this.radioManual.UseVisualStyleBackColor = true;
            this.radioManual.CheckedChanged += new System.EventHandler(this.radioManual_CheckedChanged);
            // 
            // ManualIPGroup
            // 
            this.ManualIPGroup.Controls.Add(this.IPBox);
            this.ManualIPGroup.Controls.Add(this.RemotePort);
            this.ManualIPGroup.Controls.Add(this.label2);
            this.ManualIPGroup.Controls.Add(this.label3);
            this.ManualIPGroup.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.ManualIPGroup, "ManualIPGroup");
            this.ManualIPGroup.Name = "ManualIPGroup";
            this.ManualIPGroup.TabStop = false;
            // 
            // RemotePort
            // 
            resources.ApplyResources(this.RemotePort, "RemotePort");
            this.RemotePort.Name = "RemotePort";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // LMainMessage
            // 
            resources.ApplyResources(this.LMainMessage, "LMainMessage");
            this.LMainMessage.MaximumSize = new System.Drawing.Size(300, 0);
            this.LMainMessage.MinimumSize = new System.Drawing.Size(300, 68);
            this.LMainMessage.Name = "LMainMessage";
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
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // BtnRefresh
            // 
            resources.ApplyResources(this.BtnRefresh, "BtnRefresh");
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.UseVisualStyleBackColor = true;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // IPBox
            // 
            this.IPBox.BackColor = System.Drawing.SystemColors.Window;
            this.IPBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.IPBox, "IPBox");
            this.IPBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.IPBox.Name = "IPBox";
            this.IPBox.ReadOnly = false;
            // 
            // AddOnlineForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOnlineForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.AddMerinoForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddMerinoForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.GBSelectedType.ResumeLayout(false);
            this.GBSelectedType.PerformLayout();
            this.SerialGroup.ResumeLayout(false);
            this.ManualIPGroup.ResumeLayout(false);
            this.ManualIPGroup.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox SerialGroup;
        private System.Windows.Forms.Button btnAddSelectedVb7;
        private System.Windows.Forms.Label LMainMessage;
        private System.Windows.Forms.ComboBox SerialComPort;
        private System.Windows.Forms.ComboBox BaudRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox ManualIPGroup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioEthernet;
        private System.Windows.Forms.RadioButton radioSerial;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.TextBox RemotePort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioSelected;
        private System.Windows.Forms.GroupBox GBSelectedType;
        private System.Windows.Forms.Button BtnScanSerial;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button BtnRefresh;
        private Telveria.Common.UI.IPTextBox IPBox;
    }
}
