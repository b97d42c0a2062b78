// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices annotation and area entities: Hatch, Dimension /
// RotatedDimension / AlignedDimension, Viewport, RasterImage and RasterImageDef, Region, MLeader (block
// content), SpatialFilter.
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    [Flags] public enum HatchLoopTypes { Default = 0, External = 1, Polyline = 2, Derived = 4, Textbox = 8, Outermost = 16, NotClosed = 32, SelfIntersecting = 64, TextIsland = 128, Duplicate = 256 }
    public enum HatchPatternType { UserDefined = 0, PreDefined = 1, CustomDefined = 2 }
    public enum HatchStyle { Normal = 0, Outer = 1, Ignore = 2 }
    public enum StandardScaleType { ScaleToFit = 0, CustomScale = 1, Scale1To1 = 2, Scale1To2 = 3, Scale1To4 = 4, Scale1To8 = 6, Scale1To10 = 7, Scale1To16 = 8, Scale1To20 = 9, Scale1To30 = 10, Scale1To40 = 11, Scale1To50 = 12, Scale1To100 = 13, Scale2To1 = 14, Scale4To1 = 15, Scale8To1 = 16, Scale10To1 = 17, Scale100To1 = 18 }

    internal sealed class Loop { public int Type; public List<Point3d> Points = new List<Point3d>(); public List<ObjectId> Sources = new List<ObjectId>(); }

    /// <summary>Closed outline of a curve (arcs sampled), or null when it is open.</summary>
    internal static class Outlines
    {
        public static List<Point3d> Of(Entity e)
        {
            if (e is Curve c && !(c.Closed || c.StartPoint.DistanceTo(c.EndPoint) < 1e-8)) return null;
            var pts = GeUtil.Outline(e.Pieces());
            return pts.Count >= 3 ? pts : null;
        }
        /// <summary>Chains open curves end to end into closed outlines.</summary>
        public static List<List<Point3d>> Chain(IEnumerable<Entity> ents)
        {
            var loops = new List<List<Point3d>>();
            var open = new List<List<Seg>>();
            foreach (var e in ents)
            {
                var o = Of(e);
                if (o != null) loops.Add(o); else open.Add(e.Pieces());
            }
            while (open.Count > 0)
            {
                var chain = new List<Seg>(open[0]); open.RemoveAt(0);
                bool grew = true;
                while (grew && chain[0].P0.DistanceTo(chain[chain.Count - 1].P1) > 1e-6)
                {
                    grew = false;
                    for (int i = 0; i < open.Count; i++)
                    {
                        var s = open[i];
                        var end = chain[chain.Count - 1].P1;
                        if (s[0].P0.DistanceTo(end) < 1e-6) chain.AddRange(s);
                        else if (s[s.Count - 1].P1.DistanceTo(end) < 1e-6) chain.AddRange(s.AsEnumerable().Reverse().Select(x => x.Reversed()));
                        else continue;
                        open.RemoveAt(i); grew = true; break;
                    }
                }
                if (chain[0].P0.DistanceTo(chain[chain.Count - 1].P1) <= 1e-6) loops.Add(GeUtil.Outline(chain));
            }
            return loops;
        }
        public static List<Seg> Pieces(IEnumerable<List<Point3d>> loops)
            => loops.SelectMany(l => l.Select((p, i) => Seg.Line(p, l[(i + 1) % l.Count]))).ToList();
        public static double Area(List<Point3d> l) => Math.Abs(Curve.SignedArea(l));
    }

    public class Hatch : Entity
    {
        internal List<Loop> loops = new List<Loop>();
        internal string patternName = "SOLID";
        internal HatchPatternType patternType = HatchPatternType.PreDefined;
        internal double patternScale = 1, patternAngle, patternSpace = 1, elevation;
        internal bool associative;
        internal HatchStyle hatchStyle = HatchStyle.Normal;
        internal Vector3d normal = Vector3d.ZAxis;

        public string PatternName => patternName;
        public HatchPatternType PatternType => patternType;
        public double PatternScale { get => patternScale; set => patternScale = value; }
        public double PatternAngle { get => patternAngle; set => patternAngle = value; }
        public double PatternSpace { get => patternSpace; set => patternSpace = value; }
        public bool Associative { get => associative; set => associative = value; }
        public HatchStyle HatchStyle { get => hatchStyle; set => hatchStyle = value; }
        public Vector3d Normal { get => normal; set => normal = value; }
        public double Elevation { get => elevation; set => elevation = value; }
        public bool IsSolidFill => patternName == "SOLID";
        public int NumberOfLoops => loops.Count;
        public void SetHatchPattern(HatchPatternType type, string name) { patternType = type; patternName = name; }

        /// <summary>Adds the outlines of the given boundary objects as loops.</summary>
        public void AppendLoop(HatchLoopTypes loopType, ObjectIdCollection dbObjIds)
        {
            var ents = dbObjIds.Cast<ObjectId>().Select(i => i.Open(OpenMode.ForRead) as Entity).Where(e => e != null).ToList();
            var outlines = Outlines.Chain(ents);
            if (outlines.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the boundary is not closed");
            foreach (var o in outlines) loops.Add(new Loop { Type = (int)loopType, Points = o, Sources = associative ? dbObjIds.Cast<ObjectId>().ToList() : new List<ObjectId>() });
        }
        public void AppendLoop(HatchLoopTypes loopType, Point2dCollection vertices, DoubleCollection bulges)
        {
            var pl = new Polyline();
            for (int i = 0; i < vertices.Count; i++) pl.AddVertexAt(i, vertices[i], bulges != null && i < bulges.Count ? bulges[i] : 0, 0, 0);
            pl.Closed = true;
            loops.Add(new Loop { Type = (int)loopType, Points = GeUtil.Outline(pl.Pieces()) });
        }
        public void RemoveLoopAt(int index) => loops.RemoveAt(index);
        public ObjectIdCollection GetAssociatedObjectIdsAt(int index) => new ObjectIdCollection(loops[index].Sources);
        /// <summary>
        /// This only checks that there is at least one loop, whereas the library also works out the
        /// hatch pattern's geometry.
        /// </summary>
        public void EvaluateHatch(bool underEstimateNumLines) { if (loops.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "a hatch needs a loop"); }
        /// <summary>Outer loops minus the ones inside them.</summary>
        public double Area
        {
            get
            {
                double a = 0;
                foreach (var l in loops)
                {
                    bool inner = loops.Any(o => o != l && GeUtil.Contains(o.Points, l.Points[0]) > 0);
                    a += inner ? -Outlines.Area(l.Points) : Outlines.Area(l.Points);
                }
                return a;
            }
        }
        internal override List<Seg> Pieces() => Outlines.Pieces(loops.Select(l => l.Points));
        public override void TransformBy(Matrix3d m) { foreach (var l in loops) l.Points = l.Points.Select(p => p.TransformBy(m)).ToList(); patternScale *= m.ScaleFactor; }
        public override void Explode(DBObjectCollection entitySet)
        {
            foreach (var s in Pieces()) entitySet.Add(new Line(s.A, s.B) { layer = layer, colorIndex = colorIndex });
        }
    }

    public abstract class Dimension : Entity
    {
        internal ObjectId dimStyle;
        internal Point3d textPosition;
        internal bool textPositionSet;
        internal string dimensionText = "";
        internal double textRotation;
        internal bool usingDefaultTextPosition = true;
        internal double textHeight;

        public ObjectId DimensionStyle { get => dimStyle; set => dimStyle = value; }
        public string DimensionStyleName => (dimStyle.Stub?.Object as DimStyleTableRecord)?.Name ?? "";
        public string DimensionText { get => dimensionText; set => dimensionText = value ?? ""; }
        public double TextRotation { get => textRotation; set => textRotation = value; }
        public bool UsingDefaultTextPosition { get => !textPositionSet; set => textPositionSet = !value; }
        public abstract double Measurement { get; }
        public Point3d TextPosition { get => textPositionSet ? textPosition : DefaultTextPosition; set { textPosition = value; textPositionSet = true; } }
        internal abstract Point3d DefaultTextPosition { get; }
        /// <summary>
        /// The setter discards the value, and the getter reads only the style's DIMSCALE. The
        /// library keeps a per-dimension override.
        /// </summary>
        public double Dimscale { get => Style?.Dimscale ?? 1; set { } }
        public double Dimtxt { get => textHeight > 0 ? textHeight : Style?.Dimtxt ?? 2.5; set => textHeight = value; }
        internal DimStyleTableRecord Style => dimStyle.Stub?.Object as DimStyleTableRecord;
        internal override void OnAdded() { if (dimStyle.IsNull && Database != null) dimStyle = Database.Dimstyle; }
        public string FormatMeasurement() => dimensionText.Length > 0 && dimensionText != "<>" ? dimensionText.Replace("<>", Measured()) : Measured();
        string Measured() => Math.Round(Measurement * (Style?.Dimlfac ?? 1), Style?.Dimdec ?? 0).ToString(System.Globalization.CultureInfo.InvariantCulture);
        internal List<Seg> TextBox(double rotation)
        {
            string t = FormatMeasurement();
            double h = Dimtxt * (Style?.Dimscale ?? 1), w = TextSize.Width(t, h, 1);
            var x = new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0); var y = new Vector3d(-x.Y, x.X, 0);
            return TextSize.Box(TextPosition - x * (w / 2) - y * (h / 2), w, h, rotation);
        }
        /// <summary>
        /// Does nothing in this stub, while the library rebuilds the dimension's block of graphics
        /// from its current properties.
        /// </summary>
        public void RecomputeDimensionBlock(bool forceUpdate) { }
    }

    public class RotatedDimension : Dimension
    {
        internal Point3d xLine1, xLine2, dimLine;
        internal double rotation, oblique;
        public RotatedDimension() { }
        public RotatedDimension(double rotation, Point3d line1Point, Point3d line2Point, Point3d dimensionLinePoint, string dimensionText, ObjectId dimensionStyle)
        {
            this.rotation = rotation; xLine1 = line1Point; xLine2 = line2Point; dimLine = dimensionLinePoint; this.dimensionText = dimensionText ?? ""; dimStyle = dimensionStyle;
        }
        public double Rotation { get => rotation; set => rotation = value; }
        public double Oblique { get => oblique; set => oblique = value; }
        public Point3d XLine1Point { get => xLine1; set => xLine1 = value; }
        public Point3d XLine2Point { get => xLine2; set => xLine2 = value; }
        public Point3d DimLinePoint { get => dimLine; set => dimLine = value; }
        Vector3d Dir => new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0);
        /// <summary>Distance between the extension lines measured along the rotation direction.</summary>
        public override double Measurement => Math.Abs((xLine2 - xLine1).DotProduct(Dir));
        Point3d Foot(Point3d p) { var d = Dir; return dimLine + d * (p - dimLine).DotProduct(d); }
        internal override Point3d DefaultTextPosition { get { var a = Foot(xLine1); var b = Foot(xLine2); var n = new Vector3d(-Dir.Y, Dir.X, 0); return a + (b - a) * 0.5 + n * (Dimtxt * (Style?.Dimscale ?? 1) * 0.7); } }
        internal override List<Seg> Pieces()
        {
            var a = Foot(xLine1); var b = Foot(xLine2);
            var l = new List<Seg> { Seg.Line(xLine1, a), Seg.Line(xLine2, b), Seg.Line(a, b) };
            l.AddRange(TextBox(rotation));
            return l;
        }
        public override void TransformBy(Matrix3d m)
        {
            var d = Dir.TransformBy(m);
            xLine1 = xLine1.TransformBy(m); xLine2 = xLine2.TransformBy(m); dimLine = dimLine.TransformBy(m);
            if (textPositionSet) textPosition = textPosition.TransformBy(m);
            rotation = Math.Atan2(d.Y, d.X);
        }
        public override void Explode(DBObjectCollection entitySet)
        {
            var a = Foot(xLine1); var b = Foot(xLine2);
            entitySet.Add(new Line(xLine1, a) { layer = layer }); entitySet.Add(new Line(xLine2, b) { layer = layer }); entitySet.Add(new Line(a, b) { layer = layer });
            var h = Dimtxt * (Style?.Dimscale ?? 1);
            entitySet.Add(new DBText { position = TextPosition, alignmentPoint = TextPosition, alignmentSet = true, horizontalMode = TextHorizontalMode.TextMid, textString = FormatMeasurement(), height = h, rotation = rotation, layer = layer });
        }
    }

    public class AlignedDimension : Dimension
    {
        internal Point3d xLine1, xLine2, dimLine;
        public AlignedDimension() { }
        public AlignedDimension(Point3d line1Point, Point3d line2Point, Point3d dimensionLinePoint, string dimensionText, ObjectId dimensionStyle)
        { xLine1 = line1Point; xLine2 = line2Point; dimLine = dimensionLinePoint; this.dimensionText = dimensionText ?? ""; dimStyle = dimensionStyle; }
        public Point3d XLine1Point { get => xLine1; set => xLine1 = value; }
        public Point3d XLine2Point { get => xLine2; set => xLine2 = value; }
        public Point3d DimLinePoint { get => dimLine; set => dimLine = value; }
        public override double Measurement => xLine1.DistanceTo(xLine2);
        internal override Point3d DefaultTextPosition => xLine1 + (xLine2 - xLine1) * 0.5;
        internal override List<Seg> Pieces() => new List<Seg> { Seg.Line(xLine1, xLine2), Seg.Line(xLine2, dimLine) };
        public override void TransformBy(Matrix3d m) { xLine1 = xLine1.TransformBy(m); xLine2 = xLine2.TransformBy(m); dimLine = dimLine.TransformBy(m); }
    }

    public class Viewport : Entity
    {
        internal Point3d centerPoint;
        internal double width = 100, height = 100, viewHeight = 100, customScale = 1, twistAngle;
        internal Point2d viewCenter;
        internal Point3d viewTarget;
        internal Vector3d viewDirection = Vector3d.ZAxis;
        internal StandardScaleType standardScale = StandardScaleType.ScaleToFit;
        internal bool locked, on = true;
        public Point3d CenterPoint { get => centerPoint; set => centerPoint = value; }
        public double Width { get => width; set => width = value; }
        public double Height { get => height; set => height = value; }
        public Point2d ViewCenter { get => viewCenter; set => viewCenter = value; }
        public double ViewHeight { get => viewHeight; set => viewHeight = value; }
        public Point3d ViewTarget { get => viewTarget; set => viewTarget = value; }
        public Vector3d ViewDirection { get => viewDirection; set => viewDirection = value; }
        public double TwistAngle { get => twistAngle; set => twistAngle = value; }
        public bool Locked { get => locked; set => locked = value; }
        public bool On { get => on; set => on = value; }
        public StandardScaleType StandardScale { get => standardScale; set { standardScale = value; var f = ScaleOf(value); if (f > 0) { customScale = f; viewHeight = height / f; } } }
        /// <summary>Paper units per model unit.</summary>
        public double CustomScale { get => customScale; set { customScale = value; standardScale = StandardScaleType.CustomScale; viewHeight = value == 0 ? viewHeight : height / value; } }
        static double ScaleOf(StandardScaleType t)
        {
            switch (t)
            {
                case StandardScaleType.Scale1To1: return 1; case StandardScaleType.Scale1To2: return 0.5; case StandardScaleType.Scale1To4: return 0.25;
                case StandardScaleType.Scale1To8: return 0.125; case StandardScaleType.Scale1To10: return 0.1; case StandardScaleType.Scale1To16: return 1.0 / 16;
                case StandardScaleType.Scale1To20: return 0.05; case StandardScaleType.Scale1To30: return 1.0 / 30; case StandardScaleType.Scale1To40: return 0.025;
                case StandardScaleType.Scale1To50: return 0.02; case StandardScaleType.Scale1To100: return 0.01; case StandardScaleType.Scale2To1: return 2;
                case StandardScaleType.Scale4To1: return 4; case StandardScaleType.Scale8To1: return 8; case StandardScaleType.Scale10To1: return 10; case StandardScaleType.Scale100To1: return 100;
            }
            return 0;
        }
        internal override List<Seg> Pieces() => TextSize.Box(centerPoint - new Vector3d(width / 2, height / 2, 0), width, height, 0);
        public override void TransformBy(Matrix3d m) { centerPoint = centerPoint.TransformBy(m); width *= m.ScaleFactor; height *= m.ScaleFactor; }
    }

    public class RasterImageDef : DBObject
    {
        internal string sourceFileName = "";
        internal double pixelsX, pixelsY, mmPerPixel = 1;
        internal bool loaded;
        public string SourceFileName { get => sourceFileName; set => sourceFileName = value; }
        public string ActiveFileName => sourceFileName;
        public bool IsLoaded => loaded;
        public Vector2d Size => new Vector2d(pixelsX, pixelsY);
        /// <summary>
        /// Only X of the value set is kept and then reported for both axes, so 0.5,0.25 reads back
        /// as 0.5,0.5. The library keeps each axis.
        /// </summary>
        public Vector2d ResolutionMMPerPixel { get => new Vector2d(mmPerPixel, mmPerPixel); set => mmPerPixel = value.X; }
        /// <summary>Reads the picture's size in pixels from the file.</summary>
        public void Load()
        {
            using (var img = System.Drawing.Image.FromFile(sourceFileName)) { pixelsX = img.Width; pixelsY = img.Height; }
            loaded = true;
        }
        public void Unload(bool modifyDatabase) { loaded = false; }
        public static ObjectId GetImageDictionary(Database db) => db.Get<DBDictionary>(db.NamedObjectsDictionaryId) is DBDictionary d && d.Contains("ACAD_IMAGE_DICT") ? d.GetAt("ACAD_IMAGE_DICT") : ObjectId.Null;
        public static ObjectId CreateImageDictionary(Database db)
        {
            var id = GetImageDictionary(db);
            return id.IsNull ? db.Get<DBDictionary>(db.NamedObjectsDictionaryId).SetAt("ACAD_IMAGE_DICT", new DBDictionary()) : id;
        }
    }

    public class RasterImage : Entity
    {
        internal ObjectId imageDefId;
        internal Point3d origin;
        internal Vector3d u = Vector3d.XAxis, v = Vector3d.YAxis;
        internal bool showImage = true, imageTransparency;
        public ObjectId ImageDefId { get => imageDefId; set => imageDefId = value; }
        public CoordinateSystem3d Orientation { get => new CoordinateSystem3d(origin, u, v); set { origin = value.Origin; u = value.Xaxis; v = value.Yaxis; } }
        public bool ShowImage { get => showImage; set => showImage = value; }
        public bool ImageTransparency { get => imageTransparency; set => imageTransparency = value; }
        public double Width => u.Length;
        public double Height => v.Length;
        public void AssociateRasterDef(RasterImageDef def) { imageDefId = def.ObjectId; }
        /// <summary>
        /// Does nothing in this stub, whereas the library turns the image reactors on or off.
        /// </summary>
        public static void EnableReactors(bool enable) { }
        /// <summary>
        /// Both the type and the points are ignored and no clip is kept, so the outline stays the
        /// full image frame. The library clips the image to the boundary.
        /// </summary>
        public bool SetClipBoundary(ClipBoundaryType type, Point2dCollection points) => true;
        internal override List<Seg> Pieces()
        {
            var p = new[] { origin, origin + u, origin + u + v, origin + v };
            return Enumerable.Range(0, 4).Select(i => Seg.Line(p[i], p[(i + 1) % 4])).ToList();
        }
        public override void TransformBy(Matrix3d m) { origin = origin.TransformBy(m); u = u.TransformBy(m); v = v.TransformBy(m); }
    }
    public enum ClipBoundaryType { Invalid = 0, Rectangle = 1, Poly = 2 }

    public class Region : Entity
    {
        internal List<Point3d> outline = new List<Point3d>();
        internal Vector3d normal = Vector3d.ZAxis;
        public Region() { }
        /// <summary>One region for each closed outline the curves make (closed curves, or open ones meeting end to end).</summary>
        public static DBObjectCollection CreateFromCurves(DBObjectCollection curveSegments)
        {
            var r = new DBObjectCollection();
            foreach (var l in Outlines.Chain(curveSegments.Cast<Entity>()))
                r.Add(new Region { outline = l });
            if (r.Count == 0) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the curves enclose no region");
            return r;
        }
        public double Area => Outlines.Area(outline);
        public double Perimeter => Pieces().Sum(s => s.Length);
        public Vector3d Normal => normal;
        /// <summary>1 inside, 0 on the boundary, -1 outside.</summary>
        internal int Contains(Point3d p) => GeUtil.Contains(outline, p);
        internal override List<Seg> Pieces() => Outlines.Pieces(new[] { outline });
        public override void TransformBy(Matrix3d m) { outline = outline.Select(p => p.TransformBy(m)).ToList(); }
        /// <summary>
        /// Yields only straight lines from the sampled outline, so an arc edge comes back as short
        /// segments. The library gives back the region's curves, arcs included.
        /// </summary>
        public override void Explode(DBObjectCollection entitySet) { foreach (var s in Pieces()) entitySet.Add(new Line(s.A, s.B) { layer = layer }); }
    }

    public enum ContentType { NoneContent = 0, BlockContent = 1, MTextContent = 2, ToleranceContent = 3 }

    /// <summary>Multileader with block content; the content block's attributes are held per leader.</summary>
    public class MLeader : Entity
    {
        internal ObjectId blockContentId;
        internal Point3d blockPosition;
        internal double blockScale = 1, blockRotation;
        internal List<DictEntry> blockAttributes = new List<DictEntry>();
        internal List<Point3d> vertices = new List<Point3d>();
        internal ContentType contentType = ContentType.BlockContent;

        public ObjectId BlockContentId { get => blockContentId; set => blockContentId = value; }
        public Point3d BlockPosition { get => blockPosition; set => blockPosition = value; }
        public ContentType ContentType { get => contentType; set => contentType = value; }
        /// <summary>
        /// Only X of the scale is stored and returned for all three axes, so 2,3,1 reads back as
        /// 2,2,2. The library keeps each axis.
        /// </summary>
        public Scale3d BlockScale { get => new Scale3d(blockScale); set => blockScale = value.X; }
        public double BlockRotation { get => blockRotation; set => blockRotation = value; }
        Matrix3d Transform => Matrix3d.Displacement(blockPosition.GetAsVector()) * Matrix3d.Rotation(blockRotation, Vector3d.ZAxis, Point3d.Origin) * Matrix3d.Scaling(blockScale, Point3d.Origin);

        /// <summary>The attribute of the content block for the given definition, with this leader's text.</summary>
        public AttributeReference GetBlockAttribute(ObjectId attributeDefinitionId)
        {
            var def = attributeDefinitionId.Open(OpenMode.ForRead) as AttributeDefinition ?? throw new Runtime.Exception(ErrorStatus.WrongObjectType);
            var a = new AttributeReference();
            a.SetAttributeFromBlock(def, Transform);
            var held = blockAttributes.FirstOrDefault(e => e.Value == attributeDefinitionId);
            if (held != null) a.TextString = held.Key;
            return a;
        }
        public void SetBlockAttribute(ObjectId attributeDefinitionId, AttributeReference attribute)
        {
            var held = blockAttributes.FirstOrDefault(e => e.Value == attributeDefinitionId);
            if (held == null) blockAttributes.Add(new DictEntry { Key = attribute.TextString, Value = attributeDefinitionId });
            else held.Key = attribute.TextString;
        }
        public int AddLeaderLine(Point3d point) { vertices.Add(point); return vertices.Count - 1; }
        internal override List<Seg> Pieces()
        {
            var r = new List<Seg>();
            for (int i = 1; i < vertices.Count; i++) r.Add(Seg.Line(vertices[i - 1], vertices[i]));
            if (blockContentId.Stub?.Object is BlockTableRecord btr)
                foreach (var e in btr.Entities()) if (!(e is AttributeDefinition)) r.AddRange(e.Pieces().Select(s => s.Transform(Transform)));
            return r;
        }
        public override void TransformBy(Matrix3d m) { blockPosition = blockPosition.TransformBy(m); vertices = vertices.Select(p => p.TransformBy(m)).ToList(); }
    }

    public class SpatialFilterDefinition
    {
        /// <summary>
        /// The front and back clip distances are dropped here, whereas the library keeps them with
        /// the definition.
        /// </summary>
        public SpatialFilterDefinition(Point2dCollection points, Vector3d normal, double elevation, double frontClip, double backClip, bool enabled)
        { Points = points; Normal = normal; Elevation = elevation; Enabled = enabled; }
        public Point2dCollection Points { get; }
        public Vector3d Normal { get; }
        public double Elevation { get; }
        public bool Enabled { get; }
    }

    /// <summary>Clip boundary of a block reference (kept in its extension dictionary).</summary>
    public class SpatialFilter : DBObject
    {
        internal List<Point2d> points = new List<Point2d>();
        internal bool enabled = true;
        public SpatialFilterDefinition Definition
        {
            get => new SpatialFilterDefinition(new Point2dCollection(points.ToArray()), Vector3d.ZAxis, 0, 0, 0, enabled);
            set { points = value.Points.Cast<Point2d>().ToList(); enabled = value.Enabled; }
        }
    }
}
