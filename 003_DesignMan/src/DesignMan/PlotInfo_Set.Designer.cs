namespace DesignMan
{
    partial class PlotInfo_Set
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbSrc = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.pbClear = new System.Windows.Forms.PictureBox();
            this.comboBoxProjectSlug = new System.Windows.Forms.ComboBox();
            this.comboBoxStage = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSubject = new System.Windows.Forms.ComboBox();
            this.checkBoxAutoSize = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxSize = new System.Windows.Forms.ComboBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxTitleMethon = new System.Windows.Forms.ComboBox();
            this.checkBoxSetProject = new System.Windows.Forms.CheckBox();
            this.checkBoxSetTitle = new System.Windows.Forms.CheckBox();
            this.checkBoxSetPoint = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbClear)).BeginInit();
            this.SuspendLayout();
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btSave.Location = new System.Drawing.Point(267, 253);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 32);
            this.btSave.TabIndex = 10;
            this.btSave.Text = "保存 (&S)";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btCancel.Location = new System.Drawing.Point(373, 253);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 32);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // lbSrc
            // 
            this.lbSrc.AutoSize = true;
            this.lbSrc.Location = new System.Drawing.Point(12, 35);
            this.lbSrc.Name = "lbSrc";
            this.lbSrc.Size = new System.Drawing.Size(35, 19);
            this.lbSrc.TabIndex = 11;
            this.lbSrc.Text = "搜索";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.textBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSearch.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.textBoxSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.textBoxSearch.Location = new System.Drawing.Point(53, 33);
            this.textBoxSearch.MinimumSize = new System.Drawing.Size(2, 20);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(200, 19);
            this.textBoxSearch.TabIndex = 12;
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
            // 
            // pbClear
            // 
            this.pbClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClear.Image = global::DesignMan.Properties.Resources.search;
            this.pbClear.Location = new System.Drawing.Point(259, 32);
            this.pbClear.Name = "pbClear";
            this.pbClear.Size = new System.Drawing.Size(23, 23);
            this.pbClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbClear.TabIndex = 13;
            this.pbClear.TabStop = false;
            this.pbClear.Click += new System.EventHandler(this.pbClear_Click);
            // 
            // comboBoxProjectSlug
            // 
            this.comboBoxProjectSlug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxProjectSlug.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProjectSlug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxProjectSlug.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxProjectSlug.FormattingEnabled = true;
            this.comboBoxProjectSlug.Location = new System.Drawing.Point(372, 31);
            this.comboBoxProjectSlug.Name = "comboBoxProjectSlug";
            this.comboBoxProjectSlug.Size = new System.Drawing.Size(100, 27);
            this.comboBoxProjectSlug.TabIndex = 14;
            this.comboBoxProjectSlug.SelectedIndexChanged += new System.EventHandler(this.comboBoxProjectSlug_SelectedIndexChanged);
            // 
            // comboBoxStage
            // 
            this.comboBoxStage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxStage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxStage.FormattingEnabled = true;
            this.comboBoxStage.Location = new System.Drawing.Point(53, 67);
            this.comboBoxStage.Name = "comboBoxStage";
            this.comboBoxStage.Size = new System.Drawing.Size(229, 27);
            this.comboBoxStage.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(305, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 11;
            this.label1.Text = "项目编号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 19);
            this.label2.TabIndex = 11;
            this.label2.Text = "阶段";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(305, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 19);
            this.label3.TabIndex = 11;
            this.label3.Text = "专业";
            // 
            // comboBoxSubject
            // 
            this.comboBoxSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSubject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxSubject.FormattingEnabled = true;
            this.comboBoxSubject.Location = new System.Drawing.Point(372, 67);
            this.comboBoxSubject.Name = "comboBoxSubject";
            this.comboBoxSubject.Size = new System.Drawing.Size(100, 27);
            this.comboBoxSubject.TabIndex = 15;
            // 
            // checkBoxAutoSize
            // 
            this.checkBoxAutoSize.AutoSize = true;
            this.checkBoxAutoSize.Checked = true;
            this.checkBoxAutoSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoSize.Location = new System.Drawing.Point(296, 209);
            this.checkBoxAutoSize.Name = "checkBoxAutoSize";
            this.checkBoxAutoSize.Size = new System.Drawing.Size(80, 23);
            this.checkBoxAutoSize.TabIndex = 16;
            this.checkBoxAutoSize.Text = "自动识别";
            this.checkBoxAutoSize.UseVisualStyleBackColor = true;
            this.checkBoxAutoSize.CheckedChanged += new System.EventHandler(this.checkBoxSize_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(255, 211);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 19);
            this.label10.TabIndex = 11;
            this.label10.Text = "图幅";
            // 
            // comboBoxSize
            // 
            this.comboBoxSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSize.Enabled = false;
            this.comboBoxSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxSize.FormattingEnabled = true;
            this.comboBoxSize.Location = new System.Drawing.Point(372, 207);
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.Size = new System.Drawing.Size(100, 27);
            this.comboBoxSize.TabIndex = 17;
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.buttonImport.Location = new System.Drawing.Point(212, 253);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(49, 32);
            this.buttonImport.TabIndex = 10;
            this.buttonImport.Text = "输出";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 211);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 19);
            this.label12.TabIndex = 11;
            this.label12.Text = "类型";
            // 
            // comboBoxType
            // 
            this.comboBoxType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(53, 207);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(100, 27);
            this.comboBoxType.TabIndex = 17;
            // 
            // comboBoxTable
            // 
            this.comboBoxTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Location = new System.Drawing.Point(53, 254);
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.Size = new System.Drawing.Size(100, 27);
            this.comboBoxTable.TabIndex = 17;
            this.comboBoxTable.SelectedIndexChanged += new System.EventHandler(this.comboBoxTable_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 258);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 19);
            this.label4.TabIndex = 11;
            this.label4.Text = "点表";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 19);
            this.label5.TabIndex = 11;
            this.label5.Text = "图名规则";
            // 
            // comboBoxTitleMethon
            // 
            this.comboBoxTitleMethon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.comboBoxTitleMethon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTitleMethon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxTitleMethon.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.comboBoxTitleMethon.FormattingEnabled = true;
            this.comboBoxTitleMethon.Location = new System.Drawing.Point(79, 128);
            this.comboBoxTitleMethon.Name = "comboBoxTitleMethon";
            this.comboBoxTitleMethon.Size = new System.Drawing.Size(393, 27);
            this.comboBoxTitleMethon.TabIndex = 15;
            // 
            // checkBoxSetProject
            // 
            this.checkBoxSetProject.AutoSize = true;
            this.checkBoxSetProject.Checked = true;
            this.checkBoxSetProject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetProject.Location = new System.Drawing.Point(16, 4);
            this.checkBoxSetProject.Name = "checkBoxSetProject";
            this.checkBoxSetProject.Size = new System.Drawing.Size(80, 23);
            this.checkBoxSetProject.TabIndex = 16;
            this.checkBoxSetProject.Text = "设置项目";
            this.checkBoxSetProject.UseVisualStyleBackColor = true;
            this.checkBoxSetProject.CheckedChanged += new System.EventHandler(this.checkBoxSetProject_CheckedChanged);
            // 
            // checkBoxSetTitle
            // 
            this.checkBoxSetTitle.AutoSize = true;
            this.checkBoxSetTitle.Checked = true;
            this.checkBoxSetTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetTitle.Location = new System.Drawing.Point(16, 100);
            this.checkBoxSetTitle.Name = "checkBoxSetTitle";
            this.checkBoxSetTitle.Size = new System.Drawing.Size(80, 23);
            this.checkBoxSetTitle.TabIndex = 16;
            this.checkBoxSetTitle.Text = "设置图名";
            this.checkBoxSetTitle.UseVisualStyleBackColor = true;
            this.checkBoxSetTitle.CheckedChanged += new System.EventHandler(this.checkBoxSetProject_CheckedChanged);
            // 
            // checkBoxSetPoint
            // 
            this.checkBoxSetPoint.AutoSize = true;
            this.checkBoxSetPoint.Checked = true;
            this.checkBoxSetPoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetPoint.Location = new System.Drawing.Point(16, 173);
            this.checkBoxSetPoint.Name = "checkBoxSetPoint";
            this.checkBoxSetPoint.Size = new System.Drawing.Size(80, 23);
            this.checkBoxSetPoint.TabIndex = 16;
            this.checkBoxSetPoint.Text = "设置位置";
            this.checkBoxSetPoint.UseVisualStyleBackColor = true;
            this.checkBoxSetPoint.CheckedChanged += new System.EventHandler(this.checkBoxSetProject_CheckedChanged);
            // 
            // PlotInfo_Set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(484, 294);
            this.Controls.Add(this.comboBoxTable);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.comboBoxSize);
            this.Controls.Add(this.checkBoxSetPoint);
            this.Controls.Add(this.checkBoxSetTitle);
            this.Controls.Add(this.checkBoxSetProject);
            this.Controls.Add(this.checkBoxAutoSize);
            this.Controls.Add(this.comboBoxSubject);
            this.Controls.Add(this.comboBoxTitleMethon);
            this.Controls.Add(this.comboBoxStage);
            this.Controls.Add(this.comboBoxProjectSlug);
            this.Controls.Add(this.pbClear);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbSrc);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.btSave);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlotInfo_Set";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "签章设置";
            this.Load += new System.EventHandler(this.PlotInfo_Set_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PDFStamp_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pbClear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
