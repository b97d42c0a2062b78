/*
 * Edits five parameter choices for one block kind in combo boxes bound to lists from the shared
 * cache, and saves them per StoreKey. Before Load runs, userDefaultSelection is filled either by
 * ReadUserSelection, from stored values passed through GetDefaultSelection, or by
 * ReadUserSelectionFromBlockName, by matching parts of BlockName against ParameterDetails codes.
 * Load binds each list and restores a saved Id only when that Id is in the list. The door standard
 * box drives a second, filtered door-type list. GetParams reads the current values back out and
 * writes them to storage in the same step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using PririTro.Library.V2.UIEngine;

namespace PririTro.Library.V2.UserControls
{
    public class ucRGD6Params : ucBase
    {
        /// <summary>
        /// Filled only by BindDoorType, so it stays empty until a door standard is selected.
        /// </summary>
        private ComboBox cbDoorType;

        private Label label5;

        private ComboBox cbCANISTERWITHSV;

        private Label label3;

        /// <summary>
        /// Its SelectedIndexChanged handler rebinds cbDoorType, so every change of standard
        /// replaces the door-type list.
        /// </summary>
        private ComboBox cbDoorStandard;

        private Label label4;

        private ComboBox cbAirtightValue;

        private Label label2;

        private ComboBox cbCannister;

        private Label label1;
        private System.ComponentModel.IContainer components;

        public ucRGD6Params()
        {
            InitializeComponent();
        }

        private void ucRGD6Params_Load(object sender, EventArgs e)
        {
            // Keeps the designer from calling into the cache when it loads the control.
            if (this.DesignMode == false)
            {
                var pds1 = Authen.V2.CacheManager.Instance.GetParamDetails("CANNISTER");
                this.cbCannister.DataSource = pds1;
                this.cbCannister.ValueMember = "Id";
                this.cbCannister.DisplayMember = "Code";
                // The saved value is a string, so each Id is compared as text. For example, a
                // saved "3" selects the item whose Id is 3, while an Id missing from the list
                // leaves the box on its default item.
                if (pds1.Where(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["Cannister"])).Count() > 0)
                {
                    this.cbCannister.SelectedValue = Convert.ToInt32(this.userDefaultSelection["Cannister"]);
                }
                var pds2 = Authen.V2.CacheManager.Instance.GetParamDetails("AIRTIGHTVALVE");
                this.cbAirtightValue.DataSource = pds2;
                this.cbAirtightValue.ValueMember = "Id";
                this.cbAirtightValue.DisplayMember = "Name";
                if (pds2.Where(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["AirtightValue"])).Count() > 0)
                {
                    this.cbAirtightValue.SelectedValue = Convert.ToInt32(this.userDefaultSelection["AirtightValue"]);
                }
                var pds3 = Authen.V2.CacheManager.Instance.GetParamDetails("CANISTERWITHSV");
                this.cbCANISTERWITHSV.DataSource = pds3;
                this.cbCANISTERWITHSV.ValueMember = "Id";
                this.cbCANISTERWITHSV.DisplayMember = "Name";
                if (pds3.Where(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["CANISTERWITHSV"])).Count() > 0)
                {
                    this.cbCANISTERWITHSV.SelectedValue = Convert.ToInt32(this.userDefaultSelection["CANISTERWITHSV"]);
                }
                // Door standards come from GetParameters rather than GetParamDetails, and
                // BindDoorType casts the selected item to Authen.RESTAPI.Parameter, so this list
                // must hold that type.
                var pds4 = Authen.V2.CacheManager.Instance.GetParameters("STANDARD");
                // Setting this data source and then its selected value changes the standard
                // selection, which runs BindDoorType through the handler, so the door-type list is
                // built during Load.
                this.cbDoorStandard.DataSource = pds4;
                this.cbDoorStandard.ValueMember = "Id";
                this.cbDoorStandard.DisplayMember = "Name";
                if (pds4.Where(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["DoorStandard"])).Count() > 0)
                {
                    this.cbDoorStandard.SelectedValue = Convert.ToInt32(this.userDefaultSelection["DoorStandard"]);
                }
            }
        }
        private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindDoorType();
        }

        private void BindDoorType()
        {
            // An empty id means no standard is selected, and the door-type list is then left as it
            // was.
            string id = string.Empty;
            if (this.cbDoorStandard.SelectedItem != null)
            {
                id = (this.cbDoorStandard.SelectedItem as Authen.RESTAPI.Parameter).Id.ToString();
            }
            if (!string.IsNullOrEmpty(id))
            {
                // The selected standard's Id is passed as the filter argument, so the door list
                // depends on which standard is chosen.
                var pds = Authen.V2.CacheManager.Instance.GetParamDetails("AIRTIGHTDOOR", new string[] { id });
                this.cbDoorType.DataSource = pds;
                this.cbDoorType.ValueMember = "id";
                this.cbDoorType.DisplayMember = "Name";
                // The saved door type is restored on each rebind, but only when it belongs to the
                // new list; otherwise the box keeps its default item.
                if (pds.Where(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["DoorType"])).Count() > 0)
                {
                    this.cbDoorType.SelectedValue = Convert.ToInt32(this.userDefaultSelection["DoorType"]);
                }
            }
        }

        /// <summary>
        /// Returns cannister, airtight valve, canister-with-SV and door type in that order; the
        /// door standard is stored but not returned. The first three boxes must have a selection,
        /// since their SelectedValue is turned to text directly.
        /// </summary>
        public override List<string> GetParams()
        {
            var result = new List<string>();
            result.Add(this.cbCannister.SelectedValue.ToString());
            result.Add(this.cbAirtightValue.SelectedValue.ToString());
            result.Add(this.cbCANISTERWITHSV.SelectedValue.ToString());
            // Convert.ToString turns a missing door type into an empty string instead of failing.
            result.Add(Convert.ToString(this.cbDoorType.SelectedValue));
            this.iniClass.Write(this.StoreKey, "Cannister", this.cbCannister.SelectedValue.ToString());
            this.iniClass.Write(this.StoreKey, "AirtightValue", this.cbAirtightValue.SelectedValue.ToString());
            this.iniClass.Write(this.StoreKey, "CANISTERWITHSV", this.cbCANISTERWITHSV.SelectedValue.ToString());
            this.iniClass.Write(this.StoreKey, "DoorStandard", this.cbDoorStandard.SelectedValue.ToString());
            // Without a door type, the stored DoorType key keeps its earlier value.
            if (this.cbDoorType.SelectedValue != null)
            {
                this.iniClass.Write(this.StoreKey, "DoorType", this.cbDoorType.SelectedValue.ToString());
            }
            return result;
        }

        /// <summary>
        /// Built-in Ids under the same five keys that ReadUserSelection fills and Load reads.
        /// </summary>
        public override void InitSystemSelection()
        {
            this.systemDefaultSelection.Add("Cannister", "3");
            this.systemDefaultSelection.Add("AirtightValue", "6");
            this.systemDefaultSelection.Add("CANISTERWITHSV", "69");
            this.systemDefaultSelection.Add("DoorStandard", "5");
            this.systemDefaultSelection.Add("DoorType", "70");
        }

        public override void ReadUserSelection()
        {
            // Each key is read from storage under StoreKey and passed with its key name to
            // GetDefaultSelection, giving the string Id that Load compares against.
            this.userDefaultSelection.Add("Cannister", GetDefaultSelection("Cannister", this.iniClass.Read(this.StoreKey, "Cannister")));
            this.userDefaultSelection.Add("AirtightValue", GetDefaultSelection("AirtightValue", this.iniClass.Read(this.StoreKey, "AirtightValue")));
            this.userDefaultSelection.Add("CANISTERWITHSV", GetDefaultSelection("CANISTERWITHSV", this.iniClass.Read(this.StoreKey, "CANISTERWITHSV")));
            this.userDefaultSelection.Add("DoorStandard", GetDefaultSelection("DoorStandard", this.iniClass.Read(this.StoreKey, "DoorStandard")));
            this.userDefaultSelection.Add("DoorType", GetDefaultSelection("DoorType", this.iniClass.Read(this.StoreKey, "DoorType")));
        }
        /// <summary>
        /// Z-FF-E-FG-STD-num 参数回写
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            // BlockName is split on underscores and parts 2 to 5 are used, so it needs at least
            // six parts. For example, "a_b_c_v_s_d" gives cannister code "c" and door code "d".
            string[] strBlockNameArr = BlockName.Split("_".ToCharArray());
            string Cannister = strBlockNameArr[2];
            string AirtightValve = strBlockNameArr[3];
            string CANISTERWITHSV = strBlockNameArr[4];
            string Door = strBlockNameArr[5];
            // Codes match case-insensitively through ToUpper, and First throws when no detail has
            // the code.
            var cans = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Cannister.ToUpper())).First();
            int can = cans.Id;
            int air = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AirtightValve.ToUpper())).First().Id;

            var with = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(CANISTERWITHSV.ToUpper())).First();
            var door = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First() ;

            userDefaultSelection.Add("Cannister", can.ToString());
            userDefaultSelection.Add("AirtightValue", air.ToString());
            userDefaultSelection.Add("CANISTERWITHSV", with.Id.ToString());

            // The door standard is not part of the name; it is taken from the first tag of the
            // matched door detail.
            userDefaultSelection.Add("DoorStandard", door.Tags[0].ToString());
            userDefaultSelection.Add("DoorType", door.Id.ToString());
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this wires the door standard's SelectedIndexChanged handler and the
        /// control's Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbDoorType = new ComboBox();
            this.label5 = new Label();
            this.cbCANISTERWITHSV = new ComboBox();
            this.label3 = new Label();
            this.cbDoorStandard = new ComboBox();
            this.label4 = new Label();
            this.cbAirtightValue = new ComboBox();
            this.label2 = new Label();
            this.cbCannister = new ComboBox();
            this.label1 = new Label();
            this.SuspendLayout();
            this.cbDoorType.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbDoorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new Point(123, 138);
            this.cbDoorType.Margin = new Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new Size(152, 25);
            this.cbDoorType.TabIndex = 43;
            this.label5.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label5.AutoSize = true;
            this.label5.FlatStyle = FlatStyle.System;
            this.label5.Location = new Point(56, 141);
            this.label5.Name = "label5";
            this.label5.Size = new Size(61, 17);
            this.label5.TabIndex = 42;
            this.label5.Text = "密闭门(&D)";
            this.label5.TextAlign = ContentAlignment.TopCenter;
            this.cbCANISTERWITHSV.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbCANISTERWITHSV.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCANISTERWITHSV.FlatStyle = FlatStyle.System;
            this.cbCANISTERWITHSV.FormattingEnabled = true;
            this.cbCANISTERWITHSV.Location = new Point(123, 72);
            this.cbCANISTERWITHSV.Margin = new Padding(3, 4, 3, 4);
            this.cbCANISTERWITHSV.Name = "cbCANISTERWITHSV";
            this.cbCANISTERWITHSV.Size = new Size(152, 25);
            this.cbCANISTERWITHSV.TabIndex = 41;
            this.label3.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = FlatStyle.System;
            this.label3.Location = new Point(30, 76);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 17);
            this.label3.TabIndex = 40;
            this.label3.Text = "有无检修阀 (&T)";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            this.cbDoorStandard.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbDoorStandard.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new Point(123, 105);
            this.cbDoorStandard.Margin = new Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new Size(152, 25);
            this.cbDoorStandard.TabIndex = 39;
            this.cbDoorStandard.SelectedIndexChanged += new EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            this.label4.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label4.AutoSize = true;
            this.label4.FlatStyle = FlatStyle.System;
            this.label4.Location = new Point(54, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 17);
            this.label4.TabIndex = 38;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            this.cbAirtightValue.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbAirtightValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FlatStyle = FlatStyle.System;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new Point(123, 39);
            this.cbAirtightValue.Margin = new Padding(3, 4, 3, 4);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new Size(152, 25);
            this.cbAirtightValue.TabIndex = 37;
            this.label2.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = FlatStyle.System;
            this.label2.Location = new Point(17, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 17);
            this.label2.TabIndex = 36;
            this.label2.Text = "第一道密闭阀 (&V)";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            this.cbCannister.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbCannister.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCannister.FlatStyle = FlatStyle.System;
            this.cbCannister.FormattingEnabled = true;
            this.cbCannister.Location = new Point(123, 6);
            this.cbCannister.Margin = new Padding(3, 4, 3, 4);
            this.cbCannister.Name = "cbCannister";
            this.cbCannister.Size = new Size(152, 25);
            this.cbCannister.TabIndex = 35;
            this.label1.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = FlatStyle.System;
            this.label1.Location = new Point(27, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 17);
            this.label1.TabIndex = 34;
            this.label1.Text = "滤毒罐个数 (&N)";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cbDoorType);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.cbCANISTERWITHSV);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cbDoorStandard);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.cbAirtightValue);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cbCannister);
            base.Controls.Add(this.label1);
            base.Name = "ucRGD6Params";
            base.Size = new Size(296, 169);
            base.Load += new EventHandler(this.ucRGD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 组件设计器生成的代码
    }
}
