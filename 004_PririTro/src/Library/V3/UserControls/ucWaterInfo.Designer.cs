using System;
using Authen.V3.WorkflowRESTAPI;
using System.Windows.Forms;
using Authen.V3;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucWaterInfo : UserControl
    {
        private PiProjectWaterInfo _piProjectWaterInfo;

        public ucWaterInfo()
        {
            InitializeComponent();
        }

        public PiProjectWaterInfo piProjectWaterInfo
        {
            get
            {
                _piProjectWaterInfo.internalWaterSource = Convert.ToInt32(cbinternalWaterSource.Checked);
                _piProjectWaterInfo.externalWaterSource = Convert.ToInt32(cbexternalWaterSource.Checked);
                if (Text_Verification.IsNum(tbdisinfectionPersonPercent.Text))
                {
                    _piProjectWaterInfo.disinfectionPersonPercent = Convert.ToInt32(tbdisinfectionPersonPercent.Text);
                }
                if (Text_Verification.IsNum(tbdecontaminationWaterStandard.Text))
                {
                    _piProjectWaterInfo.decontaminationWaterStandard = Convert.ToInt32(tbdecontaminationWaterStandard.Text);
                }
                if (Text_Verification.IsNum(tbshowerWashingTemperature.Text))
                {
                    _piProjectWaterInfo.showerWashingTemperature = Convert.ToInt32(tbshowerWashingTemperature.Text);
                }
                _piProjectWaterInfo.waterSupplyInletPos = tbwaterSupplyInletPos.Text;
                _piProjectWaterInfo.waterSupplyInletPosDesc = tbwaterSupplyInletPosDesc.Text;
                _piProjectWaterInfo.drainageOutletPipePos = tbdrainageOutletPipePos.Text;
                _piProjectWaterInfo.drainageOutletPipePosDesc = tbdrainageOutletPipePosDesc.Text;
                return _piProjectWaterInfo;
            }
        }
        public void Init(PiProjectWaterInfo piProjectWaterInfo)
        {
            _piProjectWaterInfo = piProjectWaterInfo;
            cbinternalWaterSource.Checked = _piProjectWaterInfo.internalWaterSource > 0;
            cbexternalWaterSource.Checked = _piProjectWaterInfo.externalWaterSource > 0;
            tbdisinfectionPersonPercent.Text = _piProjectWaterInfo.disinfectionPersonPercent.ToString();
            tbdecontaminationWaterStandard.Text = _piProjectWaterInfo.decontaminationWaterStandard.ToString();
            tbshowerWashingTemperature.Text = _piProjectWaterInfo.showerWashingTemperature.ToString();
            tbwaterSupplyInletPos.Text = _piProjectWaterInfo.waterSupplyInletPos;
            tbwaterSupplyInletPosDesc.Text = _piProjectWaterInfo.waterSupplyInletPosDesc;
            tbdrainageOutletPipePos.Text = _piProjectWaterInfo.drainageOutletPipePos;
            tbdrainageOutletPipePosDesc.Text = _piProjectWaterInfo.drainageOutletPipePosDesc;
        }
    }
}
