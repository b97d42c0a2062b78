namespace PririTro.Library.V3.UserControls
{
    partial class ucArchtectureInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            cbroofDrainageMethod = new System.Windows.Forms.ComboBox();
            cbdefenseFireResistance = new System.Windows.Forms.ComboBox();
            cbdefenseFireClassification = new System.Windows.Forms.ComboBox();
            tbdesignScope = new System.Windows.Forms.TextBox();
            label51 = new System.Windows.Forms.Label();
            label56 = new System.Windows.Forms.Label();
            tbdefenseFireArea3 = new System.Windows.Forms.TextBox();
            tbdefenseFireArea2 = new System.Windows.Forms.TextBox();
            label57 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            tbdefenseFireAreaNum = new System.Windows.Forms.TextBox();
            label59 = new System.Windows.Forms.Label();
            tbdefenseFireArea1 = new System.Windows.Forms.TextBox();
            label60 = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            tbdefenseArea = new System.Windows.Forms.TextBox();
            tbdefenseLevel = new System.Windows.Forms.TextBox();
            label63 = new System.Windows.Forms.Label();
            label64 = new System.Windows.Forms.Label();
            tbabsoluteElevation = new System.Windows.Forms.TextBox();
            tbdefenseEngineeringNum = new System.Windows.Forms.TextBox();
            label65 = new System.Windows.Forms.Label();
            label66 = new System.Windows.Forms.Label();
            tbthicknessSurfaceLayer = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(tbthicknessSurfaceLayer);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(cbroofDrainageMethod);
            panel1.Controls.Add(cbdefenseFireResistance);
            panel1.Controls.Add(cbdefenseFireClassification);
            panel1.Controls.Add(tbdesignScope);
            panel1.Controls.Add(label51);
            panel1.Controls.Add(label56);
            panel1.Controls.Add(tbdefenseFireArea3);
            panel1.Controls.Add(tbdefenseFireArea2);
            panel1.Controls.Add(label57);
            panel1.Controls.Add(label58);
            panel1.Controls.Add(tbdefenseFireAreaNum);
            panel1.Controls.Add(label59);
            panel1.Controls.Add(tbdefenseFireArea1);
            panel1.Controls.Add(label60);
            panel1.Controls.Add(label61);
            panel1.Controls.Add(label62);
            panel1.Controls.Add(tbdefenseArea);
            panel1.Controls.Add(tbdefenseLevel);
            panel1.Controls.Add(label63);
            panel1.Controls.Add(label64);
            panel1.Controls.Add(tbabsoluteElevation);
            panel1.Controls.Add(tbdefenseEngineeringNum);
            panel1.Controls.Add(label65);
            panel1.Controls.Add(label66);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(902, 253);
            panel1.TabIndex = 0;
            // 
            // cbroofDrainageMethod
            // 
            cbroofDrainageMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbroofDrainageMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbroofDrainageMethod.FormattingEnabled = true;
            cbroofDrainageMethod.Location = new System.Drawing.Point(154, 179);
            cbroofDrainageMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbroofDrainageMethod.Name = "cbroofDrainageMethod";
            cbroofDrainageMethod.Size = new System.Drawing.Size(269, 25);
            cbroofDrainageMethod.TabIndex = 199;
            // 
            // cbdefenseFireResistance
            // 
            cbdefenseFireResistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbdefenseFireResistance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbdefenseFireResistance.FormattingEnabled = true;
            cbdefenseFireResistance.Location = new System.Drawing.Point(618, 80);
            cbdefenseFireResistance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbdefenseFireResistance.Name = "cbdefenseFireResistance";
            cbdefenseFireResistance.Size = new System.Drawing.Size(269, 25);
            cbdefenseFireResistance.TabIndex = 198;
            // 
            // cbdefenseFireClassification
            // 
            cbdefenseFireClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbdefenseFireClassification.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbdefenseFireClassification.FormattingEnabled = true;
            cbdefenseFireClassification.Location = new System.Drawing.Point(154, 80);
            cbdefenseFireClassification.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbdefenseFireClassification.Name = "cbdefenseFireClassification";
            cbdefenseFireClassification.Size = new System.Drawing.Size(269, 25);
            cbdefenseFireClassification.TabIndex = 197;
            // 
            // tbdesignScope
            // 
            tbdesignScope.Location = new System.Drawing.Point(618, 182);
            tbdesignScope.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdesignScope.Name = "tbdesignScope";
            tbdesignScope.Size = new System.Drawing.Size(269, 23);
            tbdesignScope.TabIndex = 196;
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(544, 186);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(68, 17);
            label51.TabIndex = 195;
            label51.Text = "设计范围：";
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(56, 181);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(92, 17);
            label56.TabIndex = 194;
            label56.Text = "顶板排水方式：";
            // 
            // tbdefenseFireArea3
            // 
            tbdefenseFireArea3.Location = new System.Drawing.Point(618, 149);
            tbdefenseFireArea3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseFireArea3.Name = "tbdefenseFireArea3";
            tbdefenseFireArea3.Size = new System.Drawing.Size(269, 23);
            tbdefenseFireArea3.TabIndex = 193;
            // 
            // tbdefenseFireArea2
            // 
            tbdefenseFireArea2.Location = new System.Drawing.Point(154, 147);
            tbdefenseFireArea2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseFireArea2.Name = "tbdefenseFireArea2";
            tbdefenseFireArea2.Size = new System.Drawing.Size(269, 23);
            tbdefenseFireArea2.TabIndex = 192;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(495, 153);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(115, 17);
            label57.TabIndex = 191;
            label57.Text = "防火分区3面积m²：";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(33, 150);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(115, 17);
            label58.TabIndex = 190;
            label58.Text = "防火分区2面积m²：";
            // 
            // tbdefenseFireAreaNum
            // 
            tbdefenseFireAreaNum.Location = new System.Drawing.Point(154, 114);
            tbdefenseFireAreaNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseFireAreaNum.Name = "tbdefenseFireAreaNum";
            tbdefenseFireAreaNum.Size = new System.Drawing.Size(269, 23);
            tbdefenseFireAreaNum.TabIndex = 189;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(56, 117);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(92, 17);
            label59.TabIndex = 188;
            label59.Text = "防火分区数量：";
            // 
            // tbdefenseFireArea1
            // 
            tbdefenseFireArea1.Location = new System.Drawing.Point(618, 116);
            tbdefenseFireArea1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseFireArea1.Name = "tbdefenseFireArea1";
            tbdefenseFireArea1.Size = new System.Drawing.Size(269, 23);
            tbdefenseFireArea1.TabIndex = 187;
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(495, 120);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(115, 17);
            label60.TabIndex = 186;
            label60.Text = "防火分区1面积m²：";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(544, 84);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(68, 17);
            label61.TabIndex = 185;
            label61.Text = "耐火等级：";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(80, 84);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(68, 17);
            label62.TabIndex = 184;
            label62.Text = "防火分类：";
            // 
            // tbdefenseArea
            // 
            tbdefenseArea.Location = new System.Drawing.Point(618, 16);
            tbdefenseArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseArea.Name = "tbdefenseArea";
            tbdefenseArea.Size = new System.Drawing.Size(269, 23);
            tbdefenseArea.TabIndex = 183;
            // 
            // tbdefenseLevel
            // 
            tbdefenseLevel.Location = new System.Drawing.Point(154, 46);
            tbdefenseLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseLevel.Name = "tbdefenseLevel";
            tbdefenseLevel.Size = new System.Drawing.Size(269, 23);
            tbdefenseLevel.TabIndex = 182;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(478, 19);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(132, 17);
            label63.TabIndex = 181;
            label63.Text = "人防设计建筑面积m²：";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(56, 49);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(92, 17);
            label64.TabIndex = 180;
            label64.Text = "人防工程层数：";
            // 
            // tbabsoluteElevation
            // 
            tbabsoluteElevation.Location = new System.Drawing.Point(618, 49);
            tbabsoluteElevation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbabsoluteElevation.Name = "tbabsoluteElevation";
            tbabsoluteElevation.Size = new System.Drawing.Size(269, 23);
            tbabsoluteElevation.TabIndex = 179;
            // 
            // tbdefenseEngineeringNum
            // 
            tbdefenseEngineeringNum.Location = new System.Drawing.Point(154, 13);
            tbdefenseEngineeringNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbdefenseEngineeringNum.Name = "tbdefenseEngineeringNum";
            tbdefenseEngineeringNum.ReadOnly = true;
            tbdefenseEngineeringNum.Size = new System.Drawing.Size(269, 23);
            tbdefenseEngineeringNum.TabIndex = 178;
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(544, 53);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(68, 17);
            label65.TabIndex = 177;
            label65.Text = "绝对标高：";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(36, 16);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(112, 17);
            label66.TabIndex = 176;
            label66.Text = "人防工程数量(个)：";
            // 
            // tbthicknessSurfaceLayer
            // 
            tbthicknessSurfaceLayer.Location = new System.Drawing.Point(154, 212);
            tbthicknessSurfaceLayer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tbthicknessSurfaceLayer.Name = "tbthicknessSurfaceLayer";
            tbthicknessSurfaceLayer.Size = new System.Drawing.Size(269, 23);
            tbthicknessSurfaceLayer.TabIndex = 201;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(32, 215);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(116, 17);
            label1.TabIndex = 200;
            label1.Text = "底板建筑面层厚度：";
            // 
            // ucArchtectureInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucArchtectureInfo";
            this.Size = new System.Drawing.Size(902, 253);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbroofDrainageMethod;
        private System.Windows.Forms.ComboBox cbdefenseFireResistance;
        private System.Windows.Forms.ComboBox cbdefenseFireClassification;
        private System.Windows.Forms.TextBox tbdesignScope;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbdefenseFireArea3;
        private System.Windows.Forms.TextBox tbdefenseFireArea2;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbdefenseFireAreaNum;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbdefenseFireArea1;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox tbdefenseArea;
        private System.Windows.Forms.TextBox tbdefenseLevel;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox tbabsoluteElevation;
        private System.Windows.Forms.TextBox tbdefenseEngineeringNum;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox tbthicknessSurfaceLayer;
        private System.Windows.Forms.Label label1;
    }
}
