namespace Telveria.vbXManager
{
    partial class ChangeOnlineForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeOnlineForm));
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddSelectedVb7 = new System.Windows.Forms.Button();
            this.radioSerial = new System.Windows.Forms.RadioButton();
            this.radioEthernet = new System.Windows.Forms.RadioButton();
            this.ManualIPGroup = new System.Windows.Forms.GroupBox();
            this.IPPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DetectedAddress = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SerialGroup = new System.Windows.Forms.GroupBox();
            this.StoredComm = new System.Windows.Forms.Label();
            this.SerialComPort = new System.Windows.Forms.ComboBox();
            this.BaudRate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.BtnFind = new System.Windows.Forms.Button();
            this.IPBox = new Telveria.Common.UI.IPTextBox();
            this.ManualIPGroup.SuspendLayout();
            this.SerialGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // radioSerial
            // 
            resources.ApplyResources(this.radioSerial, "radioSerial");
            this.radioSerial.Name = "radioSerial";
            this.radioSerial.UseVisualStyleBackColor = true;
            this.radioSerial.CheckedChanged += new System.EventHandler(this.radioSerial_CheckedChanged);
            // 
            // radioEthernet
            // 
            resources.ApplyResources(this.radioEthernet, "radioEthernet");
            this.radioEthernet.Checked = true;
            this.radioEthernet.Name = "radioEthernet";
            this.radioEthernet.TabStop = true;
            this.radioEthernet.UseVisualStyleBackColor = true;
            this.radioEthernet.CheckedChanged += new System.EventHandler(this.radioEthernet_CheckedChanged);
            // 
            // ManualIPGroup
            // 
            this.ManualIPGroup.Controls.Add(this.IPBox);
            this.ManualIPGroup.Controls.Add(this.IPPort);
            this.ManualIPGroup.Controls.Add(this.label2);
            this.ManualIPGroup.Controls.Add(this.DetectedAddress);
            this.ManualIPGroup.Controls.Add(this.label3);
            resources.ApplyResources(this.ManualIPGroup, "ManualIPGroup");
            this.ManualIPGroup.Name = "ManualIPGroup";
            this.ManualIPGroup.TabStop = false;
            // 
            // IPPort
            // 
            resources.ApplyResources(this.IPPort, "IPPort");
            this.IPPort.Name = "IPPort";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DetectedAddress
            // 
            resources.ApplyResources(this.DetectedAddress, "DetectedAddress");
            this.DetectedAddress.Name = "DetectedAddress";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.MaximumSize = new System.Drawing.Size(300, 0);
            this.label4.MinimumSize = new System.Drawing.Size(268, 15);
            this.label4.Name = "label4";
            // 
            // SerialGroup
            // 
            this.SerialGroup.Controls.Add(this.StoredComm);
            this.SerialGroup.Controls.Add(this.SerialComPort);
            this.SerialGroup.Controls.Add(this.BaudRate);
            this.SerialGroup.Controls.Add(this.label1);
            this.SerialGroup.Controls.Add(this.label6);
            resources.ApplyResources(this.SerialGroup, "SerialGroup");
            this.SerialGroup.Name = "SerialGroup";
            this.SerialGroup.TabStop = false;
            // 
            // StoredComm
            // 
            resources.ApplyResources(this.StoredComm, "StoredComm");
            this.StoredComm.Name = "StoredComm";
            // 
            // SerialComPort
            // 
            this.SerialComPort.FormattingEnabled = true;
            this.SerialComPort.Items.AddRange(new object[] {
            resources.GetString("SerialComPort.Items"),
            resources.GetString("SerialComPort.Items1"),
            resources.GetString("SerialComPort.Items2"),
            resources.GetString("SerialComPort.Items3")});
            resources.ApplyResources(this.SerialComPort, "SerialComPort");
            this.SerialComPort.Name = "SerialComPort";
            // 
            // BaudRate
            // 
            resources.ApplyResources(this.BaudRate, "BaudRate");
            this.BaudRate.FormattingEnabled = true;
            this.BaudRate.Items.AddRange(new object[] {
            resources.GetString("BaudRate.Items"),
            resources.GetString("BaudRate.Items1"),
            resources.GetString("BaudRate.Items2")});
            this.BaudRate.Name = "BaudRate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // BtnFind
            // 
            resources.ApplyResources(this.BtnFind, "BtnFind");
            this.BtnFind.Name = "BtnFind";
            this.BtnFind.UseVisualStyleBackColor = true;
            this.BtnFind.Click += new System.EventHandler(this.BtnFind_Click);
            // 
            // IPBox
            // 
            this.IPBox.BackColor = System.Drawing.SystemColors.Window;
            this.IPBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.IPBox, "IPBox");
            this.IPBox.Name = "IPBox";
            this.IPBox.ReadOnly = false;
            // 
            // ChangeOnlineForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnFind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddSelectedVb7);
            this.Controls.Add(this.radioSerial);
            this.Controls.Add(this.radioEthernet);
            this.Controls.Add(this.ManualIPGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.SerialGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeOnlineForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ManualIPGroup.ResumeLayout(false);
            this.ManualIPGroup.PerformLayout();
            this.SerialGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddSelectedVb7;
        private System.Windows.Forms.RadioButton radioSerial;
        private System.Windows.Forms.RadioButton radioEthernet;
        private System.Windows.Forms.GroupBox ManualIPGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox SerialGroup;
        private System.Windows.Forms.ComboBox SerialComPort;
        private System.Windows.Forms.ComboBox BaudRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BtnFind;
        private System.Windows.Forms.Label DetectedAddress;
        private System.Windows.Forms.Label StoredComm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox IPPort;
        private Telveria.Common.UI.IPTextBox IPBox;
    }
}
