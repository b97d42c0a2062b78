namespace PririTro.Koubu
{
    partial class Split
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonFile = new System.Windows.Forms.Button();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btSplitGateway = new System.Windows.Forms.Button();
            this.lbTypeCount = new System.Windows.Forms.Label();
            this.lbBlockCount = new System.Windows.Forms.Label();
            this.btSplitShigongtu = new System.Windows.Forms.Button();
            this.btSplitBoxlayout = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(300, 250);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonFile
            // 
            this.buttonFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFile.Location = new System.Drawing.Point(12, 211);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(70, 30);
            this.buttonFile.TabIndex = 5;
            this.buttonFile.Text = "添加文件";
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFileName,
            this.columnHeaderPath});
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(10, 12);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(360, 193);
            this.lvFiles.TabIndex = 3;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "文件名";
            this.columnHeaderFileName.Width = 121;
            // 
            // columnHeaderPath
            // 
            this.columnHeaderPath.Text = "路径";
            this.columnHeaderPath.Width = 234;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "AutoCAD图形 (*.dwg)|*.dwg";
            this.openFileDialog.Multiselect = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDelete.Location = new System.Drawing.Point(88, 211);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(70, 30);
            this.buttonDelete.TabIndex = 6;
            this.buttonDelete.Text = "移除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // btSplitGateway
            // 
            this.btSplitGateway.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSplitGateway.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSplitGateway.Location = new System.Drawing.Point(88, 250);
            this.btSplitGateway.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btSplitGateway.Name = "btSplitGateway";
            this.btSplitGateway.Size = new System.Drawing.Size(70, 30);
            this.btSplitGateway.TabIndex = 10;
            this.btSplitGateway.Text = "拆方案";
            this.btSplitGateway.UseVisualStyleBackColor = true;
            this.btSplitGateway.Click += new System.EventHandler(this.btSplitTuku_Click);
            // 
            // lbTypeCount
            // 
            this.lbTypeCount.AutoSize = true;
            this.lbTypeCount.Location = new System.Drawing.Point(13, 240);
            this.lbTypeCount.Name = "lbTypeCount";
            this.lbTypeCount.Size = new System.Drawing.Size(0, 17);
            this.lbTypeCount.TabIndex = 12;
            // 
            // lbBlockCount
            // 
            this.lbBlockCount.AutoSize = true;
            this.lbBlockCount.Location = new System.Drawing.Point(13, 257);
            this.lbBlockCount.Name = "lbBlockCount";
            this.lbBlockCount.Size = new System.Drawing.Size(0, 17);
            this.lbBlockCount.TabIndex = 12;
            // 
            // btSplitShigongtu
            // 
            this.btSplitShigongtu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSplitShigongtu.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSplitShigongtu.Location = new System.Drawing.Point(164, 250);
            this.btSplitShigongtu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btSplitShigongtu.Name = "btSplitShigongtu";
            this.btSplitShigongtu.Size = new System.Drawing.Size(70, 30);
            this.btSplitShigongtu.TabIndex = 10;
            this.btSplitShigongtu.Text = "拆施工图";
            this.btSplitShigongtu.UseVisualStyleBackColor = true;
            this.btSplitShigongtu.Click += new System.EventHandler(this.btSplitTuku_Click);
            // 
            // btSplitBoxlayout
            // 
            this.btSplitBoxlayout.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSplitBoxlayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSplitBoxlayout.Location = new System.Drawing.Point(12, 250);
            this.btSplitBoxlayout.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btSplitBoxlayout.Name = "btSplitBoxlayout";
            this.btSplitBoxlayout.Size = new System.Drawing.Size(70, 30);
            this.btSplitBoxlayout.TabIndex = 10;
            this.btSplitBoxlayout.Text = "拆快排";
            this.btSplitBoxlayout.UseVisualStyleBackColor = true;
            this.btSplitBoxlayout.Click += new System.EventHandler(this.btSplitTuku_Click);
            // 
            // Split
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 311);
            this.Controls.Add(this.lbBlockCount);
            this.Controls.Add(this.lbTypeCount);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonFile);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btSplitShigongtu);
            this.Controls.Add(this.btSplitBoxlayout);
            this.Controls.Add(this.btSplitGateway);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Split";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 图库列表";
            this.Load += new System.EventHandler(this.AddCatalog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonFile;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btSplitGateway;
        private System.Windows.Forms.Label lbTypeCount;
        private System.Windows.Forms.Label lbBlockCount;
        private System.Windows.Forms.Button btSplitShigongtu;
        private System.Windows.Forms.Button btSplitBoxlayout;
    }
}
