/*
 * Tests in the "Server" collection that drive the plug-in's frame and plotting commands through a
 * CadHost. Each test maps window type names to handlers that fill the dialogs, runs a scripted
 * list of command lines after Netload, and then checks the text output, the message box texts, the
 * saved drawings or the PDFs. Framing's handlers dequeue sizes and attribute triples in the order
 * the command lines from FramingLines bring up their windows, so the queues and the lines must
 * agree in count and order. Host also answers message boxes by substring and completes the sign-in
 * window on its own. Drawings and outputs go to a temp folder made for each test instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using static Tests.CadHost;

namespace Tests
{
    /// <summary>
    /// The title-frame and plotting jobs (图框, 出图) of the plug-in in the ZwCAD host against the stand-in server: frames and
    /// title blocks come from its XY_Frame.dwg / XY_FrameBlank.dwg, the project and its staff from its projects.
    /// </summary>
    [Collection("Server")]
    public class PririTroFrameTests
    {
        /// <summary>
        /// Window-selection answers, each "W" and two corners. A1 runs from just below the origin
        /// to 84200,59500, enclosing the A1 frame at 0,0 drawn at 1:100 (841 x 594 mm times 100 is
        /// 84100,59400) with a margin of 100. A3 starts at 99999, so it catches only the frame
        /// inserted at 100000,0.
        /// </summary>
        private static readonly string A1 = "W -1,-1 84200,59500", A3 = "W 99999,-1 142100,29800";

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "frames-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Taking ServerFixture ties the class to the collection's shared server; only the folder
        /// is created here.
        /// </summary>
        public PririTroFrameTests(ServerFixture server) { Directory.CreateDirectory(dir); }

        /// <summary>
        /// Polls ready every 200 ms and runs act once it first returns true. It is used for windows
        /// that fill their controls some time after they appear.
        /// </summary>
        private static void When(Func<bool> ready, Action act)
        {
            // A WinForms timer, so Tick and act run on the UI thread's message loop and need no
            // locking.
            var timer = new Timer { Interval = 200 };
            // The timer is stopped before act, so a slow or modal act cannot be entered again by a
            // later Tick.
            timer.Tick += (s, e) => { if (ready()) { timer.Stop(); act(); } };
            timer.Start();
        }

        /// <summary>
        /// A host whose windows are filled by the handlers given by window type; message boxes whose text holds a key of
        /// <paramref name="answers"/> are answered so, the others closed. 张三 signs in when asked.
        /// </summary>
        private static CadHost Host(Dictionary<string, Action<Form>> forms, Dictionary<string, DialogResult> answers = null) => new CadHost(form =>
        {
            string box = CadHost.BoxText(form);
            if (box != null)
            {
                // A dictionary's FirstOrDefault yields a pair with a null Key when nothing
                // matches. Otherwise the first key, in enumeration order, that occurs in the text
                // wins.
                var answer = (answers ?? new Dictionary<string, DialogResult>()).FirstOrDefault(a => box.Contains(a.Key));
                // The result is posted rather than set at once, so it lands while the box's own
                // modal loop is running. Unmatched boxes get no answer here.
                if (answer.Key != null) form.BeginInvoke(new Action(() => form.DialogResult = answer.Value));
                return;
            }
            // Sign-in is checked before the lookup by type, so any test that triggers it is served
            // without an entry in forms.
            if (form is Authen.SignInV3)
            {
                form.Controls["tbEmail"].Text = "zhangsan@example.com";
                form.Controls["tbPwd"].Text = "sheji2024";
                ((Button)form.Controls["btLogin"]).PerformClick();
                // A failed sign-in leaves the window open; closing it keeps the command from
                // waiting.
                if (form.Visible) form.Close();
                return;
            }
            // Matches on the short type name only, so "Form" matches just windows of exactly that
            // type. Windows without an entry are left alone.
            if (forms.TryGetValue(form.GetType().Name, out var fill)) fill(form);
        });

        /// <summary>AddFrame for each size in turn (1:100, picked insertion point); BlockAttInput for each (tag, value, window or null for all).</summary>
        private static Dictionary<string, Action<Form>> Framing(Queue<string> sizes, Queue<string[]> atts) => new Dictionary<string, Action<Form>>
        {
            ["AddFrame"] = form =>
            {
                // Each AddFrame window takes the next size. For "A1+1/4" the first two characters
                // ("A1") go to cbSize and "+1/4" goes to cbExtension. A plain "A1" leaves the
                // extension empty.
                string size = sizes.Dequeue();
                Find(form, "cbSize").Text = size.Substring(0, 2);
                Find(form, "cbExtension").Text = size.Substring(2);
                // With auto-select off, the insertion point is read from the command line (the
                // "0,0" and "100000,0" lines).
                Find(form, "cbScale").Text = "1:100";
                ((CheckBox)Find(form, "ckAutoSelect")).Checked = false;
                Press(form, "buttonOK");
            },
            ["BlockAttInput"] = form =>
            {
                // The triple is tag, value, and a selection window, or null to apply to all
                // frames.
                var att = atts.Dequeue();
                // Posted, so the fill runs once the window is up and its own loop is pumping.
                form.BeginInvoke(new Action(() =>
                {
                    // With a window given, buttonSelect goes first, and the selection prompt is
                    // then answered by the window line and the empty line that FramingLines adds.
                    if (att[2] != null) ((Button)Find(form, "buttonSelect")).PerformClick();
                    Find(form, "comboBoxFrameAtt").Text = att[0];
                    Find(form, "textBoxAttValue").Text = att[1];
                    ((Button)Find(form, "buttonOK")).PerformClick();
                }));
            },
        };

        /// <summary>The command lines of AddFrame A1 at 0,0 and A3 at 100000,0 and of one BlockAttInput per attribute given.</summary>
        private static IEnumerable<string> FramingLines(IEnumerable<string[]> atts) =>
            new[] { "AddFrame", "0,0", "", "AddFrame", "100000,0", "" }.Concat(atts.SelectMany(a => a[2] == null ? new[] { "BlockAttInput" } : new[] { "BlockAttInput", a[2], "" }));

        /// <summary>
        /// Returns the first INSERT line whose text has " block=NAME " with a space on each side,
        /// so "TuKuang_A1" does not match "TuKuang_A1_Cover". First throws if there is no such
        /// line.
        /// </summary>
        private static string Insert(string output, string block) => output.Split('\n').First(l => l.StartsWith("INSERT") && l.Contains(" block=" + block + " "));

        [Fact]
        public void FramesGetTitlesAttributesScaleLabelsAndANewSizeAndTheTitleListIsEdited()
        {
            // The title list file is removed, so the final check shows that the edit in this run
            // wrote it.
            File.Delete(Path.Combine(Path.GetDirectoryName(Authen.ServerArgs.iniFile), "XY_Titles.xml"));
            // 图号 goes to each frame by window and 版次 "A" to all frames; the MTEXT labels checked
            // below read JS-01A and JS-02A.
            var atts = new[] { new[] { "图号", "JS-01", A1 }, new[] { "图号", "JS-02", A3 }, new[] { "版次", "A", null } };
            var forms = Framing(new Queue<string>(new[] { "A1", "A3" }), new Queue<string[]>(atts));
            // The first AddTitle opens the list editor and picks 一层平面图. The flag is then cleared,
            // so the second AddTitle picks 顶板平面图.
            bool edit = true;
            forms["AddTitle"] = form => form.BeginInvoke(new Action(() =>
            {
                // 编辑图名列表 first: a list 人防 with two titles for 建筑.
                if (edit) ((Button)Find(form, "buttonEdit")).PerformClick();
                Find(form, "cbSubject").Text = "建筑";
                Find(form, "cbList").Text = "人防";
                Find(form, "cbTitle").Text = edit ? "一层平面图" : "顶板平面图";
                Find(form, "cbSize").Text = "7";
                ((CheckBox)Find(form, "ckSame")).Checked = true;
                edit = false;
                ((Button)Find(form, "buttonOK")).PerformClick();
            }));
            // Reached through buttonEdit above: it adds the list 人防 and gives it two titles.
            forms["AddTitle_Edit"] = form =>
            {
                Find(form, "tbListName").Text = "人防";
                ((Button)Find(form, "buttonAdd")).PerformClick();
                ((TextBox)Find(form, "tbTitles")).Lines = new[] { "一层平面图", "顶板平面图" };
                ((Button)Find(form, "buttonOK")).PerformClick();
            };
            // Turns the selected frame into A2 and applies the 1:150 scale, which the checks below
            // read back as scale 150.
            forms["SetFrame"] = form =>
            {
                Find(form, "cbSize").Text = "A2";
                ((CheckBox)Find(form, "ckScale")).Checked = true;
                Find(form, "cbScale").Text = "1:150";
                Press(form, "buttonOK");
            };
            // Any box whose text contains 删除 is confirmed with OK.
            var cad = Host(forms, new Dictionary<string, DialogResult> { ["删除"] = DialogResult.OK });
            // The title points 20000,10000 and 120000,10000 fall inside the A1 frame and the A3
            // frame. SetFrame's window is A3. ClearAtts's window around 200000 holds only the
            // cover inserted there. The empty lines end the selection prompts, and Netload is
            // placed first so the commands exist.
            string output = cad.Run(null, FramingLines(atts).Concat(new[]
            {
                "AddCoverA1", "200000,0", "SetScale", "AddTitleOnFrame", "LIST", "DeleteTitleOnFrame",
                "AddTitle", "20000,10000", "AddTitle", "120000,10000", "SetTitle", "A", "SetFrame", A3, "", "ClearAtts", "S", "W 199999,-1 284200,59500", "", "LIST",
            }).Prepend(CadHost.Netload).ToArray());

            // No step may print the error marker.
            Assert.DoesNotContain("出错", output);
            // The text before DeleteTitleOnFrame holds the first LIST, taken while the labels
            // still exist; last holds only the final LIST.
            string first = output.Substring(0, output.IndexOf("命令: DeleteTitleOnFrame"));
            string last = output.Substring(output.LastIndexOf("命令: LIST"));
            // Two sizes and the A1 cover from the server file, on the frame layer; SetScale and AddTitleOnFrame.
            Assert.Contains("scale=(100,100,100)", Insert(first, "TuKuang_A3"));
            Assert.Contains("图纸名称=封面", Insert(first, "TuKuang_A1_Cover"));
            // Every value check ends with "@", which marks the end of a value in the LIST line, so
            // "1:100" cannot also match a longer value.
            Assert.Contains("比例=1:100@", Insert(first, "TuKuang_A1"));
            Assert.Contains("MTEXT", first);
            Assert.Contains("text=\"JS-01A\"", first);
            Assert.Contains("text=\"JS-02A\"", first);
            // The labels deleted; each frame named after the title block inside it.
            Assert.DoesNotContain("MTEXT", last);
            // The title block is named by the first AddTitle, on its own layer.
            Assert.Contains("图名=一层平面图", Insert(last, "XY_TITLENAME"));
            Assert.Contains("layer=JJ-图名", Insert(last, "XY_TITLENAME"));
            string a1 = Insert(last, "TuKuang_A1");
            Assert.Contains("图纸名称=一层平面图@", a1);
            Assert.Contains("layer=JJ-图框", a1);
            // SetFrame: the A3 frame is now an A2 at 1:150 with its attributes.
            Assert.DoesNotContain("block=TuKuang_A3 ", last);
            string a2 = Insert(last, "TuKuang_A2");
            Assert.Contains("scale=(150,150,150)", a2);
            // The 图号 set before the resize survives it.
            Assert.Contains("图号=JS-02@", a2);
            Assert.Contains("图纸名称=顶板平面图@", a2);
            Assert.Contains("比例=1:150@", a2);
            // ClearAtts on the cover only.
            Assert.Contains("图纸名称=@", Insert(last, "TuKuang_A1_Cover"));
            Assert.Contains("图号=JS-01@", a1);
            // The edited title list is kept for the subject.
            Assert.Contains("人防", File.ReadAllText(Path.Combine(Path.GetDirectoryName(Authen.ServerArgs.iniFile), "XY_Titles.xml")));
        }

        [Fact]
        public void ProjectInfoStaffAndCountersignGoIntoTheFramesAndTheCatalogueListsThem()
        {
            // Five triples: 图号 by window for each frame, then three values applied to all frames.
            var atts = new[] { new[] { "图号", "JS-01", A1 }, new[] { "图号", "JS-02", A3 }, new[] { "图纸名称", "平面图", null }, new[] { "版次", "A", null }, new[] { "日期", "2024.05.01", null } };
            var forms = Framing(new Queue<string>(new[] { "A1", "A3" }), new Queue<string[]>(atts));
            forms["FindProject"] = form =>
            {
                var dgv = (DataGridView)Find(form, "dgv");
                dgv.ClearSelection();
                // Picks the project by its first cell; First throws if the row is missing.
                dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "RF2024-001").Selected = true;
                Press(form, "btOK");
            };
            var staff = new List<string>();
            // Waits until tbID is filled, so the subject and area are set only after the project
            // data has loaded.
            forms["ReadDB"] = form => When(() => Find(form, "tbID").Text != "", () =>
            {
                Find(form, "cbSubject").Text = "建筑";
                Find(form, "cbArea").Text = "当前文件";
                // Records each staff row as "Role:FirstStaff" in grid order; the check below
                // expects six rows in that order.
                staff.AddRange(((DataGridView)Find(form, "dgvStaffs")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Role"].Value + ":" + r.Cells["FirstStaff"].Value));
                Press(form, "buttonOK");
            });
            // Waits until lbShow has text, then ticks the 结构 and 暖通 countersign boxes; the frames
            // then get 会签_结构 filled and 会签_建筑 left empty.
            forms["CrossCheck"] = form => When(() => Find(form, "lbShow").Text != "", () =>
            {
                foreach (var ck in Find(form, "gbStaff").Controls.OfType<CheckBox>().Where(c => c.Text == "结构" || c.Text == "暖通")) ck.Checked = true;
                Press(form, "buttonOK");
            });
            forms["AddCatalog"] = form => form.BeginInvoke(new Action(() =>
            {
                Find(form, "cbSubject").Text = "建筑";
                Find(form, "cbStage").Text = "施工图设计";
                ((Button)Find(form, "buttonCheck")).PerformClick();
                ((Button)Find(form, "buttonOK")).PerformClick();
            }));
            // Saved once before AddCatalog and again after it; the table is read from the second
            // save.
            string dwg = Path.Combine(dir, "人防-建筑.dwg");
            string output = Host(forms).Run(null, FramingLines(atts).Concat(new[]
            {
                "SignIn", "ReadDB", "CrossCheck", "W -1,-1 142100,59500", "", "SAVEAS " + dwg, "AddCatalog", "200000,0", "LIST", "SAVEAS " + dwg,
            }).Prepend(CadHost.Netload).ToArray());

            Assert.DoesNotContain("出错", output);
            Assert.Equal(new[] { "设计总负责人:王五(9)", "审定:王五(9)", "审核:李四(8)", "专业负责人:张三(7)", "校对:李四(8)", "设计:张三(7)" }, staff);
            foreach (string frame in new[] { Insert(output, "TuKuang_A1"), Insert(output, "TuKuang_A3") })
            {
                foreach (string att in new[] { "工程编号=RF2024-001@", "项目名称=示例花园人防工程@", "专业=建筑@", "阶段=施工图@", "审核=李四@", "设计=张三@", "会签_结构=李四(8)@", "会签_暖通日期=2024.05.01@", "会签_建筑=@" })
                    Assert.Contains(att, frame);
                // The frame's LIST line must carry this subject and stage text.
                Assert.Contains("SUBJECT: 1 STAGE: 11 STAGENAME: 施工图设计", frame);
            }
            // The catalogue: its A4 frame and a table, one row for itself and one per frame.
            Assert.Contains("图纸名称=图纸目录@", Insert(output, "TuKuang_A4_Catalog"));
            // Only one catalogue page for two frames.
            Assert.Contains("页码=第 1 页，共 1 页@", Insert(output, "TuKuang_A4_Catalog"));
            // The saved drawing is read as text lines, and the first line starting "Table " holds
            // the catalogue's rows.
            string table = File.ReadAllLines(dwg).First(l => l.StartsWith("Table "));
            Assert.Contains("JS-01", table);
            Assert.Contains("JS-02", table);
        }

        [Fact]
        public void ReadDBWithNoProjectFoundLeavesTheProjectPageButtonOff()
        {
            // A blank project number in the ini file means no project can be found.
            PririTro.Commands.WriteIniValue("项目信息", "工程编号", "");
            // Stays null if the ReadDB window never shows, and Assert.False fails on null.
            bool? scan = null;
            var forms = new Dictionary<string, Action<Form>>
            {
                ["FindProject"] = form => form.BeginInvoke(new Action(form.Close)),
                ["ReadDB"] = form => form.BeginInvoke(new Action(() =>
                {
                    scan = Find(form, "buttonScanProject").Enabled;
                    form.Close();
                })),
            };
            string output = Host(forms).Run(null, CadHost.Netload, "SignIn", "ReadDB");

            Assert.DoesNotContain("出错", output);
            Assert.False(scan);
        }

        /// <summary>A drawing with an older TuKuang_A1 (an attribute the server's has not, none of its stamp points) and a signature block.</summary>
        private string OldFrames()
        {
            string path = Path.Combine(dir, "旧图框.dwg");
            // A new in-memory drawing with the default tables and no document attached.
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
                    var frame = new BlockTableRecord { Name = "TuKuang_A1" };
                    bt.Add(frame);
                    tr.AddNewlyCreatedDBObject(frame, true);
                    // The line gives the block an 841 x 594 extent, which is 84100 x 59400 at
                    // scale 100.
                    frame.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(841, 594, 0)));
                    // Four attribute definitions at one point; 旧属性 is the one the server
                    // definition lacks.
                    foreach (var tag in new[] { "图号", "图纸名称", "设计", "旧属性" })
                        frame.AppendEntity(new AttributeDefinition(new Point3d(760, 100, 0), "", tag, tag, db.Textstyle) { Height = 2.5 });
                    var sig = new BlockTableRecord { Name = "SIG" };
                    bt.Add(sig);
                    tr.AddNewlyCreatedDBObject(sig, true);
                    sig.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0)));
                    var ms = bt[BlockTableRecord.ModelSpace];
                    // Inserted at the origin at scale 100 on the frame layer, with a value for
                    // each attribute.
                    DotNetARX.BlockTools.InsertBlockReference(ms, "JJ-图框", "TuKuang_A1", Point3d.Origin, new Scale3d(100), 0,
                        new Dictionary<string, string> { { "图号", "JS-09" }, { "图纸名称", "旧图" }, { "设计", "张三" }, { "旧属性", "x" } });
                    // The signature reference carries extended data under 电子签名, and DeleteSig is
                    // expected to erase it.
                    DotNetARX.XDataTools.AddXData(DotNetARX.BlockTools.InsertBlockReference(ms, "0", "SIG", new Point3d(70000, 3000, 0), new Scale3d(100), 0), "电子签名", "张三");
                    tr.Commit();
                }
                // Saved after the transaction commits, while the database is still open.
                db.SaveAs(path, DwgVersion.Current);
            }
            return path;
        }

        [Fact]
        public void FramesAreReloadedFromTheServerOrTheLocalBlankFileAndSignaturesAndSignFieldsAreCleared()
        {
            // DesignMan's sign-in names its folder here; WFTK reads Support/FrameBlank.dwg from it.
            Registry.CurrentUser.CreateSubKey(@"Software\AlviLio").SetValue("Path", CadHost.Home);
            // No AddFrame is expected, so sizes is null. The single triple sets 设计 for all frames,
            // and ClearFrame is then run to blank it again.
            var forms = Framing(null, new Queue<string[]>(new[] { new[] { "设计", "李四", null } }));
            forms["ReloadFrame"] = form => Press(form, "buttonOK");
            // Confirms any box that asks 是否继续.
            var cad = Host(forms, new Dictionary<string, DialogResult> { ["是否继续"] = DialogResult.OK });
            string output = cad.Run(OldFrames(), CadHost.Netload, "ReloadFrame", "LIST", "DeleteSig", "LIST", "WFTK", "LIST", "BlockAttInput", "ClearFrame", "LIST");

            Assert.DoesNotContain("出错", output);
            // Splitting on the LIST command and dropping the first piece leaves one piece per
            // LIST: after ReloadFrame, after DeleteSig, after WFTK, and after ClearFrame.
            string[] lists = output.Split(new[] { "命令: LIST" }, StringSplitOptions.None).Skip(1).ToArray();
            // ReloadFrame: the server's definition, values kept (ATTSYNC), the old attribute gone.
            Assert.Contains("ATTSYNC TuKuang_A1: 1 个块参照已同步", output);
            string reloaded = Insert(lists[0], "TuKuang_A1");
            Assert.Contains("图号=JS-09@", reloaded);
            Assert.Contains("设计=张三@", reloaded);
            // STAMP_PLOT comes only from the reloaded definition, since the old block has none.
            Assert.Contains("STAMP_PLOT=@", reloaded);
            Assert.DoesNotContain("旧属性", reloaded);
            Assert.Contains("block=SIG ", lists[0]);
            // DeleteSig: the signature block erased.
            Assert.DoesNotContain("block=SIG ", lists[1]);
            // WFTK and ClearFrame: the sign fields blank, the rest kept.
            foreach (string cleared in new[] { lists[2], lists[3] })
            {
                Assert.Contains("设计=@", Insert(cleared, "TuKuang_A1"));
                Assert.Contains("图号=JS-09@", Insert(cleared, "TuKuang_A1"));
            }
            // The message from the BlockAttInput run that set 设计 on the one frame.
            Assert.Contains("已修改 1 个 设计 属性。", cad.Boxes);
        }

        [Fact]
        public void ShowFrameListsTheFramesOfAFoldersDrawingsAndOpensOneAtItsFrame()
        {
            string project = Path.Combine(dir, "项目");
            Directory.CreateDirectory(Path.Combine(project, "建筑"));
            // The drawing is placed in a 建筑 subfolder of the project folder, and that subfolder is
            // the tree node opened below.
            File.Move(OldFrames(), Path.Combine(project, "建筑", "旧图框.dwg"));
            // ShowFrame reads the project folder from this ini entry.
            new Authen.V2.IniFileHandler(Authen.ServerArgs.iniFile).Write("项目查看", "路径", project);
            var rows = new List<string>();
            string opened = null;
            var cad = Host(new Dictionary<string, Action<Form>>
            {
                ["Form"] = form =>
                {
                    // The palette is a control named ShowFrame inside a plain Form window.
                    var palette = Find(form, "ShowFrame");
                    var tree = (TreeView)Find(palette, "tvProject");
                    var node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "建筑");
                    // The private handlers are called through reflection, with a click count of 2
                    // standing for a double click.
                    Invoke(palette, "TvProject_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
                    var grid = (DataGridView)Find(palette, "dgvFrame");
                    rows.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells[0].Value},{r.Cells[1].Value},{r.Cells[2].Value}"));
                    // Opens the drawing of the first row, cell 0.
                    Invoke(palette, "DgvFrame_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                    var doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                    opened = Path.GetFileName(doc.Name) + " " + doc.Editor.GetCurrentView().CenterPoint;
                },
            });
            // ShowFrame again hides the palette (its window would outlive this session's thread).
            string output = cad.Run(null, CadHost.Netload, "ShowFrame", "LIST", "ShowFrame");

            Assert.DoesNotContain("出错", output);
            // One row per frame found: size, 图号, 图纸名称.
            Assert.Equal(new[] { "A1,JS-09,旧图" }, rows);
            // Opened and zoomed to the frame: the view is centred on its box (0,0)-(84100,59400).
            Assert.Equal("旧图框.dwg (42050,29700)", opened);
            Assert.Contains("block=TuKuang_A1 ", output);
        }

        /// <summary>
        /// Finds an instance non-public method by name. A missing method gives null and a null
        /// reference error, and exceptions thrown by the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        [Fact]
        public void FramePlotStampsPlotsOnePdfPerFrameWithItsPlotInfoAndFramePlotNotStampPlotsWithout()
        {
            // The second frame is A1+1/4, 1051 mm wide, inserted at 100000. Its window reaches
            // 205200, which is 100000 + 105100 plus a margin of 100.
            var atts = new[] { new[] { "图号", "JS-01", A1 }, new[] { "图号", "JS-02", "W 99999,-1 205200,59500" }, new[] { "图纸名称", "平面图", null }, new[] { "专业", "建筑", null } };
            var forms = Framing(new Queue<string>(new[] { "A1", "A1+1/4" }), new Queue<string[]>(atts));
            // The first FrameToPDF window (FramePlot) gets PDF and the second (FramePlotNotStamp)
            // gets 临时.
            var folders = new Queue<string>(new[] { Path.Combine(dir, "PDF"), Path.Combine(dir, "临时") });
            forms["FrameToPDF"] = form =>
            {
                Find(form, "tbFolder").Text = folders.Dequeue();
                Press(form, "buttonOK");
            };
            string dwg = Path.Combine(dir, "plot.dwg");
            // Answers Yes to the box asking 是否打印.
            var cad = Host(forms, new Dictionary<string, DialogResult> { ["是否打印"] = DialogResult.Yes });
            string output = cad.Run(null, FramingLines(atts).Concat(new[] { "FramePlot", "LIST", "FramePlotNotStamp", "SAVEAS " + dwg }).Prepend(CadHost.Netload).ToArray());

            Assert.DoesNotContain("出错", output);
            Assert.Contains("已打印 2 个PDF文件到\n" + Path.Combine(dir, "PDF"), cad.Boxes);
            // The stage stamp (出图章) was placed on the stamp layer and erased after plotting.
            Assert.Contains("RasterImageDef", File.ReadAllText(dwg));
            Assert.DoesNotContain("IMAGE", output);
            // The extended frame (1051 mm wide) is fitted onto its base sheet A1: its stamp points where they land there.
            foreach (var sheet in new[] { ("JS-01", "A1", 841.0, 594.0, (671, 40, 811, 25)), ("JS-02", "A1", 841.0, 594.0, (705, 91, 817, 79)) })
            {
                // Each PDF is named <图号>_<图纸名称>.
                string pdf = Path.Combine(dir, "PDF", sheet.Item1 + "_平面图.pdf");
                Assert.Equal((sheet.Item3, sheet.Item4), PageMm(pdf));
                // DesignMan's 签章设置 reads the plot info the PDF carries.
                Assert.True(Authen.Args.GetPDFPlotInfo(pdf, out Authen.ServerArgs.PDFPlotInfo ppi));
                Assert.Equal((sheet.Item1, "平面图", sheet.Item2), (ppi.FrameNo, ppi.FrameDrawingName, ppi.FrameSize));
                Assert.Equal(sheet.Item5, (ppi.FrameStampPlotPoint.X, ppi.FrameStampPlotPoint.Y, ppi.FrameQRCoderPoint.X, ppi.FrameQRCoderPoint.Y));
                string temporary = Path.Combine(dir, "临时", sheet.Item1 + "_平面图.pdf");
                Assert.Equal((sheet.Item3, sheet.Item4), PageMm(temporary));
                // The copies made without the stamp carry no plot info.
                Assert.False(Authen.Args.GetPDFPlotInfo(temporary, out ppi));
            }
        }

        [Fact]
        public void CpngPlotsEachPickedA3FrameWithThePrinterSheetAndStyleItsAttributesName()
        {
            var atts = new[] { new[] { "图纸名称", "平面图", null } };
            // One A3 and one A1 frame, with 图纸名称 set on both by a single triple with no window.
            var forms = Framing(new Queue<string>(new[] { "A3", "A1" }), new Queue<string[]>(atts));
            string dwg = Path.Combine(dir, "c.dwg");
            // Declines to open the output folder.
            var cad = Host(forms, new Dictionary<string, DialogResult> { ["是否打开"] = DialogResult.No });
            // Saved first; the PDFs are then looked for in a Picture folder beside the saved
            // drawing.
            string output = cad.Run(null, FramingLines(atts).Concat(new[] { "SAVEAS " + dwg, "CPNG", "ALL", "" }).Prepend(CadHost.Netload).ToArray());

            Assert.DoesNotContain("出错", output);
            Assert.Contains("已打印 1 个，是否打开输出的文件夹？", cad.Boxes);
            // Only the A3 frame, on the sheet its 图幅 names, as <图纸名称>_<3 characters of 图幅>.
            Assert.Equal(new[] { "平面图_A3_.pdf" }, Directory.GetFiles(Path.Combine(dir, "Picture")).Select(Path.GetFileName));
            // The A3 sheet is 420 x 297 mm.
            Assert.Equal((420.0, 297.0), PageMm(Path.Combine(dir, "Picture", "平面图_A3_.pdf")));
        }

        private static (double, double) PageMm(string pdf)
        {
            // Import mode reads the pages without opening the file for changes. Only the first
            // page is measured, rounded to whole millimetres to match values such as 841.0.
            using (var doc = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                return (Math.Round(doc.Pages[0].Width.Millimeter), Math.Round(doc.Pages[0].Height.Millimeter));
        }

        [Fact]
        public void FramePlotAndBlockAttInputWithoutAFrameSaySoAndEndQuietly()
        {
            var cad = Host(new Dictionary<string, Action<Form>>());
            // Run on an empty drawing, so neither command finds a frame.
            string output = cad.Run(null, CadHost.Netload, "FramePlot", "BlockAttInput");

            Assert.DoesNotContain("出错", output);
            // Exactly these two boxes, in this order; the second text starts with a newline.
            Assert.Equal(new[] { "当前空间没有图框。", "\n当前图纸无图框。" }, cad.Boxes);
            Assert.DoesNotContain("已打印", output);
        }
    }
}
