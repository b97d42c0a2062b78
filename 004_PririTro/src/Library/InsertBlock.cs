/*
 * Runs in one of two modes that share the preview picture and the insert button. The first
 * constructor takes a block already in the drawing: on insert it creates each given layer with its
 * colour, then drags the block in on the first of those layers, or on layer 0. The second takes a
 * room and a style. On load it builds the room's parameter panel. On insert it finds the template
 * that matches the room, style and parameters and downloads it. It then either inserts the
 * template or, when NeedDelete is set, replaces the previously selected block named BlockName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using DotNetARX;
using PririTro.Library.V2.UIEngine;
using PririTro.Library.V2.UserControls;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace PririTro.Library
{
    /// <summary>
    /// 插入方案块：显示预览图，按块在原图中用到的图层和颜色建好图层，再拖动插入已导入的块。
    /// 插入功能房（V2）：显示所选样式和该房间的参数面板，按参数找到房间模板，下载后插入；修改时替换原块参照。
    /// </summary>
    public class InsertBlock : Form
    {
        /// <summary>
        /// Layer name to colour, used only in block mode; the layer that comes first in enumeration
        /// receives the block.
        /// </summary>
        private readonly Dictionary<string, Color> layerNameColor;
        /// <summary>
        /// room and style are set only by the room constructor and are null in block mode.
        /// </summary>
        private readonly RoomV2 room;
        private readonly RoomStyle style;
        /// <summary>
        /// Built on Load; it stays null for rooms without a parameter panel, which then send an
        /// empty parameter list.
        /// </summary>
        private ucBase panel;
        private readonly PictureBox pbPreview = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Button btInsert = new Button { Dock = DockStyle.Bottom, Height = 30, Text = "插  入" };

        /// <summary>
        /// 是否删除原块参照（修改时）。
        /// </summary>
        public bool NeedDelete { get; set; }

        /// <summary>
        /// 要插入的块名。
        /// </summary>
        public string BlockName { get; set; }

        public InsertBlock(string title, string blockName, string previewPng, Dictionary<string, Color> layerNameColor, bool needDelete)
        {
            this.Text = title;
            this.BlockName = blockName;
            this.NeedDelete = needDelete;
            // Null becomes an empty map, so no layers are created and the block goes on layer 0.
            this.layerNameColor = layerNameColor ?? new Dictionary<string, Color>();
            this.ClientSize = new Size(400, 330);
            this.StartPosition = FormStartPosition.CenterScreen;
            if (File.Exists(previewPng))
            {
                // 复制一份，预览文件不被占用
                using (Image image = Image.FromFile(previewPng))
                {
                    pbPreview.Image = new Bitmap(image);
                }
            }
            btInsert.Click += BtInsert_Click;
            this.Controls.Add(pbPreview);
            this.Controls.Add(btInsert);
        }

        public InsertBlock(RoomV2 room, RoomStyle style)
        {
            this.room = room;
            this.style = style;
            this.Text = room.Name + "(" + room.Code + ")-样式" + style.Name;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            if (File.Exists(style.TmpFileName))
            {
                using (Image image = Image.FromFile(style.TmpFileName))
                {
                    pbPreview.Image = new Bitmap(image);
                }
            }
            btInsert.Click += BtInsertRoom_Click;
            this.Load += InsertRoom_Load;
            this.Controls.Add(pbPreview);
            this.Controls.Add(btInsert);
        }

        /// <summary>
        /// NeedDelete、BlockName 在构造之后才赋值，参数面板在显示时建立。
        /// </summary>
        private void InsertRoom_Load(object sender, EventArgs e)
        {
            panel = ParamsPanels.Create(room, style, BlockName);
            // The panel sits left of a 200-pixel preview: a 632 by 224 panel gives a client area
            // of 832 by 224, plus the 30-pixel button.
            int width = 200, height = 200;
            if (panel != null)
            {
                panel.Dock = DockStyle.Left;
                this.Controls.Add(panel);
                width += panel.Width;
                height = Math.Max(height, panel.Height);
            }
            this.ClientSize = new Size(width, height + btInsert.Height);
        }

        private void BtInsertRoom_Click(object sender, EventArgs e)
        {
            // Parameters are read at click time, so they reflect the user's latest choices in the
            // panel.
            List<string> roomParams = panel == null ? new List<string>() : panel.GetParams();
            RoomFile roomFile = ServerArgs.RoomFileManager.FindRoomFile(room.Id, style.Id, roomParams);
            // With no matching template the form stays open so the user can change the parameters.
            if (roomFile == null)
            {
                MessageBox.Show("房间库中没有与所选样式、参数对应的模板。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string file = Path.Combine(ServerArgs.libraryTempFolder, roomFile.Block_Name + ".dwg");
            if (!ServerArgs.RoomFileManager.DownloadDwgFile(roomFile, file))
            {
                MessageBox.Show(roomFile.Block_Name + "模板下载失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Hidden only after the file is ready, so the failures above keep the form visible.
            Hide();

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            ObjectId id;
            // 样式窗口是非模态的，这里自己锁定文档
            using (doc.LockDocument())
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // When no previous block is found, the code falls back to a plain insert, even in
                // replace mode.
                BlockReference old = NeedDelete ? PreviousReference(doc, trans, BlockName) : null;
                id = old != null ? Replace(old, file, roomFile.Block_Name)
                    : db.ImportAndAddGatewayV2(file, roomFile.Block_Name, new Scale3d(1), 0);
                trans.Commit();
            }
            // A Null id from a failed import is reported as Cancel.
            this.DialogResult = id.IsNull ? DialogResult.Cancel : DialogResult.OK;
        }

        /// <summary>
        /// 上一次选择（ParamsSelection 所双击的块）中名为 blockName 的块参照，没有时为 null。
        /// </summary>
        internal static BlockReference PreviousReference(Document doc, Transaction trans, string blockName)
        {
            // Takes the last selection set; objects that are not block references or carry another
            // name are ignored, and the first match wins.
            PromptSelectionResult psr = doc.Editor.SelectPrevious();
            if (psr.Status != PromptStatus.OK)
            {
                return null;
            }
            return psr.Value.GetObjectIds().Select(i => trans.GetObject(i, OpenMode.ForRead) as BlockReference)
                .FirstOrDefault(br => br != null && br.GetBlockName() == blockName);
        }

        /// <summary>
        /// 从下载的图纸导入 blockName，在原块参照的位置、比例、角度插入，再删除原块参照。
        /// </summary>
        internal static ObjectId Replace(BlockReference old, string file, string blockName)
        {
            // The import runs before the erase, so a failed import leaves the old block untouched.
            // UpgradeOpen needs old to be open for read in the caller's transaction.
            ObjectId id = old.Database.ImportAndAddGatewayV2(file, blockName, old.ScaleFactors, old.Rotation, old.Position);
            if (!id.IsNull)
            {
                old.UpgradeOpen();
                old.Erase();
            }
            return id;
        }

        private void BtInsert_Click(object sender, EventArgs e)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            Hide();
            foreach (KeyValuePair<string, Color> lc in layerNameColor)
            {
                // The colour is set only when AddLayer returns a non-Null id.
                if (!db.AddLayer(lc.Key, "").IsNull)
                {
                    db.SetLayerColor(lc.Key, lc.Value);
                }
            }
            string layer = layerNameColor.Count > 0 ? layerNameColor.First().Key : "0";
            // Drags the block in at unit scale and zero rotation with no attribute values; a Null
            // id is reported as Cancel.
            ObjectId id = db.CurrentSpaceId.JigBlockReference(layer, BlockName, new Scale3d(1), 0, new Dictionary<string, string>(), 256, null);
            this.DialogResult = id.IsNull ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
