// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices symbol tables (block, layer, text style, dim style,
// linetype, regapp, view, UCS, viewport) and their records; names are looked up case-insensitively.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        internal List<ObjectId> records = new List<ObjectId>();

        IEnumerable<SymbolTableRecord> Live => records.Select(r => r.Stub?.Object as SymbolTableRecord).Where(r => r != null && !r.IsErased);
        internal ObjectId IdOf(string name) => Live.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase))?.ObjectId ?? ObjectId.Null;

        public bool Has(string key) => !IdOf(key).IsNull;
        public bool Has(ObjectId id) => records.Contains(id) && !id.IsErased;
        public ObjectId this[string key]
        {
            get { var id = IdOf(key); if (id.IsNull) throw new Runtime.Exception(ErrorStatus.KeyNotFound, key); return id; }
        }
        /// <summary>
        /// The record is added without checking that the table is open for write, which ZwCAD
        /// requires.
        /// </summary>
        public ObjectId Add(SymbolTableRecord record)
        {
            if (string.IsNullOrEmpty(record.Name)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "a record needs a name");
            if (Has(record.Name)) throw new Runtime.Exception(ErrorStatus.DuplicateKey, record.Name);
            var db = Database ?? throw new Runtime.Exception(ErrorStatus.NotInDatabase);
            db.TransactionManager.TopTransaction?.Touch(this);
            var id = record.Stub != null ? record.ObjectId : db.AddObject(record, ObjectId);
            record.ownerId = ObjectId;
            records.Add(id);
            return id;
        }
        /// <summary>
        /// This returns the same table, so enumerating it still skips erased records, whereas
        /// ZwCAD's view includes them.
        /// </summary>
        public SymbolTable IncludingErased => this;
        public IEnumerator<ObjectId> GetEnumerator() => Live.Select(r => r.ObjectId).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        internal override IEnumerable<ObjectId> OwnedIds() => records;
    }

    public abstract class SymbolTableRecord : DBObject
    {
        internal string name;
        public string Name { get => name; set => name = value; }
        public bool IsDependent => name != null && name.Contains("|");
        /// <summary>
        /// This is fixed at true, even for dependent names that contain a pipe, whereas ZwCAD
        /// reports whether the xref behind the record resolved.
        /// </summary>
        public bool IsResolved => true;
    }

    public sealed class BlockTable : SymbolTable { }
    public sealed class LayerTable : SymbolTable { }
    public sealed class TextStyleTable : SymbolTable { }
    public sealed class DimStyleTable : SymbolTable { }
    public sealed class LinetypeTable : SymbolTable { }
    public sealed class RegAppTable : SymbolTable { }
    public sealed class ViewTable : SymbolTable { }
    public sealed class UcsTable : SymbolTable { }
    public sealed class ViewportTable : SymbolTable { }

    public sealed class LayerTableRecord : SymbolTableRecord
    {
        internal short colorIndex = 7;
        internal bool off, frozen, locked, plottable = true;
        internal string linetype = "Continuous", description = "";
        internal LineWeight lineWeight = LineWeight.ByLineWeightDefault;
        /// <summary>
        /// The setter keeps only the ColorIndex, so a true color or color-book color reads back as
        /// a ByAci color built from that index, whereas ZwCAD keeps the color as it was set.
        /// </summary>
        public Color Color { get => Color.FromColorIndex(Colors.ColorMethod.ByAci, colorIndex); set => colorIndex = value.ColorIndex; }
        public bool IsOff { get => off; set => off = value; }
        public bool IsFrozen { get => frozen; set => frozen = value; }
        public bool IsLocked { get => locked; set => locked = value; }
        public bool IsPlottable { get => plottable; set => plottable = value; }
        public bool IsHidden { get; set; }
        public string Description { get => description; set => description = value; }
        public LineWeight LineWeight { get => lineWeight; set => lineWeight = value; }
        public ObjectId LinetypeObjectId
        {
            get { var db = Database; return db == null ? ObjectId.Null : db.Table<LinetypeTable>(db.LinetypeTableId).IdOf(linetype); }
            set { if (value.Stub?.Object is LinetypeTableRecord l) linetype = l.Name; }
        }
    }

    public sealed class TextStyleTableRecord : SymbolTableRecord
    {
        internal string fileName = "", bigFontFileName = "", typeface = "";
        internal double textSize, xScale = 1, obliquingAngle, priorSize = 2.5;
        internal int flagBits;
        internal bool vertical, annotative;
        public string FileName { get => fileName; set => fileName = value; }
        public string BigFontFileName { get => bigFontFileName; set => bigFontFileName = value; }
        public double TextSize { get => textSize; set => textSize = value; }
        public double XScale { get => xScale; set => xScale = value; }
        public double ObliquingAngle { get => obliquingAngle; set => obliquingAngle = value; }
        public double PriorSize { get => priorSize; set => priorSize = value; }
        public byte FlagBits { get => (byte)flagBits; set => flagBits = value; }
        public bool IsVertical { get => vertical; set => vertical = value; }
        /// <summary>
        /// This is fixed at false, whereas ZwCAD gives true for a style that holds shapes.
        /// </summary>
        public bool IsShapeFile => false;
        public AnnotativeStates Annotative { get => annotative ? AnnotativeStates.True : AnnotativeStates.False; set => annotative = value == AnnotativeStates.True; }
        /// <summary>
        /// The getter always reports bold and italic off, with charset and pitch at 0, and the
        /// setter keeps only the typeface, whereas ZwCAD stores all five.
        /// </summary>
        public GraphicsInterface.FontDescriptor Font
        {
            get => new GraphicsInterface.FontDescriptor(typeface, false, false, 0, 0);
            set => typeface = value.TypeFace;
        }
    }

    public sealed class LinetypeTableRecord : SymbolTableRecord
    {
        internal string asciiDescription = "";
        internal List<double> dashes = new List<double>();
        public string AsciiDescription { get => asciiDescription; set => asciiDescription = value; }
        public string Comments { get => asciiDescription; set => asciiDescription = value; }
        public int NumDashes { get => dashes.Count; set { while (dashes.Count < value) dashes.Add(0); if (dashes.Count > value) dashes.RemoveRange(value, dashes.Count - value); } }
        public double DashLengthAt(int i) => dashes[i];
        public void SetDashLengthAt(int i, double v) => dashes[i] = v;
        /// <summary>
        /// The getter sums the absolute dash lengths and the setter drops its value, whereas ZwCAD
        /// stores the pattern length as it was set.
        /// </summary>
        public double PatternLength { get => dashes.Sum(Math.Abs); set { } }
    }

    public sealed class RegAppTableRecord : SymbolTableRecord { }

    public abstract class AbstractViewTableRecord : SymbolTableRecord
    {
        internal Point2d centerPoint;
        internal double height = 300, width = 400, viewTwist;
        internal Point3d target;
        internal Vector3d viewDirection = Vector3d.ZAxis;
        public Point2d CenterPoint { get => centerPoint; set => centerPoint = value; }
        public double Height { get => height; set => height = value; }
        public double Width { get => width; set => width = value; }
        public Point3d Target { get => target; set => target = value; }
        public Vector3d ViewDirection { get => viewDirection; set => viewDirection = value; }
        public double ViewTwist { get => viewTwist; set => viewTwist = value; }
    }
    public sealed class ViewTableRecord : AbstractViewTableRecord { }
    public sealed class ViewportTableRecord : AbstractViewTableRecord { }

    public sealed class UcsTableRecord : SymbolTableRecord
    {
        internal Point3d origin;
        internal Vector3d xAxis = Vector3d.XAxis, yAxis = Vector3d.YAxis;
        public Point3d Origin { get => origin; set => origin = value; }
        public Vector3d XAxis { get => xAxis; set => xAxis = value; }
        public Vector3d YAxis { get => yAxis; set => yAxis = value; }
    }

    /// <summary>Dimension style; each Dim* value is kept by name, unset ones read as the defaults.</summary>
    public sealed class DimStyleTableRecord : SymbolTableRecord
    {
        internal Dictionary<string, object> vars = new Dictionary<string, object>();
        internal bool hasSaveVersionOverride, annotative;

        T G<T>(string n, T def)
        {
            if (!vars.TryGetValue(n, out var v) || v == null) return def;
            if (typeof(T) == typeof(char)) return (T)(object)(v.ToString().Length > 0 ? v.ToString()[0] : '.');
            if (typeof(T) == typeof(Color)) return (T)(object)Color.FromColorIndex(Colors.ColorMethod.ByAci, Convert.ToInt16(v));
            if (typeof(T) == typeof(ObjectId) || v is T) return (T)v;
            return (T)Convert.ChangeType(v, typeof(T));
        }
        /// <summary>
        /// A color is stored as its ACI index, so a true color set on a Dimclr property reads back
        /// as a ByAci color, whereas ZwCAD keeps it as it was set.
        /// </summary>
        void S(string n, object v)
        {
            if (v is char c) v = c.ToString();
            else if (v is Color col) v = col.ColorIndex;
            vars[n] = v;
        }

        public bool HasSaveVersionOverride { get => hasSaveVersionOverride; set => hasSaveVersionOverride = value; }
        public AnnotativeStates Annotative { get => annotative ? AnnotativeStates.True : AnnotativeStates.False; set => annotative = value == AnnotativeStates.True; }
        public int Dimadec { get => G(nameof(Dimadec), 0); set => S(nameof(Dimadec), value); }
        public bool Dimalt { get => G(nameof(Dimalt), false); set => S(nameof(Dimalt), value); }
        public int Dimaltd { get => G(nameof(Dimaltd), 2); set => S(nameof(Dimaltd), value); }
        public double Dimaltf { get => G(nameof(Dimaltf), 25.4); set => S(nameof(Dimaltf), value); }
        public double Dimaltrnd { get => G(nameof(Dimaltrnd), 0.0); set => S(nameof(Dimaltrnd), value); }
        public int Dimalttd { get => G(nameof(Dimalttd), 2); set => S(nameof(Dimalttd), value); }
        public int Dimalttz { get => G(nameof(Dimalttz), 0); set => S(nameof(Dimalttz), value); }
        public int Dimaltu { get => G(nameof(Dimaltu), 2); set => S(nameof(Dimaltu), value); }
        public int Dimaltz { get => G(nameof(Dimaltz), 0); set => S(nameof(Dimaltz), value); }
        public string Dimapost { get => G(nameof(Dimapost), ""); set => S(nameof(Dimapost), value); }
        public int Dimarcsym { get => G(nameof(Dimarcsym), 0); set => S(nameof(Dimarcsym), value); }
        public double Dimasz { get => G(nameof(Dimasz), 2.5); set => S(nameof(Dimasz), value); }
        public int Dimatfit { get => G(nameof(Dimatfit), 3); set => S(nameof(Dimatfit), value); }
        public int Dimaunit { get => G(nameof(Dimaunit), 0); set => S(nameof(Dimaunit), value); }
        public int Dimazin { get => G(nameof(Dimazin), 0); set => S(nameof(Dimazin), value); }
        public ObjectId Dimblk { get => G(nameof(Dimblk), ObjectId.Null); set => S(nameof(Dimblk), value); }
        public ObjectId Dimblk1 { get => G(nameof(Dimblk1), ObjectId.Null); set => S(nameof(Dimblk1), value); }
        public ObjectId Dimblk2 { get => G(nameof(Dimblk2), ObjectId.Null); set => S(nameof(Dimblk2), value); }
        public double Dimcen { get => G(nameof(Dimcen), 2.5); set => S(nameof(Dimcen), value); }
        public Color Dimclrd { get => G(nameof(Dimclrd), Color.FromColorIndex(Colors.ColorMethod.ByBlock, 0)); set => S(nameof(Dimclrd), value); }
        public Color Dimclre { get => G(nameof(Dimclre), Color.FromColorIndex(Colors.ColorMethod.ByBlock, 0)); set => S(nameof(Dimclre), value); }
        public Color Dimclrt { get => G(nameof(Dimclrt), Color.FromColorIndex(Colors.ColorMethod.ByBlock, 0)); set => S(nameof(Dimclrt), value); }
        public int Dimdec { get => G(nameof(Dimdec), 4); set => S(nameof(Dimdec), value); }
        public double Dimdle { get => G(nameof(Dimdle), 0.0); set => S(nameof(Dimdle), value); }
        public double Dimdli { get => G(nameof(Dimdli), 3.75); set => S(nameof(Dimdli), value); }
        public char Dimdsep { get => G(nameof(Dimdsep), '.'); set => S(nameof(Dimdsep), value); }
        public double Dimexe { get => G(nameof(Dimexe), 1.25); set => S(nameof(Dimexe), value); }
        public double Dimexo { get => G(nameof(Dimexo), 0.625); set => S(nameof(Dimexo), value); }
        public int Dimfrac { get => G(nameof(Dimfrac), 0); set => S(nameof(Dimfrac), value); }
        public double Dimfxlen { get => G(nameof(Dimfxlen), 1.0); set => S(nameof(Dimfxlen), value); }
        public bool DimfxlenOn { get => G(nameof(DimfxlenOn), false); set => S(nameof(DimfxlenOn), value); }
        public double Dimgap { get => G(nameof(Dimgap), 0.625); set => S(nameof(Dimgap), value); }
        public double Dimjogang { get => G(nameof(Dimjogang), Math.PI / 4); set => S(nameof(Dimjogang), value); }
        public int Dimjust { get => G(nameof(Dimjust), 0); set => S(nameof(Dimjust), value); }
        public ObjectId Dimldrblk { get => G(nameof(Dimldrblk), ObjectId.Null); set => S(nameof(Dimldrblk), value); }
        public double Dimlfac { get => G(nameof(Dimlfac), 1.0); set => S(nameof(Dimlfac), value); }
        public bool Dimlim { get => G(nameof(Dimlim), false); set => S(nameof(Dimlim), value); }
        public ObjectId Dimltex1 { get => G(nameof(Dimltex1), ObjectId.Null); set => S(nameof(Dimltex1), value); }
        public ObjectId Dimltex2 { get => G(nameof(Dimltex2), ObjectId.Null); set => S(nameof(Dimltex2), value); }
        public ObjectId Dimltype { get => G(nameof(Dimltype), ObjectId.Null); set => S(nameof(Dimltype), value); }
        public int Dimlunit { get => G(nameof(Dimlunit), 2); set => S(nameof(Dimlunit), value); }
        public string Dimpost { get => G(nameof(Dimpost), ""); set => S(nameof(Dimpost), value); }
        public double Dimrnd { get => G(nameof(Dimrnd), 0.0); set => S(nameof(Dimrnd), value); }
        public bool Dimsah { get => G(nameof(Dimsah), false); set => S(nameof(Dimsah), value); }
        public double Dimscale { get => G(nameof(Dimscale), 1.0); set => S(nameof(Dimscale), value); }
        public bool Dimsd1 { get => G(nameof(Dimsd1), false); set => S(nameof(Dimsd1), value); }
        public bool Dimsd2 { get => G(nameof(Dimsd2), false); set => S(nameof(Dimsd2), value); }
        public bool Dimse1 { get => G(nameof(Dimse1), false); set => S(nameof(Dimse1), value); }
        public bool Dimse2 { get => G(nameof(Dimse2), false); set => S(nameof(Dimse2), value); }
        public bool Dimsoxd { get => G(nameof(Dimsoxd), false); set => S(nameof(Dimsoxd), value); }
        public int Dimtad { get => G(nameof(Dimtad), 0); set => S(nameof(Dimtad), value); }
        public int Dimtdec { get => G(nameof(Dimtdec), 4); set => S(nameof(Dimtdec), value); }
        public double Dimtfac { get => G(nameof(Dimtfac), 1.0); set => S(nameof(Dimtfac), value); }
        public int Dimtfill { get => G(nameof(Dimtfill), 0); set => S(nameof(Dimtfill), value); }
        public bool Dimtih { get => G(nameof(Dimtih), true); set => S(nameof(Dimtih), value); }
        public bool Dimtix { get => G(nameof(Dimtix), false); set => S(nameof(Dimtix), value); }
        public double Dimtm { get => G(nameof(Dimtm), 0.0); set => S(nameof(Dimtm), value); }
        public int Dimtmove { get => G(nameof(Dimtmove), 0); set => S(nameof(Dimtmove), value); }
        public bool Dimtofl { get => G(nameof(Dimtofl), false); set => S(nameof(Dimtofl), value); }
        public bool Dimtoh { get => G(nameof(Dimtoh), true); set => S(nameof(Dimtoh), value); }
        public bool Dimtol { get => G(nameof(Dimtol), false); set => S(nameof(Dimtol), value); }
        public int Dimtolj { get => G(nameof(Dimtolj), 1); set => S(nameof(Dimtolj), value); }
        public double Dimtp { get => G(nameof(Dimtp), 0.0); set => S(nameof(Dimtp), value); }
        public double Dimtsz { get => G(nameof(Dimtsz), 0.0); set => S(nameof(Dimtsz), value); }
        public double Dimtvp { get => G(nameof(Dimtvp), 0.0); set => S(nameof(Dimtvp), value); }
        public ObjectId Dimtxsty { get => G(nameof(Dimtxsty), ObjectId.Null); set => S(nameof(Dimtxsty), value); }
        public double Dimtxt { get => G(nameof(Dimtxt), 2.5); set => S(nameof(Dimtxt), value); }
        public bool Dimtxtdirection { get => G(nameof(Dimtxtdirection), false); set => S(nameof(Dimtxtdirection), value); }
        public int Dimtzin { get => G(nameof(Dimtzin), 0); set => S(nameof(Dimtzin), value); }
        public bool Dimupt { get => G(nameof(Dimupt), false); set => S(nameof(Dimupt), value); }
        public int Dimzin { get => G(nameof(Dimzin), 8); set => S(nameof(Dimzin), value); }
    }
}
