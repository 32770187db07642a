/*
 * Shows one traffic-monitoring item as read-only text boxes inside a titled group box. The
 * constructor keeps the item, builds the child controls, then copies the item's display strings
 * into them through Update, which can be called again to re-copy them. Painting only triggers the
 * base repaint and does not re-read the item.
 */
using System.Drawing;
using System.Windows.Forms;
using Telveria.Protocol.vbServer;

namespace vbServer.Screen
{
    public class TrafficControl : System.Windows.Forms.UserControl
    {
        private vbServer.SeverCode.TrafficMonitoring.TrafficMonitoringItem _Traffic;

        public TrafficControl(vbServer.SeverCode.TrafficMonitoring.TrafficMonitoringItem traffic)
            : base()
        {
            // Stored before Update runs, because Update reads every display string from it.
            _Traffic = traffic;
            // Must come before Update, which writes into the text boxes created here.
            InitializeComponent();
            Update();
        }

        /// <summary>
        /// Declared with new, so it hides Control.Update instead of overriding it: a call made
        /// through a Control-typed reference runs the base repaint, not this copy.
        /// </summary>
        public new void Update()
        {
            // Replaces the designer's placeholder title with the item's date title.
            this.GBTrafficTitle.Text = _Traffic.DateTitle;
            this.TBAscentTovbServer.Text = _Traffic.AscentTovbServer;
            this.TBvbServerToAscent.Text = _Traffic.vbServerToAscent;
            this.TBvbXTovbServer.Text = _Traffic.vbXTovbServer;
            this.TBvbServerTovbX.Text = _Traffic.vbServerTovbX;
            this.TBAscent.Text = _Traffic.Ascent;
            this.TBvbX.Text = _Traffic.vbX;
            this.TBTotal.Text = _Traffic.Total;
        }

