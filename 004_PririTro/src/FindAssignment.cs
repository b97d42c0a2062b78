/*
 * Lets the user pick one assignment from the list held in Authen.Cmds. Load refreshes that list,
 * titles the window with the staff member's details, and shows the first 20 entries. Searching
 * replaces the rows with keyword matches. Each row's Tag holds its XYAssignment, so the caller can
 * read the chosen item from the selected row after an OK result. The clear picture box is wired to
 * the Load handler, which resets the view to the first 20.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Authen.V3.WorkflowRESTAPI;

namespace PririTro
{
    /// <summary>
    /// 查找任务书：与 FindProject 相同，行的 Tag 为 XYAssignment。
    /// </summary>
    public partial class FindAssignment : Form
    {
        public FindAssignment()
        {
            InitializeComponent();
        }

        private void FindAssignment_Load(object sender, EventArgs e)
        {
            Authen.Cmds.GetListAssignments();
            Text = $"查找任务书 - ({Authen.Cmds.staff.Email}) {Authen.Cmds.staff.User_name}";
            try
            {
                tbFind.Text = "";
                ShowAssignment();
            }
            catch
            {
                MessageBox.Show("无法连接到服务器。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult on a modal form closes it with Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void ShowRowContents(List<XYAssignment> assignments)
        {
            // The rows are rebuilt from scratch, and each Tag keeps the source object so a
            // selection maps straight back to its assignment.
            dgv.Rows.Clear();
            foreach (var i in assignments)
            {
                int index = dgv.Rows.Add(new DataGridViewRow());
                dgv.Rows[index].Tag = i;
                dgv.Rows[index].Cells[0].Value = i.assignmentSlug;
                dgv.Rows[index].Cells[1].Value = i.name;
            }
            dgv.Focus();
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // OK needs exactly one selected row, which MultiSelect = false allows at most. Any
            // other state sets Cancel, which also closes the dialog.
            if (dgv.RowCount > 0 && dgv.SelectedRows.Count == 1)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a row acts the same as OK.
            BtOK_Click(sender, e);
        }

        private void TbFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with blank or whitespace-only text does nothing.
            if (e.KeyCode == Keys.Enter && tbFind.Text.Trim().Length > 0)
            {
                SearchAssignment();
            }
        }

        private void BtFind_Click(object sender, EventArgs e)
        {
            if (tbFind.Text.Trim().Length > 0)
            {
                SearchAssignment();
            }
            else
            {
                tbFind.Text = "";
                tbFind.Focus();
            }
        }

        private void ShowAssignment()
        {
            // Takes the first 20 entries in list order; the label's wording about "newest" depends
            // on the list already being sorted that way.
            ShowRowContents(Authen.Cmds.listAssignments.Take(20).ToList());
            pbClear.Visible = false;
            lbShow.Text = $"共 {Authen.Cmds.listAssignments.Count} 个任务书，当前仅显示最新的 {dgv.RowCount} 个，其余请输入关键字查找";
        }

        private void SearchAssignment()
        {
            // The text is split on spaces into keywords. An entry matches when any keyword is an
            // ordinal, case-sensitive substring of its slug or name, so "A12 仓库" matches entries
            // containing either word.
            string[] kws = tbFind.Text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<XYAssignment> assignments = Authen.Cmds.listAssignments
                .Where(d => kws.Any(k => d.assignmentSlug.Contains(k) || d.name.Contains(k))).ToList();
            // When nothing matches, only a message appears and the current rows stay as they are.
            if (assignments.Count == 0)
            {
                MessageBox.Show("没有符合条件的任务书。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ShowRowContents(assignments);
                // Shows the clear icon; clicking it reruns Load and restores the first-20 view.
                pbClear.Visible = true;
                lbShow.Text = "共找到 " + dgv.RowCount.ToString() + " 个任务书";
            }
        }
    }
}
