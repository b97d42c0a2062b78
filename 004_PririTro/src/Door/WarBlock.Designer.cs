namespace PririTro.Door
{
    partial class WarBlock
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudWall = new System.Windows.Forms.NumericUpDown();
            this.btDraw = new System.Windows.Forms.Button();
            this.btTable = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWall)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.Text = "封堵方式";
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(75, 10);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(178, 25);
            this.cbType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.Text = "洞口高";
            // 
            // nudHeight
            // 
            this.nudHeight.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudHeight.Location = new System.Drawing.Point(75, 43);
            this.nudHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudHeight.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(178, 23);
            this.nudHeight.TabIndex = 2;
            this.nudHeight.Value = new decimal(new int[] { 2100, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.Text = "墙厚";
            // 
            // nudWall
            // 
            this.nudWall.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudWall.Location = new System.Drawing.Point(75, 74);
            this.nudWall.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudWall.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudWall.Name = "nudWall";
            this.nudWall.Size = new System.Drawing.Size(178, 23);
            this.nudWall.TabIndex = 3;
            this.nudWall.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // btDraw
            // 
            this.btDraw.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btDraw.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btDraw.Location = new System.Drawing.Point(13, 112);
            this.btDraw.Name = "btDraw";
            this.btDraw.Size = new System.Drawing.Size(76, 36);
            this.btDraw.TabIndex = 4;
            this.btDraw.Text = "绘制 (&D)";
            this.btDraw.UseVisualStyleBackColor = true;
            this.btDraw.Click += new System.EventHandler(this.btDraw_Click);
            // 
            // btTable
            // 
            this.btTable.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btTable.Location = new System.Drawing.Point(95, 112);
            this.btTable.Name = "btTable";
            this.btTable.Size = new System.Drawing.Size(76, 36);
            this.btTable.TabIndex = 5;
            this.btTable.Text = "封堵表 (&T)";
            this.btTable.UseVisualStyleBackColor = true;
            this.btTable.Click += new System.EventHandler(this.btTable_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(177, 112);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(76, 36);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // WarBlock
            // 
            this.AcceptButton = this.btDraw;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(266, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudWall);
            this.Controls.Add(this.btDraw);
            this.Controls.Add(this.btTable);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarBlock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "战时封堵";
            this.Load += new System.EventHandler(this.WarBlock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWall)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudWall;
        private System.Windows.Forms.Button btDraw;
        private System.Windows.Forms.Button btTable;
        private System.Windows.Forms.Button btCancel;
    }
}
