// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices named objects: DBDictionary (named-objects dictionary,
// sub-dictionaries), Xrecord, Group, Layout and LayoutManager, TableStyle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
        public ObjectId m_value => Value;
    }

    internal sealed class DictEntry { public string Key; public ObjectId Value; }

    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        internal List<DictEntry> entries = new List<DictEntry>();
        internal bool treatElementsAsHard;

        IEnumerable<DictEntry> Live => entries.Where(e => e.Value.Stub?.Object != null && !e.Value.IsErased);
        DictEntry Find(string key) => Live.FirstOrDefault(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));

        public int Count => Live.Count();
        public bool Contains(string key) => Find(key) != null;
        public bool Contains(ObjectId id) => Live.Any(e => e.Value == id);
        public ObjectId GetAt(string key) => Find(key)?.Value ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, key);
        public ObjectId this[string key] => GetAt(key);
        public string NameAt(ObjectId id) => Live.FirstOrDefault(e => e.Value == id)?.Key ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound);
        public bool TreatElementsAsHard { get => treatElementsAsHard; set => treatElementsAsHard = value; }

        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            var db = Database ?? throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            db.TransactionManager.TopTransaction?.Touch(this);
            var id = newValue.Stub != null ? newValue.ObjectId : db.AddObject(newValue, ObjectId);
            newValue.ownerId = ObjectId;
            if (newValue is Group g) g.name = searchKey;
            var old = Find(searchKey);
            if (old != null) { if (old.Value != id && old.Value.Stub.Object is DBObject o) o.erased = true; old.Value = id; }
            else entries.Add(new DictEntry { Key = searchKey, Value = id });
            return id;
        }
        public ObjectId Remove(string key)
        {
            var e = Find(key) ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, key);
            Database?.TransactionManager.TopTransaction?.Touch(this);
            entries.Remove(e);
            return e.Value;
        }
        public void Remove(ObjectId id) { var e = Live.FirstOrDefault(x => x.Value == id); if (e != null) { Database?.TransactionManager.TopTransaction?.Touch(this); entries.Remove(e); } }
        public void SetName(string oldName, string newName) { var e = Find(oldName) ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, oldName); e.Key = newName; }

        public IEnumerator<DBDictionaryEntry> GetEnumerator() => Live.Select(e => new DBDictionaryEntry(e.Key, e.Value)).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        internal override IEnumerable<ObjectId> OwnedIds() => base.OwnedIds().Concat(entries.Select(e => e.Value).Where(v => v.Stub?.Object?.ownerId == ObjectId));
    }

    public class Xrecord : DBObject
    {
        internal List<TypedValueData> data = new List<TypedValueData>();
        public ResultBuffer Data
        {
            get => data.Count == 0 ? null : new ResultBuffer(data.Select(d => d.ToTypedValue()).ToArray());
            set => data = value == null ? new List<TypedValueData>() : value.Select(TypedValueData.From).ToList();
        }
        public bool XlateReferences { get; set; } = true;
    }

    public class Group : DBObject
    {
        internal string name = "", description = "";
        internal bool selectable = true;
        internal List<ObjectId> ids = new List<ObjectId>();

        public Group() { }
        public Group(string grpDesc, bool selectable) { description = grpDesc ?? ""; this.selectable = selectable; }
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
        public bool Selectable { get => selectable; set => selectable = value; }
        public bool IsAnonymous => name.StartsWith("*");
        public int NumEntities => ids.Count(i => !i.IsErased);
        public bool Has(ObjectId id) => ids.Contains(id);
        public bool Has(Entity e) => ids.Contains(e.ObjectId);
        public void Append(ObjectId id) { if (!ids.Contains(id)) ids.Add(id); }
        public void Append(ObjectIdCollection c) { foreach (ObjectId id in c) Append(id); }
        public void InsertAt(int index, ObjectId id) { if (!ids.Contains(id)) ids.Insert(index, id); }
        public void Remove(ObjectId id) => ids.Remove(id);
        public void Remove(ObjectIdCollection c) { foreach (ObjectId id in c) ids.Remove(id); }
        public void Clear() => ids.Clear();
        public ObjectId[] GetAllEntityIds() => ids.Where(i => !i.IsErased).ToArray();
        public void SetAnonymous() { name = "*A" + Handle; }
    }

    public class Layout : PlotSettings
    {
        internal string layoutName = "";
        internal int tabOrder;
        internal ObjectId blockId;
        public Layout() : base(false) { }
        internal Layout(bool model) : base(model) { }
        public string LayoutName { get => layoutName; set => layoutName = value; }
        public int TabOrder { get => tabOrder; set => tabOrder = value; }
        public bool TabSelected => Database?.Header.CurrentLayout == ObjectId;
        public ObjectId BlockTableRecordId => blockId;
        public ObjectIdCollection GetViewports()
        {
            var r = new ObjectIdCollection();
            if (blockId.Stub?.Object is BlockTableRecord btr)
                foreach (ObjectId id in btr) if (id.Stub.Object is Viewport) r.Add(id);
            return r;
        }
    }

    public sealed class LayoutManager
    {
        LayoutManager() { }
        public static LayoutManager Current { get; } = new LayoutManager();
        static Database Db => HostApplicationServices.WorkingDatabase;

        public string CurrentLayout
        {
            get => Db.Get<Layout>(Db.Header.CurrentLayout)?.LayoutName ?? "Model";
            set
            {
                var db = Db;
                var l = db.Layouts().FirstOrDefault(x => string.Equals(x.LayoutName, value, StringComparison.OrdinalIgnoreCase))
                        ?? throw new Runtime.Exception(ErrorStatus.KeyNotFound, value);
                db.Header.CurrentLayout = l.ObjectId;
                db.TileMode = l.ModelType;
                db.Header.CurrentLayout = l.ObjectId;
            }
        }
        public int LayoutCount => Db.Layouts().Count();
        public bool LayoutExists(string name) => Db.Layouts().Any(x => string.Equals(x.LayoutName, name, StringComparison.OrdinalIgnoreCase));
        public ObjectId GetLayoutId(string name) => Db.Layouts().FirstOrDefault(x => string.Equals(x.LayoutName, name, StringComparison.OrdinalIgnoreCase))?.ObjectId ?? ObjectId.Null;
        public void SetCurrentLayoutId(ObjectId id) => CurrentLayout = Db.Get<Layout>(id).LayoutName;
        public ObjectId CreateLayout(string name)
        {
            var db = Db;
            var btr = new BlockTableRecord { Name = BlockTableRecord.PaperSpace + db.Layouts().Count() };
            db.Blocks.Add(btr);
            var l = new Layout(false) { LayoutName = name, TabOrder = db.Layouts().Count() };
            db.Get<DBDictionary>(db.LayoutDictionaryId).SetAt(name, l);
            l.blockId = btr.ObjectId; btr.layoutId = l.ObjectId;
            return l.ObjectId;
        }
    }

    public class TableStyle : DBObject
    {
        internal string name = "Standard", description = "";
        internal double horzCellMargin = 1.5, vertCellMargin = 1.5;
        internal ObjectId textStyle;
        internal double textHeight = 4.5;
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
        public double HorizontalCellMargin { get => horzCellMargin; set => horzCellMargin = value; }
        public double VerticalCellMargin { get => vertCellMargin; set => vertCellMargin = value; }
        /// <summary>
        /// The row-type mask is ignored, so one text style serves every row type. The same holds
        /// for the text height below. The public class keeps these values for each row type.
        /// </summary>
        public void SetTextStyle(ObjectId id, int rowTypes) => textStyle = id;
        public ObjectId TextStyle(RowType rowType) => textStyle;
        public void SetTextHeight(double h, int rowTypes) => textHeight = h;
        public double TextHeight(RowType rowType) => textHeight;
        /// <summary>
        /// The body is empty, so alignment is never stored, and no method here reads it back. The
        /// public class keeps a cell alignment for each row type.
        /// </summary>
        public void SetAlignment(CellAlignment a, int rowTypes) { }
        public ObjectId PostTableStyleToDatabase(Database db, string name)
        {
            this.name = name;
            return db.Get<DBDictionary>(db.TableStyleDictionaryId).SetAt(name, this);
        }
    }
}
