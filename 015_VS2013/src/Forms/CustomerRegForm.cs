/*
 * Sets up a customer registration dialog that keeps a clk string and the XmlIni configuration.
 * When the dialog is built with the three-argument constructor, it also keeps a license customer
 * object. Both constructors build the controls and then preselect the combo box from a
 * configuration attribute. The three-argument constructor also assigns a code-created Cancel
 * button as the form's CancelButton, and qut_click closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LanmeVia.Controls;
using Telveria.Common.Data;
using Telveria.ComInterface;
using Telveria.Common;
using Telveria.Common.INI;
using Telveria.Common.LM;
using Telveria.Protocol.LMWebServiceExchange;
using Telveria.Protocol;

using RensaTra.SecureApplicationIndex;

namespace RensaTra.Forms
{
    public partial class CustomerRegForm : Form
    {
        //current machine clk number
        private string CurrentClk;
        /// <summary>
        /// Set only by the three-argument constructor; it stays null when the two-argument one is
        /// used.
        /// </summary>
        private LicenseCustomerOb currentLicCustomer;
        private XmlIni config;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// constructor for use in mainmenuform 
        /// </summary>
        public CustomerRegForm(string clk, XmlIni config)
        {

            InitializeComponent();
            CurrentClk = clk;

            this.config = config;
            // Attribute "CST07" is read with "3" as the second argument and used as the combo
            // index, so "2" selects the third item. A FormatException for non-numeric text, an
            // ArgumentOutOfRangeException for an index beyond the items, or a
            // NullReferenceException for a null config is swallowed, and the designer's selection
            // stays.
            try
            {
                comboBox1.SelectedIndex = Convert.ToInt32(this.config.GetIniFileAttrValue("CST07", "3"));
            }
            catch
            {

            }
        }

        /// <summary>
        /// constructor for use in loginform
        /// </summary>
        public CustomerRegForm(string clk, XmlIni config,LicenseCustomerOb customerOB)
        {
            InitializeComponent();
            CurrentClk = clk;
   
            // The button is created in code and given DialogResult.Cancel, then assigned as
            // CancelButton; it is not added to the form's Controls here.
            Button button = new Button();
            button.Text = "don't won't";
            button.DialogResult = DialogResult.Cancel;
            this.CancelButton = button;

            currentLicCustomer = customerOB;
            this.config = config;

            // Uses the same index lookup and the same swallowed failures as the first constructor.
            try
            {
                comboBox1.SelectedIndex = Convert.ToInt32(this.config.GetIniFileAttrValue("CST07", "3"));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Designer components are freed only when disposing is true; Form.Dispose then does the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes the form whichever control raised the event; both arguments are ignored.
        /// </summary>
        private void qut_click(object b, EventArgs e)
        {
          this.Close();
        }
    }

}
