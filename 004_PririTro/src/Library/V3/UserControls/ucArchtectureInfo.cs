/*
 * Shows one architecture-info record in text boxes and dictionary-backed combo boxes and writes
 * the edits back into that same record. Init must run first: it stores the record, fills every
 * text box from its nullable fields and binds each combo box to the cached dictionary entries of
 * one type before restoring the saved selection. Reading piProjectArchitectureInfo then copies the
 * control values back into the stored object and returns it, so the caller gets its own instance
 * back, now updated.
 */
using Authen.V3;
using Authen.V3.WorkflowRESTAPI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Library.V3.UserControls
{
    public partial class ucArchtectureInfo : UserControl
    {

        /// <summary>
        /// Set only by Init; the getter reads through it, so it is null until Init has run.
        /// </summary>
        private PiProjectArchitectureInfo _piProjectArchitectureInfo;
        /// <summary>
        /// Each read changes the stored record before returning it, so reading twice without edits
        /// in between gives the same values.
        /// </summary>
        public PiProjectArchitectureInfo piProjectArchitectureInfo
        {
            get
            {
                // A field is overwritten only when its text passes the check; otherwise the value
                // Init loaded, or the last accepted value, is kept, so clearing a box never sets a
                // field back to null.
                if (Text_Verification.IsNum(this.tbdefenseEngineeringNum.Text))
                {
                    // The box is read-only, so this writes back the number Init displayed.
                    this._piProjectArchitectureInfo.defenseEngineeringNum = Convert.ToInt64(this.tbdefenseEngineeringNum.Text);
                }

                if (Text_Verification.IsNum(this.tbdefenseArea.Text))
                {
                    this._piProjectArchitectureInfo.defenseArea = Convert.ToSingle(this.tbdefenseArea.Text);
                }
                if (Text_Verification.IsNum(this.tbdefenseLevel.Text))
                {
                    this._piProjectArchitectureInfo.defenseLevel = Convert.ToSingle(this.tbdefenseLevel.Text);
                }
                if (Text_Verification.IsNum(this.tbabsoluteElevation.Text))
                {
                    this._piProjectArchitectureInfo.absoluteElevation = Convert.ToSingle(this.tbabsoluteElevation.Text);
                }
                if (Text_Verification.IsNum(this.tbdefenseFireAreaNum.Text))
                {
                    this._piProjectArchitectureInfo.defenseFireAreaNum = Convert.ToSingle(this.tbdefenseFireAreaNum.Text);
                }
                if (Text_Verification.IsNum(this.tbdefenseFireArea1.Text))
                {
                    this._piProjectArchitectureInfo.defenseFireArea1 = Convert.ToSingle(this.tbdefenseFireArea1.Text);
                }
                if (Text_Verification.IsNum(this.tbdefenseFireArea2.Text))
                {
                    this._piProjectArchitectureInfo.defenseFireArea2 = Convert.ToSingle(this.tbdefenseFireArea2.Text);
                }
                if (Text_Verification.IsNum(this.tbdefenseFireArea3.Text))
                {
                    this._piProjectArchitectureInfo.defenseFireArea3 = Convert.ToSingle(this.tbdefenseFireArea3.Text);
                }

                // Unlike the numeric fields, the scope text is copied without a check, so an empty
                // box stores an empty string.
                this._piProjectArchitectureInfo.designScope = this.tbdesignScope.Text;

                if (Text_Verification.IsNum(this.tbthicknessSurfaceLayer.Text))
                {
                    this._piProjectArchitectureInfo.thicknessSurfaceLayer = Convert.ToSingle(this.tbthicknessSurfaceLayer.Text);
                }

                // The selected item's dictValue member becomes the stored code; the dictLabel text
                // shown to the user is never stored.
                if (this.cbdefenseFireClassification.SelectedValue != null)
                {
                    this._piProjectArchitectureInfo.defenseFireClassification = this.cbdefenseFireClassification.SelectedValue.ToString();
                }
                if (this.cbdefenseFireResistance.SelectedValue != null)
                {
                    this._piProjectArchitectureInfo.defenseFireResistance = this.cbdefenseFireResistance.SelectedValue.ToString();
                }

                if (this.cbroofDrainageMethod.SelectedValue != null)
                {
                    this._piProjectArchitectureInfo.roofDrainageMethod = this.cbroofDrainageMethod.SelectedValue.ToString();
                }

                return this._piProjectArchitectureInfo;
            }
        }

        public ucArchtectureInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the record that the property getter later updates, so edits go into this object
        /// and not into a copy.
        /// </summary>
        public void Init(PiProjectArchitectureInfo piProjectArchitectureInfo)
        {
            this._piProjectArchitectureInfo = piProjectArchitectureInfo;

            // A null number shows as an empty box, and a value such as 120.5 becomes "120.5"; both
            // ToString here and the conversions in the getter use the current culture, so the text
            // converts back to the same number.
            this.tbdefenseEngineeringNum.Text = this._piProjectArchitectureInfo.defenseEngineeringNum.HasValue
                ? this._piProjectArchitectureInfo.defenseEngineeringNum.Value.ToString()
                : "";
            this.tbdefenseArea.Text = this._piProjectArchitectureInfo.defenseArea.HasValue
                ? this._piProjectArchitectureInfo.defenseArea.Value.ToString()
                : "";
            this.tbdefenseLevel.Text = this._piProjectArchitectureInfo.defenseLevel.HasValue
                ? this._piProjectArchitectureInfo.defenseLevel.Value.ToString()
                : "";
            this.tbabsoluteElevation.Text = this._piProjectArchitectureInfo.absoluteElevation.HasValue
                ? this._piProjectArchitectureInfo.absoluteElevation.Value.ToString()
                : "";
            this.tbdefenseFireAreaNum.Text = this._piProjectArchitectureInfo.defenseFireAreaNum.HasValue
                ? this._piProjectArchitectureInfo.defenseFireAreaNum.Value.ToString()
                : "";
            this.tbdefenseFireArea1.Text = this._piProjectArchitectureInfo.defenseFireArea1.HasValue
                ? this._piProjectArchitectureInfo.defenseFireArea1.Value.ToString()
                : "";
            this.tbdefenseFireArea2.Text = this._piProjectArchitectureInfo.defenseFireArea2.HasValue
                ? this._piProjectArchitectureInfo.defenseFireArea2.Value.ToString()
                : "";
            this.tbdefenseFireArea3.Text = this._piProjectArchitectureInfo.defenseFireArea3.HasValue
                ? this._piProjectArchitectureInfo.defenseFireArea3.Value.ToString()
                : "";

            // A null scope leaves the box empty, and the getter will then return an empty string
            // instead of null.
            this.tbdesignScope.Text = this._piProjectArchitectureInfo.designScope;

            this.tbthicknessSurfaceLayer.Text = this._piProjectArchitectureInfo.thicknessSurfaceLayer.HasValue
                ? this._piProjectArchitectureInfo.thicknessSurfaceLayer.Value.ToString()
                : "";

            // Every combo box gets its own filtered list from the same cache, matched on one
            // dictType key per box.
            var fireClassificationSysDictData = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_fire_classification")).ToList();
            this.cbdefenseFireClassification.DataSource = fireClassificationSysDictData;
            // ValueMember sets which member SelectedValue reads and matches against, while
            // DisplayMember sets which member is shown in the list.
            this.cbdefenseFireClassification.ValueMember = "dictValue";
            this.cbdefenseFireClassification.DisplayMember = "dictLabel";

            var defenseFireResistanceSysDictData = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_fire_resistance_rating")).ToList();
            this.cbdefenseFireResistance.DataSource = defenseFireResistanceSysDictData;
            this.cbdefenseFireResistance.ValueMember = "dictValue";
            this.cbdefenseFireResistance.DisplayMember = "dictLabel";

            var roofDrainageMethodSysDictData = WorkflowCacheManager.Instance.GetAllSysDictData().Where(t => t.dictType.Equals("pi_architecture_roof_drainage_method")).ToList();
            this.cbroofDrainageMethod.DataSource = roofDrainageMethodSysDictData;
            this.cbroofDrainageMethod.ValueMember = "dictValue";
            this.cbroofDrainageMethod.DisplayMember = "dictLabel";


            // Binding a non-empty list selects its first entry, so the saved code is applied only
            // afterwards. When the record has no code, that first entry stays selected and the
            // getter will store its value.
            if (!string.IsNullOrEmpty(this._piProjectArchitectureInfo.defenseFireClassification))
            { 
                this.cbdefenseFireClassification.SelectedValue = this._piProjectArchitectureInfo.defenseFireClassification;
            }

            if (!string.IsNullOrEmpty(this._piProjectArchitectureInfo.defenseFireResistance))
            {
                this.cbdefenseFireResistance.SelectedValue = this._piProjectArchitectureInfo.defenseFireResistance;
            }

            if (!string.IsNullOrEmpty(_piProjectArchitectureInfo.roofDrainageMethod))
            {
                // Runs last for the same reason as the two selections above: the list must already
                // be bound for SelectedValue to find an item with a matching dictValue.
                this.cbroofDrainageMethod.SelectedValue = this._piProjectArchitectureInfo.roofDrainageMethod;
            }
        }
    }
}
