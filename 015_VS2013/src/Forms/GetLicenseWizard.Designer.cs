namespace RensaTra
{
    partial class GetLicenseWizard
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dongleTradeInWiz = new LanmeVia.Controls.Wizard();
            this.wizardPage1 = new LanmeVia.Controls.WizardPage();
            this.wizardPage2 = new LanmeVia.Controls.WizardPage();
            this.wizardPage3 = new LanmeVia.Controls.WizardPage();
            this.wizardPage8 = new LanmeVia.Controls.WizardPage();
            this.wizardPage4 = new LanmeVia.Controls.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pb0 = new System.Windows.Forms.PictureBox();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.pb3 = new System.Windows.Forms.PictureBox();
            this.pb4 = new System.Windows.Forms.PictureBox();
            this.pb5 = new System.Windows.Forms.PictureBox();
            this.pb7 = new System.Windows.Forms.PictureBox();
            this.pb9 = new System.Windows.Forms.PictureBox();
            this.pb10 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.GroupBox();
            this.rb0 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.btnAssure = new System.Windows.Forms.Button();
            this.mobileNumberTextBox = new System.Windows.Forms.MaskedTextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.llbByClicked = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.emailPanel = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            //
            // dongleTradeInWiz
            //
            this.dongleTradeInWiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dongleTradeInWiz.Name = "dongleTradeInWiz";
            this.dongleTradeInWiz.Controls.Add(this.wizardPage1);
            this.dongleTradeInWiz.Controls.Add(this.wizardPage2);
            this.dongleTradeInWiz.Controls.Add(this.wizardPage3);
            this.dongleTradeInWiz.Controls.Add(this.wizardPage8);
            this.dongleTradeInWiz.Controls.Add(this.wizardPage4);
            //
            // wizardPage1: welcome
            //
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Style = LanmeVia.Controls.WizardPageStyle.Welcome;
            this.wizardPage1.Title = "Get a licence";
            this.wizardPage1.Controls.Add(this.pb0);
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.Controls.Add(this.btnAssure);
            this.pb0.Location = new System.Drawing.Point(20, 20);
            this.pb0.Size = new System.Drawing.Size(124, 124);
            this.label1.Location = new System.Drawing.Point(176, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 140);
            this.label1.Text = "This computer has no valid licence for this application.";
            this.btnAssure.Location = new System.Drawing.Point(376, 240);
            this.btnAssure.Name = "btnAssure";
            this.btnAssure.Size = new System.Drawing.Size(100, 23);
            this.btnAssure.Text = "I have a CLK";
            this.btnAssure.Click += new System.EventHandler(this.button1_Click);
            //
            // wizardPage2: what the licence is for
            //
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Title = "Licence";
            this.wizardPage2.Description = "What do you need the licence for?";
            this.wizardPage2.Controls.Add(this.pb2);
            this.wizardPage2.Controls.Add(this.label6);
            this.pb2.Location = new System.Drawing.Point(420, 8);
            this.pb2.Size = new System.Drawing.Size(48, 48);
            this.label6.Location = new System.Drawing.Point(24, 80);
            this.label6.Size = new System.Drawing.Size(440, 130);
            this.label6.Text = "Licence for";
            this.label6.Controls.Add(this.rb0);
            this.label6.Controls.Add(this.rb1);
            this.label6.Controls.Add(this.rb4);
            this.label6.Controls.Add(this.rb5);
            this.rb0.Checked = true;
            this.rb0.Location = new System.Drawing.Point(16, 22);
            this.rb0.Size = new System.Drawing.Size(400, 22);
            this.rb0.Text = "This computer";
            this.rb1.Location = new System.Drawing.Point(16, 48);
            this.rb1.Size = new System.Drawing.Size(400, 22);
            this.rb1.Text = "A new computer in place of this one";
            this.rb4.Location = new System.Drawing.Point(16, 74);
            this.rb4.Size = new System.Drawing.Size(400, 22);
            this.rb4.Text = "A dongle traded in";
            this.rb5.Location = new System.Drawing.Point(16, 100);
            this.rb5.Size = new System.Drawing.Size(400, 22);
            this.rb5.Text = "A trial";
            //
            // wizardPage3: the applications
            //
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Title = "Applications";
            this.wizardPage3.Description = "The applications to license on this computer.";
            this.wizardPage3.Controls.Add(this.pb3);
            this.wizardPage3.Controls.Add(this.label8);
            this.wizardPage3.Controls.Add(this.label2);
            this.pb3.Location = new System.Drawing.Point(420, 8);
            this.pb3.Size = new System.Drawing.Size(48, 48);
            this.label8.Location = new System.Drawing.Point(24, 80);
            this.label8.Size = new System.Drawing.Size(440, 130);
            this.label8.Text = "Applications";
            this.label8.Controls.Add(this.checkBox1);
            this.label8.Controls.Add(this.checkBox2);
            this.label8.Controls.Add(this.checkBox3);
            this.label8.Controls.Add(this.checkBox4);
            this.checkBox1.Checked = true;
            this.checkBox1.Location = new System.Drawing.Point(16, 22);
            this.checkBox1.Size = new System.Drawing.Size(400, 22);
            this.checkBox1.Text = "Ascent";
            this.checkBox2.Location = new System.Drawing.Point(16, 48);
            this.checkBox2.Size = new System.Drawing.Size(400, 22);
            this.checkBox2.Text = "Online Manager";
            this.checkBox3.Location = new System.Drawing.Point(16, 74);
            this.checkBox3.Size = new System.Drawing.Size(400, 22);
            this.checkBox3.Text = "Ascent OPC";
            this.checkBox4.Location = new System.Drawing.Point(16, 100);
            this.checkBox4.Size = new System.Drawing.Size(400, 22);
            this.checkBox4.Text = "Remote Comms";
            this.label2.Location = new System.Drawing.Point(24, 220);
            this.label2.Size = new System.Drawing.Size(440, 40);
            this.label2.Text = "Each application is licensed to this computer's hardware id.";
            //
            // wizardPage8: the request form
            //
            this.wizardPage8.Name = "wizardPage8";
            this.wizardPage8.Title = "Request";
            this.wizardPage8.Description = "Send the licence request form.";
            this.wizardPage8.Controls.Add(this.pb4);
            this.wizardPage8.Controls.Add(this.label3);
            this.wizardPage8.Controls.Add(this.mobileNumberTextBox);
            this.wizardPage8.Controls.Add(this.label4);
            this.wizardPage8.Controls.Add(this.textBox3);
            this.wizardPage8.Controls.Add(this.pb5);
            this.wizardPage8.Controls.Add(this.label5);
            this.wizardPage8.Controls.Add(this.llbByClicked);
            this.pb4.Location = new System.Drawing.Point(420, 8);
            this.pb4.Size = new System.Drawing.Size(48, 48);
            this.label3.Location = new System.Drawing.Point(24, 84);
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.Text = "Mobile:";
            this.mobileNumberTextBox.Location = new System.Drawing.Point(160, 82);
            this.mobileNumberTextBox.Name = "mobileNumberTextBox";
            this.mobileNumberTextBox.Size = new System.Drawing.Size(200, 20);
            this.label4.Location = new System.Drawing.Point(24, 112);
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.Text = "CLK:";
            this.textBox3.Location = new System.Drawing.Point(160, 110);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(200, 20);
            this.pb5.Location = new System.Drawing.Point(24, 150);
            this.pb5.Size = new System.Drawing.Size(16, 16);
            this.label5.Location = new System.Drawing.Point(48, 150);
            this.label5.Size = new System.Drawing.Size(400, 20);
            this.label5.Text = "Send the form from the Telveria web site:";
            this.llbByClicked.Location = new System.Drawing.Point(48, 174);
            this.llbByClicked.Name = "llbByClicked";
            this.llbByClicked.Size = new System.Drawing.Size(400, 40);
            this.llbByClicked.Text = "Telveria licence request";
            this.llbByClicked.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbByClicked_LinkClicked);
            //
            // wizardPage4: finish
            //
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Style = LanmeVia.Controls.WizardPageStyle.Finish;
            this.wizardPage4.Title = "Request sent";
            this.wizardPage4.Controls.Add(this.pb7);
            this.wizardPage4.Controls.Add(this.label17);
            this.wizardPage4.Controls.Add(this.emailPanel);
            this.wizardPage4.Controls.Add(this.label10);
            this.wizardPage4.Controls.Add(this.pb9);
            this.wizardPage4.Controls.Add(this.label18);
            this.wizardPage4.Controls.Add(this.pb10);
            this.wizardPage4.Controls.Add(this.linkLabel1);
            this.wizardPage4.Controls.Add(this.linkLabel3);
            this.pb7.Location = new System.Drawing.Point(20, 20);
            this.pb7.Size = new System.Drawing.Size(124, 124);
            this.label17.Location = new System.Drawing.Point(176, 60);
            this.label17.Size = new System.Drawing.Size(300, 40);
            this.label17.Text = "Telveria e-mails you the licence file (nsf.xml).";
            this.emailPanel.Location = new System.Drawing.Point(176, 104);
            this.emailPanel.Name = "emailPanel";
            this.emailPanel.Size = new System.Drawing.Size(300, 56);
            this.emailPanel.Controls.Add(this.textBox2);
            this.emailPanel.Controls.Add(this.btnBrowse);
            this.emailPanel.Controls.Add(this.btnSave);
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(300, 20);
            this.btnBrowse.Location = new System.Drawing.Point(144, 28);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.Text = "Browse...";
            this.btnSave.Location = new System.Drawing.Point(225, 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save as...";
            this.label10.Location = new System.Drawing.Point(176, 168);
            this.label10.Size = new System.Drawing.Size(300, 20);
            this.label10.Text = "Register it from the licence form.";
            this.pb9.Location = new System.Drawing.Point(176, 200);
            this.pb9.Size = new System.Drawing.Size(16, 16);
            this.label18.Location = new System.Drawing.Point(196, 200);
            this.label18.Size = new System.Drawing.Size(280, 20);
            this.label18.Text = "News and updates:";
            this.pb10.Location = new System.Drawing.Point(176, 224);
            this.pb10.Size = new System.Drawing.Size(16, 16);
            this.linkLabel1.Location = new System.Drawing.Point(196, 224);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(280, 20);
            this.linkLabel1.Text = "Telveria news";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel3.Location = new System.Drawing.Point(196, 248);
            this.linkLabel3.Size = new System.Drawing.Size(280, 20);
            this.linkLabel3.Text = "www.vendor.example";
            //
            // GetLicenseWizard
            //
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.dongleTradeInWiz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetLicenseWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.Load += delegate { checkWizardFileContent(); };
            this.ResumeLayout(false);
        }

        #endregion
    }
}
