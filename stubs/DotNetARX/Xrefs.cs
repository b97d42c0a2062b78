// Stand-in for the DotNetARX helper library's external-reference and menu helpers, over the ZwCAD API:
// attaching a drawing as an xref placed in model space, a list of ids for the xref calls, and loading or
// unloading a partial menu file through the application's menu groups (late-bound, as COM is).
using System;
using System.IO;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    /// <summary>Ids gathered for one call of the xref functions.</summary>
    public class ObjectIdList : ObjectIdCollection { }

    public static partial class XrefTools
    {
        /// <summary>Attaches the drawing under the block name and, when asked, places a reference of it in
        /// model space; the xref's block id.</summary>
        public static ObjectId AttachXref(this Database db, string fileName, string blockName, Point3d insertionPoint, Scale3d scale, double rotation, bool insertReference)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var xrefId = db.AttachXref(fileName, blockName);
                if (insertReference)
                {
                    var ms = ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace];
                    ms.InsertBlockReference(db.Clayer.IsNull ? "0" : ((LayerTableRecord)tr.GetObject(db.Clayer, OpenMode.ForRead)).Name, blockName, insertionPoint, scale, rotation);
                }
                tr.Commit();
                return xrefId;
            }
        }
    }

    public static class CuiLoader
    {
        static dynamic MenuGroups => ((dynamic)Application.ZcadApplication).MenuGroups;

        /// <summary>Loads a partial menu file as a menu group.</summary>
        public static void LoadPartialCuix2(string cuixFile) => MenuGroups.Load(cuixFile);

        /// <summary>Unloads the menu group that the named menu file gave, when it is loaded.</summary>
        public static void UnLoadPartialCuix2(string cuiFileName, string cuixFile)
        {
            var name = Path.GetFileNameWithoutExtension(cuiFileName);
            foreach (dynamic g in MenuGroups)
                if (string.Equals((string)g.Name, name, StringComparison.OrdinalIgnoreCase)) { g.Unload(); return; }
        }
    }
}
