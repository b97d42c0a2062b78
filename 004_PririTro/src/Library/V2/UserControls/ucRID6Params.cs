/*
 * Shows three linked drop-downs for a door. The standard and threshold type lists come from cached
 * parameter lists, and the door type list is rebuilt from the cache whenever either of the first
 * two changes. Starting choices come from userDefaultSelection, which ReadUserSelection fills from
 * the ini store or ReadUserSelectionFromBlockName fills from the block name. GetParams returns the
 * chosen door type and writes every choice back to the ini store under StoreKey.
 * userDefaultSelection is read by key during Load and in BindDoorType, so all three keys need to
 * be present by then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Authen.RESTAPI;
using Authen.V2;



namespace PririTro.Library.V2.UserControls
{
    public class ucRID6Params : ucBase
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cbDoorType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDoorThresholdType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDoorStandard;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Door type codes removed from every list BindDoorType shows; the match is exact and
        /// case-sensitive against ParameterDetail.Code.
        /// </summary>
        private List<string> _removeDoorType = new List<string>() { "BFM0716","BFM0820", "HFM0716", "HFM0820" };

        public ucRID6Params()
        {
            InitializeComponent();
        }
        private void ucRID6Params_Load(object sender, EventArgs e)
        {
            // Nothing is bound in the designer; the cache and the stored choices are used only at
            // run time.
            if (DesignMode)
            {
            }
            else
            {
                List<Parameter> paramDoorStandard = CacheManager.Instance.GetParameters("STANDARD");

                // Setting DataSource can raise SelectedIndexChanged, which runs BindDoorType; that
                // method does nothing until the threshold list is bound too, because it needs a
                // selected item in both lists.
                cbDoorStandard.DataSource = paramDoorStandard;
                cbDoorStandard.ValueMember = "Id";
                cbDoorStandard.DisplayMember = "Name";

                // The stored id is a string, so each Id is compared as text; the choice is applied
                // only when that id is in the list, otherwise the combo keeps whatever binding
                // selected.
                if (paramDoorStandard.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
                {
                    cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
                }

                List<Parameter> paramDoorThresholdType = CacheManager.Instance.GetParameters("THRESHOLD");
                // Binding this second list is what first lets BindDoorType fill the door types;
                // setting SelectedValue below can rebuild them again.
                cbDoorThresholdType.DataSource = paramDoorThresholdType;
                cbDoorThresholdType.ValueMember = "Id";
                cbDoorThresholdType.DisplayMember = "Name";

                if (paramDoorThresholdType.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorThresholdType"])).Count() > 0)
                {
                    cbDoorThresholdType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorThresholdType"]);
                }
            }

        }

        /// <summary>
        /// Rebuilds the door type list for the current standard and threshold pair: both ids go to
        /// the SEALEDDOOR cache lookup, codes in _removeDoorType are dropped, and a default is
        /// picked. Both upper combos share the handler that calls this, so it runs on every change
        /// to either.
        /// </summary>
        private void BindDoorType()
        {
            string standardId = string.Empty;
            string thresholdTypeId = string.Empty;
            if (cbDoorStandard.SelectedItem != null)
            {
                standardId = (cbDoorStandard.SelectedItem as Parameter).Id.ToString();
            }
            if (cbDoorThresholdType.SelectedItem != null)
            {
                thresholdTypeId = (cbDoorThresholdType.SelectedItem as Parameter).Id.ToString();
            }

            // If either combo has no selection, the existing door type list is left unchanged.
            if (!string.IsNullOrEmpty(standardId) && !string.IsNullOrEmpty(thresholdTypeId))
            {
                List<ParameterDetail> paramDoorTypes = CacheManager.Instance.GetParamDetails("SEALEDDOOR", new string[] { standardId, thresholdTypeId });
                paramDoorTypes = paramDoorTypes.Where(d => !_removeDoorType.Contains(d.Code)).ToList();

                cbDoorType.DataSource = paramDoorTypes;
                cbDoorType.ValueMember = "id";
                cbDoorType.DisplayMember = "Name";

                // The stored door type wins when it exists for this pair. Otherwise, when
                // DoorWidth was set from a block name, the first door whose Name contains that
                // width is chosen. If neither matches, nothing is selected here.
                if (paramDoorTypes.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
                else if (!string.IsNullOrEmpty(DoorWidth))
                {
                    ParameterDetail defaultDoorType = paramDoorTypes.Where(dtl => dtl.Name.Contains(DoorWidth)).FirstOrDefault();
                    if (defaultDoorType != null)
                    {
                        cbDoorType.SelectedValue = defaultDoorType.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Returns only the door type id. All three ids are saved as the user's defaults for next
        /// time, the door type only when one is selected.
        /// </summary>
        public override List<string> GetParams()
        {
            List<string> result = new List<string>();
            // Convert.ToString turns a null selection into an empty string, so the list always has
            // exactly one entry.
            result.Add(Convert.ToString(cbDoorType.SelectedValue));

            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorThresholdType", cbDoorThresholdType.SelectedValue.ToString());
            if (cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", cbDoorType.SelectedValue.ToString());
            }

            return result;
        }

        /// <summary>
        /// Handles SelectedIndexChanged for both cbDoorStandard and cbDoorThresholdType.
        /// </summary>
        private void cbDoorThresholdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        public override void InitSystemSelection()
        {
            // Ids are stored as strings, the same form as the ini values and userDefaultSelection.
            systemDefaultSelection.Add("DoorStandard", "5");
            systemDefaultSelection.Add("DoorThresholdType", "7");
            systemDefaultSelection.Add("DoorType", "11");
        }

        public override void ReadUserSelection()
        {
            // Each key is read from the ini section StoreKey and passed with its name to
            // GetDefaultSelection; these are the same keys GetParams writes.
            userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", iniClass.Read(StoreKey, "DoorStandard")));
            userDefaultSelection.Add("DoorThresholdType", GetDefaultSelection("DoorThresholdType", iniClass.Read(StoreKey, "DoorThresholdType")));
            userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", iniClass.Read(StoreKey, "DoorType")));
        }

        public override void ReadUserSelectionFromBlockName()
        {
            // BlockName needs at least three underscore-separated parts, or parts[2] throws; the
            // third part is the door code.
            string[] parts = BlockName.Split("_".ToCharArray());
            string Door = parts[2];//"BFM1018-NTG"
            if (!string.IsNullOrEmpty(Door))
            {
                // DoorWidth is the last four characters of the code, so the code must be at least
                // four long; BindDoorType uses it to pick a door by name when no stored door type
                // fits.
                DoorWidth = Door.Substring(Door.Length - 4, 4);//获取门型号中的门宽1018
            }

            // The catalogue code and the segment are both upper-cased, so the match ignores
            // case. Tags[0] holds the standard id and Tags[1] the threshold id.
            ParameterDetail pdDoor = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First();
            // The matched catalogue entry supplies all three defaults, so the standard and
            // threshold combos start on the pair whose list contains this door.
            userDefaultSelection.Add("DoorStandard", pdDoor.Tags[0].ToString());
            userDefaultSelection.Add("DoorThresholdType", pdDoor.Tags[1].ToString());
            userDefaultSelection.Add("DoorType", pdDoor.Id.ToString());
        }

     
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbDoorType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDoorThresholdType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDoorStandard = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new System.Drawing.Point(117, 73);
            this.cbDoorType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorType.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(19, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 17);
            this.label5.TabIndex = 42;
            this.label5.Text = "人防门型号 (&D)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorThresholdType
            // 
            this.cbDoorThresholdType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorThresholdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorThresholdType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorThresholdType.FormattingEnabled = true;
            this.cbDoorThresholdType.Location = new System.Drawing.Point(117, 40);
            this.cbDoorThresholdType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorThresholdType.Name = "cbDoorThresholdType";
            this.cbDoorThresholdType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorThresholdType.TabIndex = 41;
            this.cbDoorThresholdType.SelectedIndexChanged += new System.EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(33, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 40;
            this.label3.Text = "门槛类型 (&T)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(117, 7);
            this.cbDoorStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
            this.cbDoorStandard.TabIndex = 39;
            this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(45, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 38;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucRID6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbDoorType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbDoorThresholdType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDoorStandard);
            this.Controls.Add(this.label4);
            this.Name = "ucRID6Params";
            this.Size = new System.Drawing.Size(296, 102);
            this.Load += new System.EventHandler(this.ucRID6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
