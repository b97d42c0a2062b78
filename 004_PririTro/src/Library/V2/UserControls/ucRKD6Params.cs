/*
 * Shows one of two parameter panels, chosen by RoomStyle.Code. For A1/A2 it is a single
 * inspection-door picker. Otherwise door type is picked after standard and threshold, since those
 * two ids filter which door types CacheManager returns. Load fills the combos and applies
 * userDefaultSelection, which one of the Read methods must fill first. Changing standard or
 * threshold rebinds door types. GetParams returns the chosen id and writes all selections back to
 * iniClass under StoreKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Authen.RESTAPI;
using Authen.V2;

namespace PririTro.Library.V2.UserControls
{
    public partial class ucRKD6Params : ucBase
    {
        public ucRKD6Params()
        {
            InitializeComponent();
        }

        private void ucRKD6Params_Load(object sender, EventArgs e)
        {
            // Runs before any binding, so the right panel is visible and the control height is set
            // before the combos are filled.
            ResizeArea();
            List<ParameterDetail> list = CacheManager.Instance.GetParamDetails("INSPECTIONDOOR");
            cbCheckDoor.DataSource = list;
            cbCheckDoor.ValueMember = "Id";
            cbCheckDoor.DisplayMember = "Name";
            // When logged in, the inspection-door picker is disabled and keeps whatever selection
            // is applied below.
            if (Authen.Cmds.loginUser.Logged)
            {
                cbCheckDoor.Enabled = false;
            }
            else
            {
                cbCheckDoor.Enabled = true;
            }

            // A1 preselects the detail with code FM0000 and A2 the one with FM0721. Other styles,
            // or a code missing from the list, leave the selection that binding produced.
            ParameterDetail check = null;
            if (RoomStyle.Code.Equals("A1"))
            {
                check = list.Where(cdl => cdl.Code.Equals("FM0000")).FirstOrDefault();
            }
            else if (RoomStyle.Code.Equals("A2"))
            {
                check = list.Where(cdl => cdl.Code.Equals("FM0721")).FirstOrDefault();
            }
            if (check != null)
            {
                cbCheckDoor.SelectedItem = check;
            }

            List<Parameter> standards = CacheManager.Instance.GetParameters("STANDARD");
            // Setting DataSource here raises SelectedIndexChanged and so BindDoorType. The
            // threshold combo has no items yet, so that call binds nothing.
            cbDoorStandard.DataSource = standards;
            cbDoorStandard.ValueMember = "Id";
            cbDoorStandard.DisplayMember = "Name";
            // The stored default is compared as text with each Id. Only on a match is it converted
            // to int and applied, so an empty or stale value leaves the bound selection.
            if (standards.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
            {
                cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
            }

            List<Parameter> thresholds = CacheManager.Instance.GetParameters("THRESHOLD");
            cbDoorThresholdType.DataSource = thresholds;
            cbDoorThresholdType.ValueMember = "Id";
            cbDoorThresholdType.DisplayMember = "Name";
            // The threshold named 固定门槛 is selected first. The stored user default below overrides
            // it when it matches. Each change re-runs BindDoorType, so door types may be rebound
            // more than once during load.
            var thresholdType = thresholds.Where(d => d.Name.Equals("固定门槛")).FirstOrDefault();
            if (thresholdType != null)
            {
                cbDoorThresholdType.SelectedItem = thresholdType;
            }
            if (Authen.Cmds.loginUser.Logged)
            {
                cbDoorThresholdType.Enabled = false;
            }
            else
            {
                cbDoorThresholdType.Enabled = true;
            }
            if (thresholds.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorThresholdType"])).Count() > 0)
            {
                cbDoorThresholdType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorThresholdType"]);
            }
        }
        /// <summary>
        /// Door types are rebound only when both a standard and a threshold are selected. The list
        /// is filtered by both ids.
        /// </summary>
        private void BindDoorType()
        {
            string standard = string.Empty;
            string threshold = string.Empty;
            if (cbDoorStandard.SelectedItem != null)
            {
                standard = (cbDoorStandard.SelectedItem as Parameter).Id.ToString();
            }
            if (cbDoorThresholdType.SelectedItem != null)
            {
                threshold = (cbDoorThresholdType.SelectedItem as Parameter).Id.ToString();
            }
            if (!string.IsNullOrEmpty(standard) && !string.IsNullOrEmpty(threshold))
            {
                List<ParameterDetail> doorTypes = CacheManager.Instance.GetParamDetails("SEALEDDOOR", new string[] { standard, threshold });
                cbDoorType.DataSource = doorTypes;
                cbDoorType.ValueMember = "id";
                cbDoorType.DisplayMember = "Name";
                // The stored DoorType wins if it is in the new list. Otherwise the first name
                // containing DoorWidth is chosen; for example, DoorWidth "1000" picks the first
                // door type whose name includes "1000". If neither matches, the selection stays as
                // bound.
                if (doorTypes.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
                else if (!string.IsNullOrEmpty(DoorWidth))
                {
                    var type = doorTypes.Where(dtl => dtl.Name.Contains(DoorWidth)).FirstOrDefault();
                    if (type != null)
                    {
                        cbDoorType.SelectedValue = type.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Exactly one panel is visible. The height is 43 for the inspection-door panel and 111 for
        /// the three-combo panel.
        /// </summary>
        private void ResizeArea()
        {
            panel1.Visible = false;
            panel2.Visible = false;
            if (RoomStyle.Code.Equals("A1") || RoomStyle.Code.Equals("A2"))
            {
                panel1.Visible = true;
                this.Height = 43;
            }
            else
            {
                panel2.Visible = true;
                this.Height = 111;
            }
        }

        /// <summary>
        /// The returned list always holds exactly one id, matching whichever panel ResizeArea
        /// showed.
        /// </summary>
        public override List<string> GetParams()
        {
            List<string> result = new List<string>();

            if (RoomStyle.Code.Equals("A1") || RoomStyle.Code.Equals("A2"))
            {
                result.Add(cbCheckDoor.SelectedValue.ToString());
            }
            else
            {
                // Convert.ToString gives an empty string when no door type is selected, instead of
                // throwing.
                result.Add(Convert.ToString(cbDoorType.SelectedValue));
            }

            // Only CheckDoor and DoorType are guarded against no selection. The other two are
            // written unconditionally.
            if (cbCheckDoor.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "CheckDoor", cbCheckDoor.SelectedValue.ToString());
            }
            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorThresholdType", cbDoorThresholdType.SelectedValue.ToString());
            if (cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", cbDoorType.SelectedValue.ToString());
            }

            return result;
        }


        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        private void cbDoorThresholdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        /// <summary>
        /// Fallback ids per key. GetDefaultSelection can draw on these when no stored value is
        /// passed.
        /// </summary>
        public override void InitSystemSelection()
        {
            systemDefaultSelection.Add("CheckDoor", "9");
            systemDefaultSelection.Add("DoorStandard", "5");
            systemDefaultSelection.Add("DoorThresholdType", "7");
            systemDefaultSelection.Add("DoorType", "9");
        }

        public override void ReadUserSelection()
        {
            // Each stored ini value goes through GetDefaultSelection with its own key before Load
            // uses it.
            userDefaultSelection.Add("CheckDoor", GetDefaultSelection("CheckDoor", iniClass.Read(StoreKey, "CheckDoor")));
            userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", iniClass.Read(StoreKey, "DoorStandard")));
            userDefaultSelection.Add("DoorThresholdType", GetDefaultSelection("DoorThresholdType", iniClass.Read(StoreKey, "DoorThresholdType")));
            userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", iniClass.Read(StoreKey, "DoorType")));
        }
        public override void ReadUserSelectionFromBlockName()
        {
            // The third underscore-separated segment of BlockName is taken as the door code. Fewer
            // than three segments throws here.
            string[] strSplit = BlockName.Split("_".ToCharArray());
            string Door = strSplit[2];
            if (!string.IsNullOrEmpty(Door))
            {
                // The last four characters become DoorWidth, which BindDoorType matches against
                // door type names. For example, a segment "M1000" gives "1000". A segment shorter
                // than four characters throws.
                DoorWidth = Door.Substring(Door.Length - 4, 4);
            }
            // Both the parameter code and Door are upper-cased, so the match ignores case. First
            // throws if no code matches.
            var param = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First();
            userDefaultSelection.Add("CheckDoor", param.Id.ToString());
            // The first two Tags supply the standard and threshold ids. Empty strings match no Id,
            // so Load then keeps its own choices.
            if (param.Tags != null && param.Tags.Length > 1)
            {
                userDefaultSelection.Add("DoorStandard", param.Tags[0].ToString());
                userDefaultSelection.Add("DoorThresholdType", param.Tags[1].ToString());
            }
            else
            {
                userDefaultSelection.Add("DoorStandard", string.Empty);
                userDefaultSelection.Add("DoorThresholdType", string.Empty);
            }
            // DoorType gets the same id as CheckDoor, so BindDoorType selects it only if that id
            // appears among the filtered door types.
            userDefaultSelection.Add("DoorType", param.Id.ToString());
        }
    }
}
