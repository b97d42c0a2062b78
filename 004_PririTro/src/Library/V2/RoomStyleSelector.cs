/*
 * A reusable picker that shows the available style thumbnails for one room and opens InsertBlock
 * when the user double-clicks a style. Assigning Room rebuilds the list: it loads the room's
 * styles from CacheManager and gets each thumbnail from a local ini-backed file cache, or
 * downloads it from the server. It then preselects either the style named in BlockName or the
 * room's default style. Closing the form only hides it, so the same instance and its loaded images
 * stay alive between uses.
 */
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using Windows = System.Windows;

namespace PririTro.Library.V2
{
    public partial class RoomStyleSelector : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private Authen.RESTAPI.RoomV2 _room;

        public Authen.RESTAPI.RoomV2 Room
        {
            // Setting a room with the same Id as the current one does nothing. This avoids
            // clearing and re-reading every thumbnail when the same room is shown again.
            get => _room;
            set
            {
                if (_room == null || _room.Id != value.Id)
                {
                    _room = value;
                    InitSytleImages();
                }
            }
        }

        /// <summary>
        /// Applied both to the ImageList size in the constructor and to the icon spacing passed to
        /// ResizeListView.
        /// </summary>
        public const int IMAGE_SIZE = 140;
        //这两句为ListView设置所用常量
        //定义了操作tageView的消息
        private const int LVM_FIRST = 0x1000;
        /// <summary>
        /// The spacing message takes the horizontal and vertical spacing packed into one lParam, x
        /// in the high word and y in the low word.
        /// </summary>
        private const int LVM_SETICONSPACING = LVM_FIRST + 53;     // wParam, 0, lParam = MAKELPARAM(x,y), returns true/false

        //定义了为item设置text的消息
        private const int LVM_SETITEMTEXTA = LVM_FIRST + 46;       // wParam = int (item index), lParam = LV_ITEM far *

        /// <summary>
        /// Shared by every instance: maps a room-code and style-name key to a downloaded thumbnail
        /// path under the "Picture" section.
        /// </summary>
        public static string iniFile = Path.Combine(ServerArgs.libraryTempFolder, "libv2.ini");


        /// <summary>
        /// 是否要删除原功能房
        /// </summary>
        public bool NeedDelete { get; set; }

        /// <summary>
        /// 当前插入块的名称（用于修改）
        /// </summary>
        public string BlockName { get; set; }


        //定义默认功能房样式
        private Dictionary<string, string> _roomDefaultStyle = new Dictionary<string, string>();

        public RoomStyleSelector()
        {
            InitializeComponent();
            
            //显示的图片
            largeImages.ImageSize = new Size(IMAGE_SIZE, IMAGE_SIZE);
            // Must run before any Room assignment, because InitSytleImages reads the map to
            // preselect a default style.
            InitRoomDefaultStyle();
        }

        /// <summary>
        /// 功能房默认样式
        /// </summary>
        private void InitRoomDefaultStyle()
        {
            // Maps a room code (matched in upper case) to the style code selected by default when
            // no BlockName is given; room codes not listed here get no preselection.
            _roomDefaultStyle.Add("RAD6", "A1");
            _roomDefaultStyle.Add("RBD6", "A1");
            _roomDefaultStyle.Add("RCD6", "A1");
            _roomDefaultStyle.Add("RDD6", "A1");
            _roomDefaultStyle.Add("RED6", "A1");
            _roomDefaultStyle.Add("RFD6", "B1");
            _roomDefaultStyle.Add("RGD6", "A1");
            _roomDefaultStyle.Add("RHD6", "A1");
            _roomDefaultStyle.Add("RID6", "B1");
            _roomDefaultStyle.Add("RJD6", "A1");
            _roomDefaultStyle.Add("RKD6", "C1");
            _roomDefaultStyle.Add("RLD6", "A1");
            _roomDefaultStyle.Add("RMD6", "A1");
            _roomDefaultStyle.Add("RND6", "A1");
            _roomDefaultStyle.Add("RSD6", "A1");

        }

        private void RoomStyleSelector_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// 初始化缩略图
        /// </summary>
        private void InitialImageList()
        {
            largeImages.Images.Clear();
            largeImages.Images.Add(Properties.Resources.default_dwg);
        }

