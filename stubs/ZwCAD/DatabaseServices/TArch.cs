// Stand-in for the TArch (architecture add-on) objects that ZwCAD drawings carry: entities whose DXF class is
// TCH_WALL, TCH_OPENING, TCH_COLUMN, TCH_DRAWINGINDEX, TCH_TEXT ..., the late-bound AcadObject of any drawing
// object, and the TDbObject.TDbWall / TDbOpening records the plug-in fills from it. A TArch entity keeps its
// path (a wall's axis, an outline), its named properties and the entities it explodes into.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    internal sealed class EmbeddedEntity { public string Class; public string Data; }

    internal sealed class TArchEntity : Curve
    {
        internal string dxfName = "TCH_WALL";
        internal List<Point3d> path = new List<Point3d>();
        internal Dictionary<string, object> props = new Dictionary<string, object>();
        internal List<EmbeddedEntity> parts = new List<EmbeddedEntity>();

        public override RXClass GetRXClass() => RXClass.ForDxf(typeof(TArchEntity), dxfName);
        /// <summary>
        /// This gives a dynamic AcadObjectProxy over the entity, whereas ZwCAD returns its COM
        /// automation object.
        /// </summary>
        public override object AcadObject => new AcadObjectProxy(this);

        internal List<Entity> Parts()
        {
            var db = Database;
            return parts.Select(p => { var e = (Entity)Filer.Create(Filer.TypeOf(p.Class)); Filer.Read(p.Data, e, h => db == null ? ObjectId.Null : db.IdFor(h)); return e; }).ToList();
        }
        void SetParts(IEnumerable<Entity> ents) => parts = ents.Select(e => new EmbeddedEntity { Class = e.GetType().Name, Data = Filer.Write(e) }).ToList();

        List<Seg> PathPieces() => path.Count == 1 ? new List<Seg> { Seg.Line(path[0], path[0]) } : path.Skip(1).Select((p, i) => Seg.Line(path[i], p)).ToList();
        internal override List<Seg> Pieces() => PathPieces();
        internal override Extents3d Box()
        {
            var e = GeUtil.Extents(PathPieces());
            foreach (var p in Parts()) e.AddExtents(p.Box());
            return e;
        }
        public override void TransformBy(Matrix3d m)
        {
            path = path.Select(p => p.TransformBy(m)).ToList();
            var ps = Parts();
            foreach (var p in ps) p.TransformBy(m);
            SetParts(ps);
        }
        public override void Explode(DBObjectCollection entitySet) { foreach (var p in Parts()) entitySet.Add(p); }
    }

    /// <summary>Late-bound view of a drawing object: TArch properties by name (any case), then the
    /// object's own public properties; numbers convert to whatever type they are assigned to.</summary>
    internal sealed class AcadObjectProxy : DynamicObject
    {
        readonly DBObject o;
        public AcadObjectProxy(DBObject o) { this.o = o; }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var n = binder.Name;
            if (o is TArchEntity t)
            {
                var k = t.props.Keys.FirstOrDefault(x => string.Equals(x, n, StringComparison.OrdinalIgnoreCase));
                if (k != null) { result = Wrap(t.props[k]); return true; }
            }
            switch (n.ToLowerInvariant())
            {
                case "handle": result = o.Handle.ToString(); return true;
                // ObjectID and OwnerID give handle values here, whereas ZwCAD's COM object gives
                // its own object ids, which are not handles.
                case "objectid": result = o.Handle.Value; return true;
                case "ownerid": result = o.OwnerId.OldId; return true;
                case "objectname": case "entityname": result = o.GetRXClass().DxfName; return true;
                case "hasextensiondictionary": result = !o.ExtensionDictionary.IsNull; return true;
            }
            var p = o.GetType().GetProperty(n, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p != null) { result = Wrap(p.GetValue(o)); return true; }
            result = null;
            return false;
        }
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            if (o is TArchEntity t)
            {
                var k = t.props.Keys.FirstOrDefault(x => string.Equals(x, binder.Name, StringComparison.OrdinalIgnoreCase)) ?? binder.Name;
                t.props[k] = value;
                return true;
            }
            var p = o.GetType().GetProperty(binder.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (p == null || !p.CanWrite) return false;
            p.SetValue(o, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture));
            return true;
        }
        static object Wrap(object v) => v is IConvertible && !(v is string) && !(v is bool) ? new Number(v) : v;

        /// <summary>A number that converts on assignment and takes part in arithmetic and comparisons.</summary>
        sealed class Number : DynamicObject
        {
            readonly object v;
            public Number(object v) { this.v = v; }
            public override bool TryConvert(ConvertBinder binder, out object result)
            {
                var t = Nullable.GetUnderlyingType(binder.Type) ?? binder.Type;
                result = t == typeof(object) ? v : Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
                return true;
            }
            public override bool TryBinaryOperation(BinaryOperationBinder binder, object arg, out object result)
            {
                double a = Convert.ToDouble(v, CultureInfo.InvariantCulture), b = Convert.ToDouble(arg is Number n ? n.v : arg, CultureInfo.InvariantCulture);
                switch (binder.Operation)
                {
                    case ExpressionType.Add: result = a + b; return true;
                    case ExpressionType.Subtract: result = a - b; return true;
                    case ExpressionType.Multiply: result = a * b; return true;
                    case ExpressionType.Divide: result = a / b; return true;
                    case ExpressionType.LessThan: result = a < b; return true;
                    case ExpressionType.LessThanOrEqual: result = a <= b; return true;
                    case ExpressionType.GreaterThan: result = a > b; return true;
                    case ExpressionType.GreaterThanOrEqual: result = a >= b; return true;
                    case ExpressionType.Equal: result = a == b; return true;
                    case ExpressionType.NotEqual: result = a != b; return true;
                }
                result = null; return false;
            }
            public override string ToString() => Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}

