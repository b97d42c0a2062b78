/*
 * Shows the RBD6 options as three independent drop-down lists: cannister count, first airtight
 * valve and fan position. Before Load runs, userDefaultSelection must be filled, either from
 * stored settings by ReadUserSelection or from BlockName by ReadUserSelectionFromBlockName,
 * because Load indexes it under the keys Cannister, AirtightValue and FanPositioin. GetParams
 * returns the three chosen Ids and writes them back under StoreKey, so the next ReadUserSelection
 * restores them.
 */
using Authen.V2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PririTro.Library.V2.UserControls
{
    public partial class ucRBD6Params : ucBase
    {
        public ucRBD6Params() => InitializeComponent();

        /// <summary>
        /// Each combo binds its cache list, then restores the stored Id if the list holds it. The
        /// string is converted to int to equal the bound Ids; otherwise the first item stays
        /// selected.
        /// </summary>
        private void ucRBD6Params_Load(object sender, EventArgs e)
        {
            var cannister = CacheManager.Instance.GetParamDetails("CANNISTER");
            cbCannister.DataSource = cannister;
            cbCannister.ValueMember = "Id";
            cbCannister.DisplayMember = "Code";
            if (cannister.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["Cannister"])).Count() > 0)
            {
                cbCannister.SelectedValue = Convert.ToInt32(userDefaultSelection["Cannister"]);
            }

            var airtightValveList = CacheManager.Instance.GetParamDetails("AIRTIGHTVALVE");
            cbAirtightValue.DataSource = airtightValveList;
            cbAirtightValue.ValueMember = "Id";
            cbAirtightValue.DisplayMember = "Name";
            if (airtightValveList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["AirtightValue"])).Count() > 0)
            {
                cbAirtightValue.SelectedValue = Convert.ToInt32(userDefaultSelection["AirtightValue"]);
            }

            var fanPositioinList = CacheManager.Instance.GetParamDetails("FANPOSITION");
            cbFanPositioin.DataSource = fanPositioinList;
            cbFanPositioin.ValueMember = "Id";
            cbFanPositioin.DisplayMember = "Code";
            if (fanPositioinList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["FanPositioin"])).Count() > 0)
            {
                cbFanPositioin.SelectedValue = Convert.ToInt32(userDefaultSelection["FanPositioin"]);
            }
        }

        /// <summary>
        /// Returns the Ids in the order cannister, valve, fan position, and writes the same three
        /// under StoreKey on every call. SelectedValue.ToString throws when a list has no
        /// selection, for example when it is bound to an empty list.
        /// </summary>
        public override List<string> GetParams()
        {
            List<string> parlist = new List<string>();
            parlist.Add(cbCannister.SelectedValue.ToString());
            parlist.Add(cbAirtightValue.SelectedValue.ToString());
            parlist.Add(cbFanPositioin.SelectedValue.ToString());

            iniClass.Write(StoreKey, "Cannister", cbCannister.SelectedValue.ToString());
            iniClass.Write(StoreKey, "AirtightValue", cbAirtightValue.SelectedValue.ToString());
            iniClass.Write(StoreKey, "FanPositioin", cbFanPositioin.SelectedValue.ToString());

            return parlist;
        }

        /// <summary>
        /// The key "FanPositioin" is spelled this way everywhere in this class, in the stored
        /// settings too; renaming it in one place would break the match.
        /// </summary>
        public override void InitSystemSelection()
        {
            systemDefaultSelection.Add("Cannister", "3");
            systemDefaultSelection.Add("AirtightValue", "6");
            systemDefaultSelection.Add("FanPositioin", "28");
        }

        /// <summary>
        /// Each stored string goes with its key through GetDefaultSelection; the three keys are the
        /// ones Load reads.
        /// </summary>
        public override void ReadUserSelection()
        {
            userDefaultSelection.Add("Cannister", GetDefaultSelection("Cannister", iniClass.Read(StoreKey, "Cannister")));
            userDefaultSelection.Add("AirtightValue", GetDefaultSelection("AirtightValue", iniClass.Read(StoreKey, "AirtightValue")));
            userDefaultSelection.Add("FanPositioin", GetDefaultSelection("FanPositioin", iniClass.Read(StoreKey, "FanPositioin")));

        }

        public override void ReadUserSelectionFromBlockName()
        {
            //RBDess_6_ADSFG_BFMDDS_GF
            string[] words = BlockName.Split("_".ToCharArray());
            // For the name above, the split gives words[2] "ADSFG", words[3] "BFMDDS" and words[4]
            // "GF"; a name with fewer than five fields throws.
            string Cannister = words[2];
            string AirtightValve = words[3];
            string FanPositioin = words[4];

            // Codes match ParameterDetails ignoring case, and First throws when no detail has the
            // code.
            var cannister = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Cannister.ToUpper())).First().Id;
            var airtightValve = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AirtightValve.ToUpper())).First().Id;
            var fanPositioin = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(FanPositioin.ToUpper())).First().Id;

            userDefaultSelection.Add("Cannister", cannister.ToString());
            userDefaultSelection.Add("AirtightValue", airtightValve.ToString());
            userDefaultSelection.Add("FanPositioin", fanPositioin.ToString());
        }
    }
}
