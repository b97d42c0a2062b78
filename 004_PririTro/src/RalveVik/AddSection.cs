/*
 * Runs a WinForms dialog inside ZWCAD that keeps a set of vertical sizes for a section, adds
 * section-line symbols, adds and refreshes room elevation labels, and copies elevation labels.
 * Every edit to a size box goes through tbSoil_TextChanged into GetFlatHeight, which parses the
 * boxes named in keyTb into keyHeight in millimetres and writes back the derived read-only values.
 * The drawing actions (buttonOK, buttonApply, buttonRoomElvs) first call CheckSize, which checks
 * keyHeight and saves the inputs to the INI file. They then hide the form, prompt in the editor
 * and write block attributes inside transactions. Room labels are tied to their room-name text by
 * a TEXTHANDLE XData entry, and later runs use it to find and update them.
 */
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;


namespace PririTro.RalveVik
{
    public partial class AddSection : Form
    {
        #region 标高对应的数值
        /// <summary>
        /// Sizes keyed by the control Tag. One-letter keys are elevations stored in millimetres
        /// (the textbox shows metres); longer keys are thicknesses or heights already in
        /// millimetres. GetFlatHeight fills it, and every reader depends on that.
        /// </summary>
        private Dictionary<string, double> keyHeight = new Dictionary<string, double>();
        /// <summary>
        /// Maps each Tag in groupBoxFlatHeight to its TextBox, so attribute names from DoorArgs can
        /// be looked up straight to the box that shows them.
        /// </summary>
        private Dictionary<string, TextBox> keyTb = new Dictionary<string, TextBox>();
        #endregion

        internal static List<ProjectElevation> elvs = new List<ProjectElevation>();
        internal static ProjectElevation elv = new ProjectElevation();

        /// <summary>
        /// The two section styles go into the combo box; GetPt passes the selected text unchanged
        /// to the dynamic block's 类型 property.
        /// </summary>
        public AddSection()
        {
            InitializeComponent();
            //剖切符号
            cbSectionStyle.DataSource = new List<string> { "直线", "折线" };
        }

        /// <summary>
        /// Restores the last inputs from the INI file, computes the sizes, and fills the
        /// base-elevation list from the computed keys.
        /// </summary>
        private void AddSection_Load(object sender, EventArgs e)
        {
            //读取上次的标高
            foreach (var tb in groupBoxFlatHeight.Controls.OfType<TextBox>())
            {
                // This has to run before the INI values are assigned below. A text change fires
                // tbSoil_TextChanged, which calls GetFlatHeight, and that reads keyTb. Each box in
                // the group needs a Tag, and the Tags must be distinct, or Add throws.
                keyTb.Add(tb.Tag.ToString(), tb);
            }

            // Defaults match the designer texts. With 0.000, -1.000, -5.000 and a 200 mm finish
            // layer, the derived values are 1000 mm cover, -4.800 floor and 3800 mm storey height.
            tbSoil.Text = Commands.ReadIniValue("剖立面", "覆土面标高", "0.000");
            tbTop.Text = Commands.ReadIniValue("剖立面", "顶板面标高", "-1.000");
            tbBottom.Text = Commands.ReadIniValue("剖立面", "底板面标高", "-5.000");
            tbThickTop.Text = Commands.ReadIniValue("剖立面", "顶板厚", "300");
            tbThickSurface.Text = Commands.ReadIniValue("剖立面", "面层厚", "200");
            tbThickBottom.Text = Commands.ReadIniValue("剖立面", "底板厚", "400");

            tbSectionId.Text = Commands.ReadIniValue("剖立面", "剖切序号", "1");

            rtbRoomName.Text = Commands.ReadIniValue("剖立面", "房间名称", "扩散室");
            // The increment is set before the combo box gets its DataSource, because that
            // assignment raises cbElvName_SelectedIndexChanged, which parses tbElvIncrement.Text.
            // The explicit GetFlatHeight call below makes sure keyHeight has every key even if no
            // text changed.
            tbElvIncrement.Text = Commands.ReadIniValue("剖立面", "浮动值", "0");

            //标高值
            GetFlatHeight();

            //房间标高
            cbElvName.DataSource = keyHeight.Keys.Where(d => d.Length == 1).ToList().Select(d => DoorArgs.dicCodeFlat[d]).ToList();
            // The list holds only the one-letter (elevation) keys, shown through dicCodeFlat under
            // their display names. Setting Text then picks the saved name; if that name is not in
            // the list, the first entry stays selected.
            cbElvName.Text = Commands.ReadIniValue("剖立面", "基础标高", "面层标高");
        }

