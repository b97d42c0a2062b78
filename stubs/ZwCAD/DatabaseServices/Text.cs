// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices text: DBText (with alignment), AttributeDefinition,
// AttributeReference, MText. The outline of a text is a box of its estimated size (wide CJK characters one
// text height wide, others 0.7 of it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum TextHorizontalMode { TextLeft = 0, TextCenter = 1, TextRight = 2, TextAlign = 3, TextMid = 4, TextFit = 5 }
    public enum TextVerticalMode { TextBase = 0, TextBottom = 1, TextVerticalMid = 2, TextTop = 3 }
    public enum AttachmentPoint { TopLeft = 1, TopCenter = 2, TopRight = 3, MiddleLeft = 4, MiddleCenter = 5, MiddleRight = 6, BottomLeft = 7, BottomCenter = 8, BottomRight = 9, BaseLeft = 10, BaseCenter = 11, BaseRight = 12 }

    internal static class TextSize
    {
        public static double Width(string s, double height, double widthFactor)
        {
            double w = 0;
            foreach (var ch in s ?? "") w += ch >= 0x2E80 ? 1.0 : 0.7;
            return w * height * widthFactor;
        }
        /// <summary>Box outline from a local lower-left corner, size and rotation.</summary>
        public static List<Seg> Box(Point3d origin, double w, double h, double rotation)
        {
            var x = new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0); var y = new Vector3d(-x.Y, x.X, 0);
            var p = new[] { origin, origin + x * w, origin + x * w + y * h, origin + y * h };
            return Enumerable.Range(0, 4).Select(i => Seg.Line(p[i], p[(i + 1) % 4])).ToList();
        }
    }

    public class DBText : Entity
    {
        internal Point3d position, alignmentPoint;
        internal bool alignmentSet;
        internal double height = 2.5, widthFactor = 1, rotation, oblique, thickness;
        internal string textString = "";
        internal ObjectId textStyleId;
        internal TextHorizontalMode horizontalMode;
        internal TextVerticalMode verticalMode;
        internal Vector3d normal = Vector3d.ZAxis;
        internal bool mirroredX, mirroredY;

        /// <summary>
        /// For a non-default justification, this stub estimates the lower-left corner from
        /// character counts and the alignment point. In ZwCAD, Position holds the point that
        /// AdjustAlignment computes from the font.
        /// </summary>
        public Point3d Position { get => IsDefaultAlignment ? position : LowerLeft(); set => position = value; }
        public Point3d AlignmentPoint { get => alignmentSet ? alignmentPoint : position; set { alignmentPoint = value; alignmentSet = true; } }
        public double Height { get => height; set => height = value; }
        public double WidthFactor { get => widthFactor; set => widthFactor = value; }
        public double Rotation { get => rotation; set => rotation = value; }
        public double Oblique { get => oblique; set => oblique = value; }
        public double Thickness { get => thickness; set => thickness = value; }
        public string TextString { get => textString; set => textString = value ?? ""; }
        public ObjectId TextStyleId { get => textStyleId; set => textStyleId = value; }
        public string TextStyleName => (textStyleId.Stub?.Object as TextStyleTableRecord)?.Name ?? "Standard";
        public TextHorizontalMode HorizontalMode { get => horizontalMode; set => horizontalMode = value; }
        public TextVerticalMode VerticalMode { get => verticalMode; set => verticalMode = value; }
        public Vector3d Normal { get => normal; set => normal = value; }
        public bool IsMirroredInX { get => mirroredX; set => mirroredX = value; }
        public bool IsMirroredInY { get => mirroredY; set => mirroredY = value; }
        public bool IsDefaultAlignment => horizontalMode == TextHorizontalMode.TextLeft && verticalMode == TextVerticalMode.TextBase;
        public AttachmentPoint Justify
        {
            // This stub's AttachmentPoint has no values for TextMid, TextAlign or TextFit, so they
            // fall into the grid formula. TextMid on the baseline gives (3 - 0) * 3 + 2 + 1 = 12,
            // which is BaseRight, and TextAlign and TextFit give 12 as well. ZwCAD returns
            // BaseMid, BaseAlign and BaseFit for these modes.
            get => IsDefaultAlignment ? AttachmentPoint.BaseLeft : (AttachmentPoint)((3 - (int)verticalMode) * 3 + Math.Min(2, (int)horizontalMode) + 1);
            set
            {
                int v = (int)value;
                if (v >= 10) { verticalMode = TextVerticalMode.TextBase; horizontalMode = (TextHorizontalMode)(v - 10); }
                else { verticalMode = (TextVerticalMode)(3 - (v - 1) / 3); horizontalMode = (TextHorizontalMode)((v - 1) % 3); }
            }
        }
        /// <summary>
        /// This stub only copies the position into an alignment point that was never set. ZwCAD
        /// recomputes the position and alignment point from the justification and the text style.
        /// </summary>
        public void AdjustAlignment(Database db) { if (!alignmentSet) { alignmentPoint = position; alignmentSet = true; } }
        internal override void OnDatabaseDefaults(Database db) { textStyleId = db.Textstyle; height = db.Textsize; }
        internal override void OnAdded() { if (textStyleId.IsNull && Database != null) textStyleId = Database.Textstyle; }

        internal double TextWidth => TextSize.Width(textString, height, widthFactor);
        Point3d LowerLeft()
        {
            var a = AlignmentPoint;
            if (horizontalMode == TextHorizontalMode.TextAlign || horizontalMode == TextHorizontalMode.TextFit) return position;
            double w = TextWidth, dx = 0, dy = 0;
            if (horizontalMode == TextHorizontalMode.TextCenter || horizontalMode == TextHorizontalMode.TextMid) dx = -w / 2;
            else if (horizontalMode == TextHorizontalMode.TextRight) dx = -w;
            if (horizontalMode == TextHorizontalMode.TextMid || verticalMode == TextVerticalMode.TextVerticalMid) dy = -height / 2;
            else if (verticalMode == TextVerticalMode.TextTop) dy = -height;
            var x = new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0); var y = new Vector3d(-x.Y, x.X, 0);
            return a + x * dx + y * dy;
        }
        internal override List<Seg> Pieces()
        {
            if (horizontalMode == TextHorizontalMode.TextAlign || horizontalMode == TextHorizontalMode.TextFit)
                return TextSize.Box(position, position.DistanceTo(AlignmentPoint), height, rotation);
            return TextSize.Box(Position, TextWidth, height, rotation);
        }
        public override void TransformBy(Matrix3d m)
        {
            var dir = new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0).TransformBy(m);
            double f = m.ScaleFactor;
            position = position.TransformBy(m);
            alignmentPoint = alignmentPoint.TransformBy(m);
            height *= f;
            if (m.Determinant < 0) { dir = -dir; }
            rotation = Math.Atan2(dir.Y, dir.X);
            if (rotation < 0) rotation += 2 * Math.PI;
            normal = normal.TransformBy(m).GetNormal();
            if (normal.Z < 0) normal = -normal;
        }
    }

    public class AttributeDefinition : DBText
    {
        internal string tag = "", prompt = "";
        internal bool constant, invisible, verifiable, preset, lockPosition;
        public AttributeDefinition() { }
        public AttributeDefinition(Point3d position, string text, string tag, string prompt, ObjectId style)
        { this.position = position; textString = text ?? ""; this.tag = tag; this.prompt = prompt; textStyleId = style; }
        public string Tag { get => tag; set => tag = value?.ToUpperInvariant() ?? ""; }
        public string Prompt { get => prompt; set => prompt = value; }
        public bool Constant { get => constant; set => constant = value; }
        public bool Invisible { get => invisible; set => invisible = value; }
        public bool Verifiable { get => verifiable; set => verifiable = value; }
        public bool Preset { get => preset; set => preset = value; }
        public bool LockPositionInBlock { get => lockPosition; set => lockPosition = value; }
        /// <summary>
        /// This is fixed to false in this stub. In ZwCAD it reports whether the definition holds
        /// multiline text.
        /// </summary>
        public bool IsMTextAttributeDefinition => false;
    }

    public class AttributeReference : DBText
    {
        internal string tag = "";
        internal bool invisible, constant, lockPosition;
        public AttributeReference() { }
        public AttributeReference(Point3d position, string text, string tag, ObjectId style)
        { this.position = position; textString = text ?? ""; this.tag = tag; textStyleId = style; }
        public string Tag { get => tag; set => tag = value?.ToUpperInvariant() ?? ""; }
        public bool Invisible { get => invisible; set => invisible = value; }
        public bool IsConstant => constant;
        public bool LockPositionInBlock { get => lockPosition; set => lockPosition = value; }
        /// <summary>
        /// This is fixed to false in this stub. In ZwCAD it reports whether the attribute holds
        /// multiline text.
        /// </summary>
        public bool IsMTextAttribute => false;

        /// <summary>Takes the definition's text properties, placed by the block reference's transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition def, Matrix3d blockTransform)
        {
            position = def.position; alignmentPoint = def.alignmentPoint; alignmentSet = def.alignmentSet;
            height = def.height; widthFactor = def.widthFactor; rotation = def.rotation; oblique = def.oblique;
            horizontalMode = def.horizontalMode; verticalMode = def.verticalMode; textStyleId = def.textStyleId;
            tag = def.tag; invisible = def.invisible; constant = def.constant; lockPosition = def.lockPosition;
            textString = def.textString;
            layer = def.layer; colorIndex = def.colorIndex; trueColor = def.trueColor; linetype = def.linetype; visible = def.visible;
            TransformBy(blockTransform);
        }
        public void SetAttributeFromBlock(Matrix3d blockTransform) => TransformBy(blockTransform);
    }

    public class MText : Entity
    {
        internal Point3d location;
        internal string contents = "";
        internal double textHeight = 2.5, width, height, rotation, lineSpacingFactor = 1;
        internal ObjectId textStyleId;
        internal AttachmentPoint attachment = AttachmentPoint.TopLeft;
        internal Vector3d normal = Vector3d.ZAxis;

        public Point3d Location { get => location; set => location = value; }
        public string Contents { get => contents; set => contents = value ?? ""; }
        /// <summary>The contents without formatting codes.</summary>
        public string Text => Plain(contents);
        public double TextHeight { get => textHeight; set => textHeight = value; }
        public double Width { get => width; set => width = value; }
        public double Height { get => height; set => height = value; }
        public double Rotation { get => rotation; set => rotation = value; }
        public double LineSpacingFactor { get => lineSpacingFactor; set => lineSpacingFactor = value; }
        public double LineSpaceDistance { get => textHeight * 5.0 / 3.0 * lineSpacingFactor; set => lineSpacingFactor = value / (textHeight * 5.0 / 3.0); }
        public ObjectId TextStyleId { get => textStyleId; set => textStyleId = value; }
        public AttachmentPoint Attachment { get => attachment; set => attachment = value; }
        public Vector3d Normal { get => normal; set => normal = value; }
        public Vector3d Direction { get => new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0); set => rotation = Math.Atan2(value.Y, value.X); }
        /// <summary>
        /// The size is estimated here from character counts (0.7 or 1 text height per character)
        /// and LineSpaceDistance. ZwCAD measures it from the rendered font.
        /// </summary>
        public double ActualWidth => Lines.Count == 0 ? 0 : Lines.Max(l => TextSize.Width(l, textHeight, 1));
        public double ActualHeight => Lines.Count == 0 ? 0 : textHeight + (Lines.Count - 1) * LineSpaceDistance;
        internal override void OnDatabaseDefaults(Database db) { textStyleId = db.Textstyle; textHeight = db.Textsize; }
        internal override void OnAdded() { if (textStyleId.IsNull && Database != null) textStyleId = Database.Textstyle; }

        List<string> Lines => Text.Split('\n').ToList();
        internal static string Plain(string s)
        {
            s = Regex.Replace(s ?? "", @"\\[Pp]", "\n");
            s = Regex.Replace(s, @"\\[ACcFfHhQqTtWw][^;]*;", "");
            s = Regex.Replace(s, @"\\[LlOoKk]", "");
            s = Regex.Replace(s, @"\\S([^;]*)[\^/#]([^;]*);", "$1/$2");
            return s.Replace("{", "").Replace("}", "").Replace("\\\\", "\\");
        }
        Point3d Corner(out double w, out double h)
        {
            w = width > 0 ? Math.Max(width, 0) : ActualWidth; h = ActualHeight;
            int a = (int)attachment; if (a >= 10) a -= 3;
            double fx = ((a - 1) % 3) / 2.0, fy = (a - 1) / 3 / 2.0;
            var x = Direction.GetNormal(); var y = normal.CrossProduct(x);
            return location - x * (w * fx) + y * (h * fy) - y * h;
        }
        internal override List<Seg> Pieces() { var c = Corner(out double w, out double h); return TextSize.Box(c, w, h, rotation); }
        public override void TransformBy(Matrix3d m)
        {
            var dir = Direction.TransformBy(m); double f = m.ScaleFactor;
            location = location.TransformBy(m); textHeight *= f; width *= f; height *= f;
            rotation = Math.Atan2(dir.Y, dir.X); if (rotation < 0) rotation += 2 * Math.PI;
        }
        public override void Explode(DBObjectCollection entitySet)
        {
            var lines = Lines; var x = Direction.GetNormal(); var y = normal.CrossProduct(x);
            var c = Corner(out _, out double h);
            for (int i = 0; i < lines.Count; i++)
            {
                var t = new DBText { position = c + y * (h - textHeight - i * LineSpaceDistance), textString = lines[i], height = textHeight, rotation = rotation, textStyleId = textStyleId };
                t.layer = layer; t.colorIndex = colorIndex;
                entitySet.Add(t);
            }
        }
    }
}
