// Stand-in for ZwCAD's ZwSoft.ZwCAD.EditorInput.Editor: each prompt reads the next input line.
// Points "x,y[,z]" or "@dx,dy[,dz]" (from the last point), numbers, keywords (global or local name),
// an entity by hexadecimal handle, a selection as handles and/or "W x1,y1 x2,y2" (window), "C x1,y1 x2,y2"
// (crossing), "ALL", "P" (previous), "L" (last). An empty line or *Cancel* cancels (or answers None /
// the default where the prompt allows it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.EditorInput
{
    public sealed partial class Editor
    {
        readonly Document doc;
        SelectionSet previous, implied;
        ViewTableRecord view = new ViewTableRecord();
        internal Editor(Document d) { doc = d; }

        public Document Document => doc;
        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;
        /// <summary>
        /// IsQuiescent is fixed at true and IsDragging at false, unlike ZwCAD, where they follow
        /// whether a command is running and whether a drag is under way.
        /// </summary>
        public bool IsQuiescent => true;
        public bool IsDragging => false;

        public void WriteMessage(string message) => HostConsole.Message(message);
        public void WriteMessage(string message, params object[] parameter) => HostConsole.Message(string.Format(message, parameter));
        /// <summary>
        /// Regen, UpdateScreen and UpdateTiledViewportsFromDatabase have empty bodies here, so
        /// nothing is redrawn, unlike ZwCAD.
        /// </summary>
        public void Regen() { }
        public void UpdateScreen() { }
        public void UpdateTiledViewportsFromDatabase() { }
        public void SwitchToPaperSpace() => doc.Database.SetViewportActive(false);
        public void SwitchToModelSpace() => doc.Database.SetViewportActive(true);
        /// <summary>
        /// The view is a copy kept by this Editor alone, whereas ZwCAD reads and sets the view of
        /// the active viewport.
        /// </summary>
        public ViewTableRecord GetCurrentView() => (ViewTableRecord)view.Clone();
        public void SetCurrentView(ViewTableRecord value) => view = (ViewTableRecord)value.Clone();

        static bool IsCancel(string s) => s == null || s.Trim().Length == 0 || s.Trim().Equals("*Cancel*", StringComparison.OrdinalIgnoreCase);
        static bool TryDouble(string s, out double d) => double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);

        internal bool TryPoint(string s, Point3d? basePoint, out Point3d p)
        {
            p = Point3d.Origin;
            s = s.Trim();
            bool rel = s.StartsWith("@");
            if (rel) s = s.Substring(1);
            var parts = s.Split(',');
            if (parts.Length < 2 || parts.Length > 3) return false;
            var v = new double[3];
            for (int i = 0; i < parts.Length; i++) if (!TryDouble(parts[i], out v[i])) return false;
            p = new Point3d(v);
            if (rel) p = (basePoint ?? doc.LastPoint) + p.GetAsVector();
            return true;
        }

        // ---- points ----
        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        /// <summary>
        /// UseDashedLine and LimitsChecked are never read here, while ZwCAD draws a rubber band
        /// from the base point and checks the drawing limits when they are set.
        /// </summary>
        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                var s = HostConsole.Read(options.Text);
                if (s != null && s.Trim().Length == 0 && options.AllowNone) return new PromptPointResult(PromptStatus.None, Point3d.Origin);
                if (IsCancel(s)) return new PromptPointResult(PromptStatus.Cancel, Point3d.Origin);
                var k = options.Keywords.Match(s.Trim());
                if (k != null) return new PromptPointResult(PromptStatus.Keyword, Point3d.Origin, k.GlobalName);
                if (TryPoint(s, options.UseBasePoint ? options.BasePoint : (Point3d?)null, out var p)) { doc.LastPoint = p; return new PromptPointResult(PromptStatus.OK, p); }
                if (options.AllowArbitraryInput) return new PromptPointResult(PromptStatus.Keyword, Point3d.Origin, s.Trim());
                WriteMessage("需要点或选项关键字。");
            }
        }
        public PromptPointResult GetCorner(string message, Point3d basePoint) => GetCorner(new PromptCornerOptions(message, basePoint));
        public PromptPointResult GetCorner(PromptCornerOptions options) => GetPoint(options);

        // ---- numbers, keywords, strings ----
        public PromptIntegerResult GetInteger(string message) => GetInteger(new PromptIntegerOptions(message));
        public PromptIntegerResult GetInteger(PromptIntegerOptions options)
        {
            while (true)
            {
                var s = HostConsole.Read(options.Text);
                if (s != null && s.Trim().Length == 0 && options.UseDefaultValue) return new PromptIntegerResult(PromptStatus.OK, options.DefaultValue);
                if (s != null && s.Trim().Length == 0 && options.AllowNone) return new PromptIntegerResult(PromptStatus.None, 0);
                if (IsCancel(s)) return new PromptIntegerResult(PromptStatus.Cancel, 0);
                var k = options.Keywords.Match(s.Trim());
                if (k != null) return new PromptIntegerResult(PromptStatus.Keyword, 0, k.GlobalName);
                if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v))
                {
                    if (v < 0 && !options.AllowNegative) WriteMessage("值必须为正且非零。");
                    else if (v == 0 && !options.AllowZero) WriteMessage("值不能为零。");
                    else if (v < options.LowerLimit || v > options.UpperLimit) WriteMessage("值超出范围。");
                    else return new PromptIntegerResult(PromptStatus.OK, v);
                }
                else WriteMessage("需要整数值。");
            }
        }
        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));
        public PromptDoubleResult GetDouble(PromptDoubleOptions options)
        {
            while (true)
            {
                var s = HostConsole.Read(options.Text);
                if (s != null && s.Trim().Length == 0 && options.UseDefaultValue) return new PromptDoubleResult(PromptStatus.OK, options.DefaultValue);
                if (s != null && s.Trim().Length == 0 && options.AllowNone) return new PromptDoubleResult(PromptStatus.None, 0);
                if (IsCancel(s)) return new PromptDoubleResult(PromptStatus.Cancel, 0);
                var k = options.Keywords.Match(s.Trim());
                if (k != null) return new PromptDoubleResult(PromptStatus.Keyword, 0, k.GlobalName);
                if (TryDouble(s, out double v))
                {
                    if (v < 0 && !options.AllowNegative) WriteMessage("值必须为正且非零。");
                    else if (v == 0 && !options.AllowZero) WriteMessage("值不能为零。");
                    else return new PromptDoubleResult(PromptStatus.OK, v);
                }
                else WriteMessage("需要数值。");
            }
        }
        public PromptDoubleResult GetDistance(string message) => GetDouble(new PromptDistanceOptions(message));
        public PromptDoubleResult GetDistance(PromptDistanceOptions options) => GetDouble(options);

        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var o = new PromptKeywordOptions(message);
            foreach (var k in globalKeywords) o.Keywords.Add(k);
            return GetKeywords(o);
        }
        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                var s = HostConsole.Read(options.Text);
                if (s != null && s.Trim().Length == 0 && !string.IsNullOrEmpty(options.Keywords.Default)) return new PromptResult(PromptStatus.OK, options.Keywords.Default);
                if (s != null && s.Trim().Length == 0 && options.AllowNone) return new PromptResult(PromptStatus.None);
                if (IsCancel(s)) return new PromptResult(PromptStatus.Cancel);
                var k = options.Keywords.Match(s.Trim());
                if (k != null) return new PromptResult(PromptStatus.OK, k.GlobalName);
                if (options.AllowArbitraryInput) return new PromptResult(PromptStatus.OK, s.Trim());
                WriteMessage("无效的选项关键字。");
            }
        }
        public PromptResult GetString(string message) => GetString(new PromptStringOptions(message));
        public PromptResult GetString(PromptStringOptions options)
        {
            var s = HostConsole.Read(options.Text);
            if (s == null || s.Trim().Equals("*Cancel*", StringComparison.OrdinalIgnoreCase)) return new PromptResult(PromptStatus.Cancel);
            if (s.Length == 0 && options.UseDefaultValue) return new PromptResult(PromptStatus.OK, options.DefaultValue);
            return new PromptResult(PromptStatus.OK, options.AllowSpaces ? s : s.Split(' ')[0]);
        }

        // ---- entities ----
        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                var s = HostConsole.Read(options.Text);
                if (s != null && s.Trim().Length == 0 && options.AllowNone) return new PromptEntityResult(PromptStatus.None, ObjectId.Null, Point3d.Origin);
                if (IsCancel(s)) return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null, Point3d.Origin);
                var k = options.Keywords.Match(s.Trim());
                if (k != null) return new PromptEntityResult(PromptStatus.Keyword, ObjectId.Null, Point3d.Origin, k.GlobalName);
                var id = ByHandle(s.Trim());
                // Entities on locked layers are not turned away here whatever
                // AllowObjectOnLockedLayer says, while ZwCAD rejects them unless it is set.
                if (id.IsNull || !(id.Stub.Object is Entity e)) { WriteMessage("未选中对象。"); continue; }
                if (options.Allowed.Count > 0 && !options.Allowed.Any(a => a.exact ? e.GetType() == a.type : a.type.IsInstanceOfType(e)))
                {
                    WriteMessage(options.Reject.Length > 0 ? options.Reject : "所选对象类型不符。");
                    continue;
                }
                // The picked point is the start of the entity's first piece, or the origin, not
                // the point the user actually picked as in ZwCAD.
                var picked = e.Pieces().Count > 0 ? e.Pieces()[0].P0 : Point3d.Origin;
                doc.LastPoint = picked;
                return new PromptEntityResult(PromptStatus.OK, id, picked);
            }
        }

        /// <summary>A live entity of the current space with this hexadecimal handle, else Null.</summary>
        ObjectId ByHandle(string hex)
        {
            long h;
            try { h = Handle.Parse(hex); } catch (FormatException) { return ObjectId.Null; } catch (OverflowException) { return ObjectId.Null; }
            var db = doc.Database;
            return db.TryGetObjectId(new Handle(h), out var id) && !id.IsErased && id.Stub.Object is Entity ? id : ObjectId.Null;
        }
    }
}
