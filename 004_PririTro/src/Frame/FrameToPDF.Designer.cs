namespace PririTro.Frame
{
    partial class FrameToPDF
    {
        /// <summary>
        /// Required designer variable.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvFrames = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckAll = new System.Windows.Forms.CheckBox();
            this.labelStyle = new System.Windows.Forms.Label();
            this.cbStyle = new System.Windows.Forms.ComboBox();
            this.ckActualSize = new System.Windows.Forms.CheckBox();
            this.labelFolder = new System.Windows.Forms.Label();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.buttonFolder = new System.Windows.Forms.Button();
            this.ucPrinter = new PririTro.Frame.UserControls.ucPrinterSelection();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrames)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFrames
            // 
            this.dgvFrames.AllowUserToAddRows = false;
            this.dgvFrames.AllowUserToDeleteRows = false;
            this.dgvFrames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFrames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colNo,
            this.colVersion,
            this.colTitle,
            this.colSize,
            this.colScale});
            this.dgvFrames.Location = new System.Drawing.Point(12, 12);
            this.dgvFrames.Name = "dgvFrames";
            this.dgvFrames.RowHeadersVisible = false;
            this.dgvFrames.RowTemplate.Height = 23;
            this.dgvFrames.Size = new System.Drawing.Size(440, 220);
            this.dgvFrames.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "打印";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 40;
            // 
            // colNo
            // 
            this.colNo.HeaderText = "图号";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 80;
            // 
            // colVersion
            // 
            this.colVersion.HeaderText = "版次";
            this.colVersion.Name = "colVersion";
            this.colVersion.ReadOnly = true;
            this.colVersion.Width = 40;
            // 
            // colTitle
            // 
            this.colTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTitle.HeaderText = "图纸名称";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            // 
            // colSize
            // 
            this.colSize.HeaderText = "图幅";
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            this.colSize.Width = 50;
            // 
            // colScale
            // 
            this.colScale.HeaderText = "比例";
            this.colScale.Name = "colScale";
            this.colScale.ReadOnly = true;
            this.colScale.Width = 60;
            // 
            // ckAll
            // 
            this.ckAll.AutoSize = true;
            this.ckAll.Checked = true;
            this.ckAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAll.Location = new System.Drawing.Point(12, 240);
            this.ckAll.Name = "ckAll";
            this.ckAll.Size = new System.Drawing.Size(51, 21);
            this.ckAll.TabIndex = 1;
            this.ckAll.Text = "全选";
            this.ckAll.UseVisualStyleBackColor = true;
            this.ckAll.CheckedChanged += new System.EventHandler(this.ckAll_CheckedChanged);
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new System.Drawing.Point(90, 241);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.Size = new System.Drawing.Size(56, 17);
            this.labelStyle.TabIndex = 2;
            this.labelStyle.Text = "打印样式";
            // 
            // cbStyle
            // 
            this.cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.Location = new System.Drawing.Point(152, 238);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(140, 25);
            this.cbStyle.TabIndex = 3;
            // 
            // ckActualSize
            // 
            this.ckActualSize.AutoSize = true;
            this.ckActualSize.Location = new System.Drawing.Point(310, 240);
            this.ckActualSize.Name = "ckActualSize";
            this.ckActualSize.Size = new System.Drawing.Size(135, 21);
            this.ckActualSize.TabIndex = 4;
            this.ckActualSize.Text = "加长图框按比例打印";
            this.ckActualSize.UseVisualStyleBackColor = true;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(9, 274);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(56, 17);
            this.labelFolder.TabIndex = 5;
            this.labelFolder.Text = "输出位置";
            // 
            // tbFolder
            // 
            this.tbFolder.Location = new System.Drawing.Point(71, 271);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new System.Drawing.Size(345, 23);
            this.tbFolder.TabIndex = 6;
            // 
            // buttonFolder
            // 
            this.buttonFolder.Location = new System.Drawing.Point(422, 270);
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.Size = new System.Drawing.Size(30, 25);
            this.buttonFolder.TabIndex = 7;
            this.buttonFolder.Text = "...";
            this.buttonFolder.UseVisualStyleBackColor = true;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // ucPrinter
            // 
            this.ucPrinter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucPrinter.Location = new System.Drawing.Point(12, 304);
            this.ucPrinter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucPrinter.Name = "ucPrinter";
            this.ucPrinter.Size = new System.Drawing.Size(440, 93);
            this.ucPrinter.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(306, 405);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "打印 (&P)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(382, 405);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FrameToPDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(464, 445);
            this.Controls.Add(this.dgvFrames);
            this.Controls.Add(this.ckAll);
            this.Controls.Add(this.labelStyle);
            this.Controls.Add(this.cbStyle);
            this.Controls.Add(this.ckActualSize);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.tbFolder);
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.ucPrinter);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrameToPDF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图框打印PDF";
            this.Load += new System.EventHandler(this.FrameToPDF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFrames;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colScale;
        private System.Windows.Forms.CheckBox ckAll;
        private System.Windows.Forms.Label labelStyle;
        private System.Windows.Forms.ComboBox cbStyle;
        private System.Windows.Forms.CheckBox ckActualSize;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.Button buttonFolder;
        private PririTro.Frame.UserControls.ucPrinterSelection ucPrinter;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
