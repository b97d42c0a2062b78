namespace DesignMan
{
    partial class PDFStamp_QRCoder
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFStamp_QRCoder));
            this.ckSubFolder = new System.Windows.Forms.CheckBox();
            this.lbSrc = new System.Windows.Forms.Label();
            this.tbDest = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.dgvPdf = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlotStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SignStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StampStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripPdfInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCurrPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPlotStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemStampStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.ckAll = new System.Windows.Forms.CheckBox();
            this.pbSrc = new System.Windows.Forms.PictureBox();
            this.btOpne = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.ToolStripMenuItemTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxDeleteFile = new System.Windows.Forms.CheckBox();
            this.buttonAddressReplace = new System.Windows.Forms.Button();
            this.btAddInfo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdf)).BeginInit();
            this.contextMenuStripPdfInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSrc)).BeginInit();
            this.SuspendLayout();
            // 
            // ckSubFolder
            // 
            this.ckSubFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckSubFolder.AutoSize = true;
            this.ckSubFolder.Location = new System.Drawing.Point(796, 13);
            this.ckSubFolder.Name = "ckSubFolder";
            this.ckSubFolder.Size = new System.Drawing.Size(106, 23);
            this.ckSubFolder.TabIndex = 2;
            this.ckSubFolder.Text = "包含子文件夹";
            this.ckSubFolder.UseVisualStyleBackColor = true;
            // 
            // lbSrc
            // 
            this.lbSrc.AutoSize = true;
            this.lbSrc.Location = new System.Drawing.Point(12, 15);
            this.lbSrc.Name = "lbSrc";
            this.lbSrc.Size = new System.Drawing.Size(74, 19);
            this.lbSrc.TabIndex = 0;
            this.lbSrc.Text = "签章文件夹";
            // 
            // tbDest
            // 
            this.tbDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDest.BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            this.tbDest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDest.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tbDest.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.tbDest.Location = new System.Drawing.Point(97, 14);
            this.tbDest.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbDest.Name = "tbDest";
            this.tbDest.Size = new System.Drawing.Size(667, 20);
            this.tbDest.TabIndex = 1;
            this.tbDest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSrc_KeyDown);
            // 
            // btOK
            // 
            this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOK.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btOK.Location = new System.Drawing.Point(670, 554);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(360, 36);
            this.btOK.TabIndex = 18;
            this.btOK.Text = "二维码签署";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.BtOK_Click);
            this.btOK.Enter += new System.EventHandler(this.Bt_Enter);
            this.btOK.Leave += new System.EventHandler(this.Bt_Leave);
            this.btOK.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btOK.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // dgvPdf
            // 
            this.dgvPdf.AllowUserToAddRows = false;
            this.dgvPdf.AllowUserToDeleteRows = false;
            this.dgvPdf.AllowUserToResizeRows = false;
            this.dgvPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPdf.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPdf.BackgroundColor = System.Drawing.Color.FromArgb(207, 223, 230);
            this.dgvPdf.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPdf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPdf.ColumnHeadersHeight = 30;
            this.dgvPdf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPdf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.FileName,
            this.PlotStatus,
            this.SignStatus,
            this.Subject,
            this.Size,
            this.StampStatus});
            this.dgvPdf.ContextMenuStrip = this.contextMenuStripPdfInfo;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(217, 74, 124);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPdf.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPdf.EnableHeadersVisualStyles = false;
            this.dgvPdf.Location = new System.Drawing.Point(12, 44);
            this.dgvPdf.Name = "dgvPdf";
            this.dgvPdf.ReadOnly = true;
            this.dgvPdf.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.dgvPdf.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPdf.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            this.dgvPdf.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.dgvPdf.RowTemplate.Height = 30;
            this.dgvPdf.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPdf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPdf.Size = new System.Drawing.Size(1018, 504);
            this.dgvPdf.StandardTab = true;
            this.dgvPdf.TabIndex = 23;
            this.dgvPdf.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPdf_CellMouseDoubleClick);
            // 
            // Id
            // 
            this.Id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Id.FillWeight = 50F;
            this.Id.HeaderText = "序号";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FileName.FillWeight = 200F;
            this.FileName.HeaderText = "文件名";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // PlotStatus
            // 
            this.PlotStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PlotStatus.FillWeight = 75F;
            this.PlotStatus.HeaderText = "打印状态";
            this.PlotStatus.Name = "PlotStatus";
            this.PlotStatus.ReadOnly = true;
            // 
            // SignStatus
            // 
            this.SignStatus.FillWeight = 200F;
            this.SignStatus.HeaderText = "签名状态";
            this.SignStatus.Name = "SignStatus";
            this.SignStatus.ReadOnly = true;
            // 
            // Subject
            // 
            this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Subject.FillWeight = 50F;
            this.Subject.HeaderText = "专业";
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            // 
            // Size
            // 
            this.Size.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Size.FillWeight = 50F;
            this.Size.HeaderText = "图幅";
            this.Size.Name = "Size";
            this.Size.ReadOnly = true;
            // 
            // StampStatus
            // 
            this.StampStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StampStatus.FillWeight = 200F;
            this.StampStatus.HeaderText = "签章状态";
            this.StampStatus.Name = "StampStatus";
            this.StampStatus.ReadOnly = true;
            // 
            // contextMenuStripPdfInfo
            // 
            this.contextMenuStripPdfInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCurrPdf,
            this.ToolStripMenuItemPlotStatus,
            this.ToolStripMenuItemStampStatus});
            this.contextMenuStripPdfInfo.Name = "contextMenuStripPdfInfo";
            this.contextMenuStripPdfInfo.Size = new System.Drawing.Size(125, 70);
            // 
            // toolStripMenuItemCurrPdf
            // 
            this.toolStripMenuItemCurrPdf.Name = "toolStripMenuItemCurrPdf";
            this.toolStripMenuItemCurrPdf.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemCurrPdf.Text = "查看文件";
            // 
            // ToolStripMenuItemPlotStatus
            // 
            this.ToolStripMenuItemPlotStatus.Name = "ToolStripMenuItemPlotStatus";
            this.ToolStripMenuItemPlotStatus.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemPlotStatus.Text = "打印信息";
            this.ToolStripMenuItemPlotStatus.Click += new System.EventHandler(this.ToolStripMenuItemEdit_Click);
            // 
            // ToolStripMenuItemStampStatus
            // 
            this.ToolStripMenuItemStampStatus.Name = "ToolStripMenuItemStampStatus";
            this.ToolStripMenuItemStampStatus.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemStampStatus.Text = "签章信息";
            this.ToolStripMenuItemStampStatus.Click += new System.EventHandler(this.ToolStripMenuItemStatus_Click);
            // 
            // ckAll
            // 
            this.ckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckAll.AutoSize = true;
            this.ckAll.Location = new System.Drawing.Point(12, 562);
            this.ckAll.Name = "ckAll";
            this.ckAll.Size = new System.Drawing.Size(106, 23);
            this.ckAll.TabIndex = 25;
            this.ckAll.Text = "选择所有文件";
            this.ckAll.UseVisualStyleBackColor = true;
            this.ckAll.CheckedChanged += new System.EventHandler(this.ckAll_CheckedChanged);
            // 
            // pbSrc
            // 
            this.pbSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSrc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSrc.Image = ((System.Drawing.Image)(resources.GetObject("pbSrc.Image")));
            this.pbSrc.Location = new System.Drawing.Point(770, 14);
            this.pbSrc.Name = "pbSrc";
            this.pbSrc.Size = new System.Drawing.Size(20, 20);
            this.pbSrc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSrc.TabIndex = 22;
            this.pbSrc.TabStop = false;
            this.pbSrc.Click += new System.EventHandler(this.PbSrc_Click);
            // 
            // btOpne
            // 
            this.btOpne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOpne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOpne.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOpne.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btOpne.Location = new System.Drawing.Point(898, 11);
            this.btOpne.Name = "btOpne";
            this.btOpne.Size = new System.Drawing.Size(60, 27);
            this.btOpne.TabIndex = 18;
            this.btOpne.Text = "打开";
            this.btOpne.UseVisualStyleBackColor = true;
            this.btOpne.Click += new System.EventHandler(this.btOpne_Click);
            this.btOpne.Enter += new System.EventHandler(this.Bt_Enter);
            this.btOpne.Leave += new System.EventHandler(this.Bt_Leave);
            this.btOpne.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btOpne.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // btClear
            // 
            this.btClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClear.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClear.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btClear.Location = new System.Drawing.Point(970, 11);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(60, 27);
            this.btClear.TabIndex = 18;
            this.btClear.Text = "清空";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.btClear.Enter += new System.EventHandler(this.Bt_Enter);
            this.btClear.Leave += new System.EventHandler(this.Bt_Leave);
            this.btClear.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btClear.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // ToolStripMenuItemTemp
            // 
            this.ToolStripMenuItemTemp.Name = "ToolStripMenuItemTemp";
            this.ToolStripMenuItemTemp.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemTemp.Text = "临时文件";
            // 
            // checkBoxDeleteFile
            // 
            this.checkBoxDeleteFile.AutoSize = true;
            this.checkBoxDeleteFile.Location = new System.Drawing.Point(558, 562);
            this.checkBoxDeleteFile.Name = "checkBoxDeleteFile";
            this.checkBoxDeleteFile.Size = new System.Drawing.Size(106, 23);
            this.checkBoxDeleteFile.TabIndex = 26;
            this.checkBoxDeleteFile.Text = "删除本地文件";
            this.checkBoxDeleteFile.UseVisualStyleBackColor = true;
            // 
            // buttonAddressReplace
            // 
            this.buttonAddressReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddressReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddressReplace.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddressReplace.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.buttonAddressReplace.Location = new System.Drawing.Point(225, 555);
            this.buttonAddressReplace.Name = "buttonAddressReplace";
            this.buttonAddressReplace.Size = new System.Drawing.Size(100, 36);
            this.buttonAddressReplace.TabIndex = 18;
            this.buttonAddressReplace.Text = "地址替换";
            this.buttonAddressReplace.UseVisualStyleBackColor = true;
            this.buttonAddressReplace.Click += new System.EventHandler(this.buttonAddressReplace_Click);
            this.buttonAddressReplace.Enter += new System.EventHandler(this.Bt_Enter);
            this.buttonAddressReplace.Leave += new System.EventHandler(this.Bt_Leave);
            this.buttonAddressReplace.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.buttonAddressReplace.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // btAddInfo
            // 
            this.btAddInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAddInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAddInfo.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btAddInfo.Location = new System.Drawing.Point(119, 555);
            this.btAddInfo.Name = "btAddInfo";
            this.btAddInfo.Size = new System.Drawing.Size(100, 36);
            this.btAddInfo.TabIndex = 27;
            this.btAddInfo.Text = "补充信息";
            this.btAddInfo.UseVisualStyleBackColor = true;
            this.btAddInfo.Click += new System.EventHandler(this.btAddInfo_Click);
            // 
            // PDFStamp_QRCoder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            this.ClientSize = new System.Drawing.Size(1044, 603);
            this.Controls.Add(this.btAddInfo);
            this.Controls.Add(this.checkBoxDeleteFile);
            this.Controls.Add(this.ckAll);
            this.Controls.Add(this.buttonAddressReplace);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btOpne);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbDest);
            this.Controls.Add(this.pbSrc);
            this.Controls.Add(this.ckSubFolder);
            this.Controls.Add(this.lbSrc);
            this.Controls.Add(this.dgvPdf);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Name = "PDFStamp_QRCoder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "二维码 签章";
            this.Load += new System.EventHandler(this.PDFStamp_QRCoder_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PDFStamp_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdf)).EndInit();
            this.contextMenuStripPdfInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSrc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox ckSubFolder;
        private System.Windows.Forms.Label lbSrc;
        private System.Windows.Forms.PictureBox pbSrc;
        private System.Windows.Forms.TextBox tbDest;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.DataGridView dgvPdf;
        private System.Windows.Forms.CheckBox ckAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPdfInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemStampStatus;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPlotStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCurrPdf;
        private System.Windows.Forms.Button btOpne;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlotStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn SignStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
        private System.Windows.Forms.DataGridViewTextBoxColumn Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn StampStatus;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTemp;
        private System.Windows.Forms.CheckBox checkBoxDeleteFile;
        private System.Windows.Forms.Button buttonAddressReplace;
        private System.Windows.Forms.Button btAddInfo;
    }
}
