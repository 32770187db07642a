using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Telveria.ReportingFramework.GUI
{
    /// <summary>
    /// About box of the Advanced Reporter: product, version and copyright of the library.
    /// </summary>
    internal class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            object[] copyright = assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

            Label lblProduct = new Label();
            lblProduct.Name = "lblProduct";
            lblProduct.Text = "Telveria Advanced Reporter";
            lblProduct.Location = new Point(12, 12);
            lblProduct.Size = new Size(300, 20);

            Label lblVersion = new Label();
            lblVersion.Name = "lblVersion";
            lblVersion.Text = String.Format("Version {0}", assembly.GetName().Version);
            lblVersion.Location = new Point(12, 36);
            lblVersion.Size = new Size(300, 20);

            Label lblCopyright = new Label();
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Text = copyright.Length > 0 ? ((AssemblyCopyrightAttribute)copyright[0]).Copyright : String.Empty;
            lblCopyright.Location = new Point(12, 60);
            lblCopyright.Size = new Size(300, 20);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(237, 92);
            btnOK.Size = new Size(75, 23);

            this.Text = "About";
            this.Name = "AboutBox1";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(324, 127);
            // OK is both the Accept and the Cancel button, so Enter and Esc both close the dialog
            // with DialogResult.OK.
            this.AcceptButton = btnOK;
            this.CancelButton = btnOK;
            this.Controls.AddRange(new Control[] { lblProduct, lblVersion, lblCopyright, btnOK });
        }
    }
}
