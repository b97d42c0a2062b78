/*
 * A WinForms panel for viewing and editing one PiProjectArchitectureUnitInfo record. Init takes
 * the record, writes each nullable number into its text box and fills seven drop-down lists from
 * the cached system dictionary, then selects the stored codes. The piProjectArchitectureUnitInfo
 * getter reads the boxes and lists back into that same object and returns it. Init must run before
 * the getter, because the getter works on the object Init stored.
 */
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucArchitectureUnitInfo : UserControl
    {
        /// <summary>
        /// The record given to Init. The getter writes into it directly, so the caller's object is
        /// changed in place, not copied.
        /// </summary>
        PiProjectArchitectureUnitInfo _piProjectArchitectureUnitInfo;
        /// <summary>
        /// InitializeComponent only builds and lays out the empty controls. Nothing is filled until
        /// Init is called.
        /// </summary>
        public ucArchitectureUnitInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the object passed to Init, updated from the controls. If Init has not been
        /// called, the field is null and the first assignment throws NullReferenceException.
        /// </summary>
        public PiProjectArchitectureUnitInfo piProjectArchitectureUnitInfo
        {
            get
            {
                // A field is overwritten only when its box holds text that Text_Verification.IsNum
                // accepts. An empty or non-numeric box leaves the field at its earlier value
                // rather than setting it to null. For example, "12.5" sets designBuildingArea to
                // 12.5f, while "" keeps the old value.
                if (Text_Verification.IsNum(tbdesignBuildingArea.Text))
                {
                    _piProjectArchitectureUnitInfo.designBuildingArea = Convert.ToSingle(tbdesignBuildingArea.Text);
                }
                if (Text_Verification.IsNum(tbstoreyHeight.Text))
                {
                    _piProjectArchitectureUnitInfo.storeyHeight = Convert.ToSingle(tbstoreyHeight.Text);
                }
                if (Text_Verification.IsNum(tbmaskingRate.Text))
                {
                    _piProjectArchitectureUnitInfo.maskingRate = Convert.ToSingle(tbmaskingRate.Text);
                }
                if (Text_Verification.IsNum(tbpersonnelAreaIndicator.Text))
                {
                    _piProjectArchitectureUnitInfo.personnelAreaIndicator = Convert.ToSingle(tbpersonnelAreaIndicator.Text);
                }
                if (Text_Verification.IsNum(tbpeopleShelteredNum.Text))
                {
                    _piProjectArchitectureUnitInfo.peopleShelteredNum = Convert.ToSingle(tbpeopleShelteredNum.Text);
                }
                if (Text_Verification.IsNum(tbestimatedEvacuationWidth.Text))
                {
                    _piProjectArchitectureUnitInfo.estimatedEvacuationWidth = Convert.ToSingle(tbestimatedEvacuationWidth.Text);
                }
                if (Text_Verification.IsNum(tbdesignEvacuationWidth.Text))
                {
                    _piProjectArchitectureUnitInfo.designEvacuationWidth = Convert.ToSingle(tbdesignEvacuationWidth.Text);
                }
                // The entrance counts are parsed with Convert.ToSingle like the other boxes, so a
                // value such as "2.5" is stored as given and is not rounded to a whole number.
                if (Text_Verification.IsNum(tbmainEntrancesNum.Text))
                {
                    _piProjectArchitectureUnitInfo.mainEntrancesNum = Convert.ToSingle(tbmainEntrancesNum.Text);
                }
                if (Text_Verification.IsNum(tbsecondaryEntrancesNum.Text))
                {
                    _piProjectArchitectureUnitInfo.secondaryEntrancesNum = Convert.ToSingle(tbsecondaryEntrancesNum.Text);
                }
                if (Text_Verification.IsNum(tbcoverThickness.Text))
                {
                    _piProjectArchitectureUnitInfo.coverThickness = Convert.ToSingle(tbcoverThickness.Text);
                }
                if (Text_Verification.IsNum(tbupperSingleSurfaceAyerThickness.Text))
                {
                    _piProjectArchitectureUnitInfo.upperSingleSurfaceAyerThickness = Convert.ToSingle(tbupperSingleSurfaceAyerThickness.Text);
                }
                if (Text_Verification.IsNum(tbtopPlateThickness.Text))
                {
                    _piProjectArchitectureUnitInfo.topPlateThickness = Convert.ToSingle(tbtopPlateThickness.Text);
                }
                // SelectedValue is the bound item's dictValue, because Init sets ValueMember. It
                // is null only when nothing is selected, and in that case the stored code is left
                // unchanged.
                if (cbpeaceFunction.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.peaceFunction = cbpeaceFunction.SelectedValue.ToString();
                }
                if (cbwarFunction.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.warFunction = cbwarFunction.SelectedValue.ToString();
                }
                if (cbnuclearWeaponResistanceLevel.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.nuclearWeaponResistanceLevel = cbnuclearWeaponResistanceLevel.SelectedValue.ToString();
                }
                if (cbconventionalWeaponsResistanceLevel.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.conventionalWeaponsResistanceLevel = cbconventionalWeaponsResistanceLevel.SelectedValue.ToString();
                }
                if (cbchemicalProtectionLevel.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.chemicalProtectionLevel = cbchemicalProtectionLevel.SelectedValue.ToString();
                }
                if (cbentrancesDrainageMethod.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.entrancesDrainageMethod = cbentrancesDrainageMethod.SelectedValue.ToString();
                }
                if (cbventilationShaftDrainageMethod.SelectedValue != null)
                {
                    _piProjectArchitectureUnitInfo.ventilationShaftDrainageMethod = cbventilationShaftDrainageMethod.SelectedValue.ToString();
                }
                // The same instance every time. Each read writes the current control values into
                // the caller's record again.
                return _piProjectArchitectureUnitInfo;
            }
        }

        /// <summary>
        /// Keeps a reference to the record, shows its values, then binds and selects the dictionary
        /// lists. The lists must be bound before the selection step, because SelectedValue can only
        /// match items that are already in the bound list.
        /// </summary>
        public void Init(PiProjectArchitectureUnitInfo piProjectArchitectureUnitInfo)
        {
            _piProjectArchitectureUnitInfo = piProjectArchitectureUnitInfo;
            // A missing value becomes an empty box, and a present value uses float.ToString in the
            // current culture. For example, null gives "", and 350.5 gives "350.5".
            // Convert.ToSingle reads the text back in the same culture.
            tbdesignBuildingArea.Text = (_piProjectArchitectureUnitInfo.designBuildingArea.HasValue? _piProjectArchitectureUnitInfo.designBuildingArea.Value.ToString(): "");
            tbstoreyHeight.Text = (_piProjectArchitectureUnitInfo.storeyHeight.HasValue? _piProjectArchitectureUnitInfo.storeyHeight.Value.ToString() : "");
            tbmaskingRate.Text = (_piProjectArchitectureUnitInfo.maskingRate.HasValue ? _piProjectArchitectureUnitInfo.maskingRate.Value.ToString() : "");
            tbpersonnelAreaIndicator.Text = (_piProjectArchitectureUnitInfo.personnelAreaIndicator.HasValue ? _piProjectArchitectureUnitInfo.personnelAreaIndicator.Value.ToString() : "");
            tbpeopleShelteredNum.Text = (_piProjectArchitectureUnitInfo.peopleShelteredNum.HasValue ? _piProjectArchitectureUnitInfo.peopleShelteredNum.Value.ToString() : "");
            tbestimatedEvacuationWidth.Text = (_piProjectArchitectureUnitInfo.estimatedEvacuationWidth.HasValue ? _piProjectArchitectureUnitInfo.estimatedEvacuationWidth.Value.ToString() : "");
            tbdesignEvacuationWidth.Text = (_piProjectArchitectureUnitInfo.designEvacuationWidth.HasValue ? _piProjectArchitectureUnitInfo.designEvacuationWidth.Value.ToString() : "");
            tbmainEntrancesNum.Text = (_piProjectArchitectureUnitInfo.mainEntrancesNum.HasValue ? _piProjectArchitectureUnitInfo.mainEntrancesNum.Value.ToString() : "");
            tbsecondaryEntrancesNum.Text = (_piProjectArchitectureUnitInfo.secondaryEntrancesNum.HasValue ? _piProjectArchitectureUnitInfo.secondaryEntrancesNum.Value.ToString() : "");
            tbcoverThickness.Text = (_piProjectArchitectureUnitInfo.coverThickness.HasValue ? _piProjectArchitectureUnitInfo.coverThickness.Value.ToString() : "");
            tbupperSingleSurfaceAyerThickness.Text = (_piProjectArchitectureUnitInfo.upperSingleSurfaceAyerThickness.HasValue ? _piProjectArchitectureUnitInfo.upperSingleSurfaceAyerThickness.Value.ToString() : "");
            tbtopPlateThickness.Text = (_piProjectArchitectureUnitInfo.topPlateThickness.HasValue ? _piProjectArchitectureUnitInfo.topPlateThickness.Value.ToString() : "");
            // Parses the two thickness boxes just filled and stores them back on the record. When
            // a value was null, its box is "" and the field stays null.
            if (Text_Verification.IsNum(tbupperSingleSurfaceAyerThickness.Text))
            {
                _piProjectArchitectureUnitInfo.upperSingleSurfaceAyerThickness = Convert.ToSingle(tbupperSingleSurfaceAyerThickness.Text);
            }
            if (Text_Verification.IsNum(tbtopPlateThickness.Text))
            {
                _piProjectArchitectureUnitInfo.topPlateThickness = Convert.ToSingle(tbtopPlateThickness.Text);
            }

            // Selects the dictionary rows whose dictType matches this list. ToList gives each
            // combo its own list object, so each has its own binding position; if two combos
            // shared one list, selecting in one would move the other. Equals is an exact,
            // case-sensitive match, and a type with no rows leaves the combo empty.
            var pi_architecture_peace_function = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_peace_function")).ToList();
            cbpeaceFunction.DataSource = pi_architecture_peace_function;
            // dictValue is the stored code that the getter reads through SelectedValue, and
            // dictLabel is the text the user sees.
            cbpeaceFunction.ValueMember = "dictValue";
            cbpeaceFunction.DisplayMember = "dictLabel";

            // The war-function list, filled the same way from its own dictionary type.
            var pi_architecture_war_function = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_war_function")).ToList();
            cbwarFunction.DataSource = pi_architecture_war_function;
            cbwarFunction.ValueMember = "dictValue";
            cbwarFunction.DisplayMember = "dictLabel";
            // Nuclear, conventional-weapon and chemical levels use the same filter-and-bind
            // pattern as the function lists above.
            var pi_architecture_nuclear_weapon = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_nuclear_weapon")).ToList();
            cbnuclearWeaponResistanceLevel.DataSource = pi_architecture_nuclear_weapon;
            cbnuclearWeaponResistanceLevel.ValueMember = "dictValue";
            cbnuclearWeaponResistanceLevel.DisplayMember = "dictLabel";
            var pi_architecture_conventional_weapons = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_conventional_weapons")).ToList();
            cbconventionalWeaponsResistanceLevel.DataSource = pi_architecture_conventional_weapons;
            cbconventionalWeaponsResistanceLevel.ValueMember = "dictValue";
            cbconventionalWeaponsResistanceLevel.DisplayMember = "dictLabel";
            var pi_architecture_chemical_protection = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_chemical_protection")).ToList();
            cbchemicalProtectionLevel.DataSource = pi_architecture_chemical_protection;
            cbchemicalProtectionLevel.ValueMember = "dictValue";
            cbchemicalProtectionLevel.DisplayMember = "dictLabel";
            // The two drainage lists follow the same pattern, with separate dictionary types for
            // entrances and ventilation shafts.
            var pi_architecture_entrances_drainage = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_entrances_drainage")).ToList();
            cbentrancesDrainageMethod.DataSource = pi_architecture_entrances_drainage;
            cbentrancesDrainageMethod.ValueMember = "dictValue";
            cbentrancesDrainageMethod.DisplayMember = "dictLabel";
            var pi_architecture_ventilation_shaft_drainage = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_ventilation_shaft_drainage")).ToList();
            cbventilationShaftDrainageMethod.DataSource = pi_architecture_ventilation_shaft_drainage;
            cbventilationShaftDrainageMethod.ValueMember = "dictValue";
            cbventilationShaftDrainageMethod.DisplayMember = "dictLabel";


            // A stored code is applied only when it is non-empty. Otherwise the combo keeps
            // whatever item binding selected, usually the first one. A later getter call would
            // then write that item's dictValue into the record even if the user never chose it.
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.peaceFunction))
            {
                // Assigning SelectedValue finds the bound item whose dictValue equals the stored
                // string, comparing by value.
                cbpeaceFunction.SelectedValue = _piProjectArchitectureUnitInfo.peaceFunction;
            }
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.warFunction))
            {
                cbwarFunction.SelectedValue = _piProjectArchitectureUnitInfo.warFunction;
            }
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.nuclearWeaponResistanceLevel))
            {
                // Restores the saved nuclear level; this works only because the list was bound
                // above.
                cbnuclearWeaponResistanceLevel.SelectedValue = _piProjectArchitectureUnitInfo.nuclearWeaponResistanceLevel;
            }
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.conventionalWeaponsResistanceLevel))
            {
                cbconventionalWeaponsResistanceLevel.SelectedValue = _piProjectArchitectureUnitInfo.conventionalWeaponsResistanceLevel;
            }
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.chemicalProtectionLevel))
            {
                cbchemicalProtectionLevel.SelectedValue = _piProjectArchitectureUnitInfo.chemicalProtectionLevel;
            }
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.entrancesDrainageMethod))
            {
                // Restores the saved entrances drainage method; an empty stored value is skipped
                // by the check above.
                cbentrancesDrainageMethod.SelectedValue = _piProjectArchitectureUnitInfo.entrancesDrainageMethod;
            }
            if (!string.IsNullOrEmpty(_piProjectArchitectureUnitInfo.ventilationShaftDrainageMethod))
            {
                // The last restore step. After this, every control reflects the record passed in.
                cbventilationShaftDrainageMethod.SelectedValue = _piProjectArchitectureUnitInfo.ventilationShaftDrainageMethod;
            }
        }

        /// <summary>
        /// Hooked to the control's Load event in InitializeComponent. All the filling is done by
        /// Init, so this handler's timing has no effect on the displayed data.
        /// </summary>
        private void ucArchitectureUnitInfo_Load(object sender, EventArgs e)
        {

        }
    }
}
