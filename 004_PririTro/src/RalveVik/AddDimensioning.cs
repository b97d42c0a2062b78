/*
 * Runs interactive dimensioning commands in the active ZwCAD drawing from this form, turning
 * picked boxes, lines, points or existing rotated dimensions into new RotatedDimension entities.
 * For a box or line, the command either dimensions it at once or leaves a layerDIM placeholder
 * polyline that the wireframe command turns into dimensions later. The immediate paths share one
 * sequence: clear the static dictionaries and dims, call GetDimContent for each boundary segment,
 * then call RunDim to build and insert the rows. Every setting is a static field shared by all
 * instances, loaded from the DimPara registry key by ReadIni on form load and written back by
 * WriteIni after the settings dialog.
 */
using Authen;
using DotNetARX;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Document = ZwSoft.ZwCAD.ApplicationServices.Document;

namespace PririTro.RalveVik
{
    public partial class AddDimensioning : Form
    {
        public AddDimensioning()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Boundary segments of the current box or placeholder polyline. They are replaced by
        /// reassignment from GetTwoPointsInfo or GetPlInfo, not cleared.
        /// </summary>
        private static List<LineSegment2d> lines = new List<LineSegment2d>();

        /// <summary>
        /// For each boundary segment, the extents of solid objects found near it (walls, openings,
        /// columns, dimLayer curves). GetDimContent fills it and RunDim consumes it.
        /// </summary>
        private static Dictionary<LineSegment2d, List<Extents2d>> dicDimLineObject = new Dictionary<LineSegment2d, List<Extents2d>>();
        /// <summary>
        /// For each boundary segment, the extents of dote lines found near it. RunDim also copies
        /// these into dicDimLineObject, so the inner row covers both kinds.
        /// </summary>
        private static Dictionary<LineSegment2d, List<Extents2d>> dicDimDote = new Dictionary<LineSegment2d, List<Extents2d>>();

        /// <summary>
        /// Dimensions waiting to be added to the drawing. It is static and shared, so each command
        /// clears or reassigns it before filling it.
        /// </summary>
        private static List<RotatedDimension> dims = new List<RotatedDimension>();
        /// <summary>
        /// Set on form load from AddDimStyle(db, 50) and passed to every PointToDim and
        /// DimObjectExt call, so it refers to the drawing that was active at load time.
        /// </summary>
        private ObjectId dimStyleId;
        /// <summary>
        /// Defaults in drawing units, which ReadIni may overwrite. thirdDimDist is the offset of
        /// the inner row and thirdDimDist + secondDimDist that of the outer row: 500 and 900 with
        /// these values.
        /// </summary>
        private static double dimScale = 50,
                              dimBreak = 5000,
                              dimSpace = 400,
                              dimPosition = 2000,
                              dimFind = 1000,
                              thirdDimDist = 500,
                              secondDimDist = 400,
                              firstDimDist = 400;
        /// <summary>
        /// A Line with this linetype counts as dote content even when it is not on layerDote.
        /// </summary>
        private static string doteLineType = "DOTE";
        /// <summary>
        /// 相邻两个ID之间存在嵌套关系的图层集合，用于解决同一个房间内不同图层相互嵌套的情况
        /// </summary>
        private static List<string> nestLayer = DoorArgs.layerWalls.ToList();
        /// <summary>
        /// Curves on any of these layers count as solid content in GetDimContent. It starts as a
        /// copy of DoorArgs.layerWalls and may be replaced from the registry or the settings
        /// dialog.
        /// </summary>
        private static List<string> dimLayer = DoorArgs.layerWalls.ToList();
        /// <summary>
        /// When false, GetDimContent skips dote lines and RunDim emits only the inner row.
        /// </summary>
        private static bool hasDoteDim = true;

        /// <summary>
        /// Opened or created once when the type is initialised. It holds every setting plus the
        /// checkBoxSingle state.
        /// </summary>
        private static Microsoft.Win32.RegistryKey keyDimPara = ServerArgs.keyUser.CreateSubKey("DimPara");

        #region 窗体加载及按钮事件

