/*
 * These commands manage title-block frames in the active drawing and open the related dialogs. The
 * edit commands label frames with drawing number plus revision or remove those labels, blank frame
 * attributes, reload frame block definitions from a blank template, write the scale attribute, and
 * erase signature blocks. Most commands first pass LoginAndCheckPower, and some also
 * PauseFeatures. They then lock the document and edit inside one transaction that is committed
 * only on the normal path, so an early return or thrown error discards every change. Frames are
 * found by the block names FrameArgs supplies. Signature blocks are any block references with
 * non-empty XData under CommonArgs.xdataSigKey or "电子签名".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using DotNetARX;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using System.IO;
using Microsoft.Win32;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Authen;
using Database = ZwSoft.ZwCAD.DatabaseServices.Database;
using Exception = System.Exception;

namespace PririTro
{
    public partial class Commands : IExtensionApplication
    {

        #region 图框工具
        /// <summary>
        /// Writes one MText label per frame in the current space only, never in other layouts. The
        /// label is placed just above the frame's top-left corner and scaled with the frame.
        /// </summary>
        [CommandMethod("AddTitleOnFrame", CommandFlags.Modal | CommandFlags.Session)]
        public void AddTitleOnFrame()
        {
            // Either failing the login check or PauseFeatures returning true ends the command
            // before the document is touched.
            if (!LoginAndCheckPower(ServerArgs.SydaNor.None))
            {
                return;
            }
            if (PauseFeatures())
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            // Session commands run outside document context, so the document must be locked
            // explicitly before its database is modified.
            using (DocumentLock l = doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    List<BlockReference> listBloks = db.GetBlockRefsInCurrentSpace(FrameArgs.GetAllFrameNames());
                    // Returning here disposes the transaction uncommitted, and no message is shown
                    // when the current space has no frames.
                    if (listBloks.Count() == 0)
                    {
                        return;
                    }
                    // Called once before the loop, before any MText is assigned to
                    // CommonArgs.layerTitleShow.
                    CommonTools.AddAndSetLayer(db, CommonArgs.layerTitleShow);
                    foreach (BlockReference blk in listBloks)
                    {
                        MText mt = new MText();
                        mt.Layer = CommonArgs.layerTitleShow;
                        // Color index 256 is ByLayer, so the label takes the layer's color.
                        mt.ColorIndex = 256;
                        // Abs keeps mirrored frames, whose X scale is negative, from giving a
                        // negative height; a frame at scale 100 or -100 gets text height 5000.
                        mt.TextHeight = Math.Abs(blk.ScaleFactors.X) * 50;
                        // The current text style is set again on every pass, once per frame.
                        db.SetCurrentTextStyle("XY_WRYH_0.8");
                        string num = BlockTools.GetAttributeInBlockReference(blk.ObjectId, "图号");
                        string ver = BlockTools.GetAttributeInBlockReference(blk.ObjectId, "版次");
                        // Only the drawing number decides whether a label is made; an empty
                        // revision is allowed and is appended with no separator, so "A-01" and "B"
                        // give "A-01B".
                        if (num != "")
                        {
                            mt.Contents = (num + ver);
                            mt.Attachment = AttachmentPoint.BottomLeft;
                            // With BottomLeft attachment, Location is the text's lower-left
                            // corner. The label therefore starts at the frame's left edge and sits
                            // 30 times the scale above its top edge; at scale 100 with the top at
                            // y=42000, y becomes 45000.
                            double x = blk.GeometricExtents.MinPoint.X;
                            double y = blk.GeometricExtents.MaxPoint.Y + (Math.Abs(blk.ScaleFactors.X) * 30);
                            mt.Location = new Point3d(x, y, 0);
                            db.AddToCurrentSpace(mt);
                        }
                    }
                    // All labels for all frames are committed together.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Erases every MText in the current space on the title layer after confirmation, matched
        /// by layer alone, so any other MText placed on that layer is removed too.
        /// </summary>
        [CommandMethod("DeleteTitleOnFrame", CommandFlags.Modal | CommandFlags.Session)]
        public void DeleteTitleOnFrame()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.None))
            {
                return;
            }
            if (PauseFeatures())
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // Materialized into a list before any erasure so the enumeration is not
                    // affected by erasing.
                    List<MText> listEnts = db.GetEntsInCurrentSpace<MText>().Where(t => t.Layer == CommonArgs.layerTitleShow).ToList();
                    // If nothing matches or the user cancels, the transaction is never committed
                    // and nothing is erased.
                    if (listEnts.Count() != 0)
                    {
                        if (MessageBox.Show("删除【" + CommonArgs.layerTitleShow + "】图层上的所有多行文字？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            foreach (MText mt in listEnts)
                            {
                                mt.Erase();
                            }
                            trans.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The dialog runs while the document lock is held; this command skips the PauseFeatures
        /// check.
        /// </summary>
        [CommandMethod("ReadDB", CommandFlags.Modal | CommandFlags.Session)]
        public void ReadDB()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                if (LoginAndCheckPower(ServerArgs.SydaNor.None))
                {
                    PririTro.Frame.ReadDB f = new PririTro.Frame.ReadDB();
                    Application.ShowModalDialog(f);
                }
            }
        }

        /// <summary>
        /// Blanks every attribute of frames and strips each attribute's XData. Frames come from the
        /// whole current space ("全部") or from a user selection ("部分").
        /// </summary>
        [CommandMethod("ClearAtts", CommandFlags.Modal | CommandFlags.Session)]
        public void ClearAtts()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.None))
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    List<BlockReference> listBloks = db.GetBlockRefsInCurrentSpace(FrameArgs.GetAllFrameNames());
                    if (listBloks.Count() == 0)
                    {
                        // Unlike AddTitleOnFrame, an empty current space is reported in a message
                        // box before returning uncommitted.
                        MessageBox.Show("当前空间没有图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Editor ed = doc.Editor;
                    PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("选择图框");
                    // Each keyword is added as global name, local name and display text;
                    // StringResult below is compared with the global name.
                    promptKeywordOptions.Keywords.Add("全部", "A", "全部(A)");
                    promptKeywordOptions.Keywords.Add("部分", "S", "部分(S)");
                    // Pressing Enter at the prompt picks "部分", so the default is a manual
                    // selection.
                    promptKeywordOptions.Keywords.Default = "部分";
                    PromptResult pr = ed.GetKeywords(promptKeywordOptions);
                    // Cancelling the prompt leaves the transaction uncommitted, so no attribute is
                    // changed.
                    if (pr.Status == PromptStatus.OK)
                    {
                        if (pr.StringResult == "部分")
                        {
                            // The current-space list is replaced by the picked frames only,
                            // filtered to the same frame names.
                            listBloks = db.GetSelectionOfBlockRefs("选择图框", FrameArgs.GetAllFrameNames());
                        }
                        foreach (BlockReference blockRef in listBloks)
                        {
                            foreach (ObjectId attId in blockRef.AttributeCollection)
                            {
                                // An attribute that cannot be opened, or that is not an
                                // AttributeReference (the as-cast yields null), throws inside the
                                // try and is skipped silently.
                                try
                                {
                                    AttributeReference attRef = attId.GetObject(OpenMode.ForWrite) as AttributeReference;
                                    // XData is removed before the text is blanked, so both are
                                    // cleared together for each attribute.
                                    attRef.ObjectId.RemoveXData();
                                    attRef.TextString = "";
                                    attRef.DowngradeOpen();
                                }
                                catch { }
                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Resets frames in every space after confirmation. It erases signature blocks, strips
        /// attribute XData and blanks the listed tags, then re-imports frame definitions from a
        /// downloaded blank file. Here PauseFeatures is checked before login.
        /// </summary>
        [CommandMethod("ClearFrame", CommandFlags.Modal | CommandFlags.Session)]
        public void ClearFrame()
        {
            if (PauseFeatures())
            {
                return;
            }

            if (LoginAndCheckPower(ServerArgs.SydaNor.None))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Editor ed = doc.Editor;
                using (DocumentLock l = doc.LockDocument())
                {
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        // Searches the whole database, not just the current space, so frames in
                        // every layout are included.
                        List<BlockReference> listBloks = db.GetBlockRefsInDatabase(FrameArgs.GetAllFrameNames());
                        if (listBloks.Count() == 0)
                        {
                            // The empty case is reported on the command line rather than in a
                            // message box.
                            ed.WriteMessage("当前文件没有图框。");
                            return;
                        }
                        // The default button is Cancel (Button2), so pressing Enter does not start
                        // the irreversible clearing.
                        if (MessageBox.Show("此操作将清空所有空间内的图框及属性，\n\n属性清除后不可恢复，是否继续？",
                            "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            //清属性签名
                            foreach (var blkRef in db.GetEntsInDatabase<BlockReference>())
                            {
                                // Any block reference carrying XData under either signature key is
                                // erased, whether or not it is a frame.
                                if (blkRef.ObjectId.GetXDataValue(CommonArgs.xdataSigKey) != "" || blkRef.ObjectId.GetXDataValue("电子签名") != "")
                                {
                                    try
                                    {
                                        // A signature that cannot be erased is skipped silently
                                        // and the loop goes on.
                                        blkRef.Erase();
                                    }
                                    catch { }
                                }
                            }
                            //先清除图框的属性内容
                            foreach (BlockReference blockRef in listBloks)
                            {
                                //循环块内每个属性
                                foreach (ObjectId attId in blockRef.AttributeCollection)
                                {
                                    try
                                    {
                                        AttributeReference attRef = attId.GetObject(OpenMode.ForWrite) as AttributeReference;
                                        // XData is stripped from every frame attribute, including
                                        // those whose text is kept because their tag is not in the
                                        // clear list.
                                        attRef.ObjectId.RemoveXData();
                                        //清空设置里的属性
                                        if (FrameArgs.listAttsToClear.Contains(attRef.Tag))
                                        {
                                            attRef.TextString = "";
                                        }
                                        attRef.DowngradeOpen();
                                    }
                                    catch { }
                                }
                            }
                            //再重新从底图中导入图框
                            try
                            {
                                // The last argument lists the block names to bring in from the
                                // blank frame file. If this throws, the command returns before
                                // Commit, so the signature erasure and attribute clearing above
                                // are rolled back as well.
                                CommonTools.DownloadAndImportBlcoks(db, ServerArgs.frameTempFolder, FrameArgs.fileFrameBlank, false, FrameArgs.listBlocksToClear.ToArray());
                            }
                            catch (Exception)
                            {
                                ed.WriteMessage("找不到图框文件，清理失败。。");
                                return;
                            }
                            // Erasures, attribute changes and re-imported definitions are
                            // committed as one unit.
                            trans.Commit();
                        }
                    }
                }
                // Runs after the lock and transaction are disposed, both when the user confirmed
                // and when they cancelled.
                Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
            }
        }

        /// <summary>
        /// The dialog does its own work; once it closes, the shared temp folder is deleted.
        /// </summary>
        [CommandMethod("ReloadFrame", CommandFlags.Modal | CommandFlags.Session)]
        public void ReloadFrame()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                if (LoginAndCheckPower(ServerArgs.SydaNor.None))
                {
                    PririTro.Frame.ReloadFrame f = new PririTro.Frame.ReloadFrame();
                    Application.ShowModalDialog(f);
                    Cmds.DeleteTempFolder(ServerArgs.frameTempFolder);
                }
            }
        }
        /// <summary>
        /// Does the same reset as ClearFrame, but reads the blank frame from a local drawing under
        /// the folder stored in the registry. It also erases signatures after the re-import and
        /// reports each erase failure.
        /// </summary>
        [CommandMethod("WFTK", CommandFlags.Modal | CommandFlags.Session)]
        public void WFFrame()
        {
            if (!LoginAndCheckPower(ServerArgs.SydaNor.None))
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The path stays empty when the key or its Path value is missing. File.Exists
                    // then returns false for it, so the else branch reports the missing file.
                    string path = string.Empty;
                    RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio", true);
                    if (rk != null)
                    {
                        if (rk.GetValue("Path") != null && (string)rk.GetValue("Path") != string.Empty)
                        {
                            // The registry folder gets Support\FrameBlank.dwg appended, e.g.
                            // "<Path>\Support\FrameBlank.dwg".
                            path = Path.Combine(rk.GetValue("Path").ToString(), @"Support\FrameBlank.dwg");
                        }
                    }
                    if (File.Exists(path))
                    {
                        List<BlockReference> listBloks = db.GetBlockRefsInDatabase(FrameArgs.GetAllFrameNames());
                        if (listBloks.Count() == 0)
                        {
                            MessageBox.Show("当前文件没有图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returns without committing, so an empty database leaves the drawing
                            // untouched.
                            return;
                        }
                        if (MessageBox.Show("此操作将清空所有空间内的图框及属性，\n\n属性清除后不可恢复，是否继续？",
                            "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            //先清除图框的属性内容
                            foreach (BlockReference blockRef in listBloks)
                            {
                                //循环块内每个属性
                                foreach (ObjectId attId in blockRef.AttributeCollection)
                                {
                                    try
                                    {
                                        AttributeReference attRef = attId.GetObject(OpenMode.ForWrite) as AttributeReference;
                                        attRef.ObjectId.RemoveXData();
                                        //清空设置里的属性
                                        if (FrameArgs.listAttsToClear.Contains(attRef.Tag))
                                        {
                                            attRef.TextString = "";
                                        }
                                        attRef.DowngradeOpen();
                                    }
                                    catch { }
                                }
                            }
                            //再重新从底图中导入图框
                            try
                            {
                                // Only names in the clear list that are already defined in this
                                // drawing are imported. Replace cloning overwrites those
                                // definitions, and names not yet defined are never added.
                                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                                foreach (string bname in FrameArgs.listBlocksToClear)
                                {
                                    if (bt.Has(bname))
                                    {
                                        DotNetARX.BlockTools.ImportBlockFromDwg(db, path, bname, DuplicateRecordCloning.Replace);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any import failure ends the command before Commit, undoing the
                                // attribute clearing above.
                                MessageBox.Show("图框重载失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            foreach (var blkRef in db.GetEntsInDatabase<BlockReference>())
                            {
                                // Signatures are erased after the re-import, the reverse of
                                // ClearFrame's order; a failed erase is shown per block and the
                                // loop continues.
                                if (blkRef.ObjectId.GetXDataValue(CommonArgs.xdataSigKey) != "" || blkRef.ObjectId.GetXDataValue("电子签名") != "")
                                {
                                    try
                                    {
                                        blkRef.Erase();
                                    }
                                    catch (Exception e)
                                    {
                                        MessageBox.Show("无法删除签名 " + blkRef.Name + " ：\n\n" + e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The missing file is reported, and the empty transaction below is still
                        // committed.
                        MessageBox.Show(path + "文件不存在，请检查。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Also reached when the user cancels the confirmation or the file is missing;
                    // in those cases nothing has been changed.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Writes "1:" plus the absolute X scale into the 比例 attribute of each frame in the whole
        /// database. It uses FrameArgs.listFrame instead of GetAllFrameNames. The login check
        /// happens inside the transaction after locking.
        /// </summary>
        [CommandMethod("SetScale", CommandFlags.Modal | CommandFlags.Session)]
        public void SetScale()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    if (LoginAndCheckPower(ServerArgs.SydaNor.None))
                    {
                        List<BlockReference> listBloks = db.GetBlockRefsInDatabase(FrameArgs.listFrame.ToArray());
                        if (listBloks.Count() == 0)
                        {
                            MessageBox.Show("当前文件没有图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        foreach (BlockReference blockRef in listBloks)
                        {
                            // A frame at X scale 100 or -100 gets "1:100"; a scale of 0.5 gives
                            // "1:0.5", formatted by double.ToString in the current culture.
                            double sca = Math.Abs(blockRef.ScaleFactors.X);
                            DotNetARX.BlockTools.UpdateAttributesInBlock(blockRef.ObjectId, "比例", "1:" + sca.ToString());
                        }
                        trans.Commit();
                    }
                }
            }
        }

        #endregion
        #region 控部分
        /// <summary>
        /// NoPaperSpace stops the command from running in a paper-space layout; no login check is
        /// made before the dialog opens.
        /// </summary>
        [CommandMethod("XYSplit", CommandFlags.Modal | CommandFlags.NoPaperSpace | CommandFlags.Session)]
        public void XYSplit()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                PririTro.Koubu.Split f = new PririTro.Koubu.Split();
                Application.ShowModalDialog(f);
            }
        }
        #endregion

        #region 图框打印PDF

        /// <summary>
        /// Erases signature blocks across the database and commits that before opening the PDF
        /// dialog with true. The signatures are therefore already gone even if the dialog is then
        /// cancelled.
        /// </summary>
        [CommandMethod("FramePlot", CommandFlags.Modal | CommandFlags.Session)]
        public void FramePlot()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (DocumentLock l = doc.LockDocument())
            {
                if (LoginAndCheckPower(ServerArgs.SydaNor.None))
                {
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        //先清除签名
                        foreach (var blkRef in db.GetEntsInDatabase<BlockReference>().Where(d => d.XData != null).ToList())
                        {
                            // Uses the same two-key signature test as DeleteSig and ClearFrame.
                            if (blkRef.ObjectId.GetXDataValue(CommonArgs.xdataSigKey) != "" || blkRef.ObjectId.GetXDataValue("电子签名") != "")
                            {
                                try
                                {
                                    blkRef.Erase();
                                }
                                catch { }
                            }
                        }
                        // Committed before the dialog opens, so the dialog works on a drawing
                        // without signatures.
                        trans.Commit();
                    }
                    // The dialog is created after the transaction is disposed, while the document
                    // lock is still held.
                    PririTro.Frame.FrameToPDF f = new PririTro.Frame.FrameToPDF(true);
                    Application.ShowModalDialog(f);
                }
            }
        }

        /// <summary>
        /// Opens the PDF dialog with false and leaves signatures in place. It runs only if the user
        /// answers Yes; No and Cancel both end it.
        /// </summary>
        [CommandMethod("FramePlotNotStamp", CommandFlags.Modal | CommandFlags.Session)]
        public void FrameToPDFNotStamp()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                if (LoginAndCheckPower(ServerArgs.SydaNor.None))
                {
                    if (MessageBox.Show("此命令仅适用于临时打印，生成的PDF不支持签章及出图，是否打印？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        PririTro.Frame.FrameToPDF f = new PririTro.Frame.FrameToPDF(false);
                        Application.ShowModalDialog(f);
                    }
                }
            }
        }

        /// <summary>
        /// Erases every signature block in the database. Failures are reported one by one without
        /// stopping the loop, and whatever was erased is committed.
        /// </summary>
        [CommandMethod("DeleteSig", CommandFlags.Modal | CommandFlags.Session)]
        public void DeleteSig()
        {
            if (LoginAndCheckPower(ServerArgs.SydaNor.None))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (DocumentLock l = doc.LockDocument())
                {
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        foreach (var blkRef in db.GetEntsInDatabase<BlockReference>())
                        {
                            if (blkRef.ObjectId.GetXDataValue(CommonArgs.xdataSigKey) != "" || blkRef.ObjectId.GetXDataValue("电子签名") != "")
                            {
                                try
                                {
                                    blkRef.Erase();
                                }
                                catch (Exception e)
                                {
                                    MessageBox.Show("无法删除签名 " + blkRef.Name + " ：\n\n" + e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        // Committed even if some erasures failed, keeping those that succeeded.
                        trans.Commit();
                    }
                }
            }
        }

        #endregion
        #region 互检工具

        /// <summary>
        /// Opens the cross-check dialog after the login check, with the document locked for the
        /// dialog's lifetime.
        /// </summary>
        [CommandMethod("CrossCheck", CommandFlags.Modal | CommandFlags.Session)]
        public void ReadCS()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                if (LoginAndCheckPower(ServerArgs.SydaNor.None))
                {
                    PririTro.Frame.CrossCheck f = new PririTro.Frame.CrossCheck();
                    Application.ShowModalDialog(f);
                }
            }
        }
        #endregion

        #region 门体窗洞定位表
        /// <summary>
        /// Opens the position-table dialog with no login check.
        /// </summary>
        [CommandMethod("PositionTable", CommandFlags.Modal | CommandFlags.Session)]
        public void PositionTable()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                PririTro.Door.PositionTable f = new PririTro.Door.PositionTable();
                Application.ShowModalDialog(f);
            }
        }
        /// <summary>
        /// Uses LogIn(true, true) instead of LoginAndCheckPower. UsePickSet lets the command see
        /// objects preselected before it started, and the dialog receives ObjectId.Null.
        /// </summary>
        [CommandMethod("AddRFDoor", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public void AddRFDoor()
        {
            if (LogIn(true, true))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                using (DocumentLock l = doc.LockDocument())
                {
                    PririTro.Door.AddRFDoor f = new PririTro.Door.AddRFDoor(ObjectId.Null);
                    Application.ShowModalDialog(f);
                }
            }
        }
        /// <summary>
        /// Opens the WarBlock dialog with no login check, keeping any preselected objects available
        /// through UsePickSet.
        /// </summary>
        [CommandMethod("WarBlock", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public void WarBlock()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (DocumentLock l = doc.LockDocument())
            {
                PririTro.Door.WarBlock f = new PririTro.Door.WarBlock();
                Application.ShowModalDialog(f);
            }
        }
        /// <summary>
        /// Works like AddRFDoor but runs as a Session command and opens the two-door dialog, again
        /// with ObjectId.Null.
        /// </summary>
        [CommandMethod("AddRFTwoDoors", CommandFlags.Modal | CommandFlags.Session)]
        public void AddRFTwoDoors()
        {
            if (LogIn(true, true))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                using (DocumentLock l = doc.LockDocument())
                {
                    PririTro.Door.AddRFDoor_Two f = new PririTro.Door.AddRFDoor_Two(ObjectId.Null);
                    Application.ShowModalDialog(f);
                }
            }
        }
        /// <summary>
        /// Uses the same LogIn gate and ObjectId.Null argument as the other door commands, opening
        /// the AddFHDoor dialog.
        /// </summary>
        [CommandMethod("AddFHDW", CommandFlags.Modal | CommandFlags.Session)]
        public void AddFHDW()
        {
            if (LogIn(true, true))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                using (DocumentLock l = doc.LockDocument())
                {
                    PririTro.Door.AddFHDoor f = new PririTro.Door.AddFHDoor(ObjectId.Null);
                    Application.ShowModalDialog(f);
                }
            }
        }
        #endregion
    }
}
