/*
 * Edits three parameter choices for one block kind, each in a combo box bound to a list from the
 * shared cache, and saves them per StoreKey. Before Load, userDefaultSelection is filled either
 * from storage through ReadUserSelection or from BlockName parts through
 * ReadUserSelectionFromBlockName. Load binds the lists and restores saved Ids. GetParams returns
 * the three current Ids and writes them back to storage.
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
    public class ucRHD6Params : ucBase
    {
        /// <summary>
        /// Holds the measuring-device position, which is stored and restored under the
        /// POSITIONOFAVMD key.
        /// </summary>
        private ComboBox cbPOSITIONOFAVMD;

        private Label label2;

        private ComboBox cbCannister;

        private Label label1;

        private ComboBox cbAirtightValue;

        private Label label3;
        private System.ComponentModel.IContainer components;

        public ucRHD6Params()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only outside the designer. The cannister, airtight valve and measuring-device
        /// position restore a saved Id only when it exists in the freshly bound list.
        /// </summary>
        private void ucRHD6Params_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == false)
            {
                var pds1 = Authen.V2.CacheManager.Instance.GetParamDetails("CANNISTER");
                this.cbCannister.DataSource = pds1;
                this.cbCannister.ValueMember = "Id";
                this.cbCannister.DisplayMember = "Code";
                // Ids are compared as text against the saved string. For example, a saved "3"
                // matches an item whose Id is 3, and that item is then selected by the integer 3.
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
                var pds3 = Authen.V2.CacheManager.Instance.GetParamDetails("POSITIONOFAVMD");
                this.cbPOSITIONOFAVMD.DataSource = pds3;
                this.cbPOSITIONOFAVMD.ValueMember = "Id";
                this.cbPOSITIONOFAVMD.DisplayMember = "Name";
                if (pds3.Where(dtl => dtl.Id.ToString().Equals(this.userDefaultSelection["POSITIONOFAVMD"])).Count() > 0)
                {
                    this.cbPOSITIONOFAVMD.SelectedValue = Convert.ToInt32(this.userDefaultSelection["POSITIONOFAVMD"]);
                }
            }
        }

        /// <summary>
        /// Returns the cannister, airtight valve and position Ids in that order and writes each
        /// under StoreKey. All three boxes must have a selection, since SelectedValue is turned to
        /// text without a null check.
        /// </summary>
        public override List<string> GetParams()
        {
            var result = new List<string>();
            result.Add(this.cbCannister.SelectedValue.ToString());
            result.Add(this.cbAirtightValue.SelectedValue.ToString());
            result.Add(this.cbPOSITIONOFAVMD.SelectedValue.ToString());
            this.iniClass.Write(this.StoreKey, "Cannister", this.cbCannister.SelectedValue.ToString());
            this.iniClass.Write(this.StoreKey, "AirtightValue", this.cbAirtightValue.SelectedValue.ToString());
            this.iniClass.Write(this.StoreKey, "POSITIONOFAVMD", this.cbPOSITIONOFAVMD.SelectedValue.ToString());
            return result;
        }

        public override void InitSystemSelection()
        {
            this.systemDefaultSelection.Add("Cannister", "3");//滤毒罐个数
            this.systemDefaultSelection.Add("AirtightValue", "6");//第一道密闭阀
            this.systemDefaultSelection.Add("POSITIONOFAVMD", "72");//风量测量装置位置
        }

        public override void ReadUserSelection()
        {
            // Each stored value is passed with its key to GetDefaultSelection, and the result is
            // the string Id that Load looks up in the bound list.
            this.userDefaultSelection.Add("Cannister", GetDefaultSelection("Cannister", this.iniClass.Read(this.StoreKey, "Cannister")));
            this.userDefaultSelection.Add("AirtightValue", GetDefaultSelection("AirtightValue", this.iniClass.Read(this.StoreKey, "AirtightValue")));
            this.userDefaultSelection.Add("POSITIONOFAVMD", GetDefaultSelection("POSITIONOFAVMD", this.iniClass.Read(this.StoreKey, "POSITIONOFAVMD")));
        }
        /// <summary>
        /// RHD-FF-E-FG 从块名中加载参数
        /// </summary>
        public override void ReadUserSelectionFromBlockName()
        {
            // Parts 2, 3 and 4 of the underscore-split name are used, so it needs at least five
            // parts. For example, "a_b_c_v_p" gives codes "c", "v" and "p".
            string[] strBlockNameArr = BlockName.Split("_".ToCharArray());
            string Cannister = strBlockNameArr[2];
            string AirtightValve = strBlockNameArr[3];
            string FanPositioin = strBlockNameArr[4];

            // Codes match case-insensitively through ToUpper, and First throws if no detail has
            // the code; each code maps straight to its detail's Id.
            int can = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Cannister.ToUpper())).First().Id;
            int air = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AirtightValve.ToUpper())).First().Id;
            int fan = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(FanPositioin.ToUpper())).First().Id;

            userDefaultSelection.Add("Cannister", can.ToString());
            userDefaultSelection.Add("AirtightValue", air.ToString());
            userDefaultSelection.Add("POSITIONOFAVMD", fan.ToString());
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
        /// Builds the three label-and-box rows and wires the Load handler that binds the lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPOSITIONOFAVMD = new ComboBox();
            this.label2 = new Label();
            this.cbCannister = new ComboBox();
            this.label1 = new Label();
            this.cbAirtightValue = new ComboBox();
            this.label3 = new Label();
            this.SuspendLayout();
            this.cbPOSITIONOFAVMD.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbPOSITIONOFAVMD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPOSITIONOFAVMD.FlatStyle = FlatStyle.System;
            this.cbPOSITIONOFAVMD.FormattingEnabled = true;
            this.cbPOSITIONOFAVMD.Location = new Point(131, 71);
            this.cbPOSITIONOFAVMD.Margin = new Padding(3, 4, 3, 4);
            this.cbPOSITIONOFAVMD.Name = "cbPOSITIONOFAVMD";
            this.cbPOSITIONOFAVMD.Size = new Size(146, 25);
            this.cbPOSITIONOFAVMD.TabIndex = 35;
            this.label2.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = FlatStyle.System;
            this.label2.Location = new Point(13, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(119, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "风量测量装置位置(P)";
            this.label2.TextAlign = ContentAlignment.TopCenter;
            this.cbCannister.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbCannister.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCannister.FlatStyle = FlatStyle.System;
            this.cbCannister.FormattingEnabled = true;
            this.cbCannister.Location = new Point(131, 10);
            this.cbCannister.Margin = new Padding(3, 4, 3, 4);
            this.cbCannister.Name = "cbCannister";
            this.cbCannister.Size = new Size(146, 25);
            this.cbCannister.TabIndex = 33;
            this.label1.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = FlatStyle.System;
            this.label1.Location = new Point(42, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 17);
            this.label1.TabIndex = 32;
            this.label1.Text = "滤毒罐个数 (&N)";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            this.cbAirtightValue.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cbAirtightValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FlatStyle = FlatStyle.System;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new Point(131, 41);
            this.cbAirtightValue.Margin = new Padding(3, 4, 3, 4);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new Size(146, 25);
            this.cbAirtightValue.TabIndex = 37;
            this.label3.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = FlatStyle.System;
            this.label3.Location = new Point(28, 45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 17);
            this.label3.TabIndex = 36;
            this.label3.Text = "第一道密闭阀 (&V)";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cbAirtightValue);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cbPOSITIONOFAVMD);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cbCannister);
            base.Controls.Add(this.label1);
            base.Name = "ucRHD6Params";
            base.Size = new Size(296, 102);
            base.Load += new EventHandler(this.ucRHD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion 组件设计器生成的代码
    }
}
