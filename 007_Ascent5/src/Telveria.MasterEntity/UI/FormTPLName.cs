/*
 * Modal dialog that asks for a template name and closes with OK only when the trimmed name is not
 * empty; the Cancel button or Escape closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using Telveria.Common.Language;

namespace Telveria.MasterEntity.UI
{
    /// <summary>
    /// Asks for the name under which a machine is set as a template (AscentMasterEntityIF.SetTemplate).
    /// </summary>
    public class FormTPLName : Form
    {
        private Label label1;
        private TextBox TBTplName;
        private Button BtnOK;
        private Button BtnCancel;

        public FormTPLName()
        {
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            InitializeComponent();
        }

        /// <summary>
        /// The template name entered
        /// </summary>
        public string TplName
        {
            // Surrounding blanks are removed, so "  Pump  " gives "Pump" and blanks alone give an
            // empty name.
            get { return TBTplName.Text.Trim(); }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Enter also lands here because BtnOK is the AcceptButton; an empty name keeps the
            // dialog open.
            if (TplName.Length > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(this, "Please enter a template name");
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.TBTplName = new TextBox();
            this.BtnOK = new Button();
            this.BtnCancel = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Template Name:";

            this.TBTplName.Location = new System.Drawing.Point(110, 12);
            this.TBTplName.Name = "TBTplName";
            this.TBTplName.Size = new System.Drawing.Size(220, 20);
            this.TBTplName.TabIndex = 0;

            this.BtnOK.Location = new System.Drawing.Point(174, 45);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);

            this.BtnCancel.Location = new System.Drawing.Point(255, 45);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);

            this.AcceptButton = this.BtnOK;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(342, 80);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TBTplName);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormTPLName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set as Template";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
