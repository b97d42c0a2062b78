/*
 * Shows one drop-down of minimum room sizes from the MINIMUMROOMSIZE cache list, leaving out the
 * codes in _removeArea, and returns the chosen id. The starting choice comes from
 * userDefaultSelection, which ReadUserSelection fills from the ini store or
 * ReadUserSelectionFromBlockName fills from the block name. GetParams writes the choice back to
 * the ini store under StoreKey.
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
    public class ucRJD6Params : ucBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbArea;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Codes left out of the list; the match is exact and case-sensitive.
        /// </summary>
        List<string> _removeArea = new List<string>() { "12M2" };

        public ucRJD6Params()
        {
            InitializeComponent();
        }
        private void ucRJD6Params_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
            }
            else
            {

                List<ParameterDetail> paramArea = CacheManager.Instance.GetParamDetails("MINIMUMROOMSIZE");
                paramArea = paramArea.Where(d => !_removeArea.Contains(d.Code)).ToList();

                cbArea.DataSource = paramArea;
                cbArea.ValueMember = "Id";
                // Items show their Code rather than a name and are selected by Id.
                cbArea.DisplayMember = "Code";

                // Stored ids are strings, so each Id is compared as text, and the value is set
                // only when it is in the filtered list.
                if (paramArea.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["Area"])).Count() > 0)
                {
                    cbArea.SelectedValue = Convert.ToInt32(userDefaultSelection["Area"]);
                }
            }
        }

        public override List<string> GetParams()
        {
            List<string> result = new List<string>();
            // SelectedValue is used without a null check, so an item has to be selected by the
            // time this runs.
            result.Add(cbArea.SelectedValue.ToString());

            iniClass.Write(StoreKey, "Area", cbArea.SelectedValue.ToString());

            return result;
        }
        public override void InitSystemSelection()
        {
            systemDefaultSelection.Add("Area", "74");
        }

        public override void ReadUserSelection()
        {
            userDefaultSelection.Add("Area", GetDefaultSelection("Area", iniClass.Read(StoreKey, "Area")));
        }

        public override void ReadUserSelectionFromBlockName()
        {
            // The third underscore-separated part of BlockName is the area code; fewer than three
            // parts makes parts[2] throw.
            string[] parts = BlockName.Split("_".ToCharArray());
            string area = parts[2];//"2M62"

            // Both it and the catalogue code are upper-cased; if none matches, First throws.
            ParameterDetail pdArea = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(area.ToUpper())).First();
            userDefaultSelection.Add("Area", pdArea.Id.ToString());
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
            this.cbArea = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbArea
            // 
            this.cbArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbArea.FormattingEnabled = true;
            this.cbArea.Location = new System.Drawing.Point(122, 8);
            this.cbArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbArea.Name = "cbArea";
            this.cbArea.Size = new System.Drawing.Size(152, 25);
            this.cbArea.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(17, 12);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(96, 17);
            this.label1.TabIndex = 32;
            this.label1.Text = "最小房间面积(&A)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucRJD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbArea);
            this.Controls.Add(this.label1);
            this.Name = "ucRJD6Params";
            this.Size = new System.Drawing.Size(296, 39);
            this.Load += new System.EventHandler(this.ucRJD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
