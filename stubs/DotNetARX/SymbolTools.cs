// Stand-in for the DotNetARX helper library's LayerTools, TextStyleTools and TableTools, over the ZwCAD
// API: layers (add, colour, on/off, current, names), text styles (add, properties, current) and table styles.
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace DotNetARX
{
    public static partial class LayerTools
    {
        static ObjectId Find(ObjectId tableId, string name)
        {
            var t = (SymbolTable)tableId.GetObject(OpenMode.ForRead);
            return t.Has(name) ? t[name] : ObjectId.Null;
        }

        /// <summary>Adds the layer (with its description) unless it exists; its id either way, Null when the
        /// drawing refuses the name.</summary>
        public static ObjectId AddLayer(this Database db, string layerName, string description)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var id = Find(db.LayerTableId, layerName);
                if (id.IsNull)
                {
                    try
                    {
                        var ltr = new LayerTableRecord { Name = layerName, Description = description ?? "" };
                        var lt = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForWrite);
                        id = lt.Add(ltr);
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    catch (ZwSoft.ZwCAD.Runtime.Exception) { return ObjectId.Null; }
                }
                tr.Commit();
                return id;
            }
        }

        static bool Layer(Database db, string layerName, System.Action<LayerTableRecord> change)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var id = Find(db.LayerTableId, layerName);
                if (id.IsNull) return false;
                change((LayerTableRecord)tr.GetObject(id, OpenMode.ForWrite));
                tr.Commit();
                return true;
            }
        }

        public static bool SetLayerColor(this Database db, string layerName, short colorIndex)
            => Layer(db, layerName, l => l.Color = Color.FromColorIndex(ZwSoft.ZwCAD.Colors.ColorMethod.ByAci, colorIndex));
        public static bool SetLayerColor(this Database db, string layerName, Color color) => Layer(db, layerName, l => l.Color = color);

        /// <summary>Switches the layer off when it is on and on when it is off.</summary>
        public static bool ToggleOnOffLayer(this Database db, string layerName) => Layer(db, layerName, l => l.IsOff = !l.IsOff);
        public static bool ToggleOnOffLayer(this Database db, string layerName, bool on) => Layer(db, layerName, l => l.IsOff = !on);

        public static bool SetCurrentLayer(this Database db, string layerName)
        {
            var id = Find(db.LayerTableId, layerName);
            if (id.IsNull) return false;
            db.Clayer = id;
            return true;
        }

        public static List<string> GetAllLayerNames(this Database db)
            => ((LayerTable)db.LayerTableId.GetObject(OpenMode.ForRead)).Cast<ObjectId>().Select(id => ((LayerTableRecord)id.GetObject(OpenMode.ForRead)).Name).ToList();
    }

    public static partial class TextStyleTools
    {
        /// <summary>Adds the text style with its font files and width factor unless it exists; its id either way.</summary>
        public static ObjectId AddTextStyle(this Database db, string styleName, string fontFilename, string bigFontFilename = "", double xScale = 1)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var st = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
                if (st.Has(styleName)) { tr.Commit(); return st[styleName]; }
                var r = new TextStyleTableRecord { Name = styleName, FileName = fontFilename, BigFontFileName = bigFontFilename ?? "", XScale = xScale };
                st.UpgradeOpen();
                var id = st.Add(r);
                tr.AddNewlyCreatedDBObject(r, true);
                tr.Commit();
                return id;
            }
        }

        public static void SetTextStyleProp(this ObjectId styleId, double textSize, double xScale)
            => Style(styleId, s => { s.TextSize = textSize; s.XScale = xScale; });

        /// <summary>Sets height, width factor, obliquing angle, backwards / upside-down (flag bits 2 and 4),
        /// vertical and annotative; the stand-in keeps no paper orientation, so the last flag changes nothing.</summary>
        public static void SetTextStyleProp(this ObjectId styleId, double textSize, double xScale, double obliqueAngle, bool isBackward, bool isUpsideDown,
            bool isVertical, AnnotativeStates annotative = AnnotativeStates.False, bool isOrientationToLayout = false)
            => Style(styleId, s =>
            {
                s.TextSize = textSize; s.XScale = xScale; s.ObliquingAngle = obliqueAngle;
                s.FlagBits = (byte)((s.FlagBits & ~6) | (isBackward ? 2 : 0) | (isUpsideDown ? 4 : 0));
                s.IsVertical = isVertical; s.Annotative = annotative;
            });

        static void Style(ObjectId styleId, System.Action<TextStyleTableRecord> change)
        {
            using (var tr = styleId.Database.TransactionManager.StartTransaction())
            {
                change((TextStyleTableRecord)tr.GetObject(styleId, OpenMode.ForWrite));
                tr.Commit();
            }
        }

        public static bool SetCurrentTextStyle(this Database db, string styleName)
        {
            var st = (TextStyleTable)db.TextStyleTableId.GetObject(OpenMode.ForRead);
            if (!st.Has(styleName)) return false;
            db.Textstyle = st[styleName];
            return true;
        }
    }

    public static partial class TableTools
    {
        const int AllRows = (int)(RowType.DataRow | RowType.TitleRow | RowType.HeaderRow);

        /// <summary>Adds a table style: text style (by name), text height, cell alignment and cell margins for all
        /// rows. An existing style is kept as it is unless overwrite asks for the settings again.</summary>
        public static ObjectId AddTableStyle(this Database db, string styleName, string textStyle = "Standard", double textHeight = 4.5,
            CellAlignment alignment = CellAlignment.MiddleCenter, double margin = 1.5, bool overwrite = false)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var dict = (DBDictionary)tr.GetObject(db.TableStyleDictionaryId, OpenMode.ForRead);
                TableStyle ts;
                if (dict.Contains(styleName))
                {
                    if (!overwrite) { tr.Commit(); return dict.GetAt(styleName); }
                    ts = (TableStyle)tr.GetObject(dict.GetAt(styleName), OpenMode.ForWrite);
                }
                else ts = new TableStyle();
                var st = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
                ts.SetTextStyle(st.Has(textStyle) ? st[textStyle] : db.Textstyle, AllRows);
                ts.SetTextHeight(textHeight, AllRows);
                ts.SetAlignment(alignment, AllRows);
                ts.HorizontalCellMargin = margin;
                ts.VerticalCellMargin = margin;
                var id = ts.ObjectId;
                if (id.IsNull) { id = ts.PostTableStyleToDatabase(db, styleName); tr.AddNewlyCreatedDBObject(ts, true); }
                tr.Commit();
                return id;
            }
        }
    }
}
