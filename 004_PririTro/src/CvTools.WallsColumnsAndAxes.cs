/*
 * Builds the objects a section line cuts (walls, columns, axis markers and dimension point sets)
 * and then draws the section view from them. Walls hand their outline points to GetProjectionLine,
 * and columns and axis markers place their Position on SectionLine.AxisX. CvRun does all its
 * drawing from its constructor: walls and lines first, then break elevations, axis markers and the
 * title, then dimensions, then the group. A failed wall or area-content step clears CanContinue,
 * and the group's hatch points are then not registered and Frame.Success is not incremented.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using DotNetARX;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;

namespace PririTro
{
    static partial class CvTools
    {
        /// <summary>
        /// 墙类型
        /// </summary>
        internal partial class Wall : CvObject
        {
            /// <summary>
            /// Builds a wall from raw curves, and curves must hold at least one element because the
            /// first curve is used without a check. The layer argument only sets WM to brick; Layer
            /// and EC stay at the structural values. A wall parallel to the section axis has its
            /// Grade lowered from the given value to 1.
            /// </summary>
            internal Wall(Curve[] curves, SectionLine sectionLine, string layer = "", int grade = 30) : base(curves.FirstOrDefault(), grade, sectionLine)
            {
                RM = RepeatMode.LastRepeat;
                EC = ElvClass.Stru;
                Layer = CommonArgs.layerWall;
                if (layer == CommonArgs.layerBrickWall)
                {
                    WM = WallMaterial.BrickWall; 
                }
                LineSegment3d line = new LineSegment3d(curves.FirstOrDefault().StartPoint, curves.FirstOrDefault().EndPoint);
                Position = line.StartPoint;
                IsParallel = line.IsParallelTo(SectionLine.AxisX, currTolerance);
                if (IsParallel)
                {
                    Grade = 1;
                }
                // The first and last curves each give two endpoints, so two curves yield four
                // points for the projection; with a single curve the same two points appear twice.
                List<Point3d> pts = new List<LineSegment3d>()
                {
                    new LineSegment3d(curves.FirstOrDefault().StartPoint, curves.FirstOrDefault().EndPoint),
                    new LineSegment3d(curves.LastOrDefault().StartPoint, curves.LastOrDefault().EndPoint)
                }.SelectMany(d => new List<Point3d>() { d.StartPoint, d.EndPoint }).ToList();
                GetProjectionLine(pts, IsParallel);
            }
            /// <summary>
            /// Builds a wall from a TDb wall entity. If GetTDbWall returns null, only the base
            /// fields and RM are set, and no projection is computed.
            /// </summary>
            internal Wall(Curve tw, SectionLine sectionLine, int grade = 30) : base(tw, grade, sectionLine)
            {
                RM = RepeatMode.LastRepeat;
                TDbObject.TDbWall wall = tw.GetTDbWall();
                if (wall != null)
                {
                    EC = ElvClass.Stru;
                    Layer = CommonArgs.layerWall;
                    // A wall whose style name contains 砖 is treated as brick: architectural class
                    // and brick layer instead of structural ones.
                    if (wall.Style.Contains("砖"))
                    {
                        WM = WallMaterial.BrickWall;
                        EC = ElvClass.Arch;
                        Layer = CommonArgs.layerBrickWall;
                    }
                    LineSegment3d line = new LineSegment3d(tw.StartPoint, tw.EndPoint);
                    Position = line.StartPoint;
                    // Unlike the curve constructor, this parallel test uses the default tolerance
                    // rather than currTolerance.
                    IsParallel = line.IsParallelTo(SectionLine.AxisX);
                    if (IsParallel)
                    {
                        Grade = 1;
                    }
                    // The centre line is offset once by LeftWidth and once by minus RightWidth to
                    // get the two wall faces, whose four endpoints feed the projection.
                    List<Point3d> pts = new List<LineSegment3d>()
                    {
                        GetOffsetCurve(line,wall.LeftWidth),
                        GetOffsetCurve(line,-wall.RightWidth),
                    }.SelectMany(d => new List<Point3d>() { d.StartPoint, d.EndPoint }).ToList();
                    GetProjectionLine(pts, IsParallel);
                }
            }
        }
        internal class Column : CvObject
        {
            /// <summary>
            /// The column's Position is the point on the section's X axis closest to pt, so only
            /// its place along the axis counts.
            /// </summary>
            internal Column(Entity ent, Point3d pt, SectionLine sectionLine, int grade = 40) : base(ent, grade, sectionLine)
            {
                Layer = CommonArgs.layerShade;
                Position = SectionLine.AxisX.GetClosestPointTo(pt).Point;
            } 
        }
        internal class Dote : CvObject
        {
            internal LineSegment3d Line { get; set; }
            internal Point3d Pt { get; set; }
            internal Line DoteLine { get; set; }
            internal List<ObjectId> Axis { get; set; }=new List<ObjectId>();
            /// <summary>
            /// Keeps the geometric copy of the line for the window selection in GetAxis. Position
            /// is the start point projected onto the section X axis.
            /// </summary>
            internal Dote(Line line, SectionLine sectionLine): base(line, 40, sectionLine)
            {
                Line =(LineSegment3d) line.GetGeCurve();
                Layer = line.Layer;
                Position = SectionLine.AxisX.GetClosestPointTo(Line.StartPoint).Point;
            }

            /// <summary>
            /// Builds a vertical marker line at the down line's start X, shifted by the distance
            /// from Position to the Y axis. Its bottom sits ExtDote below the lower of the up point
            /// and the lowest non-empty dimension line, and its top sits 2*ExtDote above the up
            /// point. Example: up Y 0, lowest dim Y -500, ExtDote 100 gives a line from Y -600 to Y
            /// 200. At least one dimension set must hold points, because Min on an empty sequence
            /// throws.
            /// </summary>
            internal void GetDoteLine(Dictionary<DP, DimLinePts>dpDims,SizeSet size, CvContent content)
            {
                Point3d upLinePt = content.GetDownLine().StartPoint + new Vector3d(SectionLine.AxisY.GetDistanceTo(Position), 0.0, 0.0);
                double downLineY = dpDims.Where(d => d.Value.Pts.Count > 0).Min(d => d.Value.Line.StartPoint.Y);
                Line doteLine = new Line()
                {
                    StartPoint = new Point3d(upLinePt.X, Math.Min(upLinePt.Y, downLineY) - size.ExtDote, 0),
                    EndPoint = new Point3d(upLinePt.X, upLinePt.Y + 2*size.ExtDote, 0),
                    Layer = Layer,
                    Linetype = size.DoteLineType
                };
                DoteLine = doteLine;
            }

            internal bool GetAxis(Database db, string axisBlockName)
            {
                // The crossing window spans the marker line, extended by a tenth of its direction
                // vector past each end.
                PromptSelectionResult res = db.GetEditor().SelectCrossingWindow(
                    Line.StartPoint - Line.Direction / 10,
                    Line.EndPoint + Line.Direction / 10);
                if (res.Status != PromptStatus.OK) { return false; }
                // Keeps only block references, circles and drawing-index objects, ordered nearest
                // first by the distance from their midpoint to the line's midpoint.
                var ents = res.Value.GetObjectIds().Where(d =>
                {
                    return d.ObjectClass.DxfName == "INSERT" ||
                    d.ObjectClass.DxfName == "CIRCLE" ||
                    d.ObjectClass.DxfName == "TCH_DRAWINGINDEX";
                })
                .Select(d => (Entity)d.GetObject(OpenMode.ForRead))
                .OrderBy(d => d.GetMidPt().DistanceTo(Line.MidPoint)).ToList();
                if (ents.Count == 0) { return false; }
                List<ObjectId> axisIds = new List<ObjectId>();
                foreach (Entity ent in ents)
                {
                    // Once any ids are gathered the loop stops, so only the nearest candidate that
                    // yields ids is used.
                    if (axisIds.Count > 0) { break; }
                    // For a circle, everything inside the circle's extents is taken, such as the
                    // circle plus its label. A failed window selection here ends the search with
                    // false even if other candidates remain.
                    if (ent is Circle)
                    {
                        var circle = ent as Circle;
                        Editor ed = db.GetEditor();
                        PromptSelectionResult res2 = ed.SelectWindow(circle.GeometricExtents.MinPoint, circle.GeometricExtents.MaxPoint);
                        if (res2.Status != PromptStatus.OK) { return false; }
                        foreach (var item in res2.Value.GetObjectIds())
                        {
                            axisIds.Add(item);
                        }
                    }
                    else if (ent is BlockReference)
                    {
                        var br = ent as BlockReference;
                        // Blocks with another name are skipped, and the loop moves on to the next
                        // candidate.
                        if (br.GetBlockName() == axisBlockName)
                        {
                            axisIds.Add(ent.ObjectId);
                        }
                    }
                    else
                    {
                        axisIds.Add(ent.ObjectId);
                    }
                }
                if(axisIds.Count == 0)
                {
                    return false;
                }
                // Axis is replaced only on success; on failure it keeps its earlier value, which
                // starts as an empty list.
                Axis = axisIds;
                return true;
            }
        }
        internal class DimLinePts
        {
            internal LineSegment3d Line { get; set; }
            internal List<Point3d> Pts { get; set; } = new List<Point3d>();
            internal double Angle { get; set; }
            internal void GetAngle()
            {
                // GetAngleTo returns a value from 0 to π, and % π folds π to 0, so opposite
                // directions share one angle. Example: a line along -X gives π, stored as 0.
                Angle = Math.Round(Line.Direction.GetAngleTo(Vector3d.XAxis) % Math.PI, 2, MidpointRounding.AwayFromZero);
            }
            internal DimLinePts(LineSegment3d line)
            {
                Line = line;
                GetAngle();
            }
            internal DimLinePts(LineSegment3d line, List<Point3d> pts)
            {
                Line = line;
                GetAngle();
                Pts = pts;
            }
            internal double GetLength()
            {
                // Projects the points onto the line and stores them in place, ordered along it.
                // For Angle 0 the order is by X alone, because the Y key is multiplied by sin 0.
                // The returned length is the distance between the extreme points; with no points
                // both ends are the default point, so the length is 0.
                Pts = Pts.Select(d => Line.GetClosestPointTo(d).Point)
                    .OrderBy(d => d.X * Math.Cos(Angle))
                    .ThenBy(d => d.Y * Math.Sin(Angle))
                    .ToList();
                return Pts.FirstOrDefault().DistanceTo(Pts.LastOrDefault());
            }
        }
        /// <summary>
        /// 绘制剖面图
        /// </summary>
        internal partial class CvRun:ICvError
        {
            internal CvFrame Frame { get; set; }
            internal CvSort Sort { get; set; }
            internal CvContent Content { get; set; }
            internal ObjectId GroupCvId { get; set; }
            /// <summary>
            /// The database is captured when the run is created and used for all later inserts.
            /// </summary>
            private Database DB { get; set; } = HostApplicationServices.WorkingDatabase;
            internal ObjectId DimStyleId { get; set; }
            internal List<ObjectId> Ids { get; set; } = new List<ObjectId>();
            /// <summary>
            /// Only the wall and area-content steps clear this; a dimension-style failure just adds
            /// an error.
            /// </summary>
            internal bool CanContinue { get; set; } = true;
            internal List<string> Errors { get; set; } = new List<string>();
            internal List<ObjectId> ErrorIds { get; set; } = new List<ObjectId>();

            /// <summary>
            /// Construction performs the whole drawing, and the frame reads Errors and ErrorIds
            /// afterwards.
            /// </summary>
            internal CvRun(CvSort cs)
            {
                Sort = cs;
                Frame = cs.Frame;
                Content= cs.Content;
                Go();
                Frame.GetErrorContent(this);
            }
            internal void Go()
            {
                DrawWall();
                DrawAreaContent();
                DrawDims();
                SetGroup();
                if (CanContinue)
                {
                    Frame.DicGroupHatch.Add(GroupCvId, Sort.ListHatchPts);
                    Frame.Success++;
                }
            }
            internal void DrawWall()
            {
                try
                {
                    // Floor objects already have ids; area and elevation lines are new entities
                    // added here to the current space.
                    Ids.AddRange(Content.DicFloorCvos.SelectMany(d => d.Value).SelectMany(d => d.Ids));
                    Ids.AddRange(DB.AddToCurrentSpace(Content.DicAreaLines.SelectMany(d => d.Value).ToArray()));
                    Ids.AddRange(DB.AddToCurrentSpace(Content.DicElvLines.SelectMany(kl => kl.Value.SelectMany(el => el.Value.Lines)).ToArray())); 
                }
                catch (Exception e)
                {
                    // A failure is tied to the section line's id so the frame can point to that
                    // section.
                    Errors.Add("剖切对象添加出错。" + e.Message);
                    ErrorIds.Add(Sort.Source.SectionLine.ObjectId);
                    CanContinue = false;
                }
            }
            internal void DrawAreaContent()
            {
                try
                {
                    DrawBreakElvs();
                    DrawDoteAxis();
                    DrawTitle();
                }
                catch (Exception e)
                {
                    Errors.Add("添加标高、折断线或图名出错。" + e.Message);
                    ErrorIds.Add(Sort.Source.SectionLine.ObjectId);
                    CanContinue = false;
                }
            }
            void DrawDoteAxis()
            {
                // The result of GetAxis is ignored: without a match the marker line is still
                // drawn, but no axis symbol is copied.
                foreach (Dote dote in Sort.ListDotes)
                {
                    dote.GetAxis(DB, Frame.Size.AxisBlockName);
                    dote.GetDoteLine(Content.DicDpDims, Frame.Size, Content);
                    Ids.Add(DB.AddToCurrentSpace(dote.DoteLine));
                    if (dote.Axis.Count > 0)
                    {
                        // Only entities with bounds take part. The copy moves the top centre of
                        // their combined extents onto the marker line's bottom end. Example:
                        // extents X 0 to 800 with top Y 400 use base point (400,400).
                        List<Entity> ents = dote.Axis.Select(d => (Entity)d.GetObject(OpenMode.ForRead)).Where(d => d.Bounds.HasValue).ToList();
                        Extents3d ext = new Extents3d();
                        ents.ForEach(d => ext.AddExtents(d.GeometricExtents));
                        Point3d pt = new Point3d((ext.MinPoint.X + ext.MaxPoint.X) / 2, ext.MaxPoint.Y, 0);
                        var idDic = DB.Copy(pt, dote.DoteLine.StartPoint, dote.Axis.ToArray());
                        Ids.AddRange(idDic.Values);
                    }
                }
            }
            private void DrawDims()
            {
                Database db = HostApplicationServices.WorkingDatabase;
                // A null style id records an error and skips all dimensions without stopping the
                // run.
                DimStyleId = CommonTools.AddDimStyle(db, 50.00);
                if (DimStyleId == ObjectId.Null) { Errors.Add("标注样式添加失败"); return; }
                ///标注
                Ids.AddRange(DB.AddToCurrentSpace(Content.DicDpDims.Values.Union(Content.DicCvoDims.SelectMany(d => d.Value)).SelectMany(d => d.Pts.PointToDim(d.Line, DimStyleId)).ToArray()));
            }
        }
    }

}
