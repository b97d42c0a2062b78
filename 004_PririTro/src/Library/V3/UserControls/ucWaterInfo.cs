/*
 * Builds this control's layout: one panel, docked to fill the control, holds two checkboxes and
 * seven text boxes, with nine labels beside them. The other part of the class fills these controls
 * in Init and reads them back in the piProjectWaterInfo getter.
 */
namespace PririTro.Library.V3.UserControls {
    using Authen.V3.WorkflowRESTAPI;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class ucWaterInfo : UserControl {
        
        /// <summary>
        /// Nothing in InitializeComponent adds to this container, so it stays null unless other
        /// code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Layout is suspended on the panel and the control while the children are added, then
        /// resumed, so positions are applied in one pass.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbexternalWaterSource = new System.Windows.Forms.CheckBox();
            this.cbinternalWaterSource = new System.Windows.Forms.CheckBox();
            this.tbdrainageOutletPipePosDesc = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.tbwaterSupplyInletPosDesc = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.tbdrainageOutletPipePos = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.tbwaterSupplyInletPos = new System.Windows.Forms.TextBox();
            this.tbshowerWashingTemperature = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.tbdisinfectionPersonPercent = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.tbdecontaminationWaterStandard = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbexternalWaterSource);
            this.panel1.Controls.Add(this.cbinternalWaterSource);
            this.panel1.Controls.Add(this.tbdrainageOutletPipePosDesc);
            this.panel1.Controls.Add(this.label101);
            this.panel1.Controls.Add(this.tbwaterSupplyInletPosDesc);
            this.panel1.Controls.Add(this.label102);
            this.panel1.Controls.Add(this.tbdrainageOutletPipePos);
            this.panel1.Controls.Add(this.label103);
            this.panel1.Controls.Add(this.tbwaterSupplyInletPos);
            this.panel1.Controls.Add(this.tbshowerWashingTemperature);
            this.panel1.Controls.Add(this.label104);
            this.panel1.Controls.Add(this.label105);
            this.panel1.Controls.Add(this.tbdisinfectionPersonPercent);
            this.panel1.Controls.Add(this.label106);
            this.panel1.Controls.Add(this.label107);
            this.panel1.Controls.Add(this.tbdecontaminationWaterStandard);
            this.panel1.Controls.Add(this.label108);
            this.panel1.Controls.Add(this.label109);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(927, 186);
            this.panel1.TabIndex = 0;
            // 
            // cbexternalWaterSource
            // 
            this.cbexternalWaterSource.AutoSize = true;
            this.cbexternalWaterSource.Location = new System.Drawing.Point(635, 13);
            this.cbexternalWaterSource.Name = "cbexternalWaterSource";
            this.cbexternalWaterSource.Size = new System.Drawing.Size(15, 14);
            this.cbexternalWaterSource.TabIndex = 183;
            this.cbexternalWaterSource.UseVisualStyleBackColor = true;
            // 
            // cbinternalWaterSource
            // 
            this.cbinternalWaterSource.AutoSize = true;
            this.cbinternalWaterSource.Location = new System.Drawing.Point(171, 12);
            this.cbinternalWaterSource.Name = "cbinternalWaterSource";
            this.cbinternalWaterSource.Size = new System.Drawing.Size(15, 14);
            this.cbinternalWaterSource.TabIndex = 182;
            this.cbinternalWaterSource.UseVisualStyleBackColor = true;
            // 
            // tbdrainageOutletPipePosDesc
            // 
            this.tbdrainageOutletPipePosDesc.Location = new System.Drawing.Point(171, 140);
            this.tbdrainageOutletPipePosDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdrainageOutletPipePosDesc.Name = "tbdrainageOutletPipePosDesc";
            this.tbdrainageOutletPipePosDesc.Size = new System.Drawing.Size(269, 23);
            this.tbdrainageOutletPipePosDesc.TabIndex = 181;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(15, 144);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(152, 17);
            this.label101.TabIndex = 180;
            this.label101.Text = "确认排水出户管位置说明：";
            // 
            // tbwaterSupplyInletPosDesc
            // 
            this.tbwaterSupplyInletPosDesc.Location = new System.Drawing.Point(171, 107);
            this.tbwaterSupplyInletPosDesc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbwaterSupplyInletPosDesc.Name = "tbwaterSupplyInletPosDesc";
            this.tbwaterSupplyInletPosDesc.Size = new System.Drawing.Size(269, 23);
            this.tbwaterSupplyInletPosDesc.TabIndex = 179;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(15, 111);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(152, 17);
            this.label102.TabIndex = 178;
            this.label102.Text = "人防给水引入口位置说明：";
            // 
            // tbdrainageOutletPipePos
            // 
            this.tbdrainageOutletPipePos.Location = new System.Drawing.Point(635, 110);
            this.tbdrainageOutletPipePos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdrainageOutletPipePos.Name = "tbdrainageOutletPipePos";
            this.tbdrainageOutletPipePos.Size = new System.Drawing.Size(269, 23);
            this.tbdrainageOutletPipePos.TabIndex = 177;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(493, 114);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(128, 17);
            this.label103.TabIndex = 176;
            this.label103.Text = "确认排水出户管位置：";
            // 
            // tbwaterSupplyInletPos
            // 
            this.tbwaterSupplyInletPos.Location = new System.Drawing.Point(635, 72);
            this.tbwaterSupplyInletPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbwaterSupplyInletPos.Name = "tbwaterSupplyInletPos";
            this.tbwaterSupplyInletPos.Size = new System.Drawing.Size(269, 23);
            this.tbwaterSupplyInletPos.TabIndex = 175;
            // 
            // tbshowerWashingTemperature
            // 
            this.tbshowerWashingTemperature.Location = new System.Drawing.Point(171, 72);
            this.tbshowerWashingTemperature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbshowerWashingTemperature.Name = "tbshowerWashingTemperature";
            this.tbshowerWashingTemperature.Size = new System.Drawing.Size(269, 23);
            this.tbshowerWashingTemperature.TabIndex = 174;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(493, 76);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(128, 17);
            this.label104.TabIndex = 173;
            this.label104.Text = "人防给水引入口位置：";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(51, 76);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(116, 17);
            this.label105.TabIndex = 172;
            this.label105.Text = "淋浴洗消热水温度：";
            // 
            // tbdisinfectionPersonPercent
            // 
            this.tbdisinfectionPersonPercent.Location = new System.Drawing.Point(171, 39);
            this.tbdisinfectionPersonPercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdisinfectionPersonPercent.Name = "tbdisinfectionPersonPercent";
            this.tbdisinfectionPersonPercent.Size = new System.Drawing.Size(269, 23);
            this.tbdisinfectionPersonPercent.TabIndex = 171;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(517, 12);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(104, 17);
            this.label106.TabIndex = 170;
            this.label106.Text = "有无防护外水源：";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(52, 43);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(115, 17);
            this.label107.TabIndex = 169;
            this.label107.Text = "洗消人员百分数%：";
            // 
            // tbdecontaminationWaterStandard
            // 
            this.tbdecontaminationWaterStandard.Location = new System.Drawing.Point(635, 42);
            this.tbdecontaminationWaterStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdecontaminationWaterStandard.Name = "tbdecontaminationWaterStandard";
            this.tbdecontaminationWaterStandard.Size = new System.Drawing.Size(269, 23);
            this.tbdecontaminationWaterStandard.TabIndex = 168;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(452, 45);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(169, 17);
            this.label108.TabIndex = 167;
            this.label108.Text = "人员洗消用水量标准(L/次.P)：";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(87, 10);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(80, 17);
            this.label109.TabIndex = 166;
            this.label109.Text = "有无内水源：";
            // 
            // ucWaterInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucWaterInfo";
            this.Size = new System.Drawing.Size(927, 186);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Init and the getter in the other part of the class use these field names, so a rename
        /// here must be made there too.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbexternalWaterSource;
        private System.Windows.Forms.CheckBox cbinternalWaterSource;
        private System.Windows.Forms.TextBox tbdrainageOutletPipePosDesc;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox tbwaterSupplyInletPosDesc;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox tbdrainageOutletPipePos;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox tbwaterSupplyInletPos;
        private System.Windows.Forms.TextBox tbshowerWashingTemperature;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox tbdisinfectionPersonPercent;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox tbdecontaminationWaterStandard;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
    }
}
