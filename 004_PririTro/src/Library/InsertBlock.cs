using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace PririTro.Library
{
    /// <summary>
    /// 插入方案块：显示预览图，按块在原图中用到的图层和颜色建好图层，再拖动插入已导入的块。
    /// </summary>
    public class InsertBlock : Form
    {
        private readonly Dictionary<string, Color> layerNameColor;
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

        private void BtInsert_Click(object sender, EventArgs e)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            Hide();
            foreach (KeyValuePair<string, Color> lc in layerNameColor)
            {
                if (!db.AddLayer(lc.Key, "").IsNull)
                {
                    db.SetLayerColor(lc.Key, lc.Value);
                }
            }
            string layer = layerNameColor.Count > 0 ? layerNameColor.First().Key : "0";
            ObjectId id = db.CurrentSpaceId.JigBlockReference(layer, BlockName, new Scale3d(1), 0, new Dictionary<string, string>(), 256, null);
            this.DialogResult = id.IsNull ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
