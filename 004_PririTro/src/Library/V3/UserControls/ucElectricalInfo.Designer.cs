namespace PririTro.Library.V3.UserControls
{
    partial class ucElectricalInfo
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
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cbpowerGroundingType = new System.Windows.Forms.ComboBox();
            this.cbhighVoltageGroundingType = new System.Windows.Forms.ComboBox();
            this.cbcableLayingMethodType = new System.Windows.Forms.ComboBox();
            this.cbambientTemperatureType = new System.Windows.Forms.ComboBox();
            this.cbpowerDistributionType = new System.Windows.Forms.ComboBox();
            this.cbloadLevel2Content = new System.Windows.Forms.ComboBox();
            this.cbelectricityMeteringMethodType = new System.Windows.Forms.ComboBox();
            this.cblowVoltageGroundingType = new System.Windows.Forms.ComboBox();
            this.cbwireConduitType = new System.Windows.Forms.ComboBox();
            this.cbcableCoreMaterialType = new System.Windows.Forms.ComboBox();
            this.cbcableGradeType = new System.Windows.Forms.ComboBox();
            this.cbratedVoltageType = new System.Windows.Forms.ComboBox();
            this.cbloadLevel3Content = new System.Windows.Forms.ComboBox();
            this.cbloadLevel1Content = new System.Windows.Forms.ComboBox();
            this.tbdieselPowerDistibutionPos = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.tbdieselPowerStationPos = new System.Windows.Forms.TextBox();
            this.tbcommunicationSignalEntryPos = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.tbcommunicationSignalBoxPos = new System.Windows.Forms.TextBox();
            this.label157 = new System.Windows.Forms.Label();
            this.tbgroundingGridPos = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.tbgeneralDistributionBoxPos = new System.Windows.Forms.TextBox();
            this.tbmunicipalPowerSupplyInletPos = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.tbdistributionBoxPos = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.tbexplosionProofWavePos = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.tbmunicipalPowerSupplyPos = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.tbcableCores = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cbpowerGroundingType);
            this.panel1.Controls.Add(this.cbhighVoltageGroundingType);
            this.panel1.Controls.Add(this.cbcableLayingMethodType);
            this.panel1.Controls.Add(this.cbambientTemperatureType);
            this.panel1.Controls.Add(this.cbpowerDistributionType);
            this.panel1.Controls.Add(this.cbloadLevel2Content);
            this.panel1.Controls.Add(this.cbelectricityMeteringMethodType);
            this.panel1.Controls.Add(this.cblowVoltageGroundingType);
            this.panel1.Controls.Add(this.cbwireConduitType);
            this.panel1.Controls.Add(this.cbcableCoreMaterialType);
            this.panel1.Controls.Add(this.cbcableGradeType);
            this.panel1.Controls.Add(this.cbratedVoltageType);
            this.panel1.Controls.Add(this.cbloadLevel3Content);
            this.panel1.Controls.Add(this.cbloadLevel1Content);
            this.panel1.Controls.Add(this.tbdieselPowerDistibutionPos);
            this.panel1.Controls.Add(this.label79);
            this.panel1.Controls.Add(this.tbdieselPowerStationPos);
            this.panel1.Controls.Add(this.tbcommunicationSignalEntryPos);
            this.panel1.Controls.Add(this.label148);
            this.panel1.Controls.Add(this.label156);
            this.panel1.Controls.Add(this.tbcommunicationSignalBoxPos);
            this.panel1.Controls.Add(this.label157);
            this.panel1.Controls.Add(this.tbgroundingGridPos);
            this.panel1.Controls.Add(this.label158);
            this.panel1.Controls.Add(this.tbgeneralDistributionBoxPos);
            this.panel1.Controls.Add(this.tbmunicipalPowerSupplyInletPos);
            this.panel1.Controls.Add(this.label159);
            this.panel1.Controls.Add(this.label160);
            this.panel1.Controls.Add(this.tbdistributionBoxPos);
            this.panel1.Controls.Add(this.label161);
            this.panel1.Controls.Add(this.tbexplosionProofWavePos);
            this.panel1.Controls.Add(this.label162);
            this.panel1.Controls.Add(this.tbmunicipalPowerSupplyPos);
            this.panel1.Controls.Add(this.label74);
            this.panel1.Controls.Add(this.label75);
            this.panel1.Controls.Add(this.label76);
            this.panel1.Controls.Add(this.label77);
            this.panel1.Controls.Add(this.label86);
            this.panel1.Controls.Add(this.label87);
            this.panel1.Controls.Add(this.label88);
            this.panel1.Controls.Add(this.label89);
            this.panel1.Controls.Add(this.label90);
            this.panel1.Controls.Add(this.tbcableCores);
            this.panel1.Controls.Add(this.label91);
            this.panel1.Controls.Add(this.label92);
            this.panel1.Controls.Add(this.label93);
            this.panel1.Controls.Add(this.label94);
            this.panel1.Controls.Add(this.label95);
            this.panel1.Controls.Add(this.label96);
            this.panel1.Controls.Add(this.label97);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 480);
            this.panel1.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(890, 73);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(32, 25);
            this.button3.TabIndex = 366;
            this.button3.Text = "...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(890, 7);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(32, 25);
            this.button2.TabIndex = 365;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(890, 40);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 25);
            this.button1.TabIndex = 364;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbpowerGroundingType
            // 
            this.cbpowerGroundingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbpowerGroundingType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbpowerGroundingType.FormattingEnabled = true;
            this.cbpowerGroundingType.Location = new System.Drawing.Point(653, 274);
            this.cbpowerGroundingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbpowerGroundingType.Name = "cbpowerGroundingType";
            this.cbpowerGroundingType.Size = new System.Drawing.Size(269, 25);
            this.cbpowerGroundingType.TabIndex = 363;
            // 
            // cbhighVoltageGroundingType
            // 
            this.cbhighVoltageGroundingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbhighVoltageGroundingType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbhighVoltageGroundingType.FormattingEnabled = true;
            this.cbhighVoltageGroundingType.Location = new System.Drawing.Point(653, 242);
            this.cbhighVoltageGroundingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbhighVoltageGroundingType.Name = "cbhighVoltageGroundingType";
            this.cbhighVoltageGroundingType.Size = new System.Drawing.Size(269, 25);
            this.cbhighVoltageGroundingType.TabIndex = 362;
            // 
            // cbcableLayingMethodType
            // 
            this.cbcableLayingMethodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcableLayingMethodType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbcableLayingMethodType.FormattingEnabled = true;
            this.cbcableLayingMethodType.Location = new System.Drawing.Point(653, 207);
            this.cbcableLayingMethodType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbcableLayingMethodType.Name = "cbcableLayingMethodType";
            this.cbcableLayingMethodType.Size = new System.Drawing.Size(269, 25);
            this.cbcableLayingMethodType.TabIndex = 361;
            // 
            // cbambientTemperatureType
            // 
            this.cbambientTemperatureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbambientTemperatureType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbambientTemperatureType.FormattingEnabled = true;
            this.cbambientTemperatureType.Location = new System.Drawing.Point(653, 140);
            this.cbambientTemperatureType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbambientTemperatureType.Name = "cbambientTemperatureType";
            this.cbambientTemperatureType.Size = new System.Drawing.Size(269, 25);
            this.cbambientTemperatureType.TabIndex = 360;
            // 
            // cbpowerDistributionType
            // 
            this.cbpowerDistributionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbpowerDistributionType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbpowerDistributionType.FormattingEnabled = true;
            this.cbpowerDistributionType.Location = new System.Drawing.Point(653, 109);
            this.cbpowerDistributionType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbpowerDistributionType.Name = "cbpowerDistributionType";
            this.cbpowerDistributionType.Size = new System.Drawing.Size(269, 25);
            this.cbpowerDistributionType.TabIndex = 359;
            // 
            // cbloadLevel2Content
            // 
            this.cbloadLevel2Content.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbloadLevel2Content.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbloadLevel2Content.FormattingEnabled = true;
            this.cbloadLevel2Content.Location = new System.Drawing.Point(203, 40);
            this.cbloadLevel2Content.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbloadLevel2Content.Name = "cbloadLevel2Content";
            this.cbloadLevel2Content.Size = new System.Drawing.Size(681, 25);
            this.cbloadLevel2Content.TabIndex = 358;
            // 
            // cbelectricityMeteringMethodType
            // 
            this.cbelectricityMeteringMethodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbelectricityMeteringMethodType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbelectricityMeteringMethodType.FormattingEnabled = true;
            this.cbelectricityMeteringMethodType.Location = new System.Drawing.Point(203, 272);
            this.cbelectricityMeteringMethodType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbelectricityMeteringMethodType.Name = "cbelectricityMeteringMethodType";
            this.cbelectricityMeteringMethodType.Size = new System.Drawing.Size(269, 25);
            this.cbelectricityMeteringMethodType.TabIndex = 357;
            // 
            // cblowVoltageGroundingType
            // 
            this.cblowVoltageGroundingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblowVoltageGroundingType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cblowVoltageGroundingType.FormattingEnabled = true;
            this.cblowVoltageGroundingType.Location = new System.Drawing.Point(203, 241);
            this.cblowVoltageGroundingType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cblowVoltageGroundingType.Name = "cblowVoltageGroundingType";
            this.cblowVoltageGroundingType.Size = new System.Drawing.Size(269, 25);
            this.cblowVoltageGroundingType.TabIndex = 356;
            // 
            // cbwireConduitType
            // 
            this.cbwireConduitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbwireConduitType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbwireConduitType.FormattingEnabled = true;
            this.cbwireConduitType.Location = new System.Drawing.Point(203, 209);
            this.cbwireConduitType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbwireConduitType.Name = "cbwireConduitType";
            this.cbwireConduitType.Size = new System.Drawing.Size(269, 25);
            this.cbwireConduitType.TabIndex = 355;
            // 
            // cbcableCoreMaterialType
            // 
            this.cbcableCoreMaterialType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcableCoreMaterialType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbcableCoreMaterialType.FormattingEnabled = true;
            this.cbcableCoreMaterialType.Location = new System.Drawing.Point(203, 176);
            this.cbcableCoreMaterialType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbcableCoreMaterialType.Name = "cbcableCoreMaterialType";
            this.cbcableCoreMaterialType.Size = new System.Drawing.Size(269, 25);
            this.cbcableCoreMaterialType.TabIndex = 354;
            // 
            // cbcableGradeType
            // 
            this.cbcableGradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcableGradeType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbcableGradeType.FormattingEnabled = true;
            this.cbcableGradeType.Location = new System.Drawing.Point(203, 142);
            this.cbcableGradeType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbcableGradeType.Name = "cbcableGradeType";
            this.cbcableGradeType.Size = new System.Drawing.Size(269, 25);
            this.cbcableGradeType.TabIndex = 353;
            // 
            // cbratedVoltageType
            // 
            this.cbratedVoltageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbratedVoltageType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbratedVoltageType.FormattingEnabled = true;
            this.cbratedVoltageType.Location = new System.Drawing.Point(203, 108);
            this.cbratedVoltageType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbratedVoltageType.Name = "cbratedVoltageType";
            this.cbratedVoltageType.Size = new System.Drawing.Size(269, 25);
            this.cbratedVoltageType.TabIndex = 352;
            // 
            // cbloadLevel3Content
            // 
            this.cbloadLevel3Content.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbloadLevel3Content.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbloadLevel3Content.FormattingEnabled = true;
            this.cbloadLevel3Content.Location = new System.Drawing.Point(203, 73);
            this.cbloadLevel3Content.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbloadLevel3Content.Name = "cbloadLevel3Content";
            this.cbloadLevel3Content.Size = new System.Drawing.Size(681, 25);
            this.cbloadLevel3Content.TabIndex = 351;
            // 
            // cbloadLevel1Content
            // 
            this.cbloadLevel1Content.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbloadLevel1Content.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbloadLevel1Content.FormattingEnabled = true;
            this.cbloadLevel1Content.Location = new System.Drawing.Point(203, 7);
            this.cbloadLevel1Content.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbloadLevel1Content.Name = "cbloadLevel1Content";
            this.cbloadLevel1Content.Size = new System.Drawing.Size(681, 25);
            this.cbloadLevel1Content.TabIndex = 350;
            // 
            // tbdieselPowerDistibutionPos
            // 
            this.tbdieselPowerDistibutionPos.Location = new System.Drawing.Point(203, 430);
            this.tbdieselPowerDistibutionPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdieselPowerDistibutionPos.Name = "tbdieselPowerDistibutionPos";
            this.tbdieselPowerDistibutionPos.Size = new System.Drawing.Size(269, 23);
            this.tbdieselPowerDistibutionPos.TabIndex = 349;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(79, 433);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(128, 17);
            this.label79.TabIndex = 348;
            this.label79.Text = "柴油电站配电箱位置：";
            // 
            // tbdieselPowerStationPos
            // 
            this.tbdieselPowerStationPos.Location = new System.Drawing.Point(653, 435);
            this.tbdieselPowerStationPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdieselPowerStationPos.Name = "tbdieselPowerStationPos";
            this.tbdieselPowerStationPos.Size = new System.Drawing.Size(269, 23);
            this.tbdieselPowerStationPos.TabIndex = 347;
            // 
            // tbcommunicationSignalEntryPos
            // 
            this.tbcommunicationSignalEntryPos.AcceptsReturn = true;
            this.tbcommunicationSignalEntryPos.Location = new System.Drawing.Point(203, 399);
            this.tbcommunicationSignalEntryPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbcommunicationSignalEntryPos.Name = "tbcommunicationSignalEntryPos";
            this.tbcommunicationSignalEntryPos.Size = new System.Drawing.Size(269, 23);
            this.tbcommunicationSignalEntryPos.TabIndex = 346;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point(505, 438);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(152, 17);
            this.label148.TabIndex = 345;
            this.label148.Text = "移动或固定柴油电站位置：";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(7, 402);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(200, 17);
            this.label156.TabIndex = 344;
            this.label156.Text = "战时通信信号进入工程引入口位置：";
            // 
            // tbcommunicationSignalBoxPos
            // 
            this.tbcommunicationSignalBoxPos.Location = new System.Drawing.Point(653, 403);
            this.tbcommunicationSignalBoxPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbcommunicationSignalBoxPos.Name = "tbcommunicationSignalBoxPos";
            this.tbcommunicationSignalBoxPos.Size = new System.Drawing.Size(269, 23);
            this.tbcommunicationSignalBoxPos.TabIndex = 343;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(505, 406);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(152, 17);
            this.label157.TabIndex = 342;
            this.label157.Text = "战时通信信号接引箱位置：";
            // 
            // tbgroundingGridPos
            // 
            this.tbgroundingGridPos.Location = new System.Drawing.Point(203, 368);
            this.tbgroundingGridPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbgroundingGridPos.Name = "tbgroundingGridPos";
            this.tbgroundingGridPos.Size = new System.Drawing.Size(269, 23);
            this.tbgroundingGridPos.TabIndex = 341;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(127, 371);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(80, 17);
            this.label158.TabIndex = 340;
            this.label158.Text = "接地网位置：";
            // 
            // tbgeneralDistributionBoxPos
            // 
            this.tbgeneralDistributionBoxPos.Location = new System.Drawing.Point(653, 369);
            this.tbgeneralDistributionBoxPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbgeneralDistributionBoxPos.Name = "tbgeneralDistributionBoxPos";
            this.tbgeneralDistributionBoxPos.Size = new System.Drawing.Size(269, 23);
            this.tbgeneralDistributionBoxPos.TabIndex = 339;
            // 
            // tbmunicipalPowerSupplyInletPos
            // 
            this.tbmunicipalPowerSupplyInletPos.Location = new System.Drawing.Point(203, 337);
            this.tbmunicipalPowerSupplyInletPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbmunicipalPowerSupplyInletPos.Name = "tbmunicipalPowerSupplyInletPos";
            this.tbmunicipalPowerSupplyInletPos.Size = new System.Drawing.Size(269, 23);
            this.tbmunicipalPowerSupplyInletPos.TabIndex = 338;
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(517, 372);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(140, 17);
            this.label159.TabIndex = 337;
            this.label159.Text = "人防工程总配电箱位置：";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(31, 340);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(176, 17);
            this.label160.TabIndex = 336;
            this.label160.Text = "市政供电人防工程引入口位置：";
            // 
            // tbdistributionBoxPos
            // 
            this.tbdistributionBoxPos.Location = new System.Drawing.Point(203, 306);
            this.tbdistributionBoxPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbdistributionBoxPos.Name = "tbdistributionBoxPos";
            this.tbdistributionBoxPos.Size = new System.Drawing.Size(269, 23);
            this.tbdistributionBoxPos.TabIndex = 335;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(59, 308);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(148, 17);
            this.label161.TabIndex = 334;
            this.label161.Text = "地下工程配电间(箱)位置：";
            // 
            // tbexplosionProofWavePos
            // 
            this.tbexplosionProofWavePos.Location = new System.Drawing.Point(653, 339);
            this.tbexplosionProofWavePos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbexplosionProofWavePos.Name = "tbexplosionProofWavePos";
            this.tbexplosionProofWavePos.Size = new System.Drawing.Size(269, 23);
            this.tbexplosionProofWavePos.TabIndex = 333;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(541, 341);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(116, 17);
            this.label162.TabIndex = 332;
            this.label162.Text = "防爆波电缆井位置：";
            // 
            // tbmunicipalPowerSupplyPos
            // 
            this.tbmunicipalPowerSupplyPos.Location = new System.Drawing.Point(653, 306);
            this.tbmunicipalPowerSupplyPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbmunicipalPowerSupplyPos.Name = "tbmunicipalPowerSupplyPos";
            this.tbmunicipalPowerSupplyPos.Size = new System.Drawing.Size(269, 23);
            this.tbmunicipalPowerSupplyPos.TabIndex = 331;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(485, 308);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(172, 17);
            this.label74.TabIndex = 330;
            this.label74.Text = "市政供电总配电箱位置(地面)：";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(115, 276);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(92, 17);
            this.label75.TabIndex = 329;
            this.label75.Text = "用电计量方式：";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(493, 278);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(164, 17);
            this.label76.TabIndex = 328;
            this.label76.Text = "人防工程战时电源接地系统：";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(91, 245);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(116, 17);
            this.label77.TabIndex = 327;
            this.label77.Text = "市电低压接地系统：";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(541, 246);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(116, 17);
            this.label86.TabIndex = 326;
            this.label86.Text = "市电高压接地系统：";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(115, 213);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(92, 17);
            this.label87.TabIndex = 325;
            this.label87.Text = "电线穿管类型：";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(565, 212);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(92, 17);
            this.label88.TabIndex = 324;
            this.label88.Text = "电缆敷设方式：";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(115, 179);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(92, 17);
            this.label89.TabIndex = 323;
            this.label89.Text = "电缆线芯材料：";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(139, 146);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(68, 17);
            this.label90.TabIndex = 322;
            this.label90.Text = "电缆等级：";
            // 
            // tbcableCores
            // 
            this.tbcableCores.Location = new System.Drawing.Point(653, 174);
            this.tbcableCores.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbcableCores.Name = "tbcableCores";
            this.tbcableCores.Size = new System.Drawing.Size(269, 23);
            this.tbcableCores.TabIndex = 321;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(589, 177);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(68, 17);
            this.label91.TabIndex = 320;
            this.label91.Text = "电缆芯数：";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(589, 144);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(68, 17);
            this.label92.TabIndex = 319;
            this.label92.Text = "环境温度：";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(123, 112);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(84, 17);
            this.label93.TabIndex = 318;
            this.label93.Text = "额定电压KV：";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(91, 44);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(116, 17);
            this.label94.TabIndex = 317;
            this.label94.Text = "电力二级负荷内容：";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(91, 77);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(116, 17);
            this.label95.TabIndex = 316;
            this.label95.Text = "电力三级负荷内容：";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(589, 113);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(68, 17);
            this.label96.TabIndex = 315;
            this.label96.Text = "配电方式：";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(91, 11);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(116, 17);
            this.label97.TabIndex = 314;
            this.label97.Text = "电力一级负荷内容：";
            // 
            // ucElectricalInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucElectricalInfo";
            this.Size = new System.Drawing.Size(959, 480);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbpowerGroundingType;
        private System.Windows.Forms.ComboBox cbhighVoltageGroundingType;
        private System.Windows.Forms.ComboBox cbcableLayingMethodType;
        private System.Windows.Forms.ComboBox cbambientTemperatureType;
        private System.Windows.Forms.ComboBox cbpowerDistributionType;
        private System.Windows.Forms.ComboBox cbloadLevel2Content;
        private System.Windows.Forms.ComboBox cbelectricityMeteringMethodType;
        private System.Windows.Forms.ComboBox cblowVoltageGroundingType;
        private System.Windows.Forms.ComboBox cbwireConduitType;
        private System.Windows.Forms.ComboBox cbcableCoreMaterialType;
        private System.Windows.Forms.ComboBox cbcableGradeType;
        private System.Windows.Forms.ComboBox cbratedVoltageType;
        private System.Windows.Forms.ComboBox cbloadLevel3Content;
        private System.Windows.Forms.ComboBox cbloadLevel1Content;
        private System.Windows.Forms.TextBox tbdieselPowerDistibutionPos;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox tbdieselPowerStationPos;
        private System.Windows.Forms.TextBox tbcommunicationSignalEntryPos;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.TextBox tbcommunicationSignalBoxPos;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox tbgroundingGridPos;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.TextBox tbgeneralDistributionBoxPos;
        private System.Windows.Forms.TextBox tbmunicipalPowerSupplyInletPos;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox tbdistributionBoxPos;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox tbexplosionProofWavePos;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.TextBox tbmunicipalPowerSupplyPos;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox tbcableCores;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
    }
}
