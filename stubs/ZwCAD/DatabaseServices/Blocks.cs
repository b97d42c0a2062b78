// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices blocks: BlockTableRecord (entities, attribute
// definitions, layouts, xrefs, the dynamic properties a definition declares), BlockReference (transform,
// attributes, dynamic property values held per reference, explode, extents) and AttributeCollection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A dynamic property as the block definition declares it.</summary>
    internal sealed class DynPropDef
    {
        public string Name = "", Description = "";
        public short TypeCode;
        public object Default;
        public List<object> Allowed = new List<object>();
        /// <summary>Move actions of a linear parameter (authored in the drawing file).</summary>
        public List<DynMove> Moves = new List<DynMove>();
    }

    /// <summary>The attribute with this tag moves by (X, Y) block units per unit the property grows.</summary>
    internal sealed class DynMove { public string Tag; public double X, Y; }

    internal sealed class DynPropValue { public string Name; public object Value; }

    public enum BlockScaling { Any = 0, Uniform = 1 }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";

        internal List<ObjectId> entities = new List<ObjectId>();
        internal Point3d origin;
        internal string comments = "", pathName = "";
        internal bool explodable = true, xref, overlay, unloaded;
        internal ObjectId layoutId;
        internal UnitsValue units = UnitsValue.Undefined;
        internal BlockScaling blockScaling = BlockScaling.Any;
        internal List<DynPropDef> dynProps = new List<DynPropDef>();

        public Point3d Origin { get => origin; set => origin = value; }
        public string Comments { get => comments; set => comments = value ?? ""; }
        public bool Explodable { get => explodable; set => explodable = value; }
        public UnitsValue Units { get => units; set => units = value; }
        public BlockScaling BlockScaling { get => blockScaling; set => blockScaling = value; }
        public bool IsLayout => !layoutId.IsNull;
        public ObjectId LayoutId { get => layoutId; set => layoutId = value; }
        public bool IsAnonymous => name != null && name.StartsWith("*") && !IsLayout;
        public override bool IsDynamicBlock => dynProps.Count > 0;
        public bool IsFromExternalReference => xref && !overlay;
        public bool IsFromOverlayReference => overlay;
        public bool IsUnloaded => unloaded;
        public string PathName { get => pathName; set => pathName = value; }
        public XrefStatus XrefStatus => !xref ? XrefStatus.NotAnXref : unloaded ? XrefStatus.Unloaded : XrefStatus.Resolved;
        public bool HasAttributeDefinitions => Entities().Any(e => e is AttributeDefinition);

        internal IEnumerable<Entity> Entities() => entities.Select(i => i.Stub?.Object as Entity).Where(e => e != null && !e.IsErased);

        public ObjectId AppendEntity(Entity entity)
        {
            var db = Database ?? throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            db.TransactionManager.TopTransaction?.Touch(this);
            var id = db.AddObject(entity, ObjectId);
            entity.ownerId = ObjectId;
            entities.Add(id);
            return id;
        }
        public IEnumerator<ObjectId> GetEnumerator() => Entities().Select(e => e.ObjectId).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>
        /// In this stub IncludingErased returns the same record, so enumerating it still skips
        /// erased entities, unlike ZwCAD, where it also yields the ids of erased ones.
        /// </summary>
        public BlockTableRecord IncludingErased => this;
        internal override IEnumerable<ObjectId> OwnedIds() => base.OwnedIds().Concat(entities);

        /// <summary>References to this definition anywhere in the drawing.</summary>
        public ObjectIdCollection GetBlockReferenceIds(bool directOnly, bool forceValidity)
        {
            var r = new ObjectIdCollection();
            var db = Database;
            if (db == null) return r;
            foreach (var s in db.Stubs.Values)
                if (s.Object is BlockReference br && !br.IsErased && br.blockId == ObjectId && br.ownerId.Stub?.Object is BlockTableRecord) r.Add(br.ObjectId);
            return r;
        }
        /// <summary>
        /// Both are empty in this stub: no anonymous copies of a dynamic definition are listed or
        /// updated, unlike ZwCAD, which keeps such copies for dynamic references.
        /// </summary>
        public ObjectIdCollection GetAnonymousBlockIds() => new ObjectIdCollection();
        public void UpdateAnonymousBlocks() { }

        /// <summary>Declares a dynamic property of this definition (the stand-in's way to author what the
        /// block editor would); references start with the default value.</summary>
        public void AddDynamicProperty(string propertyName, object defaultValue, string description = "", params object[] allowedValues)
        {
            dynProps.RemoveAll(d => d.Name == propertyName);
            dynProps.Add(new DynPropDef { Name = propertyName, Default = defaultValue, Description = description ?? "", TypeCode = DynamicBlockReferenceProperty.CodeOf(defaultValue), Allowed = allowedValues.ToList() });
        }
    }

    public enum XrefStatus { NotAnXref = 0, Resolved = 1, Unloaded = 2, Unreferenced = 3, FileNotFound = 4, Unresolved = 5 }

    public class BlockReference : Entity
    {
        internal Point3d position;
        internal double rotation;
        internal Scale3d scale = new Scale3d(1);
        internal Vector3d normal = Vector3d.ZAxis;
        internal ObjectId blockId;
        internal List<ObjectId> attributes = new List<ObjectId>();
        internal List<DynPropValue> dynValues = new List<DynPropValue>();
        [NonSerialized] internal List<AttributeReference> pendingAttributes;

        internal BlockReference() { }
        public BlockReference(Point3d position, ObjectId blockTableRecord) { this.position = position; blockId = blockTableRecord; }

        public Point3d Position { get => position; set => MoveAttributes(Matrix3d.Displacement(value - position), () => position = value); }
        public double Rotation { get => rotation; set => MoveAttributes(Matrix3d.Rotation(value - rotation, normal, position), () => rotation = value); }
        public Scale3d ScaleFactors { get => scale; set => scale = value; }
        public Vector3d Normal { get => normal; set => normal = value; }
        public ObjectId BlockTableRecord { get => blockId; set => blockId = value; }
        public ObjectId DynamicBlockTableRecord => blockId;
        /// <summary>
        /// Always ObjectId.Null in this stub, because references point straight at their
        /// definition; in ZwCAD a dynamic reference can point at an anonymous record, which this
        /// property returns.
        /// </summary>
        public ObjectId AnonymousBlockTableRecord => ObjectId.Null;
        internal BlockTableRecord Definition => blockId.Stub?.Object as BlockTableRecord;
        public string Name => Definition?.Name ?? "";
        public override bool IsDynamicBlock => Definition?.IsDynamicBlock ?? false;
        /// <summary>
        /// Fixed at 1 in this stub, unlike ZwCAD, where it converts the block's units to the
        /// drawing's.
        /// </summary>
        public double UnitFactor => 1;
        public UnitsValue BlockUnit => Definition?.units ?? UnitsValue.Undefined;

        void MoveAttributes(Matrix3d m, Action set)
        {
            set();
            foreach (var a in AttributeObjects()) a.TransformBy(m);
        }

        public Matrix3d BlockTransform
        {
            get
            {
                var o = Definition?.origin ?? Point3d.Origin;
                var ocs = normal.IsParallelTo(Vector3d.ZAxis) && normal.Z > 0 ? Matrix3d.Identity : Matrix3d.PlaneToWorld(normal);
                return Matrix3d.Displacement(position.GetAsVector()) * ocs * Matrix3d.Rotation(rotation, Vector3d.ZAxis, Point3d.Origin)
                       * Matrix3d.Scaling(scale) * Matrix3d.Displacement(-o.GetAsVector());
            }
            set
            {
                var cs = value.CoordinateSystem3d;
                position = cs.Origin; scale = new Scale3d(cs.Xaxis.Length, cs.Yaxis.Length, cs.Zaxis.Length);
                rotation = Math.Atan2(cs.Xaxis.Y, cs.Xaxis.X);
            }
        }

        public AttributeCollection AttributeCollection => new AttributeCollection(this);
        internal IEnumerable<AttributeReference> AttributeObjects()
            => attributes.Select(a => a.Stub?.Object as AttributeReference).Where(a => a != null && !a.IsErased)
               .Concat(pendingAttributes ?? Enumerable.Empty<AttributeReference>());
        internal override IEnumerable<ObjectId> OwnedIds() => base.OwnedIds().Concat(attributes);
        internal override void OnAdded()
        {
            if (pendingAttributes == null) return;
            var p = pendingAttributes; pendingAttributes = null;
            foreach (var a in p) AttributeCollection.AppendAttribute(a);
        }

        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection => new DynamicBlockReferencePropertyCollection(this);
        internal object DynValue(DynPropDef d) => dynValues.FirstOrDefault(v => v.Name == d.Name)?.Value ?? d.Default;
        internal void SetDynValue(DynPropDef d, object v)
        {
            Database?.TransactionManager.TopTransaction?.Touch(this);
            var cur = dynValues.FirstOrDefault(x => x.Name == d.Name);
            if (d.Moves.Count > 0 && v is IConvertible && !(v is string))
            {
                double delta = Convert.ToDouble(v) - Convert.ToDouble(DynValue(d));
                foreach (var m in d.Moves)
                    foreach (var a in AttributeObjects().Where(a => a.Tag == m.Tag.ToUpperInvariant()))
                    {
                        Database?.TransactionManager.TopTransaction?.Touch(a);
                        a.TransformBy(Matrix3d.Displacement(new Vector3d(m.X, m.Y, 0).TransformBy(BlockTransform) * delta));
                    }
            }
            if (cur == null) dynValues.Add(new DynPropValue { Name = d.Name, Value = v }); else cur.Value = v;
        }
        public void ResetBlock() { dynValues.Clear(); }
        /// <summary>
        /// Both overloads do nothing in this stub; in ZwCAD they turn a dynamic reference into a
        /// static block.
        /// </summary>
        public void ConvertToStaticBlock() { }
        public void ConvertToStaticBlock(string newBlockName) { }

        [ThreadStatic] static int depth;
        internal override List<Seg> Pieces()
        {
            var r = new List<Seg>();
            var def = Definition;
            if (def == null || depth > 16) return r;
            depth++;
            try
            {
                var m = BlockTransform;
                foreach (var e in def.Entities())
                    if (!(e is AttributeDefinition ad && !ad.Constant) && e.Visible)
                        r.AddRange(e.Pieces().Select(s => s.Transform(m)));
            }
            finally { depth--; }
            foreach (var a in AttributeObjects()) if (!a.Invisible && a.Visible && a.textString.Length > 0) r.AddRange(a.Pieces());
            return r;
        }

        public override void TransformBy(Matrix3d m)
        {
            var x = Vector3d.XAxis.RotateBy(rotation, normal).TransformBy(m);
            var ynew = Vector3d.YAxis.RotateBy(rotation, normal).TransformBy(m);
            double sx = x.Length, sy = ynew.Length;
            bool flip = m.Determinant < 0;
            position = position.TransformBy(m);
            // A mirror keeps the block upright and negates its X scale.
            rotation = flip ? Math.Atan2(ynew.Y, ynew.X) - Math.PI / 2 : Math.Atan2(x.Y, x.X);
            while (rotation < 0) rotation += 2 * Math.PI;
            scale = new Scale3d(scale.X * sx * (flip ? -1 : 1), scale.Y * sy, scale.Z * (m.Apply(Vector3d.ZAxis).Length));
            foreach (var a in AttributeObjects()) a.TransformBy(m);
        }

        /// <summary>The definition's entities (attribute definitions included) placed by the block transform.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var def = Definition ?? throw new Runtime.Exception(ErrorStatus.NullObjectId);
            var m = BlockTransform;
            foreach (var e in def.Entities())
            {
                var c = (Entity)e.Clone();
                c.TransformBy(m);
                if (c.layer == "0") c.layer = layer;
                if (c.colorIndex == 0) c.colorIndex = colorIndex;
                entitySet.Add(c);
            }
        }
        public void ExplodeToOwnerSpace()
        {
            var set = new DBObjectCollection();
            Explode(set);
            var owner = ownerId.Stub?.Object as BlockTableRecord ?? throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            foreach (Entity e in set) owner.AppendEntity(e);
        }

        internal override void AfterClone(DBObject source)
        {
            var src = (BlockReference)source;
            attributes = new List<ObjectId>();
            pendingAttributes = src.AttributeObjects().Select(a => (AttributeReference)a.Clone()).ToList();
        }
    }

    public class AttributeCollection : IEnumerable<ObjectId>
    {
        readonly BlockReference owner;
        internal AttributeCollection(BlockReference br) { owner = br; }
        public int Count => owner.AttributeObjects().Count();
        public ObjectId this[int index] => owner.AttributeObjects().ElementAt(index).ObjectId;
        public ObjectId AppendAttribute(AttributeReference attr)
        {
            if (owner.Stub == null) { (owner.pendingAttributes ?? (owner.pendingAttributes = new List<AttributeReference>())).Add(attr); return ObjectId.Null; }
            var db = owner.Database;
            db.TransactionManager.TopTransaction?.Touch(owner);
            var id = attr.Stub != null ? attr.ObjectId : db.AddObject(attr, owner.ObjectId);
            attr.ownerId = owner.ObjectId;
            owner.attributes.Add(id);
            return id;
        }
        public IEnumerator<ObjectId> GetEnumerator() => owner.attributes.Where(a => !a.IsErased).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DynamicBlockReferenceProperty
    {
        readonly BlockReference owner; readonly DynPropDef def;
        internal DynamicBlockReferenceProperty(BlockReference br, DynPropDef d) { owner = br; def = d; }
        public string PropertyName => def.Name;
        public string Description => def.Description;
        public short PropertyTypeCode => def.TypeCode;
        /// <summary>
        /// These three flags are fixed in this stub, so every dynamic property is writable and
        /// shown; in ZwCAD they depend on the property and the current visibility state.
        /// </summary>
        public bool ReadOnly => false;
        public bool Show => true;
        public bool VisibleInCurrentVisibilityState => true;
        public ObjectId BlockId => owner.ObjectId;
        public object[] GetAllowedValues() => def.Allowed.ToArray();
        /// <summary>Setting converts to the declared type and must match an allowed value when the
        /// definition lists them.</summary>
        public object Value
        {
            get => owner.DynValue(def);
            set
            {
                object v;
                try { v = def.Default == null || value == null ? value : Convert.ChangeType(value, def.Default.GetType(), CultureInfo.InvariantCulture); }
                catch (System.Exception) { throw new Runtime.Exception(ErrorStatus.InvalidInput, def.Name + ": " + value); }
                if (def.Allowed.Count > 0 && !def.Allowed.Any(a => Same(a, v))) throw new Runtime.Exception(ErrorStatus.InvalidInput, def.Name + " does not allow " + value);
                owner.SetDynValue(def, v);
            }
        }
        static bool Same(object a, object b)
        {
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                try { return Math.Abs(Convert.ToDouble(a) - Convert.ToDouble(b)) < 1e-9; } catch (System.Exception) { }
            return Equals(a?.ToString(), b?.ToString());
        }
        /// <summary>Type codes by value kind: 1 real, 2 int, 3 short, 4 string, 5 bool, 6 point.</summary>
        internal static short CodeOf(object v) => (short)(v is double || v is float ? 1 : v is int || v is long ? 2 : v is short ? 3 : v is string ? 4 : v is bool ? 5 : v is Point3d ? 6 : 0);
    }

    public class DynamicBlockReferencePropertyCollection : IEnumerable<DynamicBlockReferenceProperty>
    {
        readonly List<DynamicBlockReferenceProperty> props;
        internal DynamicBlockReferencePropertyCollection(BlockReference br)
        {
            props = (br.Definition?.dynProps ?? new List<DynPropDef>()).Select(d => new DynamicBlockReferenceProperty(br, d)).ToList();
        }
        public int Count => props.Count;
        public DynamicBlockReferenceProperty this[int index] => props[index];
        public IEnumerator<DynamicBlockReferenceProperty> GetEnumerator() => props.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
