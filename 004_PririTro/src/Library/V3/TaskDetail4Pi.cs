/*
 * Hosts a ucTaskInfo4Pi control in a form and sends that control's parameter objects to
 * WorkflowHelper to be saved for one task. The constructor uses the task's formKey and majorCode
 * to decide which buttons are enabled and what the save button says. The load handler then
 * initializes the control and relays its ReferEvent to this form's own subscribers. The save
 * button picks one Save4* method by the same formKey and majorCode rules; each reads one parameter
 * object from the control, calls the matching WorkflowHelper setter, shows the outcome and
 * refreshes the control on success.
 */
using Authen.V3;
using static Authen.V3.Constants;
using Authen.V3.WorkflowRESTAPI;
using System;
using System.Windows.Forms;
using PririTro.Common.WinControls;

namespace PririTro.Library.V3
{
    public partial class TaskDetail4Pi : Form
    {
        TaskInfo _taskInfo;
        int fromType;
        /// <summary>
        /// Raised with the file string the control reports; when nothing is subscribed, the form
        /// shows a message instead.
        /// </summary>
        public event ReferDwgDelegate ReferEvent;//文件参照委托回调
        /// <summary>
        /// fromType is kept and passed unchanged to the control's init when the form loads.
        /// </summary>
        public TaskDetail4Pi(TaskInfo taskInfo, int fromType, int tabIndex = 0)
        {
            this.fromType = fromType;
            _taskInfo = taskInfo;
            InitializeComponent();
            // Both buttons start disabled and only the branches below enable them, so a task that
            // is neither solution design nor has a majorCode keeps both disabled and the save
            // button keeps its designer text.
            btnAddUnit.Enabled = false;
            btnSaveParams.Enabled = false;
            if (isSolutionDesign(taskInfo))
            {
                btnAddUnit.Enabled = true;
                btnSaveParams.Enabled = true;
                btnSaveParams.Text = "保存建筑专业参数(&S)";
            }
            else
            {
                // Outside solution design, only M01 enables adding units, while any non-empty
                // majorCode enables saving and puts the name from XYMajor into the button text.
                if (!string.IsNullOrEmpty(taskInfo.majorCode))
                {
                    if (taskInfo.majorCode.Equals("M01"))
                    {
                        btnAddUnit.Enabled = true;
                    }
                    btnSaveParams.Text = "保存" + XYMajor.getNameByCode(taskInfo.majorCode) + "专业参数(&S)";
                    btnSaveParams.Enabled = true;
                }
            }
        }
        private bool isSolutionDesign(TaskInfo taskInfo)
        {
            // Spaces are removed and case is folded before comparing, so "
            // XYStandardTask/HandleTask" matches; formKey must not be null because Replace is
            // called on it.
            return (taskInfo.formKey.Replace(" ", "").ToLower().Equals("xystandardtask/handletask") ||
                 taskInfo.formKey.Replace(" ", "").ToLower().Equals("xystandardtask/checktask"));
        }

        private void TaskDetail_Load(object sender, EventArgs e)
        {
            // The control gets the task only when the form loads, after InitializeComponent has
            // created it in the constructor.
            ucTaskInfo4Pi1.init(_taskInfo, fromType);
            ucTaskInfo4Pi1.ReferEvent += UcTaskInfo1_ReferEvent;
        }

