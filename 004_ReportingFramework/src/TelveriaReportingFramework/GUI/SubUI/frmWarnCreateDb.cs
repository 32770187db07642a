/*
 * Notice dialog built in code. The caller passes the path of the new database to setPath and then
 * shows the form. Its single OK button closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telveria.ReportingFramework.GUI.SubUI
{
    /// <summary>
    /// Tells the user that no report database was found and a new empty one was created.
    /// </summary>
    internal class frmWarnCreateDb : Form
    {
        private Label lblMessage;
        private Button btnOK;

        public frmWarnCreateDb()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();

            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Location = new Point(12, 12);
            // The label is 60 pixels tall so a long path can wrap onto further lines below the
            // first sentence.
            this.lblMessage.Size = new Size(416, 60);

            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(353, 80);
            this.btnOK.Size = new Size(75, 23);

            this.Text = "Report Database";
            this.Name = "frmWarnCreateDb";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(440, 115);
            this.AcceptButton = this.btnOK;
            this.Controls.AddRange(new Control[] { this.lblMessage, this.btnOK });
        }

        /// <summary>
        /// The label stays empty until this is called. The "\n" puts the path on its own line under
        /// the sentence.
        /// </summary>
        internal void setPath(string path)
        {
            lblMessage.Text = String.Format("No report database was found, so a new empty one has been created at:\n{0}", path);
        }
    }
}
