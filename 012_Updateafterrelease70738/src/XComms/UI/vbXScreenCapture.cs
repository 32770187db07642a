using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telveria.Protocol.VBPC;
using Telveria.Protocol.VBPC.Network;
using Telveria.Common.UI.vbX;

namespace Telveria.vbXComms.UI
{
    public class vbXScreenCapture : Form
    {
        private VbDevice[] DEVICES;
        private string strpath;
        private VBPCIF CONNECTION;
        private bool REFRESHTIMER;
        private vbXControler VBXCTRL;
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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshScreen(vbXControler e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void vbXScreenCapture_FormClosing(object e, FormClosingEventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void vbXScreenCapture_Load(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveScreenCapture()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSaveCapture_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timerRefresh_Tick(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void comboBoxMode_SelectedIndexChanged(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonStartLive_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSizeS_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSizeM_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonSizeL_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCofDump_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonLogAnalyzer_Click(object e, EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
