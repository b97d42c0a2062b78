/*
 * Collects block references of chosen types from the active ZWCAD drawing and totals them per
 * type, optionally inserting a summary table. Loading the form fills the subject combo box from
 * dicSubjectBlocks, and changing the subject refills the checklist with every block type checked.
 * OK maps the checked display names to block names and prompts for a selection. It then groups the
 * picked references by block name and computes a count and a total for each group, using
 * shape-specific formulas for the two known types. All drawing changes share one transaction that
 * is committed only at the very end.
 */
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;


namespace PririTro.Library
{
    public partial class BlocksCount : System.Windows.Forms.Form
    {
        /// <summary>
        /// When false, totals are still computed and the dry-toilet attributes are still written,
        /// but no table is built or inserted.
        /// </summary>
        private Boolean isCount;
        public BlocksCount(Boolean count)
        {
            this.InitializeComponent();
            this.isCount = count;
        }

        /// <summary>
        /// Maps subject → (display name → block definition name). OK maps display names forward to
        /// block names, and BlockInfo.Name maps back by searching values, so block names must be
        /// unique within a subject or the reverse lookup takes the first match.
        /// </summary>
        private Dictionary<String, Dictionary<String, String>> dicSubjectBlocks = new Dictionary<string, Dictionary<string, string>>
        {
            ["建筑"] = new Dictionary<string, string>
                {
                  ["抗爆挡墙"]=  "AD_RetainingWall",
                  ["干厕"]="AD_DryToilet",
                }
        };

        private void BlocksCount_Load(object sender, EventArgs e)
        {
            this.comboBoxSubject.DataSource = this.dicSubjectBlocks.Keys.ToList();
        }

