// Stand-in for ZwCAD's ZwSoft.ZwCAD.EditorInput selection: SelectionSet, SelectedObject, SelectionFilter
// (DXF codes 0 type, 2 block, 7 style, 8 layer, 62 colour, 1 text, 1001 xdata application, with -4
// <AND/<OR/<NOT/<XOR groups and * ? # ~ wildcards) and the window / crossing / polygon tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum SelectionMethod { NonGraphical = 0, PickPoint = 1, Window = 2, Crossing = 3, Fence = 4, SubEntity = 5, Unavailable = 6 }

    public class SelectedObject
    {
        /// <summary>
        /// The gsMarker argument is dropped, so this stub keeps no graphics-system marker, unlike
        /// ZwCAD's SelectedObject, which exposes it.
        /// </summary>
        public SelectedObject(ObjectId id, SelectionMethod method, IntPtr gsMarker) { ObjectId = id; SelectionMethod = method; }
        public ObjectId ObjectId { get; }
        public SelectionMethod SelectionMethod { get; }
    }

    public class SelectionSet : IEnumerable<SelectedObject>
    {
        readonly List<SelectedObject> items;
        internal SelectionSet(IEnumerable<ObjectId> ids, SelectionMethod m) { items = ids.Distinct().Select(i => new SelectedObject(i, m, IntPtr.Zero)).ToList(); }
        public static SelectionSet FromObjectIds(ObjectId[] ids) => new SelectionSet(ids, SelectionMethod.NonGraphical);
        public int Count => items.Count;
        public SelectedObject this[int index] => items[index];
        public ObjectId[] GetObjectIds() => items.Select(i => i.ObjectId).ToArray();
        public IEnumerator<SelectedObject> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SelectionFilter
    {
        readonly TypedValue[] values;
        public SelectionFilter(TypedValue[] value) { values = value ?? new TypedValue[0]; }
        public TypedValue[] GetFilter() => values;

        internal bool Matches(Entity e)
        {
            int i = 0;
            return Eval(e, ref i, "<AND");
        }
        /// <summary>Evaluates the items up to the closing operator of the group opened by op.</summary>
        bool Eval(Entity e, ref int i, string op)
        {
            var results = new List<bool>();
            while (i < values.Length)
            {
                var v = values[i++];
                if (v.TypeCode != -4) { results.Add(One(e, v)); continue; }
                var s = (v.Value as string ?? "").Trim().ToUpperInvariant();
                if (s.EndsWith(">")) break;
                results.Add(Eval(e, ref i, s));
            }
            switch (op)
            {
                case "<OR": return results.Any(x => x);
                case "<NOT": return !results.All(x => x);
                case "<XOR": return results.Count(x => x) == 1;
                default: return results.All(x => x);
            }
        }
        static bool One(Entity e, TypedValue v)
        {
            var s = Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture) ?? "";
            switch (v.TypeCode)
            {
                case 0: return Wild(s, e.GetRXClass().DxfName);
                case 8: return Wild(s, e.Layer);
                case 2: return e is BlockReference br && Wild(s, br.Name);
                case 7: return (e is DBText t && Wild(s, t.TextStyleName));
                case 62: return e.ColorIndex == Convert.ToInt32(v.Value);
                case 1: return (e is DBText d && Wild(s, d.TextString)) || (e is MText m && Wild(s, m.Contents));
                case 1001: return e.GetXDataForApplication(s) != null;
            }
            // Any other DXF code lets every entity pass here, whereas ZwCAD's filter tests the
            // entity against it.
            return true;
        }
        internal static bool Wild(string pattern, string value)
        {
            foreach (var p in pattern.Split(','))
            {
                bool neg = p.StartsWith("~");
                var body = neg ? p.Substring(1) : p;
                // Bracket classes and the backquote escape are matched as literal characters here,
                // unlike ZwCAD wildcards, which treat them as pattern syntax.
                var rx = "^" + Regex.Escape(body).Replace("\\*", ".*").Replace("\\?", ".").Replace("\\#", "[0-9]").Replace("@", "[A-Za-z]") + "$";
                bool m = Regex.IsMatch(value ?? "", rx, RegexOptions.IgnoreCase);
                if (m != neg) return true;
            }
            return false;
        }
    }

    internal static class Geo
    {
        static List<Point3d> Points(Entity e) => e.Pieces().SelectMany(s => s.Sample()).ToList();

        public static bool InsidePolygon(Entity e, IList<Point3d> poly)
        {
            var pts = Points(e);
            return pts.Count > 0 && pts.All(p => GeUtil.Contains(poly, p) >= 0);
        }
        public static bool CrossesPolygon(Entity e, IList<Point3d> poly)
        {
            var segs = e.Pieces();
            if (segs.Count == 0) return false;
            if (Points(e).Any(p => GeUtil.Contains(poly, p) >= 0)) return true;
            var edges = poly.Select((p, i) => Seg.Line(p, poly[(i + 1) % poly.Count])).ToList();
            if (GeUtil.Intersect(segs, edges, false, false).Count > 0) return true;
            // The polygon may lie wholly inside a closed outline.
            return e is Curve c && c.Closed && GeUtil.Contains(GeUtil.Outline(segs), poly[0]) > 0;
        }
        public static List<Point3d> Rect(Point3d a, Point3d b)
        {
            double x0 = Math.Min(a.X, b.X), x1 = Math.Max(a.X, b.X), y0 = Math.Min(a.Y, b.Y), y1 = Math.Max(a.Y, b.Y);
            return new List<Point3d> { new Point3d(x0, y0, 0), new Point3d(x1, y0, 0), new Point3d(x1, y1, 0), new Point3d(x0, y1, 0) };
        }
    }
}
