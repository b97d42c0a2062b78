/*
 * Sorts the entities picked around one section line into walls, dynamic blocks, TCH columns and
 * openings, and short cross curves, then decides where the section drawing will be placed and
 * trims the section axis to span what was found. The private GetSours fills the shared lists that
 * GetNewSectionLine later reads. GetBasePt sets BasePt and may advance Frame.OffsetLength for the
 * next section. Every step catches its own exception, adds a message and the section line's id to
 * Errors and ErrorIds, and clears CanContinue. SizeSet supplies the distances the steps use, and
 * SectionLine carries the axes and signed angle they measure against.
 */
using DotNetARX;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Group = ZwSoft.ZwCAD.DatabaseServices.Group;

namespace PririTro
{
    static partial class CvTools
    {
        internal partial class CvSource : ICvError
        {
            void GetSours()
            {
                // The GetObject calls below open objects through this transaction. If an exception
                // occurs, the transaction is disposed without Commit and is aborted, and the lists
                // keep whatever was assigned before the failure.
                using (var trans = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
                {
                    try
                    {
                        // The section line's own entity is excluded so it is never classified as a
                        // wall or curve.
                        IEnumerable<ObjectId> subIds = SelectIds.Where(d => d != SectionLine.ObjectId);

                        // Walls are kept only when their start-to-end chord is parallel or
                        // perpendicular to AxisX within currTolerance. They are ordered by the
                        // distance of their projection line from AxisX, then from AxisY.
                        ListWalls = subIds.Where(d => d.ObjectClass.DxfName == "TCH_WALL")
                            .Select(d => (Curve)d.GetObject(OpenMode.ForRead))
                            .Where(d => d.Bounds.HasValue)
                            .Where(d => new LineSegment3d(d.StartPoint, d.EndPoint).IsParallelTo(SectionLine.AxisX, currTolerance) ||
                            new LineSegment3d(d.StartPoint, d.EndPoint).IsPerpendicularTo(SectionLine.AxisX, currTolerance))
                            .Select(d => new Wall(d, SectionLine)).OrderBy(d => SectionLine.AxisX.GetDistanceTo(d.ProjectionLine))
                            .ThenBy(d => SectionLine.AxisY.GetDistanceTo(d.ProjectionLine))
                            .ToList();

                        // Only dynamic blocks with bounds are kept, and only when
                        // GeoMath.GetOrthogonal accepts their rotation relative to the section
                        // angle. BlockCvo itself may then reject a block through CanContinue.
                        BlockCvos = subIds.Where(d => d.ObjectClass.DxfName == "INSERT")
                            .Select(d => (BlockReference)d.GetObject(OpenMode.ForRead))
                            .Where(d => d.IsDynamicBlock && d.Bounds.HasValue)
                            .Where(d => GeoMath.GetOrthogonal(d.Rotation - SectionLine.Angle))
                            .Select(d => new BlockCvo(d, WindowPts, SectionLine))
                            .Where(d=>d.CanContinue)
                            .OrderBy(d => SectionLine.AxisY.GetDistanceTo(d.ProjectionLine))
                            .ToList();

                        // Columns and openings are only collected here; they later contribute
                        // their extents to the new axis length.
                        TchObjs = subIds.Where(d => d.ObjectClass.DxfName == "TCH_COLUMN" || d.ObjectClass.DxfName == "TCH_OPENING")
                            .Select(d => (Entity)d.GetObject(OpenMode.ForRead))
                            .Where(d => d.Bounds.HasValue).ToList();

                        // Any curve qualifies, TCH walls included, if it is at least MinWall long
                        // and perpendicular to AxisX. The second filter keeps it only when a line
                        // through its start point along AxisY hits the AxisX segment, i.e. its
                        // start projects inside the section span. Results run along the axis,
                        // longest first at equal distance.
                        Curves = subIds.Where(d => d.GetObject(OpenMode.ForRead) is Curve)
                            .Select(d => (Curve)d.GetObject(OpenMode.ForRead))
                            // 这边为了过滤一些，避免判断跟墙的情况下带有过大的偏移坐标系数时出错
                            .Where(d=> d.EndPoint.DistanceTo(d.StartPoint) >= Frame.Size.MinWall && new LineSegment3d(d.StartPoint, d.EndPoint).IsPerpendicularTo(SectionLine.AxisX, currTolerance))
                            .Where(d => new Line3d(d.StartPoint, SectionLine.AxisY.Direction).IntersectWith(SectionLine.AxisX) != null)
                            .OrderBy(d => SectionLine.AxisX.GetDistanceTo(d.StartPoint))
                            .ThenByDescending(c=> c.EndPoint.DistanceTo(c.StartPoint))
                            .ToList();
                        trans.Commit();
                    }
                    catch (Exception e)
                    {
                        Errors.Add("图形分类出错:" + e.Message);
                        ErrorIds.Add(SectionLine.ObjectId);
                        CanContinue = false;
                    }
                }
            }
            internal void GetBasePt()
            {
                try 
                {
                    // 有时候在移动剖面线组的时候,也会移动到剖切图组里面,这边防止这个错误的出现
                    var group = SelectIds.Where(d => DotNetARX.GroupTools.GetGroupIds(d).Count > 0).SelectMany(d => DotNetARX.GroupTools.GetGroupIds(d))
                        .Select(d=> (Group)d.GetObject(OpenMode.ForRead)).FirstOrDefault(d => d.Description == groupDesc_IP);
                    if(group!= null)
                    {
                        GroupIpId = group.ObjectId;
                    }
                    bool isRow = false;
                    Database db = HostApplicationServices.WorkingDatabase;
                    // Placement rule one: a group named after the section line's handle means this
                    // section was drawn before, so its lower-left extent is reused as the base
                    // point.
                    var sectionGroup = GroupTools.GetGroupFromName(db, SectionLine.ObjectId.Handle.ToString());
                    if (sectionGroup != null && CvTools.GetExtPts(sectionGroup, out Extents3d extents))
                    {
                        BasePt = extents.MinPoint;
                        isRow = true;
                    }
                    if (!isRow && GroupIpId != ObjectId.Null)
                    {
                        // Placement rule two: the union of the IP group's CV subgroups is used, or
                        // the whole IP group when it has none.
                        var groups = group.GetAllEntityIds().Where(d => d.ObjectClass.DxfName == "GROUP")
                            .Select(d => (Group)d.GetObject(OpenMode.ForRead)).Where(d=>d.Description == groupDesc_CV)
                            .ToList();
                        Extents3d ext = new Extents3d();
                        if (groups.Count > 0)
                        {
                            foreach(var _group in groups)
                            {
                                if(CvTools.GetExtPts(_group, out Extents3d extents1))
                                { 
                                    ext.AddExtents(extents1);
                                    if (!isRow)
                                    {
                                        isRow = true;
                                    }
                                }
                            }                            
                        }
                        else if (CvTools.GetExtPts(group, out ext))
                        {
                            isRow = true;
                        }
                        if (isRow)
                        {
                            // Places the new drawing to the right of the existing ones. For
                            // example, extents (0,0)-(10000,8000) with HorizontalDist 5000 give a
                            // base point of (15000,0).
                            BasePt = ext.MinPoint + new Vector3d(ext.MaxPoint.X - ext.MinPoint.X + Frame.Size.HorizontalDist,0,0);
                        }
                    }
                    if (!isRow)
                    {
                        // Placement rule three: sections without an existing group are laid out in
                        // a row from the frame's base point. Each one is shifted by the
                        // accumulated OffsetLength plus the gap.
                        if (Frame.InitInsPt)
                        {
                            BasePt = Frame.BasePt + new Vector3d(Frame.OffsetLength + Frame.Size.HorizontalDist, 0, 0);
                        }
                        else
                        {
                            // 如果图框为复制的，则没有初始化
                            PromptPointResult ptResult = DotNetARX.Tools.GetEditor(db).GetPoint(new PromptPointOptions("\n选择剖切图插入点"));
                            // A cancelled prompt stops this section only; Frame stays
                            // uninitialized so a later section will prompt again.
                            if (ptResult.Status != PromptStatus.OK)
                            {
                                CanContinue = false;
                                return;
                            }
                            BasePt = ptResult.Value;
                            Frame.BasePt = BasePt;
                            Frame.InitInsPt = true;
                        }
                        // Only the frame-based placement advances the offset, by the current axis
                        // length, so that the next section starts after this one.
                        Frame.OffsetLength += SectionLine.AxisX.Length;
                    }
                }
                catch(Exception e)
                {
                    Errors.Add(SectionLine.SectionId + " - " + SectionLine.SectionId + " 获取起始点出错。错误: " + e.Message);
                    ErrorIds.Add(SectionLine.ObjectId);
                    CanContinue = false;
                }
            }
            bool PonintOnLine(Point3d pt, LineSegment3d wLine)
            {
                return wLine.IsOn(pt, currTolerance);
            }
            internal void GetNewSectionLine()
            {
                try 
                {
                    // Gathers the end points of block projection lines and of non-parallel wall
                    // projection lines. Parallel walls add no span along the axis.
                    var wallPoints = BlockCvos.Select(d => d.ProjectionLine)
                   .Union(ListWalls.Where(d => !d.IsParallel).Select(d => d.ProjectionLine)).SelectMany(d => new List<Point3d> { d.StartPoint, d.EndPoint });
                    List<Entity> entExtPts = TchObjs;
                    entExtPts.AddRange(Curves.Select(d => (Entity)d));
                    // Columns, openings and curves contribute the corners of their geometric
                    // extents.
                    List<Point3d> pts = entExtPts.SelectMany(d => new List<Point3d> { d.GeometricExtents.MinPoint, d.GeometricExtents.MaxPoint }).ToList();
                    pts.AddRange(wallPoints);
                    ReSectionLine(pts);
                }
                catch(Exception e)
                {
                    Errors.Add("剖切线重设出错:" + e.Message);
                    ErrorIds.Add(SectionLine.ObjectId);
                    CanContinue = false;
                }
            }
            internal void ReSectionLine(List<Point3d> entExtPts)
            {
                // 从左往右排,确定X轴线,从左往右X轴线的X方向值始终往左
                entExtPts = entExtPts.Select(d => SectionLine.AxisX.GetClosestPointTo(d).Point)
                    .OrderBy(d=> SectionLine.AxisY.GetDistanceTo(d)).ToList();
                // Pads both ends by EntDist. Projections at 200 and 3000 along the axis with
                // EntDist 500 give a new axis from -300 to 3500.
                Vector3d vector = SectionLine.AxisX.Direction * Frame.Size.EntDist;
                SectionLine.AxisX = new LineSegment3d(entExtPts.FirstOrDefault() - vector, entExtPts.LastOrDefault() + vector);
                // 重新设置Y轴起始点
                SectionLine.AxisY = new Line3d(SectionLine.AxisX.StartPoint, SectionLine.AxisY.Direction);
            }
            public List<ObjectId> GetErrorIds()
            {
                return ErrorIds;
            }
            public string GetError()
            {
                // Callers get an empty string when nothing failed; otherwise messages are joined
                // with ";" and tagged as resource errors.
                if (Errors.Count == 0) return string.Empty;
                return string.Join(";", Errors.ToArray()) + "(图形资源错误)";
            }
        }
        /// <summary>
        /// Distances used while building sections: HorizontalDist is the gap between placed
        /// drawings, EntDist the padding at each axis end, and MinWall the shortest curve kept.
        /// </summary>
        internal class SizeSet
        {
            internal bool IsPrompt { get; set; } = true;
            internal CvSubject Subject { get; set; }
            internal double HorizontalDist { get; set; } = 5000;
            internal double EntDist { get; set; } = 500;
            internal double MinWall { get; set; } = 100;
            internal double ExtDote { get; set; } = 1000;
            internal double ExtBreakLine { get; set; } = 200;
            internal double TitleOffset { get; set; } = 1000;
            internal double FrameDimDist { get; set; } = 1000;
            internal double NextDimDist { get; set; } = 500;
            internal double ThirdDimDist { get; set; } = 500;
            internal double SecondDimDist { get; set; } = 400;
            internal double FirstDimDist { get; set; } = 400;

