/*
 * Inserts several room templates in one go. After login, the dialog lists the non-deleted level 1
 * room files from the server, sorted by block name, each labelled with its room's name and code
 * and given a checkbox. On OK the user picks one point. Each checked template is downloaded to the
 * library temp folder, imported as a block and placed at the current point. The point then moves
 * right, past the new block's extent plus the gap. Failed downloads or imports are skipped, and
 * the number of blocks inserted is reported at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Library
{
    /// <summary>
    /// 批量添加功能房：勾选房间库中的快排模板，自指定点起从左到右依次插入。
    /// </summary>
    public class AddRooms : Form
    {
        /// <summary>
        /// 相邻两块之间的间距。
        /// </summary>
        private const double gap = 1000;

        private readonly ListView lvFiles = new ListView { Name = "lvFiles", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, CheckBoxes = true };
        private readonly Button btOK = new Button { Name = "btOK", Dock = DockStyle.Bottom, Height = 30, Text = "插  入" };

        public AddRooms()
        {
            this.Text = "批量添加功能房";
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            lvFiles.Columns.Add("功能房", 140);
            lvFiles.Columns.Add("块名", 300);
            btOK.Click += BtOK_Click;
            this.Load += AddRooms_Load;
            this.Controls.Add(lvFiles);
            this.Controls.Add(btOK);
        }

        private void AddRooms_Load(object sender, EventArgs e)
        {
            if (!Commands.LogIn())
            {
                Close();
                return;
            }
            // A missing room list becomes empty, so every file is still listed, just with a blank
            // room column.
            var rooms = CacheManager.Instance.GetAllRoomsV2() ?? new List<RoomV2>();
            var files = ServerArgs.RoomFileManager.GetPagedRoomFile(new StringBuilder("level=1"));
            if (files == null || files.Results == null)
            {
                return;
            }
            foreach (RoomFile file in files.Results.Where(f => !f.Is_deleted).OrderBy(f => f.Block_Name))
            {
                // Matched by room id; a file whose room is not in the list gets an empty label.
                RoomV2 room = rooms.FirstOrDefault(r => r.Id == file.Room);
                lvFiles.Items.Add(new ListViewItem(new[] { room == null ? "" : room.Name + "(" + room.Code + ")", file.Block_Name }) { Tag = file });
            }
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // Checked items, not selected ones, decide what is inserted, in list order, which is
            // sorted by block name.
            List<RoomFile> files = lvFiles.CheckedItems.Cast<ListViewItem>().Select(i => (RoomFile)i.Tag).ToList();
            if (files.Count == 0)
            {
                MessageBox.Show("请勾选要插入的功能房。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            PromptPointResult ppr = ed.GetPoint("\n指定插入点");
            if (ppr.Status != PromptStatus.OK)
            {
                Close();
                return;
            }
            // Converts the picked point from the current UCS to world coordinates before it is
            // used as an insertion point.
            Point3d pt = ppr.Value.TransformBy(ed.CurrentUserCoordinateSystem);
            int count = 0;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (RoomFile roomFile in files)
                {
                    string file = Path.Combine(ServerArgs.libraryTempFolder, roomFile.Block_Name + ".dwg");
                    if (!ServerArgs.RoomFileManager.DownloadDwgFile(roomFile, file))
                    {
                        ed.WriteMessage("\n" + roomFile.Block_Name + "模板下载失败。");
                        // A failed download is reported and skipped without moving the point, so
                        // the next template takes its place.
                        continue;
                    }
                    ObjectId id = db.ImportAndAddGatewayV2(file, roomFile.Block_Name, new Scale3d(1), 0, pt);
                    if (id.IsNull)
                    {
                        continue;
                    }
                    count++;
                    // 下一块放在这一块范围的右侧
                    BlockReference br = (BlockReference)trans.GetObject(id, OpenMode.ForRead);
                    // Y and Z stay fixed; if AreaPt gives X = 5200 for this block, the next
                    // insertion point has X = 6200.
                    pt = new Point3d(KBTools.AreaPt(br, pt, true).X + gap, pt.Y, pt.Z);
                }
                trans.Commit();
            }
            ed.WriteMessage("\n共插入" + count + "个功能房。");
            DialogResult = DialogResult.OK;
        }
    }
}