namespace TDbObject
{
    /// <summary>TArch wall data read from a TCH_WALL object.</summary>
    public class TDbWall
    {
        public string Style { get; set; }
        public double LeftWidth { get; set; }
        public double RightWidth { get; set; }
        public double TotalWidth { get; set; }
    }

    /// <summary>TArch door/window opening data read from a TCH_OPENING object.</summary>
    public class TDbOpening
    {
        public double AreaRatio { get; set; }
        public int Color { get; set; }
        public double Conductivity { get; set; }
        public ushort DoorLine { get; set; }
        public double DoorSill { get; set; }
        public string EntityName { get; set; }
        public string EntityTransparency { get; set; }
        public double ExtShading { get; set; }
        public string FrameLayer { get; set; }
        public int GetKind { get; set; }
        public int GetSubKind { get; set; }
        public string GlassLayer { get; set; }
        public string Handle { get; set; }
        public bool HasExtensionDictionary { get; set; }
        public double Height { get; set; }
        public bool HideLabel { get; set; }
        public bool IsHigh { get; set; }
        public string Label { get; set; }
        public string Layer { get; set; }
        public double LayoutRotation { get; set; }
        public double LeftSlab { get; set; }
        public double LineOffsetDist { get; set; }
        public string Linetype { get; set; }
        public double LinetypeScale { get; set; }
        public int Lineweight { get; set; }
        public string Material { get; set; }
        public long ObjectID { get; set; }
        public string ObjectName { get; set; }
        public double OutlineArea { get; set; }
        public double OutlineLength { get; set; }
        public long OwnerID { get; set; }
        public string PlotStyleName { get; set; }
        public double ProWinSlabInsuThick { get; set; }
        public double ProWinSlabWidth { get; set; }
        public double RightSlab { get; set; }
        public double Scale { get; set; }
        public int ShadowType { get; set; }
        public string SlabLayer { get; set; }
        public double SlabThickness { get; set; }
        public int Slot { get; set; }
        public double SlotExt { get; set; }
        public double SlotInsuCap { get; set; }
        public double SlotInsuThick { get; set; }
        public string SlotMaterial { get; set; }
        public double SlotWidth { get; set; }
        public string Structure { get; set; }
        public double TextHeight { get; set; }
        public string TextLayer { get; set; }
        public string TextStyle { get; set; }
        public bool UFrame { get; set; }
        public double UpLevel { get; set; }
        public int Usage { get; set; }
        public bool VFrame { get; set; }
        public bool Visible { get; set; }
        public double Width { get; set; }
        public double WinSill { get; set; }
    }
}
