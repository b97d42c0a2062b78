/*
 * Collects extension helpers for a ZwCAD plug-in in four groups. The first handles plane geometry
 * on curves, polylines and regions. The second pairs axis-grid lines with their labels and turns a
 * frame's extents into an axis caption. The third lays out chains of rotated dimensions and
 * creates the dimension style they use, and the fourth fetches drawings to import, place or jig
 * blocks. Helpers that call ObjectId.GetObject read through a transaction the caller has started,
 * while others open their own. Imports share CommonArgs.dicKeyFile and CommonArgs.dicKeyLayer, so
 * a downloaded drawing path and a block's layer, once recorded, are reused by later calls; project
 * settings live as name/value pairs in one Xrecord of a nested named dictionary.
 */
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using System.Windows.Forms;
using Authen.V2.Service;
using System.Net;
using Newtonsoft.Json;
using Color = ZwSoft.ZwCAD.Colors.Color;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Brep = ZwSoft.ZwCAD.BoundaryRepresentation.Brep;
using BrepEntity = ZwSoft.ZwCAD.BoundaryRepresentation.BrepEntity;
using Face = ZwSoft.ZwCAD.BoundaryRepresentation.Face;
using PointContainment = ZwSoft.ZwCAD.BoundaryRepresentation.PointContainment;
using Authen.RESTAPI;

namespace PririTro
{
    /// <summary>
    /// Holds no instance state; nearly every member is an extension method on a CAD type, called as
    /// db.X(...), curve.X(...) and so on, and the only shared caches it touches are static fields
    /// of CommonArgs.
    /// </summary>
    internal static class CommonTools
    {
        /// <summary>
        /// 向量vp到向量vn上的投影向量.
        /// </summary>
        /// <param name="vp">vp</param>
        /// <param name="vn">vn</param>
        /// <returns></returns>
        internal static Vector3d ProjectionVector(this Vector3d vp, Vector3d vn)
        {
            // Projects vp onto vn as vn·(vp·vn)/(vn·vn). Example: vp = (3,4,0) and vn = (2,0,0)
            // give dot 6 and squared length 4, so (2,0,0)·6/4 = (3,0,0). Only the direction of vn
            // matters, not its length, but a zero vn divides 0 by 0 and yields NaN components.
            return vn * vp.DotProduct(vn) / vn.DotProduct(vn);
        }

        /// <summary>
        /// Reference point of an entity taken from its bounding box alone; GetDicDotes ranks axis
        /// labels by distance to it, so for a rotated or irregular label the point follows the box
        /// corners, not the text or block geometry.
        /// </summary>
        internal static Point3d GetMidPt(this Entity ent)
        {
            return GeoMath.Ppm(ent.GeometricExtents.MaxPoint, ent.GeometricExtents.MinPoint);
        }

        internal static double DistanceToLine(this Point3d p, Curve c)
        {
            // Passes the point and the curve's start and end to GeoMath.Dppp and takes the
            // absolute value, so only the two end points count: an arc or bent polyline is treated
            // as the straight segment between its ends, and any sign the GeoMath.Dppp result
            // carries is dropped.
            return Math.Abs(GeoMath.Dppp(p, c.StartPoint, c.EndPoint));
        }

