/*
 * Runs a WinForms dialog that keeps a table of room names, each tied to a base-level code and an
 * offset, and uses that table to place or refresh level-marker blocks in the active ZwCAD drawing.
 * On load the table is filled from a 'name,code,offset;' string in the current user's registry. If
 * no such string is saved, it is filled from the shared room-name list with code D and offset 0.
 * GetElvInfos writes the table back to the same registry value whenever either drawing button
 * runs. A row's level is its base level from CodeElvs plus offset/1000, shown with three decimals.
 * buttonOK_Click matches selected texts to rows and either inserts a marker or moves and rewrites
 * the one already linked to that text through TEXTHANDLE XData, while buttonUpdateElvs_Click
 * recomputes selected markers from the code and offset stored in their own attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Microsoft.Win32;

using DotNetARX;
using Authen;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Library
{
    /// <summary>
    /// Both drawing buttons hide the dialog before prompting in the drawing; only
    /// pictureBoxSelect_Click shows it again after its pick.
    /// </summary>
    public class AddRoomElvs : Form
    {
        /// <summary>
        /// One table row as the drawing commands use it: Name is compared with text content, Code
        /// is a key of CodeElvNames, and Increment is in thousandths of the unit of ElvValue, which
        /// is the combined level.
        /// </summary>
        class RoomElv
        {
            public string Name { get; set; }
            public string Code { get; set; }
            public string ElvName { get; set; }
            public double Increment { get; set; }
            public double ElvValue { get; set; }
        }
        /// <summary>
        /// Maps the single-letter codes kept in blocks, in the registry and in the hidden ElvCode
        /// column to the display names offered in the combo box; GetKey does the reverse lookup.
        /// </summary>
        static Dictionary<string, string> CodeElvNames = new Dictionary<string, string>()
        {
            {"A","覆土标高" },
            {"B","顶板标高" },
            {"C","底板标高" },
            {"D","面层标高" }
        };
        /// <summary>
        /// Base level per code, replaced by each constructor call; being static, every instance
        /// reads the set supplied last.
        /// </summary>
        static Dictionary<string, double> CodeElvs;
        /// <summary>
        /// Set while Load adds rows, whose cells are still empty when the grid first selects them,
        /// so dgvRoomElvs_SelectionChanged skips copying them into the edit controls.
        /// </summary>
        static bool initial = false;
        /// <summary>
        /// Block name that both drawing commands insert, filter selections by and compare existing
        /// markers against.
        /// </summary>
        string blockName = DoorArgs.blockElv + "_RIGHT";

        #region 窗口控件
        private System.ComponentModel.IContainer components;
        private PictureBox pbShow;
        private Button btCancel;
        private Button buttonOK;
        private TextBox tbElvIncrement;
        private TextBox tbRoomName;
        private ComboBox cbElvName;
        private Label labelCode;
        private Label labelElvIncrement;
        private Label labelElvValue;
        private Label labelRoomName;
        private Label label2;
        private Label label1;
        private Label label3;
        private Button buttonAddRoomElv;
        internal DataGridView dgvRoomElvs;
        private Button buttonDelete;
        private TextBox tbElvValue;
        private Label label4;
        private Button buttonUpdateElvs;
        private DataGridViewTextBoxColumn RoomName;
        private DataGridViewTextBoxColumn ElvName;
        private DataGridViewTextBoxColumn ElvIncrement;
        private DataGridViewTextBoxColumn ElvValue;
        private DataGridViewTextBoxColumn ElvCode;
        private PictureBox pictureBoxSelect;

        #endregion

        #region 窗口载入
        /// <summary>
        /// Load maps every key of the passed table through CodeElvNames, so each key is expected to
        /// be one of that dictionary's codes.
        /// </summary>
        public AddRoomElvs(Dictionary<string, double> _CodeElvs)
        {
            InitializeComponent();

            CodeElvs = _CodeElvs;
        }
        private void AddRoomElvs_Load(object sender, EventArgs e)
        {
            // Only codes present in CodeElvs are offered, listed by display name in descending
            // string order.
            cbElvName.DataSource = CodeElvs.Keys
                .Select(d => CodeElvNames[d])
                .OrderByDescending(d => d)
                .ToList();
            // Resets the preview labels; each text change also repositions them through
            // Label_SizeChanged.
            DefaultNameShow();

            // The saved table lives in the RoomElvs value under Software\AlviLio in the current
            // user hive.
            RegistryKey hsh = Registry.CurrentUser.OpenSubKey("Software", false).OpenSubKey("AlviLio", true);
            string infos = string.Empty;

            // Without a saved non-empty value, each shared room name gets code D and offset 0,
            // e.g. names X and Y give 'X,D,0;Y,D,0;'.
            if (hsh != null && hsh.GetValue("RoomElvs") != null && hsh.GetValue("RoomElvs").ToString() != string.Empty)
                infos = hsh.GetValue("RoomElvs").ToString();
            else
                LibArgs.listRoomNames.ForEach(d => infos += d + ",D,0;");

            // Trimming the trailing ';' avoids an empty last record; an empty string still yields
            // one empty record, which the catch below drops.
            string[] dgvs = infos.Trim(';').Split(';');

            initial = true;

            foreach (var dgv in dgvs)
            {
                // A record with fewer than three fields, an unknown code or a non-numeric offset
                // throws before its row is added and is skipped without notice.
                try
                {
                    string[] ds = dgv.Split(',');
                    // Level is base plus offset/1000 with three decimals, e.g. 'Room,B,150' with
                    // base B 3.2 gives 3.2 + 0.15 = 3.350.
                    string elvValue = (CodeElvs[ds[1]] + Convert.ToDouble(ds[2]) / 1000).ToString("F3");
                    int rowIndex = dgvRoomElvs.Rows.Add(new DataGridViewRow());
                    dgvRoomElvs.Rows[rowIndex].Cells["RoomName"].Value = ds[0];
                    dgvRoomElvs.Rows[rowIndex].Cells["ElvCode"].Value = ds[1];
                    dgvRoomElvs.Rows[rowIndex].Cells["ElvIncrement"].Value = ds[2];
                    dgvRoomElvs.Rows[rowIndex].Cells["ElvName"].Value = CodeElvNames.ContainsKey(ds[1]) ? CodeElvNames[ds[1]] : cbElvName.Text;
                    dgvRoomElvs.Rows[rowIndex].Cells["ElvValue"].Value = elvValue;
                }
                catch
                { }
            }
            initial = false;
        }
        /// <summary>
        /// Puts placeholder text into the labels drawn over the preview picture; the code and
        /// offset labels start blank.
        /// </summary>
        private void DefaultNameShow()
        {
            labelElvValue.Text = "标高";
            labelRoomName.Text = "房间名称";
            labelElvIncrement.Text = "";
            labelCode.Text = "";
        }
        #endregion

        //创建标高
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Hidden before any prompt so the user can pick in the drawing.
            Hide();
            if (dgvRoomElvs.Rows.Count == 0)
            {
                MessageBox.Show("房间标高设置为空，请添加后重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reads the grid and saves it to the registry before prompting, so the table is kept
            // even if the selection is cancelled.
            var roomElvs = GetElvInfos();

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                //选择文字
                PromptSelectionOptions options = new PromptSelectionOptions();
                options.MessageForAdding = "\n选择房间名称及标高（已有标高自动修改）";
                PromptSelectionResult res = ed.GetSelection(options);
                if (res.Status == PromptStatus.OK)
                {
                    // Only single-line texts on the room-name layer count as rooms; the rest of
                    // the selection is searched below for existing markers.
                    var ids = res.Value.GetObjectIds();
                    //筛选单行文字
                    var texts = ids.Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(DBText))
                        .Select(d => d.GetObject(OpenMode.ForRead) as DBText)
                        .Where(d => d.Layer == CommonArgs.layerRoomName);

                    // Leaving without Commit disposes the transaction unchanged.
                    if (texts.Count() == 0)
                    {
                        ed.WriteMessage("\n未选中房间名称。");
                        return;
                    }

                    // Text to the row it matched; after linking, it holds only texts that still
                    // need a new marker.
                    var dicTextRoomElv = new Dictionary<DBText, RoomElv>();

                    foreach (var text in texts)
                    {
                        string textString = string.Empty;

                        #region 生成相应的标高数据集合
                        var roomElv = new RoomElv();
                        // An exact match on the whole text wins; otherwise the first row whose
                        // name is a prefix of the text is used, so row order decides between
                        // overlapping prefixes such as 'Stair' and 'Stair1' for text 'Stair12'.
                        // Texts matching no row are left out.
                        roomElv = roomElvs.Where(d => text.TextString == d.Name).FirstOrDefault();
                        if (roomElv != null)
                            dicTextRoomElv.Add(text, roomElv);
                        else
                        {
                            roomElv = roomElvs.Where(d => text.TextString.StartsWith(d.Name)).FirstOrDefault();
                            if (roomElv != null)
                                dicTextRoomElv.Add(text, roomElv);
                        }
                        #endregion
                    }

                    // Text to its linked existing marker and row; these markers are moved and
                    // rewritten instead of inserted.
                    var dicElvTextTemp = new Dictionary<DBText, Dictionary<BlockReference, RoomElv>>();

                    if (dicTextRoomElv.Count != 0)
                    {
                        #region 关联其对应的标高块
                        // Markers of this block found in the same selection, keyed to the text
                        // handle string they carry; a marker outside the selection is not linked,
                        // so its text counts as needing a new one.
                        var dicBlockHandles = ids.Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(BlockReference))
                            .Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                            .Where(d => d.GetBlockName() == blockName)
                            .Select(d => d).ToDictionary(d => d, d => d.ObjectId.GetXDataValue("TEXTHANDLE"));
                        if (dicBlockHandles.Count() != 0)
                        {
                            foreach (var blockHandle in dicBlockHandles)
                            {
                                // Finds the matched text whose handle equals the handle stored on
                                // this marker.
                                var target = dicTextRoomElv.Keys.Where(d => blockHandle.Value == d.Handle.ToString())
                                    .OrderBy(d => d.Position.DistanceTo(blockHandle.Key.Position)).FirstOrDefault();
                                if (target != null)
                                {
                                    if (!dicElvTextTemp.ContainsKey(target))
                                    {
                                        var dic = new Dictionary<BlockReference, RoomElv>();
                                        dic.Add(blockHandle.Key, dicTextRoomElv[target]);
                                        dicElvTextTemp.Add(target, dic);
                                    }
                                    else//有多个图块指向同一个文字对象时擦除。
                                        blockHandle.Key.Erase();
                                    // Removing the text moves it from the insert set to the update
                                    // set, so it gets no second marker below.
                                    dicTextRoomElv.Remove(target);
                                }
                            }
                        }
                        #endregion
                    }

                    string result = string.Empty;

                    #region 创建标高块
                    if (dicTextRoomElv.Count != 0)
                    {
                        foreach (var textRoomElv in dicTextRoomElv)
                        {
                            // New markers go below their text, see GetInsPt.
                            Point3d textInsPt = GetInsPt(ed, textRoomElv.Key);
                            var roomElv = textRoomElv.Value;
                            // The block definition is brought in through this library call for
                            // each text; when it returns false that text gets no marker.
                            if (CommonTools.DownLoadFilesAndImportBlock(db,
                                ref CommonArgs.dicKeyFile,
                                ref CommonArgs.dicKeyLayer,
                                ServerArgs.doorTempFolder,
                                DoorArgs.dicBlockFileNames[DoorArgs.blockElv],
                                false, true, blockName))
                            {
                                // Storing code and offset alongside the level lets
                                // buttonUpdateElvs_Click recompute the level later without the
                                // table; ElvValue 3.35 is passed on as 3350.
                                var attributes = new Dictionary<string, string>
                                  {
                                      {"标高",CommonTools.GetElvString(roomElv.ElvValue * 1000)},
                                      {"基础标高",roomElv.Code},
                                      {"浮动值",roomElv.Increment.ToString()},
                                  };
                                // Inserted at scale 0.5 and rotation 0 in the current space.
                                ObjectId newBlkRefId = db.CurrentSpaceId.InsertBlockReference(CommonTools.GetLayer(db, blockName, CommonArgs.layerLabel), blockName, textInsPt, new Scale3d(0.5), 0, attributes);
                                if (newBlkRefId != ObjectId.Null)
                                    newBlkRefId.AddXData("TEXTHANDLE", textRoomElv.Key.Handle.ToString());
                            }
                        }
                        result += string.Format("\n\t新增{0}个标高", dicTextRoomElv.Count);
                    }
                    #endregion

                    #region 修改已存在的标高点
                    //修改已存在的标高点
                    if (dicElvTextTemp.Count != 0)
                    {
                        foreach (var elvTextTemp in dicElvTextTemp)
                        {
                            Point3d textInsPt = GetInsPt(ed, elvTextTemp.Key);
                            var blockRefrence = elvTextTemp.Value.FirstOrDefault().Key;
                            var roomElv = elvTextTemp.Value.FirstOrDefault().Value;
                            // The marker was opened for read during selection, so it must be
                            // upgraded before it can be moved and downgraded afterwards.
                            blockRefrence.UpgradeOpen();
                            // Moves the marker from where it is to the text's current position,
                            // following a text that has moved.
                            blockRefrence.Move(blockRefrence.Position, textInsPt);
                            blockRefrence.ObjectId.UpdateAttributesInBlock("标高", CommonTools.GetElvString(roomElv.ElvValue * 1000));
                            blockRefrence.ObjectId.UpdateAttributesInBlock("基础标高", roomElv.Code);
                            blockRefrence.ObjectId.UpdateAttributesInBlock("浮动值", roomElv.Increment.ToString());
                            blockRefrence.DowngradeOpen();
                        }
                        result += string.Format("\n\t修改{0}个标高", dicElvTextTemp.Count);
                    }
                    #endregion

                    if (result != string.Empty)
                        MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Also committed after a cancelled selection, when nothing has changed.
                trans.Commit();
            }
        }

        /// <summary>
        /// Places a marker point 500 units below the text, first under its insertion point and
        /// then, when the bounding box can be used, 187.5 units left of the box centre.
        /// </summary>
        private static Point3d GetInsPt(Editor ed, DBText text)
        {
            Point3d insPt = text.Position + new Vector3d(0, -500, 0);
            Extents3d extents3D = text.Bounds.Value;
            try
            {
                // E.g. a box from (0,0) to (1000,300) has centre (500,150), giving (312.5,-350).
                insPt = (extents3D.MaxPoint.MidPoint(extents3D.MinPoint) + new Vector3d(-375 / 2.0, -500, 0));
            }
            catch
            {
                ed.WriteMessage("\n文字边界获取失败。");
            }

            return insPt;
        }

        /// <summary>
        /// Converts every grid row to a RoomElv and, as a side effect, overwrites the registry
        /// value Load reads.
        /// </summary>
        private List<RoomElv> GetElvInfos()
        {
            List<RoomElv> roomElvs = new List<RoomElv>();
            foreach (DataGridViewRow dgvr in dgvRoomElvs.Rows)
            {
                roomElvs.Add(new RoomElv()
                {
                    Name = dgvr.Cells["RoomName"].Value.ToString(),
                    Code = dgvr.Cells["ElvCode"].Value.ToString(),
                    ElvName = dgvr.Cells["ElvName"].Value.ToString(),
                    Increment = Convert.ToDouble(dgvr.Cells["ElvIncrement"].Value),
                    ElvValue = Convert.ToDouble(dgvr.Cells["ElvValue"].Value),
                });
            }
            // CreateSubKey opens the key, or creates it when missing.
            RegistryKey hsh = Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("AlviLio");
            string infos = string.Empty;
            foreach (var roomElv in roomElvs)
            {
                infos += roomElv.Name + ",";
                infos += roomElv.Code + ",";
                infos += $"{roomElv.Increment};";
            }
            // Trimming drops the final ';' so Load gets no empty record.
            hsh.SetValue("RoomElvs", infos.Trim(';'));
            return roomElvs;
        }

        /// <summary>
        /// Allows digits, Backspace (char 8), '.' and '-', and refuses '-' unless the caret is at
        /// position 0; pasted text skips KeyPress, so values are parsed again where they are used.
        /// </summary>
        private void Tb_ForElevation(object sender, KeyPressEventArgs e)
        {
            //e.Handled 意义：获取或设置一个值，该值指示是否处理过 KeyPress 事件。
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '-' && e.KeyChar != '.')
                e.Handled = true;
            else
                e.Handled = false;
            //加号无法控制
            if (e.KeyChar == '-' && (sender as TextBox).SelectionStart > 0)
                e.Handled = true;
        }

        //添加标高
        private void buttonAddRoomElv_Click(object sender, EventArgs e)
        {
            // Parse is a check only: a non-numeric offset stops here before the table changes.
            try
            {
                Convert.ToDouble(tbElvIncrement.Text);
            }
            catch
            {
                MessageBox.Show("标高增量非数字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The level is recomputed from the chosen base level and the offset before it is stored.
            CbElvName_SelectedIndexChanged(sender, e);
            if (tbRoomName.Text == string.Empty)
            {
                MessageBox.Show("房间名称不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The caption set by tbRoomName_TextChanged decides between editing the row with this
            // name and adding one, so names stay unique through this button.
            if (buttonAddRoomElv.Text == "修改")
            {
                foreach (DataGridViewRow dgvr in dgvRoomElvs.Rows)
                {
                    if (dgvr.Cells["RoomName"].Value.ToString() == tbRoomName.Text)
                    {
                        // Stores the code for the chosen display name and the preview level
                        // recomputed just above.
                        dgvr.Cells["ElvCode"].Value = GetKey(CodeElvNames, cbElvName.Text);
                        dgvr.Cells["ElvName"].Value = cbElvName.Text;
                        dgvr.Cells["ElvIncrement"].Value = Convert.ToDouble(tbElvIncrement.Text);
                        dgvr.Cells["ElvValue"].Value = tbElvValue.Text;
                        break;
                    }
                }
                MessageBox.Show("已修改【" + tbRoomName.Text + "】的标高信息。");
            }
            else if (buttonAddRoomElv.Text == "新增")
            {
                int rowIndex = dgvRoomElvs.Rows.Add(new DataGridViewRow());
                dgvRoomElvs.Rows[rowIndex].Cells["RoomName"].Value = tbRoomName.Text;
                dgvRoomElvs.Rows[rowIndex].Cells["ElvCode"].Value = GetKey(CodeElvNames, cbElvName.Text);
                dgvRoomElvs.Rows[rowIndex].Cells["ElvName"].Value = cbElvName.Text;
                dgvRoomElvs.Rows[rowIndex].Cells["ElvValue"].Value = tbElvValue.Text;
                dgvRoomElvs.Rows[rowIndex].Cells["ElvIncrement"].Value = Convert.ToDouble(tbElvIncrement.Text);
                MessageBox.Show("已新增【" + tbRoomName.Text + "】的标高信息。");
            }
        }

        /// <summary>
        /// MultiSelect is off, so the first selected row is the whole selection.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            if (dgvRoomElvs.SelectedRows.Count != 0)
            {
                var roomName = dgvRoomElvs.SelectedRows[0].Cells["RoomName"].Value.ToString();
                dgvRoomElvs.Rows.RemoveAt(dgvRoomElvs.SelectedRows[0].Index);
                MessageBox.Show("已删除【" + roomName + "】的标高信息。");
            }
        }

        /// <summary>
        /// Runs on a base-level change, on the offset box losing focus and before adding; e.g. base
        /// 0.000 with offset -50 gives -0.050. An unparsable offset leaves the previous value.
        /// </summary>
        private void CbElvName_SelectedIndexChanged(object sender, EventArgs e)
        {
            double increment;
            if (cbElvName.Text != string.Empty && double.TryParse(tbElvIncrement.Text, out increment))
            {
                tbElvValue.Text = (CodeElvs[GetKey(CodeElvNames, cbElvName.Text)] + increment / 1000).ToString("F3");
            }
        }
        /// <summary>
        /// With no match, FirstOrDefault gives a default pair whose Key is null.
        /// </summary>
        private string GetKey(Dictionary<string, string> dic, string name)
        {
            return dic.Where(d => d.Value == name).FirstOrDefault().Key;
        }

        //更新标高
        private void buttonUpdateElvs_Click(object sender, EventArgs e)
        {
            Hide();
            if (dgvRoomElvs.Rows.Count == 0)
            {
                MessageBox.Show("房间标高设置为空，请添加后重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var roomElvs = GetElvInfos();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Markers carrying a SECTION XData value are left out.
                var blkRefs = db.GetSelectionOfBlockRefs("\n选择房间内的标高图块（忽略剖面标高）:", new string[] { blockName })
                    .Where(d => d.ObjectId.GetXDataValue("SECTION") == string.Empty);

                string result = string.Empty;
                if (blkRefs.Count() != 0)
                {
                    // Once the user answers Yes to either prompt, later bad codes or offsets are
                    // replaced by defaults without asking again.
                    bool sure = false;
                    foreach (var blkRef in blkRefs)
                    {
                        var oldccElvName = blkRef.ObjectId.GetAttributeInBlockReference("基础标高");
                        double oldFloat = 0;
                        if (!CodeElvs.ContainsKey(oldccElvName) && !sure)
                        {
                            if (MessageBox.Show("\t不存在当前基础标高的代号。\n\t点是按默认代号 D(面层标高)修改并自动按默认修改，\n\t点否显示当前标高进行检查。", "基础标高错误", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                sure = true;
                                blkRef.ObjectId.UpdateAttributesInBlock("基础标高", "D");
                                oldccElvName = "D";
                            }
                            else
                            {
                                // Answering No highlights this marker, commits the markers already
                                // updated and leaves the command.
                                CommonTools.ShowEntitys(db, new Entity[] { blkRef });
                                trans.Commit();
                                return;
                            }
                        }
                        else if (sure && !CodeElvs.ContainsKey(oldccElvName))
                        {
                            blkRef.ObjectId.UpdateAttributesInBlock("基础标高", "D");
                            oldccElvName = "D";
                        }
                        // An unparsable offset leaves oldFloat at 0, matching the '0' written back
                        // to the block.
                        try
                        {
                            oldFloat = Convert.ToDouble(blkRef.ObjectId.GetAttributeInBlockReference("浮动值"));
                        }
                        catch
                        {
                            if (!sure)
                            {
                                if (MessageBox.Show("\t当前标高浮动值非数字。\n\t点是按默认浮动值 0 修改并自动按默认修改，\n\t点否显示当前标高进行检查。", "基础标高错误", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    sure = true;
                                    blkRef.ObjectId.UpdateAttributesInBlock("浮动值", "0");
                                }
                                else
                                {
                                    CommonTools.ShowEntitys(db, new Entity[] { blkRef });
                                    trans.Commit();
                                    return;
                                }
                            }
                            else
                                blkRef.ObjectId.UpdateAttributesInBlock("浮动值", "0");
                        }
                        // Rebuilt from the block's own code and offset, not from the grid; e.g.
                        // base -4.5 with offset 100 gives (-4.5 + 0.1) * 1000 = -4400 before
                        // formatting.
                        blkRef.ObjectId.UpdateAttributesInBlock("标高", CommonTools.GetElvString((CodeElvs[oldccElvName] + oldFloat / 1000) * 1000));
                    }
                    result += string.Format("\n\t更新{0}个标高。", blkRefs.Count());
                    if (result != string.Empty)
                        MessageBox.Show(result);
                }
                trans.Commit();
            }
            // Reached only when the command runs to the end; the early returns above skip it.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Offset is set before the combo text, so the SelectedIndexChanged fired by matching the
        /// combo recomputes the preview with this row's offset; setting the name also switches the
        /// add button caption.
        /// </summary>
        private void dgvRoomElvs_SelectionChanged(object sender, EventArgs e)
        {
            if (!initial && dgvRoomElvs.SelectedRows.Count != 0)
            {
                tbRoomName.Text = labelRoomName.Text = dgvRoomElvs.SelectedRows[0].Cells["RoomName"].Value.ToString();
                labelElvValue.Text = dgvRoomElvs.SelectedRows[0].Cells["ElvValue"].Value.ToString();
                labelCode.Text = dgvRoomElvs.SelectedRows[0].Cells["ElvCode"].Value.ToString();
                tbElvIncrement.Text = labelElvIncrement.Text = dgvRoomElvs.SelectedRows[0].Cells["ElvIncrement"].Value.ToString();
                cbElvName.Text = dgvRoomElvs.SelectedRows[0].Cells["ElvName"].Value.ToString();
            }
        }
        /// <summary>
        /// Keeps the auto-sized preview labels placed as their text changes: the name is centred in
        /// a 96-wide slot from x=144, the level right-aligned to x=263 and the offset to x=260;
        /// e.g. a 120-wide name gives 144 + (96 - 120) / 2 = 132.
        /// </summary>
        private void Label_SizeChanged(object sender, EventArgs e)
        {
            Label label = sender as Label;
            int x = Location.X;
            switch (label.Name)
            {
                case "labelRoomName":
                    x = 144 + (96 - label.Size.Width) / 2;
                    break;
                case "labelElvValue":
                    x = 209 + 54 - label.Size.Width;
                    break;
                case "labelElvIncrement":
                    x = 218 + 42 - label.Size.Width;
                    break;
                default:
                    break;
            }
            label.Location = new System.Drawing.Point(x, label.Location.Y);
        }

        /// <summary>
        /// buttonAddRoomElv_Click branches on this caption, which becomes '修改' only when some row
        /// already has exactly this name.
        /// </summary>
        private void tbRoomName_TextChanged(object sender, EventArgs e)
        {
            buttonAddRoomElv.Text = "新增";
            if (dgvRoomElvs.Rows.Count != 0)
            {
                foreach (DataGridViewRow dr in dgvRoomElvs.Rows)
                {
                    if (dr.Cells["RoomName"].Value.ToString() == tbRoomName.Text)
                    {
                        buttonAddRoomElv.Text = "修改";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the content of one picked single-line text into the name box, then shows the
        /// dialog again whether or not a text was picked.
        /// </summary>
        private void pictureBoxSelect_Click(object sender, EventArgs e)
        {
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                PromptEntityOptions peo = new PromptEntityOptions("\n选择一个房间名称：");
                peo.SetRejectMessage("只能选择单行字/n");
                peo.AddAllowedClass(typeof(DBText), true);
                var per = ed.GetEntity(peo);
                if (per.Status == PromptStatus.OK)
                {
                    DBText text = per.ObjectId.GetObject(OpenMode.ForRead, false) as DBText;
                    tbRoomName.Text = text.TextString;
                }
                trans.Commit();
            }
            Show();
        }
        #region
        /// <summary>
        /// Disposes the designer component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, wires the events the logic depends on: tbElvIncrement's Leave and
        /// cbElvName's selection both recompute the preview, the three preview labels share
        /// Label_SizeChanged, and buttonOK is the AcceptButton and carries DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbShow = new System.Windows.Forms.PictureBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tbElvIncrement = new System.Windows.Forms.TextBox();
            this.tbRoomName = new System.Windows.Forms.TextBox();
            this.cbElvName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonAddRoomElv = new System.Windows.Forms.Button();
            this.dgvRoomElvs = new System.Windows.Forms.DataGridView();
            this.RoomName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElvIncrement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElvValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ElvCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.tbElvValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonUpdateElvs = new System.Windows.Forms.Button();
            this.labelRoomName = new System.Windows.Forms.Label();
            this.labelElvValue = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelElvIncrement = new System.Windows.Forms.Label();
            this.pictureBoxSelect = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomElvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // pbShow
            // 
            this.pbShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbShow.ErrorImage = null;
            this.pbShow.Image = global::PririTro.Properties.Resources.RoomElv;
            this.pbShow.Location = new System.Drawing.Point(12, 10);
            this.pbShow.Name = "pbShow";
            this.pbShow.Size = new System.Drawing.Size(360, 200);
            this.pbShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShow.TabIndex = 51;
            this.pbShow.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(312, 489);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(60, 30);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(240, 489);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "添加标高";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tbElvIncrement
            // 
            this.tbElvIncrement.Location = new System.Drawing.Point(200, 239);
            this.tbElvIncrement.MaxLength = 9;
            this.tbElvIncrement.Name = "tbElvIncrement";
            this.tbElvIncrement.Size = new System.Drawing.Size(50, 23);
            this.tbElvIncrement.TabIndex = 4;
            this.tbElvIncrement.Text = "0";
            this.tbElvIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbElvIncrement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ForElevation);
            this.tbElvIncrement.Leave += new System.EventHandler(this.CbElvName_SelectedIndexChanged);
            // 
            // tbRoomName
            // 
            this.tbRoomName.Location = new System.Drawing.Point(12, 239);
            this.tbRoomName.MaxLength = 0;
            this.tbRoomName.Name = "tbRoomName";
            this.tbRoomName.Size = new System.Drawing.Size(70, 23);
            this.tbRoomName.TabIndex = 2;
            this.tbRoomName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRoomName.TextChanged += new System.EventHandler(this.tbRoomName_TextChanged);
            // 
            // cbElvName
            // 
            this.cbElvName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbElvName.FormattingEnabled = true;
            this.cbElvName.Location = new System.Drawing.Point(117, 238);
            this.cbElvName.Name = "cbElvName";
            this.cbElvName.Size = new System.Drawing.Size(75, 25);
            this.cbElvName.TabIndex = 3;
            this.cbElvName.SelectedIndexChanged += new System.EventHandler(this.CbElvName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(12, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 58;
            this.label2.Text = "房间名称或前缀";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(117, 218);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 58;
            this.label1.Text = "基础标高";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(200, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 58;
            this.label3.Text = "浮动值";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAddRoomElv
            // 
            this.buttonAddRoomElv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddRoomElv.Location = new System.Drawing.Point(312, 238);
            this.buttonAddRoomElv.Name = "buttonAddRoomElv";
            this.buttonAddRoomElv.Size = new System.Drawing.Size(60, 25);
            this.buttonAddRoomElv.TabIndex = 6;
            this.buttonAddRoomElv.Text = "新增";
            this.buttonAddRoomElv.UseVisualStyleBackColor = true;
            this.buttonAddRoomElv.Click += new System.EventHandler(this.buttonAddRoomElv_Click);
            // 
            // dgvRoomElvs
            // 
            this.dgvRoomElvs.AllowUserToAddRows = false;
            this.dgvRoomElvs.AllowUserToDeleteRows = false;
            this.dgvRoomElvs.AllowUserToResizeRows = false;
            this.dgvRoomElvs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoomElvs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRoomElvs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRoomElvs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoomElvs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RoomName,
            this.ElvName,
            this.ElvIncrement,
            this.ElvValue,
            this.ElvCode});
            this.dgvRoomElvs.Location = new System.Drawing.Point(12, 267);
            this.dgvRoomElvs.Margin = new System.Windows.Forms.Padding(0);
            this.dgvRoomElvs.MultiSelect = false;
            this.dgvRoomElvs.Name = "dgvRoomElvs";
            this.dgvRoomElvs.ReadOnly = true;
            this.dgvRoomElvs.RowHeadersVisible = false;
            this.dgvRoomElvs.RowTemplate.Height = 23;
            this.dgvRoomElvs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRoomElvs.Size = new System.Drawing.Size(360, 216);
            this.dgvRoomElvs.TabIndex = 59;
            this.dgvRoomElvs.SelectionChanged += new System.EventHandler(this.dgvRoomElvs_SelectionChanged);
            // 
            // RoomName
            // 
            this.RoomName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RoomName.FillWeight = 40.81218F;
            this.RoomName.HeaderText = "房间名称";
            this.RoomName.MinimumWidth = 60;
            this.RoomName.Name = "RoomName";
            this.RoomName.ReadOnly = true;
            // 
            // ElvName
            // 
            this.ElvName.FillWeight = 26.39594F;
            this.ElvName.HeaderText = "基础标高";
            this.ElvName.MinimumWidth = 50;
            this.ElvName.Name = "ElvName";
            this.ElvName.ReadOnly = true;
            // 
            // ElvIncrement
            // 
            this.ElvIncrement.FillWeight = 26.39594F;
            this.ElvIncrement.HeaderText = "浮动值";
            this.ElvIncrement.MinimumWidth = 40;
            this.ElvIncrement.Name = "ElvIncrement";
            this.ElvIncrement.ReadOnly = true;
            // 
            // ElvValue
            // 
            this.ElvValue.FillWeight = 26.39594F;
            this.ElvValue.HeaderText = "标高值";
            this.ElvValue.MinimumWidth = 40;
            this.ElvValue.Name = "ElvValue";
            this.ElvValue.ReadOnly = true;
            // 
            // ElvCode
            // 
            this.ElvCode.FillWeight = 30F;
            this.ElvCode.HeaderText = "代号";
            this.ElvCode.Name = "ElvCode";
            this.ElvCode.ReadOnly = true;
            this.ElvCode.Visible = false;
            // 
            // buttonDelete
            // 
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDelete.Location = new System.Drawing.Point(12, 489);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(60, 30);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "删除 (&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // tbElvValue
            // 
            this.tbElvValue.Enabled = false;
            this.tbElvValue.Location = new System.Drawing.Point(255, 239);
            this.tbElvValue.MaxLength = 9;
            this.tbElvValue.Name = "tbElvValue";
            this.tbElvValue.Size = new System.Drawing.Size(50, 23);
            this.tbElvValue.TabIndex = 5;
            this.tbElvValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbElvValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ForElevation);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(255, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 58;
            this.label4.Text = "标高值";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonUpdateElvs
            // 
            this.buttonUpdateElvs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonUpdateElvs.Location = new System.Drawing.Point(168, 489);
            this.buttonUpdateElvs.Name = "buttonUpdateElvs";
            this.buttonUpdateElvs.Size = new System.Drawing.Size(60, 30);
            this.buttonUpdateElvs.TabIndex = 1;
            this.buttonUpdateElvs.Text = "更新标高";
            this.buttonUpdateElvs.UseVisualStyleBackColor = true;
            this.buttonUpdateElvs.Click += new System.EventHandler(this.buttonUpdateElvs_Click);
            // 
            // labelRoomName
            // 
            this.labelRoomName.AutoSize = true;
            this.labelRoomName.BackColor = System.Drawing.Color.Black;
            this.labelRoomName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRoomName.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRoomName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelRoomName.Location = new System.Drawing.Point(144, 65);
            this.labelRoomName.Name = "labelRoomName";
            this.labelRoomName.Size = new System.Drawing.Size(96, 28);
            this.labelRoomName.TabIndex = 58;
            this.labelRoomName.Text = "房间名称";
            this.labelRoomName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelRoomName.SizeChanged += new System.EventHandler(this.Label_SizeChanged);
            // 
            // labelElvValue
            // 
            this.labelElvValue.AutoSize = true;
            this.labelElvValue.BackColor = System.Drawing.Color.Black;
            this.labelElvValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelElvValue.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelElvValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelElvValue.Location = new System.Drawing.Point(209, 105);
            this.labelElvValue.Name = "labelElvValue";
            this.labelElvValue.Size = new System.Drawing.Size(54, 28);
            this.labelElvValue.TabIndex = 58;
            this.labelElvValue.Text = "标高";
            this.labelElvValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelElvValue.SizeChanged += new System.EventHandler(this.Label_SizeChanged);
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.BackColor = System.Drawing.Color.Black;
            this.labelCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCode.ForeColor = System.Drawing.Color.White;
            this.labelCode.Location = new System.Drawing.Point(181, 145);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(42, 21);
            this.labelCode.TabIndex = 58;
            this.labelCode.Text = "基础";
            this.labelCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelElvIncrement
            // 
            this.labelElvIncrement.AutoSize = true;
            this.labelElvIncrement.BackColor = System.Drawing.Color.Black;
            this.labelElvIncrement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelElvIncrement.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelElvIncrement.ForeColor = System.Drawing.Color.White;
            this.labelElvIncrement.Location = new System.Drawing.Point(218, 145);
            this.labelElvIncrement.Name = "labelElvIncrement";
            this.labelElvIncrement.Size = new System.Drawing.Size(42, 21);
            this.labelElvIncrement.TabIndex = 58;
            this.labelElvIncrement.Text = "浮动";
            this.labelElvIncrement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelElvIncrement.SizeChanged += new System.EventHandler(this.Label_SizeChanged);
            // 
            // pictureBoxSelect
            // 
            this.pictureBoxSelect.Image = global::PririTro.Properties.Resources.Select;
            this.pictureBoxSelect.Location = new System.Drawing.Point(86, 238);
            this.pictureBoxSelect.Name = "pictureBoxSelect";
            this.pictureBoxSelect.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSelect.TabIndex = 60;
            this.pictureBoxSelect.TabStop = false;
            this.pictureBoxSelect.Click += new System.EventHandler(this.pictureBoxSelect_Click);
            // 
            // AddRoomElvs
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(384, 525);
            this.Controls.Add(this.pictureBoxSelect);
            this.Controls.Add(this.labelElvIncrement);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.dgvRoomElvs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelElvValue);
            this.Controls.Add(this.labelRoomName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbElvName);
            this.Controls.Add(this.tbRoomName);
            this.Controls.Add(this.tbElvValue);
            this.Controls.Add(this.tbElvIncrement);
            this.Controls.Add(this.pbShow);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonAddRoomElv);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonUpdateElvs);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRoomElvs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 房间标高";
            this.Load += new System.EventHandler(this.AddRoomElvs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoomElvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
