/*
 * Drives the plug-in's workflow dialogs inside a CAD host: CadHost runs a list of commands and
 * hands each form it opens to a callback, which switches on the form's type name, fills controls
 * it finds by name, clicks buttons and records what it saw in a list that the test checks
 * afterwards. The results are then checked against the message box texts in cad.Boxes, the
 * assignment number in the plug-in's ini, the static state in Authen.Cmds, and what the server
 * stored in its data files or returns through WorkflowHelper. Every test shares one ServerFixture
 * through the "Server" collection, so changes saved by one test stay in the server data for the
 * later ones.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.CadHost;

namespace Tests
{
    /// <summary>
    /// The workflow-platform jobs of the plug-in in the ZwCAD host against the stand-in server: the design assignment
    /// chosen with its project parameters, a solution saved and renamed, a task's engineering with each discipline's
    /// parameters, saved and read back, a unit added, the results paged.
    /// </summary>
    [Collection("Server")]
    public class PririTroWorkflowTests
    {
        /// <summary>
        /// Injected by the "Server" collection; only its Data folder is used here, to read the
        /// saved solutions file directly.
        /// </summary>
        private readonly ServerFixture server;

        public PririTroWorkflowTests(ServerFixture server) { this.server = server; }

        /// <summary>
        /// Reads the assignment number the plug-in keeps in its ini, defaulting to an empty string,
        /// so a test can tell whether a dialog changed it.
        /// </summary>
        private static string Assignment() => PririTro.Commands.ReadIniValue("任务书信息", "任务书编号", "");

        /// <summary>
        /// Joins the unit tab captions with commas, for example "防护单元1,防护单元2", so one string
        /// records the unit list before and after a unit is added.
        /// </summary>
        private static string Units(Form form) =>
            string.Join(",", ((TabControl)Find(form, "tcArchitectureUnits")).TabPages.Cast<TabPage>().Select(p => p.Text));

        [Fact]
        public void AddProjectV3FindsAnAssignmentAndKeepsItWithTheProjectParameters()
        {
            // Holds one entry per dialog step, in the order the steps ran. Its Count also decides
            // which AddProjectV3 branch handles the form: empty on the first opening, non-empty
            // when the command is run again.
            var shown = new List<string>();
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    case "AddProjectV3" when shown.Count == 0:
                        // The find handler is called through reflection with null sender and args.
                        // It opens FindAssignment, whose branch below appends the row count "2"
                        // before this branch appends its own entry, which is why "2" comes first
                        // in the expected list.
                        form.GetType().GetMethod("PbFind_Click").Invoke(form, new object[] { null, null });
                        Control parameters = Find(form, "ucProjectParameters1");
                        // Expands the parameters panel when it is hidden, so the recorded
                        // visibility is True and the ventilation combo can be read.
                        if (!parameters.Visible) ((Button)Find(form, "btnParamExpand")).PerformClick();
                        var vnt = (ComboBox)Find(parameters, "cbVNTMETHOD");
                        shown.Add(Find(form, "tbID").Text + "/" + Find(form, "tbPro").Text + "/" + parameters.Visible + "/" + vnt.Text);
                        // Changes the ventilation method before OK; the InsertBlock branch later
                        // records the panel's defaults, and the test compares them with the
                        // project parameters held in Authen.Cmds.
                        vnt.SelectedIndex = 1;
                        ((Button)Find(form, "btOK")).PerformClick();
                        break;
                    // Reached by the second AddProjectV3 run: it records that the chosen
                    // assignment is shown again, then cancels.
                    case "AddProjectV3":
                        shown.Add(Find(form, "tbID").Text + "/" + Find(form, "tbPro").Text);
                        ((Button)Find(form, "btCancel")).PerformClick();
                        break;
                    case "AddRoom":
                        ((ListView)Find(form, "lvRooms")).Items.Cast<ListViewItem>().Single(i => i.Text == "UAD6").Selected = true;
                        // The click is queued with BeginInvoke so that it runs on the form's
                        // thread after this callback has returned.
                        form.BeginInvoke(new System.Action(((Button)Find(form, "btOK")).PerformClick));
                        break;
                    case "RoomStyleSelector":
                        var styles = (ListView)Find(form, "lvDwg");
                        styles.Items[0].Selected = true;
                        // The handler is non-public, so the lookup needs the Instance and
                        // NonPublic flags.
                        var doubleClick = form.GetType().GetMethod("lvDwg_MouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        // A left-button event with a click count of two stands in for a
                        // double-click on the first style, queued the same way as the AddRoom
                        // click.
                        form.BeginInvoke(new System.Action(() => doubleClick.Invoke(form, new object[] { styles, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) })));
                        break;
                    case "InsertBlock":
                        // The exhaust entrance's panel takes the assignment's project parameters as its defaults.
                        shown.Add(((ComboBox)Find(form, "cbVNTMETHOD")).SelectedValue + "/" + ((ComboBox)Find(form, "cbAirtightValue")).SelectedValue);
                        // Closed once the defaults are recorded, so no block is inserted.
                        form.Close();
                        break;
                    case "FindAssignment":
                        var grid = (DataGridView)Find(form, "dgv");
                        // Records the number of rows before filtering; the expected list starts
                        // with "2".
                        shown.Add(grid.RowCount.ToString());
                        Find(form, "tbFind").Text = "车库";
                        ((Button)Find(form, "btFind")).PerformClick();
                        // The first row left after the "车库" filter becomes the current cell, which
                        // is what OK takes as the chosen assignment.
                        grid.CurrentCell = grid.Rows[0].Cells[0];
                        ((Button)Find(form, "btOK")).PerformClick();
                        break;
                }
            });
            // The second AddProjectV3 run hits the reopening branch because shown already has
            // entries.
            string output = cad.Run(null, CadHost.Netload, "AddProjectV3", "AddProjectV3", "AddRoom");

            // "出错" in the command output means an error was reported.
            Assert.DoesNotContain("出错", output);
            Assert.Empty(cad.Boxes);
            // Two assignments found, the one picked shown; reopened, the dialog shows the chosen one again.
            Assert.Equal(new[] { "2", "RWS2024-002/示例中学地下车库设计任务书/True/机械排风", "RWS2024-002/示例中学地下车库设计任务书",
                Authen.Cmds.projectParams.VNTMETHOD + "/" + Authen.Cmds.projectParams.AirtightValue }, shown);
            Assert.Equal("RWS2024-002", Assignment());
            // The chosen assignment and its project parameters stay in static state, where later
            // commands and tests read them.
            Assert.Equal(2, Authen.Cmds.assignment.projectId);
            Assert.Equal(221, Authen.Cmds.projectParams.VNTMETHOD);
            Assert.Equal(62, Authen.Cmds.projectParams.OILCOLLLAYOUT);
        }

        [Fact]
        public void AddProjectV3RefusesAnUnknownAssignmentNumber()
        {
            string before = Assignment();
            var cad = new CadHost(form =>
            {
                // Only the project dialog is handled. OK on an unknown number shows a message box
                // and leaves the dialog open, which is why Cancel is clicked next.
                if (form.GetType().Name != "AddProjectV3") return;
                Find(form, "tbID").Text = "RWS2099-999";
                ((Button)Find(form, "btOK")).PerformClick();
                ((Button)Find(form, "btCancel")).PerformClick();
            });
            cad.Run(null, CadHost.Netload, "AddProjectV3");

            Assert.Equal(new[] { "任务书不存在，请重新选择任务书。" }, cad.Boxes);
            // A refused number leaves the stored assignment as it was.
            Assert.Equal(before, Assignment());
        }

        [Fact]
        public void ModifySolutionSavesANewSolutionOfTheAssignmentAndRenamesIt()
        {
            // Each ModifySolution run takes the next name: the first run creates "方案A", the second
            // renames it to "方案B".
            var names = new Queue<string>(new[] { "方案A", "方案B" });
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    case "AddProjectV3":
                        // The number is entered in lower case.
                        Find(form, "tbID").Text = "rws2024-001";
                        ((Button)Find(form, "btOK")).PerformClick();
                        break;
                    case "ModifySolution":
                        Find(form, "tbNew").Text = names.Dequeue();
                        ((Button)Find(form, "btOK")).PerformClick();
                        break;
                }
            });
            // An empty argument makes the command save a new solution. The second run passes the
            // created id, and the solution with that id is renamed instead.
            cad.Run(null, CadHost.Netload, "ModifySolution", "");
            // Takes the last entry of the file as the solution that was just created.
            JObject created = Solutions().Last();
            Assert.Equal("方案A", (string)created["name"]);
            cad.Run(null, CadHost.Netload, "ModifySolution", (string)created["id"]);

            JObject renamed = Solutions().Single(s => (int)s["id"] == (int)created["id"]);
            Assert.Equal("方案B", (string)renamed["name"]);
            // The renamed solution keeps the assignment and project ids of the assignment chosen
            // in AddProjectV3.
            Assert.Equal(Authen.Cmds.assignment.id, (int)renamed["assignmentId"]);
            Assert.Equal(Authen.Cmds.assignment.projectId, (int)renamed["projectId"]);
            Assert.Equal(new[] { "方案:方案A 新增成功！。", "方案:方案B 修改成功！。" }, cad.Boxes);
        }

        /// <summary>
        /// Reads the server's solutions file, ignoring comments, and keeps only the object entries.
        /// </summary>
        private JObject[] Solutions() =>
            JArray.Parse(File.ReadAllText(Path.Combine(server.Data, "gatewaysolutions.json")), new JsonLoadSettings { CommentHandling = CommentHandling.Ignore })
                .OfType<JObject>().ToArray();

        [Fact]
        public void TaskDetail4PiShowsTheEngineeringSavesTheDisciplinesParametersAddsAUnitAndPagesTheResults()
        {
            var seen = new List<string>();
            var cad = new CadHost(form =>
            {
                switch (form.GetType().Name)
                {
                    // Which branch runs depends on the tab the dialog opens on. The three runs
                    // open in turn on 建筑, 电气 and 给排水, which gives the expected order of seen.
                    case "TaskDetail4Pi" when ((TabControl)Find(form, "tabControl1")).SelectedTab.Text == "建筑":
                        Control arch = Find(form, "ucArchtectureInfo1");
                        seen.Add(Find(form, "tbPro").Text + "/" + Find(form, "tbEngineering").Text + "/" + Find(arch, "tbdefenseArea").Text + "/" + Units(form));
                        // The defense area changes from 3900 to 4000, and roof drainage index 1 is
                        // saved as "2".
                        Find(arch, "tbdefenseArea").Text = "4000";
                        ((ComboBox)Find(arch, "cbroofDrainageMethod")).SelectedIndex = 1;
                        ((Button)Find(form, "btnSaveParams")).PerformClick();
                        ((Button)Find(form, "btnAddUnit")).PerformClick();
                        seen.Add(Units(form));
                        ((TabControl)Find(form, "tabControl1")).SelectedIndex = 4;
                        var grid = (DataGridView)Find(form, "dataGridView1");
                        seen.Add(grid.RowCount.ToString());
                        ((Button)Find(form, "btnNextPage")).PerformClick();
                        seen.Add(grid.RowCount + "/" + Find(form, "btnNextPage").Enabled);
                        ((Button)Find(form, "btnClose")).PerformClick();
                        break;
                    // Records the first water unit's faucet position, "洗消间", then saves a new one.
                    case "TaskDetail4Pi" when ((TabControl)Find(form, "tabControl1")).SelectedTab.Text == "给排水":
                        // The first water unit's faucet position, shown and saved as its own field.
                        seen.Add(Find(form, "tbwashingRoomFaucetPos").Text);
                        Find(form, "tbwashingRoomFaucetPos").Text = "洗消间北侧";
                        ((Button)Find(form, "btnSaveParams")).PerformClick();
                        ((Button)Find(form, "btnClose")).PerformClick();
                        break;
                    // Only the electrical run reaches this fallback branch.
                    case "TaskDetail4Pi":
                        // Records the level-1 load content as it is shown. button2 opens
                        // frmElectricalLoadSelect, whose branch changes the ticks before the
                        // electrical parameters are saved.
                        Control electrical = Find(form, "ucElectricalInfo1");
                        seen.Add(((TabControl)Find(form, "tabControl1")).SelectedTab.Text + "/" + Find(electrical, "cbloadLevel1Content").Text);
                        ((Button)Find(electrical, "button2")).PerformClick();
                        Find(electrical, "tbcableCores").Text = "4";
                        Find(electrical, "tbcommunicationSignalEntryPos").Text = "出入口";
                        ((Button)Find(form, "btnSaveParams")).PerformClick();
                        ((Button)Find(form, "btnClose")).PerformClick();
                        break;
                    case "frmElectricalLoadSelect":
                        var items = (CheckedListBox)Find(form, "clbItems");
                        // Unticks item 1 and ticks item 2 (indexes from zero); the saved
                        // loadLevel1Content becomes "1,3".
                        items.SetItemChecked(1, false);
                        items.SetItemChecked(2, true);
                        ((Button)Find(form, "btOK")).PerformClick();
                        break;
                }
            });
            // Runs TaskDetail4Pi three times on task "1_1_1", each time with a different second
            // argument.
            string output = cad.Run(null, CadHost.Netload, "TaskDetail4Pi", "1_1_1", "M01", "TaskDetail4Pi", "1_1_1", "M04", "TaskDetail4Pi", "1_1_1", "M05");

            Assert.DoesNotContain("出错", output);
            Assert.Equal(new[] { "示例花园人防工程/1#地下室人防工程/3900/防护单元1,防护单元2", "防护单元1,防护单元2,防护单元3", "20", "25/False",
                "电气/基本通信设备,应急照明", "洗消间" }, seen);
            // Message boxes in the order the saves happened: architecture, the new unit,
            // electrical, water.
            Assert.Equal(new[] { "建筑专业参数保存成功!", "新增单元成功！", "电气专业参数保存成功", "水专业参数保存成功" }, cad.Boxes);
            // Reads the engineering back from the server, so these checks cover what was stored,
            // not just what the dialog shows.
            PiProjectEngineering saved = WorkflowHelper.Instance.GetPiProjectEngineering("1").data;
            Assert.Equal(4000f, saved.piProjectArchitectureInfo.defenseArea);
            Assert.Equal("2", saved.piProjectArchitectureInfo.roofDrainageMethod);
            Assert.Equal("防护单元3", saved.piProjectArchitectureUnitInfos.Last().unitName);
            Assert.Equal("1,3", saved.piProjectElectricalInfo.loadLevel1Content);
            Assert.Equal(4f, saved.piProjectElectricalInfo.cableCores);
            Assert.Equal(("值班室", "出入口"), (saved.piProjectElectricalInfo.communicationSignalBoxPos, saved.piProjectElectricalInfo.communicationSignalEntryPos));
            // The collecting well position was not edited, so it must come through the water save
            // unchanged.
            Assert.Equal("口部", saved.piProjectWaterUnitInfos[0].collectingWellPos);
            Assert.Equal("洗消间北侧", saved.piProjectWaterUnitInfos[0].washingRoomFaucetPos);
        }
    }
}
