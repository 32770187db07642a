namespace Telveria.vbServerManager
{
	partial class FormvbServerBase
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormvbServerBase));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnTestConnection = new System.Windows.Forms.Button();
            this.TBIPAddress = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.TBPort = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TBName = new System.Windows.Forms.TextBox();
            this.TBUsername = new System.Windows.Forms.TextBox();
            this.TBPassword = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TeamProxySettings = new System.Windows.Forms.GroupBox();
            this.CBProxyType = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.TBProxyIPAddress = new System.Windows.Forms.TextBox();
            this.BtnTestConnectionProxy = new System.Windows.Forms.Button();
            this.CBProxyEnable = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TBProxyUsername = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TBProxyPort = new System.Windows.Forms.TextBox();
            this.TBProxyPassword = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.TeamProxySettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtnTestConnection);
            this.groupBox1.Controls.Add(this.TBIPAddress);
            this.groupBox1.Controls.Add(this.label59);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.TBPort);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.TBName);
            this.groupBox1.Controls.Add(this.TBUsername);
            this.groupBox1.Controls.Add(this.TBPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // BtnTestConnection
            // 
            resources.ApplyResources(this.BtnTestConnection, "BtnTestConnection");
            this.BtnTestConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnTestConnection.Name = "BtnTestConnection";
            this.BtnTestConnection.UseVisualStyleBackColor = true;
            this.BtnTestConnection.Click += new System.EventHandler(this.BtnTestConnection_Click);
            // 
            // TBIPAddress
            // 
            this.TBIPAddress.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TBIPAddress, "TBIPAddress");
            this.TBIPAddress.Name = "TBIPAddress";
            this.TBIPAddress.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // label59
            // 
            this.label59.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // TBPort
            // 
            resources.ApplyResources(this.TBPort, "TBPort");
            this.TBPort.Name = "TBPort";
            this.TBPort.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Name = "label20";
            // 
            // TBName
            // 
            this.TBName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TBName, "TBName");
            this.TBName.Name = "TBName";
            this.TBName.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // TBUsername
            // 
            this.TBUsername.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TBUsername, "TBUsername");
            this.TBUsername.Name = "TBUsername";
            this.TBUsername.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // TBPassword
            // 
            this.TBPassword.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.TBPassword, "TBPassword");
            this.TBPassword.Name = "TBPassword";
            this.TBPassword.PasswordChar = '*';
            this.TBPassword.UseSystemPasswordChar = true;
            this.TBPassword.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // TeamProxySettings
            // 
            this.TeamProxySettings.Controls.Add(this.CBProxyType);
            this.TeamProxySettings.Controls.Add(this.label30);
            this.TeamProxySettings.Controls.Add(this.TBProxyIPAddress);
            this.TeamProxySettings.Controls.Add(this.BtnTestConnectionProxy);
            this.TeamProxySettings.Controls.Add(this.CBProxyEnable);
            this.TeamProxySettings.Controls.Add(this.label4);
            this.TeamProxySettings.Controls.Add(this.TBProxyUsername);
            this.TeamProxySettings.Controls.Add(this.label5);
            this.TeamProxySettings.Controls.Add(this.TBProxyPort);
            this.TeamProxySettings.Controls.Add(this.TBProxyPassword);
            this.TeamProxySettings.Controls.Add(this.label15);
            this.TeamProxySettings.Controls.Add(this.label16);
            this.TeamProxySettings.Controls.Add(this.label13);
            resources.ApplyResources(this.TeamProxySettings, "TeamProxySettings");
            this.TeamProxySettings.Name = "TeamProxySettings";
            this.TeamProxySettings.TabStop = false;
            // 
            // CBProxyType
            // 
            this.CBProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CBProxyType, "CBProxyType");
            this.CBProxyType.FormattingEnabled = true;
            this.CBProxyType.Items.AddRange(new object[] {
            resources.GetString("CBProxyType.Items"),
            resources.GetString("CBProxyType.Items1"),
            resources.GetString("CBProxyType.Items2")});
            this.CBProxyType.Name = "CBProxyType";
            this.CBProxyType.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label30.Name = "label30";
            // 
            // TBProxyIPAddress
            // 
            resources.ApplyResources(this.TBProxyIPAddress, "TBProxyIPAddress");
            this.TBProxyIPAddress.ForeColor = System.Drawing.Color.Black;
            this.TBProxyIPAddress.Name = "TBProxyIPAddress";
            this.TBProxyIPAddress.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // BtnTestConnectionProxy
            // 
            resources.ApplyResources(this.BtnTestConnectionProxy, "BtnTestConnectionProxy");
            this.BtnTestConnectionProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnTestConnectionProxy.Name = "BtnTestConnectionProxy";
            this.BtnTestConnectionProxy.UseVisualStyleBackColor = true;
            this.BtnTestConnectionProxy.Click += new System.EventHandler(this.BtnTestConnection_Click);
            // 
            // CBProxyEnable
            // 
            resources.ApplyResources(this.CBProxyEnable, "CBProxyEnable");
            this.CBProxyEnable.BackColor = System.Drawing.SystemColors.Control;
            this.CBProxyEnable.ForeColor = System.Drawing.Color.MediumBlue;
            this.CBProxyEnable.Name = "CBProxyEnable";
            this.CBProxyEnable.UseVisualStyleBackColor = false;
            this.CBProxyEnable.CheckedChanged += new System.EventHandler(this.CBProxyEnable_CheckedChanged);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // TBProxyUsername
            // 
            resources.ApplyResources(this.TBProxyUsername, "TBProxyUsername");
            this.TBProxyUsername.ForeColor = System.Drawing.Color.Black;
            this.TBProxyUsername.Name = "TBProxyUsername";
            this.TBProxyUsername.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // TBProxyPort
            // 
            resources.ApplyResources(this.TBProxyPort, "TBProxyPort");
            this.TBProxyPort.Name = "TBProxyPort";
            this.TBProxyPort.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // TBProxyPassword
            // 
            resources.ApplyResources(this.TBProxyPassword, "TBProxyPassword");
            this.TBProxyPassword.ForeColor = System.Drawing.Color.Black;
            this.TBProxyPassword.Name = "TBProxyPassword";
            this.TBProxyPassword.PasswordChar = '*';
            this.TBProxyPassword.UseSystemPasswordChar = true;
            this.TBProxyPassword.TextChanged += new System.EventHandler(this.TBName_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Name = "label16";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // btnOk
            // 
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormvbServerBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.TeamProxySettings);
            this.ForeColor = System.Drawing.Color.MediumBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormvbServerBase";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormvbServerBase_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormvbServerBase_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TeamProxySettings.ResumeLayout(false);
            this.TeamProxySettings.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button BtnTestConnection;
		private System.Windows.Forms.TextBox TBIPAddress;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.TextBox TBPort;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox TBName;
		private System.Windows.Forms.TextBox TBUsername;
		private System.Windows.Forms.MaskedTextBox TBPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox TeamProxySettings;
		private System.Windows.Forms.ComboBox CBProxyType;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox TBProxyIPAddress;
		private System.Windows.Forms.Button BtnTestConnectionProxy;
		private System.Windows.Forms.CheckBox CBProxyEnable;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox TBProxyUsername;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox TBProxyPort;
		private System.Windows.Forms.MaskedTextBox TBProxyPassword;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

	}
}
