/*
 * Provides a small reusable window for a quick-layout block that offers either replacing the block
 * or adding another room of the same kind. Either button logs in and finds the non-deleted room
 * whose code equals the block name's first segment, ignoring case. It then hides itself and shows
 * one lazily created RoomStyleSelector modelessly, passing the room, the block name and whether
 * the old block is to be deleted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Authen.RESTAPI;
using Authen.V2;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Library.V2
{
    /// <summary>
    /// 快排块的样式/参数选择窗口（ParamsSelection 命令以非模态方式反复打开同一实例）：
    /// 按块名第一段找到功能房，选择替换此块或新增一块，再到样式窗口。关闭时只隐藏，不释放。
    /// </summary>
    public class OperationSelector : Form
    {
        private readonly Label lbBlockName = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly Button btModify = new Button { Name = "btModify", Dock = DockStyle.Top, Height = 36, Text = "修改样式/参数（替换此块）" };
        private readonly Button btAdd = new Button { Name = "btAdd", Dock = DockStyle.Top, Height = 36, Text = "新增同类功能房（保留此块）" };
        /// <summary>
        /// Created on first use and reused afterwards, so its settings are overwritten on each
        /// opening.
        /// </summary>
        private RoomStyleSelector styleSelector;

        public OperationSelector()
        {
            this.ClientSize = new System.Drawing.Size(360, 110);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            btModify.Click += (s, e) => SelectStyle(true);
            btAdd.Click += (s, e) => SelectStyle(false);
            this.Controls.Add(btAdd);
            this.Controls.Add(btModify);
            this.Controls.Add(lbBlockName);
        }

        /// <summary>
        /// 所选块的块名。
        /// </summary>
        public string BlockName
        {
            get => lbBlockName.Text;
            set => lbBlockName.Text = value;
        }

        private void SelectStyle(bool needDelete)
        {
            if (!Commands.LogIn())
            {
                return;
            }
            // For example, block RAD6_A01 gives the code RAD6.
            string code = BlockName.Split('_')[0].ToUpper();
            RoomV2 room = CacheManager.Instance.GetAllRoomsV2()?.FirstOrDefault(r => !r.Is_deleted && r.Code.ToUpper() == code);
            if (room == null)
            {
                // When the room is not found, the window stays visible so the user can try again.
                MessageBox.Show("房间库中没有功能房" + code + "。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Hide();
            if (styleSelector == null)
            {
                styleSelector = new RoomStyleSelector();
            }
            // needDelete is true from the modify button and false from the add button.
            styleSelector.NeedDelete = needDelete;
            styleSelector.BlockName = BlockName;
            styleSelector.Room = room;
            styleSelector.Text = room.Name + "(" + room.Code + ")样式选择";
            Application.ShowModelessDialog(styleSelector);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user becomes a hide, which keeps the instance alive for the next
            // selection.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
