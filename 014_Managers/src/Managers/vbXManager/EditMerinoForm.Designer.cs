namespace Telveria.vbXManager
{
    partial class EditMerinoForm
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
            if (disposing)
            {
                MyDispose();
                if (components != null) components.Dispose();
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
            System.Windows.Forms.GroupBox VBServerProxyGroupBox;
            System.Windows.Forms.GroupBox groupBox15;
            System.Windows.Forms.GroupBox groupBox16;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMerinoForm));
            VBServerProxyGroupBox = new System.Windows.Forms.GroupBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.vbServerProxyType = new System.Windows.Forms.ComboBox();
            this.vbServerProxyPassword = new System.Windows.Forms.TextBox();
            this.vbServerProxyPort = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.vbServerProxyUsername = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.vbServerProxyEnable = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.vbServerProxyIP = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            groupBox15 = new System.Windows.Forms.GroupBox();
            this.btnLanguageResource = new System.Windows.Forms.Button();
            this.tbLanguageResource = new System.Windows.Forms.TextBox();
            this.btnLanguage = new System.Windows.Forms.Button();
            groupBox16 = new System.Windows.Forms.GroupBox();
            this.btnLanguageResourceHelp = new System.Windows.Forms.Button();
            this.tbLanguageResourceHelp = new System.Windows.Forms.TextBox();
            this.btnLanguageHelp = new System.Windows.Forms.Button();
            this.CompleteLanguageList = new System.Windows.Forms.ComboBox();
            this.label119 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vbXConnected = new System.Windows.Forms.GroupBox();
            this.ConnectMsg = new System.Windows.Forms.Label();
            this.lbVBType = new System.Windows.Forms.Label();
            this.tbDesc = new System.Windows.Forms.TextBox();
            this.lbSerial = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSetup = new System.Windows.Forms.TabPage();
            this.CBEthEnable = new System.Windows.Forms.CheckBox();
            this.lbCurrentIp = new System.Windows.Forms.Label();
            this.GBEthernet = new System.Windows.Forms.GroupBox();
            this.tbEthIP = new Telveria.Common.UI.IPTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxDHCP = new System.Windows.Forms.CheckBox();
            this.GBUSB = new System.Windows.Forms.GroupBox();
            this.tbUsbIP = new Telveria.Common.UI.IPTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnProflash = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tabTasks = new System.Windows.Forms.TabPage();
            this.BtnUnlockLicense = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.BtnScreenCapture = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.btnSynchronizeTime = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.btnGetProperties = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnOverwriteDB = new System.Windows.Forms.Button();
            this.btnCopyDB = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPageVbServer = new System.Windows.Forms.TabPage();
            this.VBServerGroupBox = new System.Windows.Forms.GroupBox();
            this.vbServerPassword = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.vbServerUsername = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.vbServerIP = new System.Windows.Forms.ComboBox();
            this.vbServerSite = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.vbServerPort = new System.Windows.Forms.TextBox();
            this.vbServerEnable = new System.Windows.Forms.CheckBox();
            this.vbServerAdminPassword = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.VBServerTitle = new System.Windows.Forms.Label();
            this.tabLangauge = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.LanguageList = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.tabPrintCE = new System.Windows.Forms.TabPage();
            this.LNoPrinting = new System.Windows.Forms.Label();
            this.GBPrintCE = new System.Windows.Forms.GroupBox();
            this.label124 = new System.Windows.Forms.Label();
            this.CBPrintCompanyShow = new System.Windows.Forms.CheckBox();
            this.BtnPrintCompanyBrowse = new System.Windows.Forms.Button();
            this.TBPrintCompanyLogo = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.BtnPrintTest = new System.Windows.Forms.Button();
            this.label133 = new System.Windows.Forms.Label();
            this.LPrinterNOTSupport = new System.Windows.Forms.Label();
            this.tabDemoLanguage = new System.Windows.Forms.TabPage();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.saveDatabaseFile = new System.Windows.Forms.SaveFileDialog();
            this.openDatabaseFile = new System.Windows.Forms.OpenFileDialog();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.openLanguageFile = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.openUnlockLicense = new System.Windows.Forms.OpenFileDialog();
            VBServerProxyGroupBox.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox16.SuspendLayout();
            this.panel1.SuspendLayout();
            this.vbXConnected.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabSetup.SuspendLayout();
            this.GBEthernet.SuspendLayout();
            this.GBUSB.SuspendLayout();
            this.tabTasks.SuspendLayout();
            this.tabPageVbServer.SuspendLayout();
            this.VBServerGroupBox.SuspendLayout();
            this.tabLangauge.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPrintCE.SuspendLayout();
            this.GBPrintCE.SuspendLayout();
            this.tabDemoLanguage.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // VBServerProxyGroupBox
            // 
            VBServerProxyGroupBox.Controls.Add(this.label61);
            VBServerProxyGroupBox.Controls.Add(this.label60);
            VBServerProxyGroupBox.Controls.Add(this.vbServerProxyType);
            VBServerProxyGroupBox.Controls.Add(this.vbServerProxyPassword);
            VBServerProxyGroupBox.Controls.Add(this.vbServerProxyPort);
            VBServerProxyGroupBox.Controls.Add(this.label32);
            VBServerProxyGroupBox.Controls.Add(this.vbServerProxyUsername);
            VBServerProxyGroupBox.Controls.Add(this.label31);
            VBServerProxyGroupBox.Controls.Add(this.vbServerProxyEnable);
            VBServerProxyGroupBox.Controls.Add(this.label29);
            VBServerProxyGroupBox.Controls.Add(this.vbServerProxyIP);
            VBServerProxyGroupBox.Controls.Add(this.label30);
            resources.ApplyResources(VBServerProxyGroupBox, "VBServerProxyGroupBox");
            VBServerProxyGroupBox.Name = "VBServerProxyGroupBox";
            VBServerProxyGroupBox.TabStop = false;
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // vbServerProxyType
            // 
            this.vbServerProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.vbServerProxyType, "vbServerProxyType");
            this.vbServerProxyType.FormattingEnabled = true;
            this.vbServerProxyType.Items.AddRange(new object[] {
            resources.GetString("vbServerProxyType.Items"),
            resources.GetString("vbServerProxyType.Items1"),
            resources.GetString("vbServerProxyType.Items2")});
            this.vbServerProxyType.Name = "vbServerProxyType";
            this.vbServerProxyType.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // vbServerProxyPassword
            // 
            resources.ApplyResources(this.vbServerProxyPassword, "vbServerProxyPassword");
            this.vbServerProxyPassword.Name = "vbServerProxyPassword";
            this.vbServerProxyPassword.UseSystemPasswordChar = true;
            this.vbServerProxyPassword.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // vbServerProxyPort
            // 
            resources.ApplyResources(this.vbServerProxyPort, "vbServerProxyPort");
            this.vbServerProxyPort.Name = "vbServerProxyPort";
            this.vbServerProxyPort.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // vbServerProxyUsername
            // 
            resources.ApplyResources(this.vbServerProxyUsername, "vbServerProxyUsername");
            this.vbServerProxyUsername.Name = "vbServerProxyUsername";
            this.vbServerProxyUsername.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // vbServerProxyEnable
            // 
            resources.ApplyResources(this.vbServerProxyEnable, "vbServerProxyEnable");
            this.vbServerProxyEnable.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vbServerProxyEnable.ForeColor = System.Drawing.Color.MediumBlue;
            this.vbServerProxyEnable.Name = "vbServerProxyEnable";
            this.vbServerProxyEnable.UseVisualStyleBackColor = false;
            this.vbServerProxyEnable.CheckedChanged += new System.EventHandler(this.vbServerProxyEnable_CheckedChanged);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // vbServerProxyIP
            // 
            resources.ApplyResources(this.vbServerProxyIP, "vbServerProxyIP");
            this.vbServerProxyIP.Name = "vbServerProxyIP";
            this.vbServerProxyIP.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(this.btnLanguageResource);
            groupBox15.Controls.Add(this.tbLanguageResource);
            groupBox15.Controls.Add(this.btnLanguage);
            resources.ApplyResources(groupBox15, "groupBox15");
            groupBox15.Name = "groupBox15";
            groupBox15.TabStop = false;
            // 
            // btnLanguageResource
            // 
            resources.ApplyResources(this.btnLanguageResource, "btnLanguageResource");
            this.btnLanguageResource.Name = "btnLanguageResource";
            this.btnLanguageResource.UseVisualStyleBackColor = true;
            this.btnLanguageResource.Click += new System.EventHandler(this.btnLanguageResource_Click);
            // 
            // tbLanguageResource
            // 
            resources.ApplyResources(this.tbLanguageResource, "tbLanguageResource");
            this.tbLanguageResource.Name = "tbLanguageResource";
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.TabStop = false;
            this.btnLanguage.UseVisualStyleBackColor = true;
            this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(this.btnLanguageResourceHelp);
            groupBox16.Controls.Add(this.tbLanguageResourceHelp);
            groupBox16.Controls.Add(this.btnLanguageHelp);
            resources.ApplyResources(groupBox16, "groupBox16");
            groupBox16.Name = "groupBox16";
            groupBox16.TabStop = false;
            // 
            // btnLanguageResourceHelp
            // 
            resources.ApplyResources(this.btnLanguageResourceHelp, "btnLanguageResourceHelp");
            this.btnLanguageResourceHelp.Name = "btnLanguageResourceHelp";
            this.btnLanguageResourceHelp.UseVisualStyleBackColor = true;
            this.btnLanguageResourceHelp.Click += new System.EventHandler(this.btnLanguageResource_Click);
            // 
            // tbLanguageResourceHelp
            // 
            resources.ApplyResources(this.tbLanguageResourceHelp, "tbLanguageResourceHelp");
            this.tbLanguageResourceHelp.Name = "tbLanguageResourceHelp";
            // 
            // btnLanguageHelp
            // 
            resources.ApplyResources(this.btnLanguageHelp, "btnLanguageHelp");
            this.btnLanguageHelp.Name = "btnLanguageHelp";
            this.btnLanguageHelp.TabStop = false;
            this.btnLanguageHelp.UseVisualStyleBackColor = true;
            this.btnLanguageHelp.Click += new System.EventHandler(this.btnLanguageHelp_Click);
            // 
            // CompleteLanguageList
            // 
            this.CompleteLanguageList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompleteLanguageList.FormattingEnabled = true;
            this.CompleteLanguageList.Items.AddRange(new object[] {
            resources.GetString("CompleteLanguageList.Items"),
            resources.GetString("CompleteLanguageList.Items1"),
            resources.GetString("CompleteLanguageList.Items2")});
            resources.ApplyResources(this.CompleteLanguageList, "CompleteLanguageList");
            this.CompleteLanguageList.Name = "CompleteLanguageList";
            // 
            // label119
            // 
            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.vbXConnected);
            this.panel1.Controls.Add(this.lbVBType);
            this.panel1.Controls.Add(this.tbDesc);
            this.panel1.Controls.Add(this.lbSerial);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // vbXConnected
            // 
            this.vbXConnected.Controls.Add(this.ConnectMsg);
            resources.ApplyResources(this.vbXConnected, "vbXConnected");
            this.vbXConnected.Name = "vbXConnected";
            this.vbXConnected.TabStop = false;
            // 
            // ConnectMsg
            // 
            resources.ApplyResources(this.ConnectMsg, "ConnectMsg");
            this.ConnectMsg.Name = "ConnectMsg";
            // 
            // lbVBType
            // 
            resources.ApplyResources(this.lbVBType, "lbVBType");
            this.lbVBType.Name = "lbVBType";
            // 
            // tbDesc
            // 
            resources.ApplyResources(this.tbDesc, "tbDesc");
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // lbSerial
            // 
            resources.ApplyResources(this.lbSerial, "lbSerial");
            this.lbSerial.Name = "lbSerial";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSetup);
            this.tabControl1.Controls.Add(this.tabTasks);
            this.tabControl1.Controls.Add(this.tabPageVbServer);
            this.tabControl1.Controls.Add(this.tabLangauge);
            this.tabControl1.Controls.Add(this.tabPrintCE);
            this.tabControl1.Controls.Add(this.tabDemoLanguage);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabSetup
            // 
            this.tabSetup.Controls.Add(this.CBEthEnable);
            this.tabSetup.Controls.Add(this.lbCurrentIp);
            this.tabSetup.Controls.Add(this.GBEthernet);
            this.tabSetup.Controls.Add(this.GBUSB);
            this.tabSetup.Controls.Add(this.label21);
            this.tabSetup.Controls.Add(this.label18);
            this.tabSetup.Controls.Add(this.label6);
            this.tabSetup.Controls.Add(this.btnProflash);
            this.tabSetup.Controls.Add(this.label7);
            resources.ApplyResources(this.tabSetup, "tabSetup");
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.UseVisualStyleBackColor = true;
            // 
            // CBEthEnable
            // 
            resources.ApplyResources(this.CBEthEnable, "CBEthEnable");
            this.CBEthEnable.Checked = true;
            this.CBEthEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBEthEnable.Name = "CBEthEnable";
            this.CBEthEnable.UseVisualStyleBackColor = true;
            this.CBEthEnable.CheckedChanged += new System.EventHandler(this.CBEthEnable_CheckedChanged);
            // 
            // lbCurrentIp
            // 
            resources.ApplyResources(this.lbCurrentIp, "lbCurrentIp");
            this.lbCurrentIp.Name = "lbCurrentIp";
            // 
            // GBEthernet
            // 
            this.GBEthernet.Controls.Add(this.tbEthIP);
            this.GBEthernet.Controls.Add(this.label4);
            this.GBEthernet.Controls.Add(this.checkBoxDHCP);
            resources.ApplyResources(this.GBEthernet, "GBEthernet");
            this.GBEthernet.Name = "GBEthernet";
            this.GBEthernet.TabStop = false;
            // 
            // tbEthIP
            // 
            this.tbEthIP.BackColor = System.Drawing.SystemColors.Window;
            this.tbEthIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbEthIP.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbEthIP, "tbEthIP");
            this.tbEthIP.Name = "tbEthIP";
            this.tbEthIP.ReadOnly = false;
            this.tbEthIP.Leave += new System.EventHandler(this.tbEthIP_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // checkBoxDHCP
            // 
            resources.ApplyResources(this.checkBoxDHCP, "checkBoxDHCP");
            this.checkBoxDHCP.Name = "checkBoxDHCP";
            this.checkBoxDHCP.UseVisualStyleBackColor = true;
            this.checkBoxDHCP.CheckedChanged += new System.EventHandler(this.checkBoxDHCP_CheckedChanged);
            // 
            // GBUSB
            // 
            this.GBUSB.Controls.Add(this.tbUsbIP);
            this.GBUSB.Controls.Add(this.label12);
            resources.ApplyResources(this.GBUSB, "GBUSB");
            this.GBUSB.Name = "GBUSB";
            this.GBUSB.TabStop = false;
            // 
            // tbUsbIP
            // 
            this.tbUsbIP.BackColor = System.Drawing.SystemColors.Window;
            this.tbUsbIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbUsbIP.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbUsbIP, "tbUsbIP");
            this.tbUsbIP.Name = "tbUsbIP";
            this.tbUsbIP.ReadOnly = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnProflash
            // 
            resources.ApplyResources(this.btnProflash, "btnProflash");
            this.btnProflash.Name = "btnProflash";
            this.btnProflash.TabStop = false;
            this.btnProflash.UseVisualStyleBackColor = true;
            this.btnProflash.Click += new System.EventHandler(this.btnProflash_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabTasks
            // 
            this.tabTasks.Controls.Add(this.BtnUnlockLicense);
            this.tabTasks.Controls.Add(this.label5);
            this.tabTasks.Controls.Add(this.label8);
            this.tabTasks.Controls.Add(this.label9);
            this.tabTasks.Controls.Add(this.BtnScreenCapture);
            this.tabTasks.Controls.Add(this.label58);
            this.tabTasks.Controls.Add(this.label122);
            this.tabTasks.Controls.Add(this.label123);
            this.tabTasks.Controls.Add(this.btnSynchronizeTime);
            this.tabTasks.Controls.Add(this.label27);
            this.tabTasks.Controls.Add(this.label26);
            this.tabTasks.Controls.Add(this.label25);
            this.tabTasks.Controls.Add(this.btnGetProperties);
            this.tabTasks.Controls.Add(this.label24);
            this.tabTasks.Controls.Add(this.label23);
            this.tabTasks.Controls.Add(this.label22);
            this.tabTasks.Controls.Add(this.btnOverwriteDB);
            this.tabTasks.Controls.Add(this.btnCopyDB);
            this.tabTasks.Controls.Add(this.label17);
            this.tabTasks.Controls.Add(this.label16);
            this.tabTasks.Controls.Add(this.label15);
            this.tabTasks.Controls.Add(this.label14);
            this.tabTasks.Controls.Add(this.label13);
            resources.ApplyResources(this.tabTasks, "tabTasks");
            this.tabTasks.Name = "tabTasks";
            this.tabTasks.UseVisualStyleBackColor = true;
            // 
            // BtnUnlockLicense
            // 
            resources.ApplyResources(this.BtnUnlockLicense, "BtnUnlockLicense");
            this.BtnUnlockLicense.Name = "BtnUnlockLicense";
            this.BtnUnlockLicense.TabStop = false;
            this.BtnUnlockLicense.UseVisualStyleBackColor = true;
            this.BtnUnlockLicense.Click += new System.EventHandler(this.BtnUnlockLicense_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // BtnScreenCapture
            // 
            resources.ApplyResources(this.BtnScreenCapture, "BtnScreenCapture");
            this.BtnScreenCapture.Name = "BtnScreenCapture";
            this.BtnScreenCapture.TabStop = false;
            this.BtnScreenCapture.UseVisualStyleBackColor = true;
            this.BtnScreenCapture.Click += new System.EventHandler(this.BtnScreenCapture_Click);
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label122
            // 
            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";
            // 
            // label123
            // 
            this.label123.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label123, "label123");
            this.label123.Name = "label123";
            // 
            // btnSynchronizeTime
            // 
            resources.ApplyResources(this.btnSynchronizeTime, "btnSynchronizeTime");
            this.btnSynchronizeTime.Name = "btnSynchronizeTime";
            this.btnSynchronizeTime.TabStop = false;
            this.btnSynchronizeTime.UseVisualStyleBackColor = true;
            this.btnSynchronizeTime.Click += new System.EventHandler(this.btnSynchronizeTime_Click);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // btnGetProperties
            // 
            resources.ApplyResources(this.btnGetProperties, "btnGetProperties");
            this.btnGetProperties.Name = "btnGetProperties";
            this.btnGetProperties.TabStop = false;
            this.btnGetProperties.UseVisualStyleBackColor = true;
            this.btnGetProperties.Click += new System.EventHandler(this.btnGetProperties_Click);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // btnOverwriteDB
            // 
            resources.ApplyResources(this.btnOverwriteDB, "btnOverwriteDB");
            this.btnOverwriteDB.Name = "btnOverwriteDB";
            this.btnOverwriteDB.TabStop = false;
            this.btnOverwriteDB.UseVisualStyleBackColor = true;
            this.btnOverwriteDB.Click += new System.EventHandler(this.btnOverwriteDB_Click);
            // 
            // btnCopyDB
            // 
            resources.ApplyResources(this.btnCopyDB, "btnCopyDB");
            this.btnCopyDB.Name = "btnCopyDB";
            this.btnCopyDB.TabStop = false;
            this.btnCopyDB.UseVisualStyleBackColor = true;
            this.btnCopyDB.Click += new System.EventHandler(this.btnCopyDB_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tabPageVbServer
            // 
            this.tabPageVbServer.Controls.Add(VBServerProxyGroupBox);
            this.tabPageVbServer.Controls.Add(this.VBServerGroupBox);
            this.tabPageVbServer.Controls.Add(this.VBServerTitle);
            resources.ApplyResources(this.tabPageVbServer, "tabPageVbServer");
            this.tabPageVbServer.Name = "tabPageVbServer";
            this.tabPageVbServer.UseVisualStyleBackColor = true;
            // 
            // VBServerGroupBox
            // 
            this.VBServerGroupBox.Controls.Add(this.vbServerPassword);
            this.VBServerGroupBox.Controls.Add(this.label19);
            this.VBServerGroupBox.Controls.Add(this.vbServerUsername);
            this.VBServerGroupBox.Controls.Add(this.label34);
            this.VBServerGroupBox.Controls.Add(this.vbServerIP);
            this.VBServerGroupBox.Controls.Add(this.vbServerSite);
            this.VBServerGroupBox.Controls.Add(this.label59);
            this.VBServerGroupBox.Controls.Add(this.label62);
            this.VBServerGroupBox.Controls.Add(this.vbServerPort);
            this.VBServerGroupBox.Controls.Add(this.vbServerEnable);
            this.VBServerGroupBox.Controls.Add(this.vbServerAdminPassword);
            this.VBServerGroupBox.Controls.Add(this.label33);
            this.VBServerGroupBox.Controls.Add(this.label20);
            this.VBServerGroupBox.Controls.Add(this.label28);
            resources.ApplyResources(this.VBServerGroupBox, "VBServerGroupBox");
            this.VBServerGroupBox.Name = "VBServerGroupBox";
            this.VBServerGroupBox.TabStop = false;
            // 
            // vbServerPassword
            // 
            resources.ApplyResources(this.vbServerPassword, "vbServerPassword");
            this.vbServerPassword.Name = "vbServerPassword";
            this.vbServerPassword.UseSystemPasswordChar = true;
            this.vbServerPassword.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // vbServerUsername
            // 
            resources.ApplyResources(this.vbServerUsername, "vbServerUsername");
            this.vbServerUsername.Name = "vbServerUsername";
            this.vbServerUsername.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // vbServerIP
            // 
            this.vbServerIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.vbServerIP.FormattingEnabled = true;
            resources.ApplyResources(this.vbServerIP, "vbServerIP");
            this.vbServerIP.Name = "vbServerIP";
            this.vbServerIP.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // vbServerSite
            // 
            this.vbServerSite.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.vbServerSite.FormattingEnabled = true;
            resources.ApplyResources(this.vbServerSite, "vbServerSite");
            this.vbServerSite.Name = "vbServerSite";
            this.vbServerSite.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // vbServerPort
            // 
            resources.ApplyResources(this.vbServerPort, "vbServerPort");
            this.vbServerPort.Name = "vbServerPort";
            this.vbServerPort.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // vbServerEnable
            // 
            resources.ApplyResources(this.vbServerEnable, "vbServerEnable");
            this.vbServerEnable.BackColor = System.Drawing.Color.WhiteSmoke;
            this.vbServerEnable.ForeColor = System.Drawing.Color.MediumBlue;
            this.vbServerEnable.Name = "vbServerEnable";
            this.vbServerEnable.UseVisualStyleBackColor = false;
            this.vbServerEnable.CheckedChanged += new System.EventHandler(this.vbServerEnable_CheckedChanged);
            // 
            // vbServerAdminPassword
            // 
            resources.ApplyResources(this.vbServerAdminPassword, "vbServerAdminPassword");
            this.vbServerAdminPassword.Name = "vbServerAdminPassword";
            this.vbServerAdminPassword.UseSystemPasswordChar = true;
            this.vbServerAdminPassword.TextChanged += new System.EventHandler(this.vbServer_TextChanged);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // VBServerTitle
            // 
            resources.ApplyResources(this.VBServerTitle, "VBServerTitle");
            this.VBServerTitle.Name = "VBServerTitle";
            // 
            // tabLangauge
            // 
            this.tabLangauge.Controls.Add(this.groupBox7);
            this.tabLangauge.Controls.Add(this.label56);
            resources.ApplyResources(this.tabLangauge, "tabLangauge");
            this.tabLangauge.Name = "tabLangauge";
            this.tabLangauge.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.LanguageList);
            this.groupBox7.Controls.Add(this.label57);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // LanguageList
            // 
            this.LanguageList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageList.FormattingEnabled = true;
            this.LanguageList.Items.AddRange(new object[] {
            resources.GetString("LanguageList.Items"),
            resources.GetString("LanguageList.Items1"),
            resources.GetString("LanguageList.Items2")});
            resources.ApplyResources(this.LanguageList, "LanguageList");
            this.LanguageList.Name = "LanguageList";
            this.LanguageList.SelectedIndexChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // tabPrintCE
            // 
            this.tabPrintCE.Controls.Add(this.LNoPrinting);
            this.tabPrintCE.Controls.Add(this.GBPrintCE);
            this.tabPrintCE.Controls.Add(this.label133);
            this.tabPrintCE.Controls.Add(this.LPrinterNOTSupport);
            resources.ApplyResources(this.tabPrintCE, "tabPrintCE");
            this.tabPrintCE.Name = "tabPrintCE";
            this.tabPrintCE.UseVisualStyleBackColor = true;
            // 
            // LNoPrinting
            // 
            resources.ApplyResources(this.LNoPrinting, "LNoPrinting");
            this.LNoPrinting.Name = "LNoPrinting";
            // 
            // GBPrintCE
            // 
            this.GBPrintCE.Controls.Add(this.label124);
            this.GBPrintCE.Controls.Add(this.CBPrintCompanyShow);
            this.GBPrintCE.Controls.Add(this.BtnPrintCompanyBrowse);
            this.GBPrintCE.Controls.Add(this.TBPrintCompanyLogo);
            this.GBPrintCE.Controls.Add(this.label125);
            this.GBPrintCE.Controls.Add(this.BtnPrintTest);
            resources.ApplyResources(this.GBPrintCE, "GBPrintCE");
            this.GBPrintCE.Name = "GBPrintCE";
            this.GBPrintCE.TabStop = false;
            // 
            // label124
            // 
            resources.ApplyResources(this.label124, "label124");
            this.label124.Name = "label124";
            // 
            // CBPrintCompanyShow
            // 
            resources.ApplyResources(this.CBPrintCompanyShow, "CBPrintCompanyShow");
            this.CBPrintCompanyShow.Name = "CBPrintCompanyShow";
            this.CBPrintCompanyShow.UseVisualStyleBackColor = true;
            // 
            // BtnPrintCompanyBrowse
            // 
            resources.ApplyResources(this.BtnPrintCompanyBrowse, "BtnPrintCompanyBrowse");
            this.BtnPrintCompanyBrowse.Name = "BtnPrintCompanyBrowse";
            this.BtnPrintCompanyBrowse.UseVisualStyleBackColor = true;
            // 
            // TBPrintCompanyLogo
            // 
            resources.ApplyResources(this.TBPrintCompanyLogo, "TBPrintCompanyLogo");
            this.TBPrintCompanyLogo.Name = "TBPrintCompanyLogo";
            // 
            // label125
            // 
            resources.ApplyResources(this.label125, "label125");
            this.label125.Name = "label125";
            // 
            // BtnPrintTest
            // 
            resources.ApplyResources(this.BtnPrintTest, "BtnPrintTest");
            this.BtnPrintTest.Name = "BtnPrintTest";
            this.BtnPrintTest.UseVisualStyleBackColor = true;
            // 
            // label133
            // 
            resources.ApplyResources(this.label133, "label133");
            this.label133.Name = "label133";
            // 
            // LPrinterNOTSupport
            // 
            resources.ApplyResources(this.LPrinterNOTSupport, "LPrinterNOTSupport");
            this.LPrinterNOTSupport.Name = "LPrinterNOTSupport";
            // 
            // tabDemoLanguage
            // 
            this.tabDemoLanguage.Controls.Add(groupBox16);
            this.tabDemoLanguage.Controls.Add(groupBox15);
            this.tabDemoLanguage.Controls.Add(this.CompleteLanguageList);
            this.tabDemoLanguage.Controls.Add(this.label120);
            this.tabDemoLanguage.Controls.Add(this.label119);
            this.tabDemoLanguage.Controls.Add(this.label121);
            resources.ApplyResources(this.tabDemoLanguage, "tabDemoLanguage");
            this.tabDemoLanguage.Name = "tabDemoLanguage";
            this.tabDemoLanguage.UseVisualStyleBackColor = true;
            // 
            // label120
            // 
            resources.ApplyResources(this.label120, "label120");
            this.label120.Name = "label120";
            // 
            // label121
            // 
            resources.ApplyResources(this.label121, "label121");
            this.label121.Name = "label121";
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
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnApply);
            this.splitContainer2.Panel2.Controls.Add(this.btnOk);
            this.splitContainer2.Panel2.Controls.Add(this.btnCancel);
            // 
            // EditMerinoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMerinoForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditMerinoForm_FormClosing);
            VBServerProxyGroupBox.ResumeLayout(false);
            VBServerProxyGroupBox.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.vbXConnected.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabSetup.ResumeLayout(false);
            this.tabSetup.PerformLayout();
            this.GBEthernet.ResumeLayout(false);
            this.GBUSB.ResumeLayout(false);
            this.tabTasks.ResumeLayout(false);
            this.tabTasks.PerformLayout();
            this.tabPageVbServer.ResumeLayout(false);
            this.tabPageVbServer.PerformLayout();
            this.VBServerGroupBox.ResumeLayout(false);
            this.VBServerGroupBox.PerformLayout();
            this.tabLangauge.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tabPrintCE.ResumeLayout(false);
            this.tabPrintCE.PerformLayout();
            this.GBPrintCE.ResumeLayout(false);
            this.GBPrintCE.PerformLayout();
            this.tabDemoLanguage.ResumeLayout(false);
            this.tabDemoLanguage.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        bool ethernet_ip_dhcp = true;
        bool ethernet_enabled = true;
        void MyDispose()
        {
            if (vbmc != null)
            {
                vbmc.Dispose();
                vbmc = null;
            }

            if (components != null)
            {
                this.tabControl1.Controls.Remove(this.tabPageVbServer);
                this.tabControl1.Controls.Remove(this.tabDemoLanguage);
            }
            this.tabPageVbServer.Dispose();
            this.tabDemoLanguage.Dispose();
        }
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.ComboBox vbServerProxyType;
        private System.Windows.Forms.TextBox vbServerProxyPassword;
        private System.Windows.Forms.TextBox vbServerProxyPort;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox vbServerProxyUsername;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox vbServerProxyEnable;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox vbServerProxyIP;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnLanguageResource;
        private System.Windows.Forms.TextBox tbLanguageResource;
        private System.Windows.Forms.Button btnLanguage;
        private System.Windows.Forms.Button btnLanguageResourceHelp;
        private System.Windows.Forms.TextBox tbLanguageResourceHelp;
        private System.Windows.Forms.Button btnLanguageHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox vbXConnected;
        private System.Windows.Forms.Label ConnectMsg;
        private System.Windows.Forms.Label lbVBType;
        private System.Windows.Forms.TextBox tbDesc;
        private System.Windows.Forms.Label lbSerial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSetup;
        private System.Windows.Forms.CheckBox CBEthEnable;
        private System.Windows.Forms.Label lbCurrentIp;
        private System.Windows.Forms.GroupBox GBEthernet;
        private System.Windows.Forms.GroupBox GBUSB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnProflash;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabTasks;
        private System.Windows.Forms.Button btnOverwriteDB;
        private System.Windows.Forms.Button btnCopyDB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPageVbServer;
        private System.Windows.Forms.GroupBox VBServerGroupBox;
        private System.Windows.Forms.Label VBServerTitle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage tabLangauge;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox LanguageList;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.OpenFileDialog openLanguageFile;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox vbServerPort;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox vbServerSite;
        private System.Windows.Forms.ComboBox vbServerIP;
        private System.Windows.Forms.TabPage tabDemoLanguage;
        private System.Windows.Forms.ComboBox CompleteLanguageList;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Button BtnScreenCapture;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.CheckBox checkBoxDHCP;
        private System.Windows.Forms.Label label4;
        private Telveria.Common.UI.IPTextBox tbEthIP;
        private Telveria.Common.UI.IPTextBox tbUsbIP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabPage tabPrintCE;
        private System.Windows.Forms.GroupBox GBPrintCE;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.CheckBox CBPrintCompanyShow;
        private System.Windows.Forms.Button BtnPrintCompanyBrowse;
        private System.Windows.Forms.TextBox TBPrintCompanyLogo;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Button BtnPrintTest;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label LNoPrinting;
        private System.Windows.Forms.Label LPrinterNOTSupport;
        private System.Windows.Forms.Button BtnUnlockLicense;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.OpenFileDialog openUnlockLicense;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnGetProperties;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnSynchronizeTime;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox vbServerPassword;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox vbServerUsername;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox vbServerAdminPassword;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox vbServerEnable;
        private System.Windows.Forms.OpenFileDialog openDatabaseFile;
        private System.Windows.Forms.SaveFileDialog saveDatabaseFile;
    }
}
