/*
 * Shows and edits a project's HVAC settings. Init keeps the given info object, fills the text box,
 * binds each drop-down to a filtered set of cached dictionary entries and selects the stored
 * values. The piProjectHavcInfo getter then copies the current control values back into that same
 * object and returns it. Init must run before the getter is read, since the getter works on the
 * object Init kept.
 */
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucHavcInfo : UserControl
    {
        /// <summary>
        /// The object handed to Init. The getter changes and returns this same instance rather than
        /// building a new one, so the caller's own reference also sees the edits.
        /// </summary>
        private PiProjectHavcInfo _piProjectHavcInfo;

        public PiProjectHavcInfo piProjectHavcInfo { get
            {
                // The text box value is copied only when Text_Verification.IsNum accepts it;
                // otherwise the field keeps its earlier value.
                if(Text_Verification.IsNum(tbheatingInletLocation.Text))
                    _piProjectHavcInfo.heatingInletLocation = tbheatingInletLocation.Text;
                
                // When nothing is selected or the bound list is empty, SelectedValue is null, so
                // the ?? fallback keeps the stored value.
                _piProjectHavcInfo.normalVentilationForm = cbnormalVentilationForm.SelectedValue?.ToString() ?? _piProjectHavcInfo.normalVentilationForm;
                _piProjectHavcInfo.smokeExhaustForm = cbsmokeExhaustForm.SelectedValue?.ToString() ?? _piProjectHavcInfo.smokeExhaustForm;
                _piProjectHavcInfo.airOutletForm = cbairOutletForm.SelectedValue?.ToString() ?? _piProjectHavcInfo.airOutletForm;
                _piProjectHavcInfo.airDuctInterfacePosition = cbairDuctInterfacePosition.SelectedValue?.ToString() ?? _piProjectHavcInfo.airDuctInterfacePosition;
                _piProjectHavcInfo.wartimeVentilationForm = cbwartimeVentilationForm.SelectedValue?.ToString() ?? _piProjectHavcInfo.wartimeVentilationForm;

                return _piProjectHavcInfo;
            }
            
        }

        public ucHavcInfo()
        {
            InitializeComponent();
        }

        public void Init(PiProjectHavcInfo piProjectHavcInfo)
        {
            _piProjectHavcInfo = piProjectHavcInfo;

            tbheatingInletLocation.Text = _piProjectHavcInfo.heatingInletLocation;

            // Each list holds only the cached dictionary entries whose dictType equals the given
            // key. Each item shows its dictLabel and yields its dictValue as SelectedValue.
            List<SysDictData> SysDictDatanormalVentilationForm = WorkflowCacheManager.Instance.GetAllSysDictData().
            Where(t => t.dictType.Equals("pi_havc_normal_ventilation_form")).ToList();

            // DataSource is set before ValueMember and DisplayMember. Binding a non-empty list
            // selects its first item.
            cbnormalVentilationForm.DataSource = SysDictDatanormalVentilationForm;
            cbnormalVentilationForm.ValueMember = "dictValue";
            cbnormalVentilationForm.DisplayMember = "dictLabel";

            List<SysDictData> SysDictDatasmokeExhaustForm = WorkflowCacheManager.Instance.GetAllSysDictData().
                Where(t => t.dictType.Equals("pi_havc_smoke_exhaust_form")).ToList();

            cbsmokeExhaustForm.DataSource = SysDictDatasmokeExhaustForm;
            cbsmokeExhaustForm.ValueMember = "dictValue";
            cbsmokeExhaustForm.DisplayMember = "dictLabel";

            List<SysDictData> SysDictDataairOutletForm = WorkflowCacheManager.Instance.GetAllSysDictData().
                 Where(t => t.dictType.Equals("pi_havc_air_outlet_form")).ToList();

            cbairOutletForm.DataSource = SysDictDataairOutletForm;
            cbairOutletForm.ValueMember = "dictValue";
            cbairOutletForm.DisplayMember = "dictLabel";


            List<SysDictData> SysDictDataairDuctInterfacePosition = WorkflowCacheManager.Instance.GetAllSysDictData().
                Where(t => t.dictType.Equals("pi_havc_wartime_ventilation_form")).ToList();

            cbairDuctInterfacePosition.DataSource = SysDictDataairDuctInterfacePosition;
            cbairDuctInterfacePosition.ValueMember = "dictValue";
            cbairDuctInterfacePosition.DisplayMember = "dictLabel";

            List<SysDictData> SysDictDatawartimeVentilationForm = WorkflowCacheManager.Instance.GetAllSysDictData().
               Where(t => t.dictType.Equals("pi_havc_wartime_ventilation_form")).ToList();

            cbwartimeVentilationForm.DataSource = SysDictDatawartimeVentilationForm;
            cbwartimeVentilationForm.ValueMember = "dictValue";
            cbwartimeVentilationForm.DisplayMember = "dictLabel";


            // Selections are applied only after every list is bound, because SelectedValue is
            // matched against the bound items' dictValue. An empty stored value skips this step
            // and leaves the first bound item selected, which the getter will then write back into
            // the object.
            if (!string.IsNullOrEmpty(_piProjectHavcInfo.normalVentilationForm))
            {
                cbnormalVentilationForm.SelectedValue = _piProjectHavcInfo.normalVentilationForm;
            }

            if (!string.IsNullOrEmpty(_piProjectHavcInfo.smokeExhaustForm))
            {
                cbsmokeExhaustForm.SelectedValue = _piProjectHavcInfo.smokeExhaustForm;
            }


            if (!string.IsNullOrEmpty(_piProjectHavcInfo.airOutletForm))
            {
                cbairOutletForm.SelectedValue = _piProjectHavcInfo.airOutletForm;
            }


            if (!string.IsNullOrEmpty(_piProjectHavcInfo.airDuctInterfacePosition))
            {
                cbairDuctInterfacePosition.SelectedValue = _piProjectHavcInfo.airDuctInterfacePosition;
            }


            if (!string.IsNullOrEmpty(_piProjectHavcInfo.wartimeVentilationForm))
            {
                cbwartimeVentilationForm.SelectedValue = _piProjectHavcInfo.wartimeVentilationForm;
            }
        }

    }
}
