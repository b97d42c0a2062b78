/*
 * Provides a reusable window for changing the style of a solution block; closing it only hides it.
 * Setting BlockName refills the list with the non-deleted styles of the entity named by the block
 * name's first segment, each with a thumbnail cached in the library temp folder. The style
 * matching the second segment is preselected. Replace swaps the second segment for the chosen
 * style's code and downloads that entity block. It then replaces the matching block from the
 * previous selection, keeping its position, scale and rotation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Library.V2
{
    /// <summary>
    /// 方案（图元）块的样式选择窗口，与 OperationSelector 一样反复使用同一实例：
    /// 列出块名第一段所指图元的样式，换成所选样式的同名图元并替换此块。
    /// </summary>
    public class EntityOperationSelector : Form
    {
        private readonly Label lbBlockName = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// Image 0 is the default drawing icon; styles without a thumbnail point to it.
        /// </summary>
        private readonly ImageList largeImages = new ImageList { ImageSize = new Size(RoomStyleSelector.IMAGE_SIZE, RoomStyleSelector.IMAGE_SIZE), ColorDepth = ColorDepth.Depth32Bit };
        private readonly ListView lvStyles = new ListView { Name = "lvStyles", Dock = DockStyle.Fill, MultiSelect = false, HideSelection = false };
        private readonly Button btReplace = new Button { Name = "btReplace", Dock = DockStyle.Bottom, Height = 30, Text = "替换为所选样式" };

        public EntityOperationSelector()
        {
            this.ClientSize = new Size(631, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            lvStyles.LargeImageList = largeImages;
            lvStyles.MouseDoubleClick += (s, e) => Replace();
            btReplace.Click += (s, e) => Replace();
            this.Controls.Add(lvStyles);
            this.Controls.Add(btReplace);
            this.Controls.Add(lbBlockName);
        }

        /// <summary>
        /// 所选块的块名；赋值时列出其图元的样式，选中块名第二段的样式。
        /// </summary>
        public string BlockName
        {
            get => lbBlockName.Text;
            set
            {
                lbBlockName.Text = value;
                // Every assignment refills the list, even when the name is unchanged.
                InitStyles();
            }
        }

        private void InitStyles()
        {
            lvStyles.Items.Clear();
            // Images are cleared together with the items so the indexes stay in step; index 0 is
            // added back right after.
            largeImages.Images.Clear();
            largeImages.Images.Add(Properties.Resources.default_dwg);
            string[] parts = BlockName.Split('_');
            // The name is split on underscores: for XYZ_B_S, part 0 is XYZ and part 1 is B.
            Authen.RESTAPI.Entity entity = CacheManager.Instance.GetEntities(parts[0]);
            var styles = entity == null ? null : CacheManager.Instance.GetEntityStyleByEntityId(entity.Id);
            if (styles == null)
            {
                return;
            }
            foreach (EntityStyle style in styles.Where(s => !s.Is_deleted).OrderBy(s => s.Code))
            {
                string picture = Path.Combine(ServerArgs.libraryTempFolder, entity.Code + "_" + style.Code + ".png");
                int image = 0;
                // An existing png is reused without a download; if the download fails, the item
                // keeps image 0.
                if (File.Exists(picture) || ServerArgs.EntityManager.DownloadEntityStyleThumbnail(style, picture))
                {
                    using (Image img = Image.FromFile(picture))
                    {
                        // Copied into a new bitmap so the file is released when the loaded image
                        // is disposed.
                        largeImages.Images.Add(new Bitmap(img));
                    }
                    image = largeImages.Images.Count - 1;
                }
                ListViewItem lvi = lvStyles.Items.Add(new ListViewItem(style.Name, image) { Tag = style });
                // Needs at least three segments: for X_B_S, style code B is selected, ignoring
                // case; a two-segment name preselects nothing.
                lvi.Selected = parts.Length > 2 && parts[1].ToUpper() == style.Code.ToUpper();
            }
        }

        private void Replace()
        {
            if (lvStyles.SelectedItems.Count == 0)
            {
                return;
            }
            EntityStyle style = (EntityStyle)lvStyles.SelectedItems[0].Tag;
            string[] parts = BlockName.Split('_');
            // The block name must have at least two segments here.
            parts[1] = style.Code;
            // For example, X_A_S with style code B gives X_B_S.
            string name = string.Join("_", parts);
            EntityObject entityObject = ServerArgs.EntityManager.FindByName(name);
            if (entityObject == null)
            {
                MessageBox.Show("图元库中没有" + name + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string file = Path.Combine(ServerArgs.libraryTempFolder, name + ".dwg");
            if (!ServerArgs.EntityManager.DownloadDwgFile(entityObject, file))
            {
                MessageBox.Show(name + "下载失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Hide();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (Transaction trans = doc.Database.TransactionManager.StartTransaction())
            {
                // Only a block from the previous selection with exactly the old name is replaced;
                // if there is none, nothing is inserted.
                BlockReference old = InsertBlock.PreviousReference(doc, trans, BlockName);
                if (old != null)
                {
                    InsertBlock.Replace(old, file, name);
                }
                trans.Commit();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A close by the user only hides the window so the same instance can be shown again;
            // closes for other reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
