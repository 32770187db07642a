namespace Telveria.MasterEntity.EmailConfiguration
{
    partial class EmailConfigurationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailConfigurationForm));
            this.GBSender = new System.Windows.Forms.GroupBox();
            this.LSenderName = new System.Windows.Forms.Label();
            this.TBSenderName = new System.Windows.Forms.TextBox();
            this.LSenderEmail = new System.Windows.Forms.Label();
            this.TBSenderEmail = new System.Windows.Forms.TextBox();
            this.BtnTest = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.LPassword = new System.Windows.Forms.Label();
            this.TBPassword = new System.Windows.Forms.TextBox();
            this.LUsername = new System.Windows.Forms.Label();
            this.TBUserName = new System.Windows.Forms.TextBox();
            this.CBEnableSsl = new System.Windows.Forms.CheckBox();
            this.LPort = new System.Windows.Forms.Label();
            this.TBPort = new System.Windows.Forms.TextBox();
            this.LServerName = new System.Windows.Forms.Label();
            this.TBServerName = new System.Windows.Forms.TextBox();
            this.CBWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.LblSummary = new System.Windows.Forms.Label();
            this.GBServer = new System.Windows.Forms.GroupBox();
            this.GBAuth = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.GBProxyInfo = new System.Windows.Forms.GroupBox();
            this.CBProxyEnabled = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TBProxyName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TBProxyPort = new System.Windows.Forms.TextBox();
            this.CBProxyEnableSsl = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.GBTest = new System.Windows.Forms.GroupBox();
            this.LSendTo = new System.Windows.Forms.Label();
            this.TBTestEmailAddress = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnHelp = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.GBSender.SuspendLayout();
            this.GBServer.SuspendLayout();
            this.GBAuth.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.GBProxyInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.GBTest.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GBSender
            // 
            this.GBSender.Controls.Add(this.LSenderName);
            this.GBSender.Controls.Add(this.TBSenderName);
            this.GBSender.Controls.Add(this.LSenderEmail);
            this.GBSender.Controls.Add(this.TBSenderEmail);
            resources.ApplyResources(this.GBSender, "GBSender");
            this.GBSender.Name = "GBSender";
            this.GBSender.TabStop = false;
            // 
            // LSenderName
            // 
            resources.ApplyResources(this.LSenderName, "LSenderName");
            this.LSenderName.Name = "LSenderName";
            // 
            // TBSenderName
            // 
            resources.ApplyResources(this.TBSenderName, "TBSenderName");
            this.TBSenderName.Name = "TBSenderName";
            this.TBSenderName.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // LSenderEmail
            // 
            resources.ApplyResources(this.LSenderEmail, "LSenderEmail");
            this.LSenderEmail.Name = "LSenderEmail";
            // 
            // TBSenderEmail
            // 
            resources.ApplyResources(this.TBSenderEmail, "TBSenderEmail");
            this.TBSenderEmail.Name = "TBSenderEmail";
            this.TBSenderEmail.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // BtnTest
            // 
            resources.ApplyResources(this.BtnTest, "BtnTest");
            this.BtnTest.Name = "BtnTest";
            this.BtnTest.UseVisualStyleBackColor = true;
            this.BtnTest.Click += new System.EventHandler(this.ButtonTest_Click);
            // 
            // BtnOK
            // 
            resources.ApplyResources(this.BtnOK, "BtnOK");
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // LPassword
            // 
            resources.ApplyResources(this.LPassword, "LPassword");
            this.LPassword.Name = "LPassword";
            // 
            // TBPassword
            // 
            resources.ApplyResources(this.TBPassword, "TBPassword");
            this.TBPassword.Name = "TBPassword";
            this.TBPassword.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // LUsername
            // 
            resources.ApplyResources(this.LUsername, "LUsername");
            this.LUsername.Name = "LUsername";
            // 
            // TBUserName
            // 
            resources.ApplyResources(this.TBUserName, "TBUserName");
            this.TBUserName.Name = "TBUserName";
            this.TBUserName.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // CBEnableSsl
            // 
            resources.ApplyResources(this.CBEnableSsl, "CBEnableSsl");
            this.CBEnableSsl.Name = "CBEnableSsl";
            this.CBEnableSsl.UseVisualStyleBackColor = true;
            // 
            // LPort
            // 
            resources.ApplyResources(this.LPort, "LPort");
            this.LPort.Name = "LPort";
            // 
            // TBPort
            // 
            resources.ApplyResources(this.TBPort, "TBPort");
            this.TBPort.Name = "TBPort";
            this.TBPort.TextChanged += new System.EventHandler(this.TextBoxLeave);
            this.TBPort.Leave += new System.EventHandler(this.TextBoxLeave);
            // 
            // LServerName
            // 
            resources.ApplyResources(this.LServerName, "LServerName");
            this.LServerName.Name = "LServerName";
            // 
            // TBServerName
            // 
            resources.ApplyResources(this.TBServerName, "TBServerName");
            this.TBServerName.Name = "TBServerName";
            this.TBServerName.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // CBWindowsAuthentication
            // 
            resources.ApplyResources(this.CBWindowsAuthentication, "CBWindowsAuthentication");
            this.CBWindowsAuthentication.Name = "CBWindowsAuthentication";
            this.CBWindowsAuthentication.UseVisualStyleBackColor = true;
            this.CBWindowsAuthentication.CheckedChanged += new System.EventHandler(this.checkBoxWindowsAuthentication_CheckedChanged);
            // 
            // LblSummary
            // 
            resources.ApplyResources(this.LblSummary, "LblSummary");
            this.LblSummary.Name = "LblSummary";
            // 
            // GBServer
            // 
            this.GBServer.Controls.Add(this.LServerName);
            this.GBServer.Controls.Add(this.TBServerName);
            this.GBServer.Controls.Add(this.LPort);
            this.GBServer.Controls.Add(this.TBPort);
            this.GBServer.Controls.Add(this.CBEnableSsl);
            resources.ApplyResources(this.GBServer, "GBServer");
            this.GBServer.Name = "GBServer";
            this.GBServer.TabStop = false;
            // 
            // GBAuth
            // 
            this.GBAuth.Controls.Add(this.TBUserName);
            this.GBAuth.Controls.Add(this.LUsername);
            this.GBAuth.Controls.Add(this.TBPassword);
            this.GBAuth.Controls.Add(this.LPassword);
            this.GBAuth.Controls.Add(this.CBWindowsAuthentication);
            resources.ApplyResources(this.GBAuth, "GBAuth");
            this.GBAuth.Name = "GBAuth";
            this.GBAuth.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.GBProxyInfo);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // GBProxyInfo
            // 
            this.GBProxyInfo.Controls.Add(this.CBProxyEnabled);
            this.GBProxyInfo.Controls.Add(this.label12);
            this.GBProxyInfo.Controls.Add(this.TBProxyName);
            this.GBProxyInfo.Controls.Add(this.label13);
            this.GBProxyInfo.Controls.Add(this.TBProxyPort);
            this.GBProxyInfo.Controls.Add(this.CBProxyEnableSsl);
            resources.ApplyResources(this.GBProxyInfo, "GBProxyInfo");
            this.GBProxyInfo.Name = "GBProxyInfo";
            this.GBProxyInfo.TabStop = false;
            // 
            // CBProxyEnabled
            // 
            resources.ApplyResources(this.CBProxyEnabled, "CBProxyEnabled");
            this.CBProxyEnabled.Name = "CBProxyEnabled";
            this.CBProxyEnabled.UseVisualStyleBackColor = true;
            this.CBProxyEnabled.CheckedChanged += new System.EventHandler(this.CBProxyEnabled_CheckedChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // TBProxyName
            // 
            resources.ApplyResources(this.TBProxyName, "TBProxyName");
            this.TBProxyName.Name = "TBProxyName";
            this.TBProxyName.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // TBProxyPort
            // 
            resources.ApplyResources(this.TBProxyPort, "TBProxyPort");
            this.TBProxyPort.Name = "TBProxyPort";
            this.TBProxyPort.TextChanged += new System.EventHandler(this.TextBoxLeave);
            // 
            // CBProxyEnableSsl
            // 
            resources.ApplyResources(this.CBProxyEnableSsl, "CBProxyEnableSsl");
            this.CBProxyEnableSsl.Name = "CBProxyEnableSsl";
            this.CBProxyEnableSsl.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.GBSender, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.GBServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.GBAuth, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // GBTest
            // 
            this.GBTest.Controls.Add(this.LSendTo);
            this.GBTest.Controls.Add(this.TBTestEmailAddress);
            this.GBTest.Controls.Add(this.BtnTest);
            resources.ApplyResources(this.GBTest, "GBTest");
            this.GBTest.Name = "GBTest";
            this.GBTest.TabStop = false;
            // 
            // LSendTo
            // 
            resources.ApplyResources(this.LSendTo, "LSendTo");
            this.LSendTo.Name = "LSendTo";
            // 
            // TBTestEmailAddress
            // 
            resources.ApplyResources(this.TBTestEmailAddress, "TBTestEmailAddress");
            this.TBTestEmailAddress.Name = "TBTestEmailAddress";
            this.TBTestEmailAddress.TextChanged += new System.EventHandler(this.TBTo_TextChanged);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.LblSummary);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.BtnHelp);
            this.splitContainer2.Panel2.Controls.Add(this.BtnOK);
            this.splitContainer2.Panel2.Controls.Add(this.BtnCancel);
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.GBTest);
            this.splitContainer3.TabStop = false;
            // 
            // panel1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // BtnHelp
            // 
            resources.ApplyResources(this.BtnHelp, "BtnHelp");
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.UseVisualStyleBackColor = true;
            this.BtnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // EmailConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailConfigurationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.GBSender.ResumeLayout(false);
            this.GBSender.PerformLayout();
            this.GBServer.ResumeLayout(false);
            this.GBServer.PerformLayout();
            this.GBAuth.ResumeLayout(false);
            this.GBAuth.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.GBProxyInfo.ResumeLayout(false);
            this.GBProxyInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.GBTest.ResumeLayout(false);
            this.GBTest.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GBAuth;
        private System.Windows.Forms.Label LSenderEmail;
        private System.Windows.Forms.TextBox TBSenderEmail;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnTest;
        private System.Windows.Forms.Label LPassword;
        private System.Windows.Forms.TextBox TBPassword;
        private System.Windows.Forms.Label LUsername;
        private System.Windows.Forms.TextBox TBUserName;
        private System.Windows.Forms.CheckBox CBEnableSsl;
        private System.Windows.Forms.Label LPort;
        private System.Windows.Forms.TextBox TBPort;
        private System.Windows.Forms.Label LServerName;
        private System.Windows.Forms.TextBox TBServerName;
        private System.Windows.Forms.CheckBox CBWindowsAuthentication;
        private System.Windows.Forms.Label LblSummary;
        private System.Windows.Forms.GroupBox GBSender;
        private System.Windows.Forms.GroupBox GBServer;
        private System.Windows.Forms.Label LSenderName;
        private System.Windows.Forms.TextBox TBSenderName;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox GBTest;
        private System.Windows.Forms.Label LSendTo;
        private System.Windows.Forms.TextBox TBTestEmailAddress;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button BtnHelp;
        private System.Windows.Forms.GroupBox GBProxyInfo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TBProxyName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TBProxyPort;
        private System.Windows.Forms.CheckBox CBProxyEnableSsl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox CBProxyEnabled;
    }
}