            internal string DoteLineType { get; set; } = "DOTE";

            internal string AxisBlockName { get; set; } = DoorArgs.blockAxis;
            internal List<string> Errors { get; set; } = new List<string>();
            internal List<ObjectId> ErrorIds { get; set; } = new List<ObjectId>();
            /// <summary>
            /// Same format as CvSource.GetError but tagged as a parameter-setting error.
            /// </summary>
            public string GetError()
            {
                if (Errors.Count == 0) return string.Empty;
                return string.Join(";", Errors.ToArray()) + "(参数设置错误)";
            }

            public List<ObjectId> GetErrorIds()
            {
                return ErrorIds;
            }
        }
        /// <summary>
        /// Reference frame for one section: AxisX is the cut segment, AxisY a line through its
        /// start point, and Angle its signed rotation from the world X axis.
        /// </summary>
        internal class SectionLine
        {
            
            internal Plane Plane { get; set; }
            internal ObjectId ObjectId { get; set; }
            internal string SectionId { get; set; }
            internal LineSegment3d AxisX { get; set; }
            internal Line3d AxisY { get; set; }

            internal double Angle { get; set; }
            internal SectionLine(ObjectId id, LineSegment3d axisX, Line3d axisY, string sectionNo)
            {
                AxisX = axisX;
                AxisY = axisY;
                // The plane passes through the axis start with AxisY's direction as its normal.
                Plane = new Plane(axisX.StartPoint, axisY.Direction) ;
                ObjectId = id;
                SectionId = sectionNo;
                GetAngle();
            }
            /// <summary>
            /// Re-anchors AxisY at the current AxisX start; it is needed whenever AxisX is
            /// replaced.
            /// </summary>
            internal void GetAxisY()
            {
                AxisY = new Line3d(AxisX.StartPoint, AxisY.Direction);
            }
            internal void GetAngle()
            {
                // GetAngleTo returns an unsigned angle from 0 to π. It is negated for downward
                // directions, so (0,-1,0) gives -π/2 rather than π/2.
                Angle = AxisX.Direction.GetAngleTo(Vector3d.XAxis);
                if (AxisX.Direction.Y < 0)
                {
                    Angle = -Angle;
                }
            }
        }
        internal partial class ElvLine
        {
            // 立面线属性
            internal double ElvValue { get; set; }
            internal string StrValue { get; set; }
            internal LineSegment3d Line { get; set; }
        }
    }
}