        //剖切号重新排序
        private void buttonIdSort_Click(object sender, EventArgs e)
        {
            #region 隐藏窗口
            // Hides the form so the user can pick blocks in the drawing. Each picked section block
            // gets the next number, and picking stops at Esc or at a block with another name.
            Hide();
            #endregion

            //1.文档
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            //1.1 剖切位置编号
            int sectionId = tbSectionId.Text == string.Empty ? 1 : Convert.ToInt32(tbSectionId.Text);
            #region 选择剖切号
            // An empty id box starts at 1, matching the "1" that tbSectionId_TextChanged shows for
            // an empty box.
            PromptEntityOptions peo = new PromptEntityOptions($"\n请继续选择 {sectionId} - {sectionId} 剖切号：");
            peo.SetRejectMessage("只能选择块\n");
            peo.AddAllowedClass(typeof(BlockReference), true);
            PromptEntityResult per = ed.GetEntity(peo);
            #endregion

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                //2.循环点选block
                while (per.Status == PromptStatus.OK)
                {
                    // The prompt only accepts BlockReference, so the cast succeeds. The name check
                    // below still rejects other blocks and ends the loop.
                    BlockReference blk = per.ObjectId.GetObject(OpenMode.ForRead) as BlockReference;
                    //如果不是剖切号块，则退出循环
                    if (blk.GetBlockName() != DoorArgs.blockSectionLine)
                    {
                        // After a wrong block the loop ends, but the numbers given so far are
                        // still committed, and the next number is saved.
                        break;
                    }

                    //3.为Block赋值序号
                    blk.ObjectId.UpdateAttributesInBlock(DoorArgs.Att_S1, sectionId.ToString());
                    blk.ObjectId.UpdateAttributesInBlock(DoorArgs.Att_S2, sectionId.ToString());
                    blk.ObjectId.UpdateAttributesInBlock(DoorArgs.Att_S3, sectionId.ToString());

                    //当符号在非立面布局状态下进行插入时，因为文字插入角度为当前UCS角度，与符号角度相差UCS角度。
                    blk.ObjectId.SetAttributeAngle(UCSTools.GetUcsAngle(db));
                    // The first call aligns the attribute text with the current UCS angle. The
                    // second gives the attributes named in Vertical_Size_Write the block's own
                    // rotation.
                    blk.ObjectId.SetAttributeAngle(blk.Rotation, DoorArgs.Vertical_Size_Write);
                    //4.下次默认Id自动+1
                    sectionId++;

                    //5.重复点选指定剖切位置编号Block，直至Esc
                    peo = new PromptEntityOptions($"\n请继续选择 {sectionId} - {sectionId} 剖切号：");
                    peo.SetRejectMessage("只能选择块\n");
                    peo.AddAllowedClass(typeof(BlockReference), true);
                    per = ed.GetEntity(peo);

                }
                // One transaction covers all picks, so all renumbering is committed together.
                trans.Commit();
            }
            // Stores the next unused number, so the next add or sort goes on from there. For
            // example, picking three blocks from 4 leaves 7.
            tbSectionId.Text = sectionId.ToString();
            Commands.WriteIniValue("剖立面", "剖切序号", tbSectionId.Text);

            #region 显示窗口
            Show();
            #endregion

        }


        #region 房间标高
        /// <summary>
        /// Mirrors the id into both preview labels on the picture; an empty box previews as 1, the
        /// same fallback the drawing actions use.
        /// </summary>
        private void tbSectionId_TextChanged(object sender, EventArgs e)
        {
            if (tbSectionId.Text == string.Empty)
            {
                labelSectionId1.Text = "1";
                labelSectionId2.Text = "1";
            }
            else
            {
                labelSectionId1.Text = tbSectionId.Text;
                labelSectionId2.Text = tbSectionId.Text;
            }

        }

