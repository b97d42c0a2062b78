namespace PririTro.Library.V3.UserControls
{
    partial class ucArchitectureUnitInfo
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbconventionalWeaponsResistanceLevel = new System.Windows.Forms.ComboBox();
            this.cbentrancesDrainageMethod = new System.Windows.Forms.ComboBox();
            this.cbventilationShaftDrainageMethod = new System.Windows.Forms.ComboBox();
            this.cbchemicalProtectionLevel = new System.Windows.Forms.ComboBox();
            this.cbnuclearWeaponResistanceLevel = new System.Windows.Forms.ComboBox();
            this.cbwarFunction = new System.Windows.Forms.ComboBox();
            this.cbpeaceFunction = new System.Windows.Forms.ComboBox();
            this.tbcoverThickness = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbmainEntrancesNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbsecondaryEntrancesNum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbdesignEvacuationWidth = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.tbestimatedEvacuationWidth = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.tbpeopleShelteredNum = new System.Windows.Forms.TextBox();
            this.tbpersonnelAreaIndicator = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.tbstoreyHeight = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbmaskingRate = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.tbdesignBuildingArea = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.tbupperSingleSurfaceAyerThickness = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbtopPlateThickness = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbtopPlateThickness);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbupperSingleSurfaceAyerThickness);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbconventionalWeaponsResistanceLevel);
            this.panel1.Controls.Add(this.cbentrancesDrainageMethod);
            this.panel1.Controls.Add(this.cbventilationShaftDrainageMethod);
            this.panel1.Controls.Add(this.cbchemicalProtectionLevel);
            this.panel1.Controls.Add(this.cbnuclearWeaponResistanceLevel);
            this.panel1.Controls.Add(this.cbwarFunction);
            this.panel1.Controls.Add(this.cbpeaceFunction);
            this.panel1.Controls.Add(this.tbcoverThickness);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tbmainEntrancesNum);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tbsecondaryEntrancesNum);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tbdesignEvacuationWidth);
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.tbestimatedEvacuationWidth);
            this.panel1.Controls.Add(this.label56);
            this.panel1.Controls.Add(this.tbpeopleShelteredNum);
            this.panel1.Controls.Add(this.tbpersonnelAreaIndicator);
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.label58);
            this.panel1.Controls.Add(this.tbstoreyHeight);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.tbmaskingRate);
            this.panel1.Controls.Add(this.label60);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.label62);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.tbdesignBuildingArea);
            this.panel1.Controls.Add(this.label65);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(887, 350);
            this.panel1.TabIndex = 0;
            // 
            // cbconventionalWeaponsResistanceLevel
            // 
            this.cbconventionalWeaponsResistanceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbconventionalWeaponsResistanceLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbconventionalWeaponsResistanceLevel.FormattingEnabled = true;
            this.cbconventionalWeaponsResistanceLevel.Location = new System.Drawing.Point(172, 90);
            this.cbconventionalWeaponsResistanceLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbconventionalWeaponsResistanceLevel.Name = "cbconventionalWeaponsResistanceLevel";
            this.cbconventionalWeaponsResistanceLevel.Size = new System.Drawing.Size(269, 25);
            this.cbconventionalWeaponsResistanceLevel.TabIndex = 212;
            // 
            // cbentrancesDrainageMethod
            // 
            this.cbentrancesDrainageMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbentrancesDrainageMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbentrancesDrainageMethod.FormattingEnabled = true;
            this.cbentrancesDrainageMethod.Location = new System.Drawing.Point(172, 253);
            this.cbentrancesDrainageMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbentrancesDrainageMethod.Name = "cbentrancesDrainageMethod";
            this.cbentrancesDrainageMethod.Size = new System.Drawing.Size(269, 25);
            this.cbentrancesDrainageMethod.TabIndex = 211;
            // 
            // cbventilationShaftDrainageMethod
            // 
            this.cbventilationShaftDrainageMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbventilationShaftDrainageMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbventilationShaftDrainageMethod.FormattingEnabled = true;
            this.cbventilationShaftDrainageMethod.Location = new System.Drawing.Point(607, 250);
            this.cbventilationShaftDrainageMethod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbventilationShaftDrainageMethod.Name = "cbventilationShaftDrainageMethod";
            this.cbventilationShaftDrainageMethod.Size = new System.Drawing.Size(269, 25);
            this.cbventilationShaftDrainageMethod.TabIndex = 210;
            // 
            // cbchemicalProtectionLevel
            // 
            this.cbchemicalProtectionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbchemicalProtectionLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbchemicalProtectionLevel.FormattingEnabled = true;
            this.cbchemicalProtectionLevel.Location = new System.Drawing.Point(607, 90);
            this.cbchemicalProtectionLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbchemicalProtectionLevel.Name = "cbchemicalProtectionLevel";
            this.cbchemicalProtectionLevel.Size = new System.Drawing.Size(269, 25);
            this.cbchemicalProtectionLevel.TabIndex = 209;
            // 
            // cbnuclearWeaponResistanceLevel
            // 
            this.cbnuclearWeaponResistanceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbnuclearWeaponResistanceLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbnuclearWeaponResistanceLevel.FormattingEnabled = true;
            this.cbnuclearWeaponResistanceLevel.Location = new System.Drawing.Point(607, 55);
            this.cbnuclearWeaponResistanceLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbnuclearWeaponResistanceLevel.Name = "cbnuclearWeaponResistanceLevel";
            this.cbnuclearWeaponResistanceLevel.Size = new System.Drawing.Size(269, 25);
            this.cbnuclearWeaponResistanceLevel.TabIndex = 208;
            // 
            // cbwarFunction
            // 
            this.cbwarFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbwarFunction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbwarFunction.FormattingEnabled = true;
            this.cbwarFunction.Location = new System.Drawing.Point(172, 56);
            this.cbwarFunction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbwarFunction.Name = "cbwarFunction";
            this.cbwarFunction.Size = new System.Drawing.Size(269, 25);
            this.cbwarFunction.TabIndex = 207;
            // 
            // cbpeaceFunction
            // 
            this.cbpeaceFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbpeaceFunction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbpeaceFunction.FormattingEnabled = true;
            this.cbpeaceFunction.Location = new System.Drawing.Point(607, 22);
            this.cbpeaceFunction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbpeaceFunction.Name = "cbpeaceFunction";
            this.cbpeaceFunction.Size = new System.Drawing.Size(269, 25);
            this.cbpeaceFunction.TabIndex = 30;
            // 
            // tbcoverThickness
            // 
            this.tbcoverThickness.Location = new System.Drawing.Point(172, 285);
            this.tbcoverThickness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbcoverThickness.Name = "tbcoverThickness";
            this.tbcoverThickness.Size = new System.Drawing.Size(269, 23);
            this.tbcoverThickness.TabIndex = 206;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 288);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 17);
            this.label2.TabIndex = 205;
            this.label2.Text = "防护单元覆土厚度mm：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(447, 252);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 17);
            this.label3.TabIndex = 202;
            this.label3.Text = "防护单元通风竖井排水方式：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 257);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 17);
            this.label4.TabIndex = 201;
            this.label4.Text = "防护单元出入口排水方式：";
            // 
            // tbmainEntrancesNum
            // 
            this.tbmainEntrancesNum.Location = new System.Drawing.Point(172, 219);
            this.tbmainEntrancesNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbmainEntrancesNum.Name = "tbmainEntrancesNum";
            this.tbmainEntrancesNum.Size = new System.Drawing.Size(269, 23);
            this.tbmainEntrancesNum.TabIndex = 200;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 17);
            this.label5.TabIndex = 199;
            this.label5.Text = "防护单元主要出入口数量：";
            // 
            // tbsecondaryEntrancesNum
            // 
            this.tbsecondaryEntrancesNum.Location = new System.Drawing.Point(607, 219);
            this.tbsecondaryEntrancesNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbsecondaryEntrancesNum.Name = "tbsecondaryEntrancesNum";
            this.tbsecondaryEntrancesNum.Size = new System.Drawing.Size(269, 23);
            this.tbsecondaryEntrancesNum.TabIndex = 198;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(447, 221);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(152, 17);
            this.label6.TabIndex = 197;
            this.label6.Text = "防护单元次要出入口数量：";
            // 
            // tbdesignEvacuationWidth
            // 
            this.tbdesignEvacuationWidth.Location = new System.Drawing.Point(607, 188);
            this.tbdesignEvacuationWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdesignEvacuationWidth.Name = "tbdesignEvacuationWidth";
            this.tbdesignEvacuationWidth.Size = new System.Drawing.Size(269, 23);
            this.tbdesignEvacuationWidth.TabIndex = 196;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(447, 190);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(151, 17);
            this.label51.TabIndex = 195;
            this.label51.Text = "防护单元设计疏散宽度m：";
            // 
            // tbestimatedEvacuationWidth
            // 
            this.tbestimatedEvacuationWidth.Location = new System.Drawing.Point(172, 188);
            this.tbestimatedEvacuationWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbestimatedEvacuationWidth.Name = "tbestimatedEvacuationWidth";
            this.tbestimatedEvacuationWidth.Size = new System.Drawing.Size(269, 23);
            this.tbestimatedEvacuationWidth.TabIndex = 194;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(26, 192);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(151, 17);
            this.label56.TabIndex = 193;
            this.label56.Text = "防护单元预估疏散宽度m：";
            // 
            // tbpeopleShelteredNum
            // 
            this.tbpeopleShelteredNum.Location = new System.Drawing.Point(607, 154);
            this.tbpeopleShelteredNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbpeopleShelteredNum.Name = "tbpeopleShelteredNum";
            this.tbpeopleShelteredNum.Size = new System.Drawing.Size(269, 23);
            this.tbpeopleShelteredNum.TabIndex = 192;
            // 
            // tbpersonnelAreaIndicator
            // 
            this.tbpersonnelAreaIndicator.Location = new System.Drawing.Point(172, 157);
            this.tbpersonnelAreaIndicator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbpersonnelAreaIndicator.Name = "tbpersonnelAreaIndicator";
            this.tbpersonnelAreaIndicator.Size = new System.Drawing.Size(269, 23);
            this.tbpersonnelAreaIndicator.TabIndex = 191;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(447, 156);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(140, 17);
            this.label57.TabIndex = 190;
            this.label57.Text = "防护单元预估掩蔽人数：";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(37, 161);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(140, 17);
            this.label58.TabIndex = 189;
            this.label58.Text = "防护单元人员面积指标：";
            // 
            // tbstoreyHeight
            // 
            this.tbstoreyHeight.Location = new System.Drawing.Point(172, 124);
            this.tbstoreyHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbstoreyHeight.Name = "tbstoreyHeight";
            this.tbstoreyHeight.Size = new System.Drawing.Size(269, 23);
            this.tbstoreyHeight.TabIndex = 188;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(85, 128);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(92, 17);
            this.label59.TabIndex = 187;
            this.label59.Text = "防护单元层高：";
            // 
            // tbmaskingRate
            // 
            this.tbmaskingRate.Location = new System.Drawing.Point(607, 124);
            this.tbmaskingRate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbmaskingRate.Name = "tbmaskingRate";
            this.tbmaskingRate.Size = new System.Drawing.Size(269, 23);
            this.tbmaskingRate.TabIndex = 186;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(447, 126);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(115, 17);
            this.label60.TabIndex = 185;
            this.label60.Text = "防护单元掩蔽率%：";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(447, 92);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(116, 17);
            this.label61.TabIndex = 182;
            this.label61.Text = "防护单元防化等级：";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(1, 94);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(176, 17);
            this.label62.TabIndex = 181;
            this.label62.Text = "防护单元防常规武器抗力等级：";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(447, 24);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(116, 17);
            this.label63.TabIndex = 178;
            this.label63.Text = "防护单元平时功能：";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(61, 60);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(116, 17);
            this.label64.TabIndex = 177;
            this.label64.Text = "防护单元战时功能：";
            // 
            // tbdesignBuildingArea
            // 
            this.tbdesignBuildingArea.Location = new System.Drawing.Point(172, 23);
            this.tbdesignBuildingArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdesignBuildingArea.Name = "tbdesignBuildingArea";
            this.tbdesignBuildingArea.Size = new System.Drawing.Size(269, 23);
            this.tbdesignBuildingArea.TabIndex = 175;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(447, 57);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(164, 17);
            this.label65.TabIndex = 174;
            this.label65.Text = "防护单元防核武器抗力等级：";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(37, 27);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(140, 17);
            this.label66.TabIndex = 173;
            this.label66.Text = "防护单元设计建筑面积：";
            // 
            // tbupperSingleSurfaceAyerThickness
            // 
            this.tbupperSingleSurfaceAyerThickness.Location = new System.Drawing.Point(607, 288);
            this.tbupperSingleSurfaceAyerThickness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbupperSingleSurfaceAyerThickness.Name = "tbupperSingleSurfaceAyerThickness";
            this.tbupperSingleSurfaceAyerThickness.Size = new System.Drawing.Size(269, 23);
            this.tbupperSingleSurfaceAyerThickness.TabIndex = 214;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(447, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 34);
            this.label1.TabIndex = 213;
            this.label1.Text = "防护单元上部单体面层厚度(mm)：";
            // 
            // tbtopPlateThickness
            // 
            this.tbtopPlateThickness.Location = new System.Drawing.Point(172, 316);
            this.tbtopPlateThickness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbtopPlateThickness.Name = "tbtopPlateThickness";
            this.tbtopPlateThickness.Size = new System.Drawing.Size(269, 23);
            this.tbtopPlateThickness.TabIndex = 216;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 319);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 17);
            this.label7.TabIndex = 215;
            this.label7.Text = "防护单元顶板厚度(mm)：";
            // 
            // ucArchitectureUnitInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucArchitectureUnitInfo";
            this.Size = new System.Drawing.Size(887, 350);
            this.Load += new System.EventHandler(this.ucArchitectureUnitInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbdesignEvacuationWidth;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox tbestimatedEvacuationWidth;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbpeopleShelteredNum;
        private System.Windows.Forms.TextBox tbpersonnelAreaIndicator;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbstoreyHeight;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbmaskingRate;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox tbdesignBuildingArea;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox tbcoverThickness;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbmainEntrancesNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbsecondaryEntrancesNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbpeaceFunction;
        private System.Windows.Forms.ComboBox cbconventionalWeaponsResistanceLevel;
        private System.Windows.Forms.ComboBox cbentrancesDrainageMethod;
        private System.Windows.Forms.ComboBox cbventilationShaftDrainageMethod;
        private System.Windows.Forms.ComboBox cbchemicalProtectionLevel;
        private System.Windows.Forms.ComboBox cbnuclearWeaponResistanceLevel;
        private System.Windows.Forms.ComboBox cbwarFunction;
        private System.Windows.Forms.TextBox tbtopPlateThickness;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbupperSingleSurfaceAyerThickness;
        private System.Windows.Forms.Label label1;
    }
}
