/*
 * A WinForms user control that shows, for one workflow task, the project named by the task's
 * business key, that project's engineering entries in a combo box, and a paged grid of achievement
 * records for the chosen engineering. init stores the task and must run before RefreshProjectInfo,
 * which reads _taskInfo. Refresh clears the grid and loads page 1, while the next-page handler
 * increments pageNum4Grab and appends the next page, so both share pageNum4Grab and pageSize.
 * Clicking the button column added at load raises OpenEvent with the achievement stored in that
 * row's Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Authen.Common;
using Authen.V3;
using static Authen.V3.Constants;
using Authen.V3.WorkflowRESTAPI;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucAchievementList4Pi : UserControl
    {
        public ucAchievementList4Pi()
        {
            InitializeComponent();

            // Both buttons stay disabled until RefreshProjectInfo finds a project, or until a
            // project picked through pbFind has at least one engineering entry.
            btnSearch.Enabled = false;
            btnNextPage.Enabled = false;
        }

        TaskInfo _taskInfo;
        /// <summary>
        /// 是否有指定工程
        /// </summary>
        PiProjectEngineering _piProjectEngineering = null;

        /// <summary>
        /// Any exception from the lookups is shown in a message box rather than thrown. The JSON
        /// reader exception is caught first so it gets its own message, before the general handler.
        /// </summary>
        public void init(TaskInfo taskInfo)
        {
            this._taskInfo = taskInfo;

            using (WaitCursor w = new WaitCursor())
            {
                try
                {
                    this.Text += "-" + _taskInfo.processInstanceId;
                    
                    string[] arr = _taskInfo.businessKey.Split('_');

                    RefreshProjectInfo();
                }
                catch (Newtonsoft.Json.JsonReaderException)
                {
                    MessageBox.Show("工作流平台通讯异常17，请尝试重新登录", "错误");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("工作流平台通讯异常18，请尝试重新登录" + "\n错误信息:" + ex.Message, "错误");
                }
            }
        }

        public void RefreshProjectInfo()
        {
            // The business key needs at least three underscore-separated parts: for a key such as
            // "12_x_34", the project id is "12" and the engineering id is "34".
            string[] arr = _taskInfo.businessKey.Split('_');
            string id = arr[0];

            TableDataInfo<PiProjectInfo> projObj = WorkflowHelper.Instance.GetPiProjectInfo(id);
            // If no project row comes back, the fields, combo box and grid are left as they are
            // and btnSearch stays disabled.
            if (null != projObj && null != projObj.rows && projObj.rows.Count > 0)
            {
                PiProjectInfo p = projObj.rows[0];
                this.tbID.Text = p.projectNo;
                this.tbPro.Text = p.projectName;

                _piProjectEngineering = WorkflowHelper.Instance.GetPiProjectEngineering(arr[2]).data;

                // DataSource is cleared first because WinForms does not allow Items to be changed
                // while a data source is bound.
                this.cbEngineering.DataSource = null;
                this.cbEngineering.Items.Clear();
                TableDataInfo<PiProjectEngineering> engObj = WorkflowHelper.Instance.GetPiProjectEngineeringListByProjectId(p.id.ToString());
                if (engObj.rows != null && engObj.rows.Count > 0)
                {
                    this.cbEngineering.DataSource = engObj.rows;
                    this.cbEngineering.ValueMember = "id";
                    this.cbEngineering.DisplayMember = "engineeringDesc";
                    // Preselects the entry whose id equals the engineering from the business key.
                    // FirstOrDefault yields null when none matches, which leaves the grid empty.
                    this.cbEngineering.SelectedItem = engObj.rows.Where(l => l.id.Equals(_piProjectEngineering.id)).FirstOrDefault();
                }

                PiProjectEngineering eng = this.cbEngineering.SelectedItem as PiProjectEngineering;
                if (eng != null)
                {
                    Refresh(eng.id.ToString());
                }
                btnSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a fresh query: the page counter goes back to 1 and existing rows are removed, so
        /// the grid shows only the first pageSize records.
        /// </summary>
        void Refresh(string engineeringId)
        {
            pageNum4Grab = 1;

            this.dataGridView1.Rows.Clear();
            
            TableDataInfo<PiProjectEngineeringAchievement> achiObj = WorkflowHelper.Instance.GetPiProjectEngineeringAchievementList2(pageSize, pageNum4Grab, engineeringId);
            
            if (null != achiObj && null != achiObj.rows)
            {
                for (int i = 0; i < achiObj.rows.Count; i++)
                {
                    PiProjectEngineeringAchievement achievement = achiObj.rows[i];

                    string xyMajor = XYMajor.getNameByCode(achievement.majorCode);
                    // A saveType of 0 gets the first label; every other value gets the second.
                    string saveType = achievement.saveType == 0L ? "提资" : "非正式";
                    int rIndex = this.dataGridView1.Rows.Add(xyMajor, saveType, achievement.saveComments, achievement.createBy, achievement.createTime.Value);

                    // The record is kept in the row's Tag so handleOpenFile can pass it to
                    // OpenEvent later.
                    this.dataGridView1.Rows[rIndex].Tag = achievement;
                }

                lblRecordInfo.Text = $"总记录数:{achiObj.total},已获取记录数:{this.dataGridView1.Rows.Count}," +
                    $"未获取记录数:{achiObj.total - this.dataGridView1.Rows.Count}";

                // Next page stays enabled while rows shown are fewer than the server total. With
                // total 45 and pageSize 20, it is enabled after 20 and 40 rows and disabled after
                // 45.
                if (this.dataGridView1.Rows.Count >= achiObj.total)
                {
                    this.btnNextPage.Enabled = false;
                }else
                {
                    this.btnNextPage.Enabled = true;
                }
            }
        }

        private void ucAchievementList4Pi_Load(object sender, EventArgs e)
        {
            // Added after the five designer columns, so this button column sits at index 5, which
            // the cell click handler checks.
            PririTro.Common.WinControls.DataGridViewDisableButtonColumn ColView =
                new PririTro.Common.WinControls.DataGridViewDisableButtonColumn();

            ColView.DisabledButtonStatusEvent += new Common.WinControls.disabledButtonStatusDelegate(ColView_DisabledButtonStatusEvent);

            ColView.FillWeight = 5;
            ColView.Width = 80;
            ColView.Text = "打开";
            this.dataGridView1.Columns.Add(ColView);
        }

        /// <summary>
        /// Returns true for every row, whatever the row index or command name.
        /// </summary>
        private bool ColView_DisabledButtonStatusEvent(DataGridView dataGridView, int rowIndex, ref string commandName)
        {
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (cbEngineering.SelectedItem == null)
            {
                return;
            }
            PiProjectEngineering eng = cbEngineering.SelectedItem as PiProjectEngineering;
            Refresh(eng.id.ToString());
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (cbEngineering.SelectedItem == null)
            {
                return;
            }

            PiProjectEngineering eng = cbEngineering.SelectedItem as PiProjectEngineering;

            using (WaitCursor w = new WaitCursor())
            {
                // The counter advances before the fetch. Rows from the new page are appended to
                // the grid, not swapped in.
                pageNum4Grab++;

                TableDataInfo<PiProjectEngineeringAchievement> achiObj = WorkflowHelper.Instance.GetPiProjectEngineeringAchievementList2(pageSize, pageNum4Grab, eng.id.ToString());

                if (null != achiObj && null != achiObj.rows)
                {
                    for (int i = 0; i < achiObj.rows.Count; i++)
                    {
                        PiProjectEngineeringAchievement achievement = achiObj.rows[i];

                        string xyMajor = XYMajor.getNameByCode(achievement.majorCode);
                        string saveType = achievement.saveType == 0L ? "提资" : "非正式";
                        int rIndex = this.dataGridView1.Rows.Add(xyMajor, saveType, achievement.saveComments, achievement.createBy, achievement.createTime.Value);

                        this.dataGridView1.Rows[rIndex].Tag = achievement;
                    }

                    lblRecordInfo.Text = $"总记录数:{achiObj.total},已获取记录数:{this.dataGridView1.Rows.Count}," +
                        $"未获取记录数:{achiObj.total - this.dataGridView1.Rows.Count}";

                    if (this.dataGridView1.Rows.Count >= achiObj.total)
                    {
                        this.btnNextPage.Enabled = false;
                    }
                    else
                    {
                        this.btnNextPage.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Page counter shared by Refresh and the next-page handler. It is 1-based, and Refresh
        /// resets it.
        /// </summary>
        int pageNum4Grab = 1;
        /// <summary>
        /// Number of records requested per page in both fetch paths.
        /// </summary>
        int pageSize = 20;

        public event PririTro.Common.WinControls.OpenDwg4PiDelegate OpenEvent;

        private void handleOpenFile(DataGridView dgv)
        {
            if (OpenEvent != null)
            {
                using (WaitCursor w = new WaitCursor())
                {
                    // The grid uses full-row select without multi-select, so the first selected
                    // cell identifies the single chosen row.
                    int rowIndex = dgv.SelectedCells[0].RowIndex;
                    if (dgv.Rows[rowIndex].Tag is PiProjectEngineeringAchievement)
                    {
                        PiProjectEngineeringAchievement o = dgv.Rows[rowIndex].Tag as PiProjectEngineeringAchievement;
                        OpenEvent.Invoke(o);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to CellContentClick. It acts only for the button column at index 5, so clicks on
        /// the text columns do nothing.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                handleOpenFile(dataGridView1);
            }
        }

        private void pbFind_Click(object sender, EventArgs e)
        {
            FindProject frm = new FindProject();

            // The project picker is shown through the ZWCAD application's modal dialog. On OK, the
            // first selected row's Tag is read as the chosen project.
            if (ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(frm) == DialogResult.OK)
            {
                PiProjectInfo prj = frm.dgv.SelectedRows[0].Tag as PiProjectInfo;
                this.tbID.Text = prj.projectNo;
                this.tbPro.Text = prj.projectName;

                this.cbEngineering.DataSource = null;
                this.cbEngineering.Items.Clear();
                TableDataInfo<PiProjectEngineering> engObj = WorkflowHelper.Instance.GetPiProjectEngineeringListByProjectId(prj.id.ToString());
                if (engObj.rows != null && engObj.rows.Count > 0)
                {
                    this.cbEngineering.DataSource = engObj.rows;
                    this.cbEngineering.ValueMember = "id";
                    this.cbEngineering.DisplayMember = "engineeringDesc";
                    // Selects the first engineering of the newly chosen project. Unlike
                    // RefreshProjectInfo, it does not look up the task's engineering.
                    this.cbEngineering.SelectedIndex = 0;
                    // Calls the search handler directly to load page 1 for that engineering. The
                    // handler does not use its null sender and arguments.
                    button1_Click(null, null);
                    btnSearch.Enabled = true;
                }
            }
        }
    }
}
