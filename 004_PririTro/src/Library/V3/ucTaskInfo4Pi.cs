/*
 * Shows one task's project and engineering data from the workflow service and collects the edits
 * back. init stores the task, starts the achievement list, loads everything through
 * ShowEngineering and opens the tab for the task's discipline. ShowEngineering fetches the project
 * and the engineering by parts of the business key and fills the header boxes and each discipline
 * panel. It also builds one tab per unit, with the unit's panel kept in the page Tag. The
 * piProjectEngineering4 getters copy panel values into the single held engineering object and
 * return it, so init must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using PririTro.Common.WinControls;
using PririTro.Library.V3.UserControls;
using static Authen.V3.Constants;

namespace PririTro.Library.V3
{
    /// <summary>
    /// 提资任务信息：按业务键（项目_任务_工程）取工程，各专业参数页及单元、提资成果列表。
    /// </summary>
    public partial class ucTaskInfo4Pi : UserControl
    {
        /// <summary>
        /// Set by init and read again on every refresh.
        /// </summary>
        TaskInfo _taskInfo;
        /// <summary>
        /// Replaced on each load that gets this far. Every getter writes into and returns this one
        /// object, so changes copied by earlier getter calls are kept.
        /// </summary>
        PiProjectEngineering _piProjectEngineering;

        public event ReferDwgDelegate ReferEvent;//文件参照委托回调

        public ucTaskInfo4Pi()
        {
            InitializeComponent();
        }

        public void init(TaskInfo taskInfo, int fromType)
        {
            _taskInfo = taskInfo;
            // The achievement list is given the task before the engineering is loaded.
            ucAchievementList4Pi1.init(taskInfo);
            ShowEngineering();
            // The page of the task's discipline comes first.
            switch (taskInfo.majorCode)
            {
                // Any other major code leaves the selected tab unchanged, which on a new control
                // is the architecture page.
                case XYMajor.HVAC:
                    tabControl1.SelectedTab = tpHavc;
                    break;
                case XYMajor.ELECTRICAL:
                    tabControl1.SelectedTab = tpElectrical;
                    break;
                case XYMajor.WATER:
                    tabControl1.SelectedTab = tpWater;
                    break;
            }
        }

        /// <summary>
        /// 重新从工作流平台读取工程参数和提资成果。
        /// </summary>
        public void RefreshProjectInfo()
        {
            // Rebuilds the unit tabs from fresh data instead of adding to them.
            ShowEngineering();
            ucAchievementList4Pi1.RefreshProjectInfo();
        }

        void ShowEngineering()
        {
            try
            {
                // For example, the business key "P1_T7_E3" fetches project "P1" and engineering
                // "E3". A key with fewer than three parts throws, and the catch below handles it.
                string[] arr = _taskInfo.businessKey.Split('_');
                TableDataInfo<PiProjectInfo> projObj = WorkflowHelper.Instance.GetPiProjectInfo(arr[0]);
                // First throws when no rows come back. Execution then jumps to the catch and skips
                // everything after this point.
                PiProjectInfo p = projObj.rows.First();
                tbID.Text = p.projectNo;
                tbPro.Text = p.projectName;

                _piProjectEngineering = WorkflowHelper.Instance.GetPiProjectEngineering(arr[2]).data;
                var e = _piProjectEngineering;
                tbEngineering.Text = e.engineeringDesc;

                // When the engineering has no record for this discipline, a new one tied to its
                // projectInfoId and id is used, so the panel still has something to edit.
                ucArchtectureInfo1.Init(e.piProjectArchitectureInfo ?? new PiProjectArchitectureInfo { projectInfoId = e.projectInfoId, engineeringId = e.id });
                ShowUnits(tcArchitectureUnits, e.piProjectArchitectureUnitInfos, u => u.unitName, u =>
                {
                    var uc = new ucArchitectureUnitInfo();
                    uc.Init(u);
                    return uc;
                });
                ucHavcInfo1.Init(e.piProjectHavcInfo ?? new PiProjectHavcInfo { projectInfoId = e.projectInfoId, engineeringId = e.id });
                ucElectricalInfo1.Init(e.piProjectElectricalInfo ?? new PiProjectElectricalInfo { projectInfoId = e.projectInfoId, engineeringId = e.id });
                ucWaterInfo1.Init(e.piProjectWaterInfo ?? new PiProjectWaterInfo { projectInfoId = e.projectInfoId, engineeringId = e.id });
                ShowUnits(tcWaterUnits, e.piProjectWaterUnitInfos, u => u.unitName, u =>
                {
                    var uc = new ucProjectWaterUnitInfo();
                    uc.Init(u);
                    return uc;
                });
            }
            catch (Exception ex)
            {
                // Panels filled before a failure keep their new values, and the rest keep their
                // old ones.
                MessageBox.Show("工作流平台通讯异常，请尝试重新登录" + "\n错误信息:" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// 每个单元一页，页的 Tag 为单元的参数控件。
        /// </summary>
        static void ShowUnits<T>(TabControl tabControl, List<T> units, Func<T, string> name, Func<T, UserControl> panel)
        {
            // A null unit list leaves the control with no pages.
            tabControl.TabPages.Clear();
            foreach (T unit in units ?? new List<T>())
            {
                var page = new TabPage(name(unit)) { AutoScroll = true };
                UserControl uc = panel(unit);
                uc.Dock = DockStyle.Top;
                page.Controls.Add(uc);
                // UnitsOf reads the panel back from this Tag.
                page.Tag = uc;
                tabControl.TabPages.Add(page);
            }
        }

        static List<T> UnitsOf<T, TPanel>(TabControl tabControl, Func<TPanel, T> values)
        {
            // The result follows the page order, which is the order of the units.
            return tabControl.TabPages.Cast<TabPage>().Select(p => values((TPanel)p.Tag)).ToList();
        }

        public PiProjectEngineering piProjectEngineering4Archtecture
        {
            get
            {
                // This changes the shared engineering object as well as returning it.
                _piProjectEngineering.piProjectArchitectureInfo = ucArchtectureInfo1.piProjectArchitectureInfo;
                _piProjectEngineering.piProjectArchitectureUnitInfos = UnitsOf<PiProjectArchitectureUnitInfo, ucArchitectureUnitInfo>(tcArchitectureUnits, uc => uc.piProjectArchitectureUnitInfo);
                return _piProjectEngineering;
            }
        }

        /// <summary>
        /// 结构专业没有参数页，保存工程原有的结构参数。
        /// </summary>
        public PiProjectEngineering piProjectEngineering4Structure
        {
            // No panel is read, so the structure data is exactly as it was loaded.
            get { return _piProjectEngineering; }
        }

        public PiProjectEngineering piProjectEngineering4Havc
        {
            get
            {
                _piProjectEngineering.piProjectHavcInfo = ucHavcInfo1.piProjectHavcInfo;
                return _piProjectEngineering;
            }
        }

        public PiProjectEngineering piProjectEngineering4Electrical
        {
            get
            {
                _piProjectEngineering.piProjectElectricalInfo = ucElectricalInfo1.piProjectElectricalInfo;
                return _piProjectEngineering;
            }
        }

        public PiProjectEngineering piProjectEngineering4Water
        {
            get
            {
                _piProjectEngineering.piProjectWaterInfo = ucWaterInfo1.piProjectWaterInfo;
                _piProjectEngineering.piProjectWaterUnitInfos = UnitsOf<PiProjectWaterUnitInfo, ucProjectWaterUnitInfo>(tcWaterUnits, uc => uc.piProjectWaterUnitInfo);
                return _piProjectEngineering;
            }
        }

        /// <summary>
        /// 提资成果的“打开”：将成果文件交给宿主参照。
        /// </summary>
        private void ucAchievementList4Pi1_OpenEvent(PiProjectEngineeringAchievement achievement)
        {
            // The path is null when the achievement has no local storage. Nothing happens when no
            // handler is attached.
            ReferEvent?.Invoke(achievement.localStorage?.path);
        }
    }
}
