namespace DesignMan
{
    partial class File_Manager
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.btUpload = new System.Windows.Forms.Button();
            this.lbUsage = new System.Windows.Forms.Label();
            this.cbUsage = new System.Windows.Forms.ComboBox();
            this.lbDesp = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.dgv_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_FileUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_FileDesp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_UploaderEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_UploadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.btSelect = new System.Windows.Forms.Button();
            this.btAll = new System.Windows.Forms.Button();
            this.lbFilter = new System.Windows.Forms.Label();
            this.cbDesp = new System.Windows.Forms.ComboBox();
            this.buttonReplaceFile = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDownloadFile = new System.Windows.Forms.Button();
            this.buttonReplace = new System.Windows.Forms.Button();
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.textBoxTargent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ofdReplace = new System.Windows.Forms.OpenFileDialog();
            this.cbTools = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.SuspendLayout();
            // 
            // ofd
            // 
            this.ofd.DefaultExt = "dwg";
            this.ofd.Filter = "图形 (*.dwg)|*.dwg|所有文件 (*.*)|*.*";
            this.ofd.Multiselect = true;
            this.ofd.Title = "选择上传的文件";
            // 
            // btUpload
            // 
            this.btUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUpload.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btUpload.Location = new System.Drawing.Point(772, 101);
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(200, 30);
            this.btUpload.TabIndex = 5;
            this.btUpload.Text = "上传文件 (&U)";
            this.btUpload.UseVisualStyleBackColor = true;
            this.btUpload.Click += new System.EventHandler(this.BtUpload_Click);
            this.btUpload.Enter += new System.EventHandler(this.Bt_Enter);
            this.btUpload.Leave += new System.EventHandler(this.Bt_Leave);
            this.btUpload.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btUpload.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // lbUsage
            // 
            this.lbUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUsage.AutoSize = true;
            this.lbUsage.Location = new System.Drawing.Point(769, 49);
            this.lbUsage.Name = "lbUsage";
            this.lbUsage.Size = new System.Drawing.Size(32, 17);
            this.lbUsage.TabIndex = 1;
            this.lbUsage.Text = "用途";
            // 
            // cbUsage
            // 
            this.cbUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUsage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.cbUsage.FormattingEnabled = true;
            this.cbUsage.Location = new System.Drawing.Point(807, 45);
            this.cbUsage.MaxLength = 50;
            this.cbUsage.Name = "cbUsage";
            this.cbUsage.Size = new System.Drawing.Size(165, 25);
            this.cbUsage.TabIndex = 2;
            this.cbUsage.SelectedIndexChanged += new System.EventHandler(this.CbUsage_SelectedIndexChanged);
            // 
            // lbDesp
            // 
            this.lbDesp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDesp.AutoSize = true;
            this.lbDesp.Location = new System.Drawing.Point(769, 75);
            this.lbDesp.Name = "lbDesp";
            this.lbDesp.Size = new System.Drawing.Size(32, 17);
            this.lbDesp.TabIndex = 3;
            this.lbDesp.Text = "描述";
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDelete.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btDelete.Location = new System.Drawing.Point(772, 401);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(200, 30);
            this.btDelete.TabIndex = 10;
            this.btDelete.Text = "删除文件 (&D)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.BtDelete_Click);
            this.btDelete.Enter += new System.EventHandler(this.Bt_Enter);
            this.btDelete.Leave += new System.EventHandler(this.Bt_Leave);
            this.btDelete.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btDelete.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.AllowUserToResizeRows = false;
            this.dgvFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFile.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_No,
            this.dgv_FileName,
            this.dgv_FileUsage,
            this.dgv_FileDesp,
            this.dgv_UploaderEmail,
            this.dgv_UploadTime});
            this.dgvFile.Location = new System.Drawing.Point(0, 0);
            this.dgvFile.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersVisible = false;
            this.dgvFile.RowTemplate.Height = 23;
            this.dgvFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new System.Drawing.Size(758, 440);
            this.dgvFile.TabIndex = 0;
            this.dgvFile.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFile_CellContentDoubleClick);
            // 
            // dgv_No
            // 
            this.dgv_No.FillWeight = 32.98642F;
            this.dgv_No.HeaderText = "";
            this.dgv_No.Name = "dgv_No";
            this.dgv_No.ReadOnly = true;
            // 
            // dgv_FileName
            // 
            this.dgv_FileName.FillWeight = 135.737F;
            this.dgv_FileName.HeaderText = "文件名";
            this.dgv_FileName.Name = "dgv_FileName";
            this.dgv_FileName.ReadOnly = true;
            // 
            // dgv_FileUsage
            // 
            this.dgv_FileUsage.FillWeight = 71.96265F;
            this.dgv_FileUsage.HeaderText = "用途";
            this.dgv_FileUsage.Name = "dgv_FileUsage";
            this.dgv_FileUsage.ReadOnly = true;
            // 
            // dgv_FileDesp
            // 
            this.dgv_FileDesp.FillWeight = 73.0957F;
            this.dgv_FileDesp.HeaderText = "描述";
            this.dgv_FileDesp.Name = "dgv_FileDesp";
            this.dgv_FileDesp.ReadOnly = true;
            // 
            // dgv_UploaderEmail
            // 
            this.dgv_UploaderEmail.FillWeight = 143.9847F;
            this.dgv_UploaderEmail.HeaderText = "上传人";
            this.dgv_UploaderEmail.Name = "dgv_UploaderEmail";
            this.dgv_UploaderEmail.ReadOnly = true;
            // 
            // dgv_UploadTime
            // 
            this.dgv_UploadTime.FillWeight = 82.23349F;
            this.dgv_UploadTime.HeaderText = "上传时间";
            this.dgv_UploadTime.Name = "dgv_UploadTime";
            this.dgv_UploadTime.ReadOnly = true;
            // 
            // tbFilter
            // 
            this.tbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.tbFilter.Location = new System.Drawing.Point(807, 137);
            this.tbFilter.MaxLength = 50;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(165, 23);
            this.tbFilter.TabIndex = 7;
            // 
            // btSelect
            // 
            this.btSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelect.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btSelect.Location = new System.Drawing.Point(772, 166);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(200, 30);
            this.btSelect.TabIndex = 8;
            this.btSelect.Text = "筛选显示 (&F)";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.BtSelect_Click);
            this.btSelect.Enter += new System.EventHandler(this.Bt_Enter);
            this.btSelect.Leave += new System.EventHandler(this.Bt_Leave);
            this.btSelect.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btSelect.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // btAll
            // 
            this.btAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAll.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btAll.Location = new System.Drawing.Point(772, 244);
            this.btAll.Name = "btAll";
            this.btAll.Size = new System.Drawing.Size(200, 30);
            this.btAll.TabIndex = 9;
            this.btAll.Text = "清除筛选 (&R)";
            this.btAll.UseVisualStyleBackColor = true;
            this.btAll.Click += new System.EventHandler(this.BtAll_Click);
            this.btAll.Enter += new System.EventHandler(this.Bt_Enter);
            this.btAll.Leave += new System.EventHandler(this.Bt_Leave);
            this.btAll.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btAll.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // lbFilter
            // 
            this.lbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFilter.AutoSize = true;
            this.lbFilter.Location = new System.Drawing.Point(769, 140);
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(32, 17);
            this.lbFilter.TabIndex = 6;
            this.lbFilter.Text = "筛选";
            // 
            // cbDesp
            // 
            this.cbDesp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDesp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.cbDesp.FormattingEnabled = true;
            this.cbDesp.Location = new System.Drawing.Point(807, 71);
            this.cbDesp.MaxLength = 50;
            this.cbDesp.Name = "cbDesp";
            this.cbDesp.Size = new System.Drawing.Size(165, 25);
            this.cbDesp.TabIndex = 2;
            // 
            // buttonReplaceFile
            // 
            this.buttonReplaceFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReplaceFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReplaceFile.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonReplaceFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.buttonReplaceFile.Location = new System.Drawing.Point(772, 365);
            this.buttonReplaceFile.Name = "buttonReplaceFile";
            this.buttonReplaceFile.Size = new System.Drawing.Size(200, 30);
            this.buttonReplaceFile.TabIndex = 9;
            this.buttonReplaceFile.Text = "替换文件 (&P)";
            this.buttonReplaceFile.UseVisualStyleBackColor = true;
            this.buttonReplaceFile.Click += new System.EventHandler(this.ButtonReplaceFile_Click);
            this.buttonReplaceFile.Enter += new System.EventHandler(this.Bt_Enter);
            this.buttonReplaceFile.Leave += new System.EventHandler(this.Bt_Leave);
            this.buttonReplaceFile.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.buttonReplaceFile.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.buttonEdit.Location = new System.Drawing.Point(772, 293);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(200, 30);
            this.buttonEdit.TabIndex = 9;
            this.buttonEdit.Text = "修改信息 (&E)";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            this.buttonEdit.Enter += new System.EventHandler(this.Bt_Enter);
            this.buttonEdit.Leave += new System.EventHandler(this.Bt_Leave);
            this.buttonEdit.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.buttonEdit.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // buttonDownloadFile
            // 
            this.buttonDownloadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDownloadFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownloadFile.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonDownloadFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.buttonDownloadFile.Location = new System.Drawing.Point(772, 205);
            this.buttonDownloadFile.Name = "buttonDownloadFile";
            this.buttonDownloadFile.Size = new System.Drawing.Size(200, 30);
            this.buttonDownloadFile.TabIndex = 5;
            this.buttonDownloadFile.Text = "下载文件";
            this.buttonDownloadFile.UseVisualStyleBackColor = true;
            this.buttonDownloadFile.Click += new System.EventHandler(this.ButtonDownloadFile_Click);
            this.buttonDownloadFile.Enter += new System.EventHandler(this.Bt_Enter);
            this.buttonDownloadFile.Leave += new System.EventHandler(this.Bt_Leave);
            this.buttonDownloadFile.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.buttonDownloadFile.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // buttonReplace
            // 
            this.buttonReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReplace.Enabled = false;
            this.buttonReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReplace.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonReplace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.buttonReplace.Location = new System.Drawing.Point(927, 329);
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.Size = new System.Drawing.Size(45, 30);
            this.buttonReplace.TabIndex = 9;
            this.buttonReplace.Text = "替换";
            this.buttonReplace.UseVisualStyleBackColor = true;
            this.buttonReplace.Click += new System.EventHandler(this.ButtonReplace_Click);
            this.buttonReplace.Enter += new System.EventHandler(this.Bt_Enter);
            this.buttonReplace.Leave += new System.EventHandler(this.Bt_Leave);
            this.buttonReplace.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.buttonReplace.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // textBoxSource
            // 
            this.textBoxSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSource.Enabled = false;
            this.textBoxSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.textBoxSource.Location = new System.Drawing.Point(772, 333);
            this.textBoxSource.MaxLength = 50;
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.Size = new System.Drawing.Size(63, 23);
            this.textBoxSource.TabIndex = 11;
            // 
            // textBoxTargent
            // 
            this.textBoxTargent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTargent.Enabled = false;
            this.textBoxTargent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.textBoxTargent.Location = new System.Drawing.Point(858, 333);
            this.textBoxTargent.MaxLength = 50;
            this.textBoxTargent.Name = "textBoxTargent";
            this.textBoxTargent.Size = new System.Drawing.Size(63, 23);
            this.textBoxTargent.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(835, 336);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ofdReplace
            // 
            this.ofdReplace.DefaultExt = "dwg";
            this.ofdReplace.Filter = "图形 (*.dwg)|*.dwg|所有文件 (*.*)|*.*";
            this.ofdReplace.Title = "选择上传的文件";
            // 
            // cbTools
            // 
            this.cbTools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTools.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.cbTools.FormattingEnabled = true;
            this.cbTools.Location = new System.Drawing.Point(769, 11);
            this.cbTools.MaxLength = 50;
            this.cbTools.Name = "cbTools";
            this.cbTools.Size = new System.Drawing.Size(203, 25);
            this.cbTools.TabIndex = 2;
            this.cbTools.SelectedIndexChanged += new System.EventHandler(this.cbTools_SelectedIndexChanged);
            // 
            // File_Manager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(984, 441);
            this.Controls.Add(this.textBoxTargent);
            this.Controls.Add(this.textBoxSource);
            this.Controls.Add(this.dgvFile);
            this.Controls.Add(this.tbFilter);
            this.Controls.Add(this.cbDesp);
            this.Controls.Add(this.cbTools);
            this.Controls.Add(this.cbUsage);
            this.Controls.Add(this.lbFilter);
            this.Controls.Add(this.lbDesp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbUsage);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.buttonReplace);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonReplaceFile);
            this.Controls.Add(this.btAll);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.buttonDownloadFile);
            this.Controls.Add(this.btUpload);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 480);
            this.Name = "File_Manager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件上传与管理";
            this.Load += new System.EventHandler(this.File_Manager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.Button btUpload;
        private System.Windows.Forms.Label lbUsage;
        private System.Windows.Forms.ComboBox cbUsage;
        private System.Windows.Forms.Label lbDesp;
        private System.Windows.Forms.Button btDelete;
        internal System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Button btAll;
        private System.Windows.Forms.Label lbFilter;
        private System.Windows.Forms.ComboBox cbDesp;
        private System.Windows.Forms.Button buttonReplaceFile;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_FileUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_FileDesp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_UploaderEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_UploadTime;
        private System.Windows.Forms.Button buttonDownloadFile;
        private System.Windows.Forms.Button buttonReplace;
        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.TextBox textBoxTargent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog ofdReplace;
        private System.Windows.Forms.ComboBox cbTools;
    }
}