        /// <summary>
        /// Reads the positions of the two attributes named by DoorArgs.Att_Hor and
        /// DoorArgs.Att_Ver. Both outputs are set to the origin first so they are defined on every
        /// return path, including the exception path.
        /// </summary>
        internal static bool HasLocationPoint(this BlockReference block, out Point3d horPt, out Point3d verPt)
        {
            horPt = Point3d.Origin;
            verPt = Point3d.Origin;
            try
            {
                horPt = BlockTools.GetAttributePositionInBlockReference(block.ObjectId, DoorArgs.Att_Hor);//水平
                verPt = BlockTools.GetAttributePositionInBlockReference(block.ObjectId, DoorArgs.Att_Ver);//垂直
            }
            catch
            {
                // Any exception from the attribute lookup is reported as false instead of
                // propagating to the caller.
                return false;
            }
            // Both positions at the origin is taken as no location point, so a block whose two
            // attributes really sit at the origin is also reported false; one position at the
            // origin on its own still counts as found.
            if (horPt == Point3d.Origin && verPt == Point3d.Origin)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tests a point against the closed outline through plpts by building a temporary closed
        /// polyline, turning it into a region and asking the region's boundary representation where
        /// the point lies.
        /// </summary>
        internal static bool GetIsInside(this Point3d point, Point3dCollection plpts)
        {
            bool isInside = false;
            // The point is dropped onto the elevation of the first vertex so the test is made in
            // the outline's plane; plpts must therefore hold at least one point, otherwise the
            // indexer throws.
            point = new Point3d(point.X, point.Y, plpts[0].Z);
            var polyline = new Polyline();
            polyline.CreatePolyline(plpts);
            // Closing the polyline matters because Region.CreateFromCurves builds regions from
            // closed loops only.
            polyline.Closed = true;
            var puModelCurveCollection = new DBObjectCollection
            {
                polyline
            };
            using (DBObjectCollection regionColl = Region.CreateFromCurves(puModelCurveCollection))
            {
                // Only the first region is tested. The region and the collection are disposed by
                // the using blocks, while the temporary polyline is never added to a database.
                using (Region reg = (Region)regionColl[0])
                {
                    // Delegates to the GetPointContainment extension further down, which returns
                    // true only when the boundary representation reports a face.
                    isInside = reg.GetPointContainment(point);
                }
            }
            return isInside;
        }

        /// <summary>
        /// Same test as the overload above but on an existing polyline, which must already be
        /// closed and planar because it is not closed here.
        /// </summary>
        internal static bool GetIsInside(this Point3d point, Polyline pl)
        {
            bool isInside = false;
            // Flattens the point to the elevation of the polyline's start point so it lies in the
            // plane of the region built from it.
            point = new Point3d(point.X, point.Y, pl.StartPoint.Z);
            var puModelCurveCollection = new DBObjectCollection
            {
                pl
            };
            using (DBObjectCollection regionColl = Region.CreateFromCurves(puModelCurveCollection))
            {
                using (Region reg = (Region)regionColl[0])
                {
                    isInside = reg.GetPointContainment(point);
                }
            }
            return isInside;
        }

        /// <summary>
        /// Converts input representing points on a curve, which
        /// may not all lie on the curve, into an ordered list of
        /// points which all lie on the curve.
        /// </summary>
        /// <param name="pointsOnCurve">Points to order</param>
        /// <returns>The input points ordered by distance from curve start</returns>
        public static List<Point3d> OrderPointsOnCurve(this Curve curve, Point3dCollection pointsOnCurve)
        {
            // Guards reject a null curve or collection; an empty collection returns an empty list
            // without touching the curve.
            if (curve == null)
            {
                throw new ArgumentNullException("curve");
            }
            if (pointsOnCurve == null)
            {
                throw new ArgumentNullException("input");
            }
            if (pointsOnCurve.Count == 0)
            {
                return new List<Point3d>();
            }
            // Duplicates are removed before sorting, then each point is ordered by its distance
            // along the curve from its start. GetDistAtPoint expects points that lie on the curve,
            // which is why GetIntersectionCurves snaps its points with GetClosestPointTo before
            // calling this. Example: on a line from (0,0) to (10,0), the points (7,0), (2,0),
            // (7,0) come back as (2,0), (7,0).
            return pointsOnCurve.Cast<Point3d>().Distinct().OrderBy(p => curve.GetDistAtPoint(p)).ToList<Point3d>(); ;
        }

        /// <summary>
        /// Cuts curve wherever it crosses polyArea and returns the pieces; with no crossing an
        /// empty collection is returned rather than the whole curve.
        /// </summary>
        public static DBObjectCollection GetIntersectionCurves(this Curve curve, Curve polyArea)
        {
            if (curve == null)
            {
                throw new ArgumentNullException("curve");
            }
            if (polyArea == null)
            {
                throw new ArgumentNullException("entity");
            }
            Point3dCollection intPts = new Point3dCollection();//交点
            // curve is moved in place from its start elevation to polyArea's start elevation so
            // the intersection is computed in one plane; the caller's curve keeps the new
            // elevation afterwards. Example: start Z 3 against an area at Z 0 moves the curve down
            // by 3.
            var z1 = curve.StartPoint.Z;
            curve.Move(
                new Point3d(0, 0, z1),
                new Point3d(0, 0, polyArea.StartPoint.Z)
                );
            // OnBothOperands keeps only points that lie on both curves, not on the extension of
            // either.
            curve.IntersectWith(polyArea, Intersect.OnBothOperands, intPts, 0, 0);

            if (intPts.Count > 0)
            {
                Point3dCollection pts2 = new Point3dCollection();
                // Each intersection point is snapped to the nearest point on curve, without
                // extension, so that GetDistAtPoint in OrderPointsOnCurve and GetSplitCurves
                // accept it despite rounding.
                foreach (Point3d pt in intPts)
                {
                    pts2.Add(curve.GetClosestPointTo(pt, false));
                }
                // Splitting at the ordered points gives consecutive pieces from the start: a line
                // crossing two sides of a rectangle yields three pieces, the middle one inside the
                // rectangle.
                return curve.GetSplitCurves(new Point3dCollection(OrderPointsOnCurve(curve, pts2).ToArray()));
            }
            return new DBObjectCollection();
        }

        /// <summary>
        /// 获取当前空间符合要求的轴网轴线信息，当当前空间的图元不包含时，选择轴线标注
        /// </summary>
        /// <param name="db"></param>
        /// <param name="dicDotes"></param>
        /// <param name="basePt"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        internal static bool GetAxisDotes(this Database db, ref Dictionary<Line, string> dicDotes, ref Point3d basePt, ref List<ObjectId> ids)
        {
            // Loops until a non-empty line/label map is found or the user gives up. Each pass
            // first tries the current ids directly and then looks inside the definitions of any
            // block references among them.
            BlockTable bt = db.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable;
            Editor ed = db.GetEditor();
            while (dicDotes.Count == 0)
            {
                dicDotes = db.GetDicDotes(ids);
                if (dicDotes.Count == 0)
                {
                    // When the ids themselves give no match, each block reference's definition is
                    // opened and its entity ids are tried in turn; the first definition that
                    // yields a map ends the search.
                    foreach (var item in ids)
                    {
                        if (item.ObjectClass.DxfName == "INSERT")
                        {
                            var br = item.GetObject(OpenMode.ForRead) as BlockReference;
                            var btrId = bt[br.GetBlockName()];
                            var btr = btrId.GetObject(OpenMode.ForRead) as BlockTableRecord;
                            var bids = new List<ObjectId>();
                            foreach (var btrItem in btr)
                            {
                                bids.Add(btrItem);
                            }
                            dicDotes = db.GetDicDotes(bids);
                            if (dicDotes.Count != 0)
                            {
                                // A match inside a block is in the block's own coordinates, so
                                // basePt returns the reference's insertion point and ids is
                                // replaced by the definition's entity ids, letting the caller
                                // relate the result to the drawing.
                                basePt = br.Position;
                                ids = bids;
                                return true;
                            }
                        }
                    }
                }
                // With still no match the user is asked whether to select again. Only Yes followed
                // by a completed selection feeds new ids into the next pass; No, Cancel or an
                // aborted selection return false with dicDotes still empty.
                if (dicDotes.Count == 0)
                {
                    var result = MessageBox.Show("当前空间未找到相互匹配的轴号、轴线。可能原因如下："
                        + "\n1. 轴号非 " + CommonArgs.layerAxis + " 图层，轴线非 " + CommonArgs.layerDote + " 图层。"
                        + "\n2. 轴号非天正（索引图号），图块，文字三种方式存在。"
                        + "\n3. 不在当前选择的对象中，可直接选择轴号，轴线或者指定包含轴号、轴线的块。"
                        + "\n是否重新选择轴号、轴线对象？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        var options = new PromptSelectionOptions();
                        options.MessageForAdding = "\n请选择轴号，轴线或者指定包含轴号、轴线的块";
                        var res = ed.GetSelection(options);
                        if (res.Status == PromptStatus.OK)
                        {
                            ids = res.Value.GetObjectIds().ToList();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取匹配的轴网信息
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        internal static Dictionary<Line, string> GetDicDotes(this Database db, List<ObjectId> ids)
        {
            // Builds a map from axis lines to their labels. Lines come from ids of DXF class LINE
            // on a layer ending in CommonArgs.layerDote; labels come from entities on layers
            // ending in layerAxis or layerAxisText; each line is then paired with its nearest
            // label whose bounding-box diagonal crosses it.
            Dictionary<Entity, string> dicAxis = new Dictionary<Entity, string>();
            Dictionary<Line, string> dicDotes = new Dictionary<Line, string>();

            // The lines are collected first so that the whole label scan is skipped when there are
            // none; an id list without such lines returns an empty map.
            var lines = ids.Where(d => d.ObjectClass.DxfName == "LINE").Select(d => (Line)d.GetObject(OpenMode.ForRead)).Where(d => d.Layer.EndsWith(CommonArgs.layerDote)).Select(d => d).ToList();//虚线轴线
            if (lines.Count != 0)
            {
                foreach (var id in ids)
                {
                    var entity = id.GetObject(OpenMode.ForRead) as Entity;//轴网对象
                    string axis = string.Empty;//轴网信息
                    // On the axis layer, a block reference gives the value of the first entry that
                    // BlockTools.GetAttributesInBlockReference returns, and a TCH_DRAWINGINDEX
                    // object gives the text of its first exploded TEXT; other kinds on that layer
                    // give no label.
                    if (entity.Layer.EndsWith(CommonArgs.layerAxis))//轴号图层
                    {
                        if (id.ObjectClass.DxfName == "INSERT")
                        {
                            var dic = BlockTools.GetAttributesInBlockReference(id);//获取块的属性
                            if (dic.Count > 0)
                            {
                                axis = dic.FirstOrDefault().Value;
                            }
                        }
                        else if (id.ObjectClass.DxfName == "TCH_DRAWINGINDEX")//天正自定义的轴号
                        {
                            var dbCollection = new DBObjectCollection();
                            // Explode only fills dbCollection with new in-memory entities. Each
                            // one is added to the current space so its ObjectId carries a DXF
                            // class name to test, and it is erased again right after; the loop
                            // stops at the first TEXT, whose string becomes the label, and later
                            // pieces are never added.
                            entity.Explode(dbCollection);//转换为外部图元
                            if (dbCollection.Count > 0)
                            {
                                foreach (DBObject item in dbCollection)
                                {
                                    var eid = db.AddToCurrentSpace((Entity)item);
                                    if (eid.ObjectClass.DxfName == "TEXT")
                                    {
                                        axis = ((DBText)item).TextString;
                                        eid.Erase();
                                        break;
                                    }
                                    eid.Erase();
                                }
                            }
                        }
                    }
                    else if (entity.Layer.EndsWith(CommonArgs.layerAxisText))//轴网编号图层
                    {
                        // On the layerAxisText layer only single-line TEXT entities give a label;
                        // any other kind on that layer is ignored.
                        if (id.ObjectClass.DxfName == "TEXT")
                        {
                            axis = ((DBText)entity).TextString;
                        }
                    }
                    // An entity with an empty label never becomes a candidate, so a block without
                    // attributes or an exploded object without TEXT drops out here.
                    if (axis != string.Empty)
                    {
                        dicAxis.Add(entity, axis);
                    }
                }
                if (dicAxis.Count != 0)
                {
                    foreach (var dote in lines)
                    {
                        // Candidates are sorted by the distance from GeoMath.Plm of the line to
                        // each label's GetMidPt and then filtered by GetCrossLine, so the nearest
                        // label whose box diagonal meets the line is taken. With none,
                        // FirstOrDefault gives a default pair whose Value is null and the line is
                        // left out. One label may serve several lines.
                        var axis = dicAxis.OrderBy(a => GeoMath.Plm(dote).DistanceTo(a.Key.GetMidPt())).Where(a => GetCrossLine(dote, a.Key)).FirstOrDefault().Value;
                        if (axis != null)
                        {
                            dicDotes.Add(dote, axis);
                        }
                    }
                }
            }
            return dicDotes;
        }

        /// <summary>
        /// 计算范围内轴网信息
        /// </summary>
        /// <param name="ext"></param>
        /// <param name="dicDotes"></param>
        /// <returns></returns>
        internal static string GetDoteContent(this Extents3d ext, Dictionary<Line, string> dicDotes, double ignore, int maxLength)
        {
            // Splits the labels into two groups read separately, so a frame gets one caption per
            // grid direction. A label stays in axis1 when anything remains after removing ASCII
            // letters, such as "3" or "1/A"; a label of letters only, such as "A" or "AB", goes to
            // axis2.
            Dictionary<Line, string> axis1 = new Dictionary<Line, string>();
            Dictionary<Line, string> axis2 = new Dictionary<Line, string>();
            foreach (var item in dicDotes)//一个数字，一个轴名称时分开处理
            {
                if (Regex.Replace(item.Value, "[A-Za-z]*", "") is string str2 && str2 != string.Empty)
                {
                    axis1.Add(item.Key, item.Value);
                }
                else
                {
                    axis2.Add(item.Key, item.Value);
                }
            }
            // Each group is reduced to at most two labels around the centre of the extents, and
            // GetDoteInfo joins the two results, with maxLength deciding whether a line break is
            // used.
            var doteInofs1 = ext.GetDoteInfos(axis1, ignore);////获取图框内轴网的轴网信息
            var doteInofs2 = ext.GetDoteInfos(axis2, ignore);

            return GetDoteInfo(doteInofs1, doteInofs2, maxLength);
        }

        /// <summary>
        /// Picks the label or pair of labels from dicDotes that describes the area ext: one line
        /// through the middle when one is close enough, otherwise the nearest lines on each side of
        /// the centre.
        /// </summary>
        internal static List<string> GetDoteInfos(this Extents3d ext, Dictionary<Line, string> dicDotes, double ignore)
        {
            List<string> axislist = new List<string>();

            // Every test below measures from the centre of the extents.
            Point3d midPt = ext.MinPoint.MidPoint(ext.MaxPoint);

            #region 先获取上下居中的轴线

            // Keeps lines for which GeoMath.DotProduct of the centre and the line, divided by the
            // squared line length, lies between 0 and 1 inclusive; lines outside that range are
            // ignored by every later step. A zero-length line gives a NaN or infinite ratio here,
            // which the two comparisons reject.
            var centers = (from de in dicDotes
                           where GeoMath.DotProduct(midPt, de.Key) / Math.Pow(de.Key.Length, 2d) <= 1d &&
                           GeoMath.DotProduct(midPt, de.Key) / Math.Pow(de.Key.Length, 2d) >= 0d
                           select de).ToList();

            #endregion

            #region 图纸内？，如：11-11剖面图
            // First choice: the kept line nearest to the centre, provided its distance is at most
            // ignore. An ignore of 0 accepts only a line passing exactly through the centre.
            KeyValuePair<Line, string> info1 = centers.Where(d => midPt.DistanceToLine(d.Key) <= ignore).OrderBy(d => midPt.DistanceToLine(d.Key)).FirstOrDefault();


            #endregion

            #region 图纸上夹？，如A~B ~ T~U
            // Second choice, when the first finds nothing: any kept line that GeoMath.Plsls
            // reports as meeting the extents' diagonal from MaxPoint to MinPoint, again the one
            // nearest to the centre.
            if (info1.Value == null)
            {
                info1 = centers.Where(de => { Point3d pt; return GeoMath.Plsls(de.Key, new Line(ext.MaxPoint, ext.MinPoint), out pt); }).OrderBy(d => midPt.DistanceToLine(d.Key)).FirstOrDefault();
            }

            #endregion

            //正向上下的轴线信息（纵向）
            if (info1.Value != null)
            {
                // A line found by either choice produces a one-element list, which InfosToInfo
                // renders as a single axis.
                axislist.Add(info1.Value);
            }
            else
            {
                // No line through the area, so the nearest line on each side is used. info2 takes
                // the smallest positive GeoMath.CrossProduct per unit length; info3, through
                // ascending order and LastOrDefault, takes the negative value closest to zero.
                // Example: values 5, 2, -1 and -4 pick 2 and -1. Either side may be missing, so
                // the list ends with zero, one or two entries.
                var info2 = centers.Where(d => GeoMath.CrossProduct(midPt, d.Key) / d.Key.Length > 0d).OrderBy(d => GeoMath.CrossProduct(midPt, d.Key) / d.Key.Length).FirstOrDefault();//上夹
                var info3 = centers.Where(d => GeoMath.CrossProduct(midPt, d.Key) / d.Key.Length < 0d).OrderBy(d => GeoMath.CrossProduct(midPt, d.Key) / d.Key.Length).LastOrDefault();//下夹
                if (info2.Value != null)
                {
                    axislist.Add(info2.Value);
                }
                if (info3.Value != null)
                {
                    axislist.Add(info3.Value);
                }
            }
            return axislist;
        }

        /// <summary>
        /// Joins the captions of the two label groups. With both present they are separated by " /
        /// ", with a line break added when their combined length exceeds maxLength; with one
        /// present it is returned alone; with none the result is empty.
        /// </summary>
        internal static string GetDoteInfo(List<string> doteInofs1, List<string> doteInofs2, int maxLength)
        {
            string doteInfo = string.Empty;
            var info1 = InfosToInfo(doteInofs1);
            var info2 = InfosToInfo(doteInofs2);

            if (info1 != string.Empty && info2 != string.Empty)
            {
                // Example: "(1)轴 ~(2)轴" has 10 characters and "(A)轴" has 4, so maxLength 12 sees
                // 14 and breaks the line, while maxLength 14 keeps one line.
                var joinStr = info1.Length + info2.Length > maxLength ? " / \n" : " / ";
                doteInfo = info1 + joinStr + info2;
            }
            else if (info1 != string.Empty)
            {
                doteInfo = info1;
            }
            else if (info2 != string.Empty)
            {
                doteInfo = info2;
            }
            return doteInfo;
        }

        /// <summary>
        /// 轴号合并，1个单个轴号2X轴，2个轴号A~B轴
        /// </summary>
        /// <param name="doteInofs"></param>
        /// <returns></returns>
        private static string InfosToInfo(List<string> doteInofs)
        {
            // Formats one label as "(X)轴" and two as a range "(X)轴 ~(Y)轴"; any other count gives
            // an empty string, which GetDoteInfo treats as absent.
            string doteInfo = string.Empty;
            if (doteInofs.Count == 1)
            {
                doteInfo += "(" + doteInofs.FirstOrDefault() + ")轴";
            }
            else if (doteInofs.Count == 2)
            {
                // The pair is sorted as strings, so letters and single digits read low to high;
                // for "2" and "10" the string order puts "10" first.
                doteInofs = doteInofs.OrderBy(d => d).ToList();
                doteInfo += "(" + doteInofs[0] + ")轴 ~(" + doteInofs[1] + ")轴";
            }
            return doteInfo;
        }

        /// <summary>
        /// 求两条线的交点
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l2"></param>
        /// <returns></returns>
        internal static Point3dCollection GetIntersection3d(this Line l1, Line l2)
        {
            // Returns the points where the two lines meet within both segments; the collection is
            // empty when they do not meet.
            Point3dCollection pc = new Point3dCollection();
            l1.IntersectWith(l2, Intersect.OnBothOperands, pc, 0, 0);
            return pc;
        }

        /// <summary>
        /// 扩展包络框.
        /// </summary>
        /// <param name="_pt1"></param>
        /// <param name="_pt2"></param>
        /// <param name="basePt">基点？</param>
        /// <returns></returns>
        internal static Extents3d GetExtent(this Point3d _pt1, Point3d _pt2, object basePt = null)
        {
            // With a base point, both corners are shifted by the vector from basePt to the origin,
            // so the box becomes relative to basePt. Example: pt1 (110,220,0) with basePt
            // (100,200,0) becomes (10,20,0). basePt must box a Point3d or the cast throws.
            if (basePt != null)
            {
                _pt1 = Point3d.Origin + (_pt1 - (Point3d)basePt);
                _pt2 = Point3d.Origin + (_pt2 - (Point3d)basePt);
            }
            // Adding both points builds a correct box whichever corner is passed first.
            Extents3d ext = new Extents3d();
            ext.AddPoint(_pt1);
            ext.AddPoint(_pt2);
            return ext;
        }

        /// <summary>
        /// 创建矩形
        /// </summary>
        /// <param name="pline"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="r"></param>
        public static void CreateRectangle(this Polyline pline, Point3d pt1, Point3d pt2, double r)
        {
            // The two points are normalised into an extents box first, so any pair of opposite
            // corners works. r is the size of the rounded corner; 0 draws a plain four-vertex
            // rectangle.
            Extents3d extents = new Extents3d();
            extents.AddPoint(pt1);
            extents.AddPoint(pt2);
            if (r == 0)
            {
                // Vertices run min/min, min/max, max/max, max/min, which goes clockwise in the XY
                // plane.
                var listPts = new Point2dCollection()
                    {
                        new Point2d(extents.MinPoint.X, extents.MinPoint.Y),
                        new Point2d(extents.MinPoint.X, extents.MaxPoint.Y),
                        new Point2d(extents.MaxPoint.X, extents.MaxPoint.Y),
                        new Point2d(extents.MaxPoint.X, extents.MinPoint.Y)
                    };
                pline.CreatePolyline(listPts);
                pline.Closed = true;
            }
            else
            {
                // Eight vertices, two per corner, each set back r from the corner along one side,
                // listed clockwise from the bottom side next to the lower left corner. Example: a
                // 1000 × 600 box at the origin with r 50 starts with (50,0) and (0,50).
                var listPts = new List<Point2d>()
                {
                    new Point2d(extents.MinPoint.X,extents.MinPoint.Y)+new Vector2d(r,0),
                    new Point2d(extents.MinPoint.X,extents.MinPoint.Y)+new Vector2d(0,r),
                    new Point2d(extents.MinPoint.X,extents.MaxPoint.Y)+new Vector2d(0,-r),
                    new Point2d(extents.MinPoint.X,extents.MaxPoint.Y)+new Vector2d(r,0),

                    new Point2d(extents.MaxPoint.X,extents.MaxPoint.Y)+new Vector2d(-r,0),
                    new Point2d(extents.MaxPoint.X,extents.MaxPoint.Y)+new Vector2d(0,-r),
                    new Point2d(extents.MaxPoint.X,extents.MinPoint.Y)+new Vector2d(0,r),
                    new Point2d(extents.MaxPoint.X,extents.MinPoint.Y)+new Vector2d(-r,0)
                };
                for (int i = 0; i < listPts.Count; i++)
                {
                    // Even-indexed vertices get bulge -tan(π/8); a bulge is the tangent of a
                    // quarter of the arc angle, so this is a 90° arc, clockwise because negative,
                    // joining the two set-back points around a corner. Odd-indexed vertices get
                    // bulge 0, giving the straight sides between corners.
                    var item = listPts[i];
                    //45°倒圆角
                    pline.AddVertexAt(i, item, -Math.Tan(Math.PI / 8) * ((i + 1) % 2), 0, 0);
                }
                // Closing adds the straight segment from the last vertex back to the first, which
                // is the remaining part of the bottom side.
                pline.Closed = true;
            }
        }

        /// <summary>
        /// 指定一个角点和一个点，在工作平面内构造矩形
        /// </summary>
        /// <param name="db"></param>
        /// <param name="startPt"></param>
        /// <param name="cornerPt"></param>
        /// <returns></returns>
        internal static List<Point3d> GetRectanglePts(this Database db, Point3d startPt, Point3d cornerPt)
        {
            // startPt and cornerPt are taken as UCS coordinates, as editor prompts such as
            // GetStartPt return them, and are converted to world coordinates with the current UCS
            // matrix.
            Editor ed = db.GetEditor();
            Vector3d xAxis = ed.CurrentUserCoordinateSystem.CoordinateSystem3d.Xaxis;//X轴方向
            Vector3d yAxis = ed.CurrentUserCoordinateSystem.CoordinateSystem3d.Yaxis;//Y轴方向
            Point3d pt1 = startPt.TransformBy(ed.CurrentUserCoordinateSystem);
            Point3d pt3 = cornerPt.TransformBy(ed.CurrentUserCoordinateSystem);
            // The diagonal v is split with GeoMath.Vvv against the UCS X and Y axes, and pt1 plus
            // each part is used as one of the two remaining corners, keeping the rectangle aligned
            // with the UCS even when it is rotated.
            Vector3d v = pt3 - pt1;
            var pt2 = pt1 + GeoMath.Vvv(v, xAxis);
            var pt4 = pt1 + GeoMath.Vvv(v, yAxis);
            List<Point3d> vs = new List<Point3d>() { pt1, pt2, pt3, pt4 };
            // GeoMath.Direction may reorder the four corners in place, so callers should not
            // assume pt1 is still first.
            GeoMath.Direction(ref vs);
            return vs;
        }

        /// <summary>
        /// Returns the straight sides of a polyline as 2D segments in the winding Rearrange gives
        /// them, with gaps closed where consecutive sides do not meet.
        /// </summary>
        internal static List<LineSegment2d> GetPlInfo(this Polyline pl)
        {
            var lsts = new List<LineSegment2d>();
            for (int i = 0; i < pl.NumberOfVertices; i++)
            {
                // Arc segments are skipped, which leaves a gap between the straight sides on
                // either side of an arc; the loop below closes such gaps.
                if (pl.GetSegmentType(i) == SegmentType.Line)
                {
                    lsts.Add(pl.GetLineSegment2dAt(i));
                }
            }
            Rearrange(ref lsts);
            for (int i = 0; i < lsts.Count; i++)
            {
                var i1 = i;
                var i2 = i + 1;
                if (i == (lsts.Count - 1)) { i2 = 0; }
                // When GeoMath.Dpp between one side's end and the next side's start exceeds 1,
                // both sides are extended or trimmed to the intersection of their infinite lines,
                // the last side pairing with the first. Parallel sides have no intersection,
                // IntersectWith returns null and that gap stays open.
                if (GeoMath.Dpp(lsts[i1].EndPoint, lsts[i2].StartPoint) > 1)
                {
                    var pts = lsts[i1].GetLine().IntersectWith(lsts[i2].GetLine());
                    if (pts != null)
                    {
                        // The end of one side and the start of the next are set to the same point,
                        // so the loop becomes connected at that corner.
                        lsts[i1] = new LineSegment2d(lsts[i1].StartPoint, pts.FirstOrDefault());
                        lsts[i2] = new LineSegment2d(pts.FirstOrDefault(), lsts[i2].EndPoint);
                    }
                }
            }
            return lsts;
        }

        /// <summary>
        /// Builds the four sides of the UCS-aligned rectangle between two picked points, in world
        /// coordinates, as 2D segments running start, X corner, opposite corner, Y corner and back
        /// to start, then lets Rearrange settle the winding.
        /// </summary>
        internal static List<LineSegment2d> GetTwoPointsInfo(this Editor ed, Point3d startPt, Point3d cornerPt)
        {
            var lsts = new List<LineSegment2d>();
            Vector3d xAxis = ed.CurrentUserCoordinateSystem.CoordinateSystem3d.Xaxis;//X轴方向
            Vector3d yAxis = ed.CurrentUserCoordinateSystem.CoordinateSystem3d.Yaxis;//Y轴方向
            startPt = startPt.TransformBy(ed.CurrentUserCoordinateSystem);
            cornerPt = cornerPt.TransformBy(ed.CurrentUserCoordinateSystem);
            Vector3d v = cornerPt - startPt;
            lsts.Add(GeoMath.ConvertTo2d(new Line(startPt, startPt + GeoMath.Vvv(v, xAxis))));
            lsts.Add(GeoMath.ConvertTo2d(new Line(startPt + GeoMath.Vvv(v, xAxis), cornerPt)));
            lsts.Add(GeoMath.ConvertTo2d(new Line(cornerPt, startPt + GeoMath.Vvv(v, yAxis))));
            lsts.Add(GeoMath.ConvertTo2d(new Line(startPt + GeoMath.Vvv(v, yAxis), startPt)));
            Rearrange(ref lsts);
            return lsts;
        }

        /// <summary>
        /// 整理图框直线的方向为逆时针方向
        /// </summary>
        /// <param name="lines"></param>
        private static void Rearrange(ref List<LineSegment2d> lines)
        {
            // Adds up the GeoMath.VTV value that GeoMath.Ipl gives for the end of each following
            // segment against the current one, wrapping from the last segment to the first. A
            // positive sum reverses the list order and each segment's direction, so the chain
            // stays connected but runs the other way; the list is replaced by a new one, which is
            // why the parameter is ref.
            int sum = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                var i1 = i;
                var i2 = i + 1;
                if (i == (lines.Count - 1)) { i2 = 0; }
                GeoMath.VTV v = GeoMath.Ipl(lines[i2].EndPoint, lines[i1]);
                sum += (int)v;
            }
            if (sum > 0)
            {
                lines.Reverse();
                lines = lines.Select(d => new LineSegment2d(d.EndPoint, d.StartPoint)).ToList();
            }
        }

        /// <summary>
        /// Finds where the straight chord between curve's end points, moved to pl's elevation,
        /// crosses pl. Only the end points of curve are used, so an arc or bent polyline is tested
        /// as the segment joining its ends, and only crossings on both the chord and pl are
        /// returned.
        /// </summary>
        internal static Point3dCollection GetIntersectionPts(this Curve pl, Curve curve)
        {
            //计算夹点和选择的曲线的交点(ptLineX)
            Line tempLine = new Line(new Point3d(curve.StartPoint.X, curve.StartPoint.Y, pl.StartPoint.Z)
                                , new Point3d(curve.EndPoint.X, curve.EndPoint.Y, pl.StartPoint.Z));
            var ptLineXArr = new Point3dCollection();

            tempLine.IntersectWith(pl, Intersect.OnBothOperands, ptLineXArr, 0, 0);

            return ptLineXArr;

        }

        /// <summary>
        /// True when the diagonal of e's bounding box, from MaxPoint to MinPoint, meets line l
        /// according to GeoMath.Plsls; GetDicDotes uses it to accept a label only if the axis line
        /// meets that diagonal. Bounds is nullable, so .Value throws for an entity without bounds.
        /// </summary>
        private static bool GetCrossLine(Line l, Entity e)
        {
            var extents = e.Bounds.Value;
            Point3d pt;
            return GeoMath.Plsls(new Line(extents.MaxPoint, extents.MinPoint), l, out pt);
        }

        /// <summary>
        /// Wraps the region in a boundary representation and asks which topological entity contains
        /// the point. Only a Face counts as inside; any other result gives false.
        /// </summary>
        internal static bool GetPointContainment(this Region region, Point3d point)
        {
            bool isInside = false;

            using (Brep brp = new Brep(region))
            {
                if (brp != null)
                {
                    PointContainment pc;
                    BrepEntity ent = brp.GetPointContainment(point, out pc);
                    // The returned entity is disposed with the Brep by the using blocks; using
                    // also accepts a null entity.
                    using (ent)
                    {
                        if (ent is Face)
                        {
                            isInside = true;
                        }
                    }
                }
            }
            return isInside;
        }

        /// <summary>
        /// 应用于图框
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="lines"></param>
        /// <param name="dimFind"></param>
        /// <param name="dicDim"></param>
        internal static void GetDimAngleEntity(this Entity entity, List<LineSegment2d> lines, double dimFind, Dictionary<LineSegment2d, List<Extents2d>> dicDim)
        {
            // Records entity's bounding box under each frame side it should be dimensioned to.
            // dicDim is shared across calls and gathers a list of boxes per side, which
            // DimObjectExt later turns into dimensions.
            var ext = new Extents2d(new Point2d(entity.GeometricExtents.MinPoint.X, entity.GeometricExtents.MinPoint.Y),
                new Point2d(entity.GeometricExtents.MaxPoint.X, entity.GeometricExtents.MaxPoint.Y));
            List<LineSegment2d> lines2 = new List<LineSegment2d>();
            // An open curve is matched only to sides that pass the filter built from the curve's
            // chord with All and GetOrthogonal(false), and then only if the side, converted with
            // GeoMath.ConvertToLine, crosses the curve or GetFindInLine accepts the box. Closed
            // curves and all other entities rely on GetFindInLine alone.
            if (entity is Curve c && !c.Closed)
            {
                lines2 = lines.Where(d => d.All(new LineSegment2d(c.StartPoint.ConvertTo2d(), c.EndPoint.ConvertTo2d())).GetOrthogonal(false))
                        .Where(d => GeoMath.ConvertToLine(d, "0").GetIntersectionPts(c).Count > 0 || GetFindInLine(d, ext, dimFind)).ToList();
            }
            else
            {
                lines2 = lines.Where(d => GetFindInLine(d, ext, dimFind)).ToList();
            }
            if (lines2.Count > 0)
            {
                foreach (var item in lines2)
                {
                    // A side seen for the first time gets a new list; later boxes for the same
                    // side are appended, so one side can collect boxes from many entities.
                    if (!dicDim.ContainsKey(item))
                    {
                        dicDim.Add(item, new List<Extents2d>() { ext });
                    }
                    else
                    {
                        dicDim[item].Add(ext);
                    }
                }
            }
        }

        /// <summary>
        /// Single-side variant: the entity's box is added to dicDim under line only when it passes
        /// the tests below; otherwise the method returns with the dictionary unchanged.
        /// </summary>
        internal static void GetDimAngleEntity(this Entity entity, LineSegment2d line, double dimFind, Dictionary<LineSegment2d, List<Extents2d>> dicDim)
        {
            var ext = new Extents2d(new Point2d(entity.GeometricExtents.MinPoint.X, entity.GeometricExtents.MinPoint.Y),
                                     new Point2d(entity.GeometricExtents.MaxPoint.X, entity.GeometricExtents.MaxPoint.Y));
            if (entity is Curve c && !c.Closed)
            {
                var t = new LineSegment2d(c.StartPoint.ConvertTo2d(), c.EndPoint.ConvertTo2d());
                // An open curve must be perpendicular to the side, judged on its chord from start
                // to end point; a curve parallel to the side is never recorded.
                if (!line.IsPerpendicularTo(t))
                {
                    return;
                }
                // It must then either cross the side or lie near it according to GetFindInLine;
                // IntersectWith returns null when the chord and the side do not meet.
                if (line.IntersectWith(t) == null && !GetFindInLine(line, ext, dimFind))
                {
                    return;
                }
            }
            else if (!GetFindInLine(line, ext, dimFind))
            {
                return;
            }
            if (!dicDim.ContainsKey(line))
            {
                dicDim.Add(line, new List<Extents2d>() { ext });
            }
            else
            {
                dicDim[line].Add(ext);
            }
        }

        /// <summary>
        /// Accepts a box when at least one of its min and max corners is nearer to the segment than
        /// dimFind and at least one corner's Ppln point lies on the segment; the two tests need not
        /// hold for the same corner. Example: dimFind 500, min corner 300 away with its Ppln point
        /// off the segment, max corner 800 away with its Ppln point on it: accepted.
        /// </summary>
        private static bool GetFindInLine(LineSegment2d d, Extents2d ext, double dimFind)
        {
            return (d.GetDistanceTo(ext.MinPoint) < dimFind || d.GetDistanceTo(ext.MaxPoint) < dimFind)
                             && (d.IsOn(ext.MinPoint.Ppln(d)) || d.IsOn(ext.MaxPoint.Ppln(d)));
        }

        /// <summary>
        /// For each frame side, gathers the Ppln points of every recorded box's min and max
        /// corners, removes duplicates, and dimensions them along a copy of the side moved by
        /// offsetDistance through Ppldn. New dimensions are appended to dims but nothing here adds
        /// them to a database; an empty dictionary adds nothing.
        /// </summary>
        internal static void DimObjectExt(Dictionary<LineSegment2d, List<Extents2d>> dicDim, double offsetDistance, ref List<RotatedDimension> dims, ObjectId dimStyleId)
        {
            if (dicDim.Count > 0)
            {
                foreach (var line in dicDim)
                {
                    var pts = line.Value.SelectMany(d => new List<Point2d>
                    {
                        d.MinPoint.Ppln(line.Key),d.MaxPoint.Ppln(line.Key)
                    }).Distinct().ToList();
                    LineSegment2d l = new LineSegment2d(
                        line.Key.StartPoint.Ppldn(line.Key, offsetDistance), line.Key.EndPoint.Ppldn(line.Key, offsetDistance));
                    PointToDim(pts, l, ref dims, dimStyleId);
                }
            }
        }

        /// <summary>
        /// Chains dimensions between neighbouring points measured along line. Points are
        /// deduplicated and sorted by Y when the absolute Alx angle lies between π/4 and 3π/4
        /// inclusive, otherwise by X, so the chain follows the dominant direction of the line.
        /// </summary>
        internal static List<RotatedDimension> PointToDim(this List<Point3d> pts, GeoMath.LineEquation line, ObjectId dimStyleId, object vector = null)
        {
            var dims = new List<RotatedDimension>();
            if (Math.Abs(line.Alx()) <= 2.356194490192345 && Math.Abs(line.Alx()) >= 0.7853981633974483) //pi * 0.75==2.356194490192345 pi*0.25 = 0.7853981633974483
            {
                pts = pts.Distinct().OrderBy(d => d.Y).ToList();
            }
            else
            {
                pts = pts.Distinct().OrderBy(d => d.X).ToList();//去除重复点，并按从左到右的顺序标注
            }


            // Every dimension uses the Alx_2 angle as its rotation and places its dimension line
            // at the Ppln point of its first point.
            var rotation = line.Alx_2();
            var n = 0;
            // Neighbours less than 1 apart along the line get no dimension. Gaps under 300 raise n
            // and give the text an offset cycling 275, 137.5, -225, so successive short dimensions
            // get different text positions; a gap of 300 or more resets n. Example: gaps 100, 150,
            // 80, 120, 400, 90 give 275, 137.5, -225, 275, default position, 275.
            for (int i = 0; i < pts.Count - 1; i++)
            {
                var pt1 = pts[i].Ppln(line);
                var pt2 = pts[i + 1].Ppln(line);
                var vt = pt1.Dpp(pt2);
                if (vt >= 1)//1mm内标注忽略,小于300毫米，加移
                {
                    var dim = new RotatedDimension
                    {
                        Rotation = rotation,
                        DimensionStyle = dimStyleId,
                        XLine1Point = pts[i],
                        XLine2Point = pts[i + 1],
                        Layer = CommonArgs.layerDIM,
                        DimLinePoint = pts[i].Ppln(line)
                    };
                    if (vt < 300)
                    {
                        n++;
                        var k = n % 3 == 1 ? 275 : n % 3 == 2 ? 137.5 : -225;

                        if (vector != null)
                        {
                            // With an extra vector, short dimensions leave the cycle: the text
                            // sits 137.5 from the Ppm point of the pair at angle rotation % π +
                            // π/2 and is then shifted by vector, which must box a Vector3d.
                            dim.TextPosition = (pt1.Ppm(pt2).PolarPoint(rotation % Math.PI + Math.PI / 2, 137.5)) + (Vector3d)vector;
                        }
                        else
                        {
                            dim.TextPosition = (pt1.Ppm(pt2).PolarPoint(rotation % Math.PI + Math.PI / 2, k));
                        }
                    }
                    else
                    {

                        n = 0;
                    }

                    dims.Add(dim);
                }
            }

            return dims;
        }
        /// <summary>
        /// 2D variant: points are deduplicated and ordered by GeoMath.DotProduct of their Ppln
        /// point with line, so the chain follows the segment's direction; dimensions go straight
        /// into dims and take line's Alx angle as rotation.
        /// </summary>
        internal static void PointToDim(this List<Point2d> pts, LineSegment2d line, ref List<RotatedDimension> dims, ObjectId dimStyleId, Object vector = null)
        {
            pts = pts.Distinct().OrderBy(d => GeoMath.DotProduct(d.Ppln(line), line)).ToList();//去除重复点，并按从左到右的顺序标注
            var n = 0;
            for (int i = 0; i < pts.Count - 1; i++)
            {
                var pt1 = pts[i].Ppln(line);
                var pt2 = pts[i + 1].Ppln(line);
                var vt = pt1.Dpp(pt2);
                if (vt >= 1)//1mm内标注忽略,小于300毫米，加移
                {
                    var dim = new RotatedDimension
                    {

                        Rotation = line.Alx(),
                        DimensionStyle = dimStyleId,
                        XLine1Point = pts[i].ConvertTo3d(),
                        XLine2Point = pts[i + 1].ConvertTo3d(),
                        Layer = CommonArgs.layerDIM,
                        DimLinePoint = pts[i].Ppln(line).ConvertTo3d()
                    };
                    if (vt < 300)
                    {
                        n++;
                        var k = n % 3 == 1 ? 275 : n % 3 == 2 ? 137.5 : -225;

                        if (vector != null)
                        {
                            // Text is offset with Ppldn, and the sign follows the line's Alx_2
                            // angle: positive from π upwards, negative below. With a vector, the
                            // vector is added in the first case and subtracted in the second, and
                            // the fixed 45 * 3 = 135 replaces the cycling k.
                            if (line.Alx_2() >= Math.PI)
                            {
                                dim.TextPosition = ((pt1.Ppm(pt2).Ppldn(line, 45 * 3)) + (Vector2d)vector).ConvertTo3d();
                            }
                            else
                            {
                                dim.TextPosition = ((pt1.Ppm(pt2).Ppldn(line, -45 * 3)) - (Vector2d)vector).ConvertTo3d();
                            }
                        }
                        else
                        {
                            // Without a vector, the cycling offset k is applied with the same sign
                            // rule.
                            if (line.Alx_2() >= Math.PI)
                            {
                                dim.TextPosition = (pt1.Ppm(pt2).Ppldn(line, k)).ConvertTo3d();
                            }
                            else
                            {
                                dim.TextPosition = (pt1.Ppm(pt2).Ppldn(line, -k)).ConvertTo3d();
                            }
                        }
                    }
                    else
                    {

                        n = 0;
                    }

                    dims.Add(dim);
                }
            }
        }

        /// <summary>
        /// 3D Line variant of the same chaining: points are ordered along line as in the 2D
        /// overload, Alx gives the rotation, and text offsets follow the LineEquation overload.
        /// </summary>
        internal static void PointToDim(this List<Point3d> pts, Line line, ref List<RotatedDimension> dims, ObjectId dimStyleId, object vector = null)
        {
            pts = pts.Distinct().OrderBy(d => GeoMath.DotProduct(d.Ppln(line), line)).ToList();//去除重复点，并按从左到右的顺序标注
            var n = 0;
            for (int i = 0; i < pts.Count - 1; i++)
            {
                Point3d pt1 = pts[i].Ppln(line);
                Point3d pt2 = pts[i + 1].Ppln(line);
                var vt = pt1.Dpp(pt2);
                if (vt >= 1)//1mm内标注忽略,小于300毫米，加移
                {
                    var dim = new RotatedDimension();

                    dim.Rotation = line.Alx();
                    dim.DimensionStyle = dimStyleId;
                    dim.XLine1Point = pts[i];
                    dim.XLine2Point = pts[i + 1];
                    dim.Layer = CommonArgs.layerDIM;
                    dim.DimLinePoint = pts[i].Ppln(line);
                    if (vt < 300)
                    {
                        n++;
                        var k = n % 3 == 1 ? 275 : n % 3 == 2 ? 137.5 : -225;

                        if (vector != null)
                        {
                            dim.TextPosition = (pt1.Ppm(pt2).PolarPoint(line.Alx() % Math.PI + Math.PI / 2, 137.5)) + (Vector3d)vector;
                        }
                        else
                        {
                            dim.TextPosition = (pt1.Ppm(pt2).PolarPoint(line.Alx() % Math.PI + Math.PI / 2, k));
                        }
                    }
                    else
                    {

                        n = 0;
                    }

                    dims.Add(dim);
                }
            }
        }

        /// <summary>
        /// Converts the segment with GetLe and reuses the LineEquation overload, so its X/Y
        /// ordering rule applies here.
        /// </summary>
        internal static List<RotatedDimension> PointToDim(this List<Point3d> pts, LineSegment3d line, ObjectId dimStyleId, object vector = null)
        {
            return pts.PointToDim(line.GetLe(), dimStyleId, vector);
        }

        /// <summary>
        /// Wrapper that collects the dimensions of the Line overload into a fresh list.
        /// </summary>
        internal static List<RotatedDimension> PointToDim(this List<Point3d> pts, Line line, ObjectId dimStyleId, object vector = null)
        {
            List<RotatedDimension> dims = new List<RotatedDimension>();
            pts.PointToDim(line, ref dims, dimStyleId, vector);
            return dims;
        }

        /// <summary>
        /// Returns the id of dimension style "XY_DIMN" + scale, creating it and its arrow block
        /// "XY_DIM" on first use inside its own transaction. Example: scale 100 gives "XY_DIMN100"
        /// with Dimscale 1, scale 50 gives "XY_DIMN50" with 0.5. An existing style of that name is
        /// returned unchanged, so edits to the values below only reach styles created afterwards.
        /// </summary>
        internal static ObjectId AddDimStyle(this Database db, double scale)
        {
            ObjectId dimStyleId = ObjectId.Null;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                string blockName = "XY_DIM";

                string dimStyleName = string.Format("XY_DIMN{0}", scale);

                // The block table is opened for write because the arrow block may need adding, and
                // is downgraded once the block exists.
                BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForWrite);
                //建立并插入图块XY_DIM
                if (!bt.Has(blockName))
                {
                    var line = new Line()
                    {
                        StartPoint = new Point3d(0, -300, 0),
                        EndPoint = new Point3d(0, 300, 0),
                        Layer = "0"
                    };
                    Polyline pline = new Polyline();
                    var listPts = new Point2dCollection
                    {
                        new Point2d(-70, -70),
                        new Point2d(70, 70)
                    };
                    pline.CreatePolyline(listPts);
                    pline.ConstantWidth = 50;
                    pline.Layer = "0";
                    db.AddBlockTableRecord(blockName, new Entity[] { line, pline });
                }

                bt.DowngradeOpen();

                ObjectId blockId = bt[blockName];

                //建立并插入标注样式
                DimStyleTable dt = (DimStyleTable)db.DimStyleTableId.GetObject(OpenMode.ForWrite);
                // The style is annotative and its text uses the style from GetXY_FS; Dimse1 and
                // Dimse2 suppress both extension lines, and Dimzin and Dimtzin 8 drop trailing
                // zeros.
                if (!dt.Has(dimStyleName))
                {
                    DimStyleTableRecord dimStyleTableRecord = new DimStyleTableRecord
                    {
                        Annotative = AnnotativeStates.True,//使dimstyle成为注释性对象
                        Dimadec = 0,
                        Dimalt = false,
                        Dimaltd = 3,
                        Dimaltf = 1.0,
                        Dimaltrnd = 0.0,
                        Dimalttd = 3,
                        Dimalttz = 0,
                        Dimaltu = 2,
                        Dimaltz = 0,
                        Dimapost = "",
                        Dimarcsym = 0,
                        Dimasz = 1.0,
                        Dimatfit = 3,
                        Dimaunit = 0,
                        Dimazin = 0,
                        Dimblk = blockId,//箭头
                        Dimblk1 = ObjectId.Null,
                        Dimblk2 = ObjectId.Null,
                        Dimcen = 2.5,//标记圆
                        Dimclrt = GetCadColor(7),//尺寸线容差颜色
                        Dimdec = 0,
                        Dimdle = 0.0,
                        Dimdli = 0.0,
                        Dimdsep = Convert.ToChar("."),
                        Dimexe = 250.0,
                        Dimexo = 300.0,
                        Dimfrac = 0,
                        Dimfxlen = 250.0,
                        DimfxlenOn = false,
                        Dimgap = 100.0,
                        Dimjogang = Math.PI / 4,
                        Dimjust = 0,
                        Dimldrblk = ObjectId.Null,
                        Dimlfac = 1.0,
                        Dimlim = false,
                        Dimltex1 = ObjectId.Null,
                        Dimltex2 = ObjectId.Null,
                        Dimltype = db.ContinuousLinetype,
                        Dimlunit = 2,
                        Dimpost = "",
                        Dimrnd = 0.0,
                        Dimsah = false,
                        Dimscale = scale / 100,//全局比例因子
                        Dimsd1 = false,
                        Dimsd2 = false,
                        Dimse1 = true,
                        Dimse2 = true,
                        Dimsoxd = false,
                        Dimtad = 1,
                        Dimtdec = 0,
                        Dimtfac = 1.0,
                        Dimtfill = 0,//0:关闭dimtfillclor，1：背景色，2：自定tfillclor对应的颜色索引
                        Dimtih = false,//horizon
                        Dimtix = true,
                        Dimtm = 0.0,
                        Dimtmove = 2,
                        Dimtofl = true,
                        Dimtoh = false,//horizon
                        Dimtol = false,
                        Dimtolj = 0,
                        Dimtp = 0.0,
                        Dimtsz = 0.0,
                        Dimtvp = 0.0,
                        Dimtxsty = db.GetXY_FS(),//文字样式,
                        Dimtxt = 350,//文字高度
                        Dimtxtdirection = false,//标注文字方向
                        Dimtzin = 8,
                        Dimupt = false,
                        Dimzin = 8,

                        HasSaveVersionOverride = false,
                        Name = dimStyleName
                    };
                    dt.Add(dimStyleTableRecord);
                    // The record has to be added to the table and also registered with the
                    // transaction, or it would not be committed with it.
                    trans.AddNewlyCreatedDBObject(dimStyleTableRecord, true);
                }
                dimStyleId = dt[dimStyleName];
                dt.DowngradeOpen();
                trans.Commit();
            }
            return dimStyleId;
        }

        /// <summary>
        /// Builds a colour from an index with Color.FromColorIndex and ColorMethod.None;
        /// AddDimStyle uses it with index 7 for Dimclrt.
        /// </summary>
        private static Color GetCadColor(short colorIndex)
        {
            return Color.FromColorIndex(ColorMethod.None, colorIndex);
        }

        /// <summary>
        /// Returns the id that AddTextStyle gives for the style named by CommonArgs.textStyle_FS
        /// with the two SHX names from CommonArgs and 0.7 as the last argument.
        /// </summary>
        static ObjectId GetXY_FS(this Database db)
        {
            return db.AddTextStyle(CommonArgs.textStyle_FS, CommonArgs.textShx_Sceie, CommonArgs.textShx_Sceic, 0.7);
        }

        /// <summary>
        /// Prompts for any entity and returns its layer name, or an empty string when the prompt is
        /// cancelled; the transaction is there so the entity can be opened.
        /// </summary>
        internal static string GetLayerName()
        {
            string layerName = string.Empty;
            Document dwg = Application.DocumentManager.MdiActiveDocument;
            Database db = dwg.Database;
            Editor ed = dwg.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                PromptEntityOptions peo = new PromptEntityOptions("\n选择一个对象：");
                PromptEntityResult res = ed.GetEntity(peo);
                if (res.Status == PromptStatus.OK)
                {
                    var entity = (Entity)res.ObjectId.GetObject(OpenMode.ForRead);
                    layerName = entity.Layer;
                }
                trans.Commit();
            }
            return layerName;
        }

        /// <summary>
        /// Same prompt as GetLayerName, returning the entity's linetype name instead.
        /// </summary>
        internal static string GetLineType()
        {
            string lineTypeName = string.Empty;
            Document dwg = Application.DocumentManager.MdiActiveDocument;
            Database db = dwg.Database;
            Editor ed = dwg.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                PromptEntityOptions peo = new PromptEntityOptions("\n选择一个对象：");
                PromptEntityResult res = ed.GetEntity(peo);
                if (res.Status == PromptStatus.OK)
                {
                    var entity = (Entity)res.ObjectId.GetObject(OpenMode.ForRead);
                    lineTypeName = entity.Linetype;
                }
                trans.Commit();
            }
            return lineTypeName;
        }

        /// <summary>
        /// Prompt limited to block references; returns the name from GetBlockName, or an empty
        /// string on cancel.
        /// </summary>
        internal static string GetBlockName()
        {
            string blockName = string.Empty;
            Document dwg = Application.DocumentManager.MdiActiveDocument;
            Database db = dwg.Database;
            Editor ed = dwg.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                PromptEntityOptions peo = new PromptEntityOptions("\n选择一个对象：");
                peo.SetRejectMessage("只能选择块/n");
                peo.AddAllowedClass(typeof(BlockReference), false);
                PromptEntityResult res = ed.GetEntity(peo);
                if (res.Status == PromptStatus.OK)
                {
                    var entity = (BlockReference)res.ObjectId.GetObject(OpenMode.ForRead);
                    blockName = entity.GetBlockName();
                }
                trans.Commit();
            }
            return blockName;
        }