        /// <summary>
        /// 多个房间一次性添加标高
        /// </summary>
        private void buttonRoomElvs_Click(object sender, EventArgs e)
        {
            #region 隐藏窗口
            // Labels every selected room-name text with an elevation block. A room gets the
            // increment if its text contains one of the listed names. A room that already has a
            // linked label gets that label moved and rewritten, if editing is allowed.
            Hide();
            #endregion

            // A failed check shows the form again. A passing check has saved all inputs to the INI
            // file.
            if (!CheckSize())
            {
                Show();
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                #region 1.选择要添加标高的房间
                PromptSelectionOptions peo = new PromptSelectionOptions()
                {
                    MessageForAdding = "\n选择房间名称及标高（已有标高自动修改）"
                };
                // A single mixed selection supplies both the room-name texts and any existing
                // elevation blocks for them.
                PromptSelectionResult psr = ed.GetSelection(peo);
                if (psr.Status != PromptStatus.OK)
                {
                    return;
                }
                var ids = psr.Value.GetObjectIds();

                //2.1 选择的DBtext
                var texts = ids.Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(DBText)).Select(d => (DBText)d.GetObject(OpenMode.ForRead) as DBText)
                    .Where(d => d.Layer == CommonArgs.layerRoomName).ToList();
                // The query above keeps only objects whose exact type is DBText and that lie on
                // the room-name layer, so MText and texts on other layers are ignored.
                if (texts.Count() == 0)
                {
                    MessageBox.Show("\n未选中房间名称。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //2.3 写入指定房间字典
                Dictionary<DBText, double> TextHeights = new Dictionary<DBText, double>();
                // Trimming commas first drops the trailing comma that pictureBoxSelect_Click
                // writes after each name.
                string[] roomNames = rtbRoomName.Text.Trim(',').Split(',');
                // Matching is by substring. With names "扩散室,厕所", a text "1号扩散室" gets the increment
                // from tbElvIncrement in mm; a text that matches no name gets 0.
                texts.ForEach(d => TextHeights.Add(d, roomNames.ToList().Where(r => d.TextString.Contains(r)).FirstOrDefault() != null ? Convert.ToDouble(tbElvIncrement.Text) : 0));
                #endregion

                #region 2. 在已有标高中查找
                //房间名称区 - block 字典
                Dictionary<DBText, BlockReference> TextToElv = new Dictionary<DBText, BlockReference>();
                // Elevation blocks in the selection, each paired with the handle of the room text
                // it was linked to when inserted (see the AddXData call below).
                var TextToElvHandle = ids.Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(BlockReference)).Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                    .Where(d => d.GetBlockName() == DoorArgs.blockElv).ToDictionary(d => d, d => d.ObjectId.GetXDataValue("TEXTHANDLE"));
                if (TextToElvHandle != null)
                {
                    foreach (var blockHandle in TextToElvHandle)
                    {
                        // Finds the selected room text whose handle equals the stored one. A block
                        // whose text was not selected finds nothing and is left alone.
                        DBText handleInText = TextHeights.Keys.Where(d => blockHandle.Value == d.Handle.ToString()).OrderBy(d => d.Position.DistanceTo(blockHandle.Key.Position)).FirstOrDefault();
                        /*如果在所有房间名称中找到了已有标高Block的所属区域的文本，则
                         * ①没有在字典中，添加到字典
                         * ②已经在字典中，删除
                         */
                        if (handleInText != null)
                        {
                            //没有在字典添加到字典
                            if (!TextToElv.ContainsKey(handleInText))
                            {
                                // The first label found for a room becomes the one to update.
                                TextToElv.Add(handleInText, blockHandle.Key);
                            }
                            //已经字典删除
                            else
                            {
                                // Further labels linked to the same room are erased, so each room
                                // keeps one label.
                                blockHandle.Key.UpgradeOpen();
                                blockHandle.Key.Erase();
                                blockHandle.Key.DowngradeOpen();
                            }
                        }
                    }
                }

                #endregion

                //3.更改指定的名称的标高
                //添加标高
                var newElvCount = 0;
                //修改标高
                var editElvCount = 0;

                if (TextHeights.Count() != 0)
                {
                    // For each room, the elevation in mm is base × 1000 plus the room's increment.
                    // For example, base -3.500 with increment 150 gives -3350, formatted by
                    // GetElvString. elvBase is the code key whose display name is selected in
                    // cbElvName, found by searching the values.
                    foreach (var td in TextHeights)
                    {
                        //标高
                        string elvString = CommonTools.GetElvString(Convert.ToDouble(textBoxElvBase.Text) * 1000 + td.Value);

                        //基础标高
                        string elvBase = DoorArgs.dicCodeFlat.Where(d => d.Value == cbElvName.Text).FirstOrDefault().Key;

                        //点击点的选择
                        #region 点击点的选择
                        if (!GetInsPt(ed, td.Key, elvString.Length, out Point3d blockPosition))
                        {
                            // No usable insertion point: the room is skipped and not counted.
                            continue;
                        }
                        #endregion

                        if (TextToElv.ContainsKey(td.Key))
                        {
                            // With editing switched off, linked labels keep their place and values
                            // and are not counted.
                            if (checkBoxEditElv.Checked)
                            {
                                //修改基点
                                BlockReference blk = TextToElv[td.Key];
                                blk.UpgradeOpen();
                                // Moves the existing label to the newly computed point, then
                                // rewrites all three attributes that buttonApply_Click later
                                // reads.
                                blk.Move(blk.Position, blockPosition);
                                blk.ObjectId.UpdateAttributesInBlock("标高", elvString);
                                blk.ObjectId.UpdateAttributesInBlock("基础标高", elvBase);
                                blk.ObjectId.UpdateAttributesInBlock("浮动值", td.Value.ToString());
                                blk.DowngradeOpen();
                                editElvCount += 1;
                            }
                        }
                        else
                        {
                            //下载模块
                            #region 下载并插入RoomElvs
                            if (!CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer,
                                ServerArgs.doorTempFolder, DoorArgs.dicBlockFileNames[DoorArgs.blockElv], true, false,
                                new string[] { DoorArgs.blockElv }))
                            {
                                // If the block definition cannot be downloaded or imported, only
                                // this room is skipped. The import is attempted again for each new
                                // label.
                                continue;
                            }
                            #endregion

                            //属性表字典
                            Dictionary<string, string> atts = new Dictionary<string, string> { { "标高", elvString }, { "基础标高", elvBase }, { "浮动值", td.Value.ToString() } };
                            //添加块
                            ObjectId btrId = BlockTools.InsertBlockReference(db.CurrentSpaceId,
                                        CommonTools.GetLayer(db, DoorArgs.blockElv, CommonArgs.layerLabel),
                                        DoorArgs.blockElv, blockPosition, new Scale3d(0.5), 0, atts);

                            //添加TextHandle
                            if (btrId != ObjectId.Null)
                            {
                                // The room text handle is stored as XData on the label; the
                                // TEXTHANDLE lookup above uses it to find this label on later
                                // runs.
                                btrId.AddXData("TEXTHANDLE", td.Key.Handle.ToString());
                                newElvCount += 1;
                            }
                        }
                    }
                }


                // Builds the summary from the two counters; rooms that were skipped or left
                // unedited add nothing, so the else branch reports that nothing changed.
                var result = string.Empty;
                result += newElvCount > 0 ? $"\n新增{newElvCount}个标高" : string.Empty;
                result += editElvCount > 0 ? $"\n修改{editElvCount}个标高" : string.Empty;

                if (result != string.Empty)
                {
                    MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("\n未做任何修改。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The commit comes after the message box, so the changes land only once the user
                // dismisses it.
                trans.Commit();
            }
        }

        /// <summary>
        /// 根据房间名称文本求标高的插入点
        /// </summary>
        /// <param name="ed"></param>
        /// <param name="text">房间名称</param>
        /// <param name="len">标高文字长度</param>
        /// <param name="insPt">插入点</param>
        /// <returns></returns>
        private static bool GetInsPt(Editor ed, DBText text, int len, out Point3d insPt)
        {
            // Starts below the room text. Any other text found in a window around that point moves
            // the Y to below that text. A room-name text in the window means failure, so two
            // rooms' labels do not share a place.
            try
            {
                insPt = GetMidDownPt(text, len);
            }
            catch
            {
                // If the midpoint cannot be computed, the out value still has to be set; the
                // caller skips the room on false, so this point is not used.
                insPt = new Point3d(text.Position.X, text.Position.Y, 0) + new Vector3d(150, -500, 0);
                return false;
            }
            // The window runs from 200 left and 50 below the candidate point to 600 right and 400
            // above it.
            PromptSelectionResult psr = ed.SelectCrossingWindow(insPt - new Vector3d(200, 50, 0), insPt + new Vector3d(600, 400, 0));
            if (psr.Status == PromptStatus.OK)
            {
                //空间内的文本,升序排列
                var texts = psr.Value.GetObjectIds().Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(DBText)).Select(d => (DBText)d.GetObject(OpenMode.ForRead)).OrderBy(d => d.Position.DistanceTo(text.Position)).ToList();
                if (texts != null)
                {
                    //去掉自己
                    if (texts.Contains(text))
                    {
                        // The room's own text is almost always in the window and would otherwise
                        // count as a neighbour.
                        texts.Remove(text);
                    }
                    foreach (DBText t in texts)
                    {
                        //选中的是其他房间名称
                        if (t.Layer == CommonArgs.layerRoomName)
                        {
                            // Any other room-name text in the window rejects the point, even after
                            // earlier texts have already moved it.
                            insPt = Point3d.Origin;
                            return false;
                        }
                        //坐标定位标高的点
                        insPt = new Point3d(insPt.X, GetMidDownPt(t, len).Y, 0);
                    }
                }
            }
            // The loop goes from nearest to farthest, so the last non-room text in the list sets
            // the final Y. X always stays that of the room text.
            return true;
        }

