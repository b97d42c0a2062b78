/*
 * Defines ZwCAD commands on the partial Commands class. They cover assignment, solution and
 * workflow-task dialogs behind a login check, routing of a selected block to a style/parameter
 * window or BEDIT, the quick-layout palette, block counting, adding a support path, batch
 * external-reference operations, layer generation, and several drawing-tool dialogs. Session-flag
 * commands run in application context, so most of them lock the active document before opening a
 * modal dialog that may edit it. Shared state is read from Cmds (the chosen assignment and the
 * project list) and from CommonArgs (palettes, selector windows and block-name patterns).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Authen;
using Authen.V2;
using DotNetARX;
using Newtonsoft.Json;
using PririTro.Library.V2;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Windows;

using ZwSoft.ZwCAD.DatabaseServices;
using Authen.RESTAPI;
using System.Text.RegularExpressions;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Acap = ZwSoft.ZwCAD.ApplicationServices.Application;


namespace PririTro
{
    public partial class Commands : IExtensionApplication
    {
        /// <summary>
        /// Because &amp;&amp; short-circuits, the assignment list is fetched only after a
        /// successful login, and the dialog opens only when both calls return true.
        /// </summary>
        [CommandMethod("AddProjectV3", CommandFlags.Session)]
        public void SelectAssignment()
        {
            // The command carries CommandFlags.Session and runs outside the document's command
            // context, so the document is locked explicitly for the dialog's lifetime.
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (LogIn(true, true) && Cmds.GetListAssignments())
                {
                    Application.ShowModalDialog(new AddProjectV3());
                }
            }
        }

        /// <summary>
        /// 方案ID为 0 时新增方案，否则修改该方案的名称；方案属于当前任务书，尚未选择任务书时先选择。
        /// </summary>
        [CommandMethod("ModifySolution", CommandFlags.Session)]
        public void EditSolution()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // Both a failed login and a failed assignment fetch end the command before any
                // prompt is shown.
                if (!LogIn(true, true) || !Cmds.GetListAssignments())
                {
                    return;
                }
                // With no assignment chosen yet, the selection dialog is opened in its alternate
                // (true) mode before the ID prompt, so that the ProjectId and AssignmentId read
                // below come from that choice.
                if (Cmds.assignment == null)
                {
                    Application.ShowModalDialog(new AddProjectV3(true));
                }
                // Zero must be accepted because it means "new". Negatives are refused, and
                // pressing Enter yields the default of 0, which also creates a new solution.
                PromptIntegerResult id = Application.DocumentManager.MdiActiveDocument.Editor.GetInteger(
                    new PromptIntegerOptions("\n方案ID(新增为0)") { AllowZero = true, AllowNegative = false, DefaultValue = 0, UseDefaultValue = true });
                if (id.Status != PromptStatus.OK)
                {
                    return;
                }
                Application.ShowModalDialog(new ModifySolution()
                {
                    ID = id.Value,
                    TipTitile = "方案名称",
                    ProjectId = Cmds.assignment.projectId,
                    AssignmentId = Cmds.assignment.id
                });
            }
        }

        /// <summary>
        /// 业务键为“项目_任务_工程”。
        /// </summary>
        [CommandMethod("TaskDetail4Pi", CommandFlags.Session)]
        public void ShowTaskDetail4Pi()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (!LogIn(true, true))
                {
                    return;
                }
                Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
                // The key is passed through unparsed as the businessKey, so its three-part form is
                // not checked here.
                PromptResult key = editor.GetString("\n业务键(项目_任务_工程)");
                if (key.Status != PromptStatus.OK)
                {
                    return;
                }
                // Only the five listed major codes are accepted; Esc or any other non-OK status
                // ends the command.
                PromptResult major = editor.GetKeywords("\n专业", "M01", "M02", "M03", "M04", "M05");
                if (major.Status != PromptStatus.OK)
                {
                    return;
                }
                // The task is opened with an empty formKey and the integer argument 0.
                Application.ShowModalDialog(new Library.V3.TaskDetail4Pi(
                    new Authen.V3.WorkflowRESTAPI.TaskInfo() { businessKey = key.StringResult, majorCode = major.StringResult, formKey = "" }, 0));
            }
        }

       

        /// <summary>
        /// Works on the previous selection, not a new pick, so whatever was last selected (for
        /// example by a double-click) decides which window opens.
        /// </summary>
        [CommandMethod("ParamsSelection")]
        public void AbstractBlockReferenceDoubleClick()
        {
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult selectionResult = editor.SelectPrevious();
            SelectionSet selectionSet = selectionResult.Value;

            // No previous selection means there is nothing to act on.
            if (selectionSet == null)
            {
                return;
            }


            var blockName = "";
            Database acdb = Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = acdb.TransactionManager.StartTransaction())
            {
                ObjectId[] idArrs = selectionSet.GetObjectIds();
                // Exactly one object is required; the alert is shown and the transaction is
                // disposed without commit.
                if (idArrs.Length > 1)
                {
                    Application.ShowAlertDialog("对象选择过多，只能选择一个对象");
                    return;
                }

                DBObject dbo = idArrs[0].GetObject(OpenMode.ForRead);
                var isClosed = dbo as BlockReference;
                // Only block references are routed; other entities leave blockName empty, so the
                // BEDIT step further down is skipped too.
                if (isClosed != null)
                {
                    BlockReference blockReference = dbo as BlockReference;
                    blockName = blockReference.GetBlockName();
                    // koubuKeyV2 matches a prefix such as "ABC1_A1_" in "ABC1_A1_wall". Names that
                    // match but are not solution blocks open the shared operation selector with
                    // its title set to this block.
                    if (Regex.IsMatch(blockName, CommonArgs.koubuKeyV2) && !CommonTools.IsSolutionBlock(blockName))
                    {
                        CommonArgs.osWindow.BlockName = blockName;
                        CommonArgs.osWindow.Text = "快排" + blockName + ",样式/参数选择";
                        Application.ShowModelessDialog(CommonArgs.osWindow);
                        return;
                    }
                    else if (Regex.IsMatch(blockName, CommonArgs.koubuKeyV2))
                    {
                        // The first underscore-separated segment is the cache key, e.g. "ABC1"
                        // from "ABC1_A1_wall".
                        var extractBlockName = blockName.Split("_".ToCharArray());
                        if (LogIn(false, true) && CacheManager.Instance.GetEntities(extractBlockName [0])!=null)
                        {
                            // The project counts as linked only when some loaded project's Slug
                            // equals the 工程编号 value read from the 项目信息 section of the ini file. A
                            // null list is handled before Where is reached.
                            if(Cmds.listProjects == null || Cmds.listProjects.Where(
                                    p =>  p.Slug ==  ReadIniValue("项目信息", "工程编号", ""))
                                .FirstOrDefault() == null)
                            {
                                Application.ShowAlertDialog("请先关联项目。");
                                return;
                            }
                            {
                                // The singleton entity window is reused; setting BlockName and
                                // Text each time retargets it to the current block.
                                CommonArgs.osEntityWindow.BlockName = blockName;
                                CommonArgs.osEntityWindow.Text = "图元" + blockName + ",样式/参数选择";
                                Application.ShowModelessDialog(CommonArgs.osEntityWindow);
                                return;
                            }
                        }
                    }
                }
            }
            //双击坐样式的块打开样式管理界面，否则执行BEDIT。
            if (!string.IsNullOrEmpty(blockName))
            {
                // Reselecting the set lets the queued BEDIT pick up this block. This point is
                // reached for a block whose name fails both patterns, and for a solution block
                // whose login or cache check failed.
                editor.SetImpliedSelection(selectionSet);
                // SendStringToExecute queues BEDIT to run after this command returns, with
                // activation requested and echo off.
                Tools.GetDocument(acdb).SendStringToExecute("bedit\n", true, false, false);
            }
        }

        [CommandMethod("BoxLayout", CommandFlags.Session)]
        public void BoxLayout()
        {
            // Access to the gateway function is checked together with login; a refusal ends the
            // command before the palette is touched.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.Gateway, false))
            {
                return;
            }
            // The palette is built once; later calls show it again.
            if (CommonArgs.psBoxLayoutV2 == null)
            {
                CommonArgs.psBoxLayoutV2 = new PaletteSet("方案快排");
                // The BoxLayout control held in CommonArgs.koubu2 is the palette's only tab, so
                // the same control instance persists across showings.
                CommonArgs.psBoxLayoutV2.Add("方案快排", CommonArgs.koubu2);
            }
            CommonArgs.psBoxLayoutV2.Visible = true;
        }

        //图块统计：只统计数量
        [CommandMethod("BlocksCount", CommandFlags.Session)]
        public void BlocksCount()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                // The false argument selects count-only mode; BlocksCountTable passes true
                // instead.
                Application.ShowModalDialog(new Library.BlocksCount(false));
            }
        }

        //图块统计：统计并插入统计表
        [CommandMethod("BlocksCountTable", CommandFlags.Session)]
        public void BlocksCountTable()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                Application.ShowModalDialog(new Library.BlocksCount(true));
            }
        }

        [CommandMethod("UnitInfo", CommandFlags.Session)]
        public void UnitInfo()
        {
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                Application.ShowModalDialog(new Library.UnitInfo());
            }
        }

        [CommandMethod("AddXYSupportPath")]
        public void AddXYSupportPath()
        {
            // Builds a Support folder beside the assembly and strips a "net35\" segment, e.g.
            // C:\p\bin\net35\x.dll gives C:\p\bin\net35\, then C:\p\bin\, then C:\p\bin\Support.
            string path = Path.Combine(
                            (Path.GetDirectoryName(
                              Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar).Replace("net35\\", ""), "Support");
            // Preferences.Files.SupportPath is reached by late-bound InvokeMember calls on the
            // host's COM application object.
            dynamic acApp = Application.ZcadApplication;
            dynamic preferences = acApp.GetType().InvokeMember("Preferences", BindingFlags.GetProperty, null, acApp, null);
            dynamic files = preferences.GetType().InvokeMember("Files", BindingFlags.GetProperty, null, preferences, null);
            string filess = (string)files.GetType().InvokeMember("SupportPath", BindingFlags.GetProperty, null, files, null);

            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            // A substring test guards against appending the same folder twice. The path is added
            // with a ";" separator, matching the list format of SupportPath.
            if (!filess.Contains(path))
            {
                filess = filess + ";" + path;
                files.GetType().InvokeMember("SupportPath", BindingFlags.SetProperty, null, files, new object[] { filess });
                ed.WriteMessage("成功添加字体支持路径" + path + "\n");
            }
            else
            {
                ed.WriteMessage("字体支持路径" + path + "已存在\n");
            }
        }


        [CommandMethod("AttachxRef")]
        public void AttachExternalReference()
        {
            // Attaches d:\temp\e0.dwg through e999.dwg as xrefs named BLOCK_XREF_0 to
            // BLOCK_XREF_999, all at the origin at unit scale; copysample produces those files.
            Database database = HostApplicationServices.WorkingDatabase;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            ProgressMeter progressMeter = new ProgressMeter();
            // The limit of 1001 covers the 1000 ticks inside the loop plus the one tick after the
            // commit.
            progressMeter.SetLimit(1001);

            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                for (int i = 0; i < 1000; i++)
                {
                    progressMeter.MeterProgress();
                    var filePath = string.Format("d:\\temp\\e{0}.dwg", i);
                    var blockName = "BLOCK_XREF_" + i.ToString();
                    database.AttachXref(filePath, blockName, new Point3d(), new Scale3d(1, 1, 1), 0, true);
                    // DoEvents lets the progress meter repaint during the long loop.
                    System.Windows.Forms.Application.DoEvents();
                }
                transaction.Commit();
            }
            progressMeter.MeterProgress();

            progressMeter.Stop();
            stopwatch.Stop();
            // Integer division truncates the time to whole seconds, e.g. 2500 ms is shown as 2.
            MessageBox.Show(string.Format("参照文件{0}个,总耗时:{1}秒", 1000, stopwatch.ElapsedMilliseconds / 1000));
        }

        [CommandMethod("UnloadXrefs")]
        public static void UnloadXrefs()
        {
            Database database = HostApplicationServices.WorkingDatabase;

            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                ObjectIdList unload = new ObjectIdList();

                // Normal xrefs and overlays are both collected, so that one UnloadXrefs call can
                // handle them all.
                foreach (ObjectId id in blockTable)
                {
                    BlockTableRecord btr = (BlockTableRecord)transaction.GetObject(id, OpenMode.ForRead);
                    if (btr.IsFromExternalReference || btr.IsFromOverlayReference)
                    {
                        unload.Add(id);
                    }
                }

                // With nothing to unload, the transaction is disposed without a commit and the
                // database is left unchanged.
                if (unload.Count > 0)
                {
                    database.UnloadXrefs(unload);
                    transaction.Commit();
                }
            }
        }

        [CommandMethod("BindXrefs")]
        public static void BindXrefs()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                // Each xref or overlay is bound with its own call while the block table is being
                // enumerated; true requests insert-style binding.
                foreach (ObjectId o in bt)
                {
                    BlockTableRecord btr = (BlockTableRecord)tr.GetObject(o, OpenMode.ForRead);

                    if (btr.IsFromExternalReference || btr.IsFromOverlayReference)
                    {
                        db.BindXrefs(new ObjectIdCollection() { o }, true);
                    }
                }
                tr.Commit();
            }
        }
        [CommandMethod("DetachXrefs")]
        public static void DetachXrefs()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                // Each xref or overlay block record found in the block table is detached one by
                // one.
                foreach (ObjectId o in bt)
                {
                    BlockTableRecord btr = (BlockTableRecord)tr.GetObject(o, OpenMode.ForRead);

                    if (btr.IsFromExternalReference || btr.IsFromOverlayReference)
                    {
                        db.DetachXref(o);
                    }
                }
                tr.Commit();
            }
        }

        [CommandMethod("ListxRefs")]
        public static void ListXrefs()
        {
            // Get the current database
            Database db = HostApplicationServices.WorkingDatabase;

            // The true argument includes ghost nodes. Nodes are gathered by index from 0 to
            // NumNodes − 1 into a collection that is disposed at the end of the using block.
            XrefGraph xg = db.GetHostDwgXrefGraph(true);
            using (GraphNodeCollection nodeCollection = new GraphNodeCollection())
            {
                for (int i = 0; i < xg.NumNodes; i++)
                {
                    nodeCollection.Add(xg.GetXrefNode(i));
                }
            }
        }

        [CommandMethod("copysample")]
        public static void copySample()
        {
            // Makes 1000 copies of d:\temp\a.dwg named e0.dwg to e999.dwg. CopyTo does not
            // overwrite, so an existing target throws IOException.
            FileInfo fi = new FileInfo("d:\\temp\\a.dwg");
            for(int i = 0; i < 1000; i++)
            {
                if (fi.Exists)
                {
                    fi.CopyTo(string.Format("d:\\temp\\e{0}.dwg", i));
                }
            }
        }

        [CommandMethod("genLayer")]
        public static void genLayer()
        {
            var doc = Acap.DocumentManager.MdiActiveDocument;
            var ed = doc.Editor;

            var db = HostApplicationServices.WorkingDatabase;
            // A count of zero or a negative count skips the loop and commits an empty transaction.
            PromptIntegerResult pr = ed.GetInteger("请输入要生成图层的数量");
            if (pr.Status != PromptStatus.OK)
                return;
            var layerName = "";
            using (Transaction t = db.TransactionManager.StartTransaction())
            {
                // Names run from Layer_0 to Layer_{n−1}, e.g. an input of 3 gives Layer_0, Layer_1
                // and Layer_2.
                for (int i = 0; i < pr.Value; i++)
                {
                    layerName = string.Format("Layer_{0}", i);
                    LayerTools.AddLayer(db, layerName, "");
                }
                t.Commit();
            }
        }

        /// <summary>
        /// 【人防大师】启动入口
        /// </summary>
        [CommandMethod("StartMasterTools", CommandFlags.Session)]
        public void StartMasterTools()
        {
            // After a successful login only a notice is shown; both dialog results end the command
            // the same way.
            if (LogIn(false, true))
            {
                if (System.Windows.Forms.MessageBox.Show(
                        "【人防大师】功能暂未开放，谢谢支持！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                else
                {
                    return;
                }
            }
        }


        /// <summary>
        /// 【一键施工图】启动入口
        /// </summary>
        [CommandMethod("StartWorkDrawing", CommandFlags.Session)]
        public void StartWorkDrawing()
        {
            // This follows the same pattern as StartMasterTools: log in, show a notice, and return
            // whatever the result.
            if (LogIn(false, true))
            {
                if (System.Windows.Forms.MessageBox.Show(
                        "【一键施工图】功能敬请期待，谢谢支持！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                else
                {
                    return;
                }
            }
        }
    

        /// <summary>
        /// Each of these section and dimension commands locks the document and opens one modal
        /// dialog.
        /// </summary>
        [CommandMethod("CutawayView", CommandFlags.Session)]
        public void CutawayView()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new RalveVik.CutawayView());
            }
        }

        [CommandMethod("CutawayView_New", CommandFlags.Session)]
        public void CutawayView_New()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new RalveVik.CutawayView_New());
            }
        }

        [CommandMethod("InterceptPlane", CommandFlags.Session)]
        public void InterceptPlane()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new RalveVik.InterceptPlane());
            }
        }

        [CommandMethod("AddDim", CommandFlags.Session)]
        public void AddDim()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new RalveVik.AddDimensioning());
            }
        }

        /// <summary>
        /// 墙体填充：O 逐个填充，B 按剖面批量填充
        /// </summary>
        [CommandMethod("xyhatch", CommandFlags.Session)]
        public void XYHatch()
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptKeywordOptions pko = new PromptKeywordOptions("\n填充方式")
            {
                Keywords =
                {
                    { "O", "O", "逐个填充(O)" },
                    { "B", "B", "批量填充(B)" }
                },
                AppendKeywordsToMessage = true
            };
            PromptResult pr = ed.GetKeywords(pko);
            if (pr.Status != PromptStatus.OK) return;
            // Keyword B selects batch filling by section (true); O selects one-by-one filling
            // (false).
            VerSionDifference.WallHatch(pr.StringResult == "B");
        }
    }
}
