/*
 * Base for every object cut by a section line: it records the source entity, its layer, priority
 * grade, elevation class and floor repeat mode, and derives two values used when drawing.
 * GetProjectionLine flattens an outline onto a plane whose normal runs along the section's Y axis
 * to get ProjectionLine. GetFloorNos turns the repeat mode into the floor numbers the object
 * appears on, which CvContent.GetListFloorCvos reads. Errors gathered here reach CvFrame through
 * the ICvError methods.
 */
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro
{
    static partial class CvTools
    {
        /// <summary>
        /// 单个剖切类型的抽象类
        /// </summary>
        internal abstract class CvObject : ICvError
        {
            /// <summary>
            /// 提取对象的ID
            /// </summary>
            internal ObjectId ObjectId { get; set; } = ObjectId.Null;

            /// <summary>
            /// 剖切线
            /// </summary>
            internal SectionLine SectionLine { get; set; }

            /// <summary>
            /// 剖切物体
            /// </summary>
            internal Entity Entity { get; set; }

            /// <summary>
            /// 提取图层
            /// </summary>
            internal string Layer { get; set; } = string.Empty;

            /// <summary>
            /// 墙体图层名：用于作为比较，重叠墙体需要识别         ——Entity.Layer略慢
            /// </summary>
            internal string WallLayer { get; set; } = CommonArgs.layerWall;

            /// <summary>
            /// 是否爆炸：非墙和栏杆需要
            /// </summary>
            internal bool IsExplode { get; set; } = true;

            /// <summary>
            /// 优先级
            /// </summary>
            internal int Grade { get; set; }

            /// <summary>
            /// 标高类型
            /// </summary>
            internal ElvClass EC { get; set; }

            /// <summary>
            /// 轴侧的中心点：门窗绘制需要
            /// </summary>
            internal Point3d Position { get; set; }

            /// <summary>
            /// 专业类型：一般的tb就不需要，但是建筑类型需要
            /// </summary>
            internal List<CvSubject> ListCvs { get; set; } = new List<CvSubject>();

            /// <summary>
            /// 投影线
            /// </summary>
            internal LineSegment3d ProjectionLine { get; set; }

            /// <summary>
            /// 重复模式
            /// </summary>
            internal RepeatMode RM { get; set; }

            /// <summary>
            /// 楼层编号
            /// </summary>
            internal List<int> FloorNos { get; set; } = new List<int>();

            internal List<string> Errors { get; set; } = new List<string>();

            internal bool CanContinue { get; set; } = true;

            internal List<ObjectId> ErrorIds { get; set; } = new List<ObjectId>();

            internal CvObject(Entity entity, int grade, SectionLine sectionLine)
            {
                this.Entity = entity;
                this.ObjectId = entity.ObjectId;
                this.SectionLine = sectionLine;
                this.Grade = grade;
                // Layer is copied once at construction, so later layer changes on the entity are
                // not seen here.
                this.Layer = Entity.Layer;
            }

            /// <summary>
            /// 获取投影线
            /// </summary>
            /// <param name="areaPts"></param>
            /// <param name="isMidLine"></param>
            internal void GetProjectionLine(List<Point3d> areaPts, bool isMidLine = false)
            {
                // The temporary polyline serves only for geometry and is disposed without being
                // added to the database; vertices keep list order with zero bulge and width, and Z
                // values are dropped.
                using (var pl = new Polyline())
                {
                    for (var i = 0; i < areaPts.Count; i++)
                    {
                        pl.AddVertexAt(i, new Point2d(areaPts[i].X, areaPts[i].Y), 0, 0, 0);
                    }
                    var curve3d = pl.GetGeCurve();
                    // The reference point is the point on the outline nearest AxisX.
                    var pt = curve3d.GetClosestPointTo(SectionLine.AxisX)[0].Point;
                    if (isMidLine)
                    {
                        // With isMidLine, the point comes from GeoMath.Ppm applied to the extents'
                        // corners instead.
                        pt = GeoMath.Ppm(pl.GeometricExtents.MinPoint, pl.GeometricExtents.MaxPoint);
                    }
                    var plane = new Plane(pt, SectionLine.AxisY.Direction);
                    // Orthogonal projection onto the plane through pt flattens the outline;
                    // ProjectionLine then runs between the projection's points nearest AxisX's
                    // start and end.
                    var pjCurve = curve3d.GetOrthoProjectEntity(plane) as Curve3d;
                    this.ProjectionLine = new LineSegment3d(pjCurve.GetClosestPointTo(SectionLine.AxisX.StartPoint).Point, pjCurve.GetClosestPointTo(SectionLine.AxisX.EndPoint).Point);
                }
            }

            /// <summary>
            /// 获取楼层编号
            /// </summary>
            /// <param name="elv"></param>
            internal void GetFloorNos(FloorElvs elv)
            {
                // With keys [1,2,3]: First gives [1], Last [3], FirstRepeat [1,2] and LastRepeat
                // [2,3], while other modes keep all floors. With no floors, First and Last give
                // empty lists and the two Repeat modes throw from RemoveAt.
                var floorNos = elv.DicFloorElvs.Keys.ToList();
                switch (RM)
                {
                    case RepeatMode.First:
                        floorNos = floorNos.Take(1).ToList();
                        break;
                    case RepeatMode.Last:
                        floorNos = floorNos.Skip(floorNos.Count - 1).ToList();
                        break;
                    case RepeatMode.FirstRepeat:
                        floorNos.RemoveAt(floorNos.Count - 1);
                        break;
                    case RepeatMode.LastRepeat:
                        floorNos.RemoveAt(0);
                        break;
                }
                this.FloorNos = floorNos;
            }

            public List<ObjectId> GetErrorIds()
            {
                // Returns the live list, which CvFrame.GetErrorContent appends to its own.
                return ErrorIds;
            }

            public string GetError()
            {
                // Same pattern as the other error sources, tagged as an object error.
                if (this.Errors.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Join(";", this.Errors.ToArray()) + "(对象错误)";
                }
            }
        }
    }
}
