/*
 * Shows ten drop-down lists of design parameters and turns the user's choices into a list of
 * selected Ids. Before the control loads, ReadUserSelection or ReadUserSelectionFromBlockName
 * fills userDefaultSelection with Id strings keyed by parameter name, and the Load handler reads
 * those keys to preselect items. The door standard and threshold lists each call BindDoorType when
 * their selection changes, which rebuilds the door model list for that pair. GetParams then reads
 * every selection back in a fixed order and writes the selections to the store under StoreKey, so
 * the next ReadUserSelection can restore them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using Authen.V2;

namespace PririTro.Library.V2.UserControls
{
    public partial class ucUBD6Params : ucBase
    {
        /// <summary>
        /// Door model codes dropped from the SEALEDDOOR list in BindDoorType, so they are never
        /// offered or preselected.
        /// </summary>
        List<string> _removeDoorType = new List<string>()
        {
            "BFM0716", "BFM0820","HFM0716","HFM0820"
        };
        /// <summary>
        /// Dust pre-room codes dropped from the DUSTRFRNTSETUP list before binding in the Load
        /// handler.
        /// </summary>
        List<string> _removeDUSTRFRNTSETUP = new List<string>()
        {
            "1BX3"
        };

        public ucUBD6Params()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every list follows the same pattern: fetch the cached items, bind with Id as the value
        /// and Name as the text, then select the stored Id only if the bound list holds it;
        /// otherwise the list keeps the selection it gets from binding.
        /// </summary>
        private void ucUBD6Params_Load(object sender, EventArgs e)
        {
            List<ParameterDetail> pdAIRINLETMETHODS = CacheManager.Instance.GetParamDetails("AIRINLETMETHOD");
            cbAIRINLETMETHOD.DataSource = pdAIRINLETMETHODS;
            cbAIRINLETMETHOD.ValueMember = "Id";
            cbAIRINLETMETHOD.DisplayMember = "Name";
            // The match compares Id.ToString() with the stored text exactly, so a stored "12"
            // matches Id 12, but " 12" or "012" matches nothing and leaves the default.
            if (pdAIRINLETMETHODS.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["AIRINLETMETHOD"])).Count() > 0)
            {
                // The stored text is converted to int because the bound Id is an int and is
                // matched by value. Only a stored Id the list holds gets here.
                cbAIRINLETMETHOD.SelectedValue = Convert.ToInt32(userDefaultSelection["AIRINLETMETHOD"]);
            }

            // The filter runs before the match below, so a stored Id that belongs to a removed
            // code is not found and the default stays selected.
            List<ParameterDetail> pdDUSTRFRNTSETUP = CacheManager.Instance.GetParamDetails("DUSTRFRNTSETUP");
            //移除部分类型
            pdDUSTRFRNTSETUP = pdDUSTRFRNTSETUP.Where(d => !_removeDUSTRFRNTSETUP.Contains(d.Code)).ToList();
            cbDUSTRFRNTSETUP.DataSource = pdDUSTRFRNTSETUP;
            cbDUSTRFRNTSETUP.ValueMember = "Id";
            cbDUSTRFRNTSETUP.DisplayMember = "Name";
            if (pdDUSTRFRNTSETUP.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DUSTRFRNTSETUP"])).Count() > 0)
            {
                cbDUSTRFRNTSETUP.SelectedValue = Convert.ToInt32(userDefaultSelection["DUSTRFRNTSETUP"]);
            }

            List<ParameterDetail> metFilterModels = CacheManager.Instance.GetParamDetails("CANNISTER");
            cbCannister.DataSource = metFilterModels;
            cbCannister.ValueMember = "Id";
            cbCannister.DisplayMember = "Name";
            if (metFilterModels.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["Cannister"])).Count() > 0)
            {
                cbCannister.SelectedValue = Convert.ToInt32(userDefaultSelection["Cannister"]);
            }
            else
            {
                // Only this list has a fallback: with no stored match it asks for the item whose
                // Id is 3.
                cbCannister.SelectedValue = 3;
            }

            List<ParameterDetail> oilCOLLLAYOUTs = CacheManager.Instance.GetParamDetails("OILCOLLLAYOUT");
            cbOILCOLLLAYOUT.DataSource = oilCOLLLAYOUTs;
            cbOILCOLLLAYOUT.ValueMember = "Id";
            cbOILCOLLLAYOUT.DisplayMember = "Name";
            if (oilCOLLLAYOUTs.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["OILCOLLLAYOUT"])).Count() > 0)
            {
                cbOILCOLLLAYOUT.SelectedValue = Convert.ToInt32(userDefaultSelection["OILCOLLLAYOUT"]);
            }

            List<ParameterDetail> cANISTERWITHSVGs = CacheManager.Instance.GetParamDetails("CANISTERWITHSVG");
            cbCANISTERWITHSVG.DataSource = cANISTERWITHSVGs;
            cbCANISTERWITHSVG.ValueMember = "Id";
            cbCANISTERWITHSVG.DisplayMember = "Name";
            if (cANISTERWITHSVGs.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["CANISTERWITHSVG"])).Count() > 0)
            {
                cbCANISTERWITHSVG.SelectedValue = Convert.ToInt32(userDefaultSelection["CANISTERWITHSVG"]);
            }

            List<ParameterDetail> pOSITIONOFAVMDs = CacheManager.Instance.GetParamDetails("POSITIONOFAVMD");
            cbPOSITIONOFAVMD.DataSource = pOSITIONOFAVMDs;
            cbPOSITIONOFAVMD.ValueMember = "Id";
            cbPOSITIONOFAVMD.DisplayMember = "Name";
            if (pOSITIONOFAVMDs.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["POSITIONOFAVMD"])).Count() > 0)
            {
                cbPOSITIONOFAVMD.SelectedValue= Convert.ToInt32(userDefaultSelection["POSITIONOFAVMD"]);
            }

            List<ParameterDetail> vp = CacheManager.Instance.GetParamDetails("AIRTIGHTVALVE");
            cbAirtightValue.DataSource = vp;
            cbAirtightValue.ValueMember = "Id";
            cbAirtightValue.DisplayMember = "Name";
            if (vp.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["AirtightValue"])).Count() > 0)
            {
                cbAirtightValue.SelectedValue = Convert.ToInt32(userDefaultSelection["AirtightValue"]);
            }

            // Door standard and threshold come from GetParameters rather than GetParamDetails, and
            // BindDoorType casts their items to Parameter. Binding this list can raise
            // SelectedIndexChanged and call BindDoorType before the threshold list is bound; that
            // call finds no threshold and leaves the door list unbound.
            List<Authen.RESTAPI.Parameter> doorStandards = CacheManager.Instance.GetParameters("STANDARD");
            cbDoorStandard.DataSource = doorStandards;
            cbDoorStandard.ValueMember = "Id";
            cbDoorStandard.DisplayMember = "Name";
            if (doorStandards.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
            {
                cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
            }

            // This list is bound last, so its binding is the first point at which BindDoorType
            // sees both a standard and a threshold and fills the door model list.
            List<Authen.RESTAPI.Parameter> thresholdTypes = CacheManager.Instance.GetParameters("THRESHOLD");
            cbDoorThresholdType.DataSource = thresholdTypes;
            cbDoorThresholdType.ValueMember = "Id";
            cbDoorThresholdType.DisplayMember = "Name";
            if (thresholdTypes.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorThresholdType"])).Count() > 0)
            {
                cbDoorThresholdType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorThresholdType"]);
            }
        }

        /// <summary>
        /// Runs on every change of door standard or threshold, including changes made during
        /// loading. It rebuilds the door model list and then sets which lists can be edited.
        /// </summary>
        void BindDoorType()
        {
            string ds = string.Empty, thr = string.Empty;
            if (cbDoorStandard.SelectedItem != null) ds = (cbDoorStandard.SelectedItem as Authen.RESTAPI.Parameter).Id.ToString();
            if (cbDoorThresholdType.SelectedItem != null) thr = (cbDoorThresholdType.SelectedItem as Authen.RESTAPI.Parameter).Id.ToString();

            // The door list is rebuilt only when both a standard and a threshold are selected;
            // otherwise it keeps whatever it held before.
            if (!string.IsNullOrEmpty(ds) && !string.IsNullOrEmpty(thr))
            {
                // The selected standard and threshold Ids are passed as text to narrow the
                // SEALEDDOOR details.
                List<ParameterDetail> doorTypes = CacheManager.Instance.GetParamDetails("SEALEDDOOR", ds, thr);
                doorTypes = doorTypes.Where(d => !_removeDoorType.Contains(d.Code)).ToList();
                cbDoorType.DataSource = doorTypes;
                cbDoorType.ValueMember = "id";
                cbDoorType.DisplayMember = "Name";
                // Preselection order: first the stored DoorType Id, then the first door whose Name
                // contains DoorWidth, otherwise the default selection from binding.
                if (doorTypes.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
                else if (!string.IsNullOrEmpty(DoorWidth))
                {
                    // DoorWidth is set only by ReadUserSelectionFromBlockName; with no match, door
                    // stays null and the selection is left unchanged.
                    ParameterDetail door = doorTypes.Where(dtl => dtl.Name.Contains(DoorWidth)).FirstOrDefault();
                    if (door != null)
                        cbDoorType.SelectedValue = door.Id;
                }
            }

            // A logged-in user cannot change seven of the lists; cannister count, door threshold
            // and door model stay editable either way. This part runs even when the door list was
            // not rebuilt.
            if (Cmds.loginUser.Logged)
            {
                cbAIRINLETMETHOD.Enabled = false;
                cbDUSTRFRNTSETUP.Enabled = false;
                cbOILCOLLLAYOUT.Enabled = false;
                cbCANISTERWITHSVG.Enabled = false;
                cbPOSITIONOFAVMD.Enabled = false;
                cbAirtightValue.Enabled = false;
                cbDoorStandard.Enabled = false;
            }
            else
            {
                cbAIRINLETMETHOD.Enabled = true;
                cbDUSTRFRNTSETUP.Enabled = true;
                cbOILCOLLLAYOUT.Enabled = true;
                cbCANISTERWITHSVG.Enabled = true;
                cbPOSITIONOFAVMD.Enabled = true;
                cbAirtightValue.Enabled = true;
                cbDoorStandard.Enabled = true;
            }
        }

        /// <summary>
        /// The order of p is positional: inlet, dust pre-room, canister, oil collector layout,
        /// canister valve, AVMD position, airtight valve, door model. Door standard and threshold
        /// are not returned, only stored. Each call also writes all ten selections under StoreKey,
        /// the door model only when one is selected.
        /// </summary>
        public override List<string> GetParams()
        {
            List<string> p = new List<string>();
            // SelectedValue.ToString() needs a selection in every list except the door model list,
            // whose value is passed through Convert.ToString and becomes an empty string when
            // nothing is selected.
            p.Add(cbAIRINLETMETHOD.SelectedValue.ToString()); //进风方式
            p.Add(cbDUSTRFRNTSETUP.SelectedValue.ToString());
            p.Add(cbCannister.SelectedValue.ToString());
            p.Add(cbOILCOLLLAYOUT.SelectedValue.ToString());
            p.Add(cbCANISTERWITHSVG.SelectedValue.ToString());
            p.Add(cbPOSITIONOFAVMD.SelectedValue.ToString());
            p.Add(cbAirtightValue.SelectedValue.ToString());//气密阀
            p.Add(Convert.ToString(cbDoorType.SelectedValue));//门型号

            // These keys are the same ones ReadUserSelection reads back, and the values are Ids,
            // so the Load handler can match them against item Ids.
            iniClass.Write(StoreKey, "AIRINLETMETHOD", cbAIRINLETMETHOD.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DUSTRFRNTSETUP", cbDUSTRFRNTSETUP.SelectedValue.ToString());
            iniClass.Write(StoreKey, "Cannister", cbCannister.SelectedValue.ToString());
            iniClass.Write(StoreKey, "OILCOLLLAYOUT", cbOILCOLLLAYOUT.SelectedValue.ToString());
            iniClass.Write(StoreKey, "CANISTERWITHSVG", cbCANISTERWITHSVG.SelectedValue.ToString());
            iniClass.Write(StoreKey, "POSITIONOFAVMD", cbPOSITIONOFAVMD.SelectedValue.ToString());
            iniClass.Write(StoreKey, "AirtightValue", cbAirtightValue.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorThresholdType", cbDoorThresholdType.SelectedValue.ToString());
            if (cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", cbDoorType.SelectedValue.ToString());
            }
            return p;
        }

        /// <summary>
        /// Cannister, threshold and door model always come from the store. The other seven come
        /// from Cmds.projectParams when it is set, otherwise from the store, so project values take
        /// precedence over the user's last choices.
        /// </summary>
        public override void ReadUserSelection()
        {
            this.userDefaultSelection.Add("Cannister", iniClass.Read(StoreKey, "Cannister"));
            this.userDefaultSelection.Add("DoorThresholdType", iniClass.Read(StoreKey, "DoorThresholdType"));
            this.userDefaultSelection.Add("DoorType", iniClass.Read(StoreKey, "DoorType"));
            if (Cmds.projectParams != null)
            {
                userDefaultSelection.Add("AIRINLETMETHOD", Cmds.projectParams.AIRINLETMETHOD.ToString());
                userDefaultSelection.Add("DUSTRFRNTSETUP", Cmds.projectParams.DUSTRFRNTSETUP.ToString());
                userDefaultSelection.Add("OILCOLLLAYOUT", Cmds.projectParams.OILCOLLLAYOUT.ToString());
                userDefaultSelection.Add("CANISTERWITHSVG", Cmds.projectParams.CANISTERWITHSVG.ToString());
                userDefaultSelection.Add("POSITIONOFAVMD", Cmds.projectParams.POSITIONOFAVMD.ToString());
                userDefaultSelection.Add("AirtightValue", Cmds.projectParams.AirtightValue.ToString());
                userDefaultSelection.Add("DoorStandard", Cmds.projectParams.DoorStandard.ToString());
            }
            else
            {
                this.userDefaultSelection.Add("AirtightValue", iniClass.Read(StoreKey, "AirtightValue"));
                this.userDefaultSelection.Add("DoorStandard", iniClass.Read(StoreKey, "DoorStandard"));
                this.userDefaultSelection.Add("POSITIONOFAVMD", iniClass.Read(StoreKey, "POSITIONOFAVMD"));
                this.userDefaultSelection.Add("AIRINLETMETHOD", iniClass.Read(StoreKey, "AIRINLETMETHOD"));
                this.userDefaultSelection.Add("DUSTRFRNTSETUP", iniClass.Read(StoreKey, "DUSTRFRNTSETUP"));
                this.userDefaultSelection.Add("OILCOLLLAYOUT", iniClass.Read(StoreKey, "OILCOLLLAYOUT"));
                this.userDefaultSelection.Add("CANISTERWITHSVG", iniClass.Read(StoreKey, "CANISTERWITHSVG"));
            }
        }

        /// <summary>
        /// Rebuilds the selections from the underscore-separated BlockName: fields 2 to 9 hold
        /// parameter codes in the same order GetParams returns Ids, and fields 0 and 1 are not used
        /// here. A name with fewer than ten fields throws when it is indexed.
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            string[] strs = BlockName.Split("_".ToCharArray());
            string AIRINLETMETHOD = strs[2];//进风方式
            string DUSTRFRNTSETUP = strs[3];
            string Cannister = strs[4];//滤毒罐个数
            string OILCOLLLAYOUT = strs[5];//油网除尘器平面布置
            string CANISTERWITHSVG = strs[6];//滤毒罐检修阀 
            string POSITIONOFAVMD = strs[7];//风量测量装置位置 
            string AirtightValve = strs[8];//气密阀配置方式 
            string Door = strs[9];//人防门型号
            // Keeps the last four characters of the door code for the name fallback in
            // BindDoorType; for example "BFM0716" gives "0716". A code shorter than four
            // characters makes Substring throw.
            if (!string.IsNullOrEmpty(Door))
                DoorWidth = Door.Substring(Door.Length - 4, 4);

            // Each code is looked up in the same ParameterDetails collection, ignoring case, and
            // First() throws when no entry has that code.
            int AIRINLETMETHODINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AIRINLETMETHOD.ToUpper())).First().Id;
            int DUSTRFRNTSETUPINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(DUSTRFRNTSETUP.ToUpper())).First().Id;
            int CannisterINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Cannister.ToUpper())).First().Id;
            int OILCOLLLAYOUTINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(OILCOLLLAYOUT.ToUpper())).First().Id;
            int CANISTERWITHSVGINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(CANISTERWITHSVG.ToUpper())).First().Id;
            int POSITIONOFAVMDINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(POSITIONOFAVMD.ToUpper())).First().Id;
            int AirtightValueINDEX = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AirtightValve.ToUpper())).First().Id;
            // Both Code and Door are upper-cased here, so the match ignores case.
            ParameterDetail doorPd = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First();
            userDefaultSelection.Add("AIRINLETMETHOD", AIRINLETMETHODINDEX.ToString());
            userDefaultSelection.Add("DUSTRFRNTSETUP", DUSTRFRNTSETUPINDEX.ToString());
            userDefaultSelection.Add("Cannister", CannisterINDEX.ToString());
            userDefaultSelection.Add("OILCOLLLAYOUT", OILCOLLLAYOUTINDEX.ToString());
            userDefaultSelection.Add("CANISTERWITHSVG", CANISTERWITHSVGINDEX.ToString());
            userDefaultSelection.Add("POSITIONOFAVMD", POSITIONOFAVMDINDEX.ToString());
            userDefaultSelection.Add("AirtightValue", AirtightValueINDEX.ToString());
            // The door's first two tags are stored as its standard and threshold, so the Load
            // handler selects that pair and BindDoorType builds the list that holds this door's
            // Id.
            userDefaultSelection.Add("DoorStandard", doorPd.Tags[0].ToString());
            userDefaultSelection.Add("DoorThresholdType", doorPd.Tags[1].ToString());
            userDefaultSelection.Add("DoorType", doorPd.Id.ToString());
        }

        private void cbAIRINLETMETHOD_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the standard rebuilds the door model list and reapplies the login-based
        /// locking.
        /// </summary>
        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        /// <summary>
        /// The threshold list has the same effect, so the door model list follows whichever of the
        /// two changed last.
        /// </summary>
        private void cbDoorThresholdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }
    }
}
