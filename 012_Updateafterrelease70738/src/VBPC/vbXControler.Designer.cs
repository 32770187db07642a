using System.Drawing;
using System.Windows.Forms;

namespace Telveria.Common.UI.vbX
{
    public partial class vbXControler
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelDevice = new PictureBox();
            this.pictureBoxDevice = new PictureBox();
            this.PanelText = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox6 = new PictureBox();
            this.GroupBoxMem = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.GroupBoxMem.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBoxDevice: the unit with its keypad, the screen (PanelText) set into it
            //
            this.pictureBoxDevice.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxDevice.Location = new Point(0, 0);
            this.pictureBoxDevice.Name = "pictureBoxDevice";
            this.pictureBoxDevice.Size = new Size(320, 500);
            this.pictureBoxDevice.TabIndex = 0;
            this.pictureBoxDevice.MouseClick += new MouseEventHandler(this.Mouse_Click);
            this.pictureBoxDevice.MouseDoubleClick += new MouseEventHandler(this.Mouse_DoubleClick);
            this.pictureBoxDevice.MouseDown += new MouseEventHandler(this.Mouse_Down);
            this.pictureBoxDevice.MouseUp += new MouseEventHandler(this.Mouse_Up);
            //
            // PanelText: the unit's screen
            //
            this.PanelText.BackgroundImageLayout = ImageLayout.Zoom;
            this.PanelText.BackColor = Color.Black;
            this.PanelText.Location = new Point(96, 8);
            this.PanelText.Name = "PanelText";
            this.PanelText.Size = new Size(128, 80);
            this.PanelText.TabIndex = 1;
            //
            // pictureBox4..6: the lights of the power, charge and comms LEDs
            //
            this.pictureBox4.BackColor = Color.DarkGreen;
            this.pictureBox4.Location = new Point(270, 20);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(10, 10);
            this.pictureBox5.BackColor = Color.DarkGreen;
            this.pictureBox5.Location = new Point(270, 36);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(10, 10);
            this.pictureBox6.BackColor = Color.DarkGreen;
            this.pictureBox6.Location = new Point(270, 52);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new Size(10, 10);
            //
            // PanelDevice
            //
            this.PanelDevice.Controls.Add(this.PanelText);
            this.PanelDevice.Controls.Add(this.pictureBox4);
            this.PanelDevice.Controls.Add(this.pictureBox5);
            this.PanelDevice.Controls.Add(this.pictureBox6);
            this.PanelDevice.Controls.Add(this.pictureBoxDevice);
            this.PanelDevice.Location = new Point(0, 0);
            this.PanelDevice.Name = "PanelDevice";
            this.PanelDevice.Size = new Size(320, 500);
            this.PanelDevice.TabIndex = 0;
            this.PanelDevice.SizeChanged += new System.EventHandler(this.panelToForm_SizeChanged);
            //
            // GroupBoxMem: the unit's memory
            //
            this.label1.Location = new Point(8, 18);
            this.label1.Size = new Size(120, 16);
            this.label1.Text = "Physical available";
            this.label2.Location = new Point(130, 18);
            this.label2.Size = new Size(80, 16);
            this.label2.Name = "label2";
            this.label3.Location = new Point(8, 36);
            this.label3.Size = new Size(120, 16);
            this.label3.Text = "Virtual available";
            this.label4.Location = new Point(130, 36);
            this.label4.Size = new Size(80, 16);
            this.label4.Name = "label4";
            this.label5.Location = new Point(8, 54);
            this.label5.Size = new Size(120, 16);
            this.label5.Text = "Memory load";
            this.label6.Location = new Point(130, 54);
            this.label6.Size = new Size(80, 16);
            this.label6.Name = "label6";
            this.GroupBoxMem.Controls.Add(this.label1);
            this.GroupBoxMem.Controls.Add(this.label2);
            this.GroupBoxMem.Controls.Add(this.label3);
            this.GroupBoxMem.Controls.Add(this.label4);
            this.GroupBoxMem.Controls.Add(this.label5);
            this.GroupBoxMem.Controls.Add(this.label6);
            this.GroupBoxMem.Dock = DockStyle.Bottom;
            this.GroupBoxMem.Name = "GroupBoxMem";
            this.GroupBoxMem.Size = new Size(320, 76);
            this.GroupBoxMem.Text = "Memory";
            //
            // vbXControler
            //
            this.Controls.Add(this.PanelDevice);
            this.Controls.Add(this.GroupBoxMem);
            this.Name = "vbXControler";
            this.Size = new Size(320, 576);
            this.GroupBoxMem.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