        internal static double GetElvValue(this string attKey)
        {
            return Convert.ToDouble(attKey.Replace("%%p", "")) * 1000;//默认单位为米
        }
        /// <summary>
        /// Inverse of GetElvValue: millimetres to metres with three decimals, rounding halves away
        /// from zero. Example: 3600 gives "3.600" and 12 gives "0.012".
        /// </summary>
        internal static string GetElvString(this double h)
        {
            double doubleH = Math.Round(h / 1000, 3, MidpointRounding.AwayFromZero);
            string value = string.Format("{0:F3}", doubleH);
            // A value that prints as zero gets the "%%p" prefix so it shows as a plus-minus zero;
            // small values such as 0.4 also round to "0.000" and get it.
            if (value == "0.000")
            {
                value = "%%p" + value;
            }

            return value;
        }

        /// <summary>
        /// Asks for a start point and a rubber-band corner; ver is the corner minus the start, in
        /// the coordinates the prompts return. Returns false with a zero vector when either prompt
        /// is not completed.
        /// </summary>
        internal static bool GetVector(out Vector3d ver)
        {
            ver = new Vector3d();
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

            PromptPointResult ppr = ed.GetPoint(new PromptPointOptions("\n指定起点:"));
            if (ppr.Status == PromptStatus.OK)
            {
                PromptCornerOptions pco = new PromptCornerOptions("\n指定角点:", ppr.Value);
                PromptPointResult ppr1 = ed.GetCorner(pco);
                if (ppr1.Status == PromptStatus.OK)
                {
                    ver = ppr1.Value - ppr.Value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same two prompts as GetVector, returning both points untransformed; GetRectanglePts and
        /// GetTwoPointsInfo take points in this form and apply the UCS themselves.
        /// </summary>
        internal static bool GetStartPt(this Editor ed, out Point3d startPt, out Point3d cornerPt)
        {
            startPt = new Point3d();
            cornerPt = new Point3d();
            bool result = false;
            PromptPointResult ppr = ed.GetPoint(new PromptPointOptions("\n指定起点:"));
            if (ppr.Status == PromptStatus.OK)
            {
                PromptCornerOptions pco = new PromptCornerOptions("\n指定角点:", ppr.Value);
                PromptPointResult ppr1 = ed.GetCorner(pco);
                if (ppr1.Status == PromptStatus.OK)
                {
                    startPt = ppr.Value;
                    cornerPt = ppr1.Value;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the layer and applies its colour. An entry of CommonArgs.listLayers with the
        /// same name overrides both the passed description and colour, and the colour is applied
        /// only when AddLayer returns a non-null id.
        /// </summary>
        internal static void AddAndSetLayer(this Database db, string layerName, string layerDesc = "", short layerColor = 7)
        {
            var layerInfo = CommonArgs.listLayers.Where(l => l.LayerName == layerName).FirstOrDefault();
            if (layerInfo != null)
            {
                layerDesc = layerInfo.LayerDesc;
                layerColor = layerInfo.LayerColor;
            }

            if (db.AddLayer(layerName, layerDesc) != ObjectId.Null)
            {
                db.SetLayerColor(layerName, layerColor);
            }
        }

        /// <summary>
        /// Same as above with a full Color and no lookup in CommonArgs.listLayers.
        /// </summary>
        internal static void AddAndSetLayer(this Database db, string layerName, string layerDesc, Color color)
        {
            if (db.AddLayer(layerName, layerDesc) != ObjectId.Null)
            {
                db.SetLayerColor(layerName, color);
            }
        }

        /// <summary>
        /// Chooses a layer for a block: defaultLayer when given, else the mapping in
        /// CommonArgs.dicKeyLayer, else "0". Only the first two cases call AddAndSetLayer, so "0"
        /// is returned without touching the layer table.
        /// </summary>
        internal static string GetLayer(this Database db, string blockName, string defaultLayer = "")
        {
            string layerName = "0";
            if (defaultLayer != "")
            {
                layerName = defaultLayer;
            }
            else if (CommonArgs.dicKeyLayer.ContainsKey(blockName))
            {
                layerName = CommonArgs.dicKeyLayer[blockName];
            }
            else
            {
                return layerName;
            }
            db.AddAndSetLayer(layerName);
            return layerName;
        }

        /// <summary>
        /// Downloads a drawing through FrameService and refreshes block definitions from it. Only
        /// names already present in the block table are re-imported, with Replace; absent names are
        /// skipped. With attSync an ATTSYNC command is queued per block, so it runs after the
        /// current command rather than inside this call.
        /// </summary>
        internal static void DownloadAndImportBlcoks(this Database db, string folder, string file, bool attSync, params string[] blockNames)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var localAddress = new FrameService().DownloadFrame(file, folder);
                if (!string.IsNullOrEmpty(localAddress))
                {
                    BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    foreach (var blockName in blockNames)
                    {

                        if (bt.Has(blockName))
                        {
                            db.ImportBlockFromDwg(localAddress, blockName, DuplicateRecordCloning.Replace);
                            if (attSync)
                            {
                                db.GetDocument().SendStringToExecute(string.Format("attsync\nn\n{0}\n", blockName), true, false, false);
                            }
                        }
                    }
                }

                trans.Commit();
            }
            return;
        }

        /// <summary>
        /// Imports each block from one downloaded drawing and stops at the first failure. The
        /// download is cached in dicKeyFile by file name, so several blocks from one file fetch it
        /// once; after a successful import the block's layer and colour are read from the source
        /// drawing, the layer is created if needed, and the block/layer pair is stored in
        /// dicKeyLayer.
        /// </summary>
        internal static bool DownLoadFilesAndImportBlock(this Database db, ref Dictionary<string, string> dicKeyFile, ref Dictionary<string, string> dicKeyLayer,
            string folder, string fileName, bool isReplace, bool isKoubu, params string[] blockNames)
        {
            bool isTrue = false;
            var bt = db.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable;
            BaseService baseService = new BaseService();
            foreach (var blockName in blockNames)
            {
                // A block already in the table counts as success unless isReplace asks for a fresh
                // import.
                if (!bt.Has(blockName) | isReplace)
                {
                    if (!dicKeyFile.ContainsKey(fileName))
                    {
                        var localAddress = baseService.Download(fileName, folder);
                        if (!string.IsNullOrEmpty(localAddress))
                        {
                            dicKeyFile.Add(fileName, localAddress);//保存，防止多次下载图纸
                        }
                        else
                        {
                            db.GetEditor().WriteMessage("\n" + fileName + "文件下载失败。");
                        }
                    }
                    if (dicKeyFile.ContainsKey(fileName))
                    {
                        // isTrue reflects only the block just processed; because the loop breaks
                        // on the first failure, the result is true only when every block
                        // succeeded, and an empty blockNames gives false.
                        isTrue = db.ImportBlockFromDwg(dicKeyFile[fileName], blockName, DuplicateRecordCloning.Replace);
                        if (isTrue)
                        {
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(dicKeyFile[fileName], blockName);
                            if (d1.Count != 0)
                            {
                                var layerName = d1.First().Key;
                                if (layerName != string.Empty)
                                {
                                    // Here the block/layer mapping is recorded whether or not
                                    // AddLayer returns an id, whereas the
                                    // DownloadFileAndImportBlock overloads record it only inside
                                    // the non-null branch.
                                    if (db.AddLayer(layerName, "") != ObjectId.Null)//不新建图层，使用图块本身的图层
                                    {
                                        db.SetLayerColor(d1.First().Key, d1[layerName]);//图块要使用的图层与该图块的颜色
                                    }
                                    if (!dicKeyLayer.ContainsKey(blockName))
                                    {
                                        dicKeyLayer.Add(blockName, layerName);
                                    }
                                    else
                                    {
                                        dicKeyLayer[blockName] = layerName;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    isTrue = true;
                }
                if (!isTrue)
                {

                    db.GetEditor().WriteMessage("\n" + blockName + "图块导入失败。");
                    break;
                }
            }
            return isTrue;
        }

        /// <summary>
        /// Like DownLoadFilesAndImportBlock, but the cache is CommonArgs.dicKeyFile keyed by block
        /// name, and a cached path whose file no longer exists is downloaded again with
        /// Cmds.DownloadTempFile. isReplace also chooses Replace or Ignore for the import.
        /// </summary>
        internal static bool DownloadFileAndImportBlock(this Database db,
            string folder, string fileName, bool isReplace, List<FileData> fileDatas, params string[] blockNames)
        {

            bool isTrue = false;
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            foreach (var blockName in blockNames)
            {
                if (!bt.Has(blockName) | isReplace)
                {
                    if (!CommonArgs.dicKeyFile.ContainsKey(blockName) || !File.Exists(CommonArgs.dicKeyFile[blockName]))
                    {
                        string localAddress;
                        if (Cmds.DownloadTempFile(folder, fileName, out localAddress, fileDatas))//下载文件
                        {
                            if (CommonArgs.dicKeyFile.ContainsKey(blockName))
                            {
                                CommonArgs.dicKeyFile[blockName] = localAddress;//保存，防止多次下载图纸
                            }
                            else
                            {
                                CommonArgs.dicKeyFile.Add(blockName, localAddress);
                            }
                        }
                        else
                        {
                            db.GetEditor().WriteMessage("\n" + fileName + "文件下载失败。");
                        }
                    }
                    if (CommonArgs.dicKeyFile.ContainsKey(blockName))
                    {
                        isTrue = db.ImportBlockFromDwg(CommonArgs.dicKeyFile[blockName], blockName, isReplace
                            ? DuplicateRecordCloning.Replace : DuplicateRecordCloning.Ignore);
                        if (isTrue)
                        {
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(CommonArgs.dicKeyFile[blockName], blockName);
                            if (d1.Count != 0)
                            {
                                var layerName = d1.First().Key;

                                // The block/layer mapping in CommonArgs.dicKeyLayer is updated
                                // only when AddLayer returns a non-null id.
                                if (db.AddLayer(layerName, "") != ObjectId.Null)//不新建图层，使用图块本身的图层DXA_
                                {
                                    db.SetLayerColor(d1.First().Key, d1[layerName]);//图块要使用的图层与该图块的颜色
                                    if (!CommonArgs.dicKeyLayer.ContainsKey(blockName))
                                    {
                                        CommonArgs.dicKeyLayer.Add(blockName, layerName);
                                    }
                                    else
                                    {
                                        CommonArgs.dicKeyLayer[blockName] = layerName;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    isTrue = true;
                }
                if (!isTrue)
                {
                    db.GetEditor().WriteMessage("\n" + blockName + "图块导入失败。");
                    break;
                }
            }
            return isTrue;
        }

        /// <summary>
        /// Variant where dicFileBlocks maps each file name to the blocks it contains. A block's
        /// drawing is found by searching those lists, and if another block of the same file is
        /// already cached with an existing path, that path is reused instead of downloading again.
        /// </summary>
        internal static bool DownloadFileAndImportBlock(this Database db, string folder,
            Dictionary<string, List<string>> dicFileBlocks, bool isReplace, List<FileData> fileDatas, params string[] blockNames)
        {

            bool isTrue = false;
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            foreach (var blockName in blockNames)
            {
                if (!bt.Has(blockName) | isReplace)
                {
                    if (!CommonArgs.dicKeyFile.ContainsKey(blockName) || !File.Exists(CommonArgs.dicKeyFile[blockName]))
                    {
                        // A block listed under no file only gets a message here and receives no
                        // new path.
                        var fileBlock = dicFileBlocks.Where(d => d.Value.Contains(blockName)).FirstOrDefault();
                        if (fileBlock.Key != null)
                        {
                            // Takes any cached key that belongs to the same file's block list;
                            // FirstOrDefault yields a null Value when none does, which leads to a
                            // download.
                            var address = CommonArgs.dicKeyFile.Where(d => fileBlock.Value.Contains(d.Key)).FirstOrDefault().Value;
                            if (address != null && File.Exists(address))
                            {
                                CommonArgs.dicKeyFile[blockName] = address;//保存，防止多次下载图纸
                            }
                            else
                            {
                                string localAddress;
                                if (Cmds.DownloadTempFile(folder, fileBlock.Key, out localAddress, fileDatas))//下载文件
                                {
                                    if (CommonArgs.dicKeyFile.ContainsKey(blockName))
                                    {
                                        CommonArgs.dicKeyFile[blockName] = localAddress;//保存，防止多次下载图纸
                                    }
                                    else
                                    {
                                        CommonArgs.dicKeyFile.Add(blockName, localAddress);
                                    }
                                }
                                else
                                {
                                    db.GetEditor().WriteMessage("\n" + fileBlock.Key + "文件下载失败。");
                                }
                            }
                        }
                        else
                        {
                            db.GetEditor().WriteMessage("\n" + blockName + "文件名获取失败。");
                        }
                    }
                    if (CommonArgs.dicKeyFile.ContainsKey(blockName))
                    {
                        isTrue = db.ImportBlockFromDwg(CommonArgs.dicKeyFile[blockName], blockName, isReplace
                            ? DuplicateRecordCloning.Replace : DuplicateRecordCloning.Ignore);
                        if (isTrue)
                        {
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(CommonArgs.dicKeyFile[blockName], blockName);
                            if (d1.Count != 0)
                            {
                                var layerName = d1.First().Key;

                                if (db.AddLayer(layerName, "") != ObjectId.Null)//不新建图层，使用图块本身的图层DXA_
                                {
                                    db.SetLayerColor(d1.First().Key, d1[layerName]);//图块要使用的图层与该图块的颜色
                                    if (!CommonArgs.dicKeyLayer.ContainsKey(blockName))
                                    {
                                        CommonArgs.dicKeyLayer.Add(blockName, layerName);
                                    }
                                    else
                                    {
                                        CommonArgs.dicKeyLayer[blockName] = layerName;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    isTrue = true;
                }
                if (!isTrue)
                {
                    db.GetEditor().WriteMessage("\n" + blockName + "图块导入失败。");
                    break;
                }
            }
            return isTrue;
        }


        /// <summary>
        /// Forwards with isReplace set to true, so definitions are always re-imported.
        /// </summary>
        internal static bool DownloadFileAndImportBlock(this Database db, string folder, string fileName, List<FileData> fileDatas, params string[] blockNames)
        {
            return db.DownloadFileAndImportBlock(folder, fileName, true, fileDatas, blockNames);
        }

        /// <summary>
        /// Forwards with isReplace set to true, so definitions are always re-imported.
        /// </summary>
        internal static bool DownloadFileAndImportBlock(this Database db, string folder,
            Dictionary<string, List<string>> dicFileBlocks, List<FileData> fileDatas, params string[] blockNames)
        {
            return db.DownloadFileAndImportBlock(folder, dicFileBlocks, true, fileDatas, blockNames);
        }
        /// <summary>
        /// Global-cache form of the ref overload: CommonArgs.dicKeyFile keyed by file name,
        /// downloads through Cmds.DownloadFile and imports with Replace; a cached path is not
        /// rechecked on disk.
        /// </summary>
        internal static bool DownLoadFilesAndImportBlock(this Database db, string folder, string fileName, bool isReplace, bool isKoubu, params string[] blockNames)
        {
            bool isTrue = false;
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            foreach (var blockName in blockNames)
            {
                if (!bt.Has(blockName) | isReplace)
                {
                    if (!CommonArgs.dicKeyFile.ContainsKey(fileName))
                    {
                        string localAddress;
                        if (Cmds.DownloadFile(fileName, folder, out localAddress))//下载文件
                        {
                            CommonArgs.dicKeyFile.Add(fileName, localAddress);//保存，防止多次下载图纸
                        }
                        else
                        {
                            db.GetEditor().WriteMessage("\n" + fileName + "文件下载失败。");
                        }
                    }
                    if (CommonArgs.dicKeyFile.ContainsKey(fileName))
                    {
                        isTrue = db.ImportBlockFromDwg(CommonArgs.dicKeyFile[fileName], blockName, DuplicateRecordCloning.Replace);
                        if (isTrue)
                        {
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(CommonArgs.dicKeyFile[fileName], blockName);
                            if (d1.Count != 0)
                            {
                                var layerName = d1.First().Key;
                                if (layerName != string.Empty)
                                {
                                    if (db.AddLayer(layerName, "") != ObjectId.Null)//不新建图层，使用图块本身的图层
                                    {
                                        db.SetLayerColor(d1.First().Key, d1[layerName]);//图块要使用的图层与该图块的颜色
                                    }
                                    if (!CommonArgs.dicKeyLayer.ContainsKey(blockName))
                                    {
                                        CommonArgs.dicKeyLayer.Add(blockName, layerName);
                                    }
                                    else
                                    {
                                        CommonArgs.dicKeyLayer[blockName] = layerName;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    isTrue = true;
                }
                if (!isTrue)
                {
                    db.GetEditor().WriteMessage("\n" + blockName + "图块导入失败。");
                    break;
                }
            }
            return isTrue;
        }

        /// <summary>
        /// Places a block from the drawing named by TaoguanArgs.dwgTaoguan on CommonArgs.layerRC,
        /// without a jig, asking for a point when pt is null.
        /// </summary>
        internal static ObjectId ImportAndAddTaoguan(this Database db, string block, Scale3d scale, double angle, Dictionary<string, string> atts = null, object pt = null, bool isReplace = false)
        {
            return db.DownloadFilesImportAndJigBlock(Authen.ServerArgs.taoguanTempFolder, TaoguanArgs.dwgTaoguan, block, scale, angle, CommonArgs.layerRC, pt, atts, isReplace, false, false);
        }

        /// <summary>
        /// Gateway blocks come from file in the gateway folder, on CommonArgs.layerGateway,
        /// replacing an existing definition by default.
        /// </summary>
        internal static ObjectId ImportAndAddGateway(this Database db, string file, string block, Scale3d scale, double angle, object pt = null, bool isReplace = true)
        {
            return db.DownloadFilesImportAndJigBlock(Authen.ServerArgs.gatewayTempFolder, file, block, scale, angle, CommonArgs.layerGateway, pt, null, isReplace, false, true);
        }
        /// <summary>
        /// Takes file as a local drawing path and imports from it without downloading.
        /// </summary>
        internal static ObjectId ImportAndAddGatewayV2(this Database db, string file, string block, Scale3d scale, double angle, object pt = null, bool isReplace = true)
        {
            return db.ImportAndJigBlock(file, block, scale, angle, CommonArgs.layerGateway, pt, null, isReplace, false, true);
        }
        /// <summary>
        /// Same, with handler passed through to the insert or jig.
        /// </summary>
        internal static ObjectId ImportAndAddGatewayV2(this Database db, string file, string block, Scale3d scale, double angle, object pt, bool isReplace, ObjectEventHandler handler)
        {
            return db.ImportAndJigBlock(file, block, scale, angle, CommonArgs.layerGateway, pt, null, isReplace, false, true, handler);
        }

        /// <summary>
        /// Door blocks from the door folder, placed on the given layer with the given attribute
        /// values.
        /// </summary>
        internal static ObjectId ImportAndAddDoor(this Database db, string file, string block, Scale3d scale, double angle, string layer, Dictionary<string, string> atts, object pt = null, bool isReplace = false)
        {
            return db.DownloadFilesImportAndJigBlock(Authen.ServerArgs.doorTempFolder, file, block, scale, angle, layer, pt, atts, isReplace, false, false);
        }

        /// <summary>
        /// Title and frame blocks come from FrameArgs.fileFrame through FrameService; withJig lets
        /// the user drag the block into place.
        /// </summary>
        internal static ObjectId ImportAndAddTitle(this Database db, string block, Scale3d scale, double angle, Dictionary<string, string> atts, bool withJig = false, object pt = null)
        {
            return db.DownloadFilesImportAndJigBlock4Frame(Authen.ServerArgs.frameTempFolder, FrameArgs.fileFrame, block, scale, angle, CommonArgs.layerTitle, pt, atts, false, withJig, false);
        }

        /// <summary>
        /// Same as ImportAndAddTitle but on CommonArgs.layerFrame.
        /// </summary>
        internal static ObjectId ImportAndAddFrame(this Database db, string block, Scale3d scale, double angle, Dictionary<string, string> atts, bool withJig = false, object pt = null)
        {
            return db.DownloadFilesImportAndJigBlock4Frame(Authen.ServerArgs.frameTempFolder, FrameArgs.fileFrame, block, scale, angle, CommonArgs.layerFrame, pt, atts, false, withJig, false);
        }

        /// <summary>
        /// General download and insert, with no jig and no attribute values.
        /// </summary>
        internal static ObjectId ImportAndInsertBlock(this Database db, string folder, string file, string block, Scale3d scale, double angle, string layer, object pt = null, bool isReplace = false)
        {
            return db.DownloadFilesImportAndJigBlock(folder, file, block, scale, angle, layer, pt, null, isReplace, false, false);
        }

        /// <summary>
        /// Makes sure the block definition is present, downloading and importing it when missing or
        /// when isReplace is set, then places one reference and returns its id. Each failure writes
        /// a message and returns ObjectId.Null.
        /// </summary>
        internal static ObjectId DownloadFilesImportAndJigBlock(this Database db, string folder, string file, string blockName, Scale3d scale, double angle, string layer, object pt, Dictionary<string, string> atts, bool isReplace, bool withJig, bool isKoubu)
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

            bool isTrue;
            ObjectId bid;
            var id = db.BlockTableId;
            var bt = (BlockTable)id.GetObject(OpenMode.ForRead);
            isTrue = true;
            if (layer != string.Empty && layer != null)
            {
                // The requested layer is created first, but after a fresh import it is replaced by
                // the layer the block uses in its source drawing, so the argument decides the
                // layer only when the definition was already present.
                AddAndSetLayer(db, layer);
            }
            if (!bt.Has(blockName) | isReplace)//若块表中不存在的块或替换时
            {
                try
                {
                    var localAddress = string.Empty;
                    string downloaded;
                    Cmds.DownloadFile(file, folder, out downloaded);//下载文件
                    localAddress = downloaded;
                    if (localAddress != string.Empty)
                    {
                        // A false import result does not stop the layer step; it is caught later
                        // by the isTrue check with its own message.
                        isTrue = db.ImportBlockFromDwg(localAddress, blockName, isReplace
                            ? DuplicateRecordCloning.Replace : DuplicateRecordCloning.Ignore);
                        try
                        {
                            // Any exception while reading the source block's layer and colour,
                            // including a lookup that finds no entry, ends the call with
                            // ObjectId.Null.
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(localAddress, blockName);
                            var newLayerName = d1.FirstOrDefault().Key;
                            var color = d1[newLayerName];
                            AddAndSetLayer(db, newLayerName, string.Empty, color.ColorIndex);

                            layer = newLayerName;
                        }
                        catch
                        {
                            ed.WriteMessage("\n" + layer + "图层导入出错。");
                            bid = ObjectId.Null;
                            return bid;
                        }
                    }
                    else
                    {
                        ed.WriteMessage("\n下载文件" + localAddress + "失败。");
                        bid = ObjectId.Null;
                        return bid;
                    }
                }
                catch
                {
                    ed.WriteMessage("\n下载文件出错。");
                    bid = ObjectId.Null;
                    return bid;
                }
            }
            // An empty layer is reached, for example, when no layer was passed and the definition
            // was already present.
            if (layer == string.Empty || layer == null)
            {
                ed.WriteMessage("\n图层设置失败。");
                return ObjectId.Null;
            }
            bid = ObjectId.Null;
            if (isTrue)
            {
                try
                {
                    // With withJig the user drags the reference; atts is replaced by an empty
                    // dictionary when null, and 256 and null go to JigBlockReference as they
                    // stand. Otherwise pt is used, or asked for and converted from UCS to world
                    // coordinates.
                    if (withJig)
                    {
                        if (atts == null) atts = new Dictionary<string, string>();
                        bid = db.CurrentSpaceId.JigBlockReference(layer, blockName, scale, angle, atts, 256, null);
                    }
                    else
                    {
                        if (pt == null)
                        {
                            PromptPointResult ppr = ed.GetPoint("\n指定插入点");
                            if (ppr.Status == PromptStatus.OK)
                            {
                                pt = ppr.Value.TransformBy(ed.CurrentUserCoordinateSystem);
                            }
                            else
                            {
                                ed.WriteMessage("\n取消添加。");
                                bid = ObjectId.Null;
                                return bid;
                            }
                        }

                        // The overload without attributes is used when atts is null; pt must box a
                        // Point3d.
                        if (atts == null)
                        {
                            bid = db.CurrentSpaceId.InsertBlockReference(layer, blockName, (Point3d)pt, scale, angle);

                        }
                        else
                        {
                            bid = db.CurrentSpaceId.InsertBlockReference(layer, blockName, (Point3d)pt, scale, angle, atts);
                        }
                    }
                }
                catch
                {
                    ed.WriteMessage("\n导入图块" + blockName + "出错。");
                    bid = ObjectId.Null;
                    return bid;
                }

            }
            else
            {
                ed.WriteMessage("\n" + blockName + "图块不存在或导入失败。");
                return ObjectId.Null;
            }
            return bid;
        }

        /// <summary>
        /// Same flow as DownloadFilesImportAndJigBlock, except that the drawing is fetched with
        /// FrameService.DownloadFrame.
        /// </summary>
        internal static ObjectId DownloadFilesImportAndJigBlock4Frame(this Database db, string folder, string file, string blockName, Scale3d scale, double angle, string layer, object pt, Dictionary<string, string> atts, bool isReplace, bool withJig, bool isKoubu)
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

            bool isTrue;
            ObjectId bid;
            var id = db.BlockTableId;
            var bt = (BlockTable)id.GetObject(OpenMode.ForRead);
            isTrue = true;
            if (layer != string.Empty && layer != null)
            {
                AddAndSetLayer(db, layer);
            }
            if (!bt.Has(blockName) | isReplace)//若块表中不存在的块或替换时
            {
                try
                {
                    var localAddress = string.Empty;
                    localAddress = new FrameService().DownloadFrame(file, folder);

                    if (localAddress != string.Empty)
                    {
                        isTrue = db.ImportBlockFromDwg(localAddress, blockName, isReplace
                            ? DuplicateRecordCloning.Replace : DuplicateRecordCloning.Ignore);
                        try
                        {
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(localAddress, blockName);
                            var newLayerName = d1.FirstOrDefault().Key;
                            var color = d1[newLayerName];
                            AddAndSetLayer(db, newLayerName, string.Empty, color.ColorIndex);

                            layer = newLayerName;
                        }
                        catch
                        {
                            ed.WriteMessage("\n" + layer + "图层导入出错。");
                            bid = ObjectId.Null;
                            return bid;
                        }
                    }
                    else
                    {
                        ed.WriteMessage("\n下载文件" + localAddress + "失败。");
                        bid = ObjectId.Null;
                        return bid;
                    }
                }
                catch
                {
                    ed.WriteMessage("\n下载文件出错。");
                    bid = ObjectId.Null;
                    return bid;
                }
            }
            if (layer == string.Empty || layer == null)
            {
                ed.WriteMessage("\n图层设置失败。");
                return ObjectId.Null;
            }
            bid = ObjectId.Null;
            if (isTrue)
            {
                try
                {
                    if (withJig)
                    {
                        if (atts == null) atts = new Dictionary<string, string>();
                        bid = db.CurrentSpaceId.JigBlockReference(layer, blockName, scale, angle, atts, 256, null);
                    }
                    else
                    {
                        if (pt == null)
                        {
                            PromptPointResult ppr = ed.GetPoint("\n指定插入点");
                            if (ppr.Status == PromptStatus.OK)
                            {
                                pt = ppr.Value.TransformBy(ed.CurrentUserCoordinateSystem);
                            }
                            else
                            {
                                ed.WriteMessage("\n取消添加。");
                                bid = ObjectId.Null;
                                return bid;
                            }
                        }

                        if (atts == null)
                        {
                            bid = db.CurrentSpaceId.InsertBlockReference(layer, blockName, (Point3d)pt, scale, angle);

                        }
                        else
                        {
                            bid = db.CurrentSpaceId.InsertBlockReference(layer, blockName, (Point3d)pt, scale, angle, atts);

                        }
                    }
                }
                catch
                {
                    ed.WriteMessage("\n导入图块" + blockName + "出错。");
                    bid = ObjectId.Null;
                    return bid;
                }

            }
            else
            {
                ed.WriteMessage("\n" + blockName + "图块不存在或导入失败。");
                return ObjectId.Null;
            }
            return bid;
        }

        /// <summary>
        /// 导入图块，并跟随鼠标
        /// </summary>
        /// <param name="db"></param>
        /// <param name="file"></param>
        /// <param name="blockName"></param>
        /// <param name="scale"></param>
        /// <param name="angle"></param>
        /// <param name="layer"></param>
        /// <param name="pt"></param>
        /// <param name="atts"></param>
        /// <param name="isReplace"></param>
        /// <param name="isKoubu"></param>
        /// <returns></returns>
        internal static ObjectId ImportAndJigBlock(this Database db, string file, string blockName, Scale3d scale, double angle, string layer, object pt, Dictionary<string, string> atts, bool isReplace, bool withJig, bool isKoubu, ObjectEventHandler handler = null)
        {
            // Same flow again for a drawing already on disk: file is used directly as the source
            // path and handler is passed to the jig or the insert.
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

            bool isTrue;
            ObjectId bid;
            var id = db.BlockTableId;
            var bt = (BlockTable)id.GetObject(OpenMode.ForRead);
            isTrue = true;
            if (layer != string.Empty && layer != null)
            {
                AddAndSetLayer(db, layer);
            }
            if (!bt.Has(blockName) | isReplace)//若块表中不存在的块或替换时
            {
                try
                {
                    var localAddress = string.Empty;
                    localAddress = file;
                    if (localAddress != string.Empty)
                    {
                        isTrue = db.ImportBlockFromDwg(localAddress, blockName, isReplace
                            ? DuplicateRecordCloning.Replace : DuplicateRecordCloning.Ignore);
                        try
                        {
                            var d1 = BlockTools.GetBlockReferenceLayerNameColor(localAddress, blockName);
                            var newLayerName = d1.FirstOrDefault().Key;
                            var color = d1[newLayerName];
                            AddAndSetLayer(db, newLayerName, string.Empty, color.ColorIndex);

                            layer = newLayerName;
                        }
                        catch
                        {
                            ed.WriteMessage("\n" + layer + "图层导入出错。");
                            bid = ObjectId.Null;
                            return bid;
                        }
                    }
                    else
                    {
                        ed.WriteMessage("\n下载文件" + localAddress + "失败。");
                        bid = ObjectId.Null;
                        return bid;
                    }
                }
                catch
                {
                    ed.WriteMessage("\n下载文件出错。");
                    bid = ObjectId.Null;
                    return bid;
                }
            }
            if (layer == string.Empty || layer == null)
            {
                ed.WriteMessage("\n图层设置失败。");
                return ObjectId.Null;
            }
            bid = ObjectId.Null;
            if (isTrue)
            {
                try
                {
                    if (withJig)
                    {
                        if (atts == null) atts = new Dictionary<string, string>();
                        bid = db.CurrentSpaceId.JigBlockReference(layer, blockName, scale, angle, atts, 256, handler);
                    }
                    else
                    {
                        if (pt == null)
                        {
                            PromptPointResult ppr = ed.GetPoint("\n指定插入点");
                            if (ppr.Status == PromptStatus.OK)
                            {
                                pt = ppr.Value.TransformBy(ed.CurrentUserCoordinateSystem);
                            }
                            else
                            {
                                ed.WriteMessage("\n取消添加。");
                                bid = ObjectId.Null;
                                return bid;
                            }
                        }

                        if (atts == null)
                        {
                            bid = db.CurrentSpaceId.InsertBlockReference(layer, blockName, (Point3d)pt, scale, angle, handler);

                        }
                        else
                        {
                            bid = db.CurrentSpaceId.InsertBlockReference(layer, blockName, (Point3d)pt, scale, angle, atts, handler);

                        }
                    }
                }
                catch
                {
                    ed.WriteMessage("\n导入图块" + blockName + "出错。");
                    bid = ObjectId.Null;
                    return bid;
                }

            }
            else
            {
                ed.WriteMessage("\n" + blockName + "图块不存在或导入失败。");
                return ObjectId.Null;
            }
            return bid;
        }

        /// <summary>
        /// Zooms to the union of the entities' extents enlarged by windowScale, regenerates, then
        /// highlights each entity; the highlight is only on screen and is not stored in the
        /// drawing.
        /// </summary>
        internal static void ShowEntitys(this Database db, double windowScale = 1.2, params Entity[] ents)
        {
            Editor ed = db.GetEditor();
            Extents3d ext = new Extents3d();
            ents.ToList().ForEach(d =>
            {
                ext.AddExtents(d.GeometricExtents);
            });
            db.ShowExtent(ext, windowScale);
            ed.Regen();
            ents.ToList().ForEach(d =>
            {
                d.Highlight();
            });
        }

        /// <summary>
        /// Opens the ids inside a transaction so they can be read, then reuses ShowEntitys with the
        /// 1.2 margin.
        /// </summary>
        internal static void ShowEntityIds(this Database db, params ObjectId[] ids)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var ents = ids.Select(d => (Entity)d.GetObject(OpenMode.ForRead)).ToArray();
                db.ShowEntitys(1.2, ents);
                trans.Commit();
            }
        }

        /// <summary>
        /// Sets the current view to the box after converting its corners from world to UCS
        /// coordinates. Example: a 100 × 50 box with windowScale 1.2 gives a 120 × 60 view centred
        /// on the box.
        /// </summary>
        internal static void ShowExtent(this Database db, Extents3d ext, double windowScale = 1.2)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                Editor ed = db.GetEditor();
                Point3d pt_min = ext.MinPoint;
                Point3d pt_max = ext.MaxPoint;
                pt_min = pt_min.TransformBy(ed.CurrentUserCoordinateSystem.Inverse());
                pt_max = pt_max.TransformBy(ed.CurrentUserCoordinateSystem.Inverse());

                Point2d min = new Point2d(pt_min.X, pt_min.Y);
                Point2d max = new Point2d(pt_max.X, pt_max.Y);
                ViewTableRecord v = ed.GetCurrentView();
                v.CenterPoint = min + (max - min) / 2.0;
                v.Width = (pt_max.X - pt_min.X) * windowScale;
                v.Height = (pt_max.Y - pt_min.Y) * windowScale;
                ed.SetCurrentView(v);
                ed.UpdateScreen();
                trans.Commit();
            }
        }
        /// <summary>
        /// Uses the default margin of 1.2.
        /// </summary>
        internal static void ShowEntitys(this Database db, params Entity[] ents)
        {
            db.ShowEntitys(1.2, ents);
        }

        /// <summary>
        /// Collects block references whose name matches the regular expression keyName, from the
        /// whole database or from a user selection. A reference that does not match is searched
        /// through its definition by GetBlocks; a matching one is taken as is and its contents are
        /// not searched.
        /// </summary>
        internal static List<BlockReference> GetNestedBlockreference(this Database db, string keyName, bool isAll)
        {
            List<BlockReference> allBlocks;
            if (isAll)
            {
                allBlocks = db.GetEntsInDatabase<BlockReference>(OpenMode.ForRead, true, false);
            }
            else
            {
                allBlocks = db.GetSelection<BlockReference>(OpenMode.ForRead, false, "\n选择快排图块");
            }

            List<BlockReference> blocks = new List<BlockReference>();
            foreach (var item in allBlocks)
            {
                // keyName is a pattern, so a plain name also matches longer names that contain it;
                // ^ and $ are needed for an exact match.
                if (Regex.IsMatch(item.GetBlockName(), keyName))
                {
                    blocks.Add(item);
                }
                else
                {
                    db.GetBlocks(keyName, blocks, item);
                }
            }
            return blocks;
        }

        /// <summary>
        /// Recursive part of the search: walks the entities of b's definition, keeping matching
        /// references and descending into the others. References found this way belong to a
        /// definition, so their positions are in that definition's coordinates, not the drawing's.
        /// </summary>
        internal static void GetBlocks(this Database db, string keyName, List<BlockReference> blocks, BlockReference b)
        {
            var id = b.BlockTableRecord;
            var btr = id.GetObject(OpenMode.ForRead) as BlockTableRecord;//找到当前块块表记录
            foreach (ObjectId blkId in btr)// 遍历块表记录中的所有的实体 
            {
                var tempBR = blkId.GetObject(OpenMode.ForRead) as BlockReference;//如果为块参照
                if (tempBR != null)
                {
                    if (Regex.IsMatch(tempBR.GetBlockName(), keyName))
                    {
                        blocks.Add(tempBR);
                    }
                    else
                    {
                        db.GetBlocks(keyName, blocks, tempBR);
                    }
                }
            }
        }

        /// <summary>
        /// 指定数据库到当前图形
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sourceDb"></param>
        internal static void GetFileView(Database db, Database sourceDb)
        {
            // Copies the source model space into db entity by entity through CreateView, sharing
            // dicHandle so a block rebuilt from tagged entities is inserted only once. The source
            // objects are only read.
            using (Transaction trans = sourceDb.TransactionManager.StartTransaction())
            {
                using (BlockTable sb = (BlockTable)trans.GetObject(sourceDb.BlockTableId, OpenMode.ForRead))
                {
                    using (BlockTableRecord sms =
                        (BlockTableRecord)trans.GetObject(sb[BlockTableRecord.ModelSpace], OpenMode.ForRead))
                    {
                        Dictionary<string, ObjectId> dicHandle = new Dictionary<string, ObjectId>();
                        foreach (ObjectId sourceId in sms)
                        {
                            CreateView(db, sourceDb, sourceId, dicHandle);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Block references are re-inserted by name with their position, scale, rotation and layer,
        /// cloning the definition from sourceDb when db lacks it, and tagged with the source handle
        /// in XData BLOCKHANDLE. Other entities are copied only as the block their BLOCKHANDLE,
        /// BLOCKNAME, BLOCKPOSITION, BLOCKSCALE and BLOCKANGLE XData describe; untagged entities
        /// are not copied.
        /// </summary>
        private static void CreateView(Database db, Database sourceDb, ObjectId sourceId, Dictionary<string, ObjectId> dicHandle)
        {
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            var sourceEnt = sourceId.GetObject(OpenMode.ForRead) as Entity;
            var br = sourceEnt as BlockReference;
            if (br != null)
            {
                var blockName = br.GetBlockName();
                if (!bt.Has(blockName))
                {
                    // DynamicBlockTableRecord is cloned so a dynamic block brings its base
                    // definition rather than an anonymous variant.
                    sourceDb.WblockCloneObjects(new ObjectIdCollection() { br.DynamicBlockTableRecord }, db.BlockTableId,
                     new IdMapping(), DuplicateRecordCloning.Replace, false);
                }
                ObjectId eid = db.CurrentSpaceId.InsertBlockReference(br.Layer, blockName, br.Position, br.ScaleFactors, br.Rotation);
                if (eid != ObjectId.Null)
                {
                    eid.AddXData("BLOCKHANDLE", br.Handle.ToString());
                }
            }
            else
            {
                var blockHandle = sourceId.GetXDataValue("BLOCKHANDLE");
                if (blockHandle != string.Empty && !dicHandle.ContainsKey(blockHandle))
                {
                    var blockName = sourceId.GetXDataValue("BLOCKNAME");
                    var position = ToPoint3d(sourceId.GetXDataValue("BLOCKPOSITION"));
                    var scale = ToScale3d(sourceId.GetXDataValue("BLOCKSCALE"));
                    var angle = Convert.ToDouble(sourceId.GetXDataValue("BLOCKANGLE"));

                    if (!bt.Has(blockName))
                    {
                        sourceDb.WblockCloneObjects(new ObjectIdCollection() { ((BlockTable)sourceDb.BlockTableId.GetObject(OpenMode.ForRead))[blockName] }, db.BlockTableId,
                         new IdMapping(), DuplicateRecordCloning.Replace, false);
                    }
                    ObjectId eid = db.CurrentSpaceId.InsertBlockReference(sourceEnt.Layer, blockName, position, scale, angle);
                    dicHandle.Add(blockHandle, eid);
                }

            }
        }

        internal static string RemoveNotNumber(this string key)
        {
            // Keeps only digits: "A12b3" becomes "123".
            return Regex.Replace(key, "[^\\d]*", "");
        }
        internal static string RemoveNumber(this string key)
        {
            // Removes digits: "A12b3" becomes "Ab".
            return Regex.Replace(key, @"[\d]*", "");
        }

        /// <summary>
        /// Parses the "(x,y,z)" text form: "(1,2.5,0)" gives Point3d(1, 2.5, 0). double.Parse uses
        /// the current culture, and fewer than three parts throw IndexOutOfRangeException.
        /// </summary>
        internal static Point3d ToPoint3d(this string s)
        {
            string[] nums = s.Trim(new char[] { '(', ')' }).Split(new char[] { ',' });
            return new Point3d(double.Parse(nums[0]), double.Parse(nums[1]), double.Parse(nums[2]));
        }

        /// <summary>
        /// Same parsing as ToPoint3d, producing a Scale3d.
        /// </summary>
        internal static Scale3d ToScale3d(this string s)
        {
            string[] nums = s.Trim(new char[] { '(', ')' }).Split(new char[] { ',' });
            return new Scale3d(double.Parse(nums[0]), double.Parse(nums[1]), double.Parse(nums[2]));
        }

        /// <summary>
        /// KeyPress handler for text boxes: lets digits and backspace (character 8) through and
        /// swallows every other key. char.IsNumber also accepts other Unicode numeric characters,
        /// such as fullwidth digits.
        /// </summary>
        internal static void Tb_AllowNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 项目软件自定义字典
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static ObjectId GetFuncDictId(this Database db)
        {
            // The project dictionary sits two levels below the named objects dictionary,
            // CommonArgs.dictSoft then CommonArgs.dictFunc, each level obtained with
            // AddSubDictionary.
            return db.NamedObjectsDictionaryId.AddSubDictionary(CommonArgs.dictSoft).AddSubDictionary(CommonArgs.dictFunc);
        }

        /// <summary>
        /// 查询（工程名称/顺序号/专业/四区）
        /// </summary>
        /// <param name="db"></param>
        /// <param name="appName"></param>
        /// <returns></returns>
        internal static string GetContent(this Database db, string appName)
        {
            // Reads the Xrecord CommonArgs.dicProject as a flat list of pairs: an entry with type
            // code 1001 holds a setting's name and the entry after it its value. Returns the value
            // following the first name equal to appName, or an empty string when the record or the
            // name is absent.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var list = db.GetFuncDictId().ReadXrecord(CommonArgs.dicProject);
                trans.Commit();
                if (list != null)
                {
                    // The loop stops one short of the end so list[i + 1] always exists; a name in
                    // the last slot has no value and is not matched.
                    for (int i = 0; i < list.Count - 1; i++)
                    {
                        if (list[i].TypeCode == 1001)
                        {
                            if (list[i].Value.ToString() == appName)
                            {
                                return list[i + 1].Value.ToString();
                            }
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取当前数据库工程名称
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static string GetProSlug(this Database db)
        {
            // Project name stored under CommonArgs.dicProjectSlug.
            return db.GetContent(CommonArgs.dicProjectSlug);
        }

        /// <summary>
        /// The section number defaults to 1; an empty or non-numeric stored value, or one outside
        /// the uint range, makes Convert.ToUInt32 throw and the default stays.
        /// </summary>
        internal static uint GetSectionNo(this Database db)
        {
            uint sectionNo = 1;
            try
            {
                sectionNo = Convert.ToUInt32(db.GetContent(CommonArgs.dicSectionNo));
            }
            catch
            {

            }
            return sectionNo;
        }
        internal static string GetSubject(this Database db)
        {
            return db.GetContent(CommonArgs.dicSubject);
        }

        internal static string GetStage(this Database db)
        {
            return db.GetContent(CommonArgs.dicStage);
        }

        /// <summary>
        /// 保存（工程名称/顺序号/专业/四区）
        /// </summary>
        /// <param name="db"></param>
        /// <param name="appName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static bool SetContent(this Database db, string appName, string value)
        {
            // Updates or adds a setting in the project Xrecord: the pair of a 1001 name and a 1000
            // value replaces the value after an existing name or is appended at the end, then the
            // whole list is written back.
            TypedValue[] arg = new[]
                    {
                        new TypedValue(1001, appName),
                        new TypedValue(1000, value)
                    };
            bool isTrue = false;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var funcId = db.GetFuncDictId();

                // ReadXrecord also receives arg; a null result skips the update, and that null
                // list is what WriteXrecord receives.
                var vs = funcId.ReadXrecord(CommonArgs.dicProject, arg);
                if (vs != null)
                {
                    // Example: with stored pairs (slug, p1) and (no, 3), setting no to 4 changes
                    // only the second value, while setting a new name stage to "A" appends (stage,
                    // A).
                    if (vs.ToList().Where(d => d.TypeCode == 1001 && d.Value.ToString() == appName).ToList().Count > 0)
                    {
                        for (int i = 0; i < vs.Count - 1; i++)
                        {
                            if (vs[i].TypeCode == 1001)
                            {
                                if (vs[i].Value.ToString() == appName)
                                {
                                    vs[i + 1] = arg[1];
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in arg)
                        {
                            vs.Add(item);
                        }
                    }
                }

                // The transaction is committed whatever WriteXrecord returns, and its result
                // becomes the return value.
                isTrue = funcId.WriteXrecord(CommonArgs.dicProject, vs);

                trans.Commit();
            }
            return isTrue;
        }

        /// <summary>
        /// 设置项目软件自定义字典
        /// </summary>
        /// <param name="db"></param>
        /// <param name="projectSlug"></param>
        internal static bool SetProSlug(this Database db, string projectSlug)
        {
            // Stores the project name under CommonArgs.dicProjectSlug.
            return db.SetContent(CommonArgs.dicProjectSlug, projectSlug);
        }


        /// <summary>
        /// Stored as decimal text, which GetSectionNo reads back.
        /// </summary>
        internal static bool SetSectionNo(this Database db, uint sectionNo)
        {
            return db.SetContent(CommonArgs.dicSectionNo, sectionNo.ToString());
        }
        internal static bool SetSubject(this Database db, string subject)
        {
            return db.SetContent(CommonArgs.dicSubject, subject);
        }

        internal static bool SetStage(this Database db, string stage)
        {
            return db.SetContent(CommonArgs.dicStage, stage);
        }

        /// <summary>
        /// 判断是否是水路块
        /// </summary>
        /// <param name="blockName"></param>
        /// <returns></returns>
        public static bool IsSolutionBlock(string blockName)
        {
            // True when the part after the last underscore is exactly one character. Example:
            // "PIPE_A" gives true and "PIPE_AB" false; without an underscore LastIndexOf gives -1
            // and the whole name is measured, so "A" is true. A null name throws.
            return blockName.Substring(blockName.LastIndexOf("_") + 1, blockName.Length - (blockName.LastIndexOf("_") + 1)).Length == 1;
        }

        /// <summary>
        /// 设置某个属性的值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        /// <param name="br"></param>
        public static void SetBlockReferenceVal(string propertyName, double value, BlockReference br)
        {
            // Sets a dynamic block property by name; any exception is swallowed, so the caller
            // gets no sign of whether the value was applied.
            try
            {
                br.ObjectId.SetDynBlockValue(propertyName, value);
            }
            catch { }
        }
        /// <summary>
        /// 设置某个属性的值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        /// <param name="br"></param>
        public static void SetBlockReferenceVal(string propertyName, double value, ObjectId br)
        {
            // Same as the overload above, for a reference given by its id.
            try
            {
                br.SetDynBlockValue(propertyName, value);
            }
            catch { }
        }

        /// <summary>
        /// 获取某个属性的值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="br"></param>
        public static double GetBlockReferenceVal(string propertyName, BlockReference br)
        {
            // Returns the property value as a double, or 0 when the value is empty, cannot be
            // converted or the lookup throws, so a real 0 and a failure look the same.
            double value = 0;
            try
            {
                var v = br.ObjectId.GetDynBlockValue(propertyName);
                if (!String.IsNullOrEmpty(v))
                {
                    value = Convert.ToDouble(v);
                }
            }
            catch { }
            return value;
        }
    }
}
