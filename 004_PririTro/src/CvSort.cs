/*
 * Sorts one section's source entities into the groups that later steps work with. Blocks become
 * Door objects or go straight to ListCvos. Curves become axis lines in ListDotes or pairs of
 * curves that form walls in Source.ListWalls. Elevation lines are split where wall assist lines
 * cross them, and dimension points are collected into Content.DicDpDims. Door construction
 * receives Source.ListWalls, which GetCurve fills, and SortWallDim reads ListDotes, which
 * SortCurveLine fills, so these results depend on which methods have run before.
 */
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices ;

using DotNetARX;
using static DotNetARX.BlockTools;

namespace PririTro
{
    internal static partial class CvTools
    {
        /// <summary>
        /// 分拣
        /// </summary>
        internal partial class CvSort : ICvError
        {
            #region 块分拣
            /// <summary>
            /// Builds Door objects for door and window blocks and merges pairs of matching leaves
            /// into one entry; every other block goes to ListCvos unchanged.
            /// </summary>
            private void SortBlocks()
            {
                List<Door> ds = new List<Door>();
                for (int j = 0; j < Source.BlockCvos.Count; j++)
                {
                    var cvo = Source.BlockCvos[j];
                    try
                    {
                        // Only block names listed in DoorArgs.blockDWs are rebuilt as doors, and
                        // those whose CanContinue is false are dropped.
                        if (DoorArgs.blockDWs.Contains(cvo.BlockName))
                        {
                            cvo = new Door(cvo, Source.ListWalls, Source.WindowPts, Source.SectionLine);

                            if (cvo.CanContinue)
                            {
                                if (cvo is Door door)
                                    ds.Add(door);
                                else
                                    this.ListCvos.Add(cvo);
                            }
                        }
                        else
                        {
                            this.ListCvos.Add(cvo);
                        }
                    }
                    catch (System.Exception e)
                    {
                        // A failing block is skipped, and both the section line and the block are
                        // recorded in ErrorIds.
                        this.Errors.Add($"{Source.SectionLine.SectionId}" + " - " + $"{Source.SectionLine.SectionId}"
                            + " 图块 " + cvo.BlockName + " 读取过程中出错。" + "错误: " + e.Message);
                        this.ErrorIds.Add(Source.SectionLine.ObjectId);
                        this.ErrorIds.Add(cvo.ObjectId);
                    }




                }

                // Sorting by distance from AxisY puts doors at the same place side by side, so the
                // pairing below only has to compare neighbours.
                if(ds.Count > 0)
                    ds = ds.OrderBy(d => d.ProjectionLine.GetDistanceTo(Source.SectionLine.AxisY)).ToList();


                for (int j = 0; j < ds.Count; j++)
                {
                    Door door = ds[j];
                    if (j != ds.Count - 1)
                    {
                        Door nxtDoor = ds[j + 1];
                        // Two doors are treated as one opening when their projection lines are
                        // less than 1 apart and their CVD values cancel, for example 1 and -1.
                        if (door.ProjectionLine.GetDistanceTo(nxtDoor.ProjectionLine) < 1 && (int)door.CVD + (int)nxtDoor.CVD == 0)
                        {
                            if (System.Math.Abs((int)door.CVD) == 1)
                            {
                                // For single-leaf pairs, the model attribute comes from whichever
                                // of the two blocks is nearer to AxisX.
                                door.AttTexts["型号"] = Source.SectionLine.AxisX.GetDistanceTo(door.Position) < Source.SectionLine.AxisX.GetDistanceTo(nxtDoor.Position)
                                ? door.ObjectId.GetAttributeInBlockReference("型号")
                                : nxtDoor.ObjectId.GetAttributeInBlockReference("型号");
                            }
                            else
                            {
                                // For other pairs, the entry is renamed with "_Two" and keeps both
                                // models as 型号1 and 型号2.
                                door.BlockName += "_Two";
                                door.AttTexts.Add("型号1", door.ObjectId.GetAttributeInBlockReference("型号"));
                                door.AttTexts.Add("型号2", nxtDoor.ObjectId.GetAttributeInBlockReference("型号"));
                            }
                            // Skips the partner, so only the first door of a pair is added to
                            // ListCvos.
                            j++;
                        }


                    }

                    this.ListCvos.Add(door);

                }
            }
            #endregion

