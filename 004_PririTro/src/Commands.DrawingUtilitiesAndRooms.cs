/*
 * Adds a set of ZwCAD commands to the Commands partial class, all working on the active drawing.
 * They toggle visibility of tagged attribute definitions, export line-drawn or native tables to a
 * worksheet, rebuild or delete objects linked by a shared BLOCKHANDLE XData value, switch block
 * explosion on or off, import views from another DWG, open room and conversion dialogs, and fetch
 * a frame drawing from the server. Most commands get the active document, start a transaction,
 * prompt for a selection, change the objects and then commit. Commands flagged Session lock the
 * document themselves, and TableToExcel, RESETV and ReadUrlFile stop early when LogIn returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

using DotNetARX;
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using Authen.V2.Service;
using System.Net;
using OfficeOpenXml;
using System.IO;
using PririTro.Koubu;
using PririTro.Library;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;


namespace PririTro
{
    public partial class Commands : IExtensionApplication
    {
        /// <summary>
        /// Edits the block definitions, not the inserted attributes, of every selected reference.
        /// Attribute definitions whose tag ends in ID, equals one of the three DoorArgs tags, or
        /// starts with STAMP or QRCODER get the chosen Visible value. Existing references are then
        /// refreshed with ATTSYNC.
        /// </summary>
        [CommandMethod("SetVisible")]
        public void SetVisible()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                bool visible = false;
                PromptKeywordOptions pko = new PromptKeywordOptions("\n设置可见性");
                pko.Keywords.Add("T", "T", "可见(T)");
                pko.Keywords.Add("F", "F", "不可见(F)");
                // With F as the default, pressing Enter at the prompt hides the attributes.
                pko.Keywords.Default = "F";
                PromptResult pr = ed.GetKeywords(pko);
                // A cancel or any other non-OK status ends the command before anything is
                // selected, so the second status check below always holds.
                if (pr.Status != PromptStatus.OK)
                    return;
                if (pr.Status == PromptStatus.OK)
                { 
                    switch (pr.StringResult)
                    {
                        case "T":
                            visible = true;
                            break;
                        case "F":
                            visible = false;
                            break;
                    }
                }

                List<BlockReference> brs = db.GetSelection<BlockReference>();
                if (brs.Count == 0) return;
                List<string> blknames = new List<string>();
                foreach (BlockReference br in brs)
                {
                    ObjectId id = db.BlockTableId;
                    // The definition is found by looking up the reference's block name in the
                    // block table.
                    id = ((BlockTable)id.GetObject(OpenMode.ForRead))[br.GetBlockName()]; //通过名称获得BlockRecord的Id
                    BlockTableRecord btr = (BlockTableRecord)id.GetObject(OpenMode.ForRead);
                    // Blocks without attribute definitions are skipped and are not added to the
                    // resync list.
                    if (btr.HasAttributeDefinitions == false)
                        continue;
                    foreach (ObjectId idd in btr)
                    {
                        AttributeDefinition adef = trans.GetObject(idd, OpenMode.ForRead) as AttributeDefinition;
                        if (adef != null)
                        {
                            // Each attribute definition is opened for write only while it is
                            // tested, then downgraded so the next entity in the loop is read as
                            // usual.
                            adef.UpgradeOpen();
                            // The suffix and prefix checks upper-case the tag first, so a tag such
                            // as doorId matches. The DoorArgs comparison is exact, including case.
                            if (adef.Tag.ToUpper().EndsWith("ID"))
                            {
                                adef.Visible = visible;
                            }
                            else if (adef.Tag == DoorArgs.Att_Hor || adef.Tag == DoorArgs.Att_Ver || adef.Tag == DoorArgs.Att_Mid)
                            {
                                adef.Visible = visible;
                            }
                            else if (adef.Tag.ToUpper().StartsWith("STAMP") || adef.Tag.ToUpper().StartsWith("QRCODER"))
                            {
                                adef.Visible = visible;
                            }
                            adef.DowngradeOpen();
                        }
                    }
                    // A name is added once for each selected reference, so picking three copies of
                    // one block queues three ATTSYNC runs for it.
                    blknames.Add(br.GetBlockName());
                    br.RecordGraphicsModified(true);
                }
                if (blknames.Count != 0)
                {
                    foreach (string blk in blknames)
                    {
                        // SendStringToExecute queues the command text to run after this command
                        // returns, so ATTSYNC works on the definitions committed below. The text
                        // answers its prompts so the block is chosen by name.
                        doc.SendStringToExecute("attsync\nn\n" + blk + "\n", true, false, false);
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Labels attributes for inspection. Each attribute on a selected reference whose tag
        /// starts with STAMP or QR gets a centred DBText showing the tag name, placed at the
        /// attribute's position. The text height is ten times the reference's X scale, so a block
        /// inserted at scale 2.5 gets 25-unit labels. Unlike SetVisible, this tag test is
        /// case-sensitive.
        /// </summary>
        [CommandMethod("GetEntTest")]
        public void GetEntTest()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction()) 
            {
                Point3d pt0 = Point3d.Origin;
                var brs = db.GetSelection<BlockReference>();
                if (brs.Count == 0)
                    return;
                foreach (BlockReference br in brs)
                {
                    foreach (ObjectId id in br.AttributeCollection)
                    {
                        AttributeReference entAtt = (AttributeReference)id.GetObject(OpenMode.ForRead);
                        if (entAtt.Tag.StartsWith("STAMP") || entAtt.Tag.StartsWith("QR"))
                        {
                            DBText tx = new DBText
                            {
                                Height = br.ScaleFactors.X * 10,
                                TextString = entAtt.Tag,
                                HorizontalMode = TextHorizontalMode.TextCenter,
                                VerticalMode = TextVerticalMode.TextVerticalMid,
                                AlignmentPoint = entAtt.Position
                            };
                            // Colour index 1 is red in the standard ACI palette.
                            tx.ColorIndex = 1;
                            var createDatabaseTextLambda = tx;

                            createDatabaseTextLambda.AddToCurrentSpace(db);
                        }
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Builds a grid of strings from either a table drawn with lines and single-line text (L)
        /// or a native table entity (T). It writes the grid to a worksheet named CAD表格 and offers
        /// to save and open it.
        /// </summary>
        [CommandMethod("TableToExcel", CommandFlags.Session)]
        public void TableToExcel()
        {
            if (!LogIn(true, true)) return;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction()) 
            {
                PromptKeywordOptions pko = new PromptKeywordOptions("\n选择表格类型:");
                pko.Keywords.Add("L", "L", "线条表格(L)");
                pko.Keywords.Add("T", "T", "CAD表格(T)");
                pko.Keywords.Default = "T";
                pko.AppendKeywordsToMessage = true;
                PromptResult pr = ed.GetKeywords(pko);
                List<List<string>> data = new List<List<string>>();
                if (pr.Status == PromptStatus.OK)
                {
                    var keyres = pr.StringResult;
                    switch (keyres)
                    {
                        case "L":
                            // Only lines longer than one drawing unit that pass
                            // GeoMath.GetOrthogonal with a null mode take part in the grid.
                            IEnumerable<Line> lines = db
                                .GetSelection<Line>("\n请选择以线条、单行字组成的表格：")
                                .Where(d => d.Length > 1 && GeoMath.GetOrthogonal(d.Angle, null));
                            if (lines.Count() > 0)
                            {
                                List<double> HPos = new List<double>();
                                List<double> VPos = new List<double>();
                                foreach (var line in lines)
                                {
                                    // Lines passing the false test give their start X as a column
                                    // boundary; lines passing the true test give their start Y as
                                    // a row boundary.
                                    if (GeoMath.GetOrthogonal(line.Angle, false))
                                    {
                                        HPos.Add(line.StartPoint.X);
                                    }
                                    else if (GeoMath.GetOrthogonal(line.Angle, true))
                                    {
                                        VPos.Add(line.StartPoint.Y);
                                    }
                                }
                                // Columns are sorted left to right and rows top to bottom, so row
                                // 0 is the topmost band. Distinct merges only exactly equal
                                // coordinates.
                                HPos = HPos.Distinct().OrderBy(d => d).ToList();
                                VPos = VPos.Distinct().OrderByDescending(d => d).ToList();
                                // One cell needs two boundaries in each direction. For example, 4
                                // X values and 3 Y values give 2 rows of 3 cells.
                                if (VPos.Count < 2 || HPos.Count < 2)
                                {
                                    ed.WriteMessage("\n所选对象过少，无法生成");
                                    return;
                                }
                                for (int i = 0; i < VPos.Count - 1; i++)
                                {
                                    List<string> tempData = new List<string>();
                                    for (int j = 0; j < HPos.Count - 1; j++)
                                    {
                                        // Cell (i, j) is the window between corners (HPos[j],
                                        // VPos[i]) and (HPos[j+1], VPos[i+1]). Every DBText
                                        // crossing it is concatenated in the order returned, so
                                        // text straddling a border shows up in both neighbouring
                                        // cells.
                                        Point3d p1 = new Point3d(HPos[j], VPos[i], 0);
                                        Point3d p2 = new Point3d(HPos[j + 1], VPos[i + 1], 0);

                                        var texts = db.SelectCrossingWindow<DBText>(p1, p2);
                                        string textValue = string.Empty;
                                        if (texts != null)
                                        {
                                            foreach (var at in texts)
                                            {
                                                textValue += at.TextString;
                                            }
                                        }
                                        tempData.Add(textValue);
                                    }
                                    data.Add(tempData);
                                }
                            }
                            break;
                        case "T":
                            // In T mode only a Table entity, or a class derived from it, can be
                            // picked.
                            PromptEntityOptions peo = new PromptEntityOptions("\n请选择一个CAD表格：");
                            peo.SetRejectMessage("只能选择CAD表格\n");
                            peo.AddAllowedClass(typeof(Table), true);
                            PromptEntityResult per = ed.GetEntity(peo);
                            if (per.Status == PromptStatus.OK)
                            {
                                ObjectId bid = per.ObjectId;
                                Table ta = (Table)bid.GetObject(OpenMode.ForRead);
                                for (int i = 0; i < ta.Rows.Count; i++)
                                {
                                    List<string> tempData = new List<string>();
                                    for (int j = 0; j < ta.Columns.Count; j++)
                                    {
                                        string val = string.Empty;
                                        // A cell with a null Value throws on ToString. That
                                        // exception, like any other here, leaves the cell as an
                                        // empty string.
                                        try { val = ta.Cells[i, j].Value.ToString(); }
                                        catch { }
                                        tempData.Add(val);
                                    }
                                    data.Add(tempData);
                                }
                            }
                            break;
                    }
                    
                }
                // Nothing is written when the prompt was cancelled, no entity was picked or no
                // lines qualified.
                if (data.Count > 0)
                {
                    using (var package = new ExcelPackage())
                    {
                        package.Workbook.Worksheets.Add("CAD表格");
                        var sheet = package.Workbook.Worksheets["CAD表格"];
                        List<object[]> datas = new List<object[]>();
                        data.ForEach(d => datas.Add(d.ToArray()));
                        // The range runs from A1 to the column of the first row's length and the
                        // row count. For example, 3 rows of 4 values fill A1:D3. Every row has the
                        // same length in both modes, so the first row sets the width.
                        sheet.Cells[String.Format("A{0}:{1}{2}", 1, ExcelCellAddress.GetColumnLetter(datas[0].Length), datas.Count())].LoadFromArrays(datas);
                        System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog { Filter = "xlsx(*.xlsx)|*.xlsx|xls(*.xls)|*.xls" };
                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            FileInfo file = new FileInfo(sfd.FileName);
                            package.SaveAs(file);
                            // After saving, the user is asked whether to open the file.
                            // Process.Start with a file name opens it with the program the shell
                            // associates with its extension.
                            if (System.Windows.Forms.MessageBox.Show("是否打开文件\n" + sfd.FileName + "？", "打开文件", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start(sfd.FileName);
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Restores block references from the XData that selected objects carry. For each object
        /// with a BLOCKHANDLE value, it inserts a reference built from BLOCKNAME, BLOCKPOSITION,
        /// BLOCKSCALE and BLOCKANGLE on the object's layer. It then erases every model space entity
        /// with the same BLOCKHANDLE value, including the selected object when it sits in model
        /// space.
        /// </summary>
        [CommandMethod("RESETV")]
        public void ResetView()
        {
            if (!LogIn(true, true)) return;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                PromptSelectionOptions pso = new PromptSelectionOptions();
                pso.MessageForAdding = "\n11";
                PromptSelectionResult psr = ed.GetSelection(pso);
                if (psr.Status == PromptStatus.OK)
                {
                    ObjectId[] ids = psr.Value.GetObjectIds();
                    if (ids.Count() == 0)
                    {
                        ed.WriteMessage("\n");
                        return;
                    }
                    foreach (ObjectId id in ids)
                    {
                        // Objects erased earlier in this loop are skipped. For example, when two
                        // selected objects share a handle, the first pass has already erased the
                        // second.
                        if (id.IsErased) continue;
                        string handle = id.GetXDataValue("BLOCKHANDLE");
                        // Objects whose BLOCKHANDLE value is empty are left unchanged.
                        if (handle != string.Empty)
                        {
                            Entity ent = (Entity)id.GetObject(OpenMode.ForRead);
                            string blockName = id.GetXDataValue("BLOCKNAME");
                            Point3d bpt = id.GetXDataValue("BLOCKPOSITION").ToPoint3d();
                            Scale3d blockSacle = id.GetXDataValue("BLOCKSCALE").ToScale3d();
                            double blockAngle = Convert.ToDouble(id.GetXDataValue("BLOCKANGLE"));
                            db.CurrentSpaceId.InsertBlockReference(ent.Layer, blockName, bpt, blockSacle, blockAngle);
                            ObjectId btrId = db.BlockTableId;
                            btrId = ((BlockTable)btrId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace];
                            BlockTableRecord btr = (BlockTableRecord)btrId.GetObject(OpenMode.ForRead);
                            foreach (ObjectId btrid in btr)
                            {
                                if (btrid.GetXDataValue("BLOCKHANDLE") == handle)
                                {
                                    btrid.Erase();
                                }
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Makes the block definition of each selected reference non-explodable and writes a fixed
        /// text into its Comments. Because the definition changes, every reference of those blocks
        /// is affected, not only the selected ones.
        /// </summary>
        [CommandMethod("UEXP")]
        public void UEXP()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            //可见性块全部去除分解
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                List<BlockReference> brs = db.GetSelection<BlockReference>();
                if (brs.Count() == 0)
                {
                    ed.WriteMessage("\n");
                    return;
                }
                foreach (BlockReference br in brs)
                {
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(br.BlockTableRecord, OpenMode.ForWrite);
                    if (btr.Explodable)
                    {
                        btr.Explodable = false;
                    }
                    btr.Comments = "Example Software 版权所有 www.vendor.example";
                    // The same definition may be opened several times when selected references
                    // share a block; each pass downgrades it again.
                    btr.DowngradeOpen();
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Does the opposite of UEXP: makes each selected reference's definition explodable again
        /// and rewrites the same Comments text.
        /// </summary>
        [CommandMethod("AEXP")]
        public void AEXP()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                List<BlockReference> brs = db.GetSelection<BlockReference>();
                if (brs.Count() == 0)
                {
                    ed.WriteMessage("\n");
                    return;
                }
                foreach (BlockReference br in brs)
                {
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(br.BlockTableRecord, OpenMode.ForWrite);
                    if (btr.Explodable == false)
                    {
                        btr.Explodable = true;
                    }
                    btr.Comments = "Example Software 版权所有 www.vendor.example";
                    btr.DowngradeOpen();
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Acts on each selected object that has a BLOCKHANDLE value. A block reference (DXF name
        /// INSERT) is erased on its own. Any other kind of object erases every model space entity
        /// sharing its handle, itself included when it sits in model space.
        /// </summary>
        [CommandMethod("DELV")]
        public void DeleteView()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                PromptSelectionOptions pso = new PromptSelectionOptions();
                pso.MessageForAdding = "\n选择：";
                PromptSelectionResult psr = ed.GetSelection(pso);
                if (psr.Status == PromptStatus.OK)
                {
                    ObjectId[] ids = psr.Value.GetObjectIds();
                    if (ids.Count() == 0)
                    {
                        ed.WriteMessage("\n");
                        return;
                    }
                    foreach (ObjectId id in ids)
                    {
                        // As in RESETV, this skips objects already erased by an earlier handle
                        // match in the same selection.
                        if (id.IsErased) continue;
                        string handle = id.GetXDataValue("BLOCKHANDLE");
                        if (handle != string.Empty)
                        {
                            //可见性块
                            if (id.ObjectClass.DxfName == "INSERT")
                            {
                                id.Erase();
                            }
                            else//视图动态块
                            {
                                //删除视图动态块的同时，将与其相关的可见性块删除
                                ObjectId btrId = db.BlockTableId;
                                btrId = ((BlockTable)btrId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace];
                                BlockTableRecord btr = (BlockTableRecord)btrId.GetObject(OpenMode.ForRead);
                                foreach (ObjectId btrid in btr)
                                {
                                    if (btrid.GetXDataValue("BLOCKHANDLE") == handle)
                                    {
                                        btrid.Erase();
                                    }
                                }
                            }
                        }
                    }
                }
                trans.Commit();
            }
        }
        /// <summary>
        /// Loads a chosen DWG into a side database that has no document, then hands both the active
        /// and the side database to CommonTools.GetFileView. The Session flag means the command
        /// runs outside document context, so the document is locked explicitly before writing.
        /// </summary>
        [CommandMethod("CONV", CommandFlags.Session)]
        public void ConvertView()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database adb = doc.Database;
            using (doc.LockDocument())
            {
                using (Transaction trans = adb.TransactionManager.StartTransaction())
                {
                    using (System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog())
                    {
                        ofd.Filter = "dwg 文件(*.dwg)|*.dwg";
                        if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The arguments false and true give an empty database that is not tied
                            // to a document, ready for ReadDwgFile.
                            using (Database ndb = new Database(false, true))
                            {
                                ndb.ReadDwgFile(ofd.FileName, FileOpenMode.OpenForReadAndAllShare, true, null);
                                // CloseInput(true) reads all remaining data into memory and
                                // releases the file before GetFileView uses the database.
                                ndb.CloseInput(true);
                                CommonTools.GetFileView(adb, ndb);
                            }
                        }
                    }
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Shows the AddRoom form modally while the document is locked, so the form can write to
        /// the drawing. The lock is released when the dialog closes.
        /// </summary>
        [CommandMethod("AddRoom", CommandFlags.Session)]
        public void AddRoom()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new AddRoom());
            }
        }

        /// <summary>
        /// Same pattern as AddRoom, using the AddRooms form.
        /// </summary>
        [CommandMethod("AddRooms", CommandFlags.Session)]
        public void AddRooms()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new AddRooms());
            }
        }

        /// <summary>
        /// Same locked modal pattern, using the ConvertDesign form.
        /// </summary>
        [CommandMethod("ConvertDesign", CommandFlags.Session)]
        public void ConvertDesign()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new ConvertDesign());
            }
        }

        /// <summary>
        /// Same locked modal pattern, using the ConvertSubject form.
        /// </summary>
        [CommandMethod("ConvertSubject", CommandFlags.Session)]
        public void ConvertSubject()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                Application.ShowModalDialog(new ConvertSubject());
            }
        }

        /// <summary>
        /// Fetches the server copy of Frame.dwg after a successful LogIn.
        /// </summary>
        [CommandMethod("ReadUrlFile", CommandFlags.Session)]
        public void ReadUrlFile()
        {
            var searchName = "Frame.dwg";
            if (!LogIn(true, true))
                return;
            
            // A null record means the server has no Frame.dwg entry, and the command ends without
            // a message.
            var temp = new FrameService().GetByFileName(searchName);
            if (temp != null)
            {
                // The download address joins the root data path, the record's Uuid and "/url/",
                // then passes the result through ServerArgs.GetFileUrl.
                string ftUrl = ServerArgs.GetFileUrl(Authen.Cmds.root.DataPath + temp.Uuid + "/url/");
                using (var wc = new WebClient())
                {
                    using (Database db2 = new Database(false, true))
                    {
                        // The temp file always has the same name, and DownloadFile overwrites it
                        // on each run.
                        string url = System.IO.Path.Combine(System.IO.Path.GetTempPath(), searchName);
                        wc.DownloadFile(ftUrl, url);
                        // The download is read through the same side-database pattern as CONV. The
                        // drawing is then saved as test.dwg in the process's current directory,
                        // and that folder is opened.
                        db2.ReadDwgFile(url, FileOpenMode.OpenForReadAndAllShare, true, null);
                        db2.CloseInput(true);
                        // This is the host process's working directory, not the folder of the
                        // active drawing.
                        string str = Directory.GetCurrentDirectory();
                        db2.SaveAs(System.IO.Path.Combine(str, "test.dwg"), DwgVersion.Current);
                        System.Diagnostics.Process.Start(str);
                    }
                }
                
            }
        }



        [CommandMethod("CLN")]
        public static void ChangeLayerNamesDynamically()
        {
            // 获取当前编辑器对象
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            // Only one picked entity is handled. A cancelled pick ends the command without opening
            // a transaction.
            PromptEntityOptions peo = new PromptEntityOptions("\n选择一条对象");
            PromptEntityResult per = ed.GetEntity(peo);
            if (per.Status == PromptStatus.OK)
            {
                // 开始事务
                using (Transaction trans = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
                {
                    // AcadObject gives the COM automation object for the picked entity, and
                    // dynamic resolves its members at run time.
                    dynamic btr = per.ObjectId.GetObject(OpenMode.ForRead).AcadObject;
                    // 提交事务
                    trans.Commit();
                }
            }
        }
    }
}
