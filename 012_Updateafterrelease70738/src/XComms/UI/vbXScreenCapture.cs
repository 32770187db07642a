/*
 * Shows the screen of a connected vbX unit in a resizable window, on demand or refreshed live, and
 * can save it, fetch a configuration dump and show a short status report. Load builds a
 * vbXControler on the shared connection and docks it in the panel, and the toolstrip handlers then
 * steer that controller. A two-second timer calls RefreshScreen only while the live flag is set.
 * If the form was built with termConnectionOnClose, closing it disposes the connection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.Common.UI;
using Telveria.Common.UI.vbX;

namespace Telveria.vbXComms.UI
{
    public class vbXScreenCapture : Form
    {
        private VbDevice[] DEVICES;
        /// <summary>
        /// Folder of the first saved capture; once set, later saves go straight there without a
        /// dialog.
        /// </summary>
        private string strpath;
        private VBPCIF CONNECTION;
        private bool REFRESHTIMER;
        private vbXControler VBXCTRL;
        /// <summary>
        /// Set from termConnectionOnClose; when true, FormClosing disposes CONNECTION.
        /// </summary>
        private bool sactive;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelScreen;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripComboBox comboBoxMode;
        private System.Windows.Forms.ToolStripButton buttonStartLive;
        private System.Windows.Forms.ToolStripButton buttonSaveCapture;
        private System.Windows.Forms.ToolStripButton buttonZoomOut;
        private System.Windows.Forms.ToolStripLabel labelMode;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripButton buttonSizeS;
        private System.Windows.Forms.ToolStripButton buttonSizeM;
        private System.Windows.Forms.ToolStripButton buttonSizeL;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripButton buttonCofDump;
        private System.Windows.Forms.ToolStripButton buttonLogAnalyzer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public vbXScreenCapture(VBPCIF connection, bool termConnectionOnClose)
        {
            this.CONNECTION     = connection;
            this.sactive = termConnectionOnClose;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public vbXScreenCapture() // Do not remove this constructor.
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SuspendFlush()
        {
            // while the size changes, the screen is not refreshed
            bool live = this.REFRESHTIMER;
            this.timerRefresh.Enabled = false;
            this.SuspendLayout();
            this.ResumeLayout(true);
            this.timerRefresh.Enabled = live;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshScreen(vbXControler e)
        {
            // Does nothing without a controller or a live connection. The title then reads, for
            // example, "vbX 1234 (live)" while live mode is on.
            if (e == null || CONNECTION == null || !CONNECTION.isConnected) return;
            e.UpdateScreen();
            this.Text = "vbX " + CONNECTION.ConnectedVB.SN + (this.REFRESHTIMER ? " (live)" : "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void vbXScreenCapture_FormClosing(object e, FormClosingEventArgs o)
        {
            // The timer is stopped before the connection may be disposed, so no later tick reaches
            // it.
            this.timerRefresh.Enabled = false;
            this.REFRESHTIMER = false;
            if (VBXCTRL != null) VBXCTRL.Pause = true;
            if (sactive && CONNECTION != null)
            {
                CONNECTION.Dispose();
                CONNECTION = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void vbXScreenCapture_Load(object e, EventArgs o)
        {
            if (CONNECTION == null) return;
            this.DEVICES = new VbDevice[] { CONNECTION.ConnectedVB as VbDevice };
            this.VBXCTRL = new vbXControler(CONNECTION, true);
            this.VBXCTRL.Dock = DockStyle.Fill;
            this.panelScreen.Controls.Add(this.VBXCTRL);
            // The controller must exist before this line: setting the index raises
            // SelectedIndexChanged, which configures VBXCTRL and would return early if it were
            // still null.
            this.comboBoxMode.SelectedIndex = 0;
            RefreshScreen(this.VBXCTRL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveScreenCapture()
        {
            if (VBXCTRL == null || VBXCTRL.ScreenImage == null) return;
            // First save: the user picks the file and its folder is remembered. Every later save
            // writes vbX_<SN>_<yyyyMMdd_HHmmss>.png into that folder, so two saves within one
            // second get the same name.
            if (strpath == null)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "PNG image|*.png";
                    dialog.FileName = "vbX_" + CONNECTION.ConnectedVB.SN + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png";
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    strpath = System.IO.Path.GetDirectoryName(dialog.FileName);
                    VBXCTRL.ScreenImage.Save(dialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    return;
                }
            }
            VBXCTRL.ScreenImage.Save(System.IO.Path.Combine(strpath, "vbX_" + CONNECTION.ConnectedVB.SN + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".png"), System.Drawing.Imaging.ImageFormat.Png);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSaveCapture_Click(object e, EventArgs o)
        {
            SaveScreenCapture();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timerRefresh_Tick(object e, EventArgs o)
        {
            if (REFRESHTIMER) RefreshScreen(VBXCTRL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void comboBoxMode_SelectedIndexChanged(object e, EventArgs o)
        {
            // 0: the screen with the keypad, 1: the screen alone
            if (VBXCTRL == null) return;
            // Index 0 ("Unit") turns aspect ratio and memory display on; index 1 ("Screen") turns
            // both off.
            VBXCTRL.AspectRatio = this.comboBoxMode.SelectedIndex == 0;
            VBXCTRL.ShowMemory = this.comboBoxMode.SelectedIndex == 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonStartLive_Click(object e, EventArgs o)
        {
            // Toggles live mode. The button's check mark, the timer and the controller's Pause
            // flag all follow the new state, and one refresh runs at once.
            REFRESHTIMER = !REFRESHTIMER;
            this.buttonStartLive.Checked = REFRESHTIMER;
            this.timerRefresh.Enabled = REFRESHTIMER;
            if (VBXCTRL != null) VBXCTRL.Pause = !REFRESHTIMER;
            RefreshScreen(VBXCTRL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSizeS_Click(object e, EventArgs o)
        {
            SuspendFlush();
            // The strip's height is added so the panel below it gets the stated size. With a
            // 25-pixel strip, M gives a 320 by 601 client area, the form's starting size.
            this.ClientSize = new System.Drawing.Size(240, 400 + toolStripMain.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSizeM_Click(object e, EventArgs o)
        {
            SuspendFlush();
            this.ClientSize = new System.Drawing.Size(320, 576 + toolStripMain.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSizeL_Click(object e, EventArgs o)
        {
            SuspendFlush();
            this.ClientSize = new System.Drawing.Size(480, 864 + toolStripMain.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCofDump_Click(object e, EventArgs o)
        {
            // the configuration dump: all the data the unit holds, as a zip file
            byte[] dump = CONNECTION.GetStatData();
            // A null result means the unit returned nothing; LastError is shown instead.
            // Cancelling the dialog discards the dump.
            if (dump == null)
            {
                FormMessage.Show("vbX", CONNECTION.LastError);
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Zip file|*.zip";
                dialog.FileName = "vbX_" + CONNECTION.ConnectedVB.SN + "_dump.zip";
                if (dialog.ShowDialog(this) == DialogResult.OK) System.IO.File.WriteAllBytes(dialog.FileName, dump);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonLogAnalyzer_Click(object e, EventArgs o)
        {
            // what the unit reports about its screen and memory
            vbXMemory memory = VBXCTRL.Memory;
            // Integer division by 1024, so 3,145,728 is shown as 3072 kB.
            FormMessage.Show("vbX " + CONNECTION.ConnectedVB.SN, "Screen: " + VBPCEngine.GetPageIdentifier(CONNECTION)
                + "\nMemory: " + memory.PhysicalAvailable / 1024 + " of " + memory.PhysicalTotal / 1024 + " kB free, load " + memory.MemoryLoad + " %");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns timerRefresh, so the timer is disposed here too.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Zoom button is wired to the same handler as S.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelScreen = new System.Windows.Forms.Panel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.labelMode = new System.Windows.Forms.ToolStripLabel();
            this.comboBoxMode = new System.Windows.Forms.ToolStripComboBox();
            this.buttonStartLive = new System.Windows.Forms.ToolStripButton();
            this.buttonSaveCapture = new System.Windows.Forms.ToolStripButton();
            this.buttonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSizeS = new System.Windows.Forms.ToolStripButton();
            this.buttonSizeM = new System.Windows.Forms.ToolStripButton();
            this.buttonSizeL = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCofDump = new System.Windows.Forms.ToolStripButton();
            this.buttonLogAnalyzer = new System.Windows.Forms.ToolStripButton();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStripMain
            //
            this.labelMode.Text = "Mode";
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Items.AddRange(new object[] { "Unit", "Screen" });
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            this.buttonStartLive.CheckOnClick = false;
            this.buttonStartLive.Name = "buttonStartLive";
            this.buttonStartLive.Text = "Live";
            this.buttonStartLive.Click += new System.EventHandler(this.buttonStartLive_Click);
            this.buttonSaveCapture.Name = "buttonSaveCapture";
            this.buttonSaveCapture.Text = "Save";
            this.buttonSaveCapture.Click += new System.EventHandler(this.buttonSaveCapture_Click);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Text = "Zoom";
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonSizeS_Click);
            this.buttonSizeS.Name = "buttonSizeS";
            this.buttonSizeS.Text = "S";
            this.buttonSizeS.Click += new System.EventHandler(this.buttonSizeS_Click);
            this.buttonSizeM.Name = "buttonSizeM";
            this.buttonSizeM.Text = "M";
            this.buttonSizeM.Click += new System.EventHandler(this.buttonSizeM_Click);
            this.buttonSizeL.Name = "buttonSizeL";
            this.buttonSizeL.Text = "L";
            this.buttonSizeL.Click += new System.EventHandler(this.buttonSizeL_Click);
            this.buttonCofDump.Name = "buttonCofDump";
            this.buttonCofDump.Text = "Conf dump";
            this.buttonCofDump.Click += new System.EventHandler(this.buttonCofDump_Click);
            this.buttonLogAnalyzer.Name = "buttonLogAnalyzer";
            this.buttonLogAnalyzer.Text = "Log";
            this.buttonLogAnalyzer.Click += new System.EventHandler(this.buttonLogAnalyzer_Click);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.labelMode, this.comboBoxMode, this.buttonStartLive, this.buttonSaveCapture, this.buttonZoomOut, this.separator1,
                this.buttonSizeS, this.buttonSizeM, this.buttonSizeL, this.separator2, this.buttonCofDump, this.buttonLogAnalyzer });
            this.toolStripMain.Name = "toolStripMain";
            // Mode, Live and Save stay on the strip at any width; the others overflow as needed
            this.labelMode.Overflow = this.comboBoxMode.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.buttonStartLive.Overflow = this.buttonSaveCapture.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            //
            // panelScreen
            //
            this.panelScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScreen.Name = "panelScreen";
            //
            // timerRefresh
            //
            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            //
            // vbXScreenCapture
            //
            this.ClientSize = new System.Drawing.Size(320, 601);
            this.Controls.Add(this.panelScreen);
            this.Controls.Add(this.toolStripMain);
            this.Name = "vbXScreenCapture";
            this.Text = "vbX Screen Capture";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vbXScreenCapture_FormClosing);
            this.Load += new System.EventHandler(this.vbXScreenCapture_Load);
            this.toolStripMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
