/*
 * Adds four ZwCAD commands to the Commands partial class. AddRCTable and AddRCTableWithThickness
 * follow one path: the user picks sleeve annotation blocks, each block's extended data becomes one
 * rcTableData record, equal records are grouped and counted, and a styled table is built. The user
 * drags the table into place, and it is added to the current space in the same transaction. The
 * thickness variant also splits rows by wall thickness and merges the code column across rows that
 * share a code. PipeCasing shows a modal dialog under a document lock. CPNG passes each selected
 * TuKuang_A3 frame to FrameTools.PlotFrame with a save path in a Picture folder beside the
 * drawing, setting BACKGROUNDPLOT to 0 for the run and then restoring it.
 */
using Authen;
using DotNetARX;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.PlottingServices;
using ZwSoft.ZwCAD.Runtime;

namespace PririTro
{
    /// <summary>
    /// 控制命令
    /// </summary>
    public partial class Commands : IExtensionApplication
    {
        /// <summary>
        /// 生成套管（明管）汇总表
        /// </summary>
        [CommandMethod("AddRCTable", CommandFlags.Session)]
        public void AddRCTable()
        {
            // Stops the command before the document is locked or anything is selected whenever
            // LoginAndCheckPower returns false.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.电气, true))
            {
                return;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;

            List<TaoguanArgs.rcTableData> td = new List<TaoguanArgs.rcTableData>();
            // The command is registered with CommandFlags.Session, so it runs in application
            // context and needs this explicit lock before it can write to the database.
            using (doc.LockDocument())
            {
                Database db = doc.Database;
                // The catch below is empty, so any exception ends the command without a message,
                // and the transaction is disposed without commit, so no table is added.
                try
                {
                    using (Transaction t = db.TransactionManager.StartTransaction())
                    {
                        Editor ed = doc.Editor;

                        // Only block references accepted by the TaoguanArgs.blockRCInfos filter
                        // are returned, and an empty list leads to the early return below.
                        List<BlockReference> blkRefs = db.GetSelectionOfBlockRefs("选择套管标注", true, TaoguanArgs.blockRCInfos);
                        if (blkRefs.Count() == 0)
                        {
                            ed.WriteMessage("\n未选中套管！");
                            // Returning inside the using block disposes the transaction
                            // uncommitted, which is harmless here because nothing has been written
                            // yet.
                            return;
                        }
                        foreach (BlockReference br in blkRefs)
                        {
                            TaoguanArgs.rcTableData rc = new TaoguanArgs.rcTableData();
                            rc.Code = br.ObjectId.GetXDataValue("代号");
                            rc.Type = br.ObjectId.GetXDataValue("类型");
                            rc.Detail = br.ObjectId.GetXDataValue("大样");
                            rc.Size = br.ObjectId.GetXDataValue("尺寸");
                            rc.Remark = br.ObjectId.GetXDataValue("备注");
                            rc.Unit = br.ObjectId.GetXDataValue("单位");
                            // Each block counts as one sleeve; the grouping below sums these ones
                            // to get the quantity per row.
                            rc.Num = 1;
                            td.Add(rc);
                        }

                        // Each group takes Code, Type, Detail, Size, Unit and Remark from its
                        // first member, and only Num is summed. For example, three blocks with
                        // code A and one with code B give two rows, A with Num 3 and B with Num 1,
                        // ordered by Code.
                        var rcTableData = td.GroupBy(x => x.Code + x.Thickness).Select(xx => new
                        {
                            xx.First().Code,
                            xx.First().Type,
                            xx.First().Detail,
                            xx.First().Size,
                            xx.First().Unit,
                            Num = xx.Sum(z => z.Num),
                            xx.First().Remark
                        }).ToList().OrderBy(y => y.Code);//需要转为list

                        Table tb = new Table();
                        //标注图框使用大黑体
                        TextStyleTools.SetTextStyleProp(TextStyleTools.AddTextStyle(db, CommonArgs.textStyle_FS, "sceie", "sceic", 1), 0, 0.7, 0, false, false, false, AnnotativeStates.True, false);
                        tb.TableStyle = TableTools.AddTableStyle(db, CommonArgs.tableStyle_Frmae, CommonArgs.textStyle_FS, 525, CellAlignment.MiddleCenter, 100, false);
                        tb.Layer = "0";
                        tb.ColorIndex = 256;
                        // Row 0 holds the title, row 1 the column headers, and data starts at row
                        // 2, so two groups give a four-row table.
                        int rows = rcTableData.Count() + 2;
                        int cols = 6;
                        tb.SetSize(rows, cols);
                        // The six column widths add up to 17250 drawing units.
                        tb.Columns[0].Width = 2000;
                        tb.Columns[1].Width = 5000;
                        tb.Columns[2].Width = 2000;
                        tb.Columns[3].Width = 2750;
                        tb.Columns[4].Width = 1500;
                        tb.Columns[5].Width = 4000;

                        // The title row gets a taller height and its own bold text style and
                        // height, overriding the table style for that row only.
                        tb.Rows[0].Height = 1500;
                        ObjectId styleId = TextStyleTools.AddTextStyle(db, CommonArgs.textStyle_HT, "黑体.ttf", "", 1);
                        TextStyleTools.SetTextStyleProp(styleId, 0, 0.8, 0, false, false, false, AnnotativeStates.True, false);
                        tb.Rows[0].TextStyleId = styleId;
                        tb.Rows[0].TextHeight = 600;
                        tb.Cells[1, 0].Value = "代号";
                        tb.Cells[1, 1].Value = "类别";
                        tb.Cells[1, 2].Value = "大样图";
                        tb.Cells[1, 3].Value = "管径";
                        tb.Cells[1, 4].Value = "数量";
                        tb.Cells[1, 5].Value = "备注";
                        int rIndex = 2;
                        foreach (var item in rcTableData)
                        {
                            tb.Cells[rIndex, 0].Value = item.Code;
                            tb.Cells[rIndex, 1].Value = item.Type;
                            tb.Cells[rIndex, 2].Value = item.Detail;
                            // The unit is put in front of the size in one cell; a unit of "DN" and
                            // a size of "100" would show as "DN100".
                            tb.Cells[rIndex, 3].Value = item.Unit + item.Size;
                            tb.Cells[rIndex, 4].Value = item.Num;
                            tb.Cells[rIndex, 5].Value = item.Remark;
                            rIndex++;
                        }

                        //根据第一个标注的“专业”扩展数据设置表头
                        if (blkRefs.First().ObjectId.GetXDataValue("专业") == "暖通")
                        {
                            // Only the 专业 value of the first selected block picks the title. Any
                            // value other than the two checked here falls through to the
                            // electrical title.
                            tb.Cells[0, 0].Value = "战时通风预留管孔汇总表";
                        }
                        else if (blkRefs.First().ObjectId.GetXDataValue("专业") == "给排水")
                        {
                            tb.Cells[0, 0].Value = "给排水预埋套管汇总表";
                        }
                        else
                        {
                            tb.Cells[0, 0].Value = "电气预埋明管汇总表";
                        }

                        // The jig lets the user place the table interactively. If it does not end
                        // with OK, the method returns before AddToCurrentSpace and Commit, so the
                        // table never enters the drawing.
                        TableJigTools TableJig = new TableJigTools(tb);
                        if (TableJig.Run() != PromptStatus.OK)
                        {
                            return;
                        }
                        // The table joins the database only after placement, and Commit then makes
                        // the new table and any styles created above permanent.
                        Tools.AddToCurrentSpace(db, tb);
                        t.Commit();
                    }
                }
                catch
                {

                }

            }
        }
        /// <summary>
        /// 生成带墙厚的明管汇总表
        /// </summary>
        [CommandMethod("AddRCTableWithThickness", CommandFlags.Session)]
        public void AddRCTableWithThickness()
        {
            // Uses the same permission gate as AddRCTable, and the rest of the flow matches it
            // except where wall thickness is involved.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.电气, true))
            {
                return;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;

            List<TaoguanArgs.rcTableData> td = new List<TaoguanArgs.rcTableData>();
            using (doc.LockDocument())
            {
                Database db = doc.Database;
                try
                {
                    using (Transaction t = db.TransactionManager.StartTransaction())
                    {
                        Editor ed = doc.Editor;

                        List<BlockReference> blkRefs = db.GetSelectionOfBlockRefs("选择套管标注", true, TaoguanArgs.blockRCInfos);
                        if (blkRefs.Count() == 0)
                        {
                            ed.WriteMessage("\n未选中套管！");
                            return;
                        }
                        foreach (BlockReference br in blkRefs)
                        {
                            TaoguanArgs.rcTableData rc = new TaoguanArgs.rcTableData();
                            rc.Code = br.ObjectId.GetXDataValue("代号");
                            rc.Type = br.ObjectId.GetXDataValue("类型");
                            rc.Detail = br.ObjectId.GetXDataValue("大样");
                            rc.Size = br.ObjectId.GetXDataValue("尺寸");
                            rc.Remark = br.ObjectId.GetXDataValue("备注");
                            // Reading 墙厚 here makes the Code plus Thickness grouping key split one
                            // code into separate rows for each wall thickness.
                            rc.Thickness = br.ObjectId.GetXDataValue("墙厚");
                            rc.Unit = br.ObjectId.GetXDataValue("单位");
                            rc.Num = 1;
                            td.Add(rc);
                        }

                        //相同代号穿不同墙厚分多行展现
                        var rcTableData1 = td.GroupBy(x => x.Code + x.Thickness).Select(xx => new
                        {
                            xx.First().Code,
                            xx.First().Type,
                            xx.First().Detail,
                            xx.First().Size,
                            xx.First().Thickness,
                            xx.First().Unit,
                            Num = xx.Sum(z => z.Num),
                            xx.First().Remark
                        }).ToList().OrderBy(y => y.Code).ThenBy(y => y.Thickness);//需要转为list

                        //汇总相同代号的
                        var mergeCells = rcTableData1.GroupBy(x => x.Code).Select(xx => new
                        {
                            xx.First().Code,
                            Sum = xx.Count()
                        }).OrderBy(y => y.Code);

                        // Rows are sorted by Code and then Thickness, so all rows with one code
                        // sit next to each other. mergeCells counts those rows per code in the
                        // same Code order, and the merge loop below depends on that.
                        Table tb = new Table();
                        //标注图框使用大黑体
                        TextStyleTools.SetTextStyleProp(TextStyleTools.AddTextStyle(db, CommonArgs.textStyle_FS, "sceie", "sceic", 1), 0, 0.7, 0, false, false, false, AnnotativeStates.True, false);
                        tb.TableStyle = TableTools.AddTableStyle(db, CommonArgs.tableStyle_Frmae, CommonArgs.textStyle_FS, 525, CellAlignment.MiddleCenter, 100, false);
                        tb.Layer = "0";
                        tb.ColorIndex = 256;
                        // The row count is the number of Code and Thickness groups plus the title
                        // and header rows.
                        int rows = rcTableData1.Count() + 2;
                        // A seventh column for wall thickness is inserted at index 4, which moves
                        // quantity and remark one column right. The widths add up to 19250 units.
                        int cols = 7;
                        tb.SetSize(rows, cols);
                        tb.Columns[0].Width = 2000;
                        tb.Columns[1].Width = 5000;
                        tb.Columns[2].Width = 2000;
                        tb.Columns[3].Width = 2750;
                        tb.Columns[4].Width = 2000;
                        tb.Columns[5].Width = 1500;
                        tb.Columns[6].Width = 4000;

                        tb.Rows[0].Height = 1500;
                        // This variant registers its title text style under the literal name
                        // "XY_HT".
                        ObjectId styleId = TextStyleTools.AddTextStyle(db, "XY_HT", "黑体.ttf", "", 1);
                        TextStyleTools.SetTextStyleProp(styleId, 0, 0.8, 0, false, false, false, AnnotativeStates.True, false);
                        tb.Rows[0].TextStyleId = styleId;
                        tb.Rows[0].TextHeight = 600;
                        tb.Cells[1, 0].Value = "代号";
                        tb.Cells[1, 1].Value = "类别";
                        tb.Cells[1, 2].Value = "大样图";
                        tb.Cells[1, 3].Value = "管径";
                        tb.Cells[1, 4].Value = "穿墙厚度";
                        tb.Cells[1, 5].Value = "数量";
                        tb.Cells[1, 6].Value = "备注";
                        int rIndex = 2;
                        foreach (var item in rcTableData1)
                        {
                            tb.Cells[rIndex, 0].Value = item.Code;
                            tb.Cells[rIndex, 1].Value = item.Type;
                            tb.Cells[rIndex, 2].Value = item.Detail;
                            tb.Cells[rIndex, 3].Value = item.Unit + item.Size;
                            // Thickness is written as text through ToString, unlike Num, which is
                            // stored as a number.
                            tb.Cells[rIndex, 4].Value = item.Thickness.ToString();
                            tb.Cells[rIndex, 5].Value = item.Num;
                            tb.Cells[rIndex, 6].Value = item.Remark;
                            rIndex++;
                        }

                        //Merge equal code cell , rowindex from 2
                        int rindex = 2;
                        // Walks the codes in Code order, starting at the first data row, and skips
                        // past each code's block of rows. With code A at thicknesses 200 and 300
                        // and code B at 200, A merges rows 2 to 3, then rindex becomes 4 and B
                        // covers the single row 4.
                        foreach (var item in mergeCells)
                        {
                            // Merges only column 0, from rindex down to rindex + Sum - 1, so the
                            // other columns keep one value per thickness row.
                            tb.MergeCells(CellRange.Create(tb, rindex, 0, rindex + item.Sum - 1, 0));
                            rindex = rindex + item.Sum;
                        }

                        //根据第一个标注的“专业”扩展数据设置表头
                        if (blkRefs.First().ObjectId.GetXDataValue("专业") == "暖通")
                        {
                            // As in AddRCTable, the first selected block alone picks the title,
                            // and the HVAC title text differs here.
                            tb.Cells[0, 0].Value = "战时通风预埋管及预留孔汇总表";
                        }
                        else if (blkRefs.First().ObjectId.GetXDataValue("专业") == "给排水")
                        {
                            tb.Cells[0, 0].Value = "给排水预埋套管汇总表";
                        }
                        else
                        {
                            tb.Cells[0, 0].Value = "电气预埋明管汇总表";
                        }

                        // Cancelling placement returns without Commit, which discards the table
                        // and the merges.
                        TableJigTools TableJig = new TableJigTools(tb);
                        if (TableJig.Run() != PromptStatus.OK)
                        {
                            return;
                        }
                        Tools.AddToCurrentSpace(db, tb);
                        t.Commit();
                    }
                }
                catch
                {

                }

            }
        }
        /// <summary>
        /// 生成套管
        /// </summary>
        [CommandMethod("PipeCasing", CommandFlags.Session)]
        public void PipeCasing()
        {
            // The variable holds the DocumentLock returned by LockDocument, and the lock stays in
            // force for as long as the modal dialog is open, so the dialog can change the drawing.
            using (var doc = Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                Taoguan.PipeCasing tg = new Taoguan.PipeCasing();
                Application.ShowModalDialog(tg);
            }
        }

        /// <summary>
        /// 把图框转为图片
        /// </summary>
        [UsedImplicitly]
        [CommandMethod("CPNG")]
        public void CreatePNG()
        {
            // A block is plotted only if its block name equals this exact string; other selected
            // blocks are ignored.
            string framename = "TuKuang_A3";   //用于选择图框的名字
            List<BlockReference> FrameList = new List<BlockReference>();
            //检测是否打印正忙
            if (PlotFactory.ProcessPlotState != ProcessPlotState.NotPlotting)
            {
                // Refuses to start while PlotFactory reports that another plot is running, because
                // only one plot job can be in progress at a time.
                System.Windows.Forms.MessageBox.Show("正在进行另一打印任务！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //取消打印到图纸时访问系统盘权限的弹框
            short bgPlot = (short)Application.GetSystemVariable("BACKGROUNDPLOT");
            // The previous value is kept in bgPlot and restored both on the early return for an
            // empty selection and after the frame loop. Setting 0 makes each plot finish in the
            // foreground before the next frame starts.
            Application.SetSystemVariable("BACKGROUNDPLOT", 0);
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (doc.LockDocument())
            {
                using (Transaction t = db.TransactionManager.StartTransaction())
                {
                    List<BlockReference> brs = db.GetSelection<BlockReference>(OpenMode.ForRead, true, "\n选择要生成图片的图框：");
                    FrameList = brs.Where(b => b.GetBlockName() == framename).ToList();
                    if (FrameList.Count == 0)
                    {
                        ed.WriteMessage("\n未选中生成图片的块。");
                        Application.SetSystemVariable("BACKGROUNDPLOT", bgPlot);
                        return;
                    }
                    // Tells PlotFrame whether the frames sit in a paper-space layout or in model
                    // space.
                    bool bIsLayout = LayoutManager.Current.CurrentLayout != "Model";
                    int count = 0;

                    //创建保存文件夹
                    string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.DocumentManager.MdiActiveDocument.Name), "Picture");
                    // The output folder is a Picture subfolder of the active drawing's directory,
                    // created on first use.
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    foreach (BlockReference bref in FrameList)
                    {
                        try
                        {
                            // Each frame carries its own plot settings as block attributes: plot
                            // style sheet, device, paper size and output file name.
                            string stylesheetname = bref.ObjectId.GetAttributeInBlockReference("打印样式"); //打印样式
                            string deviceName = bref.ObjectId.GetAttributeInBlockReference("打印机");        //打印机
                            string textSizeName = bref.ObjectId.GetAttributeInBlockReference("图幅");        //图框
                            string tukuangname = bref.ObjectId.GetAttributeInBlockReference("图纸名称");        //保存的文件名
                            // A missing drawing-name attribute becomes an empty string, and
                            // Path.Combine then returns the folder path itself.
                            string _savePath = System.IO.Path.Combine(path, tukuangname ?? "");
                            // PlotFrame returns an empty string on success. Any other return is
                            // treated as a message to show, and the first such message stops the
                            // remaining frames.
                            string result = FrameTools.PlotFrame(bIsLayout, bref, stylesheetname, deviceName, textSizeName, _savePath);
                            if (result != string.Empty)
                            {
                                System.Windows.Forms.MessageBox.Show(result, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                break;
                            }
                            else
                            {
                                count++;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // An exception also stops the loop, and frames plotted before it still
                            // count toward the final total.
                            ed.WriteMessage("已停止，原因：" + ex.Message);
                            break;
                        }
                    }
                    Application.SetSystemVariable("BACKGROUNDPLOT", bgPlot);
                    // The transaction was only used for reading the selection and attributes, and
                    // it is committed after the plot setting is restored.
                    t.Commit();
                    if (count > 0)
                    {
                        // The prompt appears only if at least one frame plotted. Only Yes opens
                        // Explorer on the output folder; No and Cancel do nothing.
                        if (System.Windows.Forms.MessageBox.Show($"已打印 {count} 个，是否打开输出的文件夹？", "提示", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start("explorer.exe", path);
                        }
                    }
                }
            }
        }
    }
}
