/*
 * Modal dialog for picking a project from the server's list. Loading fetches the list, shows its
 * first 20 entries with a count, and the search box filters the full list by keyword. Each grid
 * row carries its Project object in Tag, and the dialog closes with OK only when exactly one row
 * is selected, so a caller can read the choice from the internal dgv. Clicking the clear icon
 * reruns the load handler, which fetches the list again and restores the first 20.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using System.Windows.Forms;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    public partial class FindProject : Form
    {
        public FindProject()
        {
            InitializeComponent();
        }

        private void FindProject_Load(object sender, EventArgs e)
        {
            Authen.Cmds.GetListProjects();
            Text += $" - ({Authen.Cmds.staff.Email}) {Authen.Cmds.staff.User_name}";
            // Only errors from ShowProject are caught here; on those the dialog reports that it
            // cannot reach the server and closes with Cancel.
            try
            {
                tbFind.Text = "";
                ShowProject();
            }
            catch
            {
                MessageBox.Show("无法连接到服务器。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }

        private void ShowRowContents(List<Authen.RESTAPI.Project> pros)
        {
            dgv.Rows.Clear();
            foreach (var i in pros)
            {
                // The Project is kept in the row Tag, so the selected row yields the full object
                // and not just the shown slug and title.
                int index = dgv.Rows.Add(new DataGridViewRow());
                dgv.Rows[index].Tag = i;
                dgv.Rows[index].Cells[0].Value = i.Slug;
                dgv.Rows[index].Cells[1].Value = i.Title;
            }
            dgv.Focus();
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it. OK is given only when exactly one row is
        /// selected; anything else closes as Cancel.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            if (dgv.RowCount > 0 && dgv.SelectedRows.Count == 1)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Double-clicking follows the same rule as the OK button.
        /// </summary>
        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.RowCount > 0 && dgv.SelectedRows.Count == 1)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        private void TbFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter on blank text does nothing.
            if (e.KeyCode == Keys.Enter && tbFind.Text.Trim().Length > 0)
            {
                SearchProject();
            }
        }
        private void BtFind_Click(object sender, EventArgs e)
        {
            if (tbFind.Text.Trim().Length > 0)
            {
                SearchProject();
            }
            else
            {
                // Whitespace-only input is cleared and focus returns to the box.
                tbFind.Text = "";
                tbFind.Focus();
            }
        }

        private void ShowProject()
        {
            if (Authen.Cmds.listProjects.Count() > 0)
            {
                // Only the first 20 projects in list order are shown, and the label reports both
                // the total and the count actually shown.
                ShowRowContents(Authen.Cmds.listProjects.Take(20).ToList());
            }
            // The clear icon is hidden while the unfiltered view is shown.
            pbClear.Visible = false;
            lbShow.Text = string.Format($"共 {Authen.Cmds.listProjects.Count()} 个项目，当前仅显示最新的 {dgv.RowCount} 个，其余请输入关键字查找");
        }

        private void SearchProject()
        {
            // Keywords are split on runs of spaces. A project matches if any keyword is found in
            // its slug or title, case-sensitive, so "A B" finds titles containing either A or B.
            string[] kws = tbFind.Text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<Authen.RESTAPI.Project> pros = Authen.Cmds.listProjects.Where(d => kws.Any(k => d.Slug.Contains(k) || d.Title.Contains(k))).ToList();
            // With no match, the grid keeps its previous rows.
            if (pros == null || pros.Count == 0)
            {
                MessageBox.Show("没有符合条件的项目。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ShowRowContents(pros);
                // The clear icon appears so the user can reload the full list.
                pbClear.Visible = true;
                lbShow.Text = "共找到 " + dgv.RowCount.ToString() + " 个项目";
            }
        }
    }
}