        private void TrafficControl_Paint(object sender, PaintEventArgs e)
        {
            // Calls Control.Update, which repaints pending invalid areas; it does not call the
            // hiding Update above, so painting never re-reads the item.
            base.Update();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        System.Windows.Forms.GroupBox GBTrafficTitle;
        System.Windows.Forms.TextBox TBvbX;
        System.Windows.Forms.TextBox TBAscent;
        System.Windows.Forms.PictureBox pictureBox1;
        System.Windows.Forms.TextBox TBTotal;
        System.Windows.Forms.Label label22;
        System.Windows.Forms.TextBox TBvbServerTovbX;
        System.Windows.Forms.TextBox TBvbXTovbServer;
        System.Windows.Forms.TextBox TBvbServerToAscent;
        System.Windows.Forms.TextBox TBAscentTovbServer;
        System.Windows.Forms.Label label23;
        System.Windows.Forms.Label label21;
        System.Windows.Forms.Label label20;
        System.Windows.Forms.Label label19;
        System.Windows.Forms.Button BtnMeterRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GBTrafficTitle = new System.Windows.Forms.GroupBox();
            this.TBvbX = new System.Windows.Forms.TextBox();
            this.TBAscent = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.TBTotal = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TBvbServerTovbX = new System.Windows.Forms.TextBox();
            this.TBvbXTovbServer = new System.Windows.Forms.TextBox();
            this.TBvbServerToAscent = new System.Windows.Forms.TextBox();
            this.TBAscentTovbServer = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.BtnMeterRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.GBTrafficTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // GBTrafficTitle
            // 
            this.GBTrafficTitle.Controls.Add(this.TBvbX);
            this.GBTrafficTitle.Controls.Add(this.TBAscent);
            this.GBTrafficTitle.Controls.Add(this.pictureBox1);
            this.GBTrafficTitle.Controls.Add(this.TBTotal);
            this.GBTrafficTitle.Controls.Add(this.label22);
            this.GBTrafficTitle.Controls.Add(this.TBvbServerTovbX);
            this.GBTrafficTitle.Controls.Add(this.TBvbXTovbServer);
            this.GBTrafficTitle.Controls.Add(this.TBvbServerToAscent);
            this.GBTrafficTitle.Controls.Add(this.TBAscentTovbServer);
            this.GBTrafficTitle.Controls.Add(this.label23);
            this.GBTrafficTitle.Controls.Add(this.label21);
            this.GBTrafficTitle.Controls.Add(this.label20);
            this.GBTrafficTitle.Controls.Add(this.label19);
            this.GBTrafficTitle.Controls.Add(this.BtnMeterRefresh);
            this.GBTrafficTitle.Controls.Add(this.label1);
            this.GBTrafficTitle.Controls.Add(this.label2);
            this.GBTrafficTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GBTrafficTitle.ForeColor = System.Drawing.Color.Blue;
            this.GBTrafficTitle.Location = new System.Drawing.Point(0, 0);
            this.GBTrafficTitle.Name = "GBTrafficTitle";
            this.GBTrafficTitle.Size = new System.Drawing.Size(306, 135);
            this.GBTrafficTitle.TabIndex = 2;
            this.GBTrafficTitle.TabStop = false;
            this.GBTrafficTitle.Text = "Since Installed";
            // 
            // TBvbX
            // 
            this.TBvbX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBvbX.Location = new System.Drawing.Point(219, 80);
            this.TBvbX.Name = "TBvbX";
            this.TBvbX.ReadOnly = true;
            this.TBvbX.Size = new System.Drawing.Size(83, 13);
            this.TBvbX.TabIndex = 30;
            this.TBvbX.Text = "100 bytes";
            // 
            // TBAscent
            // 
            this.TBAscent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBAscent.Location = new System.Drawing.Point(219, 33);
            this.TBAscent.Name = "TBAscent";
            this.TBAscent.ReadOnly = true;
            this.TBAscent.Size = new System.Drawing.Size(83, 13);
            this.TBAscent.TabIndex = 29;
            this.TBAscent.Text = "100 bytes";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SlateGray;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(102, 101);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 2);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // TBTotal
            // 
            this.TBTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBTotal.Location = new System.Drawing.Point(120, 109);
            this.TBTotal.Name = "TBTotal";
            this.TBTotal.ReadOnly = true;
            this.TBTotal.Size = new System.Drawing.Size(83, 13);
            this.TBTotal.TabIndex = 27;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(80, 109);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 13);
            this.label22.TabIndex = 26;
            this.label22.Text = "Total:";
            // 
            // TBvbServerTovbX
            // 
            this.TBvbServerTovbX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBvbServerTovbX.Location = new System.Drawing.Point(120, 82);
            this.TBvbServerTovbX.Name = "TBvbServerTovbX";
            this.TBvbServerTovbX.ReadOnly = true;
            this.TBvbServerTovbX.Size = new System.Drawing.Size(83, 13);
            this.TBvbServerTovbX.TabIndex = 25;
            this.TBvbServerTovbX.Text = "100";
            // 
            // TBvbXTovbServer
            // 
            this.TBvbXTovbServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBvbXTovbServer.Location = new System.Drawing.Point(120, 63);
            this.TBvbXTovbServer.Name = "TBvbXTovbServer";
            this.TBvbXTovbServer.ReadOnly = true;
            this.TBvbXTovbServer.Size = new System.Drawing.Size(83, 13);
            this.TBvbXTovbServer.TabIndex = 24;
            this.TBvbXTovbServer.Text = "100 bytes";
            // 
            // TBvbServerToAscent
            // 
            this.TBvbServerToAscent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBvbServerToAscent.Location = new System.Drawing.Point(120, 38);
            this.TBvbServerToAscent.Name = "TBvbServerToAscent";
            this.TBvbServerToAscent.ReadOnly = true;
            this.TBvbServerToAscent.Size = new System.Drawing.Size(83, 13);
            this.TBvbServerToAscent.TabIndex = 23;
            this.TBvbServerToAscent.Text = "100 bytes";
            // 
            // TBAscentTovbServer
            // 
            this.TBAscentTovbServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TBAscentTovbServer.Location = new System.Drawing.Point(120, 19);
            this.TBAscentTovbServer.Name = "TBAscentTovbServer";
            this.TBAscentTovbServer.ReadOnly = true;
            this.TBAscentTovbServer.Size = new System.Drawing.Size(83, 13);
            this.TBAscentTovbServer.TabIndex = 22;
            this.TBAscentTovbServer.Text = "10Mbytes";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(27, 82);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(87, 13);
            this.label23.TabIndex = 21;
            this.label23.Text = "Remote Comms -> vbX:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(27, 63);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(87, 13);
            this.label21.TabIndex = 19;
            this.label21.Text = "vbX -> Remoe Comms:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(13, 39);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 13);
            this.label20.TabIndex = 18;
            this.label20.Text = "Remote Comms -> Ascent:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(13, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Ascent -> vbServer:";
            // 
            // BtnMeterRefresh
            // 
            this.BtnMeterRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnMeterRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.BtnMeterRefresh.Enabled = false;
            this.BtnMeterRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtnMeterRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnMeterRefresh.Location = new System.Drawing.Point(28, -399);
            this.BtnMeterRefresh.Name = "BtnMeterRefresh";
            this.BtnMeterRefresh.Size = new System.Drawing.Size(100, 23);
            this.BtnMeterRefresh.TabIndex = 16;
            this.BtnMeterRefresh.Text = "Refresh";
            this.BtnMeterRefresh.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.SlateGray;
            this.label1.Location = new System.Drawing.Point(199, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 34);
            this.label1.TabIndex = 31;
            this.label1.Text = "}";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.SlateGray;
            this.label2.Location = new System.Drawing.Point(198, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 32);
            this.label2.TabIndex = 32;
            this.label2.Text = "}";
            // 
            // TrafficControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GBTrafficTitle);
            this.Name = "TrafficControl";
            this.Size = new System.Drawing.Size(306, 135);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TrafficControl_Paint);
            this.GBTrafficTitle.ResumeLayout(false);
            this.GBTrafficTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
