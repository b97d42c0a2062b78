/*
 * Runs the section and elevation commands on copies of a shipped plan drawing through CadHost,
 * answering each dialog from a handler that usually posts its clicks so the command can then read
 * points from the queued command-line answers. After each run the LIST output is split into lines
 * and filtered by regular expression, and the entities are counted or matched by block name,
 * layer, xdata, dimension points and hatch area. Several tests sign in first; some read the saved
 * drawing's group records, and one reads the server's projects.json to see an elevation changed
 * through a dialog. One test calls the project lookups directly, without the host.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PririTro;
using PririTro.RalveVik;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using static Tests.CadHost;

namespace Tests
{
    /// <summary>
    /// The plug-in's sections and elevations (剖立面) as a user runs them in the host on SectionPlan.dwg: walls drawn as
    /// lines (x 0/6000/10000) and TArch walls with an opening, a fire door and well outlines (x 20000..30000), axes
    /// with their bubbles. The buttons that prompt in the drawing are pressed after the handler returns, as a click
    /// would be, so the host can read their answers.
    /// </summary>
    [Collection("Server")]
    public class PririTroSectionTests
    {
        /// <summary>
        /// Kept only for its Data folder, where the server keeps projects.json.
        /// </summary>
        private readonly ServerFixture server;

        public PririTroSectionTests(ServerFixture server) { this.server = server; }

        /// <summary>
        /// Each test works on its own copy in the temp folder, overwritten on every call, so the
        /// shipped plan is never changed.
        /// </summary>
        private static string Plan(string name)
        {
            string plan = Path.Combine(Path.GetTempPath(), name);
            File.Copy(Path.Combine(CadHost.Home, "Drawings", "SectionPlan.dwg"), plan, true);
            return plan;
        }

        /// <summary>Clicks a button or picture box after the window handler has returned; a click that fails shows its error in a box, as the host does.</summary>
        private static void Later(Form form, params string[] controls) => form.BeginInvoke(new Action(() =>
        {
            // Catching here shows the failure as a box starting with 出错 instead of letting the
            // exception escape on the form's thread.
            try
            {
                foreach (string name in controls)
                {
                    Control c = Find(form, name);
                    // Buttons are clicked with PerformClick; any other control, such as a picture
                    // box, has no public click method, so its protected OnClick is invoked through
                    // reflection.
                    if (c is Button b) b.PerformClick();
                    else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("出错: " + e.Message);
            }
        }));

        /// <summary>
        /// Logs in synchronously; the form is closed only if the login left it open.
        /// </summary>
        private static void SignIn(Form form)
        {
            form.Controls["tbEmail"].Text = "zhangsan@example.com";
            form.Controls["tbPwd"].Text = "sheji2024";
            ((Button)form.Controls["btLogin"]).PerformClick();
            if (form.Visible) form.Close();
        }

        /// <summary>
        /// One entry per output line that matches the pattern; LIST writes one line per entity.
        /// </summary>
        private static string[] Entities(string output, string pattern) => output.Split('\n').Where(l => Regex.IsMatch(l, pattern)).ToArray();

        [Fact]
        public void CutawayViewDrawsTheSectionOfAMarkAddedWithItsLevelsAndXyhatchAndAddDimFinishIt()
        {
            // Counts the CutawayView dialogs so each run presses the next button in the list; the
            // five runs of the command below use its five entries.
            int views = 0;
            var cad = new CadHost(form =>
            {
                if (form is CutawayView)
                {
                    views++;
                    // 标高设置, then 确定, then 逐个填充 / 批量填充 / 标注管理, each in a new run of the command
                    Later(form, new[] { "buttonSetElv", "buttonOK", "buttonHatch", "buttonBatchHatch", "buttonSetDim" }[views - 1]);
                }
                else if (form is AddSection)
                {
                    // Section number 1, which the mark's 剖切号1 attribute is later matched by.
                    Find(form, "tbSectionId").Text = "1";
                    Later(form, "buttonOK");
                }
                else if (form is AddDimensioning)
                {
                    ((CheckBox)Find(form, "checkBoxSingle")).Checked = true;
                    // With 单个 checked, the rectangle frame dimensions the sides of one frame.
                    Later(form, "buttonCreateRectangle");
                }
            });
            // Each CutawayView line is one run with its own answers: points, a window selection, a
            // target point or an empty Enter.
            string output = cad.Run(Plan("section-old.dwg"), CadHost.Netload,
                "CutawayView", "-1000,3000", "11000,5000", "",
                "CutawayView", "W -2000,2000 12000,6000", "0,-20000",
                "CutawayView", "W -2000,-23000 14000,-14000", "",
                "CutawayView", "W -2000,-23000 14000,-14000", "",
                "CutawayView", "-1000,-1000", "11000,7000", "",
                "LIST");
            Assert.DoesNotContain("出错", output);
            // Captures the handle that follows INSERT on the mark placed at (-1000,3000) with 剖切号1
            // = 1; the section's entities carry that handle in their SECTION xdata.
            string mark = Regex.Match(output, @"INSERT (\w+) [^\n]*block=XY_SECTIONLINE position=\(-1000,3000,0\)[^\n]*剖切号1=1@").Groups[1].Value;
            Assert.NotEqual("", mark);
            // All later counts are taken over the entities tagged with this mark's handle, so
            // entities of the plan itself are not counted.
            string[] section = Entities(output, "xdata\\{SECTION: " + mark + "\\}");
            // slabs, wall faces at the three walls, level marks, break lines, dimensions of walls and levels
            Assert.Equal(3, section.Count(l => l.Contains("block=XY_ELEVATION_LEFT")));
            Assert.Contains(section, l => l.Contains("block=XY_ELEVATION_RIGHT") && l.Contains("标高=-1.000"));
            Assert.Equal(2, section.Count(l => l.Contains("block=XY_BREAKLINE")));
            Assert.Contains(section, l => l.StartsWith("LINE") && l.Contains("start=(850,-20000,0) end=(850,-16300,0)"));
            Assert.Contains(section, l => l.StartsWith("DIMENSION") && l.Contains("measurement=5700"));
            Assert.Contains(section, l => l.StartsWith("DIMENSION") && l.Contains("measurement=3800"));
            // One axis line in the section for each of the three walls at x 0, 6000 and 10000.
            Assert.Equal(3, section.Count(l => l.StartsWith("LINE") && l.Contains("layer=JA-轴线")));
            // the axis bubbles of the plan are copied under the section's axes
            Assert.Single(Entities(output, @"block=_AXISO position=\(7000,-2\d+,0\)[^\n]*A=2@"));
            // xyhatch o and b: the concrete of slabs and walls, less the two rooms
            Assert.Equal(2, Entities(output, "^HATCH .*pattern=钢筋混凝土 loops=3 area=11730000").Length);
            // AddDim (标注管理): the rectangle's sides dimension the wall faces and, one row out, the axes
            Assert.Single(Entities(output, @"DIMENSION .*from=\(150,-1000,0\) to=\(5850,-1000,0\)"));
            // The axis dimension runs from 0 to 6000, one row out from the wall-face dimension of
            // 150 to 5850.
            Assert.Single(Entities(output, @"DIMENSION .*from=\(0,-1000,0\) to=\(6000,-1000,0\)"));
            Assert.Single(Entities(output, @"DIMENSION .*from=\(11000,150,0\) to=\(11000,5850,0\)"));
        }

        [Fact]
        public void AddDimMergesAChainOnItsOwnRotationAndJoinsOverlappingFrames()
        {
            // Indexes the button pressed by each AddDim run; the fourth run is the last the list
            // covers.
            int runs = 0;
            var cad = new CadHost(form =>
            {
                if (!(form is AddDimensioning)) return;
                ((CheckBox)Find(form, "checkBoxSingle")).Checked = false;
                Later(form, new[] { "buttonManyPoint", "buttonManyPoint", "buttonMerge", "buttonCreateRectangle" }[runs++]);
            });
            // an aligned dimension on the chain's dimension line, inside the merge's selection
            string plan = Plan("adddim.dwg");
            // Writes the extra dimension into the copy before the host opens it: the database has
            // no default drawing and reads the file shared for read and write.
            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(plan, FileShare.ReadWrite, true, null);
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var table = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    var model = (BlockTableRecord)tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    // Both ends at y -3000, from x 4000 to 5000, on the line where the first run
                    // places the chain.
                    model.AppendEntity(new AlignedDimension(new Point3d(4000, -3000, 0), new Point3d(5000, -3000, 0), new Point3d(4500, -3000, 0), "", db.Dimstyle));
                    tr.Commit();
                }
                db.SaveAs(plan, DwgVersion.Current);
            }
            // The first run dimensions the points 0, 4500 and 12000 and places the dimension line
            // through 6000,-3000.
            string output = cad.Run(plan, CadHost.Netload,
                "AddDim", "0,0", "4500,0", "12000,0", "", "6000,-3000",
                // a second 多点标注 of one point, ended at the edge prompt, adds nothing
                "AddDim", "100,100", "", "",
                "AddDim", "C 4000,-3100 5000,-2900", "S", "",
                "AddDim", "-1000,4000", "6000,9000", "5000,5000", "10000,9500", "",
                "LIST");
            Assert.Empty(cad.Boxes);
            // 合并标注 (S): one dimension of the whole chain, on the chain's own dimension line; the aligned one is left as it is
            Assert.Single(Entities(output, @"^DIMENSION .*from=\(0,0,0\) to=\(12000,0,0\) measurement=12000$"));
            // Only the merged chain and the aligned dimension remain.
            Assert.Equal(2, Entities(output, "^DIMENSION ").Length);
            // 矩形框: the second frame overlapping the first is joined with it into one outline
            Assert.Equal(new[] { "vertices=(5000,9000,0),(-1000,9000,0),(-1000,4000,0),(6000,4000,0),(6000,5000,0),(5000,5000,0) closed" },
                Entities(output, "^LWPOLYLINE .*layer=JA-尺寸标注").Select(l => l.Substring(l.IndexOf("vertices="))));
        }

        [Fact]
        public void CutawayViewStopsAtDuplicateSectionNumbersAndOpensTheLevelsDialog()
        {
            // Counts the AddSection dialogs; the duplicate check is expected to open it exactly
            // once.
            int levels = 0;
            var cad = new CadHost(form =>
            {
                // OK starts drawing; the AddSection dialog is closed untouched.
                if (form is CutawayView) Later(form, "buttonOK");
                else if (form is AddSection)
                {
                    levels++;
                    form.Close();
                }
            });
            // the two marks of the plan at x 40000 both carry 剖切号1 = 1
            string output = cad.Run(Plan("section-duplicate.dwg"), CadHost.Netload, "CutawayView", "W 39000,0 53000,6000", "LIST");

            // No entity carries SECTION xdata, so nothing of the section was drawn after the
            // duplicate numbers were found.
            Assert.Contains(cad.Boxes, b => b.Contains("当前剖切号与其他剖切号有重复"));
            Assert.Equal(1, levels);
            Assert.Empty(Entities(output, "xdata\\{SECTION:"));
        }

        /// <summary>The levels a section reads are those of the drawing's project, also while another project is current.</summary>
        [Fact]
        public void ProjectDetailIsTheAskedProjectsWhileAnotherProjectIsCurrent()
        {
            // Makes RF2024-002 current, then clears projectDetail so the assertion can only see
            // what GetProDetail sets for RF2024-001.
            ServerFixture.SignIn();
            Authen.Cmds.GetProject("RF2024-002");
            Authen.Cmds.projectDetail = null;
            Authen.Cmds.GetProDetail("RF2024-001");
            Assert.Equal("RF2024-001", Authen.Cmds.projectDetail.Slug);
        }

        [Fact]
        public void CutawayViewNewDrawsTheSectionFromTheProjectsElevationGroupSetThroughTheServer()
        {
            var cad = new CadHost(form =>
            {
                // Dispatches on the form's type; each case answers one dialog of the New section
                // flow.
                switch (form)
                {
                    case Authen.SignInV3 _: SignIn(form); break;
                    // The four buttons are pressed in order in one posted action, each after the
                    // previous one's prompts are answered.
                    case CutawayView_New _: Later(form, "buttonAddSection", "buttonSet", "buttonSetBlock", "buttonOK"); break;
                    case FindProject _:
                        var dgv = (DataGridView)Find(form, "dgv");
                        // Only the row whose Project tag has slug RF2024-001 is selected.
                        foreach (DataGridViewRow r in dgv.Rows) r.Selected = ((Authen.RESTAPI.Project)r.Tag).Slug == "RF2024-001";
                        Later(form, "btOK");
                        break;
                    case AddSection_New _:
                        // The clicks follow one another inside one posted action; the group is
                        // chosen by its display text, since the list holds items whose text is
                        // shown through GetItemText.
                        form.BeginInvoke(new Action(() =>
                        {
                            ((Button)Find(form, "buttonFindProject")).PerformClick();
                            ((Button)Find(form, "buttonSetElv")).PerformClick();
                            ((Button)Find(form, "buttonRefresh")).PerformClick();
                            var groups = (ListBox)Find(form, "listBoxGroupName");
                            groups.SelectedIndex = Enumerable.Range(0, groups.Items.Count).First(i => groups.GetItemText(groups.Items[i]) == "主体");
                            ((Button)Find(form, "buttonOK")).PerformClick();
                        }));
                        break;
                    case SetElevationPara _:
                        ((ListBox)Find(form, "listBoxGroupName")).SelectedItem = "主体";
                        // Sets floor -1 of group 主体 to -4.900, skipping the grid's blank new row;
                        // Save sends it, then the dialog is cancelled.
                        foreach (DataGridViewRow r in ((DataGridView)Find(form, "dgvFloorElv")).Rows)
                            if (!r.IsNewRow && Convert.ToInt32(r.Cells["Floor_No"].Value) == -1) r.Cells["Arch_Elv"].Value = "-4.900";
                        Later(form, "buttonSave", "btCancel");
                        break;
                    case SetCutawayViewPara _:
                        ((NumericUpDown)Find(form, "numericUpDownExtDote")).Value = 1500;
                        Later(form, "buttonOK");
                        break;
                    // The two picture boxes have no click method and go through the reflection
                    // path in Later.
                    case SetBlock _: Later(form, "pictureBoxSourceSelect", "pictureBoxTargetSelect", "buttonOK"); break;
                }
            });
            string saved = Path.Combine(Path.GetTempPath(), "section-new-out.dwg");
            // The answers after CutawayView_New are grouped by the step each serves, as the
            // trailing comments show.
            string output = cad.Run(Plan("section-new.dwg"), CadHost.Netload, "SignIn", "CutawayView_New",
                "19000,3000", "31000,5000", "",             // 剖切符号: one mark of group 主体
                "44", "46", "W 20500,3000 25000,5000", "",  // 转换图形: well outlines into XY_WELL blocks
                "W 18000,2000 32000,6000", "19000,-20000",  // 添加剖面
                "LIST", "SAVEAS " + saved);

            Assert.DoesNotContain("出错", output);
            Assert.Contains(cad.Boxes, b => b.Contains("本次绘制成功 1 个剖立面，失败 0 个"));
            Assert.DoesNotContain(cad.Boxes, b => b.Contains("使用中的问题"));
            // the group's floor -1 was changed on the server, and the section reads it back
            JObject elevation = JArray.Parse(string.Join("\n", File.ReadAllLines(Path.Combine(server.Data, "projects.json")).Where(l => !l.StartsWith("//"))))
                .SelectMany(p => p["projectelevation_list"]).OfType<JObject>().Single(e => (string)e["tag"] == "主体" && (int)e["floor_no"] == -1);
            Assert.Equal(-4.9m, (decimal)elevation["arch_elv"]);
            Assert.Single(Entities(output, @"block=XY_ELV_LEFT .*标高=-4\.900@.*标高组=主体"));
            Assert.Single(Entities(output, @"block=XY_WELL .*长度=1500"));
            // The handle of the section mark of group 主体, which the saved group record must name.
            string mark = Regex.Match(output, @"INSERT (\w+) [^\n]*block=XY_SECT [^\n]*标高组=主体").Groups[1].Value;
            Assert.NotEqual("", mark);
            Assert.Equal(2, Entities(output, "block=XY_BREA ").Length);
            Assert.Single(Entities(output, @"block=XY_TITLE .*图名=1 - 1剖面图"));
            Assert.Contains(Entities(output, @"^LINE .*layer=JA-混凝土墙"), l => l.Contains("start=(19500,-19500,0) end=(19500,-15700,0)"));
            Assert.Single(Entities(output, @"block=_AXISO position=\(25650,-2\d+,0\).*A=2@"));
            // concrete of the slabs and the wall: 11300 × (500 + 300) + 300 × 3800
            Assert.Single(Entities(output, "^HATCH .*pattern=钢筋混凝土 loops=1 area=10180000"));
            // The saved drawing lists its groups on lines starting with "Group ", one of which
            // names the mark with description CUTAWAYVIEW.
            Assert.Contains(File.ReadAllLines(saved), l => l.StartsWith("Group ") && l.Contains("\"name\":\"" + mark + "\",\"description\":\"CUTAWAYVIEW\""));
        }

        [Fact]
        public void CutawayViewNewInAProjectWithoutLevelsSaysSo()
        {
            // The project noted in the ini before the run is RF2024-002, whose missing levels the
            // box reports.
            PririTro.Commands.WriteIniValue("项目信息", "工程编号", "RF2024-002");
            var cad = new CadHost(form =>
            {
                switch (form)
                {
                    case Authen.SignInV3 _: SignIn(form); break;
                    case PririTro.Frame.ReadDB _: Later(form, "buttonOK"); break;
                    case CutawayView_New _: Later(form, "buttonOK"); break;
                }
            });
            string output = cad.Run(Plan("section-new.dwg"), CadHost.Netload, "SignIn", "ReadDB", "CutawayView_New");

            Assert.DoesNotContain("出错", output);
            Assert.Contains("当前项目 RF2024-002 未设置标高信息。", cad.Boxes);
        }

        [Fact]
        public void InterceptPlaneCopiesTheFramedPartTrimmedWithAxisNumbersAndDimensions()
        {
            // The first InterceptPlane run draws the frame from two points, the second reads it
            // back by a window selection and places the copy at 24000,-40000.
            int runs = 0;
            var cad = new CadHost(form =>
            {
                if (form is Authen.SignInV3) SignIn(form);
                else if (form is InterceptPlane) Later(form, ++runs == 1 ? "buttonDrawRectangle" : "buttonReadRectangle");
            });
            string saved = Path.Combine(Path.GetTempPath(), "intercept-out.dwg");
            string output = cad.Run(Plan("intercept.dwg"), CadHost.Netload, "SignIn",
                "InterceptPlane", "24500,1500", "32000,5500", "",
                "InterceptPlane", "W 24000,1000 33000,6000", "24000,-40000",
                "LIST", "SAVEAS " + saved);

            Assert.Contains(cad.Boxes, b => b.Contains("本次绘制成功 1 个"));
            // The handle of the frame polyline; the lead block's xdata and the saved group record
            // both refer to it.
            string frame = Regex.Match(output, @"LWPOLYLINE (\w+) layer=JA-索引").Groups[1].Value;
            // Two TArch walls in the copy, each cut by the frame and marked BREAKWALL, with their
            // ends shifted into the copy's place.
            Assert.Equal(2, Entities(output, @"^TCH_WALL .*path=\(\S+,-39973.75,0\),\(\S+,-35973.75,0\) xdata\{BREAKWALL: True\}").Length);
            Assert.Single(Entities(output, @"^TCH_OPENING .*path=\(25526.25,"));
            Assert.Equal(2, Entities(output, @"block=XY_AXIS .*A=2@").Length);
            Assert.Equal(2, Entities(output, @"block=XY_AXIS .*A=3@").Length);
            Assert.Equal(4, Entities(output, "block=XY_BREA ").Length);
            Assert.Single(Entities(output, @"block=XY_LEAD .*序号=X01@.*形式=带圈索引.*INTERCEPTPLANE: " + frame));
            Assert.Equal(2, Entities(output, "^DIMENSION .*measurement=3700").Length);
            Assert.Equal(2, Entities(output, "^DIMENSION .*measurement=4000").Length);
            Assert.Contains(File.ReadAllLines(saved), l => l.StartsWith("Group ") && l.Contains("\"name\":\"" + frame + "\",\"description\":\"INTERCEPTPLANE\""));
        }
    }
}
