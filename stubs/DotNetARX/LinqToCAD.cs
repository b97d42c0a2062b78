// Stand-in for the DotNetARX helper library's LinqToCAD, over the ZwCAD API: entities of a type, and block
// references by block name (a dynamic reference counts under its definition's name), from the current
// space, from every layout of the drawing, or from what the user selects.
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    public static partial class LinqToCAD
    {
        static IEnumerable<T> In<T>(ObjectId spaceId, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) where T : Entity
        {
            foreach (ObjectId id in (BlockTableRecord)spaceId.GetObject(OpenMode.ForRead))
                if (id.GetObject(mode, openErased, forceOpenOnLockedLayer) is T e) yield return e;
        }

        /// <summary>The block records of model space and of every paper-space layout.</summary>
        static IEnumerable<ObjectId> Layouts(Database db)
        {
            foreach (ObjectId id in (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))
                if (((BlockTableRecord)id.GetObject(OpenMode.ForRead)).IsLayout) yield return id;
        }

        public static List<T> GetEntsInCurrentSpace<T>(this Database db, OpenMode mode = OpenMode.ForRead, bool openErased = false, bool forceOpenOnLockedLayer = false) where T : Entity
            => In<T>(db.CurrentSpaceId, mode, openErased, forceOpenOnLockedLayer).ToList();

        public static List<T> GetEntsInModelSpace<T>(this Database db, OpenMode mode = OpenMode.ForRead, bool openErased = false) where T : Entity
            => In<T>(((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace], mode, openErased, false).ToList();

        public static List<T> GetEntsInDatabase<T>(this Database db, OpenMode mode = OpenMode.ForRead, bool openErased = false, bool forceOpenOnLockedLayer = false) where T : Entity
            => Layouts(db).SelectMany(s => In<T>(s, mode, openErased, forceOpenOnLockedLayer)).ToList();

        static List<BlockReference> Named(IEnumerable<BlockReference> refs, string[] blockNames)
            => refs.Where(b => blockNames.Contains(b.GetBlockName())).ToList();

        public static List<BlockReference> GetBlockRefsInCurrentSpace(this Database db, params string[] blockNames) => Named(db.GetEntsInCurrentSpace<BlockReference>(), blockNames);
        public static List<BlockReference> GetBlockRefsInDatabase(this Database db, params string[] blockNames) => Named(db.GetEntsInDatabase<BlockReference>(), blockNames);

        /// <summary>What the user selects, kept to objects of the type; empty when the prompt is cancelled.</summary>
        public static List<T> GetSelection<T>(this Database db, OpenMode mode, bool openErased, string message) where T : Entity
        {
            var options = new PromptSelectionOptions();
            if (message != null) options.MessageForAdding = message;
            var res = db.GetEditor().GetSelection(options);
            if (res.Status != PromptStatus.OK) return new List<T>();
            return res.Value.GetObjectIds().Select(id => id.GetObject(mode, openErased)).OfType<T>().ToList();
        }
        public static List<T> GetSelection<T>(this Database db, string message = null) where T : Entity => db.GetSelection<T>(OpenMode.ForRead, false, message);

        /// <summary>The selected references of the named blocks (opened for write when asked).</summary>
        public static List<BlockReference> GetSelectionOfBlockRefs(this Database db, string message, bool openForWrite, params string[] blockNames)
            => Named(db.GetSelection<BlockReference>(openForWrite ? OpenMode.ForWrite : OpenMode.ForRead, false, message), blockNames);
        public static List<BlockReference> GetSelectionOfBlockRefs(this Database db, string message, params string[] blockNames)
            => db.GetSelectionOfBlockRefs(message, false, blockNames);

        /// <summary>Objects of the type crossing the window between two points (UCS); empty when none does.</summary>
        public static List<T> SelectCrossingWindow<T>(this Database db, Point3d pt1, Point3d pt2) where T : Entity
        {
            var res = db.GetEditor().SelectCrossingWindow(pt1, pt2);
            if (res.Status != PromptStatus.OK) return new List<T>();
            return res.Value.GetObjectIds().Select(id => id.GetObject(OpenMode.ForRead)).OfType<T>().ToList();
        }
    }
}
