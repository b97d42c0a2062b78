/*
 * Lists the frame blocks defined in the working drawing and re-imports the checked ones from the
 * blank frame file. On load, the list is filled with the names from FrameArgs.listBlocksToClear
 * that the block table holds. The select-all box sets every item to its own state. OK hides the
 * form and passes the checked names to CommonTools.DownloadAndImportBlcoks. It then writes the
 * result to the command line and closes with DialogResult.OK, whether or not the import threw.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Authen;
using DotNetARX;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace PririTro.Frame
{
    /// <summary>
    /// 重载图框：从服务器的空白图框文件重新导入所选图框的块定义，属性值保留（attsync）
    /// </summary>
    public partial class ReloadFrame : Form
    {
        public ReloadFrame()
        {
            InitializeComponent();
        }

        private void ReloadFrame_Load(object sender, EventArgs e)
        {
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                // The Where filter calls bt.Has, so it has to run while the transaction keeps bt
                // open. Items are added checked to match the initial checked state of the
                // select-all box.
                foreach (string name in FrameArgs.listBlocksToClear.Where(d => bt.Has(d)))
                {
                    clbFrames.Items.Add(name, true);
                }
                trans.Commit();
            }
            if (clbFrames.Items.Count == 0)
            {
                MessageBox.Show("当前文件没有图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // With nothing to reload, only Cancel can close the dialog.
                buttonOK.Enabled = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
            Database db = HostApplicationServices.WorkingDatabase;
            // The names are read from the checked items, so unchecking everything passes an empty
            // array.
            string[] names = clbFrames.CheckedItems.Cast<string>().ToArray();
            try
            {
                CommonTools.DownloadAndImportBlcoks(db, ServerArgs.frameTempFolder, FrameArgs.fileFrameBlank, true, names);
                db.GetDocument().Editor.WriteMessage("\n已重载图框：" + string.Join("、", names));
            }
            catch (Exception)
            {
                // Any exception from the download or import is reported as a missing frame file.
                MessageBox.Show("找不到图框文件，重载失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DialogResult = DialogResult.OK;
        }

        private void ckAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbFrames.Items.Count; i++)
            {
                // Checking or unchecking single items never updates the select-all box.
                clbFrames.SetItemChecked(i, ckAll.Checked);
            }
        }
    }
}
