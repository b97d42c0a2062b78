/*
 * Lets the user pick a door standard, then a door type within it, then a length from a fixed list
 * tied to that type, and returns the chosen ids while saving the choices. Selections cascade: Load
 * binds the standards, each standard change rebinds the door types through BindDoorType, and each
 * door type change rebinds the lengths through BindOTLENFROMBW. Each step preselects the value
 * held in userDefaultSelection when that value is on offer. So userDefaultSelection must be
 * filled, by ReadUserSelection or ReadUserSelectionFromBlockName, before the control loads.
 * GetParams reads the final selections and writes them back to the ini store under StoreKey.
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
    public partial class ucRCD6Params : ucBase
    {
        /// <summary>
        /// Length parameter details are loaded in the Load handler. GetParams maps the selected
        /// length to its Id through the Code of these entries, so this list must be loaded before
        /// GetParams runs.
        /// </summary>
        private List<ParameterDetail> _OTLENFROMBWList;
        /// <summary>
        /// Candidate lengths for a group of door types: ten values in steps of 50, this one running
        /// from 400 to 850. Several arrays hold the same values, and several door types share one
        /// array.
        /// </summary>
        int[] _OTLENFROMBW_Array1 = new int[] { 400, 450, 500, 550, 600, 650, 700, 750, 800, 850 };
        int[] _OTLENFROMBW_Array2 = new int[] { 500, 550, 600, 650, 700, 750, 800, 850, 900, 950 };
        int[] _OTLENFROMBW_Array3 = new int[] { 500, 550, 600, 650, 700, 750, 800, 850, 900, 950 };
        int[] _OTLENFROMBW_Array4 = new int[] { 600, 650, 700, 750, 800, 850, 900, 950, 1000, 1050 };
        int[] _OTLENFROMBW_Array5 = new int[] { 650, 700, 750, 800, 850, 900, 950, 1000, 1050, 1100 };
        int[] _OTLENFROMBW_Array6 = new int[] { 650, 700, 750, 800, 850, 900, 950, 1000, 1050, 1100 };

        /// <summary>
        /// Maps a door type name to its length list. BindOTLENFROMBW indexes this directly, so
        /// every door type Name that BindDoorType can offer must be a key, or KeyNotFoundException
        /// is thrown.
        /// </summary>
        Dictionary<string, int[]> _mapping = new Dictionary<string, int[]>();

        public ucRCD6Params()
        {
            // RCD6
            _mapping.Add("BMH03600", _OTLENFROMBW_Array1);
            _mapping.Add("HK0400", _OTLENFROMBW_Array1);

            _mapping.Add("BMH05700", _OTLENFROMBW_Array2);
            _mapping.Add("HK0500", _OTLENFROMBW_Array2);

            _mapping.Add("BMH08000", _OTLENFROMBW_Array3);
            _mapping.Add("HK0600", _OTLENFROMBW_Array3);

            _mapping.Add("BMH11000", _OTLENFROMBW_Array4);

            _mapping.Add("HK0700", _OTLENFROMBW_Array5);
            _mapping.Add("BMH14500", _OTLENFROMBW_Array5);
            _mapping.Add("HK0800", _OTLENFROMBW_Array5);

            _mapping.Add("BMH22000", _OTLENFROMBW_Array6);
            _mapping.Add("HK1000", _OTLENFROMBW_Array6);

            // The mapping is filled first, but it is only read from combo box events, and those
            // fire once Load binds data.
            InitializeComponent();
        }

        private void ucRCD6Params_Load(object sender, EventArgs e)
        {
            var standards = CacheManager.Instance.GetParameters("STANDARD");
            this.cbDoorStandard.DataSource = standards;
            this.cbDoorStandard.ValueMember = "Id";
            this.cbDoorStandard.DisplayMember = "Name";
            // The stored standard is preselected only if its Id is among the cached standards.
            // Setting SelectedValue raises SelectedIndexChanged, which cascades into BindDoorType.
            if (standards.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
            {
                this.cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
            }

            // This list is loaded after the cascade above. The binding handlers never read it;
            // only GetParams does.
            _OTLENFROMBWList = CacheManager.Instance.GetParamDetails("OTLENFROMBW");
        }

        private void CbOTLENFROMBW_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void BindOTLENFROMBW()
        {
            // While no door type is selected, for example when the standard list is empty, the
            // length list is left as it was.
            if (this.cbDoorType.SelectedItem == null) return;
            var mapping = _mapping[(this.cbDoorType.SelectedItem as ParameterDetail).Name];
            this.cbOTLENFROMBW.DataSource = mapping;
            // The stored length is a string and is converted to int to match the int array, so it
            // must be numeric. The system default 750 is in every array, so it can be preselected
            // for any door type.
            if (!string.IsNullOrEmpty(userDefaultSelection["OTLENFROMBW"]) && mapping.Contains(Convert.ToInt32(userDefaultSelection["OTLENFROMBW"])))
            {
                this.cbOTLENFROMBW.SelectedItem = Convert.ToInt32(userDefaultSelection["OTLENFROMBW"]);
            }
        }

        private void BindDoorType()
        {
            string dId = string.Empty;
            if (cbDoorStandard.SelectedItem != null)
            {
                dId = (cbDoorStandard.SelectedItem as Parameter).Id.ToString();
            }

            // Without a selected standard, no door types are loaded and the door type list keeps
            // its previous contents.
            if (!string.IsNullOrEmpty(dId))
            {
                // Door types are fetched for the selected standard's Id. Binding them raises
                // cbDoorType's SelectedIndexChanged, which leads to BindOTLENFROMBW.
                var paraDetails = CacheManager.Instance.GetParamDetails("HANGERTYPE", dId);
                this.cbDoorType.DataSource = paraDetails;
                this.cbDoorType.ValueMember = "id";
                this.cbDoorType.DisplayMember = "Name";
                if (paraDetails.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    this.cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
            }
        }

        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        public override List<string> GetParams()
        {
            List<string> lists = new List<string>();
            // BLOCK_RCD6_DoorType_OTLENFROMBW
            lists.Add(Convert.ToString(this.cbDoorType.SelectedValue));
            // The list order follows the block name pattern above: door type id first, then length
            // id. The length is found by comparing the selected int's text, such as "750", to each
            // detail's Code. First throws InvalidOperationException if no Code matches.
            lists.Add(_OTLENFROMBWList.Where(d => d.Code.Equals(this.cbOTLENFROMBW.SelectedItem.ToString())).First().Id.ToString());

            // The current choices are saved so that ReadUserSelection can restore them. The door
            // type write is skipped when nothing is selected.
            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            if (this.cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", this.cbDoorType.SelectedValue.ToString());
            }
            iniClass.Write(StoreKey, "OTLENFROMBW", this.cbOTLENFROMBW.SelectedItem.ToString());

            return lists;
        }

        private void cbDoorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindOTLENFROMBW();
        }

        public override void InitSystemSelection()
        {
            // Defaults are held as strings: a standard Id, a door type Id, and a length that
            // appears in every length array.
            systemDefaultSelection.Add("DoorStandard", "5");
            systemDefaultSelection.Add("DoorType", "33");
            systemDefaultSelection.Add("OTLENFROMBW", "750");
        }

        public override void ReadUserSelection()
        {
            userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", iniClass.Read(StoreKey, "DoorStandard")));

            userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", iniClass.Read(StoreKey, "DoorType")));

            userDefaultSelection.Add("OTLENFROMBW", GetDefaultSelection("OTLENFROMBW", iniClass.Read(StoreKey, "OTLENFROMBW")));
        }

        public override void ReadUserSelectionFromBlockName()
        {
            // BlockName is split on underscores. For example, "BLOCK_RCD6_HK0400_750" gives door
            // type "HK0400" at index 2 and length "750" at index 3. Fewer than four parts throws
            // IndexOutOfRangeException.
            string[] strList = BlockName.Split("_".ToCharArray());
            string DoorType = strList[2];   //门型号：HK0400/HK0500/HK0600/HK0700/HK0800/HK1000/BMH03600/BMH05700/BMH08000/BMH11000/BMH14500/BMH22000
            string OTLENFROMBW = strList[3];   //扩散室净长：L-750

            // The door type is matched by Code, ignoring case. Its first tag supplies the standard
            // Id, so the cascade can reselect both levels.
            var doorTypeDetial = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(DoorType.ToUpper())).First();

            userDefaultSelection.Add("DoorStandard", doorTypeDetial.Tags[0].ToString());
            userDefaultSelection.Add("DoorType", doorTypeDetial.Id.ToString());
            // The length part is stored unconverted, so BindOTLENFROMBW can preselect it only if
            // it is a plain integer.
            userDefaultSelection.Add("OTLENFROMBW", OTLENFROMBW);
        }
    }
}
