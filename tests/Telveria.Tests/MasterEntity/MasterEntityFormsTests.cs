using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Telveria.MasterEntity;
using Telveria.MasterEntity.UI;
using Telveria.Tests.OPC;
using Xunit;

namespace Telveria.Tests.MasterEntity
{
    /// <summary>007's COM class MasterEntity as the Ascent host calls it (apps/AscentHost), its import form
    /// and error dialog, answered as the user would.</summary>
    public class MasterEntityFormsTests
    {
        static MasterEntityFormsTests()
        {
            // the class logs into Ascent's working directory, which Ascent's setup names in the registry
            // (WinRegistry.Get makes the key, empty, when another class read it first)
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Telveria\Ascent");
            if (key == null || key.GetValue("") == null)
            {
                string folder = Path.Combine(Path.GetTempPath(), "telveria-ascent");
                Directory.CreateDirectory(folder);
                Registry.LocalMachine.CreateSubKey(@"Software\Telveria\Ascent").SetValue("", folder);
            }
        }

        private static DataGridView Grid(Form form)
        {
            return Dialogs.Control<DataGridView>(form, "DGVMachineSelection");
        }

        private static DataGridViewRow Row(Form form, string text)
        {
            return Grid(form).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == text);
        }

        // the user clicks the check box of a row
        private static void Tick(Form form, DataGridViewRow row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid(form), new object[] { new DataGridViewCellEventArgs(1, row.Index) });
        }

        private static void Click(Form form, string button)
        {
            form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, button).PerformClick);
        }

        // whether a part of a control shows whole: inside the client area of the control and of each parent
        internal static bool Shows(Control control, Rectangle part)
        {
            Rectangle screen = control.RectangleToScreen(part);
            for (Control c = control; c != null; c = c.Parent)
                if (!c.RectangleToScreen(c.ClientRectangle).Contains(screen))
                    return false;
            return true;
        }

        // the control a click at a point of the screen lands on
        internal static Control At(Control control, Point screen)
        {
            Control child = control.GetChildAtPoint(control.PointToClient(screen), GetChildAtPointSkip.Invisible);
            return child == null ? control : At(child, screen);
        }

        // the visible controls that don't show whole or that a click on their middle doesn't reach
        internal static string Unreachable(Form form)
        {
            return string.Join(",", All(form).Where(c => c.Visible && (!Shows(c, c.ClientRectangle)
                || !All(c).Contains(At(form, c.PointToScreen(new Point(c.ClientSize.Width / 2, c.ClientSize.Height / 2)))))).Select(c => c.Name));
        }

        private static IEnumerable<Control> All(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }

        [Fact]
        public void Host_sets_exports_imports_and_frees_a_template()
        {
            string path = TemplateData.Create("mecom");
            string connection = TemplateData.HostConnection(path);
            string vbt = Path.Combine(ProgramRunner.TempFolder("mecom"), "pump.vbt");
            List<string> messages = new List<string>();
            string output = null, site = null;
            Form import = null;
            Dialogs.Run(() => output = ProgramRunner.Host("MasterEntity", "Version", "--", "SetTemplate", connection, "1", "100", "100",
                "--", "ExportTemplate", connection, vbt, "1", "100", "100", "--", "ImportTemplateMachine", connection, vbt, "1", "100", "101",
                "--", "FreeTemplate", connection, "1", "100", "100", "--", "ImportTemplateSite", connection, vbt, "1"), form =>
            {
                if (Dialogs.IsMessageBox(form))
                {
                    messages.Add(Dialogs.MessageText(form));
                    form.Close();
                    // applied: the user closes the import form
                    if (import != null)
                        import.BeginInvoke((MethodInvoker)import.Close);
                    import = null;
                    return true;
                }
                if (form is FormTPLName)
                {
                    Dialogs.Control<TextBox>(form, "TBTplName").Text = "Pumps";
                    Click(form, "BtnOK");
                    return true;
                }
                if (form is FormImportTemplate && messages.Count < 4)
                {
                    // the machine the template is imported into comes ticked
                    if (!Dialogs.Control<Button>(form, "BtnApply").Enabled || !(bool)Row(form, "Fan").Cells[1].Value)
                        return false;
                    import = form;
                    Click(form, "BtnApply");
                    return true;
                }
                if (form is FormImportTemplate)
                {
                    // imported into the site: its folders and machines, none ticked
                    site = string.Join("|", Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "" + r.Cells[2].Value));
                    Click(form, "BtnCancel");
                    return true;
                }
                return false;
            }, 120000);

            Assert.Matches(@"Version returned \d+\.\d+\.\d+", output);
            Assert.Equal(new[] { "Machine set as template.", "Template File has been exported.", "Template applied successfully\r\n",
                "Template status has been removed for this machine." }, messages);
            Assert.Contains("ExportTemplate returned True\n", output);
            Assert.Contains("FreeTemplate returned True\n", output);
            Assert.True(File.Exists(vbt));
            Assert.Equal("Site: Plant|   Hall|Pump|Fan [C]", site);
            Assert.Equal(1, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM POINT WHERE MACHINE_NUMBER = 101 AND NAME = 'DE'")));
            Assert.Equal("Pumps", TemplateData.Scalar(path, "SELECT MASTER_NAME FROM MACHINE WHERE MACHINE_NUMBER = 101"));
            Assert.Null(TemplateData.Scalar(path, "SELECT MASTER_ID FROM MACHINE WHERE MACHINE_NUMBER = 100"));
        }

        // the folder's machines in the grid, a preview of what the template does, a new child machine,
        // the template applied, the selection cleared and the children selected again
        [Fact]
        public void Import_form_previews_adds_a_machine_applies_and_selects_the_children()
        {
            string path = TemplateData.Create("meimport");
            string connection = TemplateData.HostConnection(path);
            MasterEntityAPI api = new MasterEntityAPI(connection);
            string masterID = api.MasterSlaveSet("MACHINE|1|100|100", MEMasterSlaveType.Master);
            api.XMLAddMaster(new MEMasterSlaveInformation { GUID = masterID, MasterName = "Pumps" });
            string vbt = Path.Combine(ProgramRunner.TempFolder("meimport"), "pump.vbt");
            Assert.True(api.CvtToFile(vbt, api.MasterGet(masterID)), api.LastErrorString());

            int step = 0;
            string grid = null, preview = null, folder = null, applied = null, cleared = null, children = null;
            Func<Form, string> rows = form => string.Join("|", Grid(form).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "," + r.Cells[1].Value + "," + r.Cells[2].Value + "," + r.Cells[3].Value));
            Dialogs.Run(() => ProgramRunner.Host("MasterEntity", "ImportTemplateFolder", connection, vbt, "1", "100"), form =>
            {
                if (form is FormImportTemplate)
                {
                    switch (step)
                    {
                        case 0:
                            grid = rows(form);
                            Tick(form, Row(form, "Fan"));
                            Click(form, "BtnPreview");
                            step = 1;
                            break;
                        case 2:
                            Click(form, "BtnNewMachine");
                            step = 3;
                            break;
                        case 4:
                            if (!Grid(form).Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[2].Value == "Blower [NEW]"))
                                break;
                            Click(form, "BtnApply");
                            step = 5;
                            break;
                        case 6:
                            applied = rows(form);
                            Dialogs.Control<Button>(form, "BtnClearSelection").PerformClick();
                            cleared = rows(form) + " apply " + Dialogs.Control<Button>(form, "BtnApply").Enabled;
                            Dialogs.Control<Button>(form, "BtnSelectChildren").PerformClick();
                            children = rows(form);
                            Click(form, "BtnCancel");
                            return true;
                    }
                    return false;
                }
                if (form is FormXMLReport)
                {
                    preview = string.Join("|", Dialogs.Control<TreeView>(form, "TVReport").Nodes.Cast<TreeNode>().SelectMany(Nodes).Select(n => n.Text));
                    Click(form, "BtnClose");
                    step = 2;
                    return true;
                }
                if (form is FormNewMachine)
                {
                    folder = (string)Dialogs.Control<ComboBox>(form, "CBFolder").SelectedItem;
                    Dialogs.Control<TextBox>(form, "TBMachineName").Text = "Blower";
                    Click(form, "BtnApply");
                    step = 4;
                    return true;
                }
                if (Dialogs.IsMessageBox(form))
                {
                    Assert.Equal("Template applied successfully\r\n", Dialogs.MessageText(form));
                    form.Close();
                    step = 6;
                    return true;
                }
                return false;
            }, 120000);

            Assert.Equal("Site: Plant,,,|   Hall,,,|,False,Pump [T],Pumps|,False,Fan,", grid);
            Assert.Contains("MACHINE - Pump [Merged]", preview);
            Assert.Contains("POINT - DE [Add]", preview);
            Assert.Equal("Hall", folder);
            // the new machine has no place (SEQ_NO) yet: it comes first
            Assert.Equal("Site: Plant,,,|   Hall,,,|,True,Blower [C],Pumps|,False,Pump [T],Pumps|,True,Fan [C],Pumps", applied);
            Assert.Equal("Site: Plant,,,|   Hall,,,|,False,Blower [C],Pumps|,False,Pump [T],Pumps|,False,Fan [C],Pumps apply False", cleared);
            Assert.Equal(applied, children);
            Assert.Equal(2, Convert.ToInt32(TemplateData.Scalar(path, "SELECT COUNT(*) FROM POINT WHERE MACHINE_NUMBER <> 100 AND NAME = 'DE'")));
        }

        private static IEnumerable<TreeNode> Nodes(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Nodes));
        }

        [Fact]
        public void Error_dialog_shows_the_messages_and_toggles_the_details()
        {
            MEErrorInformation[] errors =
            {
                new MEErrorInformation { Code = MEErrorType.InvalidChild, User = "Failed to locate Child", DetailInfo = "child-1" },
                new MEErrorInformation { Code = MEErrorType.VersionMissmatch, User = "Unsupported Template Version", DetailInfo = "2" }
            };
            List<string> states = new List<string>();
            string whole = null;
            DialogResult result = DialogResult.None;
            Dialogs.Run(() =>
            {
                using (FormMasterError form = new FormMasterError(errors))
                    result = form.ShowDialog();
            }, form =>
            {
                Button details = Dialogs.Control<Button>(form, "BtnDetails");
                TextBox text = Dialogs.Control<TextBox>(form, "TBDetails");
                Button ok = Dialogs.Control<Button>(form, "BtnOK");
                Label message = Dialogs.Control<Label>(form, "LErrorMessage");
                // it opens whole: both buttons and every line of the message
                whole = Shows(details, details.ClientRectangle) + " " + Shows(ok, ok.ClientRectangle) + " "
                    + Shows(message, new Rectangle(Point.Empty, TextRenderer.MeasureText(message.Text, message.Font)));
                states.Add(message.Text);
                states.Add(details.Text + " " + text.Visible);
                details.PerformClick();
                states.Add(details.Text + " " + text.Visible + " " + text.Text.Replace("\r", ""));
                details.PerformClick();
                states.Add(details.Text + " " + text.Visible);
                Click(form, "BtnOK");
                return true;
            });

            Assert.Equal("True True True", whole);
            Assert.Equal("Failed to locate Child\r\nUnsupported Template Version", states[0]);
            Assert.Equal("Show Details False", states[1]);
            Assert.StartsWith("Hide Details True InvalidChild\nFailed to locate Child\nchild-1\n----", states[2]);
            Assert.Contains("VersionMissmatch\nUnsupported Template Version\n2", states[2]);
            Assert.Equal("Show Details False", states[3]);
            Assert.Equal(DialogResult.OK, result);
        }
    }
}
