/*
 * A ZwCAD dialog keeps a list of DWG files and splits each one into smaller DWG files. Each listed
 * drawing is read into a side database, and block references in its model space are picked out by
 * name pattern. Each group or single block is then written to a subfolder next to the source file.
 * lvFiles is what the user sees; allDwgs is rebuilt from it after every add or remove, and the
 * split handler walks allDwgs. All three split buttons share one handler, which tells them apart
 * by sender. Counts and output folders build up across all files and are reported once at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DotNetARX;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

using OpenMode = ZwSoft.ZwCAD.DatabaseServices.OpenMode;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Koubu.V2
{
    public class Split : Form
    {
        IContainer components;
        Button buttonCancel;
        Button buttonFile;
        Button buttonDelete;
        ListView lvFiles;
        ColumnHeader columnHeaderFileName;
        ColumnHeader columnHeaderPath;
        OpenFileDialog openFileDialog;
        FolderBrowserDialog folderBrowserDialog;
        Button btSplitGateway;
        System.Windows.Forms.Label lbTypeCount;
        System.Windows.Forms.Label lbBlockCount;
        /// <summary>
        /// Full paths rebuilt from the list rows by GetAllDwgs; buttonFile_Click checks for
        /// duplicates against this list by exact string comparison.
        /// </summary>
        List<string> allDwgs = new List<string>();
        Button btSplitShigongtu;
        Button btSplitBoxlayout;
        /// <summary>
        /// Output groups for the drawing being processed; cleared before each file, so groups never
        /// span two drawings.
        /// </summary>
        List<TuKuaiInfo> infos = new List<TuKuaiInfo>();
        /// <summary>
        /// Used only by the box-layout button: maps each matching block reference to its block
        /// name, which becomes the output file name.
        /// </summary>
        Dictionary<ObjectId, string> dicIdName = new Dictionary<ObjectId, string>();
        public Split()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GetAllDwgs rebuilds the path from these two columns and appends ".dwg", so the extension
        /// is dropped here; for example "D:\a\b.dwg" becomes the row "b" | "D:\a".
        /// </summary>
        ListViewItem MakeItem(string file)
        {
            var name = Path.GetFileNameWithoutExtension(file);
            var dir = Path.GetDirectoryName(file);
            return new ListViewItem(name) {SubItems = {dir}};
        }

        void AddCatalog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Must run after any change to lvFiles, otherwise the split handler and the duplicate
        /// check see a stale list.
        /// </summary>
        void GetAllDwgs()
        {
            allDwgs.Clear();
            foreach (ListViewItem lvi in lvFiles.Items)
            {
                string path = lvi.SubItems[1].Text + "\\" + lvi.Text + ".dwg";
                allDwgs.Add(path);
            }
        }


        /// <summary>
        /// Opens its own transaction on db and returns the text of the first attribute whose tag
        /// equals att exactly (case-sensitive). Returns an empty string if there is no such tag; an
        /// attribute that throws is skipped.
        /// </summary>
        public static string GetAttValue(Database db, BlockReference br, string att)
        {
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in br.AttributeCollection)
                {
                    try
                    {
                        AttributeReference ar = (AttributeReference)trans.GetObject(id, OpenMode.ForRead);
                        if (ar.Tag == att)
                        {
                            return ((DBText)ar).TextString;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return string.Empty;
        }

        void buttonFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (string file in openFileDialog.FileNames)
            {
                if (!allDwgs.Contains(file))
                {
                    lvFiles.Items.Add(MakeItem(file));
                }
            }
            GetAllDwgs();
        }

        /// <summary>
        /// Removes the selected rows, then resyncs allDwgs so removed files are not split.
        /// </summary>
        void buttonDelete_Click(object sender, EventArgs e)
        {
            foreach (object lvi in lvFiles.SelectedItems)
            {
                ((ListViewItem)lvi).Remove();
            }
            GetAllDwgs();
        }

        /// <summary>
        /// btSplitGateway and btSplitShigongtu group references by a name prefix plus subject
        /// letter; btSplitBoxlayout exports each matching reference on its own.
        /// </summary>
        void btSplitTuku_Click(object sender, EventArgs e)
        {
            infos.Clear();
            dicIdName.Clear();
            // Only the gateway button sets this flag; the construction-drawing button takes the
            // else branches below, which use the "XT_" naming rules.
            bool splitGateway = sender==btSplitGateway;
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            List<string> folders = new List<string>();
            var blockCount = 0;
            var sheetCount = 0;
            foreach (string path in allDwgs)
            {
                infos.Clear();
                dicIdName.Clear();
                // A side database with no default drawing and no document, so the source drawing
                // is never opened in the editor.
                using (Database db = new Database(false, true))
                {
                    try
                    {
                        db.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, true, null);
                        // Loads all objects before the input file is closed; Wblock below reads
                        // from this database afterwards.
                        db.CloseInput(true);

                        using (Transaction trans = db.TransactionManager.StartTransaction())
                        {
                            using (BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead))
                            {
                                using (BlockTableRecord btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead))
                                {
                                    foreach (ObjectId id in btr)
                                    {
                                        // Each entity has its own catch, so one unreadable entity
                                        // is skipped and does not stop the rest of the drawing.
                                        try
                                        {
                                            BlockReference br = trans.GetObject(id, OpenMode.ForRead) as BlockReference;
                                            if (br != null)
                                            {
                                                string blockName = br.GetBlockName();
                                                // Box-layout mode only collects names matching the
                                                // configured pattern and skips the grouping logic.
                                                if (sender == btSplitBoxlayout)
                                                {
                                                    if (Regex.IsMatch(blockName, CommonArgs.boxlayoutKeyV2))
                                                    {
                                                        dicIdName.Add(br.ObjectId, blockName);
                                                    }
                                                    continue;
                                                }

                                                // The subject defaults to "A", and the first letter
                                                // that matches in list order wins. Gateway names
                                                // must end in "_X", as in "ABCD_EFG_S" giving S. The
                                                // other mode needs "_X_" inside the name, as in
                                                // "XT_ABCD_EFG_E_01" giving E.
                                                var subject = "A";
                                                var subjectList = new List<string>() { "A", "S", "V", "P", "E" };
                                                if (splitGateway)
                                                {
                                                    var sub= subjectList.Where(s => br.GetBlockName().EndsWith("_" + s)).FirstOrDefault();
                                                    if (sub != null)
                                                    {
                                                        subject = sub;
                                                    }
                                                }
                                                else
                                                {
                                                    var sub = subjectList.Where(s => br.GetBlockName().Contains("_" + s + "_")).FirstOrDefault();
                                                    if (sub != null)
                                                    {
                                                        subject = sub;
                                                    }
                                                }

                                                // A match guarantees at least 8 characters
                                                // ("ABCD_EFG") or 11 ("XT_ABCD_EFG"), which are
                                                // exactly the prefix lengths cut below, so Substring
                                                // cannot run past the end.
                                                if ((splitGateway && Regex.IsMatch(br.GetBlockName(), @"^\w{4}_\w{3}")
                                                    || (!splitGateway && Regex.IsMatch(br.GetBlockName(), @"^XT_\w{4}_\w{3}"))))
                                                {
                                                    // The group key is prefix plus subject: "ABCD_EFG_S"
                                                    // and "ABCD_EFG_A" form two groups with the same
                                                    // prefix.
                                                    var info = infos.Where(d => d.Subject == subject && d.BlockName == br.GetBlockName().Substring(0, splitGateway?8:11)).FirstOrDefault();
                                                    if (info != null)
                                                    {
                                                        info.ListObjectIds.Add(id);
                                                    }
                                                    else
                                                    {
                                                        infos.Add(new TuKuaiInfo
                                                        {
                                                            Subject = subject,
                                                            BlockName = br.GetBlockName().Substring(0, splitGateway ? 8 : 11),
                                                            ListObjectIds = new List<ObjectId> { id }
                                                        }) ;
                                                    }
                                                    // Counts every reference placed in a group, across
                                                    // all files, for the final message.
                                                    blockCount++;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            // Each reference goes out alone, named after its block, into a "快排输出"
                            // folder beside the source file.
                            if (sender == btSplitBoxlayout)
                            {
                                foreach (var info in dicIdName)
                                {
                                    var id = new ObjectIdCollection(new ObjectId[] { info.Key });
                                    // Copies only the listed entities into a new database, keeping
                                    // coordinates relative to the origin.
                                    var outdb = db.Wblock(id, Point3d.Origin);
                                    var newFolderPath = Path.Combine(Path.GetDirectoryName(path), "快排输出");
                                    if (!Directory.Exists(newFolderPath))
                                    {
                                        Directory.CreateDirectory(newFolderPath);
                                    }
                                    // AC1800 is the AutoCAD 2004 DWG format.
                                    outdb.SaveAs(Path.Combine(newFolderPath, info.Value + ".dwg"), DwgVersion.AC1800);
                                    if (!folders.Contains(newFolderPath))
                                    {
                                        folders.Add(newFolderPath);
                                    }
                                    ed.WriteMessage("\n已生成文件" + info.Value + ".dwg");
                                }
                                // Skips the group export and the sheet count. Since blockCount is
                                // also not raised in this mode, the final message shows zero for
                                // both counts.
                                continue;
                            }
                            // One output file per group, in an "输出" folder, named prefix_subject;
                            // for example "ABCD_EFG_S.dwg".
                            foreach (var info in infos)
                            {
                                var id = new ObjectIdCollection(info.ListObjectIds.ToArray());
                                var outdb = db.Wblock(id, Point3d.Origin);
                                var newFolderPath = Path.Combine(Path.GetDirectoryName(path), "输出");
                                if (!Directory.Exists(newFolderPath))
                                {
                                    Directory.CreateDirectory(newFolderPath);
                                }
                                outdb.SaveAs(Path.Combine(newFolderPath, info.BlockName+"_"+info.Subject + ".dwg"), DwgVersion.AC1800);
                                if (!folders.Contains(newFolderPath))
                                {
                                    folders.Add(newFolderPath);
                                }
                                ed.WriteMessage("\n已生成文件" + info.BlockName + "_" + info.Subject + ".dwg");
                            }
                            // Adds the number of distinct prefixes, not the number of files
                            // written. Groups (ABCD_EFG, A) and (ABCD_EFG, S) write two files but
                            // add 1.
                            sheetCount += infos.Select(d => d.BlockName).Distinct().Count();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // The prompt appears only if at least one folder was written; answering Yes opens each
            // folder in Explorer.
            if (folders.Count != 0)
            {
                if (MessageBox.Show(string.Format("共生成 {0} 个文件，共 {1} 个图块。\n\n是否打开文件夹？", sheetCount, blockCount), "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (var folder in folders)
                    {
                        Process.Start("explorer.exe", folder);
                    }
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonFile = new System.Windows.Forms.Button();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btSplitGateway = new System.Windows.Forms.Button();
            this.lbTypeCount = new System.Windows.Forms.Label();
            this.lbBlockCount = new System.Windows.Forms.Label();
            this.btSplitShigongtu = new System.Windows.Forms.Button();
            this.btSplitBoxlayout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.System;
            this.buttonCancel.Margin = new Padding(3, 6, 3, 6);
            this.buttonCancel.Location = new System.Drawing.Point(300, 250);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonFile
            // 
            this.buttonFile.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonFile.FlatStyle = FlatStyle.System;
            this.buttonFile.Location = new System.Drawing.Point(12, 211);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(70, 30);
            this.buttonFile.TabIndex = 5;
            this.buttonFile.Text = "添加文件";
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvFiles.Columns.AddRange(new ColumnHeader[] {
                this.columnHeaderFileName,
                this.columnHeaderPath});
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(10, 12);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(360, 193);
            this.lvFiles.TabIndex = 3;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "文件名";
            this.columnHeaderFileName.Width = 121;
            // 
            // columnHeaderPath
            // 
            this.columnHeaderPath.Text = "路径";
            this.columnHeaderPath.Width = 234;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "AutoCAD图形 (*.dwg)|*.dwg";
            this.openFileDialog.Multiselect = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonDelete.FlatStyle = FlatStyle.System;
            this.buttonDelete.Location = new System.Drawing.Point(88, 211);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(70, 30);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = "移除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // btSplitGateway
            // 
            this.btSplitGateway.DialogResult = DialogResult.OK;
            this.btSplitGateway.FlatStyle = FlatStyle.System;
            this.btSplitGateway.Margin = new Padding(3, 6, 3, 6);
            this.btSplitGateway.Location = new System.Drawing.Point(88, 250);
            this.btSplitGateway.Name = "btSplitGateway";
            this.btSplitGateway.Size = new System.Drawing.Size(70, 30);
            this.btSplitGateway.TabIndex = 10;
            this.btSplitGateway.Text = "拆方案";
            this.btSplitGateway.UseVisualStyleBackColor = true;
            this.btSplitGateway.Click += new System.EventHandler(btSplitTuku_Click);
            //
            // lbTypeCount
            //
            this.lbTypeCount.AutoSize = true;
            this.lbTypeCount.Location = new System.Drawing.Point(13, 240);
            this.lbTypeCount.Name = "lbTypeCount";
            this.lbTypeCount.Size = new System.Drawing.Size(0, 17);
            this.lbTypeCount.TabIndex = 12;
            //
            // lbBlockCount
            //
            this.lbBlockCount.AutoSize = true;
            this.lbBlockCount.Location = new System.Drawing.Point(13, 257);
            this.lbBlockCount.Name = "lbBlockCount";
            this.lbBlockCount.Size = new System.Drawing.Size(0, 17);
            this.lbBlockCount.TabIndex = 12;

            this.btSplitShigongtu.DialogResult = DialogResult.OK;
            this.btSplitShigongtu.FlatStyle = FlatStyle.System;
            this.btSplitShigongtu.Margin = new Padding(3, 6, 3, 6);
            this.btSplitShigongtu.Location = new System.Drawing.Point(164, 250);
            this.btSplitShigongtu.Name = "btSplitShigongtu";
            this.btSplitShigongtu.Size = new System.Drawing.Size(70, 30);
            this.btSplitShigongtu.TabIndex = 10;
            this.btSplitShigongtu.Text = "拆施工图";
            this.btSplitShigongtu.UseVisualStyleBackColor = true;
            this.btSplitShigongtu.Click += new System.EventHandler(btSplitTuku_Click);
            this.btSplitBoxlayout.DialogResult = DialogResult.OK;
            this.btSplitBoxlayout.FlatStyle = FlatStyle.System;
            this.btSplitBoxlayout.Margin = new Padding(3, 6, 3, 6);
            this.btSplitBoxlayout.Location = new System.Drawing.Point(12, 250);
            this.btSplitBoxlayout.Name = "btSplitBoxlayout";
            this.btSplitBoxlayout.Size = new System.Drawing.Size(70, 30);
            this.btSplitBoxlayout.TabIndex = 10;
            this.btSplitBoxlayout.Text = "拆快排";
            this.btSplitBoxlayout.UseVisualStyleBackColor = true;
            this.btSplitBoxlayout.Click += new System.EventHandler(btSplitTuku_Click);

            // 
            // Split
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 311);
            this.Controls.Add(this.lbBlockCount);
            this.Controls.Add(this.lbTypeCount);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonFile);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btSplitShigongtu);
            this.Controls.Add(this.btSplitBoxlayout);
            this.Controls.Add(this.btSplitGateway);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Split";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 图库列表";
            this.Load += new System.EventHandler(this.AddCatalog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// One output group: the name prefix, the subject letter, and the model-space references
        /// written together into one file.
        /// </summary>
        class TuKuaiInfo
        {
            public string Subject { get; set; }
            public string BlockName { get; set; }
            public List<ObjectId> ListObjectIds { get; set; }
        }
    }
}
