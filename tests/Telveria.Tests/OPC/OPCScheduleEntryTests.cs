using System;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using OPCDA.NET;
using Telveria.OPCClient.ComIF;
using Xunit;

namespace Telveria.Tests.OPC
{
    // 002's OPCClientIF: the schedule-entry dialog over the OPC stand-in, on an Ascent database
    public class OPCScheduleEntryTests
    {
        private const string Server = "Sim.ScheduleEntry.1";

        private static string NewDatabase(string name, int masterSlave)
        {
            OpcItemStore.SetItem(Server, "Line1.Flow", 12.5, 192);
            OpcItemStore.SetItem(Server, "Line1.State", "running", 192);
            string path = TestDatabase.Create(name);
            TestDatabase.Execute(path, "INSERT INTO MEAS_LOCATION (MEAS_LOC_SITE, MEAS_LOC_ID, MASTER_SLAVE_TYPE) VALUES (7, 11, " + masterSlave + ");"
                + "INSERT INTO SENSOR (SENSOR_SITE, SENSOR_DB, SENSOR_ID, SENSOR_TYPE, NAME, SENSOR_OPC) VALUES (1, 1, 1, 0, 'Flow meter', 'T');");
            return path;
        }

        private static object[] Row(string path, string sql)
        {
            using (FbConnection connection = new FbConnection(TestDatabase.ConnectionString(path)))
            {
                connection.Open();
                using (FbCommand command = new FbCommand(sql, connection))
                using (FbDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    return row;
                }
            }
        }

        private static void SelectItem(Form form, string itemId)
        {
            TreeView tree = Dialogs.Control<TreeView>(form, "tvServerItems");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(Leaves).Single(n => (string)n.Tag == itemId);
        }