        /// <summary>
        /// Offsets from the text midpoint. For a 6-character elevation and text height 300: X
        /// offset = 6×175×0.45/2 − 525 = −288.75, Y offset = −400 − 150 = −550.
        /// </summary>
        private static Point3d GetMidDownPt(DBText text, int len)
        {
            return CommonTools.GetMidPt(text) + new Vector3d(len * 175 * 0.45 / 2 - 525, -400 - text.Height / 2, 0);
        }

        #endregion


        //1.读取块中数据
        private void buttonRead_Click(object sender, EventArgs e)
        {
            #region 隐藏主窗口
            // Loads the size boxes from the attributes of a picked section block, so its values
            // can be changed and applied again.
            Hide();
            #endregion

            //1.文档
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                #region 2.选择剖切符号块
                PromptEntityOptions peo = new PromptEntityOptions("\n选择一个轴线块：");
                peo.SetRejectMessage("只能选择块/n");
                peo.AddAllowedClass(typeof(BlockReference), true);
                PromptEntityResult per = ed.GetEntity(peo);
                #endregion

                if (per.Status == PromptStatus.OK)
                {
                    BlockReference blk = per.ObjectId.GetObject(OpenMode.ForRead, false) as BlockReference;
                    //3.判断是否剖切符号块
                    if (blk.GetBlockName() == DoorArgs.blockSectionLine)
                    {
                        //4.读取属性存储到字典中
                        try
                        {
                            // Single-letter attributes hold elevations: "%%p", the CAD code for ±,
                            // is stripped, and the value is shown with three decimals. The others
                            // are thicknesses, parsed and shown as they are.
                            foreach (var atts in DoorArgs.Vertical_Size_Write)
                            {
                                string value = atts.Length == 1 ? Convert.ToDouble(BlockTools.GetAttributeInBlockReference(blk.ObjectId, atts).Replace("%%p", "")).ToString("F3") : Convert.ToDouble(BlockTools.GetAttributeInBlockReference(blk.ObjectId, atts)).ToString();
                                // Each assignment fires tbSoil_TextChanged, so keyHeight and the
                                // derived boxes are recomputed after every attribute.
                                keyTb[atts].Text = value;
                            }
                        }
                        catch
                        {
                            // Boxes set before the failing attribute keep their new values; the
                            // rest keep the old ones.
                            MessageBox.Show("数据不完整，程序退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("所选的块非剖切符号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        #region 显示主窗口
                        Show();
                        #endregion
                    }
                }
                trans.Commit();
            }

            #region 显示主窗口
            Show();
            #endregion
        }


        #region 文本验证
        //无法检测粘贴事件
        private void tb_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler for the size boxes. It only blocks leaving a box whose text
            // does not parse and leaves the recomputation to TextChanged.
            TextBox tb = sender as TextBox;
            //验证输入是否数字----字符串长度为0--抛出异常
            try
            {
                Convert.ToDouble(tb.Text);
            }
            catch
            {
                Application.ShowAlertDialog("当前高度非数字，请输入完整。");
                tb.Focus();
            }
        }
        /// <summary>
        /// Adds room names by picking texts in the drawing. The picks are added to the names
        /// already in the box, and picking ends at Esc.
        /// </summary>
        private void pictureBoxSelect_Click(object sender, EventArgs e)
        {
            #region 隐藏主窗口
            Hide();
            #endregion

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                List<string> strs = new List<string>();
                if (rtbRoomName.Text != string.Empty)
                {
                    // Existing names are split the same way buttonRoomElvs_Click splits them, so
                    // the two stay consistent.
                    strs = rtbRoomName.Text.Trim(',').Split(',').ToList();
                }
                #region 1.选择要添加标高的房间
                PromptEntityOptions peo = new PromptEntityOptions("\n请选择一个房间名称：");
                peo.SetRejectMessage("只能选择单行字/n");
                peo.AddAllowedClass(typeof(DBText), true);
                PromptEntityResult per = ed.GetEntity(peo);
                #endregion

                while (per.Status == PromptStatus.OK)
                {
                    var text = per.ObjectId.GetObject(OpenMode.ForRead, false) as DBText;
                    // Duplicates are checked by exact text here, while buttonRoomElvs_Click later
                    // matches by substring.
                    if (strs.Contains(text.TextString))
                    {
                        peo = new PromptEntityOptions("\n已添加过" + text.TextString + "，请选择下一个：");
                    }
                    else
                    {
                        strs.Add(text.TextString);
                        peo = new PromptEntityOptions("\n已添加" + text.TextString + "，请选择下一个：");
                    }
                    peo.SetRejectMessage("只能选择单行字/n");
                    peo.AddAllowedClass(typeof(DBText), true);
                    per = ed.GetEntity(peo);
                }
                string names = string.Empty;
                if (strs.Count != 0)
                {
                    // Each name gets a trailing comma, e.g. "扩散室,厕所,"; readers trim it off before
                    // splitting. With no names the box is cleared.
                    strs.Distinct().ToList().ForEach(d => names += d + ",");
                }
                rtbRoomName.Text = names;

                trans.Commit();
            }

