/*
 * Edits one PiProjectWaterUnitInfo record through the text boxes laid out in the designer part.
 * Init stores the record and fills every box from it. The piProjectWaterUnitInfo getter then
 * writes the current box contents back into that stored record and returns it. Both members share
 * the one private field, so Init must run before the getter is read. Numeric boxes are written
 * back only when Text_Verification.IsNum accepts their text, while the six position boxes are
 * always copied as plain strings.
 */
using Authen.V3;
using System;
using System.Windows.Forms;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucProjectWaterUnitInfo : UserControl
    {
        /// <summary>
        /// Set only by Init; the getter uses it without a null check, so it must hold a record
        /// before the getter is read.
        /// </summary>
        Authen.V3.WorkflowRESTAPI.PiProjectWaterUnitInfo _piProjectWaterUnitInfo;
        public ucProjectWaterUnitInfo()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Each read re-applies the current box contents to the stored record, so the returned
        /// record reflects every edit made since Init.
        /// </summary>
        public Authen.V3.WorkflowRESTAPI.PiProjectWaterUnitInfo piProjectWaterUnitInfo
        {
            get
            {
                // When IsNum rejects a box's text, that field keeps its earlier value, so clearing
                // a box never sets the field back to null. The first six numeric fields are parsed
                // as Int32 and then cast to float; for example, "30" is stored as 30f.
                if (Text_Verification.IsNum(tbdomesticWaterStandard.Text))
                {
                    _piProjectWaterUnitInfo.domesticWaterStandard = (float)(Convert.ToInt32(tbdomesticWaterStandard.Text));
                }
                if (Text_Verification.IsNum(tbdomesticWaterStorageTime.Text))
                {
                    _piProjectWaterUnitInfo.domesticWaterStorageTime = (float)(Convert.ToInt32(tbdomesticWaterStorageTime.Text));
                }
                if (Text_Verification.IsNum(tbdrinkingWaterStandard.Text))
                {
                    _piProjectWaterUnitInfo.drinkingWaterStandard = (float)(Convert.ToInt32(tbdrinkingWaterStandard.Text));
                }
                if (Text_Verification.IsNum(tbdrinkingWaterStorageTime.Text))
                {
                    _piProjectWaterUnitInfo.drinkingWaterStorageTime = (float)(Convert.ToInt32(tbdrinkingWaterStorageTime.Text));
                }


                if (Text_Verification.IsNum(tbwashingWaterConsumption.Text))
                {
                    _piProjectWaterUnitInfo.washingWaterConsumption = (float)(Convert.ToInt32(tbwashingWaterConsumption.Text));
                }
                if (Text_Verification.IsNum(tbflushingWaterConsumption.Text))
                {
                    _piProjectWaterUnitInfo.flushingWaterConsumption = (float)(Convert.ToInt32(tbflushingWaterConsumption.Text));
                }
                if (Text_Verification.IsNum(tbdisinfectionPersonPercent.Text))
                {
                    _piProjectWaterUnitInfo.disinfectionPersonPercent = (Convert.ToDouble(tbdisinfectionPersonPercent.Text));
                }
                if (Text_Verification.IsNum(tbdecontaminationWaterStandard.Text))
                {
                    _piProjectWaterUnitInfo.decontaminationWaterStandard = (Convert.ToDouble(tbdecontaminationWaterStandard.Text));
                }
                if (Text_Verification.IsNum(tbshowerWashingTemperature.Text))
                {
                    _piProjectWaterUnitInfo.showerWashingTemperature = (Convert.ToDouble(tbshowerWashingTemperature.Text));
                }

                // Position texts are copied without any check, so an empty box stores an empty
                // string in the record.
                _piProjectWaterUnitInfo.domesticWaterPos = tbdomesticWaterPos.Text;
                _piProjectWaterUnitInfo.drinkingWaterPos = tbdrinkingWaterPos.Text;
                _piProjectWaterUnitInfo.washingWaterPos = tbwashingWaterPos.Text;
                _piProjectWaterUnitInfo.collectingWellPos = tbcollectingWellPos.Text;
                _piProjectWaterUnitInfo.washingRoomFaucetPos = tbwashingRoomFaucetPos.Text;
                _piProjectWaterUnitInfo.floorDrainPos = tbfloorDrainPos.Text;
                return _piProjectWaterUnitInfo;
            }
        }
        /// <summary>
        /// Keeps the given record for the getter and mirrors it into the boxes; a numeric field
        /// without a value shows as an empty box.
        /// </summary>
        public void Init(Authen.V3.WorkflowRESTAPI.PiProjectWaterUnitInfo piProjectWaterUnitInfo)
        {
            _piProjectWaterUnitInfo = piProjectWaterUnitInfo;
            // ToString formats with the current culture, the same format the getter's Convert
            // calls read back.
            tbdomesticWaterStandard.Text = _piProjectWaterUnitInfo.domesticWaterStandard.HasValue ? _piProjectWaterUnitInfo.domesticWaterStandard.Value.ToString() : "";
            tbdrinkingWaterStandard.Text = _piProjectWaterUnitInfo.drinkingWaterStandard.HasValue ? _piProjectWaterUnitInfo.drinkingWaterStandard.Value.ToString() : "";
            tbdomesticWaterStorageTime.Text = _piProjectWaterUnitInfo.domesticWaterStorageTime.HasValue ? _piProjectWaterUnitInfo.domesticWaterStorageTime.Value.ToString() : "";
            tbdrinkingWaterStorageTime.Text = _piProjectWaterUnitInfo.drinkingWaterStorageTime.HasValue ? _piProjectWaterUnitInfo.drinkingWaterStorageTime.Value.ToString() : "";
            tbwashingWaterConsumption.Text = _piProjectWaterUnitInfo.washingWaterConsumption.HasValue ? _piProjectWaterUnitInfo.washingWaterConsumption.Value.ToString() : "";
            tbflushingWaterConsumption.Text = _piProjectWaterUnitInfo.flushingWaterConsumption.HasValue ? _piProjectWaterUnitInfo.flushingWaterConsumption.Value.ToString() : "";
            tbdisinfectionPersonPercent.Text = _piProjectWaterUnitInfo.disinfectionPersonPercent.HasValue ? _piProjectWaterUnitInfo.disinfectionPersonPercent.Value.ToString() : "";
            tbdecontaminationWaterStandard.Text = _piProjectWaterUnitInfo.decontaminationWaterStandard.HasValue ? _piProjectWaterUnitInfo.decontaminationWaterStandard.Value.ToString() : "";
            tbshowerWashingTemperature.Text = _piProjectWaterUnitInfo.showerWashingTemperature.HasValue ? _piProjectWaterUnitInfo.showerWashingTemperature.Value.ToString() : "";

            // Position strings are assigned to the boxes as they are, with no conversion.
            tbdomesticWaterPos.Text = _piProjectWaterUnitInfo.domesticWaterPos;
            tbdrinkingWaterPos.Text = _piProjectWaterUnitInfo.drinkingWaterPos;
            tbwashingWaterPos.Text = _piProjectWaterUnitInfo.washingWaterPos;
            tbcollectingWellPos.Text = _piProjectWaterUnitInfo.collectingWellPos;
            tbwashingRoomFaucetPos.Text = _piProjectWaterUnitInfo.washingRoomFaucetPos;
            tbfloorDrainPos.Text = _piProjectWaterUnitInfo.floorDrainPos;

        }
    }
}
