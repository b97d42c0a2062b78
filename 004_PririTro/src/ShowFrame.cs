/*
 * A docked control that lists title-block references found in drawings and lets the user jump to
 * them. The user picks a base folder, browses its subfolders one level at a time, and
 * double-clicks a folder to scan its top-level .dwg files for block references whose names appear
 * in FrameArgs.GetAllFrameNames. Each match becomes a grid row whose hidden columns 3, 4 and 5
 * hold the file path, the layout handle and the block handle. Later handlers read those cells by
 * index, so the column order in the grid must not change. Double-clicking a row opens or reuses
 * the drawing, switches to its layout and fits the view to the block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DotNetARX;
using System.Diagnostics;
using Authen;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;
using Handle = ZwSoft.ZwCAD.DatabaseServices.Handle;
using AcRtException = ZwSoft.ZwCAD.Runtime.Exception;

namespace PririTro
{
    public partial class ShowFrame : UserControl
    {
        public ShowFrame()
        {
            InitializeComponent();
        }

        private void PbDir_Click(object sender, EventArgs e)
        {
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbDir.Text = fbd.SelectedPath;
                GetFolders();
            }
        }

        private void PbProject_Click(object sender, EventArgs e)
        {
            // The result is kept in the shared Cmds.project field; a null result only triggers the
            // notice below.
            Cmds.project = Commands.Find_Project();

            if(Cmds.project == null)
            {
                MessageBox.Show("未指定项目文件夹，或该文件夹不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void PbRefresh_Click(object sender, EventArgs e)
        {
            GetFolders();
        }

        internal void GetFolders()
        {
            // Clears the tree, the grid and the file label, so no stale rows remain from an
            // earlier folder; a missing or empty path leaves the tree empty.
            tvProject.Nodes.Clear();
            if (Directory.Exists(tbDir.Text)) AddSubNode(tvProject.Nodes, tbDir.Text);
            tvProject.SelectedNode = null;
            dgvFrame.Rows.Clear();
            linkLabelFile.Text = "";
        }

        private void AddSubNode(TreeNodeCollection nodes, string path)
        {
            // Adds only one level of non-hidden subfolders, and clears first so repeated clicks
            // don't duplicate children. Each node's Tag holds the full path that the click
            // handlers read.
            nodes.Clear();
            var dir = new DirectoryInfo(path);
            foreach (var sub in dir.GetDirectories().Where(x => (x.Attributes & FileAttributes.Hidden) == 0).ToArray())
            {
                var node = new TreeNode()
                {
                    Text = sub.Name,
                    Tag = sub.FullName,
                };
                nodes.Add(node);
            }
        }

        private void TvProject_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            var dirInfo = new DirectoryInfo(node.Tag.ToString());

            // A folder with no subfolders keeps its nodes unchanged; otherwise its children are
            // rebuilt on every click.
            if (dirInfo.GetDirectories().Count() == 0) return;
            AddSubNode(node.Nodes, node.Tag.ToString());
        }

        private void TvProject_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            dgvFrame.Rows.Clear();
            var tgDir = new DirectoryInfo(e.Node.Tag.ToString());
            // Only .dwg files directly in the folder are scanned, not those in its subfolders.
            var dwgs = tgDir.GetFiles("*.dwg", SearchOption.TopDirectoryOnly);

            if(dwgs.Count() == 0)
            {
                linkLabelFile.Text = "";
                return;
            }

            GetFrames(dwgs);

            if(dgvFrame.Rows.Count == 0)
            {
                linkLabelFile.Text = "";
                return;
            }

            DataGridViewRow firstRow = dgvFrame.Rows[0];
            firstRow.Selected = true;
            string filePath = firstRow.Cells[3].Value.ToString();
            // Shows only the last path segment, e.g. "D:\p\a.dwg" gives "a.dwg"; the full path
            // stays in column 3.
            linkLabelFile.Text = filePath.Split('\\').Last();
        }

        private void GetFrames(FileInfo[] files)
        {
            foreach (FileInfo file in files)
            {
                // Each file is read into a side database without opening it as a document;
                // CloseInput(true) loads everything and releases the file.
                using (var acdb = new Database(false, true))
                {
                    try
                    {
                        acdb.ReadDwgFile(file.FullName, FileOpenMode.OpenForReadAndAllShare, true, null);
                        acdb.CloseInput(true);

                        using (var acTrans = acdb.TransactionManager.StartTransaction())
                        {
                            var bt = (BlockTable)acTrans.GetObject(acdb.BlockTableId, OpenMode.ForRead);

                            foreach (ObjectId btrId in bt)
                            {
                                var zbtr = (BlockTableRecord)acTrans.GetObject(btrId, OpenMode.ForRead);
                                // Only layout block records (model and paper space) are searched,
                                // so references nested inside other block definitions are not
                                // listed.
                                if (zbtr.IsLayout == false) continue;

                                foreach (ObjectId entId in zbtr)
                                {
                                    try
                                    {
                                        if (entId.GetObject(OpenMode.ForRead) is BlockReference br)
                                        {
                                            if (FrameArgs.GetAllFrameNames().Contains(br.Name))
                                            {
                                                int rowNum = dgvFrame.Rows.Add(new DataGridViewRow());

                                                dgvFrame.Rows[rowNum].Cells[0].Value = FrameTools.GetFrameSize(br.Name);
                                                // The number cell joins the two attribute values
                                                // with no separator, e.g. "S-01" and "A" give
                                                // "S-01A".
                                                dgvFrame.Rows[rowNum].Cells[1].Value = BlockTools.GetAttValue(acdb, br, "图号") + BlockTools.GetAttValue(acdb, br, "版次");
                                                dgvFrame.Rows[rowNum].Cells[2].Value = BlockTools.GetAttValue(acdb, br, "图纸名称");
                                                dgvFrame.Rows[rowNum].Cells[3].Value = file.FullName;
                                                // Handles are stored because they stay the same in
                                                // the saved file, which lets the double-click
                                                // handler find the same objects after opening it.
                                                dgvFrame.Rows[rowNum].Cells[4].Value = zbtr.LayoutId.Handle;
                                                dgvFrame.Rows[rowNum].Cells[5].Value = br.Handle;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // An unreadable entity is skipped; the rest of the layout
                                        // is still scanned.
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A file that fails to read is skipped, and rows already added from it
                        // stay in the grid.
                        continue;
                    }
                }
            }
        }

        private void DgvFrame_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking with no selected row throws here; the empty catch leaves the label
                // unchanged.
                string filePath = dgvFrame.SelectedRows[0].Cells[3].Value.ToString();
                linkLabelFile.Text = filePath.Split('\\').Last();
            }
            catch { }
        }

        private void DgvFrame_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow selectedRow = dgvFrame.SelectedRows[0];
            string fileName = selectedRow.Cells[3].Value.ToString();
            if (System.IO.File.Exists(fileName) == false)
            {
                MessageBox.Show("文件不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var dm = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager;
            Document acDoc = null;

            // Matches open documents by full path; if none matches, the file is opened for editing
            // below.
            foreach (Document document in dm)
            {
                if (document.Name == fileName)
                {
                    acDoc = document;
                }
            }

            if (acDoc == null)
            {
                acDoc = dm.Open(fileName, false);
            }

            // The document is made active before it is locked, so the layout switch and view
            // change below affect it.
            dm.MdiActiveDocument = acDoc;
            var acCurDb = acDoc.Database;

            using (DocumentLock acLckDoc = acDoc.LockDocument())
            {
                using (var acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // The stored handle text is parsed as hexadecimal, e.g. "2F" becomes 47.
                    long longId = Convert.ToInt64(selectedRow.Cells[4].Value.ToString(), 16);
                    Handle han = new Handle(longId);
                    ObjectId layoutId = acCurDb.GetObjectId(false, han, 0);

                    var layout = (Layout)acTrans.GetObject(layoutId, OpenMode.ForRead);
                    // Any layout other than "Model" is paper space; the flag tells the extents
                    // helper which space the block lives in.
                    bool inLayout = layout.LayoutName == "Model" ? false : true;

                    LayoutManager layoutManager = LayoutManager.Current;
                    if(layoutManager.CurrentLayout != layout.LayoutName)
                    {
                        // The layout is switched before zooming so that the new view applies to
                        // that layout.
                        layoutManager.CurrentLayout = layout.LayoutName;
                    }

                    try
                    {
                        long longId2 = Convert.ToInt64(selectedRow.Cells[5].Value.ToString(), 16);
                        Handle han2 = new Handle(longId2);
                        ObjectId entid = acCurDb.GetObjectId(false, han2, 0);

                        var ent = (BlockReference)acTrans.GetObject(entid, OpenMode.ForRead);

                        var acDocEd = acDoc.Editor;
                        var ext = GeoTools.TranslateUCSExtents(acDocEd, ent, inLayout);
                        var pt1 = ext.MinPoint;
                        var pt2 = ext.MaxPoint;

                        ViewTableRecord acView = acDocEd.GetCurrentView();
                        // The view is centred on the midpoint of the extents and sized to them;
                        // min (0,0) and max (420,297) give centre (210,148.5), width 420 and
                        // height 297.
                        acView.CenterPoint = pt1 + ((pt2 - pt1) / 2.0);
                        acView.Height = pt2.Y - pt1.Y;
                        acView.Width = pt2.X - pt1.X;
                        acDocEd.SetCurrentView(acView);
                    }
                    catch
                    {
                        // Any failure while finding the block or computing its extents only shows
                        // this notice; the layout switch stays and the transaction is still
                        // committed.
                        MessageBox.Show("无法缩放到指定的图框，请检查图框字体是否已正确设置。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    
                    acTrans.Commit();
                }
            }

        }

        private void LinkLabelFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty label means no file is shown, so there is nothing to reveal.
            if (linkLabelFile.Text == "") return;

            string filePath = dgvFrame.SelectedRows[0].Cells[3].Value.ToString();
            // Explorer's /select option opens the containing folder with the file highlighted; the
            // path is quoted so spaces survive.
            Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
        }

    }
}