            #region 获取关键线
            private void GetCurve()
            {
                // Groups curves by layer so that walls are only formed from two curves on the same
                // layer, keeping each group ordered by distance from the section axes.
                foreach (var item in SortCurveLine()
                    .GroupBy(d => d.Key.Layer)
                    .ToDictionary(d => d.Key,
                        d => d.ToDictionary(c => c.Key, c => c.Value).OrderBy(c => this.Source.SectionLine.AxisX.GetDistanceTo(c.Value)).ToDictionary(c => c.Key, c => c.Value)))
                {
                    for (int i = 0; i < item.Value.Count(); i++)
                    {
                        var curveFir = item.Value.ElementAt(i);
                        for (int j = i + 1; j < item.Value.Count; j++)
                        {
                            var curveSod = item.Value.ElementAt(j);
                            // For each later curve in the group, the Dpp value of the two axis
                            // points decides whether they can bound one wall.
                            var dpp = GeoMath.Dpp(curveSod.Value, curveFir.Value);

                            if (dpp > Frame.Size.MinWall && dpp < 1000)
                            {
                                LineSegment3d ls1 = new LineSegment3d(curveSod.Key.StartPoint, curveSod.Key.EndPoint);
                                LineSegment3d ls2 = new LineSegment3d(curveFir.Key.StartPoint, curveFir.Key.EndPoint);
                                // The two segments must also be this distance apart within 1,
                                // which rules out pairs whose axis points are close but whose
                                // lines are not.
                                if (System.Math.Abs(ls1.GetDistanceTo(ls2) - dpp) < 1)
                                {

                                    // The wall is built from both curves, the section line, the
                                    // layer and 30.
                                    Wall w = new Wall(new Curve[2] { curveFir.Key, curveSod.Key }, Source.SectionLine, item.Key, 30);

                                    this.Source.ListWalls.Add(w);

                                }
                            }
                            else if (dpp > 1000)
                            {
                                // Stops scanning for this first curve once the value passes 1000,
                                // on the assumption that curves later in the order are further
                                // away; a value of exactly 1000 neither builds a wall nor stops
                                // the scan.
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// 线分拣：轴线归入 ListDotes，其余曲线（天正对象除外）按其与剖切线的交点由近及远返回
            /// </summary>
            private IEnumerable<KeyValuePair<Curve, Point3d>> SortCurveLine()
            {
                var sectionLine = Source.SectionLine;
                var result = new List<KeyValuePair<Curve, Point3d>>();
                // Curves whose DXF class name starts with "TCH" are excluded before any sorting.
                foreach (var c in Source.Curves.Where(d => !d.ObjectId.ObjectClass.DxfName.StartsWith("TCH")))
                {
                    if (c is Line line && (line.Linetype == Frame.Size.DoteLineType || line.Layer == CommonArgs.layerDote))
                    {
                        ListDotes.Add(new Dote(line, sectionLine));
                        continue;
                    }
                    // Projects the curve's start point along AxisY onto AxisX; if no intersection
                    // is found, for example because the lines are parallel, the curve is dropped.
                    var pts = new Line3d(c.StartPoint, sectionLine.AxisY.Direction).IntersectWith(sectionLine.AxisX);
                    if (pts != null && pts.Length > 0)
                    {
                        result.Add(new KeyValuePair<Curve, Point3d>(c, pts[0]));
                    }
                }
                return result.OrderBy(d => sectionLine.AxisY.GetDistanceTo(d.Value));
            }

            /// <summary>
            /// 层高线补全
            /// </summary>
            internal void GetKeyLines()
            {
                // Relies on Content.DicElvLines having the same count and order as
                // Content.Elv.DicFloorElvs, because the two are matched by index.
                for (int i = 0; i < Content.Elv.DicFloorElvs.Count; i++)
                {
                    var currentFloorElv = Content.DicElvLines.ElementAt(i).Key;
                    var currentElvLines = Content.DicElvLines.ElementAt(i).Value;
                    FloorElv nextFloorElv = null;
                    if (i != Content.Elv.DicFloorElvs.Count - 1)
                    {
                        nextFloorElv = Content.DicElvLines.ElementAt(i + 1).Key;
                    }

                    foreach (var item in currentElvLines)
                    {
                        List<Point3d> ptsL = new List<Point3d>();
                        var l = item.Value.Line;
                        ptsL = new List<Point3d> { l.StartPoint, l.EndPoint };

                        // Crossing points come from the current floor's assist lines and, except
                        // on the last floor, from the next floor's assist lines as well.
                        List<Point3d> ptsM = GetMidPts
                            (item.Value, Content.DicFloorCvos[currentFloorElv].Select(d => d.AssistLine.ToArray()).ToList());

                        if (nextFloorElv != null)
                        {
                            ptsM.AddRange(GetMidPts(item.Value,
                                Content.DicFloorCvos[nextFloorElv].Select(d => d.AssistLine.ToArray()).ToList()));
                        }

                        if (ptsM.Count > 0)
                        {
                            ptsL.AddRange(ptsM);
                        }

                        ptsL = ptsL.Distinct().OrderBy(d => d.X).ToList();

                        // Points are paired in order, so when the count is odd the last point is
                        // left unpaired.
                        for (int j = 1; j < ptsL.Count; j = j + 2)
                        {
                            item.Value.Lines.Add(new Line(ptsL[j - 1], ptsL[j]) { Layer = item.Value.Layer });
                        }
                    }

                }
            }

            /// <summary>
            /// Collects the points where the assist segments of each object cross the elevation
            /// line; parallel segments are skipped.
            /// </summary>
            private static List<Point3d> GetMidPts(ElvLine el, List<LineSegment3d[]> wallLines)
            {
                List<Point3d> ptsM = new List<Point3d>();

                foreach (var line in wallLines)
                {
                    foreach (var item in line)
                    {
                        if (!item.IsParallelTo(el.Line))
                        {
                            Point3d[] pts = item.IntersectWith(el.Line);
                            if (pts != null)
                            {
                                ptsM.AddRange(pts);
                            }
                        }
                    }
                    // After each object, an odd running total removes the middle entry of the
                    // whole list, for example index 1 of three points, so that points can be
                    // paired.
                    if (ptsM.Count > 0 && ptsM.Count % 2 == 1)
                    {
                        ptsM.RemoveAt(ptsM.Count / 2);
                    }
                }

                return ptsM;
            }
            #endregion

            #region 剩余的轴网和标注线分类
            /// <summary>
            /// 剩余的轴网等分类
            /// </summary>
            internal void SortDimObj()
            {
                //分类
                SortWallDim();

                SortDim();
            }

            /// <summary>
            /// 墙体上的标注线
            /// </summary>
            private void SortWallDim()
            {
                // Dimension points are placed along the bottom line returned by GetDownLine.
                var lastLine = Content.GetDownLine();

                // Each axis line becomes a point on that line, offset in X from its start by the
                // axis line's distance from AxisY.
                var ptsDote = ListDotes.Select(d => lastLine.StartPoint + new Vector3d(this.Source.SectionLine.AxisY.GetDistanceTo(d.Position), 0, 0)).Distinct().ToList();

                // Uses only the last two elevation entries and ignores ElvClass.None lines;
                // segment ends are projected onto the bottom line, and the line's own end points
                // are excluded.
                var ptsElvLine = Content.DicElvLines.Skip(Content.Elv.DicFloorElvs.Count - 2).SelectMany(fe => fe.Value.Where(d => d.Key != ElvClass.None).SelectMany(l => l.Value.Lines)
                      .SelectMany(d => new List<Point3d>() { lastLine.GetClosestPointTo(d.StartPoint).Point, lastLine.GetClosestPointTo(d.EndPoint).Point })
                      .Except(new List<Point3d>() { lastLine.StartPoint, lastLine.EndPoint })).Distinct().ToList();


                // When elevation points exist, axis points are added to both D3 and D2; otherwise
                // D3 receives the axis points only when there are at least two of them.
                if (ptsElvLine.Count > 0)
                {
                    this.Content.DicDpDims[DP.D3].Pts.AddRange(ptsElvLine);

                    if (ptsDote.Count > 0)
                    {
                        this.Content.DicDpDims[DP.D3].Pts.AddRange(ptsDote);
                        this.Content.DicDpDims[DP.D2].Pts.AddRange(ptsDote);
                    }
                }
                else if (ptsDote.Count > 1)
                {
                    this.Content.DicDpDims[DP.D3].Pts.AddRange(ptsDote);
                }

            }

            #endregion

        }
    }
}
