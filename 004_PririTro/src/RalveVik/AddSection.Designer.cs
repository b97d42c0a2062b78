namespace PririTro.RalveVik
{
    partial class AddSection
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.labelThickBottom = new System.Windows.Forms.Label();
            this.tbThickTop = new System.Windows.Forms.TextBox();
            this.labelThickTop = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tbBottom = new System.Windows.Forms.TextBox();
            this.labelDown = new System.Windows.Forms.Label();
            this.tbThickSurface = new System.Windows.Forms.TextBox();
            this.labelSurface = new System.Windows.Forms.Label();
            this.tbSoil = new System.Windows.Forms.TextBox();
            this.labelSoil = new System.Windows.Forms.Label();
            this.tbTop = new System.Windows.Forms.TextBox();
            this.labelUp = new System.Windows.Forms.Label();
            this.groupBoxFlatHeight = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbThickBottom = new System.Windows.Forms.TextBox();
            this.textBoxStoreyHeight = new System.Windows.Forms.TextBox();
            this.tbSurface = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxThickSoil = new System.Windows.Forms.TextBox();
            this.pbShow = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSectionId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonIdSort = new System.Windows.Forms.Button();
            this.cbSectionStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonRoomElvs = new System.Windows.Forms.Button();
            this.labelSectionId1 = new System.Windows.Forms.Label();
            this.labelSectionId2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxEditElv = new System.Windows.Forms.CheckBox();
            this.pictureBoxSelect = new System.Windows.Forms.PictureBox();
            this.cbElvName = new System.Windows.Forms.ComboBox();
            this.textBoxElvBase = new System.Windows.Forms.TextBox();
            this.textBoxElvRoom = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbElvIncrement = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rtbRoomName = new System.Windows.Forms.RichTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.labelElvIncrement = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelElvValue = new System.Windows.Forms.Label();
            this.labelRoomName = new System.Windows.Forms.Label();
            this.buttonCopyElv = new System.Windows.Forms.Button();
            this.groupBoxFlatHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // labelThickBottom
            // 
            this.labelThickBottom.AutoSize = true;
            this.labelThickBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelThickBottom.Location = new System.Drawing.Point(183, 105);
            this.labelThickBottom.Name = "labelThickBottom";
            this.labelThickBottom.Size = new System.Drawing.Size(109, 17);
            this.labelThickBottom.TabIndex = 38;
            this.labelThickBottom.Text = "D1:   底板厚 (mm)";
            this.labelThickBottom.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbThickTop
            // 
            this.tbThickTop.Location = new System.Drawing.Point(297, 46);
            this.tbThickTop.MaxLength = 4;
            this.tbThickTop.Name = "tbThickTop";
            this.tbThickTop.Size = new System.Drawing.Size(50, 23);
            this.tbThickTop.TabIndex = 3;
            this.tbThickTop.Tag = "B1";
            this.tbThickTop.Text = "300";
            this.tbThickTop.TextChanged += new System.EventHandler(this.tbSoil_TextChanged);
            this.tbThickTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            this.tbThickTop.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // labelThickTop
            // 
            this.labelThickTop.AutoSize = true;
            this.labelThickTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelThickTop.Location = new System.Drawing.Point(183, 49);
            this.labelThickTop.Name = "labelThickTop";
            this.labelThickTop.Size = new System.Drawing.Size(108, 17);
            this.labelThickTop.TabIndex = 32;
            this.labelThickTop.Text = "B1:   顶板厚 (mm)";
            this.labelThickTop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(6, 76);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "添加剖切号";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tbBottom
            // 
            this.tbBottom.Location = new System.Drawing.Point(129, 102);
            this.tbBottom.MaxLength = 9;
            this.tbBottom.Name = "tbBottom";
            this.tbBottom.Size = new System.Drawing.Size(50, 23);
            this.tbBottom.TabIndex = 2;
            this.tbBottom.Tag = "D";
            this.tbBottom.Text = "-5.000";
            this.tbBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBottom.TextChanged += new System.EventHandler(this.tbSoil_TextChanged);
            this.tbBottom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ForElevation);
            this.tbBottom.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // labelDown
            // 
            this.labelDown.AutoSize = true;
            this.labelDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDown.Location = new System.Drawing.Point(5, 105);
            this.labelDown.Name = "labelDown";
            this.labelDown.Size = new System.Drawing.Size(123, 17);
            this.labelDown.TabIndex = 30;
            this.labelDown.Text = "D: 底板标高(结构)(m)";
            this.labelDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbThickSurface
            // 
            this.tbThickSurface.Location = new System.Drawing.Point(297, 74);
            this.tbThickSurface.MaxLength = 4;
            this.tbThickSurface.Name = "tbThickSurface";
            this.tbThickSurface.Size = new System.Drawing.Size(50, 23);
            this.tbThickSurface.TabIndex = 4;
            this.tbThickSurface.Tag = "C1";
            this.tbThickSurface.Text = "200";
            this.tbThickSurface.TextChanged += new System.EventHandler(this.tbSoil_TextChanged);
            this.tbThickSurface.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            this.tbThickSurface.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // labelSurface
            // 
            this.labelSurface.AutoSize = true;
            this.labelSurface.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSurface.Location = new System.Drawing.Point(183, 77);
            this.labelSurface.Name = "labelSurface";
            this.labelSurface.Size = new System.Drawing.Size(108, 17);
            this.labelSurface.TabIndex = 34;
            this.labelSurface.Text = "C1:   面层厚 (mm)";
            this.labelSurface.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbSoil
            // 
            this.tbSoil.Location = new System.Drawing.Point(129, 18);
            this.tbSoil.MaxLength = 9;
            this.tbSoil.Name = "tbSoil";
            this.tbSoil.Size = new System.Drawing.Size(50, 23);
            this.tbSoil.TabIndex = 0;
            this.tbSoil.Tag = "A";
            this.tbSoil.Text = "0.000";
            this.tbSoil.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSoil.TextChanged += new System.EventHandler(this.tbSoil_TextChanged);
            this.tbSoil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ForElevation);
            this.tbSoil.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // labelSoil
            // 
            this.labelSoil.AutoSize = true;
            this.labelSoil.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSoil.Location = new System.Drawing.Point(5, 21);
            this.labelSoil.Name = "labelSoil";
            this.labelSoil.Size = new System.Drawing.Size(122, 17);
            this.labelSoil.TabIndex = 23;
            this.labelSoil.Text = "A:  室外地坪标高 (m)";
            this.labelSoil.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbTop
            // 
            this.tbTop.Location = new System.Drawing.Point(129, 46);
            this.tbTop.MaxLength = 9;
            this.tbTop.Name = "tbTop";
            this.tbTop.Size = new System.Drawing.Size(50, 23);
            this.tbTop.TabIndex = 1;
            this.tbTop.Tag = "B";
            this.tbTop.Text = "-1.000";
            this.tbTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTop.TextChanged += new System.EventHandler(this.tbSoil_TextChanged);
            this.tbTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ForElevation);
            this.tbTop.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // labelUp
            // 
            this.labelUp.AutoSize = true;
            this.labelUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelUp.Location = new System.Drawing.Point(5, 49);
            this.labelUp.Name = "labelUp";
            this.labelUp.Size = new System.Drawing.Size(122, 17);
            this.labelUp.TabIndex = 26;
            this.labelUp.Text = "B: 顶板标高(结构)(m)";
            this.labelUp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBoxFlatHeight
            // 
            this.groupBoxFlatHeight.Controls.Add(this.label1);
            this.groupBoxFlatHeight.Controls.Add(this.tbThickBottom);
            this.groupBoxFlatHeight.Controls.Add(this.tbThickSurface);
            this.groupBoxFlatHeight.Controls.Add(this.tbSoil);
            this.groupBoxFlatHeight.Controls.Add(this.textBoxStoreyHeight);
            this.groupBoxFlatHeight.Controls.Add(this.tbSurface);
            this.groupBoxFlatHeight.Controls.Add(this.labelSurface);
            this.groupBoxFlatHeight.Controls.Add(this.labelSoil);
            this.groupBoxFlatHeight.Controls.Add(this.labelThickBottom);
            this.groupBoxFlatHeight.Controls.Add(this.tbTop);
            this.groupBoxFlatHeight.Controls.Add(this.label5);
            this.groupBoxFlatHeight.Controls.Add(this.tbBottom);
            this.groupBoxFlatHeight.Controls.Add(this.label4);
            this.groupBoxFlatHeight.Controls.Add(this.labelThickTop);
            this.groupBoxFlatHeight.Controls.Add(this.textBoxThickSoil);
            this.groupBoxFlatHeight.Controls.Add(this.labelUp);
            this.groupBoxFlatHeight.Controls.Add(this.tbThickTop);
            this.groupBoxFlatHeight.Controls.Add(this.labelDown);
            this.groupBoxFlatHeight.Location = new System.Drawing.Point(12, 219);
            this.groupBoxFlatHeight.Name = "groupBoxFlatHeight";
            this.groupBoxFlatHeight.Size = new System.Drawing.Size(360, 161);
            this.groupBoxFlatHeight.TabIndex = 4;
            this.groupBoxFlatHeight.TabStop = false;
            this.groupBoxFlatHeight.Text = "竖向尺寸";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(5, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 17);
            this.label1.TabIndex = 30;
            this.label1.Text = "C:  室内地坪标高 (m)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbThickBottom
            // 
            this.tbThickBottom.Location = new System.Drawing.Point(297, 102);
            this.tbThickBottom.MaxLength = 4;
            this.tbThickBottom.Name = "tbThickBottom";
            this.tbThickBottom.Size = new System.Drawing.Size(50, 23);
            this.tbThickBottom.TabIndex = 5;
            this.tbThickBottom.Tag = "D1";
            this.tbThickBottom.Text = "400";
            this.tbThickBottom.TextChanged += new System.EventHandler(this.tbSoil_TextChanged);
            this.tbThickBottom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // textBoxStoreyHeight
            // 
            this.textBoxStoreyHeight.Location = new System.Drawing.Point(297, 130);
            this.textBoxStoreyHeight.MaxLength = 9;
            this.textBoxStoreyHeight.Name = "textBoxStoreyHeight";
            this.textBoxStoreyHeight.ReadOnly = true;
            this.textBoxStoreyHeight.Size = new System.Drawing.Size(50, 23);
            this.textBoxStoreyHeight.TabIndex = 27;
            this.textBoxStoreyHeight.Tag = "E1";
            this.textBoxStoreyHeight.Text = "3500";
            // 
            // tbSurface
            // 
            this.tbSurface.Location = new System.Drawing.Point(129, 74);
            this.tbSurface.MaxLength = 9;
            this.tbSurface.Name = "tbSurface";
            this.tbSurface.ReadOnly = true;
            this.tbSurface.Size = new System.Drawing.Size(50, 23);
            this.tbSurface.TabIndex = 2;
            this.tbSurface.Tag = "C";
            this.tbSurface.Text = "-4.800";
            this.tbSurface.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(183, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "E1: 建筑层高 (mm)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(183, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "A1:   覆土厚 (mm)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxThickSoil
            // 
            this.textBoxThickSoil.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxThickSoil.Location = new System.Drawing.Point(297, 18);
            this.textBoxThickSoil.MaxLength = 4;
            this.textBoxThickSoil.Name = "textBoxThickSoil";
            this.textBoxThickSoil.ReadOnly = true;
            this.textBoxThickSoil.Size = new System.Drawing.Size(50, 23);
            this.textBoxThickSoil.TabIndex = 3;
            this.textBoxThickSoil.Tag = "A1";
            this.textBoxThickSoil.Text = "1000";
            this.textBoxThickSoil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // pbShow
            // 
            this.pbShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pbShow.ErrorImage = global::PririTro.Properties.Resources.bgi_DoorFP;
            this.pbShow.Image = global::PririTro.Properties.Resources.SetElv;
            this.pbShow.Location = new System.Drawing.Point(12, 11);
            this.pbShow.Name = "pbShow";
            this.pbShow.Size = new System.Drawing.Size(360, 200);
            this.pbShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShow.TabIndex = 37;
            this.pbShow.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(5, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "剖切号序号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbSectionId
            // 
            this.tbSectionId.Location = new System.Drawing.Point(109, 18);
            this.tbSectionId.MaxLength = 4;
            this.tbSectionId.Name = "tbSectionId";
            this.tbSectionId.Size = new System.Drawing.Size(60, 23);
            this.tbSectionId.TabIndex = 2;
            this.tbSectionId.Text = "1";
            this.tbSectionId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSectionId.TextChanged += new System.EventHandler(this.tbSectionId_TextChanged);
            this.tbSectionId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonIdSort);
            this.groupBox2.Controls.Add(this.cbSectionStyle);
            this.groupBox2.Controls.Add(this.buttonOK);
            this.groupBox2.Controls.Add(this.tbSectionId);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(378, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(176, 112);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "剖切符号";
            // 
            // buttonIdSort
            // 
            this.buttonIdSort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonIdSort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonIdSort.Location = new System.Drawing.Point(94, 76);
            this.buttonIdSort.Name = "buttonIdSort";
            this.buttonIdSort.Size = new System.Drawing.Size(75, 30);
            this.buttonIdSort.TabIndex = 1;
            this.buttonIdSort.Text = "序号重排";
            this.buttonIdSort.UseVisualStyleBackColor = true;
            this.buttonIdSort.Click += new System.EventHandler(this.buttonIdSort_Click);
            // 
            // cbSectionStyle
            // 
            this.cbSectionStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSectionStyle.FormattingEnabled = true;
            this.cbSectionStyle.Location = new System.Drawing.Point(109, 45);
            this.cbSectionStyle.Name = "cbSectionStyle";
            this.cbSectionStyle.Size = new System.Drawing.Size(60, 25);
            this.cbSectionStyle.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(5, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 30;
            this.label3.Text = "剖切号样式";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonApply
            // 
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonApply.Location = new System.Drawing.Point(93, 386);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 30);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "应用标高";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRead.Location = new System.Drawing.Point(12, 386);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(75, 30);
            this.buttonRead.TabIndex = 2;
            this.buttonRead.Text = "读取标高";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonRoomElvs
            // 
            this.buttonRoomElvs.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonRoomElvs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRoomElvs.Location = new System.Drawing.Point(95, 215);
            this.buttonRoomElvs.Name = "buttonRoomElvs";
            this.buttonRoomElvs.Size = new System.Drawing.Size(75, 30);
            this.buttonRoomElvs.TabIndex = 0;
            this.buttonRoomElvs.Text = "添加标高";
            this.buttonRoomElvs.UseVisualStyleBackColor = true;
            this.buttonRoomElvs.Click += new System.EventHandler(this.buttonRoomElvs_Click);
            // 
            // labelSectionId1
            // 
            this.labelSectionId1.AutoSize = true;
            this.labelSectionId1.BackColor = System.Drawing.Color.Black;
            this.labelSectionId1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSectionId1.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSectionId1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelSectionId1.Location = new System.Drawing.Point(51, 77);
            this.labelSectionId1.Name = "labelSectionId1";
            this.labelSectionId1.Size = new System.Drawing.Size(24, 28);
            this.labelSectionId1.TabIndex = 59;
            this.labelSectionId1.Text = "1";
            this.labelSectionId1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSectionId2
            // 
            this.labelSectionId2.AutoSize = true;
            this.labelSectionId2.BackColor = System.Drawing.Color.Black;
            this.labelSectionId2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSectionId2.Font = new System.Drawing.Font("Microsoft YaHei", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSectionId2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelSectionId2.Location = new System.Drawing.Point(310, 78);
            this.labelSectionId2.Name = "labelSectionId2";
            this.labelSectionId2.Size = new System.Drawing.Size(24, 28);
            this.labelSectionId2.TabIndex = 59;
            this.labelSectionId2.Text = "1";
            this.labelSectionId2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSectionId2.SizeChanged += new System.EventHandler(this.label_SizeChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxEditElv);
            this.groupBox3.Controls.Add(this.pictureBoxSelect);
            this.groupBox3.Controls.Add(this.buttonRoomElvs);
            this.groupBox3.Controls.Add(this.cbElvName);
            this.groupBox3.Controls.Add(this.textBoxElvBase);
            this.groupBox3.Controls.Add(this.textBoxElvRoom);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbElvIncrement);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.rtbRoomName);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(378, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(176, 251);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "房间标高";
            // 
            // checkBoxEditElv
            // 
            this.checkBoxEditElv.AutoSize = true;
            this.checkBoxEditElv.Checked = true;
            this.checkBoxEditElv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEditElv.Location = new System.Drawing.Point(7, 220);
            this.checkBoxEditElv.Name = "checkBoxEditElv";
            this.checkBoxEditElv.Size = new System.Drawing.Size(75, 21);
            this.checkBoxEditElv.TabIndex = 70;
            this.checkBoxEditElv.Text = "允许修改";
            this.checkBoxEditElv.UseVisualStyleBackColor = true;
            // 
            // pictureBoxSelect
            // 
            this.pictureBoxSelect.Image = global::PririTro.Properties.Resources.Select;
            this.pictureBoxSelect.Location = new System.Drawing.Point(145, 74);
            this.pictureBoxSelect.Name = "pictureBoxSelect";
            this.pictureBoxSelect.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSelect.TabIndex = 69;
            this.pictureBoxSelect.TabStop = false;
            this.pictureBoxSelect.Click += new System.EventHandler(this.pictureBoxSelect_Click);
            // 
            // cbElvName
            // 
            this.cbElvName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbElvName.FormattingEnabled = true;
            this.cbElvName.Location = new System.Drawing.Point(7, 43);
            this.cbElvName.Name = "cbElvName";
            this.cbElvName.Size = new System.Drawing.Size(105, 25);
            this.cbElvName.TabIndex = 1;
            this.cbElvName.SelectedIndexChanged += new System.EventHandler(this.cbElvName_SelectedIndexChanged);
            // 
            // textBoxElvBase
            // 
            this.textBoxElvBase.Location = new System.Drawing.Point(120, 44);
            this.textBoxElvBase.MaxLength = 9;
            this.textBoxElvBase.Name = "textBoxElvBase";
            this.textBoxElvBase.ReadOnly = true;
            this.textBoxElvBase.Size = new System.Drawing.Size(50, 23);
            this.textBoxElvBase.TabIndex = 27;
            this.textBoxElvBase.Text = "-3.500";
            this.textBoxElvBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxElvRoom
            // 
            this.textBoxElvRoom.Location = new System.Drawing.Point(120, 185);
            this.textBoxElvRoom.MaxLength = 9;
            this.textBoxElvRoom.Name = "textBoxElvRoom";
            this.textBoxElvRoom.ReadOnly = true;
            this.textBoxElvRoom.Size = new System.Drawing.Size(50, 23);
            this.textBoxElvRoom.TabIndex = 27;
            this.textBoxElvRoom.Text = "-3.500";
            this.textBoxElvRoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxElvRoom.TextChanged += new System.EventHandler(this.textBoxElvRoom_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Window;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label8.Location = new System.Drawing.Point(25, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 17);
            this.label8.TabIndex = 67;
            this.label8.Text = "包含即有效，以末行为准";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Location = new System.Drawing.Point(7, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 17);
            this.label6.TabIndex = 67;
            this.label6.Text = "指定房间（浮动标高）";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbElvIncrement
            // 
            this.tbElvIncrement.Location = new System.Drawing.Point(78, 185);
            this.tbElvIncrement.MaxLength = 9;
            this.tbElvIncrement.Name = "tbElvIncrement";
            this.tbElvIncrement.Size = new System.Drawing.Size(40, 23);
            this.tbElvIncrement.TabIndex = 3;
            this.tbElvIncrement.Text = "0";
            this.tbElvIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbElvIncrement.TextChanged += new System.EventHandler(this.tbElvIncrement_TextChanged);
            this.tbElvIncrement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tb_ForElevation);
            this.tbElvIncrement.Leave += new System.EventHandler(this.tbElvIncrement_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(7, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 17);
            this.label10.TabIndex = 67;
            this.label10.Text = "默认房间（基础标高）";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rtbRoomName
            // 
            this.rtbRoomName.Location = new System.Drawing.Point(7, 103);
            this.rtbRoomName.Name = "rtbRoomName";
            this.rtbRoomName.Size = new System.Drawing.Size(163, 77);
            this.rtbRoomName.TabIndex = 2;
            this.rtbRoomName.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Location = new System.Drawing.Point(6, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 17);
            this.label7.TabIndex = 66;
            this.label7.Text = "浮动值(mm)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(472, 386);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 30);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // labelElvIncrement
            // 
            this.labelElvIncrement.AutoSize = true;
            this.labelElvIncrement.BackColor = System.Drawing.Color.Black;
            this.labelElvIncrement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelElvIncrement.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelElvIncrement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelElvIncrement.Location = new System.Drawing.Point(206, 145);
            this.labelElvIncrement.Name = "labelElvIncrement";
            this.labelElvIncrement.Size = new System.Drawing.Size(35, 19);
            this.labelElvIncrement.TabIndex = 60;
            this.labelElvIncrement.Text = "浮动";
            this.labelElvIncrement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelElvIncrement.SizeChanged += new System.EventHandler(this.label_SizeChanged);
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.BackColor = System.Drawing.Color.Black;
            this.labelCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCode.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelCode.Location = new System.Drawing.Point(178, 145);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(35, 19);
            this.labelCode.TabIndex = 61;
            this.labelCode.Text = "基础";
            this.labelCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelElvValue
            // 
            this.labelElvValue.AutoSize = true;
            this.labelElvValue.BackColor = System.Drawing.Color.Black;
            this.labelElvValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelElvValue.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelElvValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelElvValue.Location = new System.Drawing.Point(192, 114);
            this.labelElvValue.Name = "labelElvValue";
            this.labelElvValue.Size = new System.Drawing.Size(50, 25);
            this.labelElvValue.TabIndex = 62;
            this.labelElvValue.Text = "标高";
            this.labelElvValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelElvValue.SizeChanged += new System.EventHandler(this.label_SizeChanged);
            // 
            // labelRoomName
            // 
            this.labelRoomName.AutoSize = true;
            this.labelRoomName.BackColor = System.Drawing.Color.Black;
            this.labelRoomName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRoomName.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRoomName.ForeColor = System.Drawing.Color.White;
            this.labelRoomName.Location = new System.Drawing.Point(149, 81);
            this.labelRoomName.Name = "labelRoomName";
            this.labelRoomName.Size = new System.Drawing.Size(88, 25);
            this.labelRoomName.TabIndex = 63;
            this.labelRoomName.Text = "指定房间";
            this.labelRoomName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonCopyElv
            // 
            this.buttonCopyElv.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCopyElv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCopyElv.Location = new System.Drawing.Point(174, 386);
            this.buttonCopyElv.Name = "buttonCopyElv";
            this.buttonCopyElv.Size = new System.Drawing.Size(75, 30);
            this.buttonCopyElv.TabIndex = 3;
            this.buttonCopyElv.Text = "复制标高";
            this.buttonCopyElv.UseVisualStyleBackColor = true;
            this.buttonCopyElv.Click += new System.EventHandler(this.buttonCopyElv_Click);
            // 
            // AddSection
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(563, 423);
            this.Controls.Add(this.labelElvIncrement);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.labelElvValue);
            this.Controls.Add(this.labelRoomName);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.labelSectionId2);
            this.Controls.Add(this.labelSectionId1);
            this.Controls.Add(this.buttonCopyElv);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.pbShow);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.groupBoxFlatHeight);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置标高";
            this.Load += new System.EventHandler(this.AddSection_Load);
            this.groupBoxFlatHeight.ResumeLayout(false);
            this.groupBoxFlatHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelThickBottom;
        private System.Windows.Forms.TextBox tbThickTop;
        private System.Windows.Forms.Label labelThickTop;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox tbBottom;
        private System.Windows.Forms.Label labelDown;
        private System.Windows.Forms.TextBox tbThickSurface;
        private System.Windows.Forms.Label labelSurface;
        private System.Windows.Forms.TextBox tbSoil;
        private System.Windows.Forms.Label labelSoil;
        private System.Windows.Forms.TextBox tbTop;
        private System.Windows.Forms.Label labelUp;
        private System.Windows.Forms.GroupBox groupBoxFlatHeight;
        private System.Windows.Forms.TextBox tbSurface;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbShow;
        private System.Windows.Forms.TextBox tbThickBottom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSectionId;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbSectionStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonIdSort;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonRoomElvs;
        private System.Windows.Forms.Label labelSectionId1;
        private System.Windows.Forms.Label labelSectionId2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxStoreyHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxThickSoil;
        private System.Windows.Forms.TextBox textBoxElvRoom;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.PictureBox pictureBoxSelect;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbElvName;
        private System.Windows.Forms.TextBox tbElvIncrement;
        private System.Windows.Forms.TextBox textBoxElvBase;
        private System.Windows.Forms.RichTextBox rtbRoomName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxEditElv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelElvIncrement;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Label labelElvValue;
        private System.Windows.Forms.Label labelRoomName;
        private System.Windows.Forms.Button buttonCopyElv;
    }
}
