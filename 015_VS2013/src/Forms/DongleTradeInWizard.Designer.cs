namespace RensaTra
{
    partial class DongleTradeInWizard
    {
        private System.Windows.Forms.LinkLabel llbByClicked;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dongleTradeInWiz = new LanmeVia.Controls.Wizard();
            this.wizardPage1 = new LanmeVia.Controls.WizardPage();
            this.wizardPage2 = new LanmeVia.Controls.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pb0 = new System.Windows.Forms.PictureBox();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.pb3 = new System.Windows.Forms.PictureBox();
            this.pb4 = new System.Windows.Forms.PictureBox();
            this.pb5 = new System.Windows.Forms.PictureBox();
            this.pb7 = new System.Windows.Forms.PictureBox();
            this.pb9 = new System.Windows.Forms.PictureBox();
            this.pb10 = new System.Windows.Forms.PictureBox();
            this.dongleInfoTextBox = new System.Windows.Forms.MaskedTextBox();
            this.llbByClicked = new System.Windows.Forms.LinkLabel();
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
            //
            // wizardPage1: welcome, what the trade-in is
            //
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Style = LanmeVia.Controls.WizardPageStyle.Welcome;
            this.wizardPage1.Title = "Trade in your dongle";
            this.wizardPage1.Controls.Add(this.pb0);
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.Controls.Add(this.label2);
            this.pb0.Location = new System.Drawing.Point(20, 20);
            this.pb0.Size = new System.Drawing.Size(124, 124);
            this.label1.Location = new System.Drawing.Point(176, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 100);
            this.label1.Text = "Support Licensing";
            this.label2.Location = new System.Drawing.Point(176, 170);
            this.label2.Size = new System.Drawing.Size(300, 60);
            this.label2.Text = "Return your HASP dongle to Telveria and get a software licence (CLK) for this computer in its place.";
            //
            // wizardPage2: the dongle and the trade-in form
            //
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Title = "Your dongle";
            this.wizardPage2.Description = "Fill in the trade-in form on the Telveria web site.";
            this.wizardPage2.Controls.Add(this.pb2);
            this.wizardPage2.Controls.Add(this.label3);
            this.wizardPage2.Controls.Add(this.dongleInfoTextBox);
            this.wizardPage2.Controls.Add(this.pb3);
            this.wizardPage2.Controls.Add(this.label4);
            this.wizardPage2.Controls.Add(this.llbByClicked);
            this.wizardPage2.Controls.Add(this.pb4);
            this.wizardPage2.Controls.Add(this.label5);
            this.wizardPage2.Controls.Add(this.pb5);
            this.wizardPage2.Controls.Add(this.label10);
            this.wizardPage2.Controls.Add(this.pb7);
            this.wizardPage2.Controls.Add(this.pb9);
            this.wizardPage2.Controls.Add(this.pb10);
            this.pb2.Location = new System.Drawing.Point(420, 8);
            this.pb2.Size = new System.Drawing.Size(48, 48);
            this.label3.Location = new System.Drawing.Point(24, 84);
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.Text = "Dongle number:";
            this.dongleInfoTextBox.Location = new System.Drawing.Point(160, 82);
            this.dongleInfoTextBox.Name = "dongleInfoTextBox";
            this.dongleInfoTextBox.Size = new System.Drawing.Size(200, 20);
            this.pb3.Location = new System.Drawing.Point(24, 120);
            this.pb3.Size = new System.Drawing.Size(16, 16);
            this.label4.Location = new System.Drawing.Point(48, 120);
            this.label4.Size = new System.Drawing.Size(400, 20);
            this.label4.Text = "1. Open the trade-in form and send it:";
            this.llbByClicked.Location = new System.Drawing.Point(64, 142);
            this.llbByClicked.Name = "llbByClicked";
            this.llbByClicked.Size = new System.Drawing.Size(380, 20);
            this.llbByClicked.Text = "Telveria dongle trade-in";
            this.llbByClicked.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbByClicked_LinkClicked);
            this.pb4.Location = new System.Drawing.Point(24, 170);
            this.pb4.Size = new System.Drawing.Size(16, 16);
            this.label5.Location = new System.Drawing.Point(48, 170);
            this.label5.Size = new System.Drawing.Size(400, 20);
            this.label5.Text = "2. Return the dongle to Telveria Service.";
            this.pb5.Location = new System.Drawing.Point(24, 196);
            this.pb5.Size = new System.Drawing.Size(16, 16);
            this.label10.Location = new System.Drawing.Point(48, 196);
            this.label10.Size = new System.Drawing.Size(400, 40);
            this.label10.Text = "3. Telveria e-mails you the CLK: register it from the licence form.";
            this.pb7.Location = new System.Drawing.Point(24, 240);
            this.pb7.Size = new System.Drawing.Size(16, 16);
            this.pb9.Location = new System.Drawing.Point(44, 240);
            this.pb9.Size = new System.Drawing.Size(16, 16);
            this.pb10.Location = new System.Drawing.Point(64, 240);
            this.pb10.Size = new System.Drawing.Size(16, 16);
            //
            // DongleTradeInWizard
            //
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.dongleTradeInWiz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DongleTradeInWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dongle trade-in";
            this.Load += delegate { checkWizardFileContent(); };
            this.ResumeLayout(false);
        }

        #endregion
    }
}
