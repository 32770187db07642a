/*
 * Parses the report XML and mirrors it into a fully expanded tree view. BuildNode recurses over
 * element children: an element whose first child is an element becomes a subtree, and any other
 * element becomes a leaf reading "Name: text". Name and Status leaves are also appended to their
 * parent's label.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Telveria.Common.Language;

namespace Telveria.MasterEntity.UI
{
    /// <summary>
    /// Shows the report of a template merge (MasterEntityAPI.MasterReportCollection) as a tree:
    /// each entity the template adds, merges, deletes or leaves redundant, with its name and status.
    /// </summary>
    public class FormXMLReport : Form
    {
        private TreeView TVReport;
        private Button BtnClose;

        public FormXMLReport(string xml)
        {
            AlignLanguage.DotNetUIToDelphiWin32HostAppUI(true);

            InitializeComponent();

            XmlDocument document = new XmlDocument();
            // LoadXml throws XmlException on malformed text, so the form cannot be constructed
            // from it.
            document.LoadXml(xml);

            // BeginUpdate and EndUpdate keep the tree from repainting while nodes are added and
            // expanded.
            TVReport.BeginUpdate();
            TVReport.Nodes.Add(BuildNode(document.DocumentElement));
            TVReport.ExpandAll();
            TVReport.EndUpdate();
        }

        private TreeNode BuildNode(XmlElement element)
        {
            TreeNode node = new TreeNode(element.Name);
            string name = null;
            string status = null;

            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement childElement = child as XmlElement;
                if (childElement == null)
                    continue;

                // An element that starts with text, or has no children, becomes a leaf whose text
                // is its whole InnerText, including any nested elements' text.
                if (childElement.HasChildNodes && childElement.FirstChild is XmlElement)
                    node.Nodes.Add(BuildNode(childElement));
                else
                {
                    node.Nodes.Add(childElement.Name + ": " + childElement.InnerText);
                    if (childElement.Name == "Name")
                        name = childElement.InnerText;
                    else if (childElement.Name == "Status")
                        status = childElement.InnerText;
                }
            }

            // For example, <Entity><Name>Pump</Name><Status>Added</Status></Entity> is labelled
            // "Entity - Pump [Added]" and keeps both leaves below it.
            if (name != null)
                node.Text += " - " + name;
            if (status != null)
                node.Text += " [" + status + "]";
            return node;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.TVReport = new TreeView();
            this.BtnClose = new Button();
            this.SuspendLayout();

            this.TVReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TVReport.Location = new System.Drawing.Point(12, 12);
            this.TVReport.Name = "TVReport";
            this.TVReport.Size = new System.Drawing.Size(560, 400);
            this.TVReport.TabIndex = 0;

            this.BtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnClose.Location = new System.Drawing.Point(497, 420);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);

            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(584, 455);
            this.Controls.Add(this.TVReport);
            this.Controls.Add(this.BtnClose);
            this.Name = "FormXMLReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Template Preview";
            this.ResumeLayout(false);
        }
    }
}
