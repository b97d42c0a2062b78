namespace PririTro.Taoguan
{
    partial class RCReview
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btCorrect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btClear = new System.Windows.Forms.Button();
            this.btError = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btSet = new System.Windows.Forms.Button();
            this.btByLayer = new System.Windows.Forms.Button();
            this.btColor = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudColour = new System.Windows.Forms.NumericUpDown();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btFind = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudColour)).BeginInit();
            this.SuspendLayout();
            // 
            // btCorrect
            // 
            this.btCorrect.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btCorrect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCorrect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCorrect.Location = new System.Drawing.Point(8, 22);
            this.btCorrect.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btCorrect.Name = "btCorrect";
            this.btCorrect.Size = new System.Drawing.Size(67, 30);
            this.btCorrect.TabIndex = 0;
            this.btCorrect.Text = "正确";
            this.btCorrect.UseVisualStyleBackColor = true;
            this.btCorrect.Click += new System.EventHandler(this.btCorrect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btClear);
            this.groupBox1.Controls.Add(this.btError);
            this.groupBox1.Controls.Add(this.btCorrect);
            this.groupBox1.Location = new System.Drawing.Point(24, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(349, 61);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标记";
            // 
            // btClear
            // 
            this.btClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClear.Location = new System.Drawing.Point(274, 22);
            this.btClear.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(67, 30);
            this.btClear.TabIndex = 2;
            this.btClear.Text = "清除";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btError
            // 
            this.btError.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btError.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btError.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btError.Location = new System.Drawing.Point(141, 22);
            this.btError.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btError.Name = "btError";
            this.btError.Size = new System.Drawing.Size(67, 30);
            this.btError.TabIndex = 1;
            this.btError.Text = "错误";
            this.btError.UseVisualStyleBackColor = true;
            this.btError.Click += new System.EventHandler(this.btError_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btSet);
            this.groupBox2.Controls.Add(this.btByLayer);
            this.groupBox2.Controls.Add(this.btColor);
            this.groupBox2.Location = new System.Drawing.Point(24, 92);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(349, 61);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查看";
            // 
            // btSet
            // 
            this.btSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSet.Location = new System.Drawing.Point(274, 21);
            this.btSet.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btSet.Name = "btSet";
            this.btSet.Size = new System.Drawing.Size(67, 30);
            this.btSet.TabIndex = 2;
            this.btSet.Text = "检查";
            this.btSet.UseVisualStyleBackColor = true;
            this.btSet.Click += new System.EventHandler(this.btSet_Click);
            // 
            // btByLayer
            // 
            this.btByLayer.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btByLayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btByLayer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btByLayer.Location = new System.Drawing.Point(141, 21);
            this.btByLayer.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btByLayer.Name = "btByLayer";
            this.btByLayer.Size = new System.Drawing.Size(67, 30);
            this.btByLayer.TabIndex = 1;
            this.btByLayer.Text = "复原";
            this.btByLayer.UseVisualStyleBackColor = true;
            this.btByLayer.Click += new System.EventHandler(this.btByLayer_Click);
            // 
            // btColor
            // 
            this.btColor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btColor.Location = new System.Drawing.Point(8, 21);
            this.btColor.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btColor.Name = "btColor";
            this.btColor.Size = new System.Drawing.Size(67, 30);
            this.btColor.TabIndex = 0;
            this.btColor.Text = "显色";
            this.btColor.UseVisualStyleBackColor = true;
            this.btColor.Click += new System.EventHandler(this.btColor_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbNo);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.nudColour);
            this.groupBox3.Controls.Add(this.tbFind);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.btFind);
            this.groupBox3.Location = new System.Drawing.Point(24, 177);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(349, 61);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "查找";
            // 
            // lbNo
            // 
            this.lbNo.AutoSize = true;
            this.lbNo.Location = new System.Drawing.Point(205, 27);
            this.lbNo.Name = "lbNo";
            this.lbNo.Size = new System.Drawing.Size(0, 17);
            this.lbNo.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 18;
            this.label2.Text = "颜色";
            // 
            // nudColour
            // 
            this.nudColour.Location = new System.Drawing.Point(294, 24);
            this.nudColour.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudColour.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudColour.Name = "nudColour";
            this.nudColour.Size = new System.Drawing.Size(48, 23);
            this.nudColour.TabIndex = 2;
            this.nudColour.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // tbFind
            // 
            this.tbFind.Location = new System.Drawing.Point(43, 24);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(86, 23);
            this.tbFind.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 15;
            this.label1.Text = "内容";
            // 
            // btFind
            // 
            this.btFind.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btFind.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btFind.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFind.Location = new System.Drawing.Point(134, 20);
            this.btFind.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btFind.Name = "btFind";
            this.btFind.Size = new System.Drawing.Size(67, 30);
            this.btFind.TabIndex = 1;
            this.btFind.Text = "查找";
            this.btFind.UseVisualStyleBackColor = true;
            this.btFind.Click += new System.EventHandler(this.btFind_Click);
            // 
            // RCReview
            // 
            this.AcceptButton = this.btCorrect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(391, 251);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RCReview";
            this.Text = "套管校验";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudColour)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btCorrect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btError;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btSet;
        private System.Windows.Forms.Button btByLayer;
        private System.Windows.Forms.Button btColor;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudColour;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btFind;
    }
}
