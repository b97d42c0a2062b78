// Stand-in for the DotNetARX helper library's jigs, over the ZwCAD API: dragging an entity by one point
// (a block reference, a table) and drawing a line from two picked points (LineJigger).
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    /// <summary>Moves an entity's point to where the user points (picked in the UCS, applied in the WCS).</summary>
    internal sealed class PointJig : EntityJig
    {
        readonly string message;
        readonly Matrix3d ucs;
        readonly Action<Entity, Point3d> place;
        readonly Point3d? basePoint;
        Point3d point;

        public PointJig(Entity ent, string message, Matrix3d ucs, Action<Entity, Point3d> place, Point3d? basePoint = null) : base(ent)
        {
            this.message = message; this.ucs = ucs; this.place = place; this.basePoint = basePoint;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            var o = new JigPromptPointOptions(message) { UserInputControls = UserInputControls.Accept3dCoordinates };
            if (basePoint != null) { o.BasePoint = basePoint.Value; o.UseBasePoint = true; }
            var r = prompts.AcquirePoint(o);
            if (r.Status != PromptStatus.OK) return SamplerStatus.Cancel;
            var p = r.Value.TransformBy(ucs);
            if (p.IsEqualTo(point)) return SamplerStatus.NoChange;
            point = p;
            return SamplerStatus.OK;
        }

        protected override bool Update() { place(Entity, point); return true; }
    }

    /// <summary>Lets the user place a table that is not yet in a drawing by its insertion point.</summary>
    public partial class TableJigTools
    {
        readonly Table table;
        public TableJigTools(Table table) { this.table = table; }

        public PromptStatus Run()
        {
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            return ed.Drag(new PointJig(table, "\n指定表格插入点", ed.CurrentUserCoordinateSystem, (e, p) => ((Table)e).Position = p)).Status;
        }
    }

    public partial class LineJigger
    {
        /// <summary>The user picks a start point and drags the end; the line goes into the current space.
        /// False (and no line) when either point is cancelled.</summary>
        public static bool LineJig(out Line line)
        {
            line = null;
            var doc = Application.DocumentManager.MdiActiveDocument;
            var ed = doc.Editor;
            var ucs = ed.CurrentUserCoordinateSystem;
            var start = ed.GetPoint("\n指定起点");
            if (start.Status != PromptStatus.OK) return false;
            var startWcs = start.Value.TransformBy(ucs);
            var l = new Line(startWcs, startWcs);
            if (ed.Drag(new PointJig(l, "\n指定终点", ucs, (e, p) => ((Line)e).EndPoint = p, start.Value)).Status != PromptStatus.OK) return false;
            doc.Database.AddToCurrentSpace(l);
            line = l;
            return true;
        }
    }
}
