/*
 * Lets a user review annotation blocks in the active ZwCAD drawing by marking them correct or
 * wrong, recolouring them and searching them. Each button handler follows one pattern: hide the
 * form, open a transaction on the active document's database, collect block references opened for
 * write, and act only on those whose block name equals TaoguanArgs.blockRCInfo or
 * TaoguanArgs.blockRCInfoMi. It then commits and disposes the form. The review state is an
 * extended-data entry named 校验 holding 正确 or 错误, which the marking buttons write and btColor_Click
 * reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using DotNetARX;


namespace PririTro.Taoguan
{
    public partial class RCReview : Form
    {
        public RCReview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Marks each picked annotation block as reviewed correct by writing 正确 under the 校验 key
        /// and setting colour index 3 (green), the same colour btColor_Click gives to that value.
        /// </summary>
        private void btCorrect_Click(object sender, EventArgs e)
        {
            // Hiding first frees the drawing window for the selection prompt that follows.
            this.Hide();
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                // Only the user's picked block references are processed here, while the colour,
                // restore, check and find buttons scan the whole current space.
                var ents = db.GetSelection<BlockReference>(OpenMode.ForWrite, false, "选择套管");
                foreach (var ent in ents)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {
                        ent.ObjectId.AddXData("校验", "正确");
                        ent.ColorIndex = 3;
                        // Downgrading after the write puts the object back in read mode while the
                        // transaction stays open.
                        ent.DowngradeOpen();
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }
                }
                // Without Commit the extended data and colour changes would be rolled back when
                // the transaction is disposed.
                ts.Commit();
            }
            // Disposing closes the form, so it must be created and shown again for the next
            // action.
            Dispose();
        }

        /// <summary>
        /// Same flow as btCorrect_Click but stores 错误 and sets colour index 1 (red).
        /// </summary>
        private void btError_Click(object sender, EventArgs e)
        {
            this.Hide();
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                var ents = db.GetSelection<BlockReference>(OpenMode.ForWrite, false, "选择套管");
                foreach (var ent in ents)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {
                        ent.ObjectId.AddXData("校验", "错误");
                        ent.ColorIndex = 1;
                        ent.DowngradeOpen();
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }

                }
                ts.Commit();
            }
            Dispose();
        }

        /// <summary>
        /// Removes the 校验 entry and paints the picked blocks colour index 2 (yellow), which is also
        /// what btColor_Click shows for unreviewed blocks.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            this.Hide();
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                var ents = db.GetSelection<BlockReference>(OpenMode.ForWrite, false, "选择套管");
                foreach (var ent in ents)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {
                        ent.ObjectId.RemoveXData("校验");
                        ent.ColorIndex = 2;
                        ent.DowngradeOpen();
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }

                }
                ts.Commit();
            }
            Dispose();
        }

        /// <summary>
        /// Recolours every annotation block in the current space from its stored 校验 value and
        /// reports a tally; for example, 3 correct, 1 wrong and 5 unmarked blocks give the counts
        /// 3, 1 and 5 in the message.
        /// </summary>
        private void btColor_Click(object sender, EventArgs e)
        {
            this.Hide();
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                var ed = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
                var blkRefs = db.GetEntsInCurrentSpace<BlockReference>(OpenMode.ForWrite, false, false);
                int trueCount = 0;
                int falseCount = 0;
                int noCount = 0;
                foreach (var ent in blkRefs)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {
                        // Any value other than 正确 or 错误, including a missing entry, falls through
                        // to the unreviewed branch.
                        if (ent.ObjectId.GetXDataValue("校验") == "正确")
                        {
                            ent.ColorIndex = 3;
                            trueCount++;
                        }
                        else if (ent.ObjectId.GetXDataValue("校验") == "错误")
                        {
                            ent.ColorIndex = 1;
                            falseCount++;
                        }
                        else
                        {
                            ent.ColorIndex = 2;
                            noCount++;
                        }

                        ent.DowngradeOpen();
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }

                }
                // The three counts add up to the number of matching blocks in the current space.
                ed.WriteMessage("\n套管校验结果：正确-" + trueCount.ToString() + "个，错误套管" + falseCount.ToString() + "个，未校验套管" + noCount.ToString() + "个。");
                ts.Commit();
            }
            Dispose();

        }

        /// <summary>
        /// Colour index 256 means ByLayer, so the review colours are dropped and the blocks take
        /// their layer colour again, while the stored 校验 data is kept.
        /// </summary>
        private void btByLayer_Click(object sender, EventArgs e)
        {
            this.Hide();
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                var blkRefs = db.GetEntsInCurrentSpace<BlockReference>(OpenMode.ForWrite, false, false);
                foreach (var ent in blkRefs)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {
                        ent.ColorIndex = 256;
                        ent.DowngradeOpen();
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }

                }
                ts.Commit();
            }
            Dispose();
        }

        /// <summary>
        /// Paints colour index 6 (magenta) on each annotation block where any of its extended-data
        /// fields equals 自定义; other blocks keep their colour.
        /// </summary>
        private void btSet_Click(object sender, EventArgs e)
        {
            this.Hide();
            List<TaoguanArgs.RcData> datas = new List<TaoguanArgs.RcData>();
            this.Hide();
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                var blkRefs = db.GetEntsInCurrentSpace<BlockReference>(OpenMode.ForWrite, false, false);
                foreach (var ent in blkRefs)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {

                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        TaoguanArgs.RcData d = new TaoguanArgs.RcData();
                        d.Type = ent.ObjectId.GetXDataValue("类型");
                        d.Size = ent.ObjectId.GetXDataValue("尺寸");
                        d.Code = ent.ObjectId.GetXDataValue("代号");
                        d.Elevation = ent.ObjectId.GetXDataValue("标高");
                        d.Detail = ent.ObjectId.GetXDataValue("大样");
                        d.Thickness = ent.ObjectId.GetXDataValue("墙厚");
                        d.Remark = ent.ObjectId.GetXDataValue("备注");
                        // Reflection copies every public property of RcData into the dictionary
                        // keyed by property name, and null values become empty strings so the
                        // ToString call never runs on null.
                        foreach (var f in d.GetType().GetProperties())
                        {
                            dict.Add(f.Name, (f.GetValue(d, null) == null ? "" : f.GetValue(d, null)).ToString());
                        }

                        // Values.Contains tests for a whole-value match, so a field such as 自定义A
                        // does not count.
                        if (dict.Values.Contains("自定义"))
                        {
                            ent.ColorIndex = 6;
                            ent.DowngradeOpen();
                        }
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }

                }
                ts.Commit();
            }
            Dispose();
        }

        /// <summary>
        /// Finds annotation blocks whose 代号 or 标高 extended data contains the search text, ignoring
        /// case through ToUpper on both sides. Each match is marked 错误 and painted the colour
        /// chosen in nudColour.
        /// </summary>
        private void btFind_Click(object sender, EventArgs e)
        {
            this.Hide();
            int count = 0;
            var db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                var ed = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
                var blkRefs = db.GetEntsInCurrentSpace<BlockReference>(OpenMode.ForWrite, false, false);
                foreach (var ent in blkRefs)
                {
                    if (DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfo || DotNetARX.BlockTools.GetBlockName(ent) == TaoguanArgs.blockRCInfoMi)
                    {
                        // An empty search box matches every block, since any string contains the
                        // empty string.
                        if (ent.ObjectId.GetXDataValue("代号").ToUpper().Contains(tbFind.Text.ToUpper()) || ent.ObjectId.GetXDataValue("标高").ToUpper().Contains(tbFind.Text.ToUpper()))
                        {
                            ent.ObjectId.AddXData("校验", "错误");
                            // nudColour is limited to 1–255 in the designer (default 4), so
                            // ByLayer (256) cannot be chosen here.
                            ent.ColorIndex = Convert.ToInt16(nudColour.Value);
                            ent.DowngradeOpen();
                            count++;
                        }
                    }
                    else
                    {
                        ent.DowngradeOpen();
                    }

                }
                // No message is written when nothing matched.
                if (count != 0)
                {
                    ed.WriteMessage("找到" + count.ToString() + "个套管标注，并标记为" + nudColour.Value.ToString() + "号色。");
                }
                ts.Commit();
            }
            Dispose();
        }
    }
}
