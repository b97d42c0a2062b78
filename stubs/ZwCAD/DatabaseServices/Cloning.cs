// Stand-in for ZwCAD's copying of objects between drawings (WblockCloneObjects, DeepCloneObjects, Wblock,
// Insert), Purge, and external references (attach, unload, bind, detach, the xref graph).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>Copies objects from one drawing into another: owned objects come along, symbol-table records
    /// and named dictionary entries are matched by name (copied when missing), other references are dropped.</summary>
    internal sealed class Cloner
    {
        readonly Database src, dst;
        readonly IdMapping map;
        readonly DuplicateRecordCloning drc;
        readonly HashSet<ObjectId> primaries;
        readonly List<Entity> cloned = new List<Entity>();

        public Cloner(Database src, Database dst, IdMapping map, DuplicateRecordCloning drc, IEnumerable<ObjectId> primaries)
        {
            this.src = src; this.dst = dst; this.map = map; this.drc = drc; this.primaries = new HashSet<ObjectId>(primaries);
            map.OriginalDatabase = src; map.DestinationDatabase = dst; map.DuplicateRecordCloning = drc;
        }

        /// <summary>Clones one primary object into the given owner of the destination.</summary>
        public ObjectId ClonePrimary(ObjectId id, ObjectId owner)
        {
            if (map.Map.TryGetValue(id, out var done)) return done.Value;
            var o = id.Open(OpenMode.ForRead);
            var ownerObj = owner.Stub?.Object ?? throw new Runtime.Exception(ErrorStatus.NullObjectId, "owner");
            if (o is SymbolTableRecord rec)
            {
                if (!(ownerObj is SymbolTable)) throw new Runtime.Exception(ErrorStatus.WrongObjectType, "a table record needs a table as owner");
                return Record(rec, true);
            }
            if (ownerObj is SymbolTable || (o is Entity && !(ownerObj is BlockTableRecord)))
                throw new Runtime.Exception(ErrorStatus.WrongObjectType, o.GetType().Name + " cannot be owned by " + ownerObj.GetType().Name);
            var key = (o.ownerId.Stub?.Object as DBDictionary)?.entries.FirstOrDefault(e => e.Value == id)?.Key;
            var c = Copy(o, owner, true);
            if (ownerObj is BlockTableRecord btr) { btr.entities.Add(c); }
            else if (ownerObj is DBDictionary d) d.entries.Add(new DictEntry { Key = key ?? c.Handle.ToString(), Value = c });
            return c;
        }

        ObjectId Copy(DBObject o, ObjectId newOwner, bool primary)
        {
            var json = Filer.Write(o);
            var c = Filer.Create(o.GetType());
            var cid = dst.AddObject(c, newOwner);
            map.Add(new IdPair(o.ObjectId, cid, true, primary));
            Filer.Read(json, c, Translate);
            c.ownerId = newOwner; c.erased = false;
            if (c is Entity e) cloned.Add(e);
            return cid;
        }

        ObjectId Translate(long h)
        {
            var sid = src.IdFor(h);
            if (map.Map.TryGetValue(sid, out var p)) return p.Value;
            var o = sid.Stub.Object;
            if (o == null || o.IsErased) return ObjectId.Null;
            var owner = o.ownerId;
            if (map.Map.TryGetValue(owner, out var po) && po.IsCloned && !(o is SymbolTableRecord)) return Copy(o, po.Value, false);
            if (o is SymbolTableRecord rec) return Record(rec, false);
            if (owner.Stub?.Object is DBDictionary dict) return DictEntry(dict, o);
            return ObjectId.Null;
        }

        /// <summary>The destination table that corresponds to the source record's table.</summary>
        SymbolTable DestTable(SymbolTableRecord rec)
        {
            var t = rec.ownerId.Stub?.Object?.GetType();
            var h = dst.Header;
            foreach (var id in new[] { h.BlockTable, h.LayerTable, h.TextStyleTable, h.DimStyleTable, h.LinetypeTable, h.RegAppTable, h.ViewTable, h.UcsTable, h.ViewportTable })
                if (id.Stub?.Object?.GetType() == t) return (SymbolTable)id.Stub.Object;
            throw new Runtime.Exception(ErrorStatus.WrongObjectType, "no table for " + rec.GetType().Name);
        }

        ObjectId Record(SymbolTableRecord rec, bool primary)
        {
            var table = DestTable(rec);
            var existing = table.IdOf(rec.Name);
            if (!existing.IsNull)
            {
                // With MangleName, a record whose name already exists in the destination is only
                // mapped onto that existing record, just as with Ignore. ZwCAD instead copies such
                // a record in under a changed name.
                bool replace = primary && drc == DuplicateRecordCloning.Replace && !(rec is BlockTableRecord b && b.IsLayout);
                if (!replace) { map.Add(new IdPair(rec.ObjectId, existing, false, primary)); return existing; }
                var target = (SymbolTableRecord)existing.Stub.Object;
                map.Add(new IdPair(rec.ObjectId, existing, true, primary));
                if (target is BlockTableRecord tb) foreach (var e in tb.Entities().ToList()) e.erased = true;
                var owner = target.ownerId; var layout = (target as BlockTableRecord)?.layoutId ?? ObjectId.Null;
                Filer.Read(Filer.Write(rec), target, Translate);
                target.ownerId = owner; target.name = rec.Name;
                if (target is BlockTableRecord tb2) tb2.layoutId = layout;
                return existing;
            }
            if (primary && drc == DuplicateRecordCloning.MangleName) { }
            var id = Copy(rec, table.ObjectId, primary);
            table.records.Add(id);
            if (id.Stub.Object is BlockTableRecord nb && !(rec as BlockTableRecord).IsLayout) nb.layoutId = ObjectId.Null;
            return id;
        }

        ObjectId DictEntry(DBDictionary dict, DBObject o)
        {
            var key = dict.entries.FirstOrDefault(e => e.Value == o.ObjectId)?.Key;
            var nodKey = (dict.ownerId == src.NamedObjectsDictionaryId) ? src.Get<DBDictionary>(src.NamedObjectsDictionaryId).entries.FirstOrDefault(e => e.Value == dict.ObjectId)?.Key : null;
            if (key == null || nodKey == null) return ObjectId.Null;
            var dnod = dst.Get<DBDictionary>(dst.NamedObjectsDictionaryId);
            var ddict = dnod.Contains(nodKey) ? dst.Get<DBDictionary>(dnod.GetAt(nodKey)) : dst.Get<DBDictionary>(dnod.SetAt(nodKey, new DBDictionary()));
            if (ddict.Contains(key)) { var e = ddict.GetAt(key); map.Add(new IdPair(o.ObjectId, e, false)); return e; }
            var c = Copy(o, ddict.ObjectId, false);
            ddict.entries.Add(new DictEntry { Key = key, Value = c });
            return c;
        }

        /// <summary>Layers, linetypes and regapps that the copies name must exist in the destination.</summary>
        public void Finish()
        {
            foreach (var e in cloned.ToList())
            {
                EnsureByName(src.Table<LayerTable>(src.LayerTableId), e.layer);
                EnsureByName(src.Table<LinetypeTable>(src.LinetypeTableId), e.linetype);
                if (e.xdata != null)
                    foreach (var x in e.xdata.Where(v => v.Code == 1001)) EnsureByName(src.Table<RegAppTable>(src.RegAppTableId), x.Value as string);
            }
        }
        void EnsureByName(SymbolTable srcTable, string name)
        {
            if (string.IsNullOrEmpty(name)) return;
            var id = srcTable.IdOf(name);
            if (!id.IsNull) { Record((SymbolTableRecord)id.Stub.Object, false); return; }
            if (srcTable is RegAppTable && !dst.Table<RegAppTable>(dst.RegAppTableId).Has(name)) dst.Table<RegAppTable>(dst.RegAppTableId).Add(new RegAppTableRecord { Name = name });
        }
    }

    /// <summary>Every id an object refers to through its fields.</summary>
    internal static class Refs
    {
        public static void Walk(object o, Action<ObjectId> f, int depth = 0)
        {
            if (o == null || depth > 6) return;
            if (o is ObjectId id) { f(id); return; }
            if (o is string || o.GetType().IsPrimitive || o.GetType().IsEnum) return;
            if (o is IEnumerable en) { foreach (var x in en) Walk(x, f, depth + 1); return; }
            var t = o.GetType();
            if (t.Assembly != typeof(Refs).Assembly || t.Namespace == "ZwSoft.ZwCAD.Geometry") return;
            if (o is DictEntry de) { Walk(de.Value, f, depth + 1); return; }
            for (var c = t; c != null && c.Assembly == t.Assembly; c = c.BaseType)
                foreach (var fi in c.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (fi.IsNotSerialized || fi.Name == nameof(DBObject.ownerId) || fi.Name == nameof(SymbolTable.records) || fi.Name == nameof(DBDictionary.entries)) continue;
                    Walk(fi.GetValue(o), f, depth + 1);
                }
        }
    }

    public sealed partial class Database
    {
        /// <summary>
        /// deferTranslation is ignored, so references in the copies are always translated before
        /// this returns. In ZwCAD, passing true leaves that translation for a later call.
        /// </summary>
        public void WblockCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mappingObject, DuplicateRecordCloning cloning, bool deferTranslation)
            => CloneInto(identifiers, id, mappingObject, cloning);
        /// <summary>
        /// deferXlation is ignored here in the same way. References are always translated at once,
        /// unlike ZwCAD, where true defers them.
        /// </summary>
        public void DeepCloneObjects(ObjectIdCollection identifiers, ObjectId id, IdMapping mapping, bool deferXlation)
            => CloneInto(identifiers, id, mapping, DuplicateRecordCloning.Ignore);

        void CloneInto(ObjectIdCollection identifiers, ObjectId owner, IdMapping mapping, DuplicateRecordCloning cloning)
        {
            if (identifiers.Count == 0) return;
            var source = identifiers[0].Database ?? throw new Runtime.Exception(ErrorStatus.NullObjectId);
            var dest = owner.Database ?? this;
            var c = new Cloner(source, dest, mapping, cloning, identifiers.Cast<ObjectId>());
            dest.TransactionManager.TopTransaction?.Touch(owner.Stub.Object);
            foreach (ObjectId id in identifiers) c.ClonePrimary(id, owner);
            c.Finish();
            dest.Modified = true;
        }

        /// <summary>A copy of the whole drawing.</summary>
        public Database Wblock() => LoadFromString(SaveToString());

        /// <summary>A new drawing holding copies of the given entities, with its base point.</summary>
        public Database Wblock(ObjectIdCollection outObjIds, Point3d basePoint)
        {
            var db = new Database(true, true);
            db.CloneInto(outObjIds, db.ModelSpaceId, new IdMapping(), DuplicateRecordCloning.Ignore);
            db.Insbase = basePoint;
            db.Modified = false;
            return db;
        }

        /// <summary>A new drawing whose model space holds the block's entities.</summary>
        public Database Wblock(ObjectId blockId)
        {
            var btr = Get<BlockTableRecord>(blockId) ?? throw new Runtime.Exception(ErrorStatus.WrongObjectType);
            var db = Wblock(new ObjectIdCollection(btr.Entities().Select(e => e.ObjectId).ToArray()), btr.origin);
            return db;
        }

        /// <summary>Defines a block from the source drawing's model space.</summary>
        public ObjectId Insert(string blockName, Database dataBase, bool preserveSourceDatabase)
        {
            // preserveSourceDatabase is ignored. The source objects are only read and copied,
            // whereas in ZwCAD false may leave the source drawing unusable afterwards.
            var bt = Blocks;
            var existing = bt.IdOf(blockName);
            var btr = existing.IsNull ? null : Get<BlockTableRecord>(existing);
            if (btr == null) { btr = new BlockTableRecord { Name = blockName }; bt.Add(btr); }
            else foreach (var e in btr.Entities().ToList()) e.erased = true;
            btr.origin = dataBase.Insbase;
            var ids = new ObjectIdCollection(dataBase.Get<BlockTableRecord>(dataBase.ModelSpaceId).Entities().Select(e => e.ObjectId).ToArray());
            CloneInto(ids, btr.ObjectId, new IdMapping(), DuplicateRecordCloning.Ignore);
            return btr.ObjectId;
        }

        /// <summary>Copies the source drawing's model space into this model space, transformed.</summary>
        public void Insert(Matrix3d transform, Database fromDatabase, bool preserveSourceDatabase)
        {
            // preserveSourceDatabase is ignored here as well.
            var ms = Get<BlockTableRecord>(ModelSpaceId);
            var before = new HashSet<ObjectId>(ms.entities);
            var ids = new ObjectIdCollection(fromDatabase.Get<BlockTableRecord>(fromDatabase.ModelSpaceId).Entities().Select(e => e.ObjectId).ToArray());
            CloneInto(ids, ModelSpaceId, new IdMapping(), DuplicateRecordCloning.Ignore);
            foreach (var id in ms.entities.Where(i => !before.Contains(i))) Get<Entity>(id)?.TransformBy(transform);
        }

        /// <summary>Keeps in the collection only the objects nothing refers to.</summary>
        public void Purge(ObjectIdCollection ids)
        {
            var used = new HashSet<ObjectId>();
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "0", "Defpoints", "ByLayer", "ByBlock", "Continuous" };
            foreach (var s in Stubs.Values)
            {
                var o = s.Object;
                if (o == null || o.IsErased) continue;
                Refs.Walk(o, id => used.Add(id));
                if (o is Entity e) { names.Add(e.layer); names.Add(e.linetype); }
                if (o is LayerTableRecord l) names.Add(l.linetype);
            }
            foreach (var id in new[] { Header.Clayer, Header.Textstyle, Header.Dimstyle, Header.Celtype }) used.Add(id);
            ids.RemoveAll(id =>
            {
                var o = id.Stub?.Object;
                if (o == null) return true;
                if (used.Contains(id)) return true;
                if ((o is LayerTableRecord || o is LinetypeTableRecord) && names.Contains(((SymbolTableRecord)o).Name)) return true;
                if (o is BlockTableRecord b && (b.IsLayout || b.xref)) return true;
                if (o is SymbolTableRecord r && (r.Name == "Standard" || r.Name == "ACAD")) return true;
                return false;
            });
        }

        // ---- external references ----
        public ObjectId AttachXref(string fileName, string blockName) => Xref(fileName, blockName, false);
        public ObjectId OverlayXref(string fileName, string blockName) => Xref(fileName, blockName, true);
        ObjectId Xref(string fileName, string blockName, bool overlay)
        {
            var btr = new BlockTableRecord { Name = blockName, pathName = fileName, xref = true, overlay = overlay };
            var id = Blocks.Add(btr);
            LoadXref(btr);
            return id;
        }
        void LoadXref(BlockTableRecord btr)
        {
            foreach (var e in btr.Entities().ToList()) e.erased = true;
            btr.entities.Clear();
            btr.unloaded = true;
            if (!System.IO.File.Exists(LocalPath(btr.pathName))) return;
            using (var side = new Database(false, true))
            {
                side.ReadDwgFile(btr.pathName, FileOpenMode.OpenForReadAndAllShare, true, null);
                var ids = new ObjectIdCollection(side.Get<BlockTableRecord>(side.ModelSpaceId).Entities().Select(e => e.ObjectId).ToArray());
                CloneInto(ids, btr.ObjectId, new IdMapping(), DuplicateRecordCloning.Ignore);
                btr.origin = side.Insbase;
            }
            btr.unloaded = false;
        }
        public void DetachXref(ObjectId xrefId)
        {
            var btr = Get<BlockTableRecord>(xrefId);
            if (btr == null || !btr.xref) throw new Runtime.Exception(ErrorStatus.WrongObjectType, "not an xref");
            foreach (ObjectId r in btr.GetBlockReferenceIds(true, false)) Get<DBObject>(r).Erase();
            btr.Erase();
        }
        public void UnloadXrefs(ObjectIdCollection xrefIds)
        {
            foreach (ObjectId id in xrefIds) if (Get<BlockTableRecord>(id) is BlockTableRecord b && b.xref) { foreach (var e in b.Entities()) e.erased = true; b.entities.Clear(); b.unloaded = true; }
        }
        public void ReloadXrefs(ObjectIdCollection xrefIds) { foreach (ObjectId id in xrefIds) if (Get<BlockTableRecord>(id) is BlockTableRecord b && b.xref) LoadXref(b); }
        /// <summary>Turns the xrefs into ordinary blocks of this drawing.</summary>
        public void BindXrefs(ObjectIdCollection xrefIds, bool insertBind)
        {
            foreach (ObjectId id in xrefIds)
                if (Get<BlockTableRecord>(id) is BlockTableRecord b && b.xref)
                {
                    if (b.unloaded) LoadXref(b);
                    b.xref = b.overlay = false; b.pathName = "";
                    if (!insertBind) b.name = b.name + "$0$";
                }
        }
        public XrefGraph GetHostDwgXrefGraph(bool includeGhosts)
        {
            var g = new XrefGraph();
            g.nodes.Add(new XrefGraphNode(System.IO.Path.GetFileNameWithoutExtension(Filename), ObjectId.Null, XrefStatus.NotAnXref, this));
            // Only the host and the xref blocks it owns directly are listed, and no edges are
            // linked, so NumIn and NumOut stay zero. ZwCAD's graph also holds nested xrefs and the
            // links between drawings.
            foreach (var b in Blocks.records.Select(i => Get<BlockTableRecord>(i)).Where(b => b != null && b.xref && (!b.IsErased || includeGhosts)))
                g.nodes.Add(new XrefGraphNode(b.Name, b.ObjectId, b.XrefStatus, null));
            return g;
        }
    }

    public class GraphNode : DisposableWrapper
    {
        public int NumOut { get; internal set; }
        public int NumIn { get; internal set; }
    }

    public class XrefGraphNode : GraphNode
    {
        internal XrefGraphNode(string name, ObjectId btr, XrefStatus status, Database db) { Name = name; BlockTableRecordId = btr; XrefStatus = status; Database = db; }
        public string Name { get; }
        public ObjectId BlockTableRecordId { get; }
        public XrefStatus XrefStatus { get; }
        public Database Database { get; }
        /// <summary>
        /// Fixed false, because nested xrefs never enter this graph. In ZwCAD it is true for an
        /// xref reached through another xref.
        /// </summary>
        public bool IsNested => false;
    }

    public class XrefGraph : DisposableWrapper
    {
        internal readonly List<XrefGraphNode> nodes = new List<XrefGraphNode>();
        public int NumNodes => nodes.Count;
        public XrefGraphNode GetXrefNode(int index) => nodes[index];
        public XrefGraphNode GetXrefNode(string name) => nodes.FirstOrDefault(n => n.Name == name);
        public XrefGraphNode HostDrawing => nodes[0];
        public bool IsEmpty => nodes.Count <= 1;
    }

    public class GraphNodeCollection : DisposableWrapper, IEnumerable<GraphNode>
    {
        readonly List<GraphNode> nodes = new List<GraphNode>();
        public void Add(GraphNode node) => nodes.Add(node);
        public int Count => nodes.Count;
        public GraphNode this[int i] => nodes[i];
        public IEnumerator<GraphNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
