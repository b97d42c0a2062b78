namespace PririTro
{
    partial class FindAssignment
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbFind = new System.Windows.Forms.Label();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgv_Pid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btOK = new System.Windows.Forms.Button();
            this.lbShow = new System.Windows.Forms.Label();
            this.pbClear = new System.Windows.Forms.PictureBox();
            this.btFind = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClear)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFind
            // 
            this.lbFind.AutoSize = true;
            this.lbFind.Location = new System.Drawing.Point(12, 15);
            this.lbFind.Name = "lbFind";
            this.lbFind.Size = new System.Drawing.Size(56, 17);
            this.lbFind.TabIndex = 0;
            this.lbFind.Text = "任务书";
            // 
            // tbFind
            // 
            this.tbFind.Location = new System.Drawing.Point(74, 12);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(200, 23);
            this.tbFind.TabIndex = 1;
            this.tbFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbFind_KeyDown);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_Pid,
            this.dgv_Title});
            this.dgv.Location = new System.Drawing.Point(12, 41);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(560, 272);
            this.dgv.TabIndex = 2;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_CellDoubleClick);
            // 
            // dgv_Pid
            // 
            this.dgv_Pid.HeaderText = "任务书编号";
            this.dgv_Pid.Name = "dgv_Pid";
            this.dgv_Pid.ReadOnly = true;
            // 
            // dgv_Title
            // 
            this.dgv_Title.FillWeight = 200F;
            this.dgv_Title.HeaderText = "任务书名称";
            this.dgv_Title.Name = "dgv_Title";
            this.dgv_Title.ReadOnly = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(502, 319);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(70, 30);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "确定 (&O)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // lbShow
            // 
            this.lbShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbShow.AutoSize = true;
            this.lbShow.ForeColor = System.Drawing.Color.Blue;
            this.lbShow.Location = new System.Drawing.Point(12, 326);
            this.lbShow.Name = "lbShow";
            this.lbShow.Size = new System.Drawing.Size(92, 17);
            this.lbShow.TabIndex = 3;
            this.lbShow.Text = "当前显示的任务书";
            // 
            // pbClear
            // 
            this.pbClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClear.Image = global::PririTro.Properties.Resources.search;
            this.pbClear.Location = new System.Drawing.Point(280, 12);
            this.pbClear.Name = "pbClear";
            this.pbClear.Size = new System.Drawing.Size(23, 23);
            this.pbClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbClear.TabIndex = 6;
            this.pbClear.TabStop = false;
            this.pbClear.Click += new System.EventHandler(this.FindAssignment_Load);
            // 
            // btFind
            // 
            this.btFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btFind.Location = new System.Drawing.Point(426, 319);
            this.btFind.Name = "btFind";
            this.btFind.Size = new System.Drawing.Size(70, 30);
            this.btFind.TabIndex = 4;
            this.btFind.Text = "查找 (&F)";
            this.btFind.UseVisualStyleBackColor = true;
            this.btFind.Click += new System.EventHandler(this.BtFind_Click);
            // 
            // FindProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.pbClear);
            this.Controls.Add(this.btFind);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.tbFind);
            this.Controls.Add(this.lbFind);
            this.Controls.Add(this.lbShow);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FindAssignment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查找任务书";
            this.Load += new System.EventHandler(this.FindAssignment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbFind;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbShow;
        internal System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.PictureBox pbClear;
        private System.Windows.Forms.Button btFind;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Pid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_Title;
    }
}
