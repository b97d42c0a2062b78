namespace PririTro.Frame
{
    partial class AddCatalog
    {
        /// <summary>
        ///Required designer variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            buttonFile = new System.Windows.Forms.Button();
            lvFiles = new System.Windows.Forms.ListView();
            columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            columnHeaderPath = new System.Windows.Forms.ColumnHeader();
            ckSelf = new System.Windows.Forms.CheckBox();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            buttonDelete = new System.Windows.Forms.Button();
            ckLayout = new System.Windows.Forms.CheckBox();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            buttonFolder = new System.Windows.Forms.Button();
            labelVersion = new System.Windows.Forms.Label();
            labelDate = new System.Windows.Forms.Label();
            tbVersion = new System.Windows.Forms.TextBox();
            dtpDate = new System.Windows.Forms.DateTimePicker();
            labelFrame = new System.Windows.Forms.Label();
            labelNote = new System.Windows.Forms.Label();
            labelEquip = new System.Windows.Forms.Label();
            gbInfo = new System.Windows.Forms.GroupBox();
            labelMulu = new System.Windows.Forms.Label();
            gbVersionDate = new System.Windows.Forms.GroupBox();
            labelSubject = new System.Windows.Forms.Label();
            labelStage = new System.Windows.Forms.Label();
            cbSubject = new System.Windows.Forms.ComboBox();
            cbStage = new System.Windows.Forms.ComboBox();
            buttonCheck = new System.Windows.Forms.Button();
            statusStrip = new System.Windows.Forms.StatusStrip();
            tssLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ckFolder = new System.Windows.Forms.CheckBox();
            gbInfo.SuspendLayout();
            gbVersionDate.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonCancel.Location = new System.Drawing.Point(302, 400);
            buttonCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(70, 30);
            buttonCancel.TabIndex = 11;
            buttonCancel.Text = "取消 (&C)";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Enabled = false;
            buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonOK.Location = new System.Drawing.Point(226, 400);
            buttonOK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(70, 30);
            buttonOK.TabIndex = 10;
            buttonOK.Text = "确定 (&O)";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonFile
            // 
            buttonFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonFile.Location = new System.Drawing.Point(226, 239);
            buttonFile.Name = "buttonFile";
            buttonFile.Size = new System.Drawing.Size(70, 30);
            buttonFile.TabIndex = 5;
            buttonFile.Text = "添加文件";
            buttonFile.UseVisualStyleBackColor = true;
            buttonFile.Click += ButtonFile_Click;
            // 
            // lvFiles
            // 
            lvFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeaderFileName, columnHeaderPath });
            lvFiles.FullRowSelect = true;
            lvFiles.HideSelection = false;
            lvFiles.Location = new System.Drawing.Point(12, 40);
            lvFiles.Name = "lvFiles";
            lvFiles.Size = new System.Drawing.Size(360, 193);
            lvFiles.TabIndex = 3;
            lvFiles.UseCompatibleStateImageBehavior = false;
            lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderFileName
            // 
            columnHeaderFileName.Text = "文件名";
            columnHeaderFileName.Width = 121;
            // 
            // columnHeaderPath
            // 
            columnHeaderPath.Text = "路径";
            columnHeaderPath.Width = 234;
            // 
            // ckSelf
            // 
            ckSelf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckSelf.AutoSize = true;
            ckSelf.Checked = true;
            ckSelf.CheckState = System.Windows.Forms.CheckState.Checked;
            ckSelf.FlatStyle = System.Windows.Forms.FlatStyle.System;
            ckSelf.Location = new System.Drawing.Point(204, 12);
            ckSelf.Name = "ckSelf";
            ckSelf.Size = new System.Drawing.Size(81, 22);
            ckSelf.TabIndex = 1;
            ckSelf.Text = "包含本图";
            ckSelf.UseVisualStyleBackColor = true;
            ckSelf.CheckedChanged += CkSelf_CheckedChanged;
            // 
            // openFileDialog
            // 
            openFileDialog.Filter = "AutoCAD图形 (*.dwg)|*.dwg";
            openFileDialog.Multiselect = true;
            // 
            // buttonDelete
            // 
            buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonDelete.Location = new System.Drawing.Point(302, 239);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(70, 30);
            buttonDelete.TabIndex = 6;
            buttonDelete.Text = "移除";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += ButtonDelete_Click;
            // 
            // ckLayout
            // 
            ckLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckLayout.AutoSize = true;
            ckLayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            ckLayout.Location = new System.Drawing.Point(291, 12);
            ckLayout.Name = "ckLayout";
            ckLayout.Size = new System.Drawing.Size(81, 22);
            ckLayout.TabIndex = 2;
            ckLayout.Text = "包含布局";
            ckLayout.UseVisualStyleBackColor = true;
            ckLayout.CheckedChanged += ckLayout_CheckedChanged;
            // 
            // folderBrowserDialog
            // 
            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // buttonFolder
            // 
            buttonFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonFolder.Location = new System.Drawing.Point(150, 239);
            buttonFolder.Name = "buttonFolder";
            buttonFolder.Size = new System.Drawing.Size(70, 30);
            buttonFolder.TabIndex = 4;
            buttonFolder.Text = "添加文件夹";
            buttonFolder.UseVisualStyleBackColor = true;
            buttonFolder.Click += ButtonFolder_Click;
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelVersion.Location = new System.Drawing.Point(6, 73);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(32, 17);
            labelVersion.TabIndex = 4;
            labelVersion.Text = "版次";
            labelVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDate
            // 
            labelDate.AutoSize = true;
            labelDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelDate.Location = new System.Drawing.Point(90, 73);
            labelDate.Name = "labelDate";
            labelDate.Size = new System.Drawing.Size(32, 17);
            labelDate.TabIndex = 6;
            labelDate.Text = "日期";
            labelDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbVersion
            // 
            tbVersion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tbVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            tbVersion.Location = new System.Drawing.Point(44, 70);
            tbVersion.MaxLength = 1;
            tbVersion.Name = "tbVersion";
            tbVersion.Size = new System.Drawing.Size(40, 23);
            tbVersion.TabIndex = 5;
            tbVersion.Text = "A";
            tbVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tbVersion.KeyPress += tbVersion_KeyPress;
            // 
            // dtpDate
            // 
            dtpDate.AllowDrop = true;
            dtpDate.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dtpDate.CustomFormat = "yyyy.MM.dd";
            dtpDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpDate.Location = new System.Drawing.Point(128, 70);
            dtpDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dtpDate.MaxDate = new System.DateTime(2047, 12, 31, 0, 0, 0, 0);
            dtpDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(100, 23);
            dtpDate.TabIndex = 7;
            // 
            // labelFrame
            // 
            labelFrame.AutoSize = true;
            labelFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelFrame.Location = new System.Drawing.Point(9, 23);
            labelFrame.Name = "labelFrame";
            labelFrame.Size = new System.Drawing.Size(55, 17);
            labelFrame.TabIndex = 0;
            labelFrame.Text = "图框： 0";
            // 
            // labelNote
            // 
            labelNote.AutoSize = true;
            labelNote.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelNote.Location = new System.Drawing.Point(9, 89);
            labelNote.Name = "labelNote";
            labelNote.Size = new System.Drawing.Size(67, 17);
            labelNote.TabIndex = 3;
            labelNote.Text = "通知单： 0";
            // 
            // labelEquip
            // 
            labelEquip.AutoSize = true;
            labelEquip.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelEquip.Location = new System.Drawing.Point(9, 67);
            labelEquip.Name = "labelEquip";
            labelEquip.Size = new System.Drawing.Size(67, 17);
            labelEquip.TabIndex = 2;
            labelEquip.Text = "材料表： 0";
            // 
            // gbInfo
            // 
            gbInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbInfo.Controls.Add(labelEquip);
            gbInfo.Controls.Add(labelMulu);
            gbInfo.Controls.Add(labelNote);
            gbInfo.Controls.Add(labelFrame);
            gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbInfo.Location = new System.Drawing.Point(12, 281);
            gbInfo.Name = "gbInfo";
            gbInfo.Size = new System.Drawing.Size(116, 110);
            gbInfo.TabIndex = 7;
            gbInfo.TabStop = false;
            gbInfo.Text = "统计（总数）";
            // 
            // labelMulu
            // 
            labelMulu.AutoSize = true;
            labelMulu.Enabled = false;
            labelMulu.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelMulu.Location = new System.Drawing.Point(9, 45);
            labelMulu.Name = "labelMulu";
            labelMulu.Size = new System.Drawing.Size(79, 17);
            labelMulu.TabIndex = 1;
            labelMulu.Text = "送审目录： 0";
            // 
            // gbVersionDate
            // 
            gbVersionDate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbVersionDate.Controls.Add(labelSubject);
            gbVersionDate.Controls.Add(labelStage);
            gbVersionDate.Controls.Add(labelVersion);
            gbVersionDate.Controls.Add(labelDate);
            gbVersionDate.Controls.Add(cbSubject);
            gbVersionDate.Controls.Add(tbVersion);
            gbVersionDate.Controls.Add(dtpDate);
            gbVersionDate.Controls.Add(cbStage);
            gbVersionDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            gbVersionDate.Location = new System.Drawing.Point(138, 281);
            gbVersionDate.Name = "gbVersionDate";
            gbVersionDate.Size = new System.Drawing.Size(234, 110);
            gbVersionDate.TabIndex = 8;
            gbVersionDate.TabStop = false;
            gbVersionDate.Text = "目录信息";
            // 
            // labelSubject
            // 
            labelSubject.AutoSize = true;
            labelSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelSubject.Location = new System.Drawing.Point(6, 29);
            labelSubject.Name = "labelSubject";
            labelSubject.Size = new System.Drawing.Size(32, 17);
            labelSubject.TabIndex = 0;
            labelSubject.Text = "专业";
            labelSubject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelStage
            // 
            labelStage.AutoSize = true;
            labelStage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            labelStage.Location = new System.Drawing.Point(120, 29);
            labelStage.Name = "labelStage";
            labelStage.Size = new System.Drawing.Size(32, 17);
            labelStage.TabIndex = 2;
            labelStage.Text = "阶段";
            labelStage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbSubject
            // 
            cbSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbSubject.FormattingEnabled = true;
            cbSubject.Location = new System.Drawing.Point(44, 26);
            cbSubject.Name = "cbSubject";
            cbSubject.Size = new System.Drawing.Size(70, 25);
            cbSubject.TabIndex = 1;
            cbSubject.SelectedIndexChanged += cbSubject_SelectedIndexChanged;
            // 
            // cbStage
            // 
            cbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbStage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbStage.FormattingEnabled = true;
            cbStage.Location = new System.Drawing.Point(158, 26);
            cbStage.Name = "cbStage";
            cbStage.Size = new System.Drawing.Size(70, 25);
            cbStage.TabIndex = 3;
            cbStage.SelectedIndexChanged += cbStage_SelectedIndexChanged;
            // 
            // buttonCheck
            // 
            buttonCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCheck.Enabled = false;
            buttonCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonCheck.Location = new System.Drawing.Point(150, 400);
            buttonCheck.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            buttonCheck.Name = "buttonCheck";
            buttonCheck.Size = new System.Drawing.Size(70, 30);
            buttonCheck.TabIndex = 9;
            buttonCheck.Text = "检查 (&K)";
            buttonCheck.UseVisualStyleBackColor = true;
            buttonCheck.Click += buttonCheck_Click;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tssLabel });
            statusStrip.Location = new System.Drawing.Point(0, 439);
            statusStrip.Name = "statusStrip";
            statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            statusStrip.Size = new System.Drawing.Size(384, 22);
            statusStrip.SizingGrip = false;
            statusStrip.TabIndex = 12;
            statusStrip.Text = "statusStrip";
            // 
            // tssLabel
            // 
            tssLabel.Name = "tssLabel";
            tssLabel.Size = new System.Drawing.Size(44, 17);
            tssLabel.Text = "提示：";
            // 
            // ckFolder
            // 
            ckFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckFolder.AutoSize = true;
            ckFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            ckFolder.Location = new System.Drawing.Point(93, 12);
            ckFolder.Name = "ckFolder";
            ckFolder.Size = new System.Drawing.Size(105, 22);
            ckFolder.TabIndex = 0;
            ckFolder.Text = "包含本文件夹";
            ckFolder.UseVisualStyleBackColor = true;
            ckFolder.CheckedChanged += CkFolder_CheckedChanged;
            // 
            // AddCatalog
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(384, 461);
            Controls.Add(ckFolder);
            Controls.Add(buttonCheck);
            Controls.Add(gbVersionDate);
            Controls.Add(gbInfo);
            Controls.Add(buttonFolder);
            Controls.Add(ckSelf);
            Controls.Add(ckLayout);
            Controls.Add(lvFiles);
            Controls.Add(buttonDelete);
            Controls.Add(buttonFile);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(statusStrip);
            Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddCatalog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "添加 图纸目录";
            Load += AddCatalog_Load;
            gbInfo.ResumeLayout(false);
            gbInfo.PerformLayout();
            gbVersionDate.ResumeLayout(false);
            gbVersionDate.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonFolder;
        private System.Windows.Forms.Button buttonFile;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ColumnHeader columnHeaderPath;
        private System.Windows.Forms.CheckBox ckSelf;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.CheckBox ckLayout;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label labelFrame;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.Label labelEquip;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.GroupBox gbVersionDate;
        private System.Windows.Forms.Button buttonCheck;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelStage;
        private System.Windows.Forms.ComboBox cbSubject;
        private System.Windows.Forms.ComboBox cbStage;
        private System.Windows.Forms.CheckBox ckFolder;
        private System.Windows.Forms.Label labelMulu;
    }
}
