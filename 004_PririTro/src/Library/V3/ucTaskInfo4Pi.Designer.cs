namespace PririTro.Library.V3
{
    partial class ucTaskInfo4Pi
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

        private void InitializeComponent()
        {
            this.gbProjectInfo = new System.Windows.Forms.GroupBox();
            this.lbID = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.lbPro = new System.Windows.Forms.Label();
            this.tbPro = new System.Windows.Forms.TextBox();
            this.lbEngineering = new System.Windows.Forms.Label();
            this.tbEngineering = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpArchitecture = new System.Windows.Forms.TabPage();
            this.tcArchitectureUnits = new System.Windows.Forms.TabControl();
            this.ucArchtectureInfo1 = new PririTro.Library.V3.UserControls.ucArchtectureInfo();
            this.tpHavc = new System.Windows.Forms.TabPage();
            this.ucHavcInfo1 = new PririTro.Library.V3.UserControls.ucHavcInfo();
            this.tpElectrical = new System.Windows.Forms.TabPage();
            this.ucElectricalInfo1 = new PririTro.Library.V3.UserControls.ucElectricalInfo();
            this.tpWater = new System.Windows.Forms.TabPage();
            this.tcWaterUnits = new System.Windows.Forms.TabControl();
            this.ucWaterInfo1 = new PririTro.Library.V3.UserControls.ucWaterInfo();
            this.tpAchievement = new System.Windows.Forms.TabPage();
            this.ucAchievementList4Pi1 = new PririTro.Library.V3.UserControls.ucAchievementList4Pi();
            this.gbProjectInfo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpArchitecture.SuspendLayout();
            this.tpHavc.SuspendLayout();
            this.tpElectrical.SuspendLayout();
            this.tpWater.SuspendLayout();
            this.tpAchievement.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbProjectInfo
            // 
            this.gbProjectInfo.Controls.Add(this.lbID);
            this.gbProjectInfo.Controls.Add(this.tbID);
            this.gbProjectInfo.Controls.Add(this.lbPro);
            this.gbProjectInfo.Controls.Add(this.tbPro);
            this.gbProjectInfo.Controls.Add(this.lbEngineering);
            this.gbProjectInfo.Controls.Add(this.tbEngineering);
            this.gbProjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbProjectInfo.Location = new System.Drawing.Point(0, 0);
            this.gbProjectInfo.Name = "gbProjectInfo";
            this.gbProjectInfo.Size = new System.Drawing.Size(1156, 58);
            this.gbProjectInfo.TabIndex = 0;
            this.gbProjectInfo.TabStop = false;
            this.gbProjectInfo.Text = "项目信息";
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(12, 26);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(56, 17);
            this.lbID.TabIndex = 0;
            this.lbID.Text = "项目编号";
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(74, 23);
            this.tbID.Name = "tbID";
            this.tbID.ReadOnly = true;
            this.tbID.Size = new System.Drawing.Size(200, 23);
            this.tbID.TabIndex = 1;
            // 
            // lbPro
            // 
            this.lbPro.AutoSize = true;
            this.lbPro.Location = new System.Drawing.Point(292, 26);
            this.lbPro.Name = "lbPro";
            this.lbPro.Size = new System.Drawing.Size(56, 17);
            this.lbPro.TabIndex = 2;
            this.lbPro.Text = "项目名称";
            // 
            // tbPro
            // 
            this.tbPro.Location = new System.Drawing.Point(354, 23);
            this.tbPro.Name = "tbPro";
            this.tbPro.ReadOnly = true;
            this.tbPro.Size = new System.Drawing.Size(400, 23);
            this.tbPro.TabIndex = 3;
            // 
            // lbEngineering
            // 
            this.lbEngineering.AutoSize = true;
            this.lbEngineering.Location = new System.Drawing.Point(772, 26);
            this.lbEngineering.Name = "lbEngineering";
            this.lbEngineering.Size = new System.Drawing.Size(32, 17);
            this.lbEngineering.TabIndex = 4;
            this.lbEngineering.Text = "工程";
            // 
            // tbEngineering
            // 
            this.tbEngineering.Location = new System.Drawing.Point(810, 23);
            this.tbEngineering.Name = "tbEngineering";
            this.tbEngineering.ReadOnly = true;
            this.tbEngineering.Size = new System.Drawing.Size(334, 23);
            this.tbEngineering.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpArchitecture);
            this.tabControl1.Controls.Add(this.tpHavc);
            this.tabControl1.Controls.Add(this.tpElectrical);
            this.tabControl1.Controls.Add(this.tpWater);
            this.tabControl1.Controls.Add(this.tpAchievement);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 58);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1156, 666);
            this.tabControl1.TabIndex = 1;
            // 
            // tpArchitecture
            // 
            this.tpArchitecture.AutoScroll = true;
            this.tpArchitecture.Controls.Add(this.tcArchitectureUnits);
            this.tpArchitecture.Controls.Add(this.ucArchtectureInfo1);
            this.tpArchitecture.Name = "tpArchitecture";
            this.tpArchitecture.Size = new System.Drawing.Size(1148, 636);
            this.tpArchitecture.TabIndex = 0;
            this.tpArchitecture.Text = "建筑";
            this.tpArchitecture.UseVisualStyleBackColor = true;
            // 
            // tcArchitectureUnits
            // 
            this.tcArchitectureUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcArchitectureUnits.Name = "tcArchitectureUnits";
            this.tcArchitectureUnits.TabIndex = 1;
            // 
            // ucArchtectureInfo1
            // 
            this.ucArchtectureInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucArchtectureInfo1.Name = "ucArchtectureInfo1";
            this.ucArchtectureInfo1.Size = new System.Drawing.Size(1148, 253);
            this.ucArchtectureInfo1.TabIndex = 0;
            // 
            // tpHavc
            // 
            this.tpHavc.Controls.Add(this.ucHavcInfo1);
            this.tpHavc.Name = "tpHavc";
            this.tpHavc.Size = new System.Drawing.Size(1148, 636);
            this.tpHavc.TabIndex = 1;
            this.tpHavc.Text = "暖通";
            this.tpHavc.UseVisualStyleBackColor = true;
            // 
            // ucHavcInfo1
            // 
            this.ucHavcInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucHavcInfo1.Name = "ucHavcInfo1";
            this.ucHavcInfo1.Size = new System.Drawing.Size(1148, 108);
            this.ucHavcInfo1.TabIndex = 0;
            // 
            // tpElectrical
            // 
            this.tpElectrical.AutoScroll = true;
            this.tpElectrical.Controls.Add(this.ucElectricalInfo1);
            this.tpElectrical.Name = "tpElectrical";
            this.tpElectrical.Size = new System.Drawing.Size(1148, 636);
            this.tpElectrical.TabIndex = 2;
            this.tpElectrical.Text = "电气";
            this.tpElectrical.UseVisualStyleBackColor = true;
            // 
            // ucElectricalInfo1
            // 
            this.ucElectricalInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucElectricalInfo1.Name = "ucElectricalInfo1";
            this.ucElectricalInfo1.Size = new System.Drawing.Size(1148, 480);
            this.ucElectricalInfo1.TabIndex = 0;
            // 
            // tpWater
            // 
            this.tpWater.Controls.Add(this.tcWaterUnits);
            this.tpWater.Controls.Add(this.ucWaterInfo1);
            this.tpWater.Name = "tpWater";
            this.tpWater.Size = new System.Drawing.Size(1148, 636);
            this.tpWater.TabIndex = 3;
            this.tpWater.Text = "给排水";
            this.tpWater.UseVisualStyleBackColor = true;
            // 
            // tcWaterUnits
            // 
            this.tcWaterUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcWaterUnits.Name = "tcWaterUnits";
            this.tcWaterUnits.TabIndex = 1;
            // 
            // ucWaterInfo1
            // 
            this.ucWaterInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWaterInfo1.Name = "ucWaterInfo1";
            this.ucWaterInfo1.Size = new System.Drawing.Size(1148, 186);
            this.ucWaterInfo1.TabIndex = 0;
            // 
            // tpAchievement
            // 
            this.tpAchievement.Controls.Add(this.ucAchievementList4Pi1);
            this.tpAchievement.Name = "tpAchievement";
            this.tpAchievement.Size = new System.Drawing.Size(1148, 636);
            this.tpAchievement.TabIndex = 4;
            this.tpAchievement.Text = "提资成果";
            this.tpAchievement.UseVisualStyleBackColor = true;
            // 
            // ucAchievementList4Pi1
            // 
            this.ucAchievementList4Pi1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAchievementList4Pi1.Name = "ucAchievementList4Pi1";
            this.ucAchievementList4Pi1.TabIndex = 0;
            this.ucAchievementList4Pi1.OpenEvent += new PririTro.Common.WinControls.OpenDwg4PiDelegate(this.ucAchievementList4Pi1_OpenEvent);
            // 
            // ucTaskInfo4Pi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.gbProjectInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucTaskInfo4Pi";
            this.Size = new System.Drawing.Size(1156, 724);
            this.gbProjectInfo.ResumeLayout(false);
            this.gbProjectInfo.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpArchitecture.ResumeLayout(false);
            this.tpHavc.ResumeLayout(false);
            this.tpElectrical.ResumeLayout(false);
            this.tpWater.ResumeLayout(false);
            this.tpAchievement.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbProjectInfo;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.Label lbPro;
        private System.Windows.Forms.TextBox tbPro;
        private System.Windows.Forms.Label lbEngineering;
        private System.Windows.Forms.TextBox tbEngineering;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpArchitecture;
        private System.Windows.Forms.TabControl tcArchitectureUnits;
        private PririTro.Library.V3.UserControls.ucArchtectureInfo ucArchtectureInfo1;
        private System.Windows.Forms.TabPage tpHavc;
        private PririTro.Library.V3.UserControls.ucHavcInfo ucHavcInfo1;
        private System.Windows.Forms.TabPage tpElectrical;
        private PririTro.Library.V3.UserControls.ucElectricalInfo ucElectricalInfo1;
        private System.Windows.Forms.TabPage tpWater;
        private System.Windows.Forms.TabControl tcWaterUnits;
        private PririTro.Library.V3.UserControls.ucWaterInfo ucWaterInfo1;
        private System.Windows.Forms.TabPage tpAchievement;
        private PririTro.Library.V3.UserControls.ucAchievementList4Pi ucAchievementList4Pi1;
    }
}