        private void UcTaskInfo1_ReferEvent(string localFiles)
        {
            if (ReferEvent != null)
            {
                ReferEvent(localFiles);
            }else
            {
                MessageBox.Show("该场景不允许文件参照操作！");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a caller that used ShowDialog see OK once the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            Save4ArchitectureInfo();
        }
        /// <summary>
        /// 保存建筑专业参数后新增一个建筑专业单元。
        /// </summary>
        private void Save4ArchitectureInfo()
        {
            string errorMsg = "";
            // businessKey is split on underscores and the third part is the project id, so
            // "a_b_123" gives "123"; a key with fewer than three parts throws
            // IndexOutOfRangeException.
            string[] arrs = _taskInfo.businessKey.Split("_".ToCharArray());
            string piProId = arrs[2];
            PiProjectEngineering pivalues = ucTaskInfo4Pi1.piProjectEngineering4Archtecture;
            if (WorkflowHelper.Instance.setArchtectureInfo(pivalues, ref errorMsg))
            {
                // Runs only after the architecture parameters were saved, so a failed save never
                // adds a unit.
                var addUnitRes = WorkflowHelper.Instance.AddUnit4PiProjectEngineering(piProId);
                // Only a code of "0" counts as success; any other code shows failure and skips the
                // refresh.
                if (addUnitRes.code.Equals("0"))
                {
                    MessageBox.Show($"新增单元成功！");
                    ucTaskInfo4Pi1.RefreshProjectInfo();
                }
                else
                {
                    MessageBox.Show($"新增单元失败!");
                }
            }
            else
            {
                MessageBox.Show($"建筑专业参数保存失败，原因：{errorMsg}");
            }
        }
        /// <summary>
        /// Same save as Save4ArchitectureInfo but without adding a unit; this is the one the save
        /// button calls.
        /// </summary>
        private void Save4ArchtectureInfo1()
        {
            string errorMsg = "";
            string[] arrs = _taskInfo.businessKey.Split("_".ToCharArray());
            PiProjectEngineering pivalues =  ucTaskInfo4Pi1.piProjectEngineering4Archtecture;
            if (WorkflowHelper.Instance.setArchtectureInfo(pivalues, ref errorMsg))
            {
                MessageBox.Show($"建筑专业参数保存成功!");
                ucTaskInfo4Pi1.RefreshProjectInfo();
            }else
            {
                MessageBox.Show($"建筑专业参数保存失败，原因：{errorMsg}");
            }
        }
        /// <summary>
        /// Follows the Save4ArchtectureInfo1 pattern with the structure parameters and setter; the
        /// setter fills errorMsg through ref, and it is shown on failure.
        /// </summary>
        private void Save4StructureInfo()
        {
            string errorMsg = "";
            string[] arrs = _taskInfo.businessKey.Split("_".ToCharArray());
            PiProjectEngineering pivalues = ucTaskInfo4Pi1.piProjectEngineering4Structure;
            if (WorkflowHelper.Instance.setStructureInfo(pivalues, ref errorMsg))
            {
                MessageBox.Show($"结构专业参数保存成功!");
                ucTaskInfo4Pi1.RefreshProjectInfo();
            }
            else
            {
                MessageBox.Show($"结构专业参数保存失败，原因：{errorMsg}");
            }
        }

        private void Save4HavcInfo()
        {
            string errorMsg = "";
            string[] arrs = _taskInfo.businessKey.Split("_".ToCharArray());
            PiProjectEngineering pivalues = ucTaskInfo4Pi1.piProjectEngineering4Havc;
            if (WorkflowHelper.Instance.setHavcInfo(pivalues, ref errorMsg))
            {
                MessageBox.Show($"暖通专业参数保存成功");
                ucTaskInfo4Pi1.RefreshProjectInfo();
            }
            else
            {
                MessageBox.Show($"暖通专业参数保存失败，原因：{errorMsg}");
            }
        }

        private void Save4ElectricalInfo()
        {
            string errorMsg = "";
            string[] arrs = _taskInfo.businessKey.Split("_".ToCharArray());
            PiProjectEngineering pivalues = ucTaskInfo4Pi1.piProjectEngineering4Electrical;
            if (WorkflowHelper.Instance.setElectricalInfo(pivalues, ref errorMsg))
            {
                MessageBox.Show($"电气专业参数保存成功");
                ucTaskInfo4Pi1.RefreshProjectInfo();
            }
            else
            {
                MessageBox.Show($"电气专业参数保存失败，原因：{errorMsg}");
            }
        }

        private void Save4WaterInfo()
        {
            string errorMsg = "";
            string[] arrs = _taskInfo.businessKey.Split("_".ToCharArray());
            PiProjectEngineering pivalues = ucTaskInfo4Pi1.piProjectEngineering4Water;
            if (WorkflowHelper.Instance.setWaterInfo(pivalues, ref errorMsg))
            {
                MessageBox.Show($"水专业参数保存成功");
                ucTaskInfo4Pi1.RefreshProjectInfo();
            }
            else
            {
                MessageBox.Show($"水专业参数保存失败，原因：{errorMsg}");
            }
        }

        /// <summary>
        /// 保存提资参数，根据不同的专业调用不同的保存方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Solution-design tasks always save the architecture parameters, whatever majorCode
            // holds.
            if (isSolutionDesign(_taskInfo))//方案设计，认为是建筑专业提资过
            {
                Save4ArchtectureInfo1();

            }else
            {
                // majorCode selects the setter: M01 architecture, M02 setStructureInfo, M03
                // setHavcInfo, M04 setElectricalInfo, M05 setWaterInfo; a null or other code
                // reaches default and saves nothing here.
                switch (_taskInfo.majorCode)
                {
                    case "M01":
                        Save4ArchtectureInfo1();
                        break;
                    case "M02":
                        Save4StructureInfo();
                        break;
                    case "M04":
                        Save4ElectricalInfo();
                        break;
                    case "M03":
                        Save4HavcInfo();
                        break;
                    case "M05":
                        Save4WaterInfo();
                        break;
                    default:
                        if (isSolutionDesign(_taskInfo))//方案设计，认为是建筑专业提资过
                        {
                            Save4ArchtectureInfo1();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// InitializeComponent subscribes this empty handler to the control's Load event, so
        /// removing it means removing that subscription too.
        /// </summary>
        private void ucTaskInfo4Pi1_Load(object sender, EventArgs e)
        {

        }
    }
}
