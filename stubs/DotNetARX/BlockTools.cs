// Stand-in for the DotNetARX helper library's BlockTools, over the ZwCAD API: block names (a dynamic
// reference answers with its definition's name), attributes (read, write, position, height, width,
// angle), dynamic properties, inserting references with their attributes, dragging one into place,
// copying a definition out of a drawing file, raster images, xclip and rectangular arrays.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace DotNetARX
{
    public static partial class BlockTools
    {
        // ---- names ----
        /// <summary>The definition's name; for a dynamic block the dynamic definition, not its anonymous copy.</summary>
        public static string GetBlockName(this BlockReference br)
        {
            if (br.IsDynamicBlock && !br.DynamicBlockTableRecord.IsNull)
                return ((BlockTableRecord)br.DynamicBlockTableRecord.GetObject(OpenMode.ForRead)).Name;
            return br.Name;
        }

        /// <summary>The block name of a reference; "" for any other object.</summary>
        public static string GetBlockName(this ObjectId id)
            => !id.IsNull && !id.IsErased && id.GetObject(OpenMode.ForRead) is BlockReference br ? br.GetBlockName() : "";

        // ---- attributes ----
        static IEnumerable<AttributeReference> Attributes(BlockReference br)
        {
            foreach (ObjectId id in br.AttributeCollection)
                if (!id.IsErased && id.GetObject(OpenMode.ForRead) is AttributeReference a) yield return a;
        }
        static AttributeReference Attribute(BlockReference br, string tag)
            => Attributes(br).FirstOrDefault(a => string.Equals(a.Tag, tag, StringComparison.OrdinalIgnoreCase));
        static AttributeReference Attribute(ObjectId blockRefId, string tag)
            => blockRefId.GetObject(OpenMode.ForRead) is BlockReference br ? Attribute(br, tag) : null;

        /// <summary>The text of the attribute with this tag; "" when there is none.</summary>
        public static string GetAttributeInBlockReference(this ObjectId blockRefId, string tag) => Attribute(blockRefId, tag)?.TextString ?? "";
        public static string GetAttributeInBlockReference(this BlockReference br, string tag) => Attribute(br, tag)?.TextString ?? "";

        /// <summary>Tag → text of every attribute of the reference (the first of a repeated tag).</summary>
        public static Dictionary<string, string> GetAttributesInBlockReference(this ObjectId blockRefId)
        {
            var r = new Dictionary<string, string>();
            if (blockRefId.GetObject(OpenMode.ForRead) is BlockReference br)
                foreach (var a in Attributes(br))
                    if (!r.ContainsKey(a.Tag)) r.Add(a.Tag, a.TextString);
            return r;
        }

        /// <summary>The attribute's text as shown (the stand-in keeps no fields, so the text itself).</summary>
        public static string GetAttField(this ObjectId blockRefId, string tag) => blockRefId.GetAttributeInBlockReference(tag);
        public static string GetAttField(this BlockReference br, string tag) => br.GetAttributeInBlockReference(tag);

        /// <summary>Reads through the given drawing's own transactions, so it also serves side databases.</summary>
        public static string GetAttValue(this Database db, BlockReference br, string tag)
        {
            foreach (ObjectId id in br.AttributeCollection)
                if (db.TransactionManager.GetObject(id, OpenMode.ForRead) is AttributeReference a && !a.IsErased
                    && string.Equals(a.Tag, tag, StringComparison.OrdinalIgnoreCase)) return a.TextString;
            return "";
        }

        /// <summary>Tag → default text of the definition's attribute definitions (constant ones only when asked).</summary>
        public static Dictionary<string, string> GetAttributesInBlock(this Database db, string blockName, bool includeConstant)
        {
            var r = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            if (!bt.Has(blockName)) return r;
            foreach (ObjectId id in (BlockTableRecord)bt[blockName].GetObject(OpenMode.ForRead))
                if (id.GetObject(OpenMode.ForRead) is AttributeDefinition ad && (includeConstant || !ad.Constant) && !r.ContainsKey(ad.Tag))
                    r.Add(ad.Tag, ad.TextString);
            return r;
        }

        /// <summary>The attribute's insertion point (its alignment point when justified); throws when the tag is absent.</summary>
        public static Point3d GetAttributePositionInBlockReference(this ObjectId blockRefId, string tag)
        {
            var a = Attribute(blockRefId, tag) ?? throw new ArgumentException("no attribute " + tag, nameof(tag));
            return a.IsDefaultAlignment ? a.Position : a.AlignmentPoint;
        }

        public static double GetAttributeHeight(this ObjectId blockRefId, string tag) => Attribute(blockRefId, tag)?.Height ?? 0;

        /// <summary>Width of the attribute's text in the block's own units, measured along the text, so the
        /// value fits a length parameter of the block at any insertion scale or rotation, in either space.</summary>
        public static double GetAttTextWidth(this ObjectId blockRefId, string tag, bool inPaperSpace = false)
        {
            var br = (BlockReference)blockRefId.GetObject(OpenMode.ForRead);
            var a = Attribute(br, tag);
            if (a == null || a.TextString.Length == 0) return 0;
            var toBlock = br.BlockTransform.Inverse();
            var flat = a.GetTransformedCopy(toBlock);
            var along = Matrix3d.Rotation(-((DBText)flat).Rotation, Vector3d.ZAxis, Point3d.Origin);
            var ext = flat.GetTransformedCopy(along).GeometricExtents;
            return ext.MaxPoint.X - ext.MinPoint.X;
        }

        public static void AttributeWidthFactor(this ObjectId blockRefId, string tag, double widthFactor)
        {
            using (var tr = blockRefId.Database.TransactionManager.StartTransaction())
            {
                var a = Attribute(blockRefId, tag);
                if (a != null) { a.UpgradeOpen(); a.WidthFactor = widthFactor; }
                tr.Commit();
            }
        }

        public static void UpdateAttributesInBlock(this ObjectId blockRefId, string tag, string value)
            => blockRefId.UpdateAttributesInBlock(new Dictionary<string, string> { { tag, value } });

        /// <summary>Writes the text of each attribute whose tag is a key; other keys are passed over.</summary>
        public static void UpdateAttributesInBlock(this ObjectId blockRefId, Dictionary<string, string> attNameValues)
        {
            using (var tr = blockRefId.Database.TransactionManager.StartTransaction())
            {
                var values = new Dictionary<string, string>(attNameValues, StringComparer.OrdinalIgnoreCase);
                foreach (var a in Attributes((BlockReference)blockRefId.GetObject(OpenMode.ForRead)))
                    if (values.TryGetValue(a.Tag, out var v)) { a.UpgradeOpen(); a.TextString = v ?? ""; }
                tr.Commit();
            }
        }

        /// <summary>Keeps each value as xdata (under its tag) on the attribute of that tag.</summary>
        public static void UpdateAttXdataInBlock(this ObjectId blockRefId, Dictionary<string, string> attNameValues)
        {
            using (var tr = blockRefId.Database.TransactionManager.StartTransaction())
            {
                var values = new Dictionary<string, string>(attNameValues, StringComparer.OrdinalIgnoreCase);
                foreach (var a in Attributes((BlockReference)blockRefId.GetObject(OpenMode.ForRead)).ToList())
                    if (values.TryGetValue(a.Tag, out var v)) a.ObjectId.AddXData(a.Tag, v);
                tr.Commit();
            }
        }

        /// <summary>Turns every attribute (or those with the given tags) to the angle.</summary>
        public static void SetAttributeAngle(this ObjectId blockRefId, double angle, IEnumerable<string> tags = null)
        {
            var only = tags == null ? null : new HashSet<string>(tags, StringComparer.OrdinalIgnoreCase);
            using (var tr = blockRefId.Database.TransactionManager.StartTransaction())
            {
                foreach (var a in Attributes((BlockReference)blockRefId.GetObject(OpenMode.ForRead)))
                    if (only == null || only.Contains(a.Tag)) { a.UpgradeOpen(); a.Rotation = angle; }
                tr.Commit();
            }
        }

        // ---- dynamic properties ----
        static DynamicBlockReferenceProperty DynProperty(ObjectId blockRefId, string name)
        {
            if (!(blockRefId.GetObject(OpenMode.ForRead) is BlockReference br) || !br.IsDynamicBlock) return null;
            return br.DynamicBlockReferencePropertyCollection.Cast<DynamicBlockReferenceProperty>().FirstOrDefault(p => p.PropertyName == name);
        }

        /// <summary>The property's value as text; null when the reference has no such property.</summary>
        public static string GetDynBlockValue(this ObjectId blockRefId, string propName) => DynProperty(blockRefId, propName)?.Value?.ToString();

        /// <summary>Sets the property when the reference has it (the value is converted to the property's type).</summary>
        public static void SetDynBlockValue(this ObjectId blockRefId, string propName, object value)
        {
            using (var tr = blockRefId.Database.TransactionManager.StartTransaction())
            {
                var p = DynProperty(blockRefId, propName);
                if (p != null && !p.ReadOnly) { blockRefId.GetObject(OpenMode.ForWrite); p.Value = value; }
                tr.Commit();
            }
        }

        public static void SetDynBlockValues(this ObjectId blockRefId, Dictionary<string, object> propValues)
        {
            foreach (var kv in propValues) blockRefId.SetDynBlockValue(kv.Key, kv.Value);
        }

        /// <summary>Property name → [default value, description, allowed values...] of a dynamic definition;
        /// properties hidden from the user only when asked.</summary>
        public static SortedDictionary<string, List<string>> GetDynPropsInBlock(this Database db, string blockName, bool includeHidden)
        {
            var r = new SortedDictionary<string, List<string>>();
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            if (!bt.Has(blockName)) return r;
            // A reference that is never added reads the definition's properties at their defaults.
            using (var probe = new BlockReference(Point3d.Origin, bt[blockName]))
                foreach (DynamicBlockReferenceProperty p in probe.DynamicBlockReferencePropertyCollection)
                    if ((includeHidden || p.Show) && !r.ContainsKey(p.PropertyName))
                        r.Add(p.PropertyName, new[] { p.Value?.ToString() ?? "", p.Description }.Concat(p.GetAllowedValues().Select(v => v?.ToString() ?? "")).ToList());
            return r;
        }

        // ---- inserting ----
        static BlockReference NewReference(ObjectId btrId, string layer, Point3d position, Scale3d scale, double rotation)
            => new BlockReference(position, btrId) { Layer = layer, ScaleFactors = scale, Rotation = rotation };

        /// <summary>Appends the reference to the space and gives it the definition's attributes, with the
        /// given texts where a tag is named.</summary>
        static ObjectId Append(ObjectId spaceId, BlockReference br, Dictionary<string, string> atts, ObjectEventHandler handler)
        {
            var db = spaceId.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(spaceId, OpenMode.ForWrite);
                var id = space.AppendEntity(br);
                tr.AddNewlyCreatedDBObject(br, true);
                var values = atts == null ? null : new Dictionary<string, string>(atts, StringComparer.OrdinalIgnoreCase);
                var def = (BlockTableRecord)tr.GetObject(br.BlockTableRecord, OpenMode.ForRead);
                if (def.HasAttributeDefinitions)
                    foreach (ObjectId eid in def)
                        if (tr.GetObject(eid, OpenMode.ForRead) is AttributeDefinition ad && !ad.Constant)
                        {
                            var ar = new AttributeReference();
                            ar.SetAttributeFromBlock(ad, br.BlockTransform);
                            if (values != null && values.TryGetValue(ad.Tag, out var v)) ar.TextString = v ?? "";
                            br.AttributeCollection.AppendAttribute(ar);
                            tr.AddNewlyCreatedDBObject(ar, true);
                        }
                handler?.Invoke(db, new ObjectEventArgs(br));
                tr.Commit();
                return id;
            }
        }

        static ObjectId DefinitionId(Database db, string blockName)
        {
            var bt = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);
            return bt.Has(blockName) ? bt[blockName] : ObjectId.Null;
        }

        /// <summary>Inserts a reference of a block already defined in the drawing; Null when it is not.</summary>
        public static ObjectId InsertBlockReference(this ObjectId spaceId, string layer, string blockName, Point3d position, Scale3d scale, double rotateAngle,
            Dictionary<string, string> attNameValues, ObjectEventHandler handler)
        {
            var btrId = DefinitionId(spaceId.Database, blockName);
            return btrId.IsNull ? ObjectId.Null : Append(spaceId, NewReference(btrId, layer, position, scale, rotateAngle), attNameValues, handler);
        }
        public static ObjectId InsertBlockReference(this ObjectId spaceId, string layer, string blockName, Point3d position, Scale3d scale, double rotateAngle)
            => spaceId.InsertBlockReference(layer, blockName, position, scale, rotateAngle, null, null);
        public static ObjectId InsertBlockReference(this ObjectId spaceId, string layer, string blockName, Point3d position, Scale3d scale, double rotateAngle, Dictionary<string, string> attNameValues)
            => spaceId.InsertBlockReference(layer, blockName, position, scale, rotateAngle, attNameValues, null);
        public static ObjectId InsertBlockReference(this ObjectId spaceId, string layer, string blockName, Point3d position, Scale3d scale, double rotateAngle, ObjectEventHandler handler)
            => spaceId.InsertBlockReference(layer, blockName, position, scale, rotateAngle, null, handler);

        /// <summary>Lets the user drag a reference to its place (the picked point is in the UCS); Null when
        /// the block is missing or the user cancels.</summary>
        public static ObjectId JigBlockReference(this ObjectId spaceId, string layer, string blockName, Scale3d scale, double rotateAngle,
            Dictionary<string, string> attNameValues, int colorIndex, ObjectEventHandler handler)
        {
            var btrId = DefinitionId(spaceId.Database, blockName);
            if (btrId.IsNull) return ObjectId.Null;
            var br = NewReference(btrId, layer, Point3d.Origin, scale, rotateAngle);
            br.ColorIndex = colorIndex;
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            var jig = new PointJig(br, "\n指定插入点", ed.CurrentUserCoordinateSystem, (e, p) => ((BlockReference)e).Position = p);
            if (ed.Drag(jig).Status != PromptStatus.OK) { br.Dispose(); return ObjectId.Null; }
            return Append(spaceId, br, attNameValues, handler);
        }

        /// <summary>A new definition holding the entities; the existing one when the name is taken.</summary>
        public static ObjectId AddBlockTableRecord(this Database db, string blockName, Entity[] ents)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                if (bt.Has(blockName)) { tr.Commit(); return bt[blockName]; }
                var btr = new BlockTableRecord { Name = blockName };
                bt.UpgradeOpen();
                var id = bt.Add(btr);
                tr.AddNewlyCreatedDBObject(btr, true);
                foreach (var e in ents) { btr.AppendEntity(e); tr.AddNewlyCreatedDBObject(e, true); }
                tr.Commit();
                return id;
            }
        }

        /// <summary>Copies one block definition out of a drawing file; false when the file or the block is missing.</summary>
        public static bool ImportBlockFromDwg(this Database db, string sourceFileName, string blockName, DuplicateRecordCloning cloning)
        {
            try
            {
                using (var source = new Database(false, true))
                {
                    source.ReadDwgFile(sourceFileName, FileShare.Read, true, null);
                    var id = DefinitionId(source, blockName);
                    if (id.IsNull) return false;
                    using (var tr = db.TransactionManager.StartTransaction())
                    {
                        db.WblockCloneObjects(new ObjectIdCollection { id }, db.BlockTableId, new IdMapping(), cloning, false);
                        tr.Commit();
                    }
                    return true;
                }
            }
            catch (ZwSoft.ZwCAD.Runtime.Exception) { return false; }
        }

        /// <summary>Layer name → layer colour for the layers the block's references sit on in a drawing file.</summary>
        public static Dictionary<string, Color> GetBlockReferenceLayerNameColor(string sourceFileName, string blockName)
        {
            var r = new Dictionary<string, Color>();
            using (var source = new Database(false, true))
            {
                source.ReadDwgFile(sourceFileName, FileShare.Read, true, null);
                using (var tr = source.TransactionManager.StartTransaction())
                {
                    var id = DefinitionId(source, blockName);
                    if (id.IsNull) return r;
                    var layers = (LayerTable)tr.GetObject(source.LayerTableId, OpenMode.ForRead);
                    foreach (ObjectId rid in ((BlockTableRecord)tr.GetObject(id, OpenMode.ForRead)).GetBlockReferenceIds(true, false))
                    {
                        var layer = ((Entity)tr.GetObject(rid, OpenMode.ForRead)).Layer;
                        if (!r.ContainsKey(layer) && layers.Has(layer)) r.Add(layer, ((LayerTableRecord)tr.GetObject(layers[layer], OpenMode.ForRead)).Color);
                    }
                    tr.Commit();
                }
            }
            return r;
        }

        /// <summary>Copies the reference into a grid of rows (rowOffset apart along Y) and columns (columnOffset
        /// apart along X); the ids come row by row and start with the reference itself.</summary>
        public static ObjectIdCollection ArrayRectang(this ObjectId entId, int numRows, int numCols, double rowOffset, double columnOffset)
        {
            var r = new ObjectIdCollection();
            var ent = (Entity)entId.GetObject(OpenMode.ForRead);
            for (int i = 0; i < numRows; i++)
                for (int j = 0; j < numCols; j++)
                {
                    if (i == 0 && j == 0) { r.Add(entId); continue; }
                    var to = Point3d.Origin + new Vector3d(j * columnOffset, i * rowOffset, 0);
                    r.Add(entId.Database.Copy(Point3d.Origin, to, entId)[entId]);
                }
            return r;
        }

        // ---- clipping and images ----
        /// <summary>Clips the reference to a boundary given in the block's own coordinates (ACAD_FILTER/SPATIAL).</summary>
        public static void BlockreferenceXclip(Database db, BlockReference br, Point2dCollection pts)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                br.UpgradeOpen();
                if (br.ExtensionDictionary.IsNull) br.CreateExtensionDictionary();
                var filters = br.ExtensionDictionary.AddSubDictionary("ACAD_FILTER");
                var dict = (DBDictionary)tr.GetObject(filters, OpenMode.ForWrite);
                var filter = new SpatialFilter { Definition = new SpatialFilterDefinition(pts, Vector3d.ZAxis, 0, 0, 0, true) };
                dict.SetAt("SPATIAL", filter);
                tr.AddNewlyCreatedDBObject(filter, true);
                tr.Commit();
            }
        }

        /// <summary>Places a picture: its definition is kept under the name in the image dictionary (an existing
        /// one is reused unless cloning is Replace); the lower-left corner goes at the point.</summary>
        static ObjectId Image(Database db, string fileName, string imageName, Point3d position, double width, double? height, double rotation,
            DuplicateRecordCloning cloning, ObjectId spaceId, string layer)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var dictId = RasterImageDef.GetImageDictionary(db);
                if (dictId.IsNull) dictId = RasterImageDef.CreateImageDictionary(db);
                var dict = (DBDictionary)tr.GetObject(dictId, OpenMode.ForWrite);
                RasterImageDef def;
                if (dict.Contains(imageName))
                {
                    def = (RasterImageDef)tr.GetObject(dict.GetAt(imageName), OpenMode.ForWrite);
                    if (cloning == DuplicateRecordCloning.Replace) def.SourceFileName = fileName;
                }
                else
                {
                    def = new RasterImageDef { SourceFileName = fileName };
                    dict.SetAt(imageName, def);
                    tr.AddNewlyCreatedDBObject(def, true);
                }
                def.Load();
                double h = height ?? width * def.Size.Y / def.Size.X;
                var u = new Vector3d(width, 0, 0).RotateBy(rotation, Vector3d.ZAxis);
                var v = new Vector3d(0, h, 0).RotateBy(rotation, Vector3d.ZAxis);
                var image = new RasterImage { ImageDefId = def.ObjectId, Orientation = new CoordinateSystem3d(position, u, v), Layer = layer };
                var space = (BlockTableRecord)tr.GetObject(spaceId, OpenMode.ForWrite);
                var id = space.AppendEntity(image);
                tr.AddNewlyCreatedDBObject(image, true);
                image.AssociateRasterDef(def);
                tr.Commit();
                return id;
            }
        }

        /// <summary>A picture of the given width (height after the picture's proportions) in the current space.</summary>
        public static ObjectId AttachRasterImage(Database db, string fileName, string imageName, Point3d position, double width, double rotation,
            DuplicateRecordCloning cloning, string layer)
            => Image(db, fileName, imageName, position, width, null, rotation, cloning, db.CurrentSpaceId, layer);

        /// <summary>A picture of the given size in paper or model space, turned further by the frame's angle in
        /// degrees (the page rotation of the plotted sheet), so that it reads upright on the sheet.</summary>
        public static ObjectId AttachRasterImage(Database db, string fileName, string imageName, Point3d position, double width, double height, double rotation,
            DuplicateRecordCloning cloning, bool inPaperSpace, string layer, double frameAngle)
            => Image(db, fileName, imageName, position, width, height, rotation + frameAngle * Math.PI / 180, cloning,
                inPaperSpace && !db.TileMode ? db.CurrentSpaceId : ModelSpace(db), layer);

        static ObjectId ModelSpace(Database db) => ((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace];
    }
}
