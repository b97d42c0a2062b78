/*
 * Lets the user pick a door standard and a threshold type, then a door model from the parameter
 * cache. The model list is rebuilt whenever either of the first two changes. Both of those lists
 * raise SelectedIndexChanged into BindDoorType, which fetches the door details for the chosen
 * pair, drops the codes in _removeDoorType, and selects the saved door or one whose name holds
 * DoorWidth. Starting values come from userDefaultSelection, filled from the settings store or
 * from the block name; the block-name path also sets DoorWidth. GetParams returns only the door Id
 * but saves all three choices.
 */
using Authen.RESTAPI;
using Authen.V2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{
    public class ucRMD6Params : ucBase
    {
        private IContainer components;
        private ComboBox cbDoorType;
        private Label label5;
        private ComboBox cbDoorThresholdType;
        private Label label3;
        private ComboBox cbDoorStandard;
        private Label label4;

        /// <summary>
        /// Door codes removed from every list BindDoorType builds, whatever standard and threshold
        /// are chosen.
        /// </summary>
        private List<string> _removeDoorType = new List<string> { "BFM0716", "BFM0820", "HFM0716", "HFM0820" };

        public ucRMD6Params()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The standard list is bound before the threshold list, so when threshold changes trigger
        /// BindDoorType a standard is already selected.
        /// </summary>
        private void ucRMD6Params_Load(object sender, EventArgs e)
        {
            // 初始化人防门标准
            var QFMList = CacheManager.Instance.GetParameters("STANDARD");
            cbDoorStandard.DataSource = QFMList;
            cbDoorStandard.ValueMember = "Id";
            cbDoorStandard.DisplayMember = "Name";
            if (QFMList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
            {
                cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
            }

            // 初始化门槛类型
            var mjltxList = CacheManager.Instance.GetParameters("THRESHOLD");
            cbDoorThresholdType.DataSource = mjltxList;
            cbDoorThresholdType.ValueMember = "Id";
            cbDoorThresholdType.DisplayMember = "Name";
            // The threshold named 固定门槛 is selected first when present; a saved threshold Id found
            // in userDefaultSelection replaces it further down.
            var fs = mjltxList.Where(d => d.Name.Equals("固定门槛")).FirstOrDefault();
            if (fs != null)
            {
                cbDoorThresholdType.SelectedItem = fs;
            }
            // For a logged-in user the box is disabled, but the saved threshold below is still
            // applied to it in code.
            if (Authen.Cmds.loginUser.Logged)
            {
                cbDoorThresholdType.Enabled = false;
            }
            else
            {
                cbDoorThresholdType.Enabled = true;
            }

            if (mjltxList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorThresholdType"])).Count() > 0)
            {
                cbDoorThresholdType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorThresholdType"]);
            }
        }

        /// <summary>
        /// Rebuilds only when both lists have a selection; otherwise the door list keeps whatever
        /// it last held. Both Ids are passed to the cache as filter values for the SEALEDDOOR
        /// group.
        /// </summary>
        private void BindDoorType()
        {
            string standardId = string.Empty;
            string thresHoldTypeId = string.Empty;

            if (cbDoorStandard.SelectedItem != null)
            {
                standardId = (cbDoorStandard.SelectedItem as Parameter).Id.ToString();
            }
            if (cbDoorThresholdType.SelectedItem != null)
            {
                thresHoldTypeId = (cbDoorThresholdType.SelectedItem as Parameter).Id.ToString();
            }

            if (!string.IsNullOrEmpty(standardId) && !string.IsNullOrEmpty(thresHoldTypeId))
            {
                var doorList = CacheManager.Instance.GetParamDetails("SEALEDDOOR", new string[] { standardId, thresHoldTypeId });
                doorList = doorList.Where(d => !_removeDoorType.Contains(d.Code)).ToList();

                cbDoorType.DataSource = doorList;
                cbDoorType.ValueMember = "id";
                cbDoorType.DisplayMember = "Name";

                // A saved door Id wins. If the rebuilt list lacks it, the first door whose Name
                // contains DoorWidth is picked, and with neither the binding's own choice stays.
                if (doorList.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
                {
                    cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
                }
                else
                {
                    if (!string.IsNullOrEmpty(DoorWidth))
                    {
                        var comboType = doorList.Where(dtl => dtl.Name.Contains(DoorWidth)).FirstOrDefault();
                        if (comboType != null)
                        {
                            cbDoorType.SelectedValue = comboType.Id;
                        }
                    }
                }
            }
        }

        public override List<string> GetParams()
        {
            List<string> list = new List<string>();
            // Convert.ToString turns a null selection into an empty string, so the returned list
            // always has exactly one entry.
            list.Add(Convert.ToString(cbDoorType.SelectedValue));

            // Standard and threshold are saved but not returned; the door type is saved only when
            // one is selected.
            iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
            iniClass.Write(StoreKey, "DoorThresholdType", cbDoorThresholdType.SelectedValue.ToString());
            if (cbDoorType.SelectedValue != null)
            {
                iniClass.Write(StoreKey, "DoorType", cbDoorType.SelectedValue.ToString());
            }
            return list;
        }

        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        private void cbDoorThresholdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        // 初始化系统级默认选项(系统规范要求的默认选择项)
        public override void InitSystemSelection()
        {
            // Parameter Ids as strings under the same three keys the other selection methods use.
            systemDefaultSelection.Add("DoorStandard", "5");
            systemDefaultSelection.Add("DoorThresholdType", "7");
            systemDefaultSelection.Add("DoorType", "10");
        }

        /// <summary>
        /// 获取用户选项配置
        /// </summary>
        public override void ReadUserSelection()
        {
            userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", iniClass.Read(StoreKey, "DoorStandard")));
            userDefaultSelection.Add("DoorThresholdType", GetDefaultSelection("DoorThresholdType", iniClass.Read(StoreKey, "DoorThresholdType")));
            userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", iniClass.Read(StoreKey, "DoorType")));
        }

        /// <summary>
        /// 从块名获取对应的选择项
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            // The third underscore-separated part is the door code, and its last four characters
            // become DoorWidth, e.g. code ABC1021 gives 1021. A code shorter than four characters
            // makes Substring throw.
            string[] items = BlockName.Split("_".ToCharArray());
            string Door = items[2];
            if (!string.IsNullOrEmpty(Door))
            {
                DoorWidth = Door.Substring(Door.Length - 4, 4);
            }

            // Codes are matched case-insensitively and First throws when none matches. The
            // detail's first two Tags supply the standard and threshold Ids, so BindDoorType
            // rebuilds the list that holds this door.
            ParameterDetail doorPd = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First();
            userDefaultSelection.Add("DoorStandard", doorPd.Tags[0].ToString());
            userDefaultSelection.Add("DoorThresholdType", doorPd.Tags[1].ToString());
            userDefaultSelection.Add("DoorType", doorPd.Id.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the standard and threshold boxes get SelectedIndexChanged handlers; changing the
        /// door type triggers nothing here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbDoorType = new ComboBox();
            this.label5 = new Label();
            this.cbDoorThresholdType = new ComboBox();
            this.label3 = new Label();
            this.cbDoorStandard = new ComboBox();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbDoorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new Point(100, 75);
            this.cbDoorType.Margin = new Padding(3, 6, 3, 6);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new Size(177, 25);
            this.cbDoorType.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.FlatStyle = FlatStyle.System;
            this.label5.Location = new Point(10, 78);
            this.label5.Name = "label5";
            this.label5.Size = new Size(89, 17);
            this.label5.TabIndex = 44;
            this.label5.Text = "人防门型号 (&D)";
            this.label5.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbDoorThresholdType
            // 
            this.cbDoorThresholdType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbDoorThresholdType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoorThresholdType.FlatStyle = FlatStyle.System;
            this.cbDoorThresholdType.FormattingEnabled = true;
            this.cbDoorThresholdType.Location = new Point(100, 42);
            this.cbDoorThresholdType.Margin = new Padding(3, 6, 3, 6);
            this.cbDoorThresholdType.Name = "cbDoorThresholdType";
            this.cbDoorThresholdType.Size = new Size(177, 25);
            this.cbDoorThresholdType.TabIndex = 43;
            this.cbDoorThresholdType.SelectedIndexChanged += new EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.FlatStyle = FlatStyle.System;
            this.label3.Location = new Point(23, 47);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 17);
            this.label3.TabIndex = 42;
            this.label3.Text = "门槛类型 (&T)";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbDoorStandard.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new Point(100, 8);
            this.cbDoorStandard.Margin = new Padding(3, 6, 3, 6);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new Size(177, 25);
            this.cbDoorStandard.TabIndex = 41;
            this.cbDoorStandard.SelectedIndexChanged += new EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.FlatStyle = FlatStyle.System;
            this.label4.Location = new Point(35, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 17);
            this.label4.TabIndex = 40;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // ucRMD6Params
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbDoorType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbDoorThresholdType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDoorStandard);
            this.Controls.Add(this.label4);
            this.Name = "ucRMD6Params";
            this.Size = new Size(296, 108);
            this.Load += new EventHandler(this.ucRMD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
