/*
 * Binds a project's electrical record to a panel of text boxes and drop-down lists, and reads the
 * user's edits back into it. Init stores the record, copies its position texts and cable core
 * count into the boxes, fills each single-choice list from the cached system dictionary by dict
 * type, and then selects the stored codes. The three load-level lists work differently: each holds
 * one combined item built from a comma-separated code string, and its "..." button replaces the
 * list's contents through a selection dialog. The piProjectElectricalInfo getter writes the
 * current control values into the stored record and returns it, so Init has to run before the
 * getter is read.
 */
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZwSoft.ZwCAD.ApplicationServices;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucElectricalInfo : UserControl
    {
        /// <summary>
        /// Record handed to Init. The getter writes into this field and returns it, so it stays
        /// null until Init runs, and reading the getter before then fails with a null reference.
        /// </summary>
        PiProjectElectricalInfo _piProjectElectricalInfo;


        /// <summary>
        /// Only builds the controls. No list has a data source and no record is held until Init is
        /// called.
        /// </summary>
        public ucElectricalInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 负荷信息实例
        /// </summary>
        public Authen.V3.WorkflowRESTAPI.PiProjectElectricalInfo piProjectElectricalInfo
        {
            // Every read copies the controls into the stored record, so each call overwrites
            // fields with whatever is on screen at that moment. Text fields are always copied.
            // Load-level fields fall back to an empty string when nothing is selected. Every other
            // list field is written only when something is selected and otherwise keeps its
            // previous value.
            get {
                // The core count is parsed only when Text_Verification.IsNum accepts the text.
                // Otherwise cableCores keeps its previous value, so a rejected entry does not
                // change the record. Convert.ToSingle uses the current culture, so "4" becomes
                // 4.0f.
                if (Text_Verification.IsNum(tbcableCores.Text))
                {
                    _piProjectElectricalInfo.cableCores = Convert.ToSingle(tbcableCores.Text);
                }
                _piProjectElectricalInfo.municipalPowerSupplyPos = tbmunicipalPowerSupplyPos.Text;
                _piProjectElectricalInfo.explosionProofWavePos = tbexplosionProofWavePos.Text;
                _piProjectElectricalInfo.municipalPowerSupplyInletPos = tbmunicipalPowerSupplyInletPos.Text;
                _piProjectElectricalInfo.generalDistributionBoxPos = tbgeneralDistributionBoxPos.Text;
                _piProjectElectricalInfo.groundingGridPos = tbgroundingGridPos.Text;
                _piProjectElectricalInfo.communicationSignalBoxPos = tbcommunicationSignalBoxPos.Text;
                _piProjectElectricalInfo.communicationSignalEntryPos = tbcommunicationSignalEntryPos.Text;
                _piProjectElectricalInfo.dieselPowerStationPos = tbdieselPowerStationPos.Text;
                _piProjectElectricalInfo.distributionBoxPos = tbdistributionBoxPos.Text;
                _piProjectElectricalInfo.dieselPowerDistibutionPos = tbdieselPowerDistibutionPos.Text;
                // After Init, a non-empty load level is held as one combined item whose value is
                // the whole stored code string, e.g. "a,c". With no selection, the field is
                // cleared to "" rather than kept.
                if (cbloadLevel1Content.SelectedValue != null)
                {
                    _piProjectElectricalInfo.loadLevel1Content = cbloadLevel1Content.SelectedValue.ToString();
                }
                else
                {
                    _piProjectElectricalInfo.loadLevel1Content = "";
                }
                if (cbloadLevel2Content.SelectedValue != null)
                {
                    _piProjectElectricalInfo.loadLevel2Content = cbloadLevel2Content.SelectedValue.ToString();
                }
                else
                {
                    _piProjectElectricalInfo.loadLevel2Content = "";
                }
                if (cbloadLevel3Content.SelectedValue != null)
                {
                    _piProjectElectricalInfo.loadLevel3Content = cbloadLevel3Content.SelectedValue.ToString();
                }
                else
                {
                    _piProjectElectricalInfo.loadLevel3Content = "";
                }
                // Unlike the load levels, these type fields are left untouched when their list has
                // no selection. That happens when the list is empty or when Init's stored code
                // matched no entry.
                if (cbpowerDistributionType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.powerDistributionType = cbpowerDistributionType.SelectedValue.ToString();
                }
                if (cbratedVoltageType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.ratedVoltageType = cbratedVoltageType.SelectedValue.ToString();
                }
                if (cbambientTemperatureType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.ambientTemperatureType = cbambientTemperatureType.SelectedValue.ToString();
                }
                if (cbcableGradeType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.cableGradeType = cbcableGradeType.SelectedValue.ToString();
                }
                if (cbcableCoreMaterialType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.cableCoreMaterialType = cbcableCoreMaterialType.SelectedValue.ToString();
                }
                if (cbcableLayingMethodType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.cableLayingMethodType = cbcableLayingMethodType.SelectedValue.ToString();
                }
                if (cbwireConduitType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.wireConduitType = cbwireConduitType.SelectedValue.ToString();
                }
                if (cbhighVoltageGroundingType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.highVoltageGroundingType = cbhighVoltageGroundingType.SelectedValue.ToString();
                }
                if (cblowVoltageGroundingType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.lowVoltageGroundingType = cblowVoltageGroundingType.SelectedValue.ToString();
                }
                if (cbpowerGroundingType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.powerGroundingType = cbpowerGroundingType.SelectedValue.ToString();
                }
                if (cbelectricityMeteringMethodType.SelectedValue != null)
                {
                    _piProjectElectricalInfo.electricityMeteringMethodType = cbelectricityMeteringMethodType.SelectedValue.ToString();
                }
                
                return _piProjectElectricalInfo;
            }
            
        }


        /// <summary>
        /// Call this after construction and before reading the getter. A null argument fails on the
        /// first line that reads from it, right after it is stored.
        /// </summary>
        public void Init(PiProjectElectricalInfo piProjectElectricalInfo)
        {
            _piProjectElectricalInfo = piProjectElectricalInfo;
            // cableCores is nullable. A missing value shows as an empty box, and a value such as
            // 2.5 is shown through ToString in the current culture.
            tbcableCores.Text = _piProjectElectricalInfo.cableCores.HasValue == true ? _piProjectElectricalInfo.cableCores.Value.ToString() : "";
            tbmunicipalPowerSupplyPos.Text = _piProjectElectricalInfo.municipalPowerSupplyPos;
            tbexplosionProofWavePos.Text = _piProjectElectricalInfo.explosionProofWavePos;
            tbmunicipalPowerSupplyInletPos.Text = _piProjectElectricalInfo.municipalPowerSupplyInletPos;
            tbgeneralDistributionBoxPos.Text = _piProjectElectricalInfo.generalDistributionBoxPos;
            tbgroundingGridPos.Text = _piProjectElectricalInfo.groundingGridPos;
            tbcommunicationSignalBoxPos.Text = _piProjectElectricalInfo.communicationSignalBoxPos;
            tbcommunicationSignalEntryPos.Text = _piProjectElectricalInfo.communicationSignalEntryPos;
            tbdieselPowerStationPos.Text = _piProjectElectricalInfo.dieselPowerStationPos;
            tbdieselPowerDistibutionPos.Text = _piProjectElectricalInfo.dieselPowerDistibutionPos;
            tbdistributionBoxPos.Text = _piProjectElectricalInfo.distributionBoxPos;

            // Each lookup filters the full cached dictionary by an exact, case-sensitive dictType
            // match. For the three load levels, the result is kept only as the label source for
            // the combined items built further down. It is not bound here, so a load-level list
            // stays empty when its stored string is empty.
            List<SysDictData> loadLevel1Contents = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_load1_content")).ToList();
            cbloadLevel1Content.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbloadLevel1Content.DisplayMember = "dictLabel";

            List<SysDictData> loadLevel2Contents = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_load2_content")).ToList();
            cbloadLevel2Content.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbloadLevel2Content.DisplayMember = "dictLabel";

            List<SysDictData> loadLevel3Contents = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_load3_content")).ToList();
            cbloadLevel3Content.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbloadLevel3Content.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_power_distribution_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_power_distribution_type")).ToList();
            // Binding a non-empty list makes its first entry the current selection. If the stored
            // code for this field is empty, that first entry remains selected, and the getter
            // later writes its dictValue into the record.
            cbpowerDistributionType.DataSource = pi_electrical_power_distribution_types;
            // ValueMember and DisplayMember are set before any SelectedValue assignment below,
            // because a ListControl rejects SelectedValue while ValueMember is empty.
            cbpowerDistributionType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbpowerDistributionType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_rated_voltage_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_rated_voltage_type")).ToList();
            cbratedVoltageType.DataSource = pi_electrical_rated_voltage_types;
            cbratedVoltageType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbratedVoltageType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_ambient_temperature_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_ambient_temperature_type")).ToList();
            cbambientTemperatureType.DataSource = pi_electrical_ambient_temperature_types;
            cbambientTemperatureType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbambientTemperatureType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_cable_grade_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_cable_grade_type")).ToList();
            cbcableGradeType.DataSource = pi_electrical_cable_grade_types;
            cbcableGradeType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbcableGradeType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_cable_core_material_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_cable_core_material_type")).ToList();
            cbcableCoreMaterialType.DataSource = pi_electrical_cable_core_material_types;
            cbcableCoreMaterialType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbcableCoreMaterialType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_cable_laying_method_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_cable_laying_method_type")).ToList();
            cbcableLayingMethodType.DataSource = pi_electrical_cable_laying_method_types;
            cbcableLayingMethodType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbcableLayingMethodType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_wire_conduit_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_wire_conduit_type")).ToList();
            cbwireConduitType.DataSource = pi_electrical_wire_conduit_types;
            cbwireConduitType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbwireConduitType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_high_voltage_grounding_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_high_voltage_grounding_type")).ToList();
            cbhighVoltageGroundingType.DataSource = pi_electrical_high_voltage_grounding_types;
            cbhighVoltageGroundingType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbhighVoltageGroundingType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_low_voltage_grounding_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_low_voltage_grounding_type")).ToList();
            cblowVoltageGroundingType.DataSource = pi_electrical_low_voltage_grounding_types;
            cblowVoltageGroundingType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cblowVoltageGroundingType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_power_grounding_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_power_grounding_type")).ToList();
            cbpowerGroundingType.DataSource = pi_electrical_power_grounding_types;
            cbpowerGroundingType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbpowerGroundingType.DisplayMember = "dictLabel";

            List<SysDictData> pi_electrical_electricity_metering_method_types = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_electricity_metering_method_type")).ToList();
            cbelectricityMeteringMethodType.DataSource = pi_electrical_electricity_metering_method_types;
            cbelectricityMeteringMethodType.ValueMember = "dictValue";//设置ValueMember相当于设置了作为识别的ID
            cbelectricityMeteringMethodType.DisplayMember = "dictLabel";

            // A stored load string becomes one synthetic item. Its dictValue is the whole stored
            // string, and its dictLabel joins the labels of dictionary entries whose codes appear
            // in it. For stored "a,c" with entries a→X, b→Y and c→Z, the list shows "X,Z" and
            // keeps the value "a,c".
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.loadLevel1Content) == false)
            {
                string[] tmp = _piProjectElectricalInfo.loadLevel1Content.Split(",".ToCharArray());
                // Labels come out in dictionary order, not stored order. A code absent from the
                // dictionary adds no label but stays in the value. Contains compares whole split
                // parts without trimming, so "a, c" would not match entry c.
                List<SysDictData> l = loadLevel1Contents.Where(t => tmp.Contains(t.dictValue)).ToList();
                List<SysDictData> l2 = new List<SysDictData> {
                    new SysDictData
                    {
                         dictValue = _piProjectElectricalInfo.loadLevel1Content,
                         dictLabel =string.Join(",",l.Select(t => t.dictLabel).ToList()),
                    }
                };
                // ValueMember was set above, so selecting by the full stored string picks out the
                // single synthetic item.
                cbloadLevel1Content.DataSource = l2;
                cbloadLevel1Content.SelectedValue = _piProjectElectricalInfo.loadLevel1Content;
            }
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.loadLevel2Content) == false)
            {
                string[] tmp = _piProjectElectricalInfo.loadLevel2Content.Split(",".ToCharArray());
                List<SysDictData> l = loadLevel2Contents.Where(t => tmp.Contains(t.dictValue)).ToList();
                List<SysDictData> l2 = new List<SysDictData> {
                    new SysDictData
                    {
                         dictValue = _piProjectElectricalInfo.loadLevel2Content,
                         dictLabel =string.Join(",",l.Select(t => t.dictLabel).ToList()),
                    }
                };
                // Same combining step as level one, using the level-two dictionary entries, so the
                // label reflects only codes found there.
                cbloadLevel2Content.DataSource = l2;
                cbloadLevel2Content.SelectedValue = _piProjectElectricalInfo.loadLevel2Content;
            }
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.loadLevel3Content) == false)
            {
                string[] tmp = _piProjectElectricalInfo.loadLevel3Content.Split(",".ToCharArray());
                List<SysDictData> l = loadLevel3Contents.Where(t => tmp.Contains(t.dictValue)).ToList();
                List<SysDictData> l2 = new List<SysDictData> {
                    new SysDictData
                    {
                         dictValue = _piProjectElectricalInfo.loadLevel3Content,
                         dictLabel =string.Join(",",l.Select(t => t.dictLabel).ToList()),
                    }
                };
                // Same combining step for level three. The value written back by the getter is
                // again the unchanged stored string unless a dialog replaces the list.
                cbloadLevel3Content.DataSource = l2;
                cbloadLevel3Content.SelectedValue = _piProjectElectricalInfo.loadLevel3Content;
            }

            // A stored code that matches no entry leaves the list at index -1 with no selection,
            // and the getter then keeps the record's old value for that field.
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.powerDistributionType) == false)
                cbpowerDistributionType.SelectedValue = _piProjectElectricalInfo.powerDistributionType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.ratedVoltageType) == false)
                cbratedVoltageType.SelectedValue = _piProjectElectricalInfo.ratedVoltageType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.ambientTemperatureType) == false)
                cbambientTemperatureType.SelectedValue = _piProjectElectricalInfo.ambientTemperatureType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.cableGradeType) == false)
                cbcableGradeType.SelectedValue = _piProjectElectricalInfo.cableGradeType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.cableCoreMaterialType) == false)
                cbcableCoreMaterialType.SelectedValue = _piProjectElectricalInfo.cableCoreMaterialType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.cableLayingMethodType) == false)
                cbcableLayingMethodType.SelectedValue = _piProjectElectricalInfo.cableLayingMethodType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.wireConduitType) == false)
                cbwireConduitType.SelectedValue = _piProjectElectricalInfo.wireConduitType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.highVoltageGroundingType) == false)
                cbhighVoltageGroundingType.SelectedValue = _piProjectElectricalInfo.highVoltageGroundingType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.lowVoltageGroundingType) == false)
                cblowVoltageGroundingType.SelectedValue = _piProjectElectricalInfo.lowVoltageGroundingType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.powerGroundingType) == false)
                cbpowerGroundingType.SelectedValue = _piProjectElectricalInfo.powerGroundingType;
            if (string.IsNullOrEmpty(_piProjectElectricalInfo.electricityMeteringMethodType) == false)
                cbelectricityMeteringMethodType.SelectedValue = _piProjectElectricalInfo.electricityMeteringMethodType;

        }
        /// <summary>
        /// Handler for the level-one load list. It passes every level-one dictionary entry to the
        /// dialog as Sources and the list's current items as SelectedItems.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            List<SysDictData> loadLevel1Contents = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_load1_content")).ToList();
            frmElectricalLoadSelect form = new frmElectricalLoadSelect();
            form.Sources = loadLevel1Contents;
            // When Init found no stored level-one string, the list has no data source and
            // SelectedItems is not assigned. If the data source is some other type, the "as" cast
            // yields null.
            if (cbloadLevel1Content.DataSource != null)
                form.SelectedItems = cbloadLevel1Content.DataSource as List<SysDictData>;
            
            // ShowModalDialog opens the form modally with this control as owner. Any result other
            // than OK leaves the list unchanged.
            if(ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(this, form) == DialogResult.OK)
            {
                // Clearing the data source first forces a rebind even if the form returns the same
                // list instance it was given. The members are set again afterwards so items still
                // display dictLabel and yield dictValue.
                cbloadLevel1Content.DataSource = null;
                cbloadLevel1Content.DataSource = form.SelectedItems;
                cbloadLevel1Content.ValueMember = "dictValue";
                cbloadLevel1Content.DisplayMember = "dictLabel";

                // Selecting index 0 makes the first returned item's dictValue the single value the
                // getter writes for level one. Other items in the returned list do not reach the
                // record.
                if (cbloadLevel1Content.DataSource != null)
                    cbloadLevel1Content.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same steps as button2_Click, applied to cbloadLevel3Content with the
        /// pi_electrical_load3_content entries as the choices.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            List<SysDictData> loadLevel2Contents = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_load3_content")).ToList();
            frmElectricalLoadSelect form = new frmElectricalLoadSelect();
            form.Sources = loadLevel2Contents;
            if (cbloadLevel3Content.DataSource != null)
                form.SelectedItems = cbloadLevel3Content.DataSource as List<SysDictData>;

            // Only an OK result replaces the level-three list. Cancelling keeps Init's combined
            // item or the previous dialog result.
            if (ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(this, form) == DialogResult.OK)
            {
                cbloadLevel3Content.DataSource = null;
                cbloadLevel3Content.DataSource = form.SelectedItems;
                cbloadLevel3Content.ValueMember = "dictValue";
                cbloadLevel3Content.DisplayMember = "dictLabel";

                // As for level one, the first returned item's dictValue becomes what the getter
                // stores as loadLevel3Content.
                if (cbloadLevel3Content.DataSource != null)
                    cbloadLevel3Content.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same steps as button2_Click, applied to cbloadLevel2Content with the
        /// pi_electrical_load2_content entries as the choices.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            List<SysDictData> loadLevel2Contents = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_electrical_load2_content")).ToList();
            frmElectricalLoadSelect form = new frmElectricalLoadSelect();
            form.Sources = loadLevel2Contents;
            if (cbloadLevel2Content.DataSource != null)
                form.SelectedItems = cbloadLevel2Content.DataSource as List<SysDictData>;

            if (ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(this, form) == DialogResult.OK)
            {
                // Rebinding through null again ensures the returned list is re-read even when the
                // form hands back the same instance.
                cbloadLevel2Content.DataSource = null;
                cbloadLevel2Content.DataSource = form.SelectedItems;
                cbloadLevel2Content.ValueMember = "dictValue";
                cbloadLevel2Content.DisplayMember = "dictLabel";

                // The first returned item becomes the selection, so its dictValue is what the
                // getter writes as loadLevel2Content.
                if (cbloadLevel2Content.DataSource != null)
                    cbloadLevel2Content.SelectedIndex = 0;
            }
        }
    }
}
