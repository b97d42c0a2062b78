/*
 * Lets the user pick nine project parameters, each from a combo box whose items come from
 * CacheManager, and hands them back as one ProjectParams object. On Load, each list is bound with
 * Id as the value and Name as the text, and the Id already held in projectParams is preselected.
 * The getter writes each combo box's selected Id back into the held object and returns it. The
 * setter only replaces the held object and does not touch the combo boxes, so values meant to be
 * shown must be set before Load.
 */
using System;
using System.Windows.Forms;
using Authen.RESTAPI;
using Authen.V2;

namespace PririTro.Library.V2.UserControls
{
    /// <summary>
    /// 项目参数：各项为参数明细的 Id（门标准为参数的 Id），ucUAD6Params、ucUBD6Params 经 Cmds.projectParams 取作缺省值。
    /// </summary>
    public partial class ucProjectParameters : UserControl
    {
        /// <summary>
        /// Never null, because the setter substitutes an empty object. The getter writes into and
        /// returns this same instance.
        /// </summary>
        private ProjectParams projectParams = new ProjectParams();

        public ucProjectParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists not bound yet (the panel never shown) keep the values that were set.
        /// </summary>
        public ProjectParams ProjectParams
        {
            get
            {
                // Each field takes its combo box's selected Id. A combo box with no selected
                // value, because it is unbound or its list is empty, leaves the stored Id
                // unchanged.
                projectParams.VNTMETHOD = Selected(cbVNTMETHOD, projectParams.VNTMETHOD);
                projectParams.EXHSTDUCTINSTLL = Selected(cbEXHSTDUCTINSTLL, projectParams.EXHSTDUCTINSTLL);
                projectParams.AIRINLETMETHOD = Selected(cbAIRINLETMETHOD, projectParams.AIRINLETMETHOD);
                projectParams.DUSTRFRNTSETUP = Selected(cbDUSTRFRNTSETUP, projectParams.DUSTRFRNTSETUP);
                projectParams.OILCOLLLAYOUT = Selected(cbOILCOLLLAYOUT, projectParams.OILCOLLLAYOUT);
                projectParams.CANISTERWITHSVG = Selected(cbCANISTERWITHSVG, projectParams.CANISTERWITHSVG);
                projectParams.POSITIONOFAVMD = Selected(cbPOSITIONOFAVMD, projectParams.POSITIONOFAVMD);
                projectParams.AirtightValue = Selected(cbAirtightValue, projectParams.AirtightValue);
                projectParams.DoorStandard = Selected(cbDoorStandard, projectParams.DoorStandard);
                return projectParams;
            }
            set
            {
                // After Load, the combo boxes keep their selections, so the next get overwrites
                // these values with whatever is selected.
                projectParams = value ?? new ProjectParams();
            }
        }

        private void ucProjectParameters_Load(object sender, EventArgs e)
        {
            // The stored Ids read here are the ones set through ProjectParams before the control
            // was loaded.
            Bind(cbVNTMETHOD, CacheManager.Instance.GetParamDetails("VNTMETHOD"), projectParams.VNTMETHOD);
            Bind(cbEXHSTDUCTINSTLL, CacheManager.Instance.GetParamDetails("EXHSTDUCTINSTLL"), projectParams.EXHSTDUCTINSTLL);
            Bind(cbAIRINLETMETHOD, CacheManager.Instance.GetParamDetails("AIRINLETMETHOD"), projectParams.AIRINLETMETHOD);
            Bind(cbDUSTRFRNTSETUP, CacheManager.Instance.GetParamDetails("DUSTRFRNTSETUP"), projectParams.DUSTRFRNTSETUP);
            Bind(cbOILCOLLLAYOUT, CacheManager.Instance.GetParamDetails("OILCOLLLAYOUT"), projectParams.OILCOLLLAYOUT);
            Bind(cbCANISTERWITHSVG, CacheManager.Instance.GetParamDetails("CANISTERWITHSVG"), projectParams.CANISTERWITHSVG);
            Bind(cbPOSITIONOFAVMD, CacheManager.Instance.GetParamDetails("POSITIONOFAVMD"), projectParams.POSITIONOFAVMD);
            Bind(cbAirtightValue, CacheManager.Instance.GetParamDetails("AIRTIGHTVALVE"), projectParams.AirtightValue);
            // The door standard list comes from GetParameters rather than GetParamDetails, so its
            // Ids are parameter Ids.
            Bind(cbDoorStandard, CacheManager.Instance.GetParameters("STANDARD"), projectParams.DoorStandard);
        }

        /// <summary>
        /// A value of 0 (none set) leaves the first item selected.
        /// </summary>
        private static void Bind(ComboBox comboBox, object items, int value)
        {
            // Setting DataSource selects the first item, and that selection stays when value is 0.
            comboBox.DataSource = items;
            comboBox.ValueMember = "Id";
            comboBox.DisplayMember = "Name";
            if (value > 0)
            {
                // For example, value 12 selects the item whose Id is 12.
                comboBox.SelectedValue = value;
            }
        }

        private static int Selected(ComboBox comboBox, int value)
        {
            // SelectedValue is an object holding the bound Id, so it is converted back to int.
            return comboBox.SelectedValue == null ? value : Convert.ToInt32(comboBox.SelectedValue);
        }
    }
}
