// Stand-in for ZwCAD's ZwSoft.ZwCAD.BoundaryRepresentation: the point-containment test on a region's
// boundary (a point inside lies in the Face, one on the outline on an Edge, one outside in nothing).
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.BoundaryRepresentation
{
    public enum PointContainment { Inside = 0, Outside = 1, OnBoundary = 2 }

    public class BrepEntity : DisposableWrapper { }
    public class Face : BrepEntity { }
    public class Edge : BrepEntity { }

    public class Brep : DisposableWrapper
    {
        readonly Region region;
        public Brep(Entity entity) { region = entity as Region ?? throw new Exception(ErrorStatus.WrongObjectType, "only regions have a boundary representation here"); }
        public BrepEntity GetPointContainment(Point3d point, out PointContainment containment)
        {
            int c = region.Contains(point);
            containment = c > 0 ? PointContainment.Inside : c == 0 ? PointContainment.OnBoundary : PointContainment.Outside;
            return c > 0 ? new Face() : c == 0 ? (BrepEntity)new Edge() : null;
        }
    }
}
