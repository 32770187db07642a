/*
 * A modal dialog collects a site, a folder and a machine name for a new machine. The constructor
 * stores the site, builds the controls, then fills the site box with that single site and the
 * folder box with the site's profiles, preselecting the folder passed in. Apply closes with OK
 * only when a folder is selected and the trimmed name is not empty; the caller then reads
 * NewMachine, which builds its result from the current selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Telveria.Ascent.DAL;
using Telveria.Common.Language;
using System.Linq;

namespace Telveria.MasterEntity.UI
{
    /// <summary>
    /// Summary description for FormNewMachine.
    /// </summary>
    public class FormNewMachine : System.Windows.Forms.Form
    {
        private SITE _Site;
        /// <summary>
        /// Copy of the site's profiles in the same order as the CBFolder items, so a SelectedIndex
        /// maps straight back to a profile.
        /// </summary>
        private List<VBPROFILE> _FolderList;

        private IContainer components;
        private Label label1;
        private TextBox TBMachineName;
        private Button BtnCancel;
        private Button BtnApply;
        private Label label3;
        private Label label4;
        private ComboBox CBFolder;
        private ComboBox CBSite;

        public FormNewMachine(SITE site, VBPROFILE folder)

        {
            _Site = site;
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            InitializeComponent();

            Setup(folder);

        }

        private void Setup(VBPROFILE folder)
        {
            CBSite.Items.Clear();
            CBSite.Items.Add(_Site.SITE_NAME);
            CBSite.SelectedIndex = 0;
            _FolderList = _Site.VBPROFILE.ToList<VBPROFILE>();

            int i;
            int cnt = _FolderList.Count;
            // j stays -1 when the given folder is null or not among the site's profiles, leaving
            // no folder selected so Apply asks for one.
            int j = -1;
            CBFolder.Items.Clear();
            for (i = 0; i < cnt; i++)
            {
                CBFolder.Items.Add(_FolderList[i].NAME);
                if (_FolderList[i] == folder)
                    j = i;
            }

            if (j != -1)
                CBFolder.SelectedIndex = j;
        }

        public NewMachine NewMachine
        {
            get
            {
                // Read only after the dialog closed with OK, since SelectedIndex must point at a
                // real folder.
                return new NewMachine
                              {
                                  Site = _Site, Folder = _FolderList[CBFolder.SelectedIndex],
                                  MachineName = TBMachineName.Text.Trim()
                              };
            }
        }

        private void BtnApply_Click(object sender, System.EventArgs e)
        {
            // The folder is checked first, so with both missing only the folder message shows.
            if (CBFolder.SelectedIndex >= 0)
                if (TBMachineName.Text.Trim().Length > 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(this, "Please enter a machine name");
                }
            else
            {
                MessageBox.Show(this, "Please select a folder");
            }
        }

        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FormNewMachine));
            this.label1 = new System.Windows.Forms.Label();
            this.TBMachineName = new System.Windows.Forms.TextBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnApply = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CBFolder = new System.Windows.Forms.ComboBox();
            this.CBSite = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // TBMachineName
            // 
            resources.ApplyResources(this.TBMachineName, "TBMachineName");
            this.TBMachineName.Name = "TBMachineName";
            // 
            // BtnCancel
            // 
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnApply
            // 
            resources.ApplyResources(this.BtnApply, "BtnApply");
            this.BtnApply.Name = "BtnApply";
            this.BtnApply.UseVisualStyleBackColor = true;
            this.BtnApply.Click += new System.EventHandler(this.BtnApply_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // CBFolder
            // 
            resources.ApplyResources(this.CBFolder, "CBFolder");
            this.CBFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFolder.FormattingEnabled = true;
            this.CBFolder.Name = "CBFolder";
            // 
            // CBSite
            // 
            resources.ApplyResources(this.CBSite, "CBSite");
            this.CBSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBSite.FormattingEnabled = true;
            this.CBSite.Name = "CBSite";
            // 
            // FormNewMachine
            // 
            this.AcceptButton = this.BtnApply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CBSite);
            this.Controls.Add(this.CBFolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BtnApply);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.TBMachineName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormNewMachine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