        /// <summary>
        /// 初始化样式图片
        /// </summary>
        private void InitSytleImages()
        {

            lvDwg.Items.Clear();
            //使用 BeginUpdate 和 EndUpdate 方法来优化性能，避免闪烁
            lvDwg.BeginUpdate();
            Cursor = Cursors.WaitCursor;
            try
            {
                // Index 0 always holds the default placeholder image. Each style's thumbnail is
                // appended after it.
                InitialImageList();

                var _roomStyles = CacheManager.Instance.GetRoomStyleByRoomId(_room.Id);
                if (_roomStyles != null)
                {
                    // Deleted styles are dropped and the rest are ordered by Code, which sets the
                    // order of the items in the list view.
                    _roomStyles = _roomStyles.Where(l => !l.Is_deleted).OrderBy(o => o.Code).ToList();
                    foreach (var style in _roomStyles)
                    {
                        ListViewItem lvi = lvDwg.Items.Add(new ListViewItem());
                        lvi.Tag = style;

                        UpdateImageList(style);

                        // Points to the image just appended by UpdateImageList. If no thumbnail
                        // was added, it points to the previous image instead, which for the first
                        // style is the placeholder at index 0.
                        lvi.ImageIndex = largeImages.Images.Count - 1;
                        if (!string.IsNullOrEmpty(BlockName))
                        {
                            // In modify mode the style code is the second underscore-separated
                            // part of the block name. For example, "X_B1_Y" splits into three
                            // parts, so style "B1" is selected, compared case-insensitively.
                            string[] ss = BlockName.Split("_".ToCharArray());
                            if (ss.Length > 2 && ss[1].ToUpper() == style.Code.ToUpper())
                            {
                                lvi.Selected = true;
                            }
                        }
                        else if (_roomDefaultStyle.ContainsKey(_room.Code.ToUpper()) && _roomDefaultStyle[_room.Code.ToUpper()].ToUpper() == style.Code.ToUpper())
                        {
                            lvi.Selected = true;
                        }
                    }

                    // 140 packs to 140 * 65536 + 140 = 9175180, giving 140-pixel spacing both
                    // ways.
                    ResizeListView(IMAGE_SIZE, IMAGE_SIZE);
                }
            }
            finally
            {
                lvDwg.EndUpdate();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 调整ListView各listitem的显示尺寸
        /// </summary>
        void ResizeListView(int x, int y)
        {
            SendMessage(lvDwg.Handle, LVM_SETICONSPACING, 0, x * 65536 + y);
            lvDwg.Refresh();
        }

        private void UpdateImageList(RoomStyle roomStyle)
        {
            // Creates an empty ini file on first use so that IniClass has a file to read and
            // write.
            if (!File.Exists(iniFile))
            {
                File.Create(iniFile).Dispose();
            }
            IniClass iniClass = new IniClass(iniFile);

            //缓存的key值
            var key = $"{Room.Code}_{roomStyle.Name}";

            //从缓存读取地址
            var fileName = iniClass.Read("Picture", key);

            // A missing entry or a cached path whose file was deleted both lead to a fresh
            // download into the library temp folder.
            if (!System.IO.File.Exists(fileName))
            {
                //不存在则需要下载
                var tmp = System.IO.Path.Combine(ServerArgs.libraryTempFolder, System.IO.Path.GetFileName(System.IO.Path.GetTempFileName()));

                if (ServerArgs.RoomStyleManager.DownloadThumbnail(roomStyle, tmp))
                {
                    //下载成功，写入缓存INI
                    iniClass.Write("Picture", key, tmp);
                    fileName = tmp;
                }
            }

            if (System.IO.File.Exists(fileName))
            {
                // The resolved path is stored on the style so later code can reuse the local
                // thumbnail.
                roomStyle.TmpFileName = fileName;
                largeImages.Images.Add(key, Image.FromFile(fileName));
            }
        }

        private void RoomStyleSelector_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void RoomStyleSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its loaded ImageList for reuse; the window
            // is only hidden.
            Hide();
            e.Cancel = true;
        }

        private void lvDwg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvDwg.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem Selecteditem = lvDwg.SelectedItems[0];

            // The picker is hidden before the modal InsertBlock dialog opens. The room, the chosen
            // style, NeedDelete and BlockName are passed on to InsertBlock.
            Hide();

            Cursor = Cursors.WaitCursor;
            try
            {
                ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(new InsertBlock(Room, Selecteditem.Tag as RoomStyle) { NeedDelete = this.NeedDelete, BlockName = this.BlockName });
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
