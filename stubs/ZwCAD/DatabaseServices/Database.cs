// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices.Database and HostApplicationServices: an in-memory
// drawing (handles, symbol tables, named-objects dictionary, layouts, header values) that is read and
// written in the stand-in's text format in place of DWG.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>Header values of a drawing, filed with it.</summary>
    internal sealed class DbHeader
    {
        public ObjectId BlockTable, LayerTable, TextStyleTable, DimStyleTable, LinetypeTable, RegAppTable, ViewTable, UcsTable, ViewportTable;
        public ObjectId NamedObjects, Clayer, Textstyle, Dimstyle, Celtype, CurrentLayout;
        public UnitsValue Insunits = UnitsValue.Millimeters;
        public bool TileMode = true;
        public double Ltscale = 1, Textsize = 2.5, Dimscale = 1;
        public short Cecolor = 256;
        public Point3d Insbase;
    }

    public sealed partial class Database : DisposableWrapper
    {
        internal readonly Dictionary<long, IdStub> Stubs = new Dictionary<long, IdStub>();
        internal DbHeader Header = new DbHeader();
        long handseed = 1;
        internal bool Modified;

        public Database() : this(true, false) { }
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            if (buildDefaultDrawing) BuildDefault();
        }

        public TransactionManager TransactionManager { get; }
        public string Filename { get; private set; } = "";
        public string OriginalFileName => Filename;
        public bool NoDocument { get; }

        // ---- handles and ids ----
        internal IdStub StubFor(long handle)
        {
            if (!Stubs.TryGetValue(handle, out var s)) { s = new IdStub { Database = this, Handle = handle }; Stubs[handle] = s; }
            if (handle >= handseed) handseed = handle + 1;
            return s;
        }
        internal ObjectId IdFor(long handle) => new ObjectId(StubFor(handle));

        /// <summary>Gives the object a handle of this drawing and records it in the open transaction.</summary>
        internal ObjectId AddObject(DBObject o, ObjectId owner)
        {
            if (o.Stub != null) throw new Runtime.Exception(ErrorStatus.AlreadyInDb);
            var s = StubFor(handseed);
            s.Object = o; o.Stub = s; o.ownerId = owner;
            TransactionManager.TopTransaction?.Created(o);
            Modified = true;
            o.OnAdded();
            return new ObjectId(s);
        }
        internal void Adopt(DBObject o, long handle) { var s = StubFor(handle); s.Object = o; o.Stub = s; }

        /// <summary>Takes an object out of the drawing again (a rolled-back creation).</summary>
        internal void Unadd(DBObject o)
        {
            if (o.Stub == null) return;
            o.Stub.Object = null;
            o.Stub = null;
        }

        internal static ObjectId Id(IdStub s) => new ObjectId(s);
        internal T Get<T>(ObjectId id) where T : DBObject => id.Stub?.Object as T;

        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            if (Stubs.TryGetValue(objHandle.Value, out var s) && s.Object != null) return new ObjectId(s);
            if (createIfNotFound) return new ObjectId(StubFor(objHandle.Value));
            throw new Runtime.Exception(ErrorStatus.KeyNotFound, objHandle.ToString());
        }
        public bool TryGetObjectId(Handle h, out ObjectId id)
        {
            id = Stubs.TryGetValue(h.Value, out var s) && s.Object != null ? new ObjectId(s) : ObjectId.Null;
            return !id.IsNull;
        }
        public long Handseed => handseed;

        // ---- tables and dictionaries ----
        public ObjectId BlockTableId => Header.BlockTable;
        public ObjectId LayerTableId => Header.LayerTable;
        public ObjectId TextStyleTableId => Header.TextStyleTable;
        public ObjectId DimStyleTableId => Header.DimStyleTable;
        public ObjectId LinetypeTableId => Header.LinetypeTable;
        public ObjectId RegAppTableId => Header.RegAppTable;
        public ObjectId ViewTableId => Header.ViewTable;
        public ObjectId UcsTableId => Header.UcsTable;
        public ObjectId ViewportTableId => Header.ViewportTable;
        public ObjectId NamedObjectsDictionaryId => Header.NamedObjects;
        public ObjectId GroupDictionaryId => NodEntry("ACAD_GROUP");
        public ObjectId LayoutDictionaryId => NodEntry("ACAD_LAYOUT");
        public ObjectId TableStyleDictionaryId => NodEntry("ACAD_TABLESTYLE");
        public ObjectId MLeaderStyleDictionaryId => NodEntry("ACAD_MLEADERSTYLE");
        public ObjectId PlotSettingsDictionaryId => NodEntry("ACAD_PLOTSETTINGS");
        ObjectId NodEntry(string key) { var d = Get<DBDictionary>(Header.NamedObjects); return d != null && d.Contains(key) ? d.GetAt(key) : ObjectId.Null; }

        internal BlockTable Blocks => Get<BlockTable>(Header.BlockTable);
        internal T Table<T>(ObjectId id) where T : SymbolTable => Get<T>(id);
        public ObjectId ModelSpaceId => Blocks[BlockTableRecord.ModelSpace];
        public ObjectId PaperSpaceId => Blocks[BlockTableRecord.PaperSpace];

        public ObjectId LayerZero => Table<LayerTable>(LayerTableId)["0"];
        public ObjectId ContinuousLinetype => Table<LinetypeTable>(LinetypeTableId)["Continuous"];
        public ObjectId ByLayerLinetype => Table<LinetypeTable>(LinetypeTableId)["ByLayer"];
        public ObjectId ByBlockLinetype => Table<LinetypeTable>(LinetypeTableId)["ByBlock"];

        // ---- header values ----
        public ObjectId Clayer { get => Header.Clayer; set => Header.Clayer = value; }
        public ObjectId Textstyle { get => Header.Textstyle; set => Header.Textstyle = value; }
        public ObjectId Dimstyle { get => Header.Dimstyle; set => Header.Dimstyle = value; }
        public ObjectId Celtype { get => Header.Celtype; set => Header.Celtype = value; }
        public UnitsValue Insunits { get => Header.Insunits; set => Header.Insunits = value; }
        public double Ltscale { get => Header.Ltscale; set => Header.Ltscale = value; }
        public double Textsize { get => Header.Textsize; set => Header.Textsize = value; }
        public double Dimscale { get => Header.Dimscale; set => Header.Dimscale = value; }
        public Point3d Insbase { get => Header.Insbase; set => Header.Insbase = value; }
        /// <summary>
        /// Only the colour index is kept, and the getter always builds a ByAci colour from it. A
        /// true colour's RGB values are therefore not kept here, whereas the public class stores
        /// the full colour.
        /// </summary>
        public Colors.Color Cecolor { get => Colors.Color.FromColorIndex(Colors.ColorMethod.ByAci, Header.Cecolor); set => Header.Cecolor = value.ColorIndex; }
        bool inViewport;
        public bool TileMode
        {
            get => Header.TileMode;
            set
            {
                Header.TileMode = value; inViewport = false;
                if (value) Header.CurrentLayout = Get<BlockTableRecord>(ModelSpaceId).LayoutId;
                else if (Get<Layout>(Header.CurrentLayout)?.ModelType != false)
                    Header.CurrentLayout = Layouts().FirstOrDefault(l => !l.ModelType)?.ObjectId ?? Header.CurrentLayout;
            }
        }
        internal void SetViewportActive(bool active) { inViewport = active && !Header.TileMode; }

        /// <summary>Model space, or the block of the current layout when in paper space.</summary>
        public ObjectId CurrentSpaceId
        {
            get
            {
                if (Header.TileMode || inViewport) return ModelSpaceId;
                var l = Get<Layout>(Header.CurrentLayout);
                return l != null && !l.ModelType ? l.BlockTableRecordId : PaperSpaceId;
            }
        }

        internal IEnumerable<Layout> Layouts()
        {
            var d = Get<DBDictionary>(LayoutDictionaryId);
            if (d == null) yield break;
            foreach (var e in d) if (Get<Layout>(e.Value) is Layout l) yield return l;
        }

        void BuildDefault()
        {
            var nod = new DBDictionary();
            Header.NamedObjects = AddObject(nod, ObjectId.Null);
            Header.BlockTable = AddObject(new BlockTable(), ObjectId.Null);
            Header.LayerTable = AddObject(new LayerTable(), ObjectId.Null);
            Header.TextStyleTable = AddObject(new TextStyleTable(), ObjectId.Null);
            Header.DimStyleTable = AddObject(new DimStyleTable(), ObjectId.Null);
            Header.LinetypeTable = AddObject(new LinetypeTable(), ObjectId.Null);
            Header.RegAppTable = AddObject(new RegAppTable(), ObjectId.Null);
            Header.ViewTable = AddObject(new ViewTable(), ObjectId.Null);
            Header.UcsTable = AddObject(new UcsTable(), ObjectId.Null);
            Header.ViewportTable = AddObject(new ViewportTable(), ObjectId.Null);
            foreach (var k in new[] { "ACAD_GROUP", "ACAD_LAYOUT", "ACAD_TABLESTYLE", "ACAD_MLEADERSTYLE", "ACAD_PLOTSETTINGS" })
                nod.SetAt(k, new DBDictionary());

            Header.Clayer = Table<LayerTable>(LayerTableId).Add(new LayerTableRecord { Name = "0" });
            var lt = Table<LinetypeTable>(LinetypeTableId);
            lt.Add(new LinetypeTableRecord { Name = "ByBlock" });
            Header.Celtype = lt.Add(new LinetypeTableRecord { Name = "ByLayer" });
            lt.Add(new LinetypeTableRecord { Name = "Continuous", AsciiDescription = "Solid line" });
            Header.Textstyle = Table<TextStyleTable>(TextStyleTableId).Add(new TextStyleTableRecord { Name = "Standard", FileName = "txt" });
            Header.Dimstyle = Table<DimStyleTable>(DimStyleTableId).Add(new DimStyleTableRecord { Name = "Standard" });
            Table<RegAppTable>(RegAppTableId).Add(new RegAppTableRecord { Name = "ACAD" });
            Get<DBDictionary>(TableStyleDictionaryId).SetAt("Standard", new TableStyle());

            var bt = Blocks;
            var ms = new BlockTableRecord { Name = BlockTableRecord.ModelSpace };
            var ps = new BlockTableRecord { Name = BlockTableRecord.PaperSpace };
            bt.Add(ms); bt.Add(ps);
            var layouts = Get<DBDictionary>(LayoutDictionaryId);
            var model = new Layout(true) { LayoutName = "Model", TabOrder = 0 };
            layouts.SetAt("Model", model);
            var layout1 = new Layout(false) { LayoutName = "Layout1", TabOrder = 1 };
            layouts.SetAt("Layout1", layout1);
            model.blockId = ms.ObjectId; ms.layoutId = model.ObjectId;
            layout1.blockId = ps.ObjectId; ps.layoutId = layout1.ObjectId;
            Header.CurrentLayout = model.ObjectId;
            Modified = false;
        }

        // ---- files ----
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password) => ReadDwgFile(fileName);
        /// <summary>
        /// Both ReadDwgFile overloads ignore the open mode or sharing, the code-page conversion
        /// flag and the password, all of which the public class uses when opening a drawing.
        /// </summary>
        public void ReadDwgFile(string fileName, FileShare share, bool allowCPConversion, string password) => ReadDwgFile(fileName);
        /// <summary>The file as MONO_IOMAP opens it (a Windows path's backslashes as folders under the working folder):
        /// Mono's existence checks take the path literally.</summary>
        internal static string LocalPath(string fileName) => File.Exists(fileName) ? fileName : fileName.Replace('\\', '/');
        void ReadDwgFile(string fileName)
        {
            if (!File.Exists(LocalPath(fileName))) throw new Runtime.Exception(ErrorStatus.FileNotFound, fileName);
            if (Stubs.Count > 0) { Stubs.Clear(); Header = new DbHeader(); handseed = 1; }
            using (var r = new StreamReader(fileName, new UTF8Encoding(false))) Filer.Load(this, r, fileName);
            Filename = Path.GetFullPath(fileName);
            Modified = false;
        }
        /// <summary>
        /// The body is empty because ReadDwgFile has already read the whole file and closed its
        /// reader. In ZwCAD, as in AutoCAD, the file can stay open after ReadDwgFile until
        /// CloseInput reads in the remaining objects.
        /// </summary>
        public void CloseInput(bool closeFile) { }

        public void SaveAs(string fileName, DwgVersion version) => SaveAs(fileName, false, version, null);
        /// <summary>
        /// The target version, the back-up-and-rename flag and the security argument are all
        /// ignored here. The public class writes a DWG file of the given version and can keep a
        /// .bak copy.
        /// </summary>
        public void SaveAs(string fileName, bool bBakAndRename, DwgVersion version, object security)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!Directory.Exists(dir)) throw new Runtime.Exception(ErrorStatus.FilerError, dir);
            using (var w = new StreamWriter(fileName, false, new UTF8Encoding(false))) { w.NewLine = "\n"; Filer.Save(this, w); }
            Filename = Path.GetFullPath(fileName);
            Modified = false;
        }
        internal string SaveToString() { var sw = new StringWriter { NewLine = "\n" }; Filer.Save(this, sw); return sw.ToString(); }
        internal static Database LoadFromString(string text) { var db = new Database(false, true); Filer.Load(db, new StringReader(text), "memory"); return db; }

        /// <summary>DBMOD: 1 while the drawing has changes not yet saved.</summary>
        internal short Dbmod => (short)(Modified ? 1 : 0);
    }

    public static class HostApplicationServices
    {
        static Database working;
        public static Database WorkingDatabase
        {
            get => working ?? ApplicationServices.Application.DocumentManager.MdiActiveDocument?.Database;
            set => working = value;
        }
    }
}
