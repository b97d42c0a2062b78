namespace PririTro.Frame.UserControls
{
    partial class ucPrinterSelection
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxStage = new System.Windows.Forms.ComboBox();
            this.checkBoxStru = new System.Windows.Forms.CheckBox();
            this.checkBoxArch = new System.Windows.Forms.CheckBox();
            this.checkBoxElse = new System.Windows.Forms.CheckBox();
            this.checkBoxLeader = new System.Windows.Forms.CheckBox();
            this.checkBoxStage = new System.Windows.Forms.CheckBox();
            this.checkBoxPro = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPro = new System.Windows.Forms.ComboBox();
            this.comboBoxStru = new System.Windows.Forms.ComboBox();
            this.comboBoxArch = new System.Windows.Forms.ComboBox();
            this.comboBoxElse = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxStage
            // 
            this.comboBoxStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStage.FormattingEnabled = true;
            this.comboBoxStage.Location = new System.Drawing.Point(52, 1);
            this.comboBoxStage.Name = "comboBoxStage";
            this.comboBoxStage.Size = new System.Drawing.Size(166, 25);
            this.comboBoxStage.TabIndex = 27;
            // 
            // checkBoxStru
            // 
            this.checkBoxStru.AutoSize = true;
            this.checkBoxStru.Location = new System.Drawing.Point(11, 67);
            this.checkBoxStru.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxStru.Name = "checkBoxStru";
            this.checkBoxStru.Size = new System.Drawing.Size(87, 21);
            this.checkBoxStru.TabIndex = 24;
            this.checkBoxStru.Text = "结构注册章";
            this.checkBoxStru.UseVisualStyleBackColor = true;
            this.checkBoxStru.CheckedChanged += new System.EventHandler(this.ckPlot_CheckedChanged);
            // 
            // checkBoxArch
            // 
            this.checkBoxArch.AutoSize = true;
            this.checkBoxArch.Location = new System.Drawing.Point(224, 36);
            this.checkBoxArch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxArch.Name = "checkBoxArch";
            this.checkBoxArch.Size = new System.Drawing.Size(87, 21);
            this.checkBoxArch.TabIndex = 17;
            this.checkBoxArch.Text = "建筑注册章";
            this.checkBoxArch.UseVisualStyleBackColor = true;
            this.checkBoxArch.CheckedChanged += new System.EventHandler(this.ckPlot_CheckedChanged);
            // 
            // checkBoxElse
            // 
            this.checkBoxElse.AutoSize = true;
            this.checkBoxElse.Location = new System.Drawing.Point(224, 67);
            this.checkBoxElse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxElse.Name = "checkBoxElse";
            this.checkBoxElse.Size = new System.Drawing.Size(63, 21);
            this.checkBoxElse.TabIndex = 18;
            this.checkBoxElse.Text = "其他章";
            this.checkBoxElse.UseVisualStyleBackColor = true;
            this.checkBoxElse.CheckedChanged += new System.EventHandler(this.ckPlot_CheckedChanged);
            // 
            // checkBoxLeader
            // 
            this.checkBoxLeader.AutoSize = true;
            this.checkBoxLeader.Checked = true;
            this.checkBoxLeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLeader.Location = new System.Drawing.Point(288, 4);
            this.checkBoxLeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxLeader.Name = "checkBoxLeader";
            this.checkBoxLeader.Size = new System.Drawing.Size(63, 21);
            this.checkBoxLeader.TabIndex = 19;
            this.checkBoxLeader.Text = "负责人";
            this.checkBoxLeader.UseVisualStyleBackColor = true;
            this.checkBoxLeader.Visible = false;
            // 
            // checkBoxStage
            // 
            this.checkBoxStage.AutoSize = true;
            this.checkBoxStage.Checked = true;
            this.checkBoxStage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStage.Location = new System.Drawing.Point(224, 4);
            this.checkBoxStage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxStage.Name = "checkBoxStage";
            this.checkBoxStage.Size = new System.Drawing.Size(63, 21);
            this.checkBoxStage.TabIndex = 20;
            this.checkBoxStage.Text = "出图章";
            this.checkBoxStage.UseVisualStyleBackColor = true;
            // 
            // checkBoxPro
            // 
            this.checkBoxPro.AutoSize = true;
            this.checkBoxPro.Location = new System.Drawing.Point(11, 36);
            this.checkBoxPro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxPro.Name = "checkBoxPro";
            this.checkBoxPro.Size = new System.Drawing.Size(87, 21);
            this.checkBoxPro.TabIndex = 21;
            this.checkBoxPro.Text = "项目负责人";
            this.checkBoxPro.UseVisualStyleBackColor = true;
            this.checkBoxPro.CheckedChanged += new System.EventHandler(this.ckPlot_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "阶段";
            // 
            // comboBoxPro
            // 
            this.comboBoxPro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPro.Enabled = false;
            this.comboBoxPro.FormattingEnabled = true;
            this.comboBoxPro.Location = new System.Drawing.Point(95, 33);
            this.comboBoxPro.Name = "comboBoxPro";
            this.comboBoxPro.Size = new System.Drawing.Size(123, 25);
            this.comboBoxPro.TabIndex = 28;
            // 
            // comboBoxStru
            // 
            this.comboBoxStru.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStru.Enabled = false;
            this.comboBoxStru.FormattingEnabled = true;
            this.comboBoxStru.Location = new System.Drawing.Point(95, 63);
            this.comboBoxStru.Name = "comboBoxStru";
            this.comboBoxStru.Size = new System.Drawing.Size(123, 25);
            this.comboBoxStru.TabIndex = 29;
            // 
            // comboBoxArch
            // 
            this.comboBoxArch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArch.Enabled = false;
            this.comboBoxArch.FormattingEnabled = true;
            this.comboBoxArch.Location = new System.Drawing.Point(307, 34);
            this.comboBoxArch.Name = "comboBoxArch";
            this.comboBoxArch.Size = new System.Drawing.Size(123, 25);
            this.comboBoxArch.TabIndex = 30;
            // 
            // comboBoxElse
            // 
            this.comboBoxElse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxElse.Enabled = false;
            this.comboBoxElse.FormattingEnabled = true;
            this.comboBoxElse.Location = new System.Drawing.Point(307, 63);
            this.comboBoxElse.Name = "comboBoxElse";
            this.comboBoxElse.Size = new System.Drawing.Size(123, 25);
            this.comboBoxElse.TabIndex = 31;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(356, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 32;
            this.button1.Text = "打印信息...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ucPrinterSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBoxElse);
            this.Controls.Add(this.comboBoxArch);
            this.Controls.Add(this.comboBoxStru);
            this.Controls.Add(this.comboBoxPro);
            this.Controls.Add(this.comboBoxStage);
            this.Controls.Add(this.checkBoxStru);
            this.Controls.Add(this.checkBoxArch);
            this.Controls.Add(this.checkBoxElse);
            this.Controls.Add(this.checkBoxLeader);
            this.Controls.Add(this.checkBoxStage);
            this.Controls.Add(this.checkBoxPro);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucPrinterSelection";
            this.Size = new System.Drawing.Size(440, 93);
            this.Load += new System.EventHandler(this.ucPrinterSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxStru;
        private System.Windows.Forms.CheckBox checkBoxArch;
        private System.Windows.Forms.CheckBox checkBoxElse;
        private System.Windows.Forms.CheckBox checkBoxLeader;
        private System.Windows.Forms.CheckBox checkBoxStage;
        private System.Windows.Forms.CheckBox checkBoxPro;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPro;
        private System.Windows.Forms.ComboBox comboBoxStage;
        private System.Windows.Forms.ComboBox comboBoxStru;
        private System.Windows.Forms.ComboBox comboBoxArch;
        private System.Windows.Forms.ComboBox comboBoxElse;
        private System.Windows.Forms.Button button1;
    }
}
