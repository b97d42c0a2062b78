// Stand-in for ZwCAD's Editor selection calls (GetSelection, SelectAll/Window/CrossingWindow/polygons,
// Previous, Last, Implied, SetImpliedSelection) and jig dragging (Drag takes the point from the next line).
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.EditorInput
{
    public sealed partial class Editor
    {
        /// <summary>Visible entities of the current space.</summary>
        IEnumerable<Entity> Space()
        {
            var db = doc.Database;
            var btr = db.Get<BlockTableRecord>(db.CurrentSpaceId);
            return btr == null ? Enumerable.Empty<Entity>() : btr.Entities().Where(e => e.Visible);
        }
        Point3d Wcs(Point3d p) => p.TransformBy(CurrentUserCoordinateSystem);

        PromptSelectionResult Result(IEnumerable<Entity> ents, SelectionFilter filter, SelectionMethod m, bool remember = true)
        {
            var ids = ents.Where(e => filter == null || filter.Matches(e)).Select(e => e.ObjectId).ToList();
            if (ids.Count == 0) return new PromptSelectionResult(PromptStatus.Error, null);
            var set = new SelectionSet(ids, m);
            if (remember) previous = set;
            return new PromptSelectionResult(PromptStatus.OK, set);
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions(), null);
        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);
        public PromptSelectionResult GetSelection(PromptSelectionOptions options) => GetSelection(options, null);
        /// <summary>
        /// The options' keywords and the locked-layer and non-current-space rejection flags are
        /// ignored here, unlike ZwCAD, which honours them.
        /// </summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            var s = HostConsole.Read((options.MessageForAdding ?? "").TrimEnd(':', '：') + ":");
            if (IsCancel(s)) return new PromptSelectionResult(PromptStatus.Cancel, null);
            var tokens = s.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var picked = new List<Entity>();
            var space = Space().ToList();
            for (int i = 0; i < tokens.Length; i++)
            {
                var t = tokens[i].ToUpperInvariant();
                if (t == "ALL") picked.AddRange(space);
                else if ((t == "W" || t == "C") && i + 2 < tokens.Length && TryPoint(tokens[i + 1], null, out var a) && TryPoint(tokens[i + 2], null, out var b))
                {
                    var rect = Geo.Rect(Wcs(a), Wcs(b));
                    picked.AddRange(space.Where(e => t == "W" ? Geo.InsidePolygon(e, rect) : Geo.CrossesPolygon(e, rect)));
                    i += 2;
                }
                else if (t == "P") { if (previous != null) picked.AddRange(previous.GetObjectIds().Where(x => !x.IsErased).Select(x => (Entity)x.Stub.Object)); }
                else if (t == "L") { var last = space.LastOrDefault(); if (last != null) picked.Add(last); }
                else
                {
                    var id = ByHandle(tokens[i]);
                    if (id.IsNull) WriteMessage("未找到对象 " + tokens[i] + "。");
                    else picked.Add((Entity)id.Stub.Object);
                }
            }
            var r = Result(picked.Distinct(), filter, SelectionMethod.PickPoint);
            // SingleOnly keeps only the first entity of a multi-entity answer, where ZwCAD ends
            // the prompt after one selection.
            if (r.Status == PromptStatus.OK && options.SingleOnly && r.Value.Count > 1) r = new PromptSelectionResult(PromptStatus.OK, new SelectionSet(new[] { r.Value[0].ObjectId }, SelectionMethod.PickPoint));
            WriteMessage("找到 " + (r.Value?.Count ?? 0) + " 个");
            return r;
        }

        public PromptSelectionResult SelectAll() => SelectAll(null);
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var db = doc.Database;
            var all = db.Layouts().Select(l => db.Get<BlockTableRecord>(l.BlockTableRecordId)).Where(b => b != null).SelectMany(b => b.Entities());
            return Result(all, filter, SelectionMethod.NonGraphical, false);
        }
        public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2) => SelectWindow(pt1, pt2, null);
        public PromptSelectionResult SelectWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
        {
            var rect = Geo.Rect(Wcs(pt1), Wcs(pt2));
            return Result(Space().Where(e => Geo.InsidePolygon(e, rect)), filter, SelectionMethod.Window);
        }
        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2) => SelectCrossingWindow(pt1, pt2, null);
        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2, SelectionFilter filter)
        {
            var rect = Geo.Rect(Wcs(pt1), Wcs(pt2));
            return Result(Space().Where(e => Geo.CrossesPolygon(e, rect)), filter, SelectionMethod.Crossing);
        }
        public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon) => SelectWindowPolygon(polygon, null);
        public PromptSelectionResult SelectWindowPolygon(Point3dCollection polygon, SelectionFilter filter)
        {
            var poly = polygon.Cast<Point3d>().Select(Wcs).ToList();
            return Result(Space().Where(e => Geo.InsidePolygon(e, poly)), filter, SelectionMethod.Window);
        }
        public PromptSelectionResult SelectCrossingPolygon(Point3dCollection polygon) => SelectCrossingPolygon(polygon, null);
        public PromptSelectionResult SelectCrossingPolygon(Point3dCollection polygon, SelectionFilter filter)
        {
            var poly = polygon.Cast<Point3d>().Select(Wcs).ToList();
            return Result(Space().Where(e => Geo.CrossesPolygon(e, poly)), filter, SelectionMethod.Crossing);
        }
        public PromptSelectionResult SelectFence(Point3dCollection fence) => SelectFence(fence, null);
        public PromptSelectionResult SelectFence(Point3dCollection fence, SelectionFilter filter)
        {
            var pts = fence.Cast<Point3d>().Select(Wcs).ToList();
            var segs = pts.Skip(1).Select((p, i) => Seg.Line(pts[i], p)).ToList();
            return Result(Space().Where(e => GeUtil.Intersect(e.Pieces(), segs, false, false).Count > 0), filter, SelectionMethod.Fence);
        }
        public PromptSelectionResult SelectPrevious()
            => previous == null ? new PromptSelectionResult(PromptStatus.Error, null) : Result(previous.GetObjectIds().Where(i => !i.IsErased).Select(i => (Entity)i.Stub.Object), null, SelectionMethod.NonGraphical);
        public PromptSelectionResult SelectLast() { var l = Space().LastOrDefault(); return Result(l == null ? new Entity[0] : new[] { l }, null, SelectionMethod.NonGraphical); }
        public PromptSelectionResult SelectImplied()
            => implied == null || implied.Count == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, implied);
        public void SetImpliedSelection(ObjectId[] selectedObjects)
        {
            implied = new SelectionSet(selectedObjects ?? new ObjectId[0], SelectionMethod.NonGraphical);
            if (implied.Count > 0) previous = implied;
            doc.RaiseImpliedSelectionChanged();
        }
        public void SetImpliedSelection(SelectionSet selectionSet) => SetImpliedSelection(selectionSet?.GetObjectIds());

        // ---- jigs ----
        /// <summary>Samples the jig once with the next input line, then updates it.</summary>
        public PromptResult Drag(Jig jig)
        {
            var prompts = new JigPrompts(this);
            var status = jig.Sample(prompts);
            var last = prompts.Last;
            if (last == null || last.Status == PromptStatus.Cancel || status == SamplerStatus.Cancel) return new PromptResult(PromptStatus.Cancel);
            if (last.Status != PromptStatus.OK) return last;
            jig.Apply();
            return last;
        }
    }
}
