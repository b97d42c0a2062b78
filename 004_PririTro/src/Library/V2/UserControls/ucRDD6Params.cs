/*
 * Lets the user pick a door standard, then a door type, then a layout from a fixed list of strings
 * tied to that type. Selections cascade: Load binds the standards, each standard change rebinds
 * the door types through BindDoorType, and each door type change rebinds the layouts through
 * BindOILCOLLLAYOUT. Door types that have no layout list are filtered out before binding.
 * Preselections come from userDefaultSelection, which must be filled before Load. GetParams
 * returns the door type id and the matching layout detail id, and writes the choices to the ini
 * store under StoreKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Authen.V2;
using PririTro.Library.V2;

using Authen.RESTAPI;

namespace PririTro.Library.V2.UserControls
{
    public partial class ucRDD6Params : ucBase
    {
        /// <summary>
        /// Layout parameter details are loaded in Load. GetParams finds the Id whose detail Name
        /// equals the selected layout string.
        /// </summary>
        private List<ParameterDetail> _OILCOLLLAYOUTList;
        /// <summary>
        /// Layout choices for a group of door types. The last three arrays are identical. The
        /// system default "双列合并(2BX1)" appears in all four arrays, so it can be selected for every
        /// door type.
        /// </summary>
        string[] _OILCOLLLAYOUT_Array1 = new string[] { "单列(1BX1)", "双列(1BX2)", "双列合并(2BX1)" };
        string[] _OILCOLLLAYOUT_Array2 = new string[] { "双列(1BX2)", "三列(1BX3)", "双列合并(2BX1)" };
        string[] _OILCOLLLAYOUT_Array3 = new string[] { "双列(1BX2)", "三列(1BX3)", "双列合并(2BX1)" };
        string[] _OILCOLLLAYOUT_Array4 = new string[] { "双列(1BX2)", "三列(1BX3)", "双列合并(2BX1)" };

        /// <summary>
        /// Maps a door type name to its layout list. BindOILCOLLLAYOUT indexes this directly, so
        /// every door type Name offered must be a key.
        /// </summary>
        Dictionary<string, string[]> _mapping = new Dictionary<string, string[]>();

        /// <summary>
        /// These door types have no entry in _mapping. BindDoorType drops them, so the lookup in
        /// BindOILCOLLLAYOUT never receives them.
        /// </summary>
        List<string> _removeDoorType = new List<string>()
        {
            "BMH03600","BMH05700","HK0400","HK0500"
        };

        public ucRDD6Params()
        {
            // The mapping is filled after InitializeComponent and is still ready in time, because
            // the lookup only runs from combo events raised in Load.
            InitializeComponent();

            _mapping.Add("BMH08000", _OILCOLLLAYOUT_Array1);
            _mapping.Add("HK0600", _OILCOLLLAYOUT_Array1);

            _mapping.Add("BMH11000", _OILCOLLLAYOUT_Array2);
            _mapping.Add("HK0700", _OILCOLLLAYOUT_Array2);

            _mapping.Add("BMH14500", _OILCOLLLAYOUT_Array3);
            _mapping.Add("HK0800", _OILCOLLLAYOUT_Array3);

            _mapping.Add("BMH22000", _OILCOLLLAYOUT_Array4);
            _mapping.Add("HK1000", _OILCOLLLAYOUT_Array4);
        }

        private void ucRDD6Params_Load(object sender, EventArgs e)
        {
            var standards = CacheManager.Instance.GetParameters("STANDARD");
            this.cbDoorStandard.DataSource = standards;
            this.cbDoorStandard.ValueMember = "Id";
            this.cbDoorStandard.DisplayMember = "Name";
            // Preselecting the stored standard raises SelectedIndexChanged, which cascades into
            // BindDoorType and then BindOILCOLLLAYOUT.
            if (standards.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
            {
                this.cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
            }

            _OILCOLLLAYOUTList = CacheManager.Instance.GetParamDetails("OILCOLLLAYOUT");
        }

        private void CbDoorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindOILCOLLLAYOUT();
        }

        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        private void BindDoorType()
        {
            string dId = string.Empty;
            if (cbDoorStandard.SelectedItem != null)
            {
                dId = (cbDoorStandard.SelectedItem as Parameter).Id.ToString();
            }

            if (!string.IsNullOrEmpty(dId))
            {
                // Door types are filtered by Name against _removeDoorType. For example, HK0400 is
                // dropped, while HK0600 stays and maps to the first layout array.
                var paraDetails = CacheManager.Instance.GetParamDetails("HANGERTYPE", dId)
                    .Where(dtl => !_removeDoorType.Contains(dtl.Name)).ToList();
                this.cbDoorType.DataSource = paraDetails;
                this.cbDoorType.ValueMember = "id";
                this.cbDoorType.DisplayMember = "Name";
                if (paraDetails.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    this.cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
            }
        }

        private void BindOILCOLLLAYOUT()
        {
            // Nothing is bound while no door type is selected.
            if (this.cbDoorType.SelectedItem == null) return;
            var mapping = _mapping[(this.cbDoorType.SelectedItem as ParameterDetail).Name];
            this.cbOILCOLLLAYOUT.DataSource = mapping;
            // Layouts are compared as strings, so the stored value must match an array entry
            // character for character.
            if (!string.IsNullOrEmpty(userDefaultSelection["OILCOLLLAYOUT"]) && mapping.Contains(userDefaultSelection["OILCOLLLAYOUT"]))
            {
                this.cbOILCOLLLAYOUT.SelectedItem = userDefaultSelection["OILCOLLLAYOUT"];
            }
        }

        public override List<string> GetParams()
        {
            List<string> lists = new List<string>();
            // BLOCK_RDD6_DoorType_OILCOLLLAYOUT
            lists.Add(Convert.ToString(this.cbDoorType.SelectedValue));
            // The result order follows the block name pattern: door type id first, then layout
            // detail id. First throws InvalidOperationException if no detail Name equals the
            // selected layout.
            lists.Add(_OILCOLLLAYOUTList.Where(d => d.Name.Equals(this.cbOILCOLLLAYOUT.SelectedItem.ToString())).First().Id.ToString());

            // The choices are saved for ReadUserSelection. The door type write is skipped when
            // nothing is selected, but the standard and layout writes expect a selection.
            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            if (this.cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", this.cbDoorType.SelectedValue.ToString());
            }
            iniClass.Write(StoreKey, "OILCOLLLAYOUT", this.cbOILCOLLLAYOUT.SelectedItem.ToString());

            return lists;
        }

        public override void InitSystemSelection()
        {
            systemDefaultSelection.Add("DoorStandard", "5");
            systemDefaultSelection.Add("DoorType", "33");
            systemDefaultSelection.Add("OILCOLLLAYOUT", "双列合并(2BX1)");
        }

        public override void ReadUserSelection()
        {
            userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", iniClass.Read(StoreKey, "DoorStandard")));

            userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", iniClass.Read(StoreKey, "DoorType")));

            userDefaultSelection.Add("OILCOLLLAYOUT", GetDefaultSelection("OILCOLLLAYOUT", iniClass.Read(StoreKey, "OILCOLLLAYOUT")));
        }

        public override void ReadUserSelectionFromBlockName()
        {
            // Index 2 holds the door type code and index 3 the layout code. Both are matched
            // against ParameterDetails Code, ignoring case. A missing part or an unmatched code
            // throws.
            string[] strList = BlockName.Split("_".ToCharArray());
            string DoorType = strList[2];   //门型号：HK0400/HK0500/HK0600/HK0700/HK0800/HK1000/BMH03600/BMH05700/BMH08000/BMH11000/BMH14500/BMH22000
            string OILCOLLLAYOUT = strList[3];

            var doorTypeDetial = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(DoorType.ToUpper())).First();
            var OILCOLLLAYOUTDetial = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(OILCOLLLAYOUT.ToUpper())).First();

            // The door type's first tag is the standard Id, which lets the cascade reselect the
            // standard before the door type.
            userDefaultSelection.Add("DoorStandard", doorTypeDetial.Tags[0].ToString());
            userDefaultSelection.Add("DoorType", doorTypeDetial.Id.ToString());
            // The layout's Name is stored, not its code, because the combo box holds names and
            // BindOILCOLLLAYOUT compares against them.
            userDefaultSelection.Add("OILCOLLLAYOUT", OILCOLLLAYOUTDetial.Name);
        }
    }
}
