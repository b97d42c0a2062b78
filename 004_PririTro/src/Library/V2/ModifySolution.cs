/*
 * Dialog that creates a new gateway solution or renames an existing one, depending on the ID the
 * caller sets before showing it. The caller fills ID, AssignmentId, TipTitile and the read-only
 * tbOld box. When the form is shown, the title gets an add or modify suffix. The OK handler checks
 * the name, calls the matching server method and closes with OK on success or Cancel on failure.
 */
using System;
using Authen;
using System.Windows.Forms;
using Authen.RESTAPI;
using Authen.V3;

namespace PririTro.Library.V2
{
    public partial class ModifySolution : Form
    {
        public ModifySolution()
        {
            InitializeComponent();
            this.Shown += ModifySolution_Shown;
        }

        void ModifySolution_Shown(object sender, EventArgs e)
        {
            // An ID of zero or less means a new record; BtOK_Click uses the same rule, so the
            // title and the action always agree.
            if (ID <= 0)
                Text += "-新增";
            else
                Text += "-修改";
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string TipTitile { get; set; }

        public int ProjectId { get; set; }

        public int AssignmentId { get; set; }

        private void BtOK_Click(object sender, EventArgs e)
        {
            tbNew.Text = tbNew.Text.Trim();
            // An empty or whitespace-only name keeps the dialog open: btOK has no DialogResult of
            // its own, so returning here does not close the form.
            if (tbNew.Text == "")
            {
                MessageBox.Show("【" + TipTitile + "】不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbNew.Focus();
                return;
            }

            if (ID <= 0)
            {
                // Only a new solution gets a creation timestamp; the modify branch sends none.
                if (WorkflowHelper.Instance.XYSaveGatewaySolution(
                    new GatewaySolution()
                    {
                        Name = tbNew.Text.Trim(),
                        Date_created = System.DateTime.Now,
                        Project = Cmds.assignment.projectId,
                        Assignment = AssignmentId
                    }))
                    MessageBox.Show("方案:" + tbNew.Text.Trim() + " 新增成功！。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    // A failed save closes the dialog with Cancel instead of letting the user
                    // retry.
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
            }
            else
            {
                var solution = ServerArgs.ProjectManager.ModifyProjectSolution(new GatewaySolution()
                {
                    Id = ID,
                    Name = tbNew.Text.Trim(),
                    Project = Cmds.assignment.projectId,
                    Assignment = AssignmentId
                });
                // The rename counts as successful only when the server returns a solution whose Id
                // is positive.
                if (solution != null && solution.Id > 0)
                    MessageBox.Show("方案:" + tbNew.Text.Trim() + " 修改成功！。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
            }


            // Reached only after either branch succeeded, so OK tells the caller the server now
            // holds the entered name.
            this.DialogResult = DialogResult.OK;
        }
    }
}
