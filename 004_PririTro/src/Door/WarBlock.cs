/*
 * Draws wartime blocking outlines across wall openings and lists them in a drawing table. The draw
 * button loops over pairs of picked wall-centre points. For each pair it adds a closed rectangle,
 * one wall thickness wide, on the blocking layer, and tags it with XData for blocking type,
 * opening width, opening height and wall thickness. The table button reads those XData values back
 * from the selected polylines, reads the axis lines from the same selection, and fills a
 * seven-column table grouped by blocking type. Both buttons first hide the form and save the three
 * settings to the INI file, so the next Load restores them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using DotNetARX;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Door
{
    /// <summary>
    /// 战时封堵：在洞口处画封堵（JA-封堵 图层的闭合多段线，XData 记封堵方式、洞口宽、洞口高、墙厚），
    /// 并按轴网统计成战时封堵表（XData TABLETYPE=WARBLOCK）。
    /// </summary>
    public partial class WarBlock : Form
    {
        public WarBlock()
        {
            InitializeComponent();
            // Fixed list of blocking types; Load then picks the remembered one by its text.
            cbType.DataSource = new List<string> { "预制钢筋混凝土构件", "钢构件", "砂袋" };
        }

        private void WarBlock_Load(object sender, EventArgs e)
        {
            cbType.Text = Commands.ReadIniValue("战时封堵", "封堵方式", "预制钢筋混凝土构件");
            // The defaults apply only when the key is missing. A stored value must parse as an
            // integer and lie within the control's Minimum and Maximum, or the assignment throws.
            nudHeight.Value = Convert.ToInt32(Commands.ReadIniValue("战时封堵", "洞口高", "2100"));
            nudWall.Value = Convert.ToInt32(Commands.ReadIniValue("战时封堵", "墙厚", "300"));
        }

        private void SaveIni()
        {
            // Writes the same section and keys that Load reads, so the three settings carry over
            // between sessions.
            Commands.WriteIniValue("战时封堵", "封堵方式", cbType.Text);
            Commands.WriteIniValue("战时封堵", "洞口高", nudHeight.Value.ToString());
            Commands.WriteIniValue("战时封堵", "墙厚", nudWall.Value.ToString());
        }

        //绘制封堵：洞口两端的墙中点之间画墙厚宽的矩形，直到取消
        private void btDraw_Click(object sender, EventArgs e)
        {
            Hide();
            SaveIni();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;
            // The wall thickness becomes the rectangle's short side.
            double wall = Convert.ToDouble(nudWall.Value);
            db.AddAndSetLayer(CommonArgs.layerWarBlock);
            // Each pass draws one blocking, and the loop ends only when a point prompt returns a
            // status other than OK.
            while (true)
            {
                var ppr1 = ed.GetPoint(new PromptPointOptions("\n指定洞口起点（墙中）:"));
                if (ppr1.Status != PromptStatus.OK)
                {
                    break;
                }
                var ppr2 = ed.GetPoint(new PromptPointOptions("\n指定洞口终点（墙中）:") { UseBasePoint = true, BasePoint = ppr1.Value });
                if (ppr2.Status != PromptStatus.OK)
                {
                    break;
                }
                var ucs = ed.CurrentUserCoordinateSystem;
                // GetPoint returns UCS coordinates, so both points are moved to WCS before the
                // geometry is built.
                Point3d pt1 = ppr1.Value.TransformBy(ucs), pt2 = ppr2.Value.TransformBy(ucs);
                // Points closer than 1 unit are skipped, because a near-zero direction vector
                // cannot be normalised.
                if (pt1.DistanceTo(pt2) < 1)
                {
                    continue;
                }
                // The unit direction is turned 90° counter-clockwise about Z and scaled to half
                // the wall. For example, pt1 (0,0), pt2 (1000,0) and wall 300 give side (0,150),
                // so the corners are (0,150), (1000,150), (1000,-150) and (0,-150).
                var side = (pt2 - pt1).GetNormal().RotateBy(Math.PI / 2, Vector3d.ZAxis) * wall / 2;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    var pl = new Polyline();
                    // The corners run along one long edge and back along the other, so the closed
                    // outline does not cross itself.
                    pl.CreatePolyline(new Point3dCollection { pt1 + side, pt2 + side, pt2 - side, pt1 - side });
                    pl.Closed = true;
                    pl.Layer = CommonArgs.layerWarBlock;
                    // Colour index 256 is ByLayer.
                    pl.ColorIndex = 256;
                    var id = db.AddToCurrentSpace(pl);
                    // XData is attached through the ObjectId, so the entity must already be in the
                    // database. The table button uses the blocking type to recognise blockings,
                    // and the width and height to build the size column.
                    id.AddXData("封堵方式", cbType.Text);
                    // The width is rounded to whole units, so 999.6 is stored as "1000".
                    id.AddXData("洞口宽", Math.Round(pt1.DistanceTo(pt2)).ToString());
                    id.AddXData("洞口高", nudHeight.Value.ToString());
                    id.AddXData("墙厚", nudWall.Value.ToString());
                    trans.Commit();
                }
            }
        }

        //封堵表：选择封堵及轴线轴号（命令前已选的对象优先），按封堵方式编号
        private void btTable_Click(object sender, EventArgs e)
        {
            Hide();
            SaveIni();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Objects selected before the button was clicked are used first; only if there are
                // none is the user prompted.
                var psr = ed.SelectImplied();
                if (psr.Status != PromptStatus.OK)
                {
                    psr = ed.GetSelection(new PromptSelectionOptions { MessageForAdding = "\n请选择战时封堵及轴线轴号：" });
                    if (psr.Status != PromptStatus.OK)
                    {
                        return;
                    }
                }
                var ids = psr.Value.GetObjectIds().ToList();
                // Only polylines on the blocking layer that carry a non-empty type count as
                // blockings. The other selected objects stay in ids for GetAxisDotes.
                var blocks = ids.Select(d => d.GetObject(OpenMode.ForRead)).OfType<Polyline>()
                    .Where(d => d.Layer == CommonArgs.layerWarBlock && d.ObjectId.GetXDataValue("封堵方式") != string.Empty).ToList();
                if (blocks.Count == 0)
                {
                    MessageBox.Show("选择的战时封堵个数为0。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                var pairsAxis = new Dictionary<Line, string>();
                var pointOrgin = Point3d.Origin;
                // GetAxisDotes fills pairsAxis and pointOrgin from the selection; when it returns
                // false, the method stops without adding anything.
                if (!db.GetAxisDotes(ref pairsAxis, ref pointOrgin, ref ids))
                {
                    return;
                }
                var ppr = ed.GetPoint(new PromptPointOptions("\n指定表格插入点:"));
                if (ppr.Status != PromptStatus.OK)
                {
                    return;
                }

                // Every early return above leaves the transaction uncommitted before anything has
                // been added to the drawing.
                Table tb = new Table();
                db.AddTextStyle(CommonArgs.textStyle_FS, "sceie", "sceic", 1).SetTextStyleProp(0, 0.7);
                ObjectId textStyleId = db.AddTextStyle(CommonArgs.textStyle_HT, "黑体.ttf", "", 1);
                textStyleId.SetTextStyleProp(0, 0.8);
                tb.TableStyle = db.AddTableStyle(CommonArgs.tableStyle_Normal, CommonArgs.textStyle_FS, 450, CellAlignment.MiddleCenter, 100, false);
                tb.Layer = "0";
                tb.ColorIndex = 256;
                // Two extra rows hold the title and the headers, so three blockings give a
                // five-row table.
                tb.SetSize(blocks.Count + 2, 7);
                double[] widths = { 1000, 2000, 5000, 3000, 1000, 1000, 5000 };
                for (int c = 0; c < widths.Length; c++)
                {
                    tb.Columns[c].Width = widths[c];
                }
                int row = 0;
                tb.Rows[row].Height = 1000;
                tb.Rows[row].TextStyleId = textStyleId;
                tb.Rows[row].TextHeight = 350;
                tb.Cells[row, 0].Value = "战时封堵表";
                // The title cell spans all seven columns.
                tb.MergeCells(CellRange.Create(tb, row, 0, row, 6));
                row++;
                string[] heads = { "序号", "编号", "封堵方式", "洞口尺寸(宽×高)", "单位", "数量", "位置" };
                for (int c = 0; c < heads.Length; c++)
                {
                    tb.Cells[row, c].Value = heads[c];
                }
                row++;
                // 同一封堵方式编为一组：F01-1、F01-2……
                int n = 1;
                // Groups keep the order in which each type first appears. n numbers the groups and
                // i numbers items within a group, so two steel blockings followed by one sandbag
                // give F01-1, F01-2, F02-1.
                foreach (var g in blocks.GroupBy(d => d.ObjectId.GetXDataValue("封堵方式")))
                {
                    int i = 1;
                    // The type column is merged down over this group's rows; a group of one merges
                    // a single cell.
                    tb.MergeCells(CellRange.Create(tb, row, 2, row + g.Count() - 1, 2));
                    foreach (var pl in g)
                    {
                        // The position text comes from the polyline's bounding box, taken relative
                        // to the axis origin, and the axis lines with their labels.
                        var ext = pl.GeometricExtents.MinPoint.GetExtent(pl.GeometricExtents.MaxPoint, pointOrgin);
                        // Data starts at row 2, so row - 1 gives serial numbers from 1.
                        tb.Cells[row, 0].Value = row - 1;
                        tb.Cells[row, 1].Value = string.Format(@"F{0:D2}-{1}", n, i);
                        tb.Cells[row, 2].Value = g.Key;
                        tb.Cells[row, 3].Value = pl.ObjectId.GetXDataValue("洞口宽") + "×" + pl.ObjectId.GetXDataValue("洞口高");
                        tb.Cells[row, 4].Value = "处";
                        tb.Cells[row, 5].Value = "1";
                        tb.Cells[row, 6].Value = ext.GetDoteContent(pairsAxis, 300.0, 24);
                        row++;
                        i++;
                    }
                    n++;
                }
                // The insertion point is converted from UCS to WCS, like the drawn points.
                tb.Position = ppr.Value.TransformBy(ed.CurrentUserCoordinateSystem);
                ObjectId tableId = db.AddToCurrentSpace(tb);
                if (tableId != ObjectId.Null)
                {
                    // The table is tagged TABLETYPE=WARBLOCK only when adding it returned a valid
                    // id.
                    tableId.AddXData("TABLETYPE", "WARBLOCK");
                }
                trans.Commit();
            }
        }
    }
}
