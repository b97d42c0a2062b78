/*
 * Replaces the selected frame block references with new frames that differ in size, extension,
 * scale or direction. On load, the size list is filled from the keys of FrameArgs.dicFrameEx, and
 * the last choices are restored from the ini file. A size change refills the extension list, and
 * each checkbox enables its own combo boxes. On OK, the user selects references to blocks in
 * FrameArgs.listFrame. Each one is rebuilt through CommonTools.ImportAndAddFrame at the same
 * position with its attributes, gets the old XData, and the old reference is erased. All of this
 * happens in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.Frame
{
    /// <summary>
    /// 修改图框：所选图框换成另一图幅、加长、比例或方向的图框（从服务器图框文件导入），属性和 XData 保留
    /// </summary>
    public partial class SetFrame : Form
    {
        public SetFrame()
        {
            InitializeComponent();
        }

        private void SetFrame_Load(object sender, EventArgs e)
        {
            // Setting Text on the size box selects the matching key, which raises
            // SelectedIndexChanged and fills the extension list, so the extension text can only be
            // restored after this.
            cbSize.DataSource = FrameArgs.dicFrameEx.Keys.ToList();
            cbSize.Text = Commands.ReadIniValue("图框信息", "图幅", "A1");
            cbExtension.Text = Commands.ReadIniValue("图框信息", "加长", "");
            cbDirection.Text = Commands.ReadIniValue("图框信息", "方向", "横向");
            cbScale.Text = Commands.ReadIniValue("图框信息", "比例", "1:100");
        }

        private void cbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This throws if the size text is not a key of dicFrameEx.
            cbExtension.DataSource = FrameArgs.dicFrameEx[cbSize.Text];
        }

        private void ckChange_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all three checkboxes and recomputes every enabled state each
            // time.
            cbSize.Enabled = cbExtension.Enabled = ckSize.Checked;
            cbScale.Enabled = ckScale.Checked;
            cbDirection.Enabled = ckDirection.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
            Database db = HostApplicationServices.WorkingDatabase;
            Editor ed = db.GetDocument().Editor;
            int count = 0;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (BlockReference br in db.GetSelectionOfBlockRefs("选择要修改的图框", FrameArgs.listFrame.ToArray()))
                {
                    // The frame name key is size plus extension, so size "A1" with an empty
                    // extension looks up "A1". When size is unchecked, the old block name is kept.
                    string blockName = ckSize.Checked ? FrameArgs.dicFrameName[cbSize.Text + cbExtension.Text] : br.GetBlockName();
                    // Substring(2) drops the leading "1:", so "1:250" gives 250. Otherwise the
                    // magnitude of the old X scale is kept, dropping any mirror sign.
                    double scale = ckScale.Checked ? Convert.ToInt32(cbScale.Text.Substring(2)) : Math.Abs(br.ScaleFactors.X);
                    // "横向" gives 0; any other direction gives −π/2, a quarter turn clockwise.
                    double angle = ckDirection.Checked ? (cbDirection.Text == "横向" ? 0 : Math.PI / -2.0) : br.Rotation;
                    var atts = br.ObjectId.GetAttributesInBlockReference();
                    if (ckScale.Checked)
                    {
                        // The scale attribute is overwritten with the ratio text so it matches the
                        // new scale.
                        atts["比例"] = cbScale.Text;
                    }
                    ObjectId id = CommonTools.ImportAndAddFrame(db, blockName, new Scale3d(scale), angle, atts, false, br.Position);
                    if (id == ObjectId.Null)
                    {
                        // Stopping here leaves the frames already replaced in place; they are
                        // still committed below.
                        break;
                    }
                    var frame = trans.GetObject(id, OpenMode.ForWrite) as BlockReference;
                    // XData is copied before the old reference is erased.
                    frame.XData = br.XData;
                    // Erase needs the reference open for write.
                    br.UpgradeOpen();
                    br.Erase();
                    count++;
                }
                trans.Commit();
            }
            ed.WriteMessage($"\n*** 已修改图框 {count} 个 ***");
            DialogResult = DialogResult.OK;
        }
    }
}
