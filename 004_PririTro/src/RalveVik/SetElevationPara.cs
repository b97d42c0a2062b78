/*
 * Edits the elevation groups that the current project holds in AddSection_New.pe.DicGroupElvs. On
 * load, pe is built from Cmds.projectDetail if it is missing; if there is still none, saving and
 * deleting are disabled. ShowGroups refills the group list and selects a group, which fires
 * listBoxGroupName_SelectedIndexChanged to load that group's floors into the grid and its name
 * into the text box. Save turns the name and the grid rows into a FloorElvs and passes it to
 * pe.SendGroup. Delete passes the selected group to pe.DeleteGroup. After a successful save, or
 * any delete, the list is refreshed through ShowGroups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;

namespace PririTro.RalveVik
{
    /// <summary>
    /// 设置标高：当前项目（AddSection_New.pe）的标高组。选中一组在表中列出各层标高，
    /// 保存时按组名发送到服务器（新组新增，已有组修改各层、删除表中去掉的层），删除时删除整组。
    /// </summary>
    public class SetElevationPara : Form
    {
        internal ListBox listBoxGroupName;
        internal TextBox textBoxGroupName;
        internal DataGridView dgvFloorElv;
        private DataGridViewTextBoxColumn Floor_No;
        private DataGridViewTextBoxColumn Arch_Elv;
        private DataGridViewTextBoxColumn Stru_Elv;
        private DataGridViewTextBoxColumn Plate_Thick;
        private Button buttonSave;
        private Button buttonDelete;
        private Button btCancel;

        public SetElevationPara()
        {
            InitializeComponent();
        }

        private void SetElevationPara_Load(object sender, EventArgs e)
        {
            // An existing pe is reused; a new one is created only when pe is null and a project
            // detail is loaded.
            if (AddSection_New.pe == null && Cmds.projectDetail != null)
            {
                AddSection_New.pe = new CvTools.ProjectElv(Cmds.projectDetail);
            }
            if (AddSection_New.pe == null)
            {
                MessageBox.Show("当前未选择项目，请先在【剖切符号】中搜索项目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // With no project the handlers that read pe cannot work, so both buttons are
                // disabled and the list stays empty.
                buttonSave.Enabled = buttonDelete.Enabled = false;
                return;
            }
            ShowGroups(string.Empty);
        }

        /// <summary>
        /// tag names the group to reselect after a save. An empty string, or a name no longer
        /// present, falls back to the first group. With no groups the grid is cleared here, because
        /// no selection change will fire to clear it.
        /// </summary>
        private void ShowGroups(string tag)
        {
            listBoxGroupName.Items.Clear();
            listBoxGroupName.Items.AddRange(AddSection_New.pe.DicGroupElvs.Keys.ToArray());
            if (tag != string.Empty && listBoxGroupName.Items.Contains(tag))
            {
                listBoxGroupName.SelectedItem = tag;
            }
            else if (listBoxGroupName.Items.Count > 0)
            {
                listBoxGroupName.SelectedIndex = 0;
            }
            else
            {
                dgvFloorElv.Rows.Clear();
            }
        }

        private void listBoxGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvFloorElv.Rows.Clear();
            // The grid is always cleared first, then filling stops if nothing is selected or the
            // name is no longer in the dictionary.
            if (!(listBoxGroupName.SelectedItem is string tag) || !AddSection_New.pe.DicGroupElvs.ContainsKey(tag)) return;
            textBoxGroupName.Text = tag;
            foreach (var floor in AddSection_New.pe.DicGroupElvs[tag].DicFloorElvs.Values)
            {
                dgvFloorElv.Rows.Add(floor.Floor_No, floor.Arch_Elv, floor.Stru_Elv, floor.Plate_Thick);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The name comes from the text box, not the list, so editing it saves the rows under
            // that new name.
            string tag = textBoxGroupName.Text.Trim();
            var floors = new List<CvTools.FloorElv>();
            try
            {
                // The project id comes from the first floor of any existing group, or 0 when there
                // is none; a current Cmds.project overrides it.
                int project = AddSection_New.pe.DicGroupElvs.Values.SelectMany(d => d.DicFloorElvs.Values).Select(d => d.Project).FirstOrDefault();
                if (Cmds.project != null) project = Cmds.project.Id;
                foreach (DataGridViewRow row in dgvFloorElv.Rows)
                {
                    // This skips the blank entry row that the grid keeps for user input.
                    if (row.IsNewRow) continue;
                    // Text that does not parse throws and ends in the catch below. For example, a
                    // thickness of "-5" overflows Convert.ToUInt32.
                    floors.Add(new CvTools.FloorElv(new ProjectElevation
                    {
                        Tag = tag,
                        Project = project,
                        Floor_No = Convert.ToInt32(row.Cells[Floor_No.Name].Value),
                        Arch_Elv = Convert.ToDecimal(row.Cells[Arch_Elv.Name].Value),
                        Stru_Elv = Convert.ToDecimal(row.Cells[Stru_Elv.Name].Value),
                        Plate_Thick = Convert.ToUInt32(row.Cells[Plate_Thick.Name].Value),
                    }));
                }
            }
            catch
            {
                MessageBox.Show("标高数据不完整或格式有误（建筑、结构标高以米计，面层不低于结构标高，板厚为正整数毫米）。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // This rejects a blank name, an empty grid or a repeated floor number. For example,
            // floors 1, 2, 2 make a group of count 2, which stops the save.
            if (tag == string.Empty || floors.Count == 0 || floors.GroupBy(d => d.Floor_No).Any(d => d.Count() > 1))
            {
                MessageBox.Show("请填写标高组名称及各楼层（楼层号不能重复）。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var ge = new CvTools.FloorElvs(floors);
            // On success the list is rebuilt and the saved group reselected. On failure the grid
            // keeps the user's entries.
            if (AddSection_New.pe.SendGroup(ge))
            {
                ShowGroups(tag);
            }
            else
            {
                MessageBox.Show("标高组 " + tag + " 保存失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // This is the same guard as the selection handler, so nothing happens unless a known
            // group is selected.
            if (!(listBoxGroupName.SelectedItem is string tag) || !AddSection_New.pe.DicGroupElvs.ContainsKey(tag)) return;
            if (MessageBox.Show("删除标高组 " + tag + "？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (!AddSection_New.pe.DeleteGroup(AddSection_New.pe.DicGroupElvs[tag]))
            {
                MessageBox.Show("标高组 " + tag + " 删除失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // This runs even when the delete failed: it reselects the first group and drops any
            // unsaved grid edits.
            ShowGroups(string.Empty);
        }

        /// <summary>
        /// Save and Delete have no DialogResult, so they leave the form open; only Close ends the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxGroupName = new ListBox { Name = "listBoxGroupName", Location = new Point(12, 12), Size = new Size(120, 244) };
            this.textBoxGroupName = new TextBox { Name = "textBoxGroupName", Location = new Point(212, 12), Size = new Size(150, 23) };
            this.Floor_No = new DataGridViewTextBoxColumn { Name = "Floor_No", HeaderText = "楼层", Width = 60 };
            this.Arch_Elv = new DataGridViewTextBoxColumn { Name = "Arch_Elv", HeaderText = "建筑标高", Width = 80 };
            this.Stru_Elv = new DataGridViewTextBoxColumn { Name = "Stru_Elv", HeaderText = "结构标高", Width = 80 };
            this.Plate_Thick = new DataGridViewTextBoxColumn { Name = "Plate_Thick", HeaderText = "板厚", Width = 60 };
            this.dgvFloorElv = new DataGridView { Name = "dgvFloorElv", RowHeadersVisible = false, Location = new Point(144, 44), Size = new Size(300, 212) };
            this.dgvFloorElv.Columns.AddRange(new DataGridViewColumn[] { this.Floor_No, this.Arch_Elv, this.Stru_Elv, this.Plate_Thick });
            this.buttonSave = new Button { Name = "buttonSave", Text = "保存", Location = new Point(184, 268), Size = new Size(80, 30) };
            this.buttonDelete = new Button { Name = "buttonDelete", Text = "删除", Location = new Point(274, 268), Size = new Size(80, 30) };
            this.btCancel = new Button { Name = "btCancel", Text = "关闭", DialogResult = DialogResult.Cancel, Location = new Point(364, 268), Size = new Size(80, 30) };
            this.SuspendLayout();
            this.listBoxGroupName.SelectedIndexChanged += new EventHandler(this.listBoxGroupName_SelectedIndexChanged);
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.Controls.Add(new Label { Text = "标高组", AutoSize = true, Location = new Point(144, 15) });
            this.Controls.Add(this.listBoxGroupName);
            this.Controls.Add(this.textBoxGroupName);
            this.Controls.Add(this.dgvFloorElv);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.btCancel);
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(456, 310);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetElevationPara";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置标高";
            this.Load += new EventHandler(this.SetElevationPara_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
