// Sample plug-in for the ZwCAD stand-in: SAMPLEINSERT copies a block (with its attribute definitions) from a
// library drawing and inserts it with its attributes at a picked point.
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace ZwCADSample
{
    public class SampleCommands : IExtensionApplication
    {
        public void Initialize() => Application.DocumentManager.MdiActiveDocument?.Editor.WriteMessage("\n示例插件已加载");
        public void Terminate() => System.Console.WriteLine("示例插件已卸载");

        [CommandMethod("SAMPLEINSERT")]
        public void SampleInsert()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var ed = doc.Editor;
            var file = ed.GetString(new PromptStringOptions("\n库图形文件") { AllowSpaces = true });
            if (file.Status != PromptStatus.OK) return;
            var name = ed.GetString("\n块名");
            if (name.Status != PromptStatus.OK) return;
            var pt = ed.GetPoint("\n插入点");
            if (pt.Status != PromptStatus.OK) return;

            var db = doc.Database;
            using (doc.LockDocument())
            using (var lib = new Database(false, true))
            using (var tr = db.TransactionManager.StartTransaction())
            {
                lib.ReadDwgFile(file.StringResult, FileOpenMode.OpenForReadAndAllShare, true, null);
                var libBlocks = (BlockTable)lib.BlockTableId.GetObject(OpenMode.ForRead);
                if (!libBlocks.Has(name.StringResult)) { ed.WriteMessage("\n库中没有块 " + name.StringResult); return; }
                lib.WblockCloneObjects(new ObjectIdCollection(new[] { libBlocks[name.StringResult] }), db.BlockTableId, new IdMapping(), DuplicateRecordCloning.Ignore, false);

                var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var def = (BlockTableRecord)tr.GetObject(bt[name.StringResult], OpenMode.ForRead);
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                var br = new BlockReference(pt.Value.TransformBy(ed.CurrentUserCoordinateSystem), def.ObjectId);
                space.AppendEntity(br);
                tr.AddNewlyCreatedDBObject(br, true);
                foreach (ObjectId id in def)
                {
                    if (!(tr.GetObject(id, OpenMode.ForRead) is AttributeDefinition ad) || ad.Constant) continue;
                    var ar = new AttributeReference();
                    ar.SetAttributeFromBlock(ad, br.BlockTransform);
                    br.AttributeCollection.AppendAttribute(ar);
                    tr.AddNewlyCreatedDBObject(ar, true);
                }
                tr.Commit();
                ed.WriteMessage("\n已插入 " + name.StringResult + " " + br.Handle);
            }
        }
    }
}
