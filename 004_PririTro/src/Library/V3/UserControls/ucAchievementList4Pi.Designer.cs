namespace PririTro.Library.V3.UserControls
{
    partial class ucAchievementList4Pi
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblRecordInfo = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.gbProjectInfo = new System.Windows.Forms.GroupBox();
            this.cbEngineering = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.tbPro = new System.Windows.Forms.TextBox();
            this.pbFind = new System.Windows.Forms.PictureBox();
            this.lbID = new System.Windows.Forms.Label();
            this.lbPro = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colMajor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaveType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubmiter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.gbProjectInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.lblRecordInfo);
            this.panel1.Controls.Add(this.btnNextPage);
            this.panel1.Controls.Add(this.gbProjectInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(948, 84);
            this.panel1.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(458, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(121, 25);
            this.btnSearch.TabIndex = 27;
            this.btnSearch.Text = "查询提资成果(&S)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblRecordInfo
            // 
            this.lblRecordInfo.Location = new System.Drawing.Point(458, 52);
            this.lblRecordInfo.Name = "lblRecordInfo";
            this.lblRecordInfo.Size = new System.Drawing.Size(472, 29);
            this.lblRecordInfo.TabIndex = 26;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(585, 20);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(121, 25);
            this.btnNextPage.TabIndex = 25;
            this.btnNextPage.Text = "下一页数据(&N)";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // gbProjectInfo
            // 
            this.gbProjectInfo.Controls.Add(this.cbEngineering);
            this.gbProjectInfo.Controls.Add(this.label1);
            this.gbProjectInfo.Controls.Add(this.tbID);
            this.gbProjectInfo.Controls.Add(this.tbPro);
            this.gbProjectInfo.Controls.Add(this.pbFind);
            this.gbProjectInfo.Controls.Add(this.lbID);
            this.gbProjectInfo.Controls.Add(this.lbPro);
            this.gbProjectInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbProjectInfo.Location = new System.Drawing.Point(0, 0);
            this.gbProjectInfo.Name = "gbProjectInfo";
            this.gbProjectInfo.Size = new System.Drawing.Size(452, 84);
            this.gbProjectInfo.TabIndex = 24;
            this.gbProjectInfo.TabStop = false;
            this.gbProjectInfo.Text = "项目信息";
            // 
            // cbEngineering
            // 
            this.cbEngineering.FormattingEnabled = true;
            this.cbEngineering.Location = new System.Drawing.Point(266, 50);
            this.cbEngineering.Name = "cbEngineering";
            this.cbEngineering.Size = new System.Drawing.Size(180, 25);
            this.cbEngineering.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(227, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 27;
            this.label1.Text = "工程";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbID
            // 
            this.tbID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbID.Location = new System.Drawing.Point(63, 21);
            this.tbID.Name = "tbID";
            this.tbID.ReadOnly = true;
            this.tbID.Size = new System.Drawing.Size(356, 23);
            this.tbID.TabIndex = 21;
            this.tbID.TabStop = false;
            // 
            // tbPro
            // 
            this.tbPro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPro.Location = new System.Drawing.Point(63, 49);
            this.tbPro.Name = "tbPro";
            this.tbPro.ReadOnly = true;
            this.tbPro.Size = new System.Drawing.Size(143, 23);
            this.tbPro.TabIndex = 23;
            this.tbPro.TabStop = false;
            // 
            // pbFind
            // 
            this.pbFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbFind.Image = global::PririTro.Properties.Resources.search;
            this.pbFind.Location = new System.Drawing.Point(423, 20);
            this.pbFind.Name = "pbFind";
            this.pbFind.Size = new System.Drawing.Size(25, 25);
            this.pbFind.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFind.TabIndex = 26;
            this.pbFind.TabStop = false;
            this.pbFind.Click += new System.EventHandler(this.pbFind_Click);
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(1, 24);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(56, 17);
            this.lbID.TabIndex = 20;
            this.lbID.Text = "项目编号";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbPro
            // 
            this.lbPro.AutoSize = true;
            this.lbPro.Location = new System.Drawing.Point(1, 52);
            this.lbPro.Name = "lbPro";
            this.lbPro.Size = new System.Drawing.Size(56, 17);
            this.lbPro.TabIndex = 22;
            this.lbPro.Text = "项目名称";
            this.lbPro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMajor,
            this.colSaveType,
            this.colComments,
            this.colSubmiter,
            this.colTime});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 84);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(948, 425);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            // 
            // colMajor
            // 
            this.colMajor.FillWeight = 10F;
            this.colMajor.HeaderText = "专业";
            this.colMajor.Name = "colMajor";
            // 
            // colSaveType
            // 
            this.colSaveType.FillWeight = 15F;
            this.colSaveType.HeaderText = "保存类型";
            this.colSaveType.Name = "colSaveType";
            // 
            // colComments
            // 
            this.colComments.FillWeight = 40F;
            this.colComments.HeaderText = "保存备注";
            this.colComments.Name = "colComments";
            // 
            // colSubmiter
            // 
            this.colSubmiter.FillWeight = 15F;
            this.colSubmiter.HeaderText = "保存人";
            this.colSubmiter.Name = "colSubmiter";
            // 
            // colTime
            // 
            this.colTime.FillWeight = 20F;
            this.colTime.HeaderText = "保存时间";
            this.colTime.Name = "colTime";
            // 
            // ucAchievementList4Pi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucAchievementList4Pi";
            this.Size = new System.Drawing.Size(948, 509);
            this.Load += new System.EventHandler(this.ucAchievementList4Pi_Load);
            this.panel1.ResumeLayout(false);
            this.gbProjectInfo.ResumeLayout(false);
            this.gbProjectInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.GroupBox gbProjectInfo;
        private System.Windows.Forms.ComboBox cbEngineering;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.TextBox tbPro;
        private System.Windows.Forms.PictureBox pbFind;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label lbPro;
        private System.Windows.Forms.Label lblRecordInfo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMajor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaveType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubmiter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
    }
}
