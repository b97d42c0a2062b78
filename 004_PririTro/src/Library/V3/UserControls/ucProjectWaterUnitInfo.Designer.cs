namespace PririTro.Library.V3.UserControls
{
    partial class ucProjectWaterUnitInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbfloorDrainPos = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.tbwashingRoomFaucetPos = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tbcollectingWellPos = new System.Windows.Forms.TextBox();
            this.tbwashingWaterPos = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.tbdomesticWaterPos = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbdrinkingWaterPos = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbflushingWaterConsumption = new System.Windows.Forms.TextBox();
            this.tbwashingWaterConsumption = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.tbdomesticWaterStorageTime = new System.Windows.Forms.TextBox();
            this.tbdrinkingWaterStandard = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.tbdrinkingWaterStorageTime = new System.Windows.Forms.TextBox();
            this.tbdomesticWaterStandard = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.tbshowerWashingTemperature = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbdecontaminationWaterStandard = new System.Windows.Forms.TextBox();
            this.tbdisinfectionPersonPercent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbshowerWashingTemperature);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbdecontaminationWaterStandard);
            this.panel2.Controls.Add(this.tbdisinfectionPersonPercent);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.tbfloorDrainPos);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.tbwashingRoomFaucetPos);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.tbcollectingWellPos);
            this.panel2.Controls.Add(this.tbwashingWaterPos);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.tbdomesticWaterPos);
            this.panel2.Controls.Add(this.label59);
            this.panel2.Controls.Add(this.tbdrinkingWaterPos);
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.tbflushingWaterConsumption);
            this.panel2.Controls.Add(this.tbwashingWaterConsumption);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.tbdomesticWaterStorageTime);
            this.panel2.Controls.Add(this.tbdrinkingWaterStandard);
            this.panel2.Controls.Add(this.label63);
            this.panel2.Controls.Add(this.label64);
            this.panel2.Controls.Add(this.tbdrinkingWaterStorageTime);
            this.panel2.Controls.Add(this.tbdomesticWaterStandard);
            this.panel2.Controls.Add(this.label65);
            this.panel2.Controls.Add(this.label66);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(895, 284);
            this.panel2.TabIndex = 1;
            // 
            // tbfloorDrainPos
            // 
            this.tbfloorDrainPos.Location = new System.Drawing.Point(607, 188);
            this.tbfloorDrainPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbfloorDrainPos.Name = "tbfloorDrainPos";
            this.tbfloorDrainPos.Size = new System.Drawing.Size(269, 23);
            this.tbfloorDrainPos.TabIndex = 196;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(466, 192);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(140, 17);
            this.label51.TabIndex = 195;
            this.label51.Text = "口部功能房间地漏位置：";
            // 
            // tbwashingRoomFaucetPos
            // 
            this.tbwashingRoomFaucetPos.Location = new System.Drawing.Point(170, 188);
            this.tbwashingRoomFaucetPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbwashingRoomFaucetPos.Name = "tbwashingRoomFaucetPos";
            this.tbwashingRoomFaucetPos.Size = new System.Drawing.Size(269, 23);
            this.tbwashingRoomFaucetPos.TabIndex = 194;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(55, 192);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(116, 17);
            this.label56.TabIndex = 193;
            this.label56.Text = "洗消间水龙头位置：";
            // 
            // tbcollectingWellPos
            // 
            this.tbcollectingWellPos.Location = new System.Drawing.Point(607, 154);
            this.tbcollectingWellPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbcollectingWellPos.Name = "tbcollectingWellPos";
            this.tbcollectingWellPos.Size = new System.Drawing.Size(269, 23);
            this.tbcollectingWellPos.TabIndex = 192;
            // 
            // tbwashingWaterPos
            // 
            this.tbwashingWaterPos.Location = new System.Drawing.Point(170, 157);
            this.tbwashingWaterPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbwashingWaterPos.Name = "tbwashingWaterPos";
            this.tbwashingWaterPos.Size = new System.Drawing.Size(269, 23);
            this.tbwashingWaterPos.TabIndex = 191;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(502, 158);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(104, 17);
            this.label57.TabIndex = 190;
            this.label57.Text = "口部集水井位置：";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(79, 161);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(92, 17);
            this.label58.TabIndex = 189;
            this.label58.Text = "洗消水箱位置：";
            // 
            // tbdomesticWaterPos
            // 
            this.tbdomesticWaterPos.Location = new System.Drawing.Point(170, 124);
            this.tbdomesticWaterPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdomesticWaterPos.Name = "tbdomesticWaterPos";
            this.tbdomesticWaterPos.Size = new System.Drawing.Size(269, 23);
            this.tbdomesticWaterPos.TabIndex = 188;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(55, 128);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(116, 17);
            this.label59.TabIndex = 187;
            this.label59.Text = "生活用水水箱位置：";
            // 
            // tbdrinkingWaterPos
            // 
            this.tbdrinkingWaterPos.Location = new System.Drawing.Point(607, 124);
            this.tbdrinkingWaterPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdrinkingWaterPos.Name = "tbdrinkingWaterPos";
            this.tbdrinkingWaterPos.Size = new System.Drawing.Size(269, 23);
            this.tbdrinkingWaterPos.TabIndex = 186;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(502, 128);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(104, 17);
            this.label60.TabIndex = 185;
            this.label60.Text = "饮用水水箱位置：";
            // 
            // tbflushingWaterConsumption
            // 
            this.tbflushingWaterConsumption.Location = new System.Drawing.Point(607, 86);
            this.tbflushingWaterConsumption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbflushingWaterConsumption.Name = "tbflushingWaterConsumption";
            this.tbflushingWaterConsumption.Size = new System.Drawing.Size(269, 23);
            this.tbflushingWaterConsumption.TabIndex = 184;
            // 
            // tbwashingWaterConsumption
            // 
            this.tbwashingWaterConsumption.Location = new System.Drawing.Point(170, 89);
            this.tbwashingWaterConsumption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbwashingWaterConsumption.Name = "tbwashingWaterConsumption";
            this.tbwashingWaterConsumption.Size = new System.Drawing.Size(269, 23);
            this.tbwashingWaterConsumption.TabIndex = 183;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(454, 89);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(152, 17);
            this.label61.TabIndex = 182;
            this.label61.Text = "口部墙、地面冲洗用水量：";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(73, 93);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(98, 17);
            this.label62.TabIndex = 181;
            this.label62.Text = "洗消用水量m3：";
            // 
            // tbdomesticWaterStorageTime
            // 
            this.tbdomesticWaterStorageTime.Location = new System.Drawing.Point(607, 23);
            this.tbdomesticWaterStorageTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdomesticWaterStorageTime.Name = "tbdomesticWaterStorageTime";
            this.tbdomesticWaterStorageTime.Size = new System.Drawing.Size(269, 23);
            this.tbdomesticWaterStorageTime.TabIndex = 180;
            // 
            // tbdrinkingWaterStandard
            // 
            this.tbdrinkingWaterStandard.Location = new System.Drawing.Point(170, 56);
            this.tbdrinkingWaterStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdrinkingWaterStandard.Name = "tbdrinkingWaterStandard";
            this.tbdrinkingWaterStandard.Size = new System.Drawing.Size(269, 23);
            this.tbdrinkingWaterStandard.TabIndex = 179;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(474, 26);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(132, 17);
            this.label63.TabIndex = 178;
            this.label63.Text = "生活用水贮水时间(d)：";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(18, 60);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(153, 17);
            this.label64.TabIndex = 177;
            this.label64.Text = "人员饮用水量标准(L/P.d)：";
            // 
            // tbdrinkingWaterStorageTime
            // 
            this.tbdrinkingWaterStorageTime.Location = new System.Drawing.Point(607, 56);
            this.tbdrinkingWaterStorageTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdrinkingWaterStorageTime.Name = "tbdrinkingWaterStorageTime";
            this.tbdrinkingWaterStorageTime.Size = new System.Drawing.Size(269, 23);
            this.tbdrinkingWaterStorageTime.TabIndex = 176;
            // 
            // tbdomesticWaterStandard
            // 
            this.tbdomesticWaterStandard.Location = new System.Drawing.Point(170, 23);
            this.tbdomesticWaterStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdomesticWaterStandard.Name = "tbdomesticWaterStandard";
            this.tbdomesticWaterStandard.Size = new System.Drawing.Size(269, 23);
            this.tbdomesticWaterStandard.TabIndex = 175;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(486, 59);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(120, 17);
            this.label65.TabIndex = 174;
            this.label65.Text = "饮用水贮水时间(d)：";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(6, 27);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(165, 17);
            this.label66.TabIndex = 173;
            this.label66.Text = "人员生活用水量标准(L/P.d)：";
            // 
            // tbshowerWashingTemperature
            // 
            this.tbshowerWashingTemperature.Location = new System.Drawing.Point(170, 248);
            this.tbshowerWashingTemperature.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbshowerWashingTemperature.Name = "tbshowerWashingTemperature";
            this.tbshowerWashingTemperature.Size = new System.Drawing.Size(269, 23);
            this.tbshowerWashingTemperature.TabIndex = 202;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 252);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 17);
            this.label2.TabIndex = 201;
            this.label2.Text = "淋浴洗消热水温度：";
            // 
            // tbdecontaminationWaterStandard
            // 
            this.tbdecontaminationWaterStandard.Location = new System.Drawing.Point(607, 219);
            this.tbdecontaminationWaterStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdecontaminationWaterStandard.Name = "tbdecontaminationWaterStandard";
            this.tbdecontaminationWaterStandard.Size = new System.Drawing.Size(269, 23);
            this.tbdecontaminationWaterStandard.TabIndex = 200;
            // 
            // tbdisinfectionPersonPercent
            // 
            this.tbdisinfectionPersonPercent.Location = new System.Drawing.Point(170, 217);
            this.tbdisinfectionPersonPercent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdisinfectionPersonPercent.Name = "tbdisinfectionPersonPercent";
            this.tbdisinfectionPersonPercent.Size = new System.Drawing.Size(269, 23);
            this.tbdisinfectionPersonPercent.TabIndex = 199;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(445, 225);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 17);
            this.label3.TabIndex = 198;
            this.label3.Text = "人员洗消用水量标准(L/次.P)：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 17);
            this.label4.TabIndex = 197;
            this.label4.Text = "洗消人员百分数%：";
            // 
            // ucProjectWaterUnitInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucProjectWaterUnitInfo";
            this.Size = new System.Drawing.Size(895, 284);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbfloorDrainPos;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox tbwashingRoomFaucetPos;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbcollectingWellPos;
        private System.Windows.Forms.TextBox tbwashingWaterPos;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbdomesticWaterPos;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbdrinkingWaterPos;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox tbflushingWaterConsumption;
        private System.Windows.Forms.TextBox tbwashingWaterConsumption;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox tbdomesticWaterStorageTime;
        private System.Windows.Forms.TextBox tbdrinkingWaterStandard;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox tbdrinkingWaterStorageTime;
        private System.Windows.Forms.TextBox tbdomesticWaterStandard;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox tbshowerWashingTemperature;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbdecontaminationWaterStandard;
        private System.Windows.Forms.TextBox tbdisinfectionPersonPercent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
