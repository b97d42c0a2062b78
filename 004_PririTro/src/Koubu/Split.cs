/*
 * A Windows Forms dialog that lists DWG files and splits each one into new drawings, one per block
 * reference or per group of references found in model space. Files are added to or removed from
 * the list view, and after each change the path list is rebuilt from the list view. One click
 * handler serves three buttons and uses the sender to pick between box-layout mode and two
 * grouping modes. Each source file is read into a side database, its model space references are
 * collected, and each collection is written out with Wblock to an output folder next to the
 * source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DotNetARX;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Koubu
{
    public partial class Split : Form
    {
        /// <summary>
        /// Full paths rebuilt from the list view columns by GetAllDwgs; the split handler reads its
        /// files from here.
        /// </summary>
        private List<string> allDwgs = new List<string>();
        private List<TuKuaiInfo> infos = new List<TuKuaiInfo>();
        /// <summary>
        /// Box-layout mode only: maps each matching reference to the output file name it will be
        /// saved under.
        /// </summary>
        private Dictionary<ObjectId, string> dicIdName=new Dictionary<ObjectId, string>();

        public Split()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column 0 holds the name without extension and column 1 the directory, and GetAllDwgs
        /// depends on this order.
        /// </summary>
        private ListViewItem MakeItem(string file)
        {
            string fileName = Path.GetFileNameWithoutExtension(file);
            string path = Path.GetDirectoryName(file);
            return new ListViewItem(fileName) { SubItems = { path } };
        }

        private void AddCatalog_Load(object sender, EventArgs e)
        {

        }

        private void GetAllDwgs()
        {
            allDwgs.Clear();

            foreach (ListViewItem it in lvFiles.Items)
            {
                // Rebuilds the path with a fixed ".dwg" extension, so a listed file whose real
                // extension differs in case or spelling is read under a different path.
                string file = it.SubItems[1].Text + "\\" + it.Text + ".dwg";
                allDwgs.Add(file);
            }
        }

        /// <summary>
        /// 根据图块属性名获取属性值
        /// </summary>
        /// <param name="br"></param>
        /// <param name="att"></param>
        /// <returns></returns>
        public static string GetAttValue(Database db, BlockReference br, string att)
        {
            using (Transaction ts = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in br.AttributeCollection)
                {
                    try
                    {
                        AttributeReference ar = (AttributeReference)ts.GetObject(id, OpenMode.ForRead);
                        if (ar.Tag == att)
                        {
                            return ar.TextString;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return string.Empty;
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            foreach (string file in openFileDialog.FileNames)
            {
                // The check uses allDwgs, which is refreshed only after this loop, so paths within
                // a single dialog selection are not compared with each other.
                if (!allDwgs.Contains(file))
                    lvFiles.Items.Add(MakeItem(file));
            }
            GetAllDwgs();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem it in lvFiles.SelectedItems)
                it.Remove();
            GetAllDwgs();
        }

        private void btSplitTuku_Click(object sender, EventArgs e)
        {
            infos.Clear();
            dicIdName.Clear();
            // The handler is shared by several buttons, and sender selects the mode:
            // btSplitBoxlayout, btSplitGateway, or otherwise the "XT_" grouping.
            bool splitGateway = sender == btSplitGateway;

            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            List<string> outputPaths = new List<string>();
            int fileCount = 0, blockCount = 0;

            foreach (string file in allDwgs)
            {
                // Cleared for every source file, so references are grouped and written only within
                // the file they came from.
                infos.Clear();
                dicIdName.Clear();
                using (Database db = new Database(false, true))
                {
                    try
                    {
                        db.ReadDwgFile(file, FileOpenMode.OpenForReadAndAllShare, true, null);
                        // Loads the whole drawing into memory before the transaction starts, so
                        // the source file is no longer needed while reading and writing.
                        db.CloseInput(true);
                        using (Transaction ts = db.TransactionManager.StartTransaction())
                        {
                            using (BlockTable bt = ts.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
                            using (BlockTableRecord btr = ts.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord)
                                foreach (ObjectId id in btr)
                                    try
                                    {
                                        BlockReference blockReference;
                                        if ((blockReference = ts.GetObject(id, OpenMode.ForRead) as BlockReference) != null)
                                        {
                                            string blockName = blockReference.GetBlockName();
                                            if (sender == btSplitBoxlayout)
                                            {
                                                // Each matching reference is written to its own
                                                // drawing, named after its block; a further
                                                // reference of the same block adds its handle.
                                                if (Regex.IsMatch(blockName, CommonArgs.boxlayoutKeyV2))
                                                    dicIdName.Add(blockReference.ObjectId, dicIdName.ContainsValue(blockName) ? blockName + "_" + blockReference.Handle : blockName);
                                            }
                                            else
                                            {
                                                // Subject defaults to "A" when no key matches, and
                                                // the keys are tried in the order A, S, V, P, E,
                                                // with the first match winning.
                                                string subject = "A";
                                                List<string> subKeys = new List<string> { "A", "S", "V", "P", "E" };
                                                if (splitGateway)
                                                {
                                                    // Gateway names must end with the key, e.g.
                                                    // "ABCD_EFG_S" gives subject "S".
                                                    var key = subKeys.Where(s => blockReference.GetBlockName().EndsWith("_" + s)).FirstOrDefault();
                                                    if (key != null)
                                                        subject = key;
                                                }
                                                else
                                                {
                                                    // Other names must contain the key between
                                                    // underscores, e.g. "XT_ABCD_EFG_V_1" contains "_V_"
                                                    // and gives subject "V".
                                                    var key = subKeys.Where(s => blockReference.GetBlockName().Contains("_" + s + "_")).FirstOrDefault();
                                                    if (key != null)
                                                        subject = key;
                                                }

                                                // && binds tighter than ||, so each pattern applies
                                                // only in its own mode. The pattern guarantees at
                                                // least 8 or 11 characters, which keeps the
                                                // Substring below in range.
                                                if (splitGateway && Regex.IsMatch(blockReference.GetBlockName(), "^\\w{4}_\\w{3}") ||
                                                    !splitGateway && Regex.IsMatch(blockReference.GetBlockName(), "^XT_\\w{4}_\\w{3}"))
                                                {
                                                    // References are grouped by subject and name prefix:
                                                    // "ABCD_EFG_S" and "ABCD_EFG_S2" both go into the
                                                    // group ("S", "ABCD_EFG") and are written to one
                                                    // drawing.
                                                    var info = infos.Where(d => d.Subject == subject && d.BlockName == blockReference.GetBlockName().Substring(0, splitGateway ? 8 : 11)).FirstOrDefault();
                                                    if (info != null)
                                                    {
                                                        info.ListObjectIds.Add(id);
                                                    }
                                                    else
                                                    {
                                                        infos.Add(new TuKuaiInfo()
                                                        {
                                                            Subject = subject,
                                                            BlockName = blockReference.GetBlockName().Substring(0, splitGateway ? 8 : 11),
                                                            ListObjectIds = new List<ObjectId>() { id }
                                                        });
                                                    }
                                                    // Counts every reference that joins a group, not the
                                                    // number of groups.
                                                    blockCount++;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }

                            if (sender == btSplitBoxlayout)
                            {
                                foreach (var item in dicIdName)
                                {
                                    ObjectIdCollection oids = new ObjectIdCollection(new ObjectId[] { item.Key });
                                    // Each reference is written alone with the origin as base
                                    // point, so its coordinates stay as they were in the source.
                                    Database db2 = db.Wblock(oids, Point3d.Origin);
                                    string dir = Path.Combine(Path.GetDirectoryName(file), "快排输出");
                                    if (!Directory.Exists(dir))
                                        Directory.CreateDirectory(dir);

                                    // Output is saved in AC1021 format in "快排输出" next to the
                                    // source file, under the name chosen in dicIdName.
                                    db2.SaveAs(Path.Combine(dir, item.Value + ".dwg"), DwgVersion.AC1021);
                                    if (!outputPaths.Contains(dir))
                                        outputPaths.Add(dir);
                                    ed.WriteMessage("\n已生成文件" + item.Value + ".dwg");
                                }
                            }
                            else
                            {
                                foreach (var info in infos)
                                {
                                    ObjectIdCollection oids = new ObjectIdCollection(info.ListObjectIds.ToArray());
                                    // Writes all references of one group into a single new
                                    // drawing.
                                    Database db2 = db.Wblock(oids, Point3d.Origin);
                                    string dir = Path.Combine(Path.GetDirectoryName(file), "输出");
                                    if (!Directory.Exists(dir))
                                        Directory.CreateDirectory(dir);

                                    // File name is prefix, underscore, subject, e.g.
                                    // "XT_ABCD_EFG_V.dwg".
                                    db2.SaveAs(Path.Combine(dir, info.BlockName + "_" + info.Subject + ".dwg"), DwgVersion.AC1021);
                                    if (!outputPaths.Contains(dir))
                                        outputPaths.Add(dir);
                                    ed.WriteMessage("\n已生成文件" + info.BlockName + "_" + info.Subject + ".dwg");
                                }
                                // Adds distinct prefixes, not saved files: groups "ABCD_EFG"/"A"
                                // and "ABCD_EFG"/"S" count once, though two drawings are written.
                                // Box-layout mode never adds here, so its count stays 0.
                                fileCount += infos.Select(d => d.BlockName).Distinct().Count();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure anywhere in a file, reading or saving, is shown in a message
                        // box and processing moves on to the next file.
                        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        continue;
                    }


                }
            }
            // The summary is shown only when at least one folder received output, and choosing Yes
            // opens each distinct folder in Explorer.
            if (outputPaths.Count() > 0 && MessageBox.Show(string.Format("共生成 {0} 个文件，共 {1} 个图块。\n\n是否打开文件夹？", fileCount, blockCount), "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (string s in outputPaths)
                    System.Diagnostics.Process.Start("explorer.exe", s);
            }

        }

        /// <summary>
        /// One output drawing in the grouping modes: the subject letter, the name prefix and the
        /// references that share both.
        /// </summary>
        private class TuKuaiInfo
        {
            public string Subject { get; set; }
            public string BlockName { get; set; }
            public List<ObjectId> ListObjectIds { get; set; }
        }

    }
}
