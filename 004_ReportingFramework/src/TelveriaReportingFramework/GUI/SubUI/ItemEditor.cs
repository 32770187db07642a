/*
 * Dialog for editing a list of strings. The caller sets Description and Items before showing it
 * and reads Items after it closes. Reading Items builds a new StringCollection from the list box.
 * Clicking an entry copies it into the text box, where it can be edited and written back with
 * Replace or added as a new entry with Add. Remove deletes the selected entry.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Telveria.ReportingFramework.GUI.SubUI
{
    /// <summary>
    /// Edits a list of texts (the faults or analysts the machine report editor offers): add,
    /// replace and remove entries.
    /// </summary>
    internal class ItemEditor : Form
    {
        private Label lblDescription;
        private ListBox lbItems;
        private TextBox txtItem;
        private Button btnAdd;
        private Button btnReplace;
        private Button btnRemove;
        private Button btnOK;
        private Button btnCancel;

        public ItemEditor()
        {
            InitializeComponent();
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        public StringCollection Items
        {
            get
            {
                StringCollection items = new StringCollection();
                // Each list box entry is turned back into text, so callers get a fresh collection
                // that the list box does not share.
                foreach (object item in lbItems.Items)
                    items.Add(Convert.ToString(item));
                return items;
            }
            set
            {
                lbItems.Items.Clear();
                // Assigning null just leaves the list empty.
                if (value != null)
                    foreach (string item in value)
                        lbItems.Items.Add(item);
            }
        }

        private void lbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection clears, for example after Remove, and the
            // text box then keeps its last text.
            if (lbItems.SelectedIndex >= 0)
                txtItem.Text = Convert.ToString(lbItems.SelectedItem);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string item = txtItem.Text.Trim();
            // Text is trimmed and blank text is ignored. Contains compares strings
            // case-sensitively, so an exact duplicate is rejected but one differing only in case
            // is added. Selecting the new entry fires SelectedIndexChanged, which copies it back
            // into the text box.
            if (item.Length > 0 && !lbItems.Items.Contains(item))
                lbItems.SelectedIndex = lbItems.Items.Add(item);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            string item = txtItem.Text.Trim();
            // Needs both a selected entry and non-blank trimmed text, otherwise nothing changes.
            if (lbItems.SelectedIndex >= 0 && item.Length > 0)
                lbItems.Items[lbItems.SelectedIndex] = item;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lbItems.SelectedIndex >= 0)
                lbItems.Items.RemoveAt(lbItems.SelectedIndex);
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lbItems = new ListBox();
            this.txtItem = new TextBox();
            this.btnAdd = new Button();
            this.btnReplace = new Button();
            this.btnRemove = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Location = new Point(12, 9);
            this.lblDescription.Size = new Size(360, 20);

            this.lbItems.Name = "lbItems";
            this.lbItems.Location = new Point(12, 32);
            this.lbItems.Size = new Size(270, 200);
            this.lbItems.SelectedIndexChanged += new EventHandler(this.lbItems_SelectedIndexChanged);

            this.txtItem.Name = "txtItem";
            this.txtItem.Location = new Point(12, 240);
            this.txtItem.Size = new Size(270, 20);

            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Location = new Point(297, 238);
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);

            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Text = "Replace";
            this.btnReplace.Location = new Point(297, 32);
            this.btnReplace.Size = new Size(75, 23);
            this.btnReplace.Click += new EventHandler(this.btnReplace_Click);

            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.Location = new Point(297, 61);
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);

            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(216, 276);
            this.btnOK.Size = new Size(75, 23);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 276);
            this.btnCancel.Size = new Size(75, 23);

            this.Text = "Item Editor";
            this.Name = "ItemEditor";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(384, 311);
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { this.lblDescription, this.lbItems, this.txtItem, this.btnAdd,
                this.btnReplace, this.btnRemove, this.btnOK, this.btnCancel });
        }
    }
}
