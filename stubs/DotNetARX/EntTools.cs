// Stand-in for the DotNetARX helper library's EntTools, over the ZwCAD API: copy (source id → copy id),
// move, rotate (about the Z axis), scale and erase.
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    public static partial class EntTools
    {
        static void Transform(ObjectId id, Matrix3d m)
        {
            using (var tr = id.Database.TransactionManager.StartTransaction())
            {
                ((Entity)tr.GetObject(id, OpenMode.ForWrite)).TransformBy(m);
                tr.Commit();
            }
        }
        static void Transform(Entity ent, Matrix3d m)
        {
            if (ent.IsPersistent) Transform(ent.ObjectId, m);
            else ent.TransformBy(m);
        }

        /// <summary>Copies the objects into the current space (also out of a block definition), displaced from one point to another.</summary>
        public static Dictionary<ObjectId, ObjectId> Copy(this Database db, Point3d sourcePt, Point3d targetPt, params ObjectId[] ids)
        {
            var r = new Dictionary<ObjectId, ObjectId>();
            if (ids.Length == 0) return r;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var map = new IdMapping();
                db.DeepCloneObjects(new ObjectIdCollection(ids), db.CurrentSpaceId, map, false);
                var m = Matrix3d.Displacement(targetPt - sourcePt);
                foreach (var id in ids.Distinct())
                    if (map.Contains(id))
                    {
                        var copy = map[id].Value;
                        ((Entity)tr.GetObject(copy, OpenMode.ForWrite)).TransformBy(m);
                        r[id] = copy;
                    }
                tr.Commit();
            }
            return r;
        }

        public static void Move(this ObjectId id, Point3d sourcePt, Point3d targetPt) => Transform(id, Matrix3d.Displacement(targetPt - sourcePt));
        public static void Move(this Entity ent, Point3d sourcePt, Point3d targetPt) => Transform(ent, Matrix3d.Displacement(targetPt - sourcePt));
        public static void Rotate(this ObjectId id, Point3d basePt, double angle) => Transform(id, Matrix3d.Rotation(angle, Vector3d.ZAxis, basePt));
        public static void Rotate(this Entity ent, Point3d basePt, double angle) => Transform(ent, Matrix3d.Rotation(angle, Vector3d.ZAxis, basePt));
        public static void Scale(this Entity ent, Point3d basePt, double scaleFactor) => Transform(ent, Matrix3d.Scaling(scaleFactor, basePt));

        public static void Erase(this ObjectId id)
        {
            using (var tr = id.Database.TransactionManager.StartTransaction())
            {
                tr.GetObject(id, OpenMode.ForWrite).Erase();
                tr.Commit();
            }
        }
    }
}