        private void AddDimensioning_Load(object sender, EventArgs e)
        {
            // If login fails, the form is disposed before any settings are read or any style is
            // created.
            if (!Commands.LogIn(true, false))
            {
                Dispose();
                return;
            }
            // Without the FjTool permission, the merge, wireframe and multi-point buttons stay
            // disabled.
            if (!Cmds.CheckPower(ServerArgs.SydaNor.FjTool))
            {
                buttonMerge.Enabled =
                    buttonWireframe.Enabled =
                    buttonManyPoint.Enabled = false;
            }
            // ReadIni runs first so that the static settings are current before any command uses
            // them.
            ReadIni();
            checkBoxSingle.Checked = ServerArgs.GetRegValue(keyDimPara, "checkBoxSingle", checkBoxSingle.Checked);
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // The dimension style and the layerDIM layer are created in the active drawing and
                // committed at once, so later commands can rely on both.
                dimStyleId = CommonTools.AddDimStyle(db, 50);
                CommonTools.AddAndSetLayer(db, CommonArgs.layerDIM, "", 7);
                trans.Commit();
            }
        }

        /// <summary>
        /// 创建矩形框
        /// </summary>
        private void ButtonCreateRectangle_Click(object sender, EventArgs e)
        {
            // The form is hidden so the user can pick in the drawing. It is not shown again inside
            // this handler.
            Hide();
            ServerArgs.SetRegValue(keyDimPara, "checkBoxSingle", checkBoxSingle.Checked);
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            ObjectId polyId = ObjectId.Null;
            // Picks repeat until GetStartPt fails or an iteration ends with ObjectId.Null, for
            // example when a single-mode run inserts no dimension.
            do
            {
                if (!CommonTools.GetStartPt(ed, out Point3d ptStart, out Point3d ptCorner)) break;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    if (checkBoxSingle.Checked)
                    {
                        // Single mode dimensions the box immediately, so results from earlier runs
                        // must be dropped first.
                        dicDimLineObject.Clear();
                        dicDimDote.Clear();
                        dims.Clear();
                        // The two corners become the box's boundary segments, and each segment is
                        // scanned for content.
                        lines = CommonTools.GetTwoPointsInfo(ed, ptStart, ptCorner);
                        foreach (LineSegment2d item in lines)
                            GetDimContent(ed, item);
                        // RunDim returns the id of the last dimension it added, or Null when
                        // nothing was found, which ends the loop.
                        polyId = RunDim(db);
                    }
                    else
                    {
                        // Otherwise only a placeholder rectangle is stored for the wireframe
                        // command. Closed layerDIM polylines crossing the window are collected so
                        // the new box can be joined to them.
                        var plTj = new List<Polyline>();
                        PromptSelectionResult psr = ed.SelectCrossingWindow(ptStart, ptCorner);
                        if (psr.Status == PromptStatus.OK)
                            plTj = psr.Value.GetObjectIds()
                                .Where(d => d.ObjectClass.DxfName == "LWPOLYLINE")
                                .Select(d => (Polyline)d.GetObject(OpenMode.ForRead))
                                .Where(d => d.Layer == CommonArgs.layerDIM && d.Closed).ToList();
                        var plRect = new Polyline();
                        PolylineTools.CreateRectangle(plRect, ptStart, ptCorner);
                        plRect.Layer = CommonArgs.layerDIM;
                        plRect.ConstantWidth = 100;
                        // With no closed layerDIM polylines crossing the window, the new rectangle
                        // is added on its own. Otherwise it is added and joined with each found one
                        // in turn (and erased once joined), and polyId keeps only the last join result.
                        if (plTj.Count > 0)
                        {
                            Tools.AddToCurrentSpace(db, plRect);
                            foreach (Polyline item in plTj)
                            {
                                polyId = VerSionDifference.JoinPl(db, plRect, item);
                            }
                            // If the last join returned Null, the rectangle stays in the drawing
                            // and the Null id ends the loop.
                            if (polyId != ObjectId.Null)
                            {
                                EntTools.Erase(plRect.ObjectId);
                            }
                        }
                        else
                        {
                            polyId = Tools.AddToCurrentSpace(db, plRect);
                        }
                    }
                    trans.Commit();
                }
            }
            while (polyId != ObjectId.Null);
        }

        /// <summary>
        /// 线标注
        /// </summary>
        private void ButtonCreateLine_Click(object sender, EventArgs e)
        {
            // Same flow as the rectangle command, but for one segment.
            Hide();
            ServerArgs.SetRegValue(keyDimPara, "checkBoxSingle", checkBoxSingle.Checked);
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            ObjectId outId = ObjectId.Null;
            do
            {
                if (!CommonTools.GetStartPt(ed, out Point3d ptStart, out Point3d ptEnd)) break;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The two picks are straightened to a UCS-axis-aligned segment before either
                    // branch, so the dimensions and the placeholder both use the adjusted points.
                    GetMidLine(ed, ref ptStart, ref ptEnd);
                    if (checkBoxSingle.Checked)
                    {
                        dicDimLineObject.Clear();
                        dicDimDote.Clear();
                        dims.Clear();
                        // Only one segment is scanned, so only objects within dimFind of this line
                        // contribute.
                        GetDimContent(ed, new LineSegment2d(GeoMath.ConvertTo2d(ptStart), GeoMath.ConvertTo2d(ptEnd)));
                        outId = RunDim(db);
                    }
                    else
                    {
                        // The placeholder is a two-vertex layerDIM polyline 100 wide. Its non-null
                        // id keeps the pick loop running.
                        var polyLineInfo = new Polyline();
                        PolylineTools.CreatePolyline(polyLineInfo, new Point3dCollection { ptStart, ptEnd });
                        polyLineInfo.Layer = CommonArgs.layerDIM;
                        polyLineInfo.ConstantWidth = 100;
                        outId = Tools.AddToCurrentSpace(db, polyLineInfo);
                    }
                    trans.Commit();
                }
            }
            while (outId != ObjectId.Null);
        }

        /// <summary>
        ///  线框标注
        /// </summary>
        private void ButtonWireframe_Click(object sender, EventArgs e)
        {
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            PromptSelectionOptions pso = new PromptSelectionOptions
            {
                MessageForAdding = "\n请选择标注的框线"
            };
            // The loop continues until a selection returns anything other than OK, such as Esc or
            // an empty Enter.
            PromptSelectionResult psr = ed.GetSelection(pso);
            while (psr.Status == PromptStatus.OK)
            {
                // Only LINE entities and DXF names ending in POLYLINE are kept. Other selected
                // objects are ignored.
                var brs = psr.Value.GetObjectIds()
                    .Where(d => d.ObjectClass.DxfName == "LINE" || d.ObjectClass.DxfName.EndsWith("POLYLINE"))
                    .ToList();
                if (brs.Count != 0)
                {
                    foreach (ObjectId item in brs)
                    {
                        // Results are cleared for each object, so every placeholder is dimensioned
                        // on its own.
                        dicDimLineObject.Clear();
                        dicDimDote.Clear();
                        dims.Clear();
                        using (Transaction transaction = db.TransactionManager.StartTransaction())
                        {
                            var frameBR = (Curve)item.GetObject(OpenMode.ForRead);
                            // Curves on other layers are skipped, and their transaction is
                            // disposed without a commit.
                            if (frameBR.Layer == CommonArgs.layerDIM)
                            {
                                if (frameBR is Line line)
                                {
                                    GetDimContent(ed, GeoMath.ConvertTo2d(line));
                                }
                                else if (frameBR is Polyline pl)
                                {
                                    // A polyline is split into its segments, and each segment is
                                    // scanned separately.
                                    lines = CommonTools.GetPlInfo(pl);
                                    foreach (LineSegment2d lineSeg in lines)
                                        GetDimContent(ed, lineSeg);
                                }
                                RunDim(db);
                                // The placeholder is erased in the same transaction that adds its
                                // dimensions, so both changes commit together.
                                EntTools.Erase(item);
                                transaction.Commit();
                            }
                        }
                    }
                }
                pso = new PromptSelectionOptions
                {
                    MessageForAdding = "\n请继续选择标注的框线"
                };
                psr = ed.GetSelection(pso);
            }
        }

        /// <summary>
        ///  多点标注
        /// </summary>
        private void ButtonPointDim_Click(object sender, EventArgs e)
        {
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // dims is static, so the previous run's dimensions must not be added again.
                dims.Clear();
                //1.选择点
                var pts = new List<Point3d>();
                int i = 1;
                var pro = new PromptPointOptions($"\n选择需要标注的点({i})，空格或回车结束选择");
                // The first pick does not accept Enter. Cancelling it leaves pts empty and leads
                // to the "too few points" message.
                PromptPointResult ppr = ed.GetPoint(pro);
                if (ppr.Status == PromptStatus.OK)
                {
                    do
                    {
                        pts.Add(ppr.Value);
                        pro = new PromptPointOptions($"\n选择需要标注的点({i})，空格或回车结束选择");
                        // Later picks accept Enter, and any non-OK status ends the collection.
                        pro.AllowNone = true;
                        ppr = ed.GetPoint(pro);
                        i++;
                    }
                    while (ppr.Status == PromptStatus.OK);
                }
                //2.选择边线
                if (pts.Count > 0)
                {
                    // The user either picks where the dimension line should go or types S to
                    // extend an existing rotated dimension.
                    PromptPointOptions ppo = new PromptPointOptions("\n选择标注线所在位置:");
                    ppo.AllowNone = true;
                    ppo.Keywords.Add("S", "S", "现有标注(S)");

                    PromptPointResult ppr2 = ed.GetPoint(ppo);
                    if (ppr2.Status == PromptStatus.OK || ppr2.Status == PromptStatus.Keyword)
                    {
                        if (ppr2.Status == PromptStatus.Keyword)
                        {
                            if (ppr2.StringResult == "S")
                            {
                                PromptEntityOptions peo = new PromptEntityOptions("\n选择一个现有标注：");
                                peo.SetRejectMessage("只能选择转角标注/n");
                                peo.AddAllowedClass(typeof(RotatedDimension), true);
                                PromptEntityResult per = ed.GetEntity(peo);
                                if (per.Status == PromptStatus.OK)
                                {
                                    // The existing dimension's line is rebuilt from its
                                    // DimLinePoint and Rotation, and its extension points are
                                    // projected onto it to form lineCopy. Both extension points
                                    // join the picked points, and the old dimension is erased so
                                    // the new chain replaces it.
                                    var dr = (RotatedDimension)per.ObjectId.GetObject(OpenMode.ForRead);
                                    GeoMath.LineEquation leCopy = GeoMath.Lpax(dr.DimLinePoint, dr.Rotation);
                                    Point3d pt1 = dr.XLine1Point;
                                    Point3d pt2 = dr.XLine2Point;
                                    Line lineCopy = new Line(GeoMath.Ppln(pt1, leCopy), GeoMath.Ppln(pt2, leCopy));
                                    pts.Add(pt1);
                                    pts.Add(pt2);
                                    EntTools.Erase(dr.ObjectId);
                                    dims = CommonTools.PointToDim(pts, lineCopy, dimStyleId, null);
                                }
                            }
                        }
                        else if (ppr2.Status == PromptStatus.OK && pts.Count > 1)
                        {
                            // The points' bounding box gives the corners rect[0] and rect[2]. If
                            // the box is at least as wide as tall, for example 6000 by 2000, the
                            // (0,1,0) equation is used with the picked point; otherwise the
                            // (1,0,0) equation is used.
                            Extents3d ext = new Extents3d();
                            pts.ForEach(d => ext.AddPoint(d));
                            var rect = CommonTools.GetRectanglePts(db, ext.MaxPoint, ext.MinPoint);
                            Vector3d v = rect[2] - rect[0];
                            var myLine = new GeoMath.LineEquation();
                            // 根据垂足与垂足关系生成线段
                            if (Math.Abs(v.X) >= Math.Abs(v.Y))
                            {
                                myLine = GeoMath.Lplp(ppr2.Value, new GeoMath.LineEquation(0, 1, 0));
                            }
                            else
                            {
                                myLine = GeoMath.Lplp(ppr2.Value, new GeoMath.LineEquation(1, 0, 0));
                            }
                            // The corners are projected onto that line, so the dimension line
                            // spans the full extent of the points.
                            var line1 = new Line(GeoMath.Ppln(rect[2], myLine), GeoMath.Ppln(rect[0], myLine));
                            dims = CommonTools.PointToDim(pts, line1, dimStyleId, null);
                        }
                    }
                    // dims was cleared at the start, so a cancelled entity pick or a too-short
                    // point list adds nothing here.
                    if (dims.Count != 0)
                        dims.ForEach(d => Tools.AddToCurrentSpace(db, d));
                }
                else
                {
                    ed.WriteMessage("\n选择的点过少，无法标注。");
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// 合并标注
        /// </summary>
        private void ButtonMerge_Click(object sender, EventArgs e)
        {
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            var dimCopy = new List<RotatedDimension>();
            //1.选择标注
            PromptSelectionOptions pso = new PromptSelectionOptions
            {
                MessageForAdding = "\n请选择需要合并的标注，空格或回车结束选择"
            };
            PromptSelectionResult psr = ed.GetSelection(pso);
            // Set only when the user answers with keyword S. M, the default, or a cancel leaves it
            // false.
            bool oneCldim = false;
            if (psr.Status == PromptStatus.OK)
            {
                PromptKeywordOptions pko = new PromptKeywordOptions("\n请选择")
                {
                    Keywords =
                    {
                        { "M", "M", "多列合并(M)" },
                        { "S", "S", "单列合并(S)" }
                    },
                    AppendKeywordsToMessage = true
                };
                pko.Keywords.Default = "M";
                PromptResult pr = ed.GetKeywords(pko);
                if (pr.Status == PromptStatus.OK && pr.StringResult == "S")
                    oneCldim = true;
            }
            while (psr.Status == PromptStatus.OK)
            {
                using (Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    dims.Clear();
                    // Only RotatedDimension objects pass. Other dimension types share the
                    // DIMENSION DXF name but are dropped by OfType.
                    dimCopy = psr.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == "DIMENSION")
                        .Select(d => d.GetObject(OpenMode.ForRead)).OfType<RotatedDimension>().ToList();
                    if (oneCldim)
                    {
                        // Dimensions are grouped by rotation rounded to two decimals, then by the
                        // C term of their dimension-line equation rounded the same way. Each inner
                        // group is therefore a set of dimensions lying on one shared line.
                        foreach (var m in dimCopy.GroupBy(d => Math.Round(d.Rotation, 2, MidpointRounding.AwayFromZero)))
                        {
                            foreach (var o in m.GroupBy(d => Math.Round(GeoMath.Lpax(d.DimLinePoint, d.Rotation).C, 2, MidpointRounding.AwayFromZero)))
                            {
                                var points = new List<Point3d>();
                                foreach (var item in o)
                                {
                                    points.Add(item.XLine1Point);
                                    points.Add(item.XLine2Point);
                                    // Originals are erased as their points are gathered. The
                                    // merged dimension created below replaces them.
                                    EntTools.Erase(item.ObjectId);
                                }
                                if (points.Count > 1)
                                {
                                    GeoMath.LineEquation le = GeoMath.Lpax(o.FirstOrDefault().DimLinePoint, o.FirstOrDefault().Rotation);
                                    // A rotation whose magnitude lies between π/4 and 3π/4 (π/2
                                    // rounds to 1.57) is treated as vertical and sorted by Y; any
                                    // other is sorted by X. Only the first and last points are
                                    // kept, so the merge yields one dimension spanning the whole
                                    // group.
                                    if (Math.Abs(m.Key) <= (3 * Math.PI / 4) && (Math.Abs(m.Key) >= Math.PI / 4))
                                        points = points.Distinct().OrderBy(d => d.Y).ToList();
                                    else
                                        points = points.Distinct().OrderBy(d => d.X).ToList();
                                    points = new List<Point3d> { points.FirstOrDefault(), points.LastOrDefault() };
                                    dims = CommonTools.PointToDim(points, le, dimStyleId, null);
                                    if (dims.Count != 0)
                                        dims.ForEach(d => Tools.AddToCurrentSpace(db, d));
                                }
                            }
                        }
                    }
                    else
                    {
                        // The user picks a reference dimension, and every selected dimension whose
                        // rotation modulo π exactly equals the reference's is merged onto the
                        // reference's line.
                        PromptEntityOptions peo = new PromptEntityOptions("\n选择一个现有标注") { };
                        peo.SetRejectMessage("只能选择转角标注/n");
                        peo.AddAllowedClass(typeof(RotatedDimension), true);
                        PromptEntityResult per = ed.GetEntity(peo);
                        if (per.Status == PromptStatus.OK)
                        {
                            var dr = (RotatedDimension)per.ObjectId.GetObject(OpenMode.ForRead);
                            GeoMath.LineEquation leCopy = GeoMath.Lpax(dr.DimLinePoint, dr.Rotation);
                            // Adding the reference makes its own extension points take part in the
                            // merge as well.
                            dimCopy.Add(dr);
                            dimCopy = dimCopy.Distinct().ToList();
                            var points = new List<Point3d>();
                            foreach (RotatedDimension item in dimCopy)
                            {
                                // This compares unrounded floating-point remainders, so only
                                // rotations that are exactly equal modulo π match.
                                if (item.Rotation % Math.PI == dr.Rotation % Math.PI)
                                {
                                    points.Add(item.XLine1Point);
                                    points.Add(item.XLine2Point);
                                    EntTools.Erase(item.ObjectId);
                                }

                            }
                            // A break here leaves the loop inside the using block, so the
                            // transaction is disposed uncommitted and the erasures above are
                            // rolled back.
                            if (points.Count > 0)
                            {
                                dims = CommonTools.PointToDim(points, leCopy, dimStyleId, null);
                                if (dims.Count != 0)
                                    dims.ForEach(d => Tools.AddToCurrentSpace(db, d));
                                else break;
                            }
                            else break;
                        }
                    }
                    transaction.Commit();
                }
                pso = new PromptSelectionOptions
                {
                    MessageForAdding = "\n请选择需要合并的标注，空格或回车结束选择"
                };
                // The loop repeats with a fresh selection until one does not return OK.
                psr = ed.GetSelection(pso);
            }
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // The dialog is filled from the current static settings. firstDimDist is not shown
            // there, but WriteIni still saves it.
            var setn = new SetDimPara();
            setn.numericUpDownScale.Value = Convert.ToDecimal(dimScale);
            setn.numericUpDownBreak.Value = Convert.ToDecimal(dimBreak);
            setn.numericUpDownSpace.Value = Convert.ToDecimal(dimSpace);
            setn.numericUpDownPosition.Value = Convert.ToDecimal(dimPosition);
            setn.numericUpDownDimFind.Value = Convert.ToDecimal(dimFind);
            setn.numericUpDownSecondDim.Value = Convert.ToDecimal(secondDimDist);
            setn.numericUpDownThirdDim.Value = Convert.ToDecimal(thirdDimDist);
            setn.comboBoxDimNumber.DataSource = new List<string> { "两道尺寸", "一道尺寸" };
            // hasDoteDim is encoded as the first of the two combo choices and decoded back by
            // comparing the text on OK.
            setn.comboBoxDimNumber.Text = hasDoteDim ? "两道尺寸" : "一道尺寸";
            setn.textBoxNestLayer.Text = String.Join(",", nestLayer.ToArray());
            setn.textBoxDimLayer.Text = String.Join(",", dimLayer.ToArray());
            if (setn.ShowDialog() == DialogResult.OK)
            {
                dimScale = (double)setn.numericUpDownScale.Value;
                dimBreak = (double)setn.numericUpDownBreak.Value;
                dimSpace = (double)setn.numericUpDownSpace.Value;
                dimPosition = (double)setn.numericUpDownPosition.Value;
                dimFind = (double)setn.numericUpDownDimFind.Value;
                secondDimDist = (double)setn.numericUpDownSecondDim.Value;
                thirdDimDist = (double)setn.numericUpDownThirdDim.Value;
                hasDoteDim = setn.comboBoxDimNumber.Text == "两道尺寸";
                // Leading and trailing commas are trimmed before splitting. An empty text box
                // gives a list holding one empty string.
                nestLayer = setn.textBoxNestLayer.Text.Trim(',').Split(',').ToList();
                dimLayer = setn.textBoxDimLayer.Text.Trim(',').Split(',').ToList();
                WriteIni();
            }
        }
        #endregion

        #region 公用方法

        private static void ReadIni()
        {
            // Each read passes the current value as the default argument, so a missing registry
            // value keeps the in-memory default.
            dimScale = ServerArgs.GetRegValue(keyDimPara, "scaleDim", dimScale);
            dimBreak = ServerArgs.GetRegValue(keyDimPara, "breakDim", dimBreak);
            dimSpace = ServerArgs.GetRegValue(keyDimPara, "spaceDim", dimSpace);
            dimPosition = ServerArgs.GetRegValue(keyDimPara, "positionDim", dimPosition);
            dimFind = ServerArgs.GetRegValue(keyDimPara, "findDim", dimFind);
            thirdDimDist = ServerArgs.GetRegValue(keyDimPara, "thirdDimDist", thirdDimDist);
            secondDimDist = ServerArgs.GetRegValue(keyDimPara, "secondDimDist", secondDimDist);
            firstDimDist = ServerArgs.GetRegValue(keyDimPara, "firstDimDist", firstDimDist);
            hasDoteDim = ServerArgs.GetRegValue(keyDimPara, "hasDoteDim", hasDoteDim);
            nestLayer = ServerArgs.GetListRegValue(keyDimPara, "nestLayer", nestLayer);
            dimLayer = ServerArgs.GetListRegValue(keyDimPara, "dimLayer", dimLayer);
        }

        /// <summary>
        /// Uses the same value names as ReadIni, so the two must stay in step.
        /// </summary>
        private static void WriteIni()
        {
            ServerArgs.SetRegValue(keyDimPara, "scaleDim", dimScale);
            ServerArgs.SetRegValue(keyDimPara, "breakDim", dimBreak);
            ServerArgs.SetRegValue(keyDimPara, "spaceDim", dimSpace);
            ServerArgs.SetRegValue(keyDimPara, "positionDim", dimPosition);
            ServerArgs.SetRegValue(keyDimPara, "findDim", dimFind);
            ServerArgs.SetRegValue(keyDimPara, "firstDimDist", firstDimDist);
            ServerArgs.SetRegValue(keyDimPara, "secondDimDist", secondDimDist);
            ServerArgs.SetRegValue(keyDimPara, "thirdDimDist", thirdDimDist);
            ServerArgs.SetRegValue(keyDimPara, "hasDoteDim", hasDoteDim);
            ServerArgs.SetListRegValue(keyDimPara, "nestLayer", nestLayer);
            ServerArgs.SetListRegValue(keyDimPara, "dimLayer", dimLayer);
        }

        /// <summary>
        /// 标注成默认式样
        /// </summary>
        /// <param name="db"></param>
        private ObjectId RunDim(Database db)
        {
            ObjectId outId = ObjectId.Null;
            // Dote extents are merged into the solid dictionary, so the inner row at thirdDimDist
            // covers both kinds. Only dicDimDote feeds the outer row.
            foreach (var dd in dicDimDote)
            {
                if (!dicDimLineObject.ContainsKey(dd.Key))
                {
                    dicDimLineObject.Add(dd.Key, dd.Value);
                }
                else
                {
                    // Extents under an existing key are appended, not replaced, so a segment keeps
                    // its solid entries too.
                    dd.Value.ForEach(d => dicDimLineObject[dd.Key].Add(d));
                }
            }
            CommonTools.DimObjectExt(dicDimLineObject, thirdDimDist, ref dims, dimStyleId);
            if (hasDoteDim)
            {
                // With the defaults, the outer row sits at 500 + 400 = 900 from the boundary.
                CommonTools.DimObjectExt(dicDimDote, thirdDimDist + secondDimDist, ref dims, dimStyleId);
            }
            if (dims.Count > 0)
            {
                // Distinct removes repeated entries before insertion, and outId ends as the id of
                // the last dimension added.
                dims.Distinct().ToList().ForEach(d => outId = Tools.AddToCurrentSpace(db, d));
            }
            return outId;
        }

        /// <summary>
        /// The points are rebuilt as a line along whichever of left or right is longer, offset by
        /// half of the other.
        /// </summary>
        /// <summary>
        /// 获取标注线附近（dimFind 范围内）需要标注的对象：标注图层的线、天正墙柱门窗；轴线另计
        /// </summary>
        private static void GetDimContent(Editor ed, LineSegment2d line)
        {
            // The search window is the segment's bounding box grown by dimFind on every side. The
            // segment (0,0)-(6000,0) with dimFind 1000 searches from (-1000,-1000) to (7000,1000).
            Vector2d v = new Vector2d(dimFind, dimFind);
            Extents2d ext = new Extents2d(line.StartPoint, line.StartPoint);
            ext.AddPoint(line.EndPoint);
            PromptSelectionResult psr = ed.SelectCrossingWindow((ext.MinPoint - v).ConvertTo3d(), (ext.MaxPoint + v).ConvertTo3d());
            // If the crossing window finds nothing, both dictionaries stay unchanged.
            if (psr.Status != PromptStatus.OK) return;
            foreach (ObjectId id in psr.Value.GetObjectIds())
            {
                Entity ent = (Entity)id.GetObject(OpenMode.ForRead);
                string dxfName = id.ObjectClass.DxfName;
                // A dote line never falls through to the solid branch, so when hasDoteDim is false
                // it is ignored entirely.
                if (ent is Line && (ent.Layer == CommonArgs.layerDote || ent.Linetype == doteLineType))
                {
                    if (hasDoteDim)
                        ent.GetDimAngleEntity(line, dimFind, dicDimDote);
                }
                else if (dxfName == "TCH_WALL" || dxfName == "TCH_OPENING" || dxfName == "TCH_COLUMN" || (ent is Curve && dimLayer.Contains(ent.Layer)))
                {
                    // Tangent walls, openings and columns are matched by DXF name. Any other curve
                    // counts only when its layer is in dimLayer.
                    ent.GetDimAngleEntity(line, dimFind, dicDimLineObject);
                }
            }
        }

        /// <summary>
        /// The drag vector is split by Vvv against the UCS X and Y axes. The longer result gives
        /// the segment's direction and length, and the start moves by half the shorter one. If left
        /// is (6000,0,0) and right is (0,400,0), start (0,0) becomes (0,200) and the end becomes
        /// (6000,200).
        /// </summary>
        private static void GetMidLine(Editor ed, ref Point3d startPt, ref Point3d cornerPt)
        {
            //获取正交方向的量
            Vector3d X = ed.CurrentUserCoordinateSystem.CoordinateSystem3d.Xaxis;
            Vector3d Y = ed.CurrentUserCoordinateSystem.CoordinateSystem3d.Yaxis;
            Vector3d V1 = cornerPt - startPt;//两点向量和
            Vector3d left = GeoMath.Vvv(V1, X);
            Vector3d right = GeoMath.Vvv(V1, Y);
            //确定长宽方向的量
            Vector3d finLongV = (left.Length >= right.Length ? left : right);
            // On a tie, left is taken as the long direction and right as the offset.
            Vector3d addV = (left.Length >= right.Length ? right : left);
            //重新生成初始的方向向量
            startPt += addV / 2;
            cornerPt = startPt + finLongV;
        }
        #endregion
    }
}