        private static TreeNode[] Leaves(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Leaves)).ToArray();
        }

        [Fact]
        public void Add_lists_servers_and_items_refuses_a_text_item_and_inserts_the_numeric_one()
        {
            string path = NewDatabase("opcadd", 1);
            string refused = null, result = null;
            int step = 0;
            OPCClientIF client = new OPCClientIF();
            Dialogs.Run(() => result = client.AddOPCScheduleEntry(TestDatabase.ConnectionString(path) + ";", 7, 11), form =>
            {
                if (Dialogs.IsMessageBox(form))
                {
                    refused = Dialogs.MessageText(form);
                    form.Close();
                    step = 2;
                    return true;
                }
                if (step == 0)
                {
                    Dialogs.Control<ComboBox>(form, "CBOPCServers").SelectedItem = Server;
                    SelectItem(form, "Line1.State");
                    Dialogs.Control<TextBox>(form, "TBDescription").Text = "Line 1 flow";
                    form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnOK").PerformClick);
                    step = 1;
                }
                if (step != 2)
                    return false;
                SelectItem(form, "Line1.Flow");
                Dialogs.Control<CheckBox>(form, "CkIsProcessVariable").Checked = true;
                form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnOK").PerformClick);
                return true;
            });

            Assert.Contains("Only integer and floating point numbers", refused);
            Assert.EndsWith("|" + Server + "|Line1.Flow", result);
            object[] entry = Row(path, "SELECT SE_TYPE, OPC_ID, DESCRIPTION, MASTER_SLAVE_TYPE, IS_PROCESS_VARIABLE, SE_ACTIVE, NUMDATA_EU_TYPE_CODE FROM SCHEDULE_ENTRY WHERE MEAS_LOC_SITE = 7 AND MEAS_LOC_ID = 11");
            Assert.Equal(new object[] { 10, result, "Line 1 flow", 1, "T", "F" }, entry.Take(6).ToArray());
            Assert.Equal(Row(path, "SELECT EU_TYPE_CODE FROM ENG_UNIT_TYPE WHERE NAME = 'OPC No Units'")[0], entry[6]);
        }

        [Fact]
        public void Edit_updates_an_OPC_entry_and_refuses_others()
        {
            string path = NewDatabase("opcedit", 2);
            TestDatabase.Execute(path, "INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, SE_TYPE, DESCRIPTION, OPC_ID, MASTER_SLAVE_TYPE) VALUES (7, 11, 1, 10, 'Flow', 'localhost|" + Server + "|Line1.Flow', 2);"
                + "INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, SE_TYPE, DESCRIPTION) VALUES (7, 11, 2, 2, 'Keypad');");
            string title = null, selected = null, result = null;
            OPCClientIF client = new OPCClientIF();
            Dialogs.Run(() => result = client.EditOPCScheduleEntry(TestDatabase.ConnectionString(path) + ";", 7, 11, 1), form =>
            {
                TreeView tree = form.GetType().Name == "OPCScheduleEntry" ? Dialogs.Control<TreeView>(form, "tvServerItems") : null;
                if (tree == null || tree.SelectedNode == null)
                    return false;
                title = form.Text;
                selected = (string)tree.SelectedNode.Tag;
                SelectItem(form, "Line1.Flow");
                form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnOK").PerformClick);
                return true;
            });

            Assert.Equal("Line1.Flow", selected);
            Assert.EndsWith("[ Readonly ]", title);
            Assert.Equal("localhost|" + Server + "|Line1.Flow", result);
            Assert.Equal(new object[] { 10, "Flow", "F" }, Row(path, "SELECT SE_TYPE, DESCRIPTION, SE_ACTIVE FROM SCHEDULE_ENTRY WHERE ORDERING_SEQ = 1"));

            Assert.Null(client.EditOPCScheduleEntry(TestDatabase.ConnectionString(path) + ";", 7, 11, 2));
            Assert.Contains("NOT an OPC Schedule Entity", client.LastError());
        }

        [Fact]
        public void Edit_refuses_a_tag_the_server_does_not_have()
        {
            string path = NewDatabase("opcgone", 0);
            TestDatabase.Execute(path, "INSERT INTO SCHEDULE_ENTRY (MEAS_LOC_SITE, MEAS_LOC_ID, ORDERING_SEQ, SE_TYPE, DESCRIPTION, OPC_ID) VALUES (7, 11, 1, 10, 'Flow', 'localhost|" + Server + "|Line1.Gone');");
            string refused = null, result = null;
            Form entry = null;
            OPCClientIF client = new OPCClientIF();
            Dialogs.Run(() => result = client.EditOPCScheduleEntry(TestDatabase.ConnectionString(path) + ";", 7, 11, 1), form =>
            {
                if (Dialogs.IsMessageBox(form))
                {
                    refused = Dialogs.MessageText(form);
                    form.Close();
                    entry.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(entry, "BtnCancel").PerformClick);
                    return true;
                }
                if (form.GetType().Name != "OPCScheduleEntry" || Dialogs.Control<TreeView>(form, "tvServerItems").Nodes.Count == 0)
                    return false;
                entry = form;
                form.BeginInvoke((MethodInvoker)Dialogs.Control<Button>(form, "BtnOK").PerformClick);
                return true;
            });

            Assert.Contains("Please select a valid OPC field", refused);
            Assert.Equal("cancel", result);
        }

        [Fact]
        public void Default_eng_unit_is_inserted_once_then_found()
        {
            string path = NewDatabase("opcunit", 0);
            OPCClientIF client = new OPCClientIF();
            int code = client.GetOPCSDefaultEngUnit(TestDatabase.ConnectionString(path) + ";");
            Assert.Equal(code, client.GetOPCSDefaultEngUnit(TestDatabase.ConnectionString(path) + ";"));
            Assert.Equal(new object[] { 1L, code }, Row(path, "SELECT COUNT(*), MAX(EU_TYPE_CODE) FROM ENG_UNIT_TYPE WHERE NAME = 'OPC No Units' AND RU_TYPE_CODE = -6"));
        }
    }
}
