/*
 * Shows the RAD6 options as five drop-down lists: cannister count, first airtight valve, door
 * standard, threshold type and door type. Before Load runs, userDefaultSelection must hold all
 * five keys, filled either from stored settings by ReadUserSelection or from BlockName by
 * ReadUserSelectionFromBlockName, because Load and BindDoorType index it by key. Load binds the
 * first four lists from CacheManager. The door-type list depends on the chosen standard and
 * threshold, so BindDoorType rebuilds it whenever either of those changes. GetParams reads the
 * choices back and stores them under StoreKey for the next ReadUserSelection.
 */
using Authen.RESTAPI;
using Authen.V2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{
    public partial class ucRAD6Params : ucBase
    {
        /// <summary>
        /// Door codes removed from every door-type list before binding, so they can never be
        /// offered or selected.
        /// </summary>
        List<string> _removeDoorType = new List<string>() { "BFM0716", "BFM0820", "HFM0716", "HFM0820" };

        public ucRAD6Params() => InitializeComponent();

        /// <summary>
        /// Parameter Ids as strings, under the same keys that ReadUserSelection, Load and GetParams
        /// use; a key spelled differently here would not line up with the stored setting.
        /// </summary>
        public override void InitSystemSelection()
        {
            systemDefaultSelection.Add("Cannister", "3");
            systemDefaultSelection.Add("AirtightValue", "6");
            systemDefaultSelection.Add("DoorStandard", "5");
            systemDefaultSelection.Add("DoorThresholdType", "7");
            systemDefaultSelection.Add("DoorType", "13");
        }

        /// <summary>
        /// Returns cannister, valve and door-type Ids in that order. Every call also persists all
        /// five choices under StoreKey, the door type only when one is selected. Standard and
        /// threshold are saved but not returned.
        /// </summary>
        public override List<string> GetParams()
        {
            List<string> parlist = new List<string>();
            parlist.Add(cbCannister.SelectedValue.ToString());
            parlist.Add(cbAirtightValue.SelectedValue.ToString());
            // Convert.ToString turns a null door type into an empty string, so the list always has
            // three entries, while the two lines above need a selection to exist.
            parlist.Add(Convert.ToString(cbDoorType.SelectedValue));

            iniClass.Write(StoreKey, "Cannister", cbCannister.SelectedValue.ToString());
            iniClass.Write(StoreKey, "AirtightValue", cbAirtightValue.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorThresholdType", cbDoorThresholdType.SelectedValue.ToString());
            if (cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", cbDoorType.SelectedValue.ToString());
            }
            return parlist;
        }

        private void ucRAD6Params_Load(object sender, EventArgs e)
        {
            // The designer also runs Load, so the cache lookups and bindings run only at run time.
            if (!this.DesignMode)
            {
                var cannisterList = CacheManager.Instance.GetParamDetails("CANNISTER");
                cbCannister.DataSource = cannisterList;
                cbCannister.ValueMember = "Id";
                cbCannister.DisplayMember = "Code";

                if (cannisterList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["Cannister"])).Count() > 0)
                {
                    // The stored string is converted to int so it equals the bound Id values; a
                    // string would match no item. If the list does not hold the stored Id, the
                    // first bound item stays selected.
                    cbCannister.SelectedValue = Convert.ToInt32(userDefaultSelection["Cannister"]);
                }

                var airtightValueList = CacheManager.Instance.GetParamDetails("AIRTIGHTVALVE");
                cbAirtightValue.DataSource = airtightValueList;
                cbAirtightValue.ValueMember = "Id";
                cbAirtightValue.DisplayMember = "Name";

                if (airtightValueList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["AirtightValue"])).Count() > 0)
                {
                    cbAirtightValue.SelectedValue = Convert.ToInt32(userDefaultSelection["AirtightValue"]);
                }


                // Standard and threshold come from GetParameters rather than GetParamDetails,
                // because BindDoorType casts their selected items to Parameter. Binding or
                // reselecting either list can raise SelectedIndexChanged and run BindDoorType;
                // until both lists have a selection it binds nothing.
                var doorStandardList = CacheManager.Instance.GetParameters("STANDARD");
                cbDoorStandard.DataSource = doorStandardList;
                cbDoorStandard.ValueMember = "Id";
                cbDoorStandard.DisplayMember = "Name";
                if (doorStandardList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
                {
                    cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
                }


                // Threshold is bound last, so once it gets a selection the door-type list is built
                // from both the standard and the threshold.
                var doorThresholdTypeList = CacheManager.Instance.GetParameters("THRESHOLD");
                cbDoorThresholdType.DataSource = doorThresholdTypeList;
                cbDoorThresholdType.ValueMember = "Id";
                cbDoorThresholdType.DisplayMember = "Name";
                if (doorThresholdTypeList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorThresholdType"])).Count() > 0)
                {
                    cbDoorThresholdType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorThresholdType"]);
                }
            }
        }

        /// <summary>
        /// Rebuilds the door-type list from the current standard and threshold Ids. It then selects
        /// the stored DoorType Id if the new list holds it; if not, the first door whose Name
        /// contains DoorWidth; otherwise the first bound item stays selected. If either Id is
        /// missing, the old list is kept.
        /// </summary>
        private void BindDoorType()
        {
            //查找门型号
            string doorstandard = string.Empty;
            string doortreshold = string.Empty;
            if (cbDoorStandard.SelectedItem != null)
            {
                doorstandard = (cbDoorStandard.SelectedItem as Parameter).Id.ToString();
            }
            if (cbDoorThresholdType.SelectedItem != null)
            {
                doortreshold = (cbDoorThresholdType.SelectedItem as Parameter).Id.ToString();
            }

            if (!string.IsNullOrEmpty(doorstandard) && !string.IsNullOrEmpty(doortreshold))
            {
                var doorType = CacheManager.Instance.GetParamDetails("SEALEDDOOR", doorstandard, doortreshold);
                // Filtering happens after the cache lookup, so a stored DoorType Id that belongs
                // to a removed code never matches and falls through to the width match.
                doorType = doorType.Where(d => !_removeDoorType.Contains(d.Code)).ToList();
                cbDoorType.DataSource = doorType;
                cbDoorType.ValueMember = "id";
                cbDoorType.DisplayMember = "Name";

                //如果有用户选择记录  1.存在记录 2.不存在记录
                if (doorType.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    // For example, a stored "13" that is in the filtered list selects the door
                    // whose Id is 13.
                    cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
                else
                {
                    if (!string.IsNullOrEmpty(DoorWidth))
                    {
                        // DoorWidth is set only by ReadUserSelectionFromBlockName, so this
                        // fallback applies only when the panel is filled from a block name; the
                        // first Name containing it wins.
                        var targetType = doorType.Where(dtl => dtl.Name.Contains(DoorWidth)).FirstOrDefault();
                        if (targetType != null)
                        {
                            cbDoorType.SelectedValue = targetType.Id;
                        }
                    }
                }

            }
        }

        private void cbDoorThresholdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //查找门型号
            BindDoorType();
        }

        private void cbDoorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        public override void ReadUserSelection()
        {
            // Each stored string is passed with its key to GetDefaultSelection; the result fills
            // the same five keys that ReadUserSelectionFromBlockName fills.
            userDefaultSelection.Add("Cannister", GetDefaultSelection("Cannister", iniClass.Read(StoreKey, "Cannister")));
            userDefaultSelection.Add("AirtightValue", GetDefaultSelection("AirtightValue", iniClass.Read(StoreKey, "AirtightValue")));
            userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", iniClass.Read(StoreKey, "DoorStandard")));
            userDefaultSelection.Add("DoorThresholdType", GetDefaultSelection("DoorThresholdType", iniClass.Read(StoreKey, "DoorThresholdType")));
            userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", iniClass.Read(StoreKey, "DoorType")));

        }

        public override void ReadUserSelectionFromBlockName()
        {
            // Fields 2, 3 and 4 of the underscore-separated name are the cannister, valve and door
            // codes; a name with fewer than five fields throws here.
            string[] words = BlockName.Split("_".ToCharArray());
            string Cannister = words[2];
            string AirtightValve = words[3];
            string Door = words[4];
            if (!string.IsNullOrEmpty(Door))
            {
                // The last four characters of the door code become DoorWidth; for example
                // "BFM0820" gives "0820". A door code shorter than four characters makes Substring
                // throw.
                DoorWidth = Door.Substring(Door.Length - 4, 4);
            }

            // Codes match ParameterDetails ignoring case, and First throws when none matches. The
            // door detail's Tags[0] and Tags[1] give the standard and threshold Ids, so the block
            // name alone restores all five choices.
            var cannister = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Cannister.ToUpper())).First().Id;
            var airtightValve = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AirtightValve.ToUpper())).First().Id;
            var doorType = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First();

            userDefaultSelection.Add("Cannister", cannister.ToString());
            userDefaultSelection.Add("AirtightValue", airtightValve.ToString());
            userDefaultSelection.Add("DoorStandard", doorType.Tags[0].ToString());
            userDefaultSelection.Add("DoorThresholdType", doorType.Tags[1].ToString());
            userDefaultSelection.Add("DoorType", doorType.Id.ToString());
         }

        private void label4_Click(object sender, EventArgs e)
        {

        }
    }
}
