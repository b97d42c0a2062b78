namespace PririTro.Library.V3
{
    partial class TaskDetail4Pi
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucTaskInfo4Pi1 = new PririTro.Library.V3.ucTaskInfo4Pi();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSaveParams = new System.Windows.Forms.Button();
            this.btnAddUnit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucTaskInfo4Pi1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1156, 724);
            this.panel1.TabIndex = 0;
            // 
            // ucTaskInfo4Pi1
            // 
            this.ucTaskInfo4Pi1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTaskInfo4Pi1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucTaskInfo4Pi1.Location = new System.Drawing.Point(0, 0);
            this.ucTaskInfo4Pi1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucTaskInfo4Pi1.Name = "ucTaskInfo4Pi1";
            this.ucTaskInfo4Pi1.Size = new System.Drawing.Size(1156, 724);
            this.ucTaskInfo4Pi1.TabIndex = 0;
            this.ucTaskInfo4Pi1.Load += new System.EventHandler(this.ucTaskInfo4Pi1_Load);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSaveParams);
            this.panel2.Controls.Add(this.btnAddUnit);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 724);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1156, 43);
            this.panel2.TabIndex = 1;
            // 
            // btnSaveParams
            // 
            this.btnSaveParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveParams.Location = new System.Drawing.Point(846, 11);
            this.btnSaveParams.Name = "btnSaveParams";
            this.btnSaveParams.Size = new System.Drawing.Size(160, 25);
            this.btnSaveParams.TabIndex = 2;
            this.btnSaveParams.Text = "保存参数(&S)";
            this.btnSaveParams.UseVisualStyleBackColor = true;
            this.btnSaveParams.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAddUnit
            // 
            this.btnAddUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddUnit.Location = new System.Drawing.Point(702, 10);
            this.btnAddUnit.Name = "btnAddUnit";
            this.btnAddUnit.Size = new System.Drawing.Size(124, 25);
            this.btnAddUnit.TabIndex = 1;
            this.btnAddUnit.Text = "添加单元参数(&U)";
            this.btnAddUnit.UseVisualStyleBackColor = true;
            this.btnAddUnit.Click += new System.EventHandler(this.btnAddUnit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(1020, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(124, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "确定(&O)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // TaskDetail4Pi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1156, 767);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TaskDetail4Pi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提资任务详情";
            this.Load += new System.EventHandler(this.TaskDetail_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private ucTaskInfo4Pi ucTaskInfo4Pi1;
        private System.Windows.Forms.Button btnAddUnit;
        private System.Windows.Forms.Button btnSaveParams;
    }
}