            #region 显示主窗口
            Show();
            #endregion
        }

        private void cbElvName_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Shows the chosen base elevation and the room elevation (base plus increment). For
            // example, a base of -4800 mm with increment 150 shows -4.800 and -4.650.
            var cb = sender as ComboBox;
            // dicCodeFlat maps code to display name, so the code is found by searching its values
            // for the combo text and then used as the keyHeight key.
            double value = keyHeight[DoorArgs.dicCodeFlat.Where(d => d.Value == cb.Text).FirstOrDefault().Key];
            textBoxElvBase.Text = (value / 1000).ToString("F3");
            textBoxElvRoom.Text = ((value + Convert.ToDouble(tbElvIncrement.Text)) / 1000).ToString("F3");
            labelCode.Text = DoorArgs.dicCodeFlat.Where(d => d.Value == cb.Text).FirstOrDefault().Key;
        }

        private void tbElvIncrement_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            //验证输入是否数字----字符串长度为0--抛出异常
            try
            {
                // An empty increment counts as 0, and the text is set to "0" so later Convert
                // calls succeed.
                tb.Text = tb.Text == string.Empty ? "0" : tb.Text;
                Convert.ToDouble(tb.Text);
            }
            catch
            {
                Application.ShowAlertDialog("当前高度非数字，请输入完整。");
                tb.Focus();
                return;
            }
            // Recomputes the room elevation with the new increment, using the same formula as
            // cbElvName_SelectedIndexChanged.
            double value = keyHeight[DoorArgs.dicCodeFlat.Where(d => d.Value == cbElvName.Text).FirstOrDefault().Key];
            textBoxElvRoom.Text = ((value + Convert.ToDouble(tbElvIncrement.Text)) / 1000).ToString("F3");
            labelElvIncrement.Text = tbElvIncrement.Text;
        }
        #endregion

        /// <summary>
        /// Writes the current sizes into the selected section blocks and recomputes the 标高 text of
        /// the selected elevation blocks from their stored base code and increment.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            #region 隐藏窗口
            Hide();
            #endregion

            if (!CheckSize())
            {
                Show();
                return;
            }

            Database db = Application.DocumentManager.MdiActiveDocument.Database;

            List<BlockReference> blks = new List<BlockReference>();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // The first transaction only collects the chosen blocks; all attribute writes
                // happen in the second one below.
                blks = LinqToCAD.GetSelectionOfBlockRefs(db, "\n选择剖切符号或标高:", new string[] { DoorArgs.blockSectionLine, DoorArgs.blockElv, DoorArgs.blockElv_LEFT, DoorArgs.blockElv_RIGHT });

                trans.Commit();
            }

            if (blks.Count() > 0)
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    var wrongCount = 0;
                    //1. 选择的剖切符号，更新<标高值>
                    if (blks.Count() != 0)
                    {
                        // Every section block gets all the attributes in Vertical_Size_Write, so
                        // one apply makes several sections identical.
                        var blksScope = blks.Where(d => d.GetBlockName() == DoorArgs.blockSectionLine).ToList();
                        if (blksScope.Count() > 0)
                        {
                            //覆土面标高~顶板面标高
                            Dictionary<string, string> updateRangeAtts = new Dictionary<string, string>();
                            foreach (var atts in DoorArgs.Vertical_Size_Write)
                            {
                                // Elevation keys are written through GetElvString from mm;
                                // thickness keys are written as plain mm numbers.
                                string value = atts.Length != 1 ? keyHeight[atts].ToString() : CommonTools.GetElvString(keyHeight[atts]);
                                updateRangeAtts.Add(atts, value);
                            }

                            foreach (var blk in blksScope)
                            {
                                // The same attribute dictionary is written to each block.
                                blk.ObjectId.UpdateAttributesInBlock(updateRangeAtts);
                            }
                        }

                        //2. 对所有标高块进行如下操作
                        /*①读取两个属性的值
                         * ②更新自己的属性之一
                         */

                        var blksElv = blks.Where(d => d.GetBlockName().StartsWith(DoorArgs.blockElv)).ToList();
                        if (blksElv.Count() > 0)
                        {
                            foreach (var blk in blksElv)
                            {
                                //A1.从字典中读取基础标高的数值
                                double elvScope = 0;
                                // The base code stored in the label is looked up live in
                                // keyHeight, so a label follows later changes of the chosen base
                                // level.
                                string elvKey = blk.ObjectId.GetAttributeInBlockReference("基础标高");
                                if (keyHeight.ContainsKey(elvKey))
                                {
                                    elvScope = keyHeight[blk.ObjectId.GetAttributeInBlockReference("基础标高")];
                                }
                                else
                                {
                                    // An unknown code is replaced by an error text, and that text
                                    // is not a key either, so the block is flagged again on every
                                    // apply until the attribute is corrected.
                                    blk.ObjectId.UpdateAttributesInBlock("基础标高", "基础标高出错！");
                                    wrongCount += 1;
                                    continue;
                                }

                                //A2，浮动数据
                                double elvAdd = 0;
                                try
                                {
                                    // 浮动值 is an offset in mm, as written by buttonRoomElvs_Click
                                    // or buttonCopyElv_Click.
                                    elvAdd = Convert.ToDouble(blk.ObjectId.GetAttributeInBlockReference("浮动值"));
                                }
                                catch
                                {
                                    blk.ObjectId.UpdateAttributesInBlock("浮动值", "浮动值出错！");
                                    wrongCount += 1;
                                    continue;
                                }

                                // The new text is base plus offset in mm. For example, -4800 + 150
                                // gives the string for -4650.
                                blk.ObjectId.UpdateAttributesInBlock("标高", CommonTools.GetElvString(elvScope + elvAdd));
                            }
                        }
                    }

                    trans.Commit();
                }
            }
        }


        //2.添加剖切号
        private void buttonOK_Click(object sender, EventArgs e)
        {
            #region 隐藏窗口
            // Places section symbols one after another. Each pass asks for a start point and a
            // corner, and the loop stops on Esc, on a right-click, or when a symbol could not be
            // placed.
            Hide();
            #endregion

            //1.标高值
            if (!CheckSize())
            {
                Show();
                return;
            }

            //2.文档
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            //3.剖切位置编号
            int sectionId = tbSectionId.Text == string.Empty ? 1 : Convert.ToInt32(tbSectionId.Text);


            // After the first pass, resultId carries the previous pass's result. A pass whose
            // download fails leaves it unchanged, so the loop continues only if an earlier symbol
            // was placed.
            ObjectId resultId = ObjectId.Null;
            do
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    #region 选择起始点
                    PromptPointOptions ppo = new PromptPointOptions("\n选择剖切线插入点:");
                    PromptPointResult ppr = ed.GetPoint(ppo);
                    #endregion
                    if (ppr.Status != PromptStatus.OK)
                    {
                        // Cancelling a prompt ends the loop; the number reached so far is still
                        // saved below.
                        break;
                    }

                    #region 选择空格点
                    PromptCornerOptions pco = new PromptCornerOptions("\n选择剖切线角点:", ppr.Value);
                    PromptPointResult pcr = ed.GetCorner(pco);
                    #endregion
                    if (pcr.Status != PromptStatus.OK)
                    {
                        break;
                    }

                    //下载模块
                    #region 下载
                    if (!CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer,
                        ServerArgs.doorTempFolder, DoorArgs.dicBlockFileNames[DoorArgs.blockSectionLine], true, false,
                        new string[] { DoorArgs.blockSectionLine }))
                    {
                        // Download failure only shows a message; the transaction still commits
                        // with nothing added.
                        MessageBox.Show("\n剖切号下载失败，请检查网络后重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Every keyHeight entry becomes an attribute value, including the derived
                        // ones: elevations formatted through GetElvString, other keys as mm.
                        Dictionary<string, string> atts = keyHeight.ToDictionary(d => d.Key, d => d.Key.Length == 1 ? CommonTools.GetElvString(d.Value) : d.Value.ToString());

                        // sectionId is passed by ref so a successful placement moves the number on
                        // for the next pass.
                        resultId = GetPt(db, ppr.Value, pcr.Value, atts, ref sectionId);
                        if (resultId == ObjectId.Null)
                        {
                            MessageBox.Show("\n添加不成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    #endregion

                    trans.Commit();
                }

            } while (resultId != ObjectId.Null);

            //保存剖切号
            Commands.WriteIniValue("剖立面", "剖切序号", sectionId.ToString());

        }
        /// <summary>
        /// 根据插入点和角点添加剖切符号
        /// </summary>
        /// <param name="db"></param>
        /// <param name="startPt"></param>
        /// <param name="cornerPt"></param>
        /// <param name="atts"></param>
        /// <param name="sectionId"></param>
        /// <returns></returns>
        private ObjectId GetPt(Database db, Point3d startPt, Point3d cornerPt, Dictionary<string, string> atts, ref int sectionId)
        {
            // Turns the two picked corners into a section symbol. The longer side of the box
            // becomes Length and the shorter one Width. The insertion corner and rotation depend
            // on the direction of the drag.
            Point3d point, startPoint, cornerPoint;
            //选择的是UCS坐标系，故需测点坐标转换到WCS
            startPoint = startPt.TransformBy(db.GetEditor().CurrentUserCoordinateSystem);
            cornerPoint = cornerPt.TransformBy(db.GetEditor().CurrentUserCoordinateSystem);
            //框的水平和竖直分量，分别文字沿X正负，Y正负移动的尺寸
            Vector3d horVector = CommonTools.ProjectionVector(cornerPoint - startPoint, db.GetEditor().CurrentUserCoordinateSystem.CoordinateSystem3d.Xaxis);
            // The drag diagonal is split into its parts along the UCS X and Y axes, after both
            // points are changed to WCS.
            Vector3d verVector = CommonTools.ProjectionVector(cornerPoint - startPoint, db.GetEditor().CurrentUserCoordinateSystem.CoordinateSystem3d.Yaxis);
            //如点选不合理，则退出
            if (horVector.Length < CommonArgs.deviation || verVector.Length < CommonArgs.deviation)
            {
                // A box that is flat in either direction gives no symbol; the caller reports
                // failure and its loop ends.
                return ObjectId.Null;
            }

            #region 生成点坐标
            // Worked with UCS equal to WCS and start at (0,0). A corner at (1000,300) has positive
            // product, so the insertion point is the start and the angle is 0. A corner at
            // (1000,−300) has negative product, so the insertion point is (1000,0) and the angle
            // is π. Equal lengths always insert at the start.
            if ((horVector.Length - verVector.Length) * (horVector.X * verVector.Y) >= 0)
            {
                point = startPoint;
            }
            else if (horVector.Length > verVector.Length)
            {
                point = startPoint + horVector;
            }
            else
            {
                point = startPoint + verVector;
            }
            #endregion

            #region 生成角度
            double angle;
            // A wider box gives angle 0 or π from the sign of the vertical part. A taller box
            // gives 3π/2 or π/2 from the sign of the horizontal part.
            if (horVector.Length >= verVector.Length)
            {
                angle = verVector.Y > 0 ? 0 : Math.PI;
            }
            else
            {
                angle = horVector.X > 0 ? Math.PI * 3 / 2 : Math.PI / 2;
            }
            #endregion


            #region 添加剖切符号
            double ucsAngle = UCSTools.GetUcsAngle(db);
            // The UCS angle is added so the symbol turns with the current UCS.
            ObjectId btrId = DotNetARX.BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, DoorArgs.blockSectionLine, CommonArgs.layerLabel),
                DoorArgs.blockSectionLine, point, new Scale3d(1), angle + ucsAngle, atts);
            if (btrId != ObjectId.Null)
            {
                //更新动态块<类型> <长>
                btrId.SetDynBlockValue("类型", cbSectionStyle.Text);
                // For the (1000,300) box: Length 1000, Length_M 500, Width 300, Width_M 150.
                btrId.SetDynBlockValue("Length", Math.Max(horVector.Length, verVector.Length));
                btrId.SetDynBlockValue("Length_M", Math.Max(horVector.Length, verVector.Length) / 2);
                btrId.SetDynBlockValue("Width", Math.Min(horVector.Length, verVector.Length));
                btrId.SetDynBlockValue("Width_M", Math.Min(horVector.Length, verVector.Length) / 2);

                //更新块的显示方向
                btrId.SetAttributeAngle(ucsAngle, new string[3] { DoorArgs.Att_S1, DoorArgs.Att_S2, DoorArgs.Att_S3 });

                //更新序号
                btrId.UpdateAttributesInBlock(DoorArgs.Att_S1, sectionId.ToString());
                btrId.UpdateAttributesInBlock(DoorArgs.Att_S2, sectionId.ToString());
                btrId.UpdateAttributesInBlock(DoorArgs.Att_S3, sectionId.ToString());

                //ID+1
                sectionId++;
            }
            else
            {
                MessageBox.Show("\n添加剖切符号失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion

            // ObjectId.Null here stops the add loop in buttonOK_Click.
            return btrId;
        }
        /// <summary>
        /// Rejects a negative cover thickness and a storey height under 2000 mm, the same limits
        /// tbSoil_TextChanged marks in red. On success it saves every input, so the next Load
        /// restores them.
        /// </summary>
        private bool CheckSize()
        {
            if (keyHeight[DoorArgs.Thick_Soil] < 0)
            {
                MessageBox.Show("\n覆土厚度 < 0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (keyHeight[DoorArgs.Thick_Height] < 2000)
            {
                MessageBox.Show("\n建筑层高小于2000mm < 0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Saves the raw textbox texts, not keyHeight, so the INI holds what the user typed.
            Commands.WriteIniValue("剖立面", "覆土面标高", tbSoil.Text);
            Commands.WriteIniValue("剖立面", "顶板面标高", tbTop.Text);
            Commands.WriteIniValue("剖立面", "底板面标高", tbBottom.Text);
            Commands.WriteIniValue("剖立面", "顶板厚", tbThickTop.Text);
            Commands.WriteIniValue("剖立面", "面层厚", tbThickSurface.Text);
            Commands.WriteIniValue("剖立面", "底板厚", tbThickBottom.Text);

            Commands.WriteIniValue("剖立面", "剖切序号", tbSectionId.Text);

            Commands.WriteIniValue("剖立面", "房间名称", rtbRoomName.Text);

            Commands.WriteIniValue("剖立面", "浮动值", tbElvIncrement.Text);
            Commands.WriteIniValue("剖立面", "基础标高", cbElvName.Text);

            return true;
        }


        /// <summary>
        /// Elevation boxes accept digits, backspace (char 8), '-' and '.'.
        /// </summary>
        private void Tb_ForElevation(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '-' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            //不允许在二次输入负号
            if (e.KeyChar == '-' && (sender as TextBox).SelectionStart > 0)
            {
                // A minus is only accepted with the caret at the start, so "-5.000" can be typed
                // but "5-" cannot.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Thickness and id boxes accept digits and backspace only, so by typing alone they hold
        /// non-negative whole numbers.
        /// </summary>
        private void tb_AllowNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Parses every input box into keyHeight in mm, then computes cover thickness, floor
        /// elevation and storey height, and writes them to the read-only boxes.
        /// </summary>
        private void GetFlatHeight()
        {
            foreach (var key in DoorArgs.Vertical_Size_Write)
            {
                var tb = keyTb[key];
                /*①keytb.value-->判断是数字-->keyHeight[key]*/
                //一般情况下
                try
                {
                    // For a one-letter key, "-1.000" becomes −1000; for a thickness key, "300"
                    // stays 300.
                    double value = key.Length == 1 ? Convert.ToDouble(tb.Text) * 1000 : Convert.ToDouble(tb.Text);
                    SetValue(key, value);
                }
                //异常情况下
                catch
                {
                    // On the first box that does not parse, the rest is skipped; the derived
                    // values keep their last computed values.
                    tb.Focus();
                    MessageBox.Show(DoorArgs.dicCodeFlat[tb.Tag.ToString()] + "非数字，请重新填写", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //提前截断计算①
                    return;
                }
            }
            /*②控件value计算-控件sizeKey修改*/
            //2A.计算
            double thickSoil = keyHeight[DoorArgs.Soil] - keyHeight[DoorArgs.Top];
            // With Soil 0, Top −1000, Bottom −5000 and Thick_Surface 200: Thick_Soil = 1000,
            // Surface = −4800, Thick_Height = −1000 + 5000 − 200 = 3800.
            SetValue(DoorArgs.Thick_Soil, thickSoil);

            double flatSurface = keyHeight[DoorArgs.Bottom] + keyHeight[DoorArgs.Thick_Surface];
            SetValue(DoorArgs.Surface, flatSurface);

            double thickHeight = keyHeight[DoorArgs.Top] - keyHeight[DoorArgs.Bottom] - keyHeight[DoorArgs.Thick_Surface];
            SetValue(DoorArgs.Thick_Height, thickHeight);

            //2B.回写只读控件
            foreach (var key in DoorArgs.Vertical_Size_Read)
            {
                // Elevations are written back in metres with three decimals, and thicknesses as
                // mm.
                keyTb[key].Text = key.Length == 1 ? (keyHeight[key] / 1000).ToString("F3") : keyHeight[key].ToString();
            }
        }

        /// <summary>
        /// Adds the key on the first call and overwrites it after that, so GetFlatHeight can run
        /// any number of times.
        /// </summary>
        private void SetValue(string sizeKey, double sizeValue)
        {
            if (keyHeight.ContainsKey(sizeKey))
            {
                keyHeight[sizeKey] = sizeValue;
            }
            else
            {
                keyHeight.Add(sizeKey, sizeValue);
            }
        }

        /// <summary>
        /// Keeps the right edge of the auto-sized preview labels fixed as their text grows. For
        /// example, labelElvValue growing from 50 to 70 wide moves from x 192 to 172, so the right
        /// edge stays at 242. Only these three labels are wired to this handler.
        /// </summary>
        private void label_SizeChanged(object sender, EventArgs e)
        {
            var lb = sender as Label;
            var x = this.Location.X;
            switch (lb.Name)
            {
                case "labelElvValue":
                    x = 192 + (50 - lb.Size.Width);
                    break;

                case "labelElvIncrement":
                    x = 206 + (35 - lb.Size.Width);
                    break;

                case "labelSectionId2":
                    x = 310 + (24 - lb.Size.Width);
                    break;
            }
            lb.Location = new Point(x, lb.Location.Y);
        }

        /// <summary>
        /// Mirrors the room elevation onto the preview picture.
        /// </summary>
        private void textBoxElvRoom_TextChanged(object sender, EventArgs e)
        {
            labelElvValue.Text = (sender as TextBox).Text;
        }

        /// <summary>
        /// Mirrors the increment onto the preview picture as it is typed.
        /// </summary>
        private void tbElvIncrement_TextChanged(object sender, EventArgs e)
        {
            labelElvIncrement.Text = (sender as TextBox).Text;
        }

        /// <summary>
        /// Shared TextChanged handler for the editable size boxes. It recomputes everything on each
        /// keystroke and marks in red the derived boxes that CheckSize would reject.
        /// </summary>
        private void tbSoil_TextChanged(object sender, EventArgs e)
        {
            GetFlatHeight();
            if (keyHeight[DoorArgs.Thick_Soil] < 0)
            {
                textBoxThickSoil.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                textBoxThickSoil.BackColor = System.Drawing.SystemColors.Control;
            }

            if (keyHeight[DoorArgs.Thick_Height] < 2000)
            {
                textBoxStoreyHeight.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                textBoxStoreyHeight.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        //重新选择块插入点，并重生标高
        private void buttonCopyElv_Click(object sender, EventArgs e)
        {
            #region 隐藏窗口
            // Copies a left or right elevation label to newly picked heights in the same column.
            // The new text is the source elevation plus the vertical distance moved.
            Hide();
            #endregion

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            BlockReference blkTemp = null;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                #region 2.选择起始标高块
                PromptEntityOptions peo = new PromptEntityOptions("\n请选择起始标高块（同一剖面）:");
                peo.SetRejectMessage("只能选择块/n");
                peo.AddAllowedClass(typeof(BlockReference), true);
                PromptEntityResult per = ed.GetEntity(peo);
                #endregion

                if (per.Status == PromptStatus.OK)
                {
                    blkTemp = per.ObjectId.GetObject(OpenMode.ForRead) as BlockReference;
                    //3.判断是否标高块
                    if (blkTemp.GetBlockName() != DoorArgs.blockElv_LEFT && blkTemp.GetBlockName() != DoorArgs.blockElv_RIGHT)
                    {
                        // Any other block ends the command without changing anything.
                        return;
                    }
                }
                trans.Commit();
            }

            if (blkTemp != null)
            {
                // "%%p" (±) is removed before the numeric check so labels such as ±0.000 are
                // accepted.
                string blkTempStr = blkTemp.ObjectId.GetAttributeInBlockReference("标高").Replace("%%p", "");
                //标准化为数字
                if (!Tools.IsNumeric(blkTempStr))
                {
                    ed.WriteMessage("\n所选标高内容非数字。");
                    return;
                }

                //从标高块的标高文本取数值，并数字化为double
                double elv = CommonTools.GetElvValue(blkTempStr);

                PromptPointOptions ppo = new PromptPointOptions("\n请选择新标高的插入点：");
                PromptPointResult ppr = ed.GetPoint(ppo);
                // Each picked point makes one copy; Esc ends the loop.
                while (ppr.Status == PromptStatus.OK)
                {
                    // Only the Y of the pick is used; X and Z come from the source block, so every
                    // copy stays in the same column.
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        //以起始标高的x值，绘制新点
                        Dictionary<ObjectId, ObjectId> ids = EntTools.Copy(db, blkTemp.Position, new Point3d(blkTemp.Position.X, ppr.Value.Y, 0), new ObjectId[] { blkTemp.ObjectId });

                        if (ids.Count() != 0)
                        {
                            // For a source at Y 1000 and a pick at Y 1600, inv is 600: the new
                            // label shows the source value plus 600, and its 浮动值 becomes "600".
                            ObjectId resId = ids.FirstOrDefault().Value;
                            if (resId != ObjectId.Null)
                            {
                                //基础偏移值
                                double inv = ppr.Value.Y - blkTemp.Position.Y;
                                //new标高附加偏移值
                                double newElv = elv + inv;

                                // The source's base code is copied, so buttonApply_Click later
                                // recomputes the copy as that base plus the stored offset.
                                resId.UpdateAttributesInBlock("标高", CommonTools.GetElvString(newElv));
                                resId.UpdateAttributesInBlock("基础标高", blkTemp.ObjectId.GetAttributeInBlockReference("基础标高"));
                                resId.UpdateAttributesInBlock("浮动值", inv.ToString("F0"));

                            }

                        }
                        else
                        {
                            // If the copy produces nothing, the loop stops without committing.
                            break;
                        }

                        trans.Commit();
                    }
                    //再找下一个标高值-----
                    //标高-空格点的选择
                    ppo = new PromptPointOptions("\n请选择新标高的插入点：");
                    ppr = ed.GetPoint(ppo);
                }
            }
        }
    }
}
