/*
 * Numbers closed polyline unit regions on a chosen layer of the active drawing and labels the box
 * block references found inside each one. Choosing a layer fills the plans list with that layer's
 * closed model-space polylines. OK reopens them in a fresh transaction, sorts them top-down or
 * bottom-up and numbers them from 1 in that order. Each number can be drawn as centred text tagged
 * with unit xdata, and boxes whose insertion point lies in a region get a name attribute plus
 * unit, handle and function xdata. The last used layer is read from an ini value on load and
 * written back on OK.
 */
using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;
using System.Linq;
using DotNetARX;
using ZwSoft.ZwCAD.EditorInput;
using static PririTro.CommonTools;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Library
{
    public partial class UnitInfo : Form//单元信息输入窗口
    {
        /// <summary>
        /// Filled only by comboBoxLayer_SelectedIndexChanged, so OK finds nothing until that
        /// handler has run; its polylines come from a transaction that has already ended.
        /// </summary>
        private List<Polyline> plans = new List<Polyline>();
        public UnitInfo()
        {
            this.InitializeComponent();
        }

        private void UnitInfo_Load(object sender, EventArgs e)
        {

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                List<string> layerName = db.GetAllLayerNames();

                this.comboBoxLayer.DataSource = layerName.OrderBy(d =>d).ToList();
            }
            // Falls back to layer "0" when the ini holds nothing under this section and key.
            this.comboBoxLayer.Text = Commands.ReadIniValue("快排", "单元图层", "0");//读取Config文件中的值    
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Saved before the empty check, so the layer is remembered even when it has no
            // regions.
            Commands.WriteIniValue("快排", "单元图层", this.comboBoxLayer.Text);//写入Config文件中的值

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;

            // Empty when the chosen layer has no closed model-space polylines, or when no layer
            // has been picked since the form opened.
            if (this.plans.Count == 0)
            {
                Application.ShowAlertDialog("当前图层不包含单元区域");
                return;
            }

            Dictionary<Polyline, int> dicPlineNo = new Dictionary<Polyline, int>();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Fetched once per click; column boxes are removed from this list after each
                // region, so later regions do not renumber them.
                List<BlockReference> boxlayouts =
                    db.GetNestedBlockreference(CommonArgs.boxlayoutKey, true);//获取盒子块参照的集合

                // The stored polylines were opened by an ended transaction, so each one is
                // reopened by ObjectId here before its extents are read.
                this.plans = this.plans.Select(p => (Polyline)tr.GetObject(p.ObjectId, OpenMode.ForRead)).ToList();

                // For example, A (max Y 100, min X 0), B (max Y 100, min X 50) and C (max Y 50)
                // become 1, 2 and 3. Left-to-right order only applies when the Y values are
                // exactly equal.
                if (this.radioButtonUp.Checked)//如果是从上到下
                {
                    this.plans = this.plans.OrderByDescending(p => p.GeometricExtents.MaxPoint.Y).
                    ThenBy(p => p.GeometricExtents.MinPoint.X).ToList();
                }
                else
                {
                    this.plans = this.plans.OrderBy(p => p.GeometricExtents.MinPoint.Y).
                    ThenBy(p => p.GeometricExtents.MinPoint.X).ToList(); ;
                }
                // Unit numbers start at 1 and follow the sorted order; they also become the text
                // and the prefix of every box name.
                int i = 1;
                foreach (Polyline pline in this.plans)
                {

                    dicPlineNo.Add(pline, i);
                    i++;
                }

                //编写数字
                if (checkBoxWriteText.Checked)
                {
                    WriteText(db, dicPlineNo);
                }

                //写入单元标注
                foreach (Polyline pline in dicPlineNo.Keys)
                {
                    string unit = dicPlineNo[pline].ToString();

                    List<BlockReference> colBoxes = new List<BlockReference>();//列盒子
                    List<BlockReference> others = new List<BlockReference>();//其它盒子
                    DBObjectCollection pLines = new DBObjectCollection();
                    pLines.Add(pline);
                    // The first region built from this one closed polyline serves as the unit's
                    // containment test.
                    Region rPline = ZwSoft.ZwCAD.DatabaseServices.Region.CreateFromCurves(pLines)[0] as Region;


                    if (boxlayouts.Count == 0)
                        continue;

                    foreach (BlockReference boxlayout in boxlayouts)
                    {
                        // A box belongs to the unit when its insertion point falls in the region,
                        // whatever the rest of its footprint does.
                        if (rPline.GetPointContainment(boxlayout.Position))//如果盒子布局图在区域里
                        {

                            // Blocks whose names start with "U" are numbered by name prefix; every
                            // other box is grouped by its function xdata below.
                            if (boxlayout.GetBlockName().StartsWith("U"))
                            {
                                colBoxes.Add(boxlayout);
                            }
                            else
                            {
                                others.Add(boxlayout);
                            }

                        }
                    }

                    if (colBoxes.Count == 0 && others.Count == 0)
                        continue;


                    // Groups by the first three characters of the block name, so each name must be
                    // at least three characters long or Substring throws. The count restarts at 1
                    // for each group and follows the boxes' order in boxlayouts.
                    foreach (var types in colBoxes.GroupBy(
                           b => b.GetBlockName().Substring(0, 3)))
                    {
                        int n = 1;
                        foreach (BlockReference br in types)
                        {


                            // The whole unit number is written, so unit "12", type "U01" and the
                            // third box give "12_U0103". D2 pads the count to two digits, but 100
                            // and above stay three.
                            br.ObjectId.UpdateAttributesInBlock("名称", unit + "_" + types.Key + n.ToString("D2"));
                            br.ObjectId.AddXData(CommonArgs.xdataUnit, unit);
                            br.ObjectId.AddXData(CommonArgs.xdataBoxHandle, br.Handle.ToString());//添加自己的句柄
                            br.ObjectId.AddXData(CommonArgs.xdataFunction, types.Key);
                            n++;

                        }

                    }


                    // The string.Empty key collects boxes without function xdata. These are named
                    // from their block name, e.g. unit "3" and block "A02X" give "3_A0201" for the
                    // first, and they receive that prefix as function xdata.
                    foreach (var types in others.GroupBy(b => GetFunction(b, CommonArgs.xdataFunction)))
                    {
                        int n = 1;
                        //如果为空，则根据图块名识别
                        if (types.Key == string.Empty)
                        {
                            foreach (BlockReference br in types)
                            {
                                br.ObjectId.UpdateAttributesInBlock("名称", unit + "_" + br.GetBlockName().Substring(0, 3)
                                    + n.ToString("D2"));
                                br.ObjectId.AddXData(CommonArgs.xdataFunction, br.GetBlockName().Substring(0, 3));
                                br.ObjectId.AddXData(CommonArgs.xdataUnit, unit);
                                br.ObjectId.AddXData(CommonArgs.xdataBoxHandle, br.Handle.ToString());//添加自己的句柄

                                n++;
                            }

                            continue;
                        }

                    }

                    //去除已经改过名的
                    boxlayouts = boxlayouts.Except(colBoxes).ToList();

                }

                // If an exception occurs before this commit, the transaction is left uncommitted
                // and none of the names, xdata or texts are kept.
                tr.Commit();
            }
        }
        /// <summary>
        /// Returns the stored value for the key; the OK handler treats string.Empty as a box with
        /// no function yet.
        /// </summary>
        private static string GetFunction(BlockReference b, string xdataKey)
        {
            return b.ObjectId.GetXDataValue(xdataKey);
        }

        /// <summary>
        /// Places one number at the centre of each region's bounding box, on the region's layer and
        /// in its colour.
        /// </summary>
        private static void WriteText(Database db, Dictionary<Polyline, int> dicPlineNo)
        {
            foreach (Polyline pline in dicPlineNo.Keys)//写入名称
            {
                Point3d insertPt = GetMidPoint(pline.GeometricExtents);

                // The text is as tall as the region's extents, e.g. a region from Y 0 to Y 3000
                // gets height 3000. TextMid with the same AlignmentPoint centres it on insertPt.
                var dbText = new DBText
                {
                    Position = insertPt,
                    Height = pline.GeometricExtents.MaxPoint.Y - pline.GeometricExtents.MinPoint.Y,
                    TextString = dicPlineNo[pline].ToString(),
                    ColorIndex = pline.ColorIndex,
                    HorizontalMode = TextHorizontalMode.TextMid,// 设置文字的中心点插入
                    AlignmentPoint = insertPt,
                    Layer = pline.Layer,
                    TextStyleId = db.AddTextStyle(CommonArgs.textStyle_FS, "sceie.shx", "sceic.shx", 1.0)
                };


                db.AddToCurrentSpace(dbText);

                try
                {
                    // The unit xdata is how buttonDeleteText_Click tells these texts apart from
                    // others on the layer. A failure while tagging is ignored, and the untagged
                    // text stays in the drawing.
                    dbText.ObjectId.AddXData(CommonArgs.xdataUnit, dbText.TextString);
                }
                catch
                {
                      
                }
              
            }

              
           
        }


        //获取多段线的中点
        private static Point3d GetMidPoint(Extents3d extent)
        {
            // For example, min (0,0,0) and max (10,4,0) give (5,2,0).
            Point3d pt1 = extent.MinPoint;
            Point3d pt2 = extent.MaxPoint;

            return new Point3d((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2, (pt1.Z + pt2.Z) / 2);
        }

        private void comboBoxLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so that switching layers never mixes regions from two layers.
            plans.Clear();

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Only closed polylines are kept because each one later has to form a region.
                plans = db.GetEntsInModelSpace<Polyline>(OpenMode.ForRead, false).Where(p => p.Closed == true && p.Layer == this.comboBoxLayer.Text).ToList();


            }
        }

        private void buttonCancle_Click(object sender, EventArgs e)
        {
            // Closes the form without writing the layer to the ini.
            this.Dispose();
        }

        private void ButtonSelectLayer_Click(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                PromptEntityOptions peo = new PromptEntityOptions("选择一个对象");
                PromptEntityResult per = editor.GetEntity(peo);
                // If the pick is cancelled or misses, the layer is left as it was.
                if (per.Status == PromptStatus.OK)
                {
                    Entity ent = (Entity)tr.GetObject(per.ObjectId, OpenMode.ForRead);
                    // Only the combo box text changes here; the ini value is written when OK is
                    // pressed.
                    this.comboBoxLayer.Text = ent.Layer;
                }
            }
        }
        //删除文字
        private void buttonDeleteText_Click(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Erases only texts in the current space that sit on the chosen layer and carry
                // unit xdata, i.e. those tagged by WriteText.
                db.GetEntsInCurrentSpace<DBText>(OpenMode.ForWrite, false, true).Where(t=>
                    t.Layer == this.comboBoxLayer.Text && t.ObjectId.GetXDataValue(CommonArgs.xdataUnit) != string.Empty)
                    .ToList().
                    ForEach(t=>t.Erase());
                
                tr.Commit();
            }
        }
    }
}