        private void comboBoxSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.checkedListBoxBlocks.Items.Clear();
            // comboBoxSubject.Text is the selected key string because the data source is a plain
            // list of the dictionary keys.
            this.checkedListBoxBlocks.Items.AddRange(this.dicSubjectBlocks[this.comboBoxSubject.Text].Keys.ToArray());
            for (int i = 0; i < this.checkedListBoxBlocks.Items.Count; i++)
            {
                this.checkedListBoxBlocks.SetItemChecked(i, true);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The dialog is hidden before the selection prompt so the drawing is not covered while
            // the user picks.
            this.Hide();

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            // The changes made below are only committed at the end, so every early return disposes
            // the transaction uncommitted and discards them.
            using (doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    var selectNames = new List<string>();
                    foreach (var item in this.checkedListBoxBlocks.CheckedItems)
                    {
                        selectNames.Add(this.dicSubjectBlocks[this.comboBoxSubject.Text][item.ToString()]);
                    }
                    // With nothing checked, the method returns before any prompt is shown.
                    if (selectNames.Count == 0)
                    {
                        return;
                    }
                    var blocks = db.GetSelectionOfBlockRefs("选择设计图块：", selectNames.ToArray());
                    if (blocks.Count() == 0)
                    {
                        Application.ShowAlertDialog("未选中上述设计图块。");
                        return;
                    }

                    var list = new List<BlockInfo>();
                    // Each group becomes one table row. Count is the number of references in the
                    // group, and Total stays equal to Count for block types without a rule below.
                    foreach (var item in blocks.GroupBy(b=> b.ObjectId.GetBlockName()))
                    {
                        var frm = new BlockInfo
                        {
                            Name = this.dicSubjectBlocks[this.comboBoxSubject.Text].Where(d => d.Value == item.Key).Select(d => d.Key).FirstOrDefault(),
                            Count = item.Count(),
                            Total = item.Count(),
                        };
                        // For retaining walls, Total becomes the summed length divided by 1000.
                        // Example: shape "L" with 长度1=3000 and 长度2=2000 gives
                        // (3000+2000-1000)/1000 = 4.0. Any shape not listed in the switch adds 0.
                        if (this.dicSubjectBlocks["建筑"]["抗爆挡墙"] == item.Key)
                        {
                            frm.Total = 0;

                            foreach (var itemObj in item.GroupBy(b=>b.ObjectId.GetDynBlockValue("形状")).OrderBy(d => d.Key))
                            {
                                foreach (var blockObj in itemObj)
                                {
                                    var total = 0.0;
                                    switch (itemObj.Key)
                                    {
                                        case "一":
                                            total = Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1"))/1000;
                                            break;
                                        case "L":
                                            total = (Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1")) + Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度2"))-1000) / 1000;
                                            break;
                                        // The "之" shape adds 5500 when 类型 is "人员" and 7000
                                        // otherwise. Example: 长度1=2000 and 长度3=1500 as "人员" gives
                                        // (2000+1500+5500)/1000 = 9.0.
                                        case "之":
                                            if (blockObj.ObjectId.GetDynBlockValue("类型") == "人员")
                                            {
                                                total = (Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1")) + Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度3"))+5500) / 1000;
                                            }
                                            else
                                            {
                                                total = (Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1")) + Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度3"))+7000) / 1000;
                                            }
                                            break;
                                    }
                                    frm.Total += total;
                                }
                            }
                            
                        }
                        else if (this.dicSubjectBlocks["建筑"]["干厕"] == item.Key)
                        {
                            frm.Total = 0;

                            foreach (var itemObj in item.GroupBy(b => b.ObjectId.GetDynBlockValue("形状")).OrderBy(d => d.Key))
                            {
                                foreach (var blockObj in itemObj)
                                {
                                    var total = 0.0;
                                    switch (itemObj.Key)
                                    {
                                        case "一":
                                            // The lengths are converted to int before dividing, so
                                            // this is integer division and truncates. Example:
                                            // 长度1=2500 gives 2500/800 = 3, not 3.125.
                                            total = Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1"))) / 800;
                                            break;
                                        case "二":
                                            total = (Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1")))+ Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度2")))) / 800;
                                            break;
                                        case "L":
                                            total = (Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1"))) + Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("宽度1")))) / 800;
                                            break;
                                        case "U":
                                            total = (Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度1"))) + Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("宽度2"))) + Convert.ToInt32(Convert.ToDouble(blockObj.ObjectId.GetDynBlockValue("长度3")))) / 800;
                                            break;
                                    }
                                    frm.Total += total;

                                    // Each dry-toilet reference gets its own computed count
                                    // written into its 数量 attribute, independent of isCount.
                                    // Example: a total of 3.0 is written as "3".
                                    blockObj.ObjectId.UpdateAttributesInBlock("数量", total.ToString());
                                }
                            }
                        }
                        // Rounds to two decimals, away from zero. Example: 4.125 becomes 4.13.
                        frm.Total = Round(frm.Total);
                        list.Add(frm);
                    }

                    // The table has list.Count + 2 rows: row 0 holds the title, row 1 the column
                    // headers, and data starts at row 2.
                    if (list.Count() != 0 && this.isCount)
                    {
                        var table = new ZwSoft.ZwCAD.DatabaseServices.Table();
                        table.TableStyle = db.AddTableStyle(CommonArgs.tableStyle_Door, CommonArgs.textStyle_FS, 450, CellAlignment.MiddleCenter, 100, false);

                        table.Layer = "0";
                        table.ColorIndex = 256;
                        table.SetSize(list.Count() + 2, 3);
                        table.Columns[0].Width = 2000;
                        table.Columns[1].Width = 2000;
                        table.Columns[2].Width = 2000;
                        table.Rows[0].Height = 1500;

                        var ht = db.AddTextStyle(CommonArgs.textStyle_HT, "黑体.ttf");
                        ht.SetTextStyleProp(0, 0.8, 0, false, false, false);
                        table.Rows[0].TextStyleId = ht;
                        table.Rows[0].TextHeight = 600;
                        table.Cells[1, 0].Value = "名称";
                        table.Cells[1, 1].Value = "图块数";
                        table.Cells[1, 2].Value = "总量";

                        var i = 2;
                        foreach (var item in list)
                        {
                            table.Cells[i, 0].Value = item.Name;
                            table.Cells[i, 1].Value = item.Count.ToString();
                            table.Cells[i, 2].Value = item.Total.ToString();
                            i++;
                        }
                        table.Cells[0, 0].Value = "Fabrikam图块统计表";

                        // The jig lets the user place the table. Cancelling returns before Commit,
                        // which also discards the dry-toilet attribute updates made above.
                        var frmPro = new TableJigTools(table);
                        if (frmPro.Run() != PromptStatus.OK)
                        {
                            return;
                        }
                        db.AddToCurrentSpace(table);
                    }

                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Holds one table row per block type: the display name, the number of references, and the
        /// rounded total.
        /// </summary>
        private class BlockInfo
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public double Total { get; set; }
        }

        /// <summary>
        /// null and DBNull both give 0.0. Any other value is rounded as a decimal and then
        /// converted back to double, so 2.345 becomes 2.35. A value that Convert.ToDecimal cannot
        /// convert makes this method throw.
        /// </summary>
        public static double Round(object data)
        {
            if (data == null || data == DBNull.Value)
            {
                return 0.0;
            }
            else
            {
                return Convert.ToDouble(Math.Round(Convert.ToDecimal(data), 2, MidpointRounding.AwayFromZero));
            }
        }
    }
}
