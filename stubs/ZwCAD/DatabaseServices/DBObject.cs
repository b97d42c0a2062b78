// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices.DBObject and Entity (common properties, xdata by
// regapp, extension dictionaries, erase, clone, transform, explode, extents and curve intersections),
// with TypedValue, ResultBuffer and the DXF class names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public struct TypedValue
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
        public override string ToString() => "(" + TypeCode + "," + Value + ")";
    }

    /// <summary>Filed form of a TypedValue.</summary>
    internal sealed class TypedValueData
    {
        public short Code; public object Value;
        public TypedValue ToTypedValue() => new TypedValue(Code, Value);
        public static TypedValueData From(TypedValue v) => new TypedValueData { Code = v.TypeCode, Value = v.Value is ObjectId id ? (object)id : v.Value };
    }

    public class ResultBuffer : DisposableWrapper, IEnumerable<TypedValue>
    {
        readonly List<TypedValue> values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }
        public void Add(TypedValue v) => values.Add(v);
        public TypedValue[] AsArray() => values.ToArray();
        public IEnumerator<TypedValue> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum DxfCode : short
    {
        Start = 0, Text = 1, BlockName = 2, AttributeTag = 2, LayerName = 8, XCoordinate = 10, Real = 40, TextStyleName = 7,
        Color = 62, Int16 = 70, Int32 = 90, Operator = -4, ExtendedDataRegAppName = 1001, ExtendedDataAsciiString = 1000,
        ExtendedDataControlString = 1002, ExtendedDataHandle = 1005, ExtendedDataXCoordinate = 1010, ExtendedDataReal = 1040,
        ExtendedDataInteger16 = 1070, ExtendedDataInteger32 = 1071,
    }

    internal static class DxfNames
    {
        static readonly Dictionary<Type, string> names = new Dictionary<Type, string>
        {
            [typeof(Line)] = "LINE", [typeof(Polyline)] = "LWPOLYLINE", [typeof(Circle)] = "CIRCLE", [typeof(Arc)] = "ARC",
            [typeof(DBText)] = "TEXT", [typeof(MText)] = "MTEXT", [typeof(BlockReference)] = "INSERT", [typeof(AttributeReference)] = "ATTRIB",
            [typeof(AttributeDefinition)] = "ATTDEF", [typeof(Hatch)] = "HATCH", [typeof(RotatedDimension)] = "DIMENSION", [typeof(AlignedDimension)] = "DIMENSION",
            [typeof(Table)] = "ACAD_TABLE", [typeof(Viewport)] = "VIEWPORT", [typeof(RasterImage)] = "IMAGE", [typeof(RasterImageDef)] = "IMAGEDEF",
            [typeof(Region)] = "REGION", [typeof(Group)] = "GROUP", [typeof(MLeader)] = "MULTILEADER", [typeof(DBDictionary)] = "DICTIONARY",
            [typeof(Xrecord)] = "XRECORD", [typeof(Layout)] = "LAYOUT", [typeof(BlockTableRecord)] = "BLOCK_RECORD", [typeof(LayerTableRecord)] = "LAYER",
            [typeof(TextStyleTableRecord)] = "STYLE", [typeof(DimStyleTableRecord)] = "DIMSTYLE", [typeof(LinetypeTableRecord)] = "LTYPE",
            [typeof(RegAppTableRecord)] = "APPID", [typeof(ViewTableRecord)] = "VIEW", [typeof(UcsTableRecord)] = "UCS", [typeof(TableStyle)] = "TABLESTYLE",
            [typeof(SpatialFilter)] = "SPATIAL_FILTER", [typeof(DBPoint)] = "POINT",
        };
        public static string Of(Type t)
        {
            for (var c = t; c != null; c = c.BaseType) if (names.TryGetValue(c, out var n)) return n;
            return t.Name.ToUpperInvariant();
        }
    }

    public abstract class DBObject : GraphicsInterface.Drawable
    {
        [NonSerialized] internal IdStub Stub;
        internal ObjectId ownerId;
        internal bool erased;
        internal List<TypedValueData> xdata;
        internal ObjectId extDict;

        public ObjectId ObjectId => Stub == null ? ObjectId.Null : new ObjectId(Stub);
        public ObjectId Id => ObjectId;
        public Handle Handle => new Handle(Stub?.Handle ?? 0);
        public ObjectId OwnerId { get => ownerId; set => ownerId = value; }
        public Database Database => Stub?.Database;
        public bool IsErased => erased;
        public bool IsNewObject => Stub == null;
        public bool IsPersistent => Stub != null;
        /// <summary>
        /// Always true here, unlike ZwCAD, where it is true only while the object is open for
        /// write.
        /// </summary>
        public bool IsWriteEnabled => true;
        public bool IsReadEnabled => true;
        public bool IsAProxy => false;
        /// <summary>
        /// Always true here, unlike ZwCAD, where it reports whether the object has actually been
        /// changed.
        /// </summary>
        public bool IsModified => true;
        public virtual bool IsDynamicBlock => false;

        /// <summary>Late-bound (COM-style) view of the object's properties.</summary>
        public virtual object AcadObject => new AcadObjectProxy(this);

        public override RXClass GetRXClass() => RXClass.GetClass(GetType());

        /// <summary>
        /// These open-mode calls do nothing in this stub, unlike ZwCAD, where UpgradeOpen and
        /// DowngradeOpen switch the object between read and write access.
        /// </summary>
        public void UpgradeOpen() { }
        public void DowngradeOpen() { }
        public void UpgradeFromNotify() { }
        public void DowngradeToNotify(bool wasWritable) { }
        /// <summary>
        /// Close and Cancel are empty here, unlike ZwCAD, where they end the open and, for Cancel,
        /// undo the changes made while it was open.
        /// </summary>
        public void Close() { }
        public void Cancel() { }

        public void Erase() => Erase(true);
        public virtual void Erase(bool erasing)
        {
            if (Stub == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            Database.TransactionManager.TopTransaction?.Touch(this);
            erased = erasing;
            foreach (var child in OwnedIds()) if (child.Stub?.Object is DBObject c && c.erased != erasing) { Database.TransactionManager.TopTransaction?.Touch(c); c.erased = erasing; }
        }

        /// <summary>Objects that live and die with this one (attributes, dictionary entries ...).</summary>
        internal virtual IEnumerable<ObjectId> OwnedIds() { if (!extDict.IsNull) yield return extDict; }

        /// <summary>Called once the object has its id (AddObject); owners add their owned new objects then.</summary>
        internal virtual void OnAdded() { }
        internal virtual void OnLoaded() { }

        // ---- xdata ----
        public ResultBuffer XData
        {
            get => xdata == null || xdata.Count == 0 ? null : new ResultBuffer(xdata.Select(v => v.ToTypedValue()).ToArray());
            set
            {
                if (value == null) return;
                var groups = new List<List<TypedValue>>();
                foreach (var v in value)
                {
                    if (v.TypeCode == 1001) groups.Add(new List<TypedValue> { v });
                    else if (groups.Count > 0) groups[groups.Count - 1].Add(v);
                    else throw new Runtime.Exception(ErrorStatus.InvalidInput, "xdata must start with a 1001 regapp name");
                }
                var db = Database;
                foreach (var g in groups)
                {
                    var app = (string)g[0].Value;
                    if (db != null && !db.Table<RegAppTable>(db.RegAppTableId).Has(app)) throw new Runtime.Exception(ErrorStatus.KeyNotFound, "regapp " + app + " is not registered");
                    var cur = Groups();
                    cur.RemoveAll(c => string.Equals((string)c[0].Value, app, StringComparison.OrdinalIgnoreCase));
                    if (g.Count > 1) cur.Add(g);
                    xdata = cur.SelectMany(c => c).Select(TypedValueData.From).ToList();
                }
            }
        }
        List<List<TypedValue>> Groups()
        {
            var r = new List<List<TypedValue>>();
            if (xdata == null) return r;
            foreach (var v in xdata.Select(x => x.ToTypedValue()))
                if (v.TypeCode == 1001) r.Add(new List<TypedValue> { v }); else if (r.Count > 0) r[r.Count - 1].Add(v);
            return r;
        }
        public ResultBuffer GetXDataForApplication(string appName)
        {
            var g = Groups().FirstOrDefault(c => string.Equals((string)c[0].Value, appName, StringComparison.OrdinalIgnoreCase));
            return g == null ? null : new ResultBuffer(g.ToArray());
        }

        // ---- extension dictionary ----
        public ObjectId ExtensionDictionary => extDict;
        public void CreateExtensionDictionary()
        {
            if (!extDict.IsNull) return;
            if (Stub == null) throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            extDict = Database.AddObject(new DBDictionary(), ObjectId);
        }
        public void ReleaseExtensionDictionary() { extDict = ObjectId.Null; }

        /// <summary>Groups that hold this object.</summary>
        public ObjectIdCollection GetPersistentReactorIds()
        {
            var r = new ObjectIdCollection();
            var db = Database;
            if (db == null) return r;
            if (db.Get<DBDictionary>(db.GroupDictionaryId) is DBDictionary groups)
                foreach (var e in groups)
                    if (db.Get<Group>(e.Value) is Group g && !g.IsErased && g.Has(ObjectId)) r.Add(g.ObjectId);
            return r;
        }

        /// <summary>A copy of the object's own state, not in any drawing.</summary>
        public virtual object Clone()
        {
            var c = Filer.Create(GetType());
            var db = Database;
            Filer.Read(Filer.Write(this), c, h => db == null ? ObjectId.Null : db.IdFor(h));
            c.ownerId = ObjectId.Null; c.erased = false; c.extDict = ObjectId.Null;
            c.AfterClone(this);
            return c;
        }
        /// <summary>Owned sub-objects of a clone are copied too, not shared.</summary>
        internal virtual void AfterClone(DBObject source) { }

        /// <summary>
        /// Disposing does nothing in this stub, unlike ZwCAD, where it closes or releases the
        /// underlying native object.
        /// </summary>
        protected override void Dispose(bool disposing) { }
    }

    public abstract class Entity : DBObject
    {
        internal string layer = "0";
        internal short colorIndex = 256;
        internal int trueColor = -1;
        internal string linetype = "ByLayer";
        internal double linetypeScale = 1;
        internal bool visible = true;
        internal LineWeight lineWeight = LineWeight.ByLayer;
        internal string plotStyleName = "ByLayer";
        internal int transparency = -1;

        public string Layer { get => layer; set => layer = value ?? "0"; }
        public ObjectId LayerId
        {
            get { var db = Database ?? HostApplicationServices.WorkingDatabase; return db == null ? ObjectId.Null : db.Table<LayerTable>(db.LayerTableId).IdOf(layer); }
            set { if (value.Stub?.Object is LayerTableRecord l) layer = l.Name; }
        }
        public Color Color
        {
            get => trueColor >= 0 ? Color.FromRgb((byte)(trueColor >> 16), (byte)(trueColor >> 8), (byte)trueColor) : Color.FromColorIndex(Colors.ColorMethod.ByAci, colorIndex);
            set { colorIndex = value.ColorIndex; trueColor = value.ColorMethod == Colors.ColorMethod.ByColor ? (value.Red << 16) | (value.Green << 8) | value.Blue : -1; }
        }
        public int ColorIndex { get => colorIndex; set { colorIndex = (short)value; trueColor = -1; } }
        public Colors.EntityColor EntityColor => new Colors.EntityColor(colorIndex);
        public string Linetype { get => linetype; set => linetype = value; }
        public ObjectId LinetypeId
        {
            get { var db = Database; return db == null ? ObjectId.Null : db.Table<LinetypeTable>(db.LinetypeTableId).IdOf(linetype); }
            set { if (value.Stub?.Object is LinetypeTableRecord l) linetype = l.Name; }
        }
        public double LinetypeScale { get => linetypeScale; set => linetypeScale = value; }
        public bool Visible { get => visible; set => visible = value; }
        public LineWeight LineWeight { get => lineWeight; set => lineWeight = value; }
        public string PlotStyleName { get => plotStyleName; set => plotStyleName = value; }
        public Colors.Transparency Transparency { get => new Colors.Transparency((byte)Math.Max(0, transparency)); set => transparency = value.Alpha; }
        public ObjectId BlockId => ownerId;
        public string BlockName => (ownerId.Stub?.Object as BlockTableRecord)?.Name ?? "";
        public virtual bool CloneMeForDragging => true;

        public void SetDatabaseDefaults() => SetDatabaseDefaults(HostApplicationServices.WorkingDatabase);
        public void SetDatabaseDefaults(Database db)
        {
            if (db == null) return;
            layer = (db.Clayer.Stub?.Object as LayerTableRecord)?.Name ?? "0";
            colorIndex = db.Header.Cecolor;
            linetype = (db.Celtype.Stub?.Object as LinetypeTableRecord)?.Name ?? "ByLayer";
            OnDatabaseDefaults(db);
        }
        internal virtual void OnDatabaseDefaults(Database db) { }

        // ---- geometry ----
        /// <summary>Outline pieces used for extents, intersections and selection.</summary>
        internal virtual List<Seg> Pieces() => new List<Seg>();
        internal virtual Extents3d Box() => GeUtil.Extents(Pieces());

        public Extents3d GeometricExtents
        {
            get
            {
                var e = Box();
                if (e.IsEmpty) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the entity has no extents");
                return e;
            }
        }
        public Extents3d? Bounds { get { var e = Box(); return e.IsEmpty ? (Extents3d?)null : e; } }

        public virtual void TransformBy(Matrix3d m) { }
        public Entity GetTransformedCopy(Matrix3d m) { var c = (Entity)Clone(); c.TransformBy(m); return c; }
        public virtual void Explode(DBObjectCollection entitySet) => throw new Runtime.Exception(ErrorStatus.NotApplicable, GetType().Name + " cannot be exploded");

        public void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
            => IntersectWith(entityPointer, intersectType, points, 0L, 0L);
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Point3dCollection points, long thisGraphicSystemMarker, long otherGraphicSystemMarker)
        {
            bool ea = intersectType == Intersect.ExtendThis || intersectType == Intersect.ExtendBoth;
            bool eb = intersectType == Intersect.ExtendArgument || intersectType == Intersect.ExtendBoth;
            var a = Pieces(); var b = entityPointer.Pieces();
            foreach (var p in GeUtil.Intersect(a, b, ea && ExtendableLine, eb && entityPointer.ExtendableLine))
                if (!points.Any(q => q.DistanceTo(p) < 1e-8)) points.Add(p);
        }
        /// <summary>
        /// The projection plane and both graphic markers are ignored in this stub, so it behaves as
        /// the plain overload, unlike ZwCAD, which projects both entities onto the plane before
        /// intersecting.
        /// </summary>
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Plane projectionPlane, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
            => IntersectWith(entityPointer, intersectType, points, 0L, 0L);
        internal virtual bool ExtendableLine => false;

        /// <summary>
        /// Highlight, Unhighlight, RecordGraphicsModified and Draw have no effect in this stub,
        /// unlike ZwCAD, where they change or refresh what is shown on screen.
        /// </summary>
        public void Highlight() { }
        public void Unhighlight() { }
        public void RecordGraphicsModified(bool setModified) { }
        public void Draw() { }
        /// <summary>
        /// Empty in this stub, unlike ZwCAD, where it prints the entity's properties to the command
        /// line.
        /// </summary>
        public virtual void List() { }
    }
}
