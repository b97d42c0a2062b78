/*
 * Builds a door schedule from the door blocks the user selects in the active ZwCAD drawing.
 * DoorTable first refreshes each selected "_Two" or "_RF" block from the door list fetched from
 * the server. It then calls GetDoorData for each block, which uses GetData to turn the block's
 * extended data and attributes into DoorDatum rows in the shared static list. The rows are sorted
 * and grouped by type and model, then written either to an Excel workbook the user saves or to a
 * drawing table placed with a jig. The transaction is committed only after a failed block, a saved
 * workbook or a placed table.
 */
using Authen;
using DotNetARX;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.Door
{
    /// <summary>
    /// Holds the shared row list and the static methods that fill it and turn it into output.
    /// </summary>
    static class DoorTableAdd
    {
        /// <summary>
        /// Rows collected for the current run. DoorTable clears the list on entry and GetDoorData
        /// appends one or two rows per block, so the list is only complete after a full pass over
        /// the selection.
        /// </summary>
        internal static List<DoorDatum> listDoorData = new List<DoorDatum>();
        /// <summary>
        /// When csvFile is true the schedule goes to an .xlsx workbook; otherwise it is drawn as a
        /// table. Any exception inside the transaction is shown in a message box, and the
        /// transaction is then disposed without a commit.
        /// </summary>
        internal static void DoorTable(bool csvFile)
        {
            listDoorData.Clear();
            var doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // The lock is held for the whole run, including the save dialog and the table jig.
            using (doc.LockDocument())
            {
                Database db = doc.Database;
                try
                {
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        List<BlockReference> doorObjss = db.GetSelectionOfBlockRefs("选择门窗", true, DoorArgs.blockDWs);
                        if (doorObjss.Count() == 0)
                            return;

                        // The server door list is fetched once and cached in Cmds.allDoors. Later
                        // runs reuse it unless it is empty.
                        if (Cmds.allDoors == null || Cmds.allDoors.Count == 0)
                        {
                            Cmds.allDoors = ServerArgs.GetRFDoors();
                        }
                        foreach (var door in doorObjss)
                        {
                            ObjectId id = door.ObjectId;
                            // Block names ending with "_Two" carry two models in the XData keys
                            // 型号1 and 型号2, and both details are applied. Other names containing
                            // "_RF" carry one model. Any other block is not refreshed but is still
                            // read below. A model with no match yields null from FirstOrDefault,
                            // which is passed on as is.
                            if (door.GetBlockName().EndsWith("_Two"))
                            {
                                string doorModel1 = id.GetXDataValue("型号1");
                                string doorModel2 = id.GetXDataValue("型号2");
                                var rFDoor_1 = Cmds.allDoors.Where(d => d.Model == doorModel1).FirstOrDefault();
                                var rFDoor_2 = Cmds.allDoors.Where(d => d.Model == doorModel2).FirstOrDefault();
                                var door_1 = ServerArgs.GetDoorDetail(rFDoor_1);
                                var door_2 = ServerArgs.GetDoorDetail(rFDoor_2);
                                DoorTools.AdjustRFDoor_TwoType(db, door, door_1, door_2);
                            }
                            else if (door.GetBlockName().Contains("_RF"))
                            {
                                string doorModel = id.GetXDataValue("型号");
                                var rFDoor = Cmds.allDoors.Where(d => d.Model == doorModel).FirstOrDefault();
                                var rFDoor_1 = ServerArgs.GetDoorDetail(rFDoor);
                                DoorTools.AdjustRFDoorType(db, door, rFDoor_1);
                            }
                        }
                        // Reading runs after every refresh, so each row reflects the adjusted
                        // block. The first block that fails stops the whole run, and rows already
                        // collected are not output.
                        foreach (BlockReference block in doorObjss)
                        {
                            if (!GetDoorData(db, block))
                            {
                                System.Windows.Forms.MessageBox.Show("\n亮显的门参数有误，建议修改，确认门参数。", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                // Committing here keeps the model refreshes done above and the
                                // highlighting of the faulty block. Every other early return
                                // except a saved spreadsheet leaves the transaction uncommitted,
                                // so disposing it discards those refreshes.
                                trans.Commit();
                                return;
                            }
                        }
                        // GroupBy keeps the order in which keys first appear, so this sort also
                        // fixes the order of the type groups below. For example, rows coded "10",
                        // "00" and "11" come out as "00", "10", "11".
                        if (listDoorData.Count != 0)
                        {
                            //排序 Key(图号) Type(类别) Model(型号)
                            listDoorData = listDoorData.OrderBy(d => d.Code).ThenBy(d => d.Type).ThenBy(d => d.Model).ToList();
                        }
                        else
                            return;
                        var doorCode = listDoorData.GroupBy(d => d.Type);
                        var doorModels = listDoorData.GroupBy(d => d.Model);
                        // More distinct types than distinct models means some model spans several
                        // types. For example, 3 types but only 2 models stops the run without a
                        // commit.
                        if (doorCode.Count() > doorModels.Count())
                        {
                            System.Windows.Forms.MessageBox.Show("门编号种类小于门类型种类，建议更新型号后再统计！", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }
                        // The header goes to row 1, from column A to the column matching the
                        // header length, through GetRange.
                        if (csvFile)
                        {
                            using (ExcelPackage pck = new ExcelPackage())
                            {
                                pck.Workbook.Worksheets.Add("门窗表");
                                //设置header
                                List<object[]> headerRow = new List<object[]>
                                {
                                    new String[] { "战时设备名称", "型号规格", "单位", "数量", "备注" },
                                };
                                var headerRange = GetRange(headerRow, 1, 1);
                                ExcelWorksheet ws = pck.Workbook.Worksheets["门窗表"];
                                ws.Cells[headerRange].LoadFromArrays(headerRow);
                                //设置内容
                                List<object[]> content = new List<object[]>();
                                // One content row is written per distinct model within each type
                                // group, and only the first model row of a type carries the type
                                // name. A type with models M1 and M2 gives [type, M1, 樘, n1, ""]
                                // and then ["", M2, 樘, n2, ""].
                                foreach (var type in doorCode)
                                {
                                    var modelsType = type.GroupBy(d => d.Model).OrderBy(d => d.Key).ToList();
                                    for (int k = 0; k < modelsType.Count(); k++)
                                    {
                                        content.Add(new[] { k < 1 ? type.Key : "", modelsType[k].Key, "樘", modelsType[k].Count().ToString(), "" });
                                    }
                                }
                                ws.Cells[GetRange(headerRow, 2, listDoorData.Count()) + "1"].LoadFromArrays(content);
                                System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog()
                                {
                                    Filter = "xlsx(*.xlsx)|*.xlsx|xls(*.xls)|*.xls"
                                };
                                // Cancelling the dialog skips the commit and falls through to the
                                // return, so the door refreshes are discarded and no table is
                                // drawn either.
                                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    FileInfo file = new FileInfo(fileDialog.FileName);
                                    pck.SaveAs(file);
                                    // A saved spreadsheet keeps the door refreshes done above.
                                    trans.Commit();
                                    if (System.Windows.Forms.MessageBox.Show($"是否打开文件\n{fileDialog.FileName}？", "打开文件", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        Process.Start(fileDialog.FileName);
                                    }
                                }
                                // The return sits outside the dialog check, so the Excel branch
                                // never reaches the drawing-table code.
                                return;
                            }
                        }
                        //行数计数
                        int allRowCount = 0;
                        // allRowCount is the number of data rows: one per distinct model inside
                        // each type, matching the loop that fills the table further down.
                        foreach (var type in doorCode)
                        {
                            //计个数
                            var modelsType = type.GroupBy(d => d.Model).OrderBy(d => d.Key).ToList();
                            allRowCount += modelsType.Count();
                        }
                        Table table = new Table();
                        table.TableStyle = db.AddTableStyle(CommonArgs.tableStyle_Door, CommonArgs.textStyle_FS, 450, CellAlignment.MiddleCenter, 100);
                        table.Layer = "0";
                        table.ColorIndex = 256;
                        // Row 0 is a spare row removed by DeleteRows at the end, rows 1 and 2 hold
                        // the two-level header, and data starts at row 3. Hence the table has
                        // allRowCount + 3 rows across 8 columns.
                        table.SetSize(allRowCount + 3, 8);
                        table.Columns[0].Width = 3600;
                        table.Columns[1].Width = 1500;
                        table.Columns[2].Width = 4500;
                        table.Columns[3].Width = 3200;
                        table.Columns[4].Width = 1500;
                        table.Columns[5].Width = 4750;
                        table.Columns[6].Width = 3000;
                        table.Columns[7].Width = 3500;
                        //第一行
                        table.Cells[1, 0].Value = "类别";
                        table.MergeCells(CellRange.Create(table, 1, 0, 2, 0));
                        table.Cells[1, 1].Value = "序号";
                        table.MergeCells(CellRange.Create(table, 1, 1, 2, 1));
                        table.Cells[1, 2].Value = "型号";
                        table.MergeCells(CellRange.Create(table, 1, 2, 2, 2));
                        table.Cells[1, 3].Value = "洞口尺寸\n宽x高(mm)";
                        table.MergeCells(CellRange.Create(table, 1, 3, 2, 3));
                        table.Cells[1, 4].Value = "樘数";
                        table.MergeCells(CellRange.Create(table, 1, 4, 2, 4));
                        table.Cells[1, 5].Value = "采用标准图集及编号";
                        // The header in column 5 spans columns 5 and 6 in row 1, with sub-headers
                        // beneath it in row 2. Every other header merges rows 1 and 2 of its own
                        // column.
                        table.MergeCells(CellRange.Create(table, 1, 5, 1, 6));
                        table.Cells[2, 5].Value = "图集代号";
                        table.Cells[2, 6].Value = "编号";
                        table.Cells[1, 7].Value = "备注";
                        table.MergeCells(CellRange.Create(table, 1, 7, 2, 7));
                        //第二行
                        int i = 3;
                        foreach (var type in doorCode)
                        {
                            table.Cells[i, 0].Value = type.Key;//指定类型
                            var modelsType = type.GroupBy(d => d.Model).OrderBy(d => d.Key);
                            // The type cell is merged down over as many rows as the type has
                            // distinct models. For example, a type starting at row 3 with 2 models
                            // merges rows 3 to 4 in column 0.
                            table.MergeCells(CellRange.Create(table, i, 0, i + modelsType.Count() - 1, 0));
                            int j = 1;
                            foreach (var model in modelsType)
                            {
                                // j restarts at 1 for each type, so the serial number counts
                                // models within a type. Column 4 holds the number of collected
                                // rows that share this type and model.
                                table.Cells[i, 1].Value = j++;//序号
                                table.Cells[i, 2].Value = model.Key;//指定型号
                                table.Cells[i, 3].Value = model.First().Size;//指定洞口
                                table.Cells[i, 4].Value = model.Count().ToString();//计个数
                                table.Cells[i, 5].Value = model.First().DesingStandardPageNo;//获取设计图集页码
                                table.Cells[i, 7].Value = model.First().Remarks;//备注
                                i++;
                            }
                        }
                        // Deleting row 0 moves the header to rows 0 and 1 before the user places
                        // the table.
                        table.DeleteRows(0, 1);
                        DotNetARX.TableJigTools jig = new DotNetARX.TableJigTools(table);
                        // If the jig is cancelled, the method returns without adding the table or
                        // committing, so the door refreshes are discarded as well.
                        var res = jig.Run();
                        if (res != PromptStatus.OK)
                            return;
                        db.AddToCurrentSpace(table);
                        trans.Commit();
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }
        }

        private static string GetRange(List<object[]> headerRow, int stratRow, int endRow)
        {
            // The column letter is the character with code 64 plus the header length. Five headers
            // give 69, which is "E", so rows 1 to 1 give "A1:E1". This only yields a letter for up
            // to 26 columns.
            return string.Format("A{0}:{1}{2}", stratRow, Char.ConvertFromUtf32(headerRow[0].Length + 64), endRow);
        }

        /// <summary>
        /// Returns false instead of throwing: any exception while reading a block is caught, the
        /// block is highlighted, and the caller stops. Rows appended before the exception stay in
        /// the list.
        /// </summary>
        internal static bool GetDoorData(Database db, BlockReference block)
        {
            try
            {
                // Blocks named in either list are read once with unsuffixed keys. Every other
                // block is read twice, with keys suffixed "1" and "2", which gives two rows.
                if (DoorArgs.blockRFDoors.Contains(block.GetBlockName()) || DoorArgs.blockFHDoors.Contains(block.GetBlockName()))
                {
                    listDoorData.Add(GetData(block.ObjectId, string.Empty, "型号", "门洞宽", "门洞高", "图集", "图集页码", "类型", "门扇", "门槛", "材料", "备注"));
                }
                else
                {
                    listDoorData.Add(GetData(block.ObjectId, "1", "型号", "门洞宽", "门洞高", "图集", "图集页码", "类型", "门扇", "门槛", "材料", "备注"));
                    listDoorData.Add(GetData(block.ObjectId, "2", "型号", "门洞宽", "门洞高", "图集", "图集页码", "类型", "门扇", "门槛", "材料", "备注"));
                }
                return true;
            }
            catch
            {
                CommonTools.ShowEntitys(db, new Entity[] { block });
                return false;
            }
        }
        /// <summary>
        /// Every key name is joined with the suffix key, so "型号" with key "2" reads "型号2". The
        /// model comes from a block attribute, and all other fields come from extended data.
        /// </summary>
        private static DoorDatum GetData(ObjectId id, string key, string model, string width, string height, string standard, string page, string type, string doorNum, string threshold, string material, string remark)
        {
            // fanghuo marks a type that contains 密闭 or equals 防爆波活门, and singleDoor marks a leaf
            // value of 单扇门. Code joins them as two digits, each "0" when its flag is true. A
            // marked single door therefore gets "00" and sorts first, and an unmarked double door
            // gets "11".
            bool fanghuo = (id.GetXDataValue(type + key).Contains("密闭") || id.GetXDataValue(type + key) == "防爆波活门");
            bool singleDoor = id.GetXDataValue(doorNum + key) == "单扇门";
            // Type takes one of three forms. Unmarked doors get the material with 门 and 窗 removed,
            // followed by the type without its first two characters; this throws for a type
            // shorter than two characters. 防爆波活门 keeps the type as is. Other marked doors get
            // material, the leaf value without 单扇 and 门, a line break, the threshold without 无门槛,
            // and the type. The page field becomes standard + 第 + page + 页 when the page is
            // non-empty.
            return new DoorDatum()
            {
                //门编号
                Model = id.GetAttributeInBlockReference(model + key),
                //门洞尺寸 
                Size = id.GetXDataValue(width + key) + "x" + id.GetXDataValue(height + key),
                //设计图集页码
                DesingStandardPageNo = id.GetXDataValue(page + key) != string.Empty ? id.GetXDataValue(standard + key) + "第" + id.GetXDataValue(page + key) + "页" : id.GetXDataValue(standard + key) ?? "",
                //类型
                Type = (!fanghuo ? (id.GetXDataValue(material + key).Replace("门", "").Replace("窗", "")) + id.GetXDataValue(type + key).Substring(2, id.GetXDataValue(type + key).Length - 2) : id.GetXDataValue(type + key) == "防爆波活门" ? id.GetXDataValue(type + key) : id.GetXDataValue(material + key) + id.GetXDataValue(doorNum + key).Replace("单扇", "").Replace("门", "") + "\n" + id.GetXDataValue(threshold + key).Replace("无门槛", "") + id.GetXDataValue(type + key)),
                //个数
                Count = 1,
                //备注
                Remarks = id.GetXDataValue(remark + key),
                //编号 用于排序 
                Code = (fanghuo ? "0" : "1") + (singleDoor ? "0" : "1"),
            };
        }
        /// <summary>
        /// One schedule row per door read from a block. GetData always sets Count to 1, and the
        /// totals in both outputs come from counting rows.
        /// </summary>
        internal class DoorDatum
        {
            internal string Model { get; set; }
            internal string Size { get; set; }
            internal string DesingStandardPageNo { get; set; }
            internal int Count { get; set; }
            internal string Remarks { get; set; }
            internal string Type { get; set; }
            internal string Code { get; set; }
        }
    }
}
