/*
 * Shows, after login, a dialog listing the non-deleted rooms from the cached room library, sorted
 * by code. Picking a room by double-click or with the button hides this form and opens the style
 * selector modally for that room with NeedDelete off, so the chosen block is added rather than
 * replacing one. When the style selector returns, this form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Authen.RESTAPI;
using Authen.V2;
using PririTro.Library.V2;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Library
{
    /// <summary>
    /// 添加功能房：从房间库中选一个功能房，再选样式、参数，插入它的快排块。
    /// </summary>
    public class AddRoom : Form
    {
        private readonly ListView lvRooms = new ListView { Name = "lvRooms", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly Button btOK = new Button { Name = "btOK", Dock = DockStyle.Bottom, Height = 30, Text = "选择样式" };

        public AddRoom()
        {
            this.Text = "添加功能房";
            this.ClientSize = new System.Drawing.Size(300, 360);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            lvRooms.Columns.Add("代号", 80);
            lvRooms.Columns.Add("名称", 180);
            // Double-click reuses the button handler, which does nothing while no row is selected.
            lvRooms.MouseDoubleClick += (s, e) => BtOK_Click(s, e);
            btOK.Click += BtOK_Click;
            this.Load += AddRoom_Load;
            this.Controls.Add(lvRooms);
            this.Controls.Add(btOK);
        }

        private void AddRoom_Load(object sender, EventArgs e)
        {
            // A failed login closes the form before any list is filled.
            if (!Commands.LogIn())
            {
                Close();
                return;
            }
            var rooms = CacheManager.Instance.GetAllRoomsV2();
            // A null room list leaves the list empty, but the form stays open.
            if (rooms == null)
            {
                return;
            }
            foreach (RoomV2 room in rooms.Where(r => !r.Is_deleted).OrderBy(r => r.Code))
            {
                // The room object is kept in Tag so the click handler can read it back without
                // another lookup.
                lvRooms.Items.Add(new ListViewItem(new[] { room.Code, room.Name }) { Tag = room });
            }
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            if (lvRooms.SelectedItems.Count == 0)
            {
                return;
            }
            RoomV2 room = (RoomV2)lvRooms.SelectedItems[0].Tag;
            Hide();
            // 样式窗口双击样式后打开插入窗口（参数面板），插入后关闭
            using (RoomStyleSelector styleSelector = new RoomStyleSelector { NeedDelete = false })
            {
                styleSelector.Room = room;
                styleSelector.Text = room.Name + "(" + room.Code + ")样式选择";
                Application.ShowModalDialog(styleSelector);
            }
            Close();
        }
    }
}
