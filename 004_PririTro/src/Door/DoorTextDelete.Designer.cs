namespace PririTro.Door
{
    partial class DoorTextDelete
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox ckDeleteSingle;
        private System.Windows.Forms.CheckBox ckDeleteDouble;
        private System.Windows.Forms.CheckBox ckDeleteBlock;
        private System.Windows.Forms.CheckBox ckDeleteElse;
        private System.Windows.Forms.GroupBox groupBoxType;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button btCancel;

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
            this.ckDeleteSingle = new System.Windows.Forms.CheckBox();
            this.ckDeleteDouble = new System.Windows.Forms.CheckBox();
            this.ckDeleteBlock = new System.Windows.Forms.CheckBox();
            this.ckDeleteElse = new System.Windows.Forms.CheckBox();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckDeleteSingle
            // 
            this.ckDeleteSingle.AutoSize = true;
            this.ckDeleteSingle.Checked = true;
            this.ckDeleteSingle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDeleteSingle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckDeleteSingle.Location = new System.Drawing.Point(36, 45);
            this.ckDeleteSingle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckDeleteSingle.Name = "ckDeleteSingle";
            this.ckDeleteSingle.Size = new System.Drawing.Size(93, 22);
            this.ckDeleteSingle.TabIndex = 22;
            this.ckDeleteSingle.Text = "单扇人防门";
            this.ckDeleteSingle.UseVisualStyleBackColor = true;
            // 
            // ckDeleteDouble
            // 
            this.ckDeleteDouble.AutoSize = true;
            this.ckDeleteDouble.Checked = true;
            this.ckDeleteDouble.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDeleteDouble.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckDeleteDouble.Location = new System.Drawing.Point(129, 45);
            this.ckDeleteDouble.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckDeleteDouble.Name = "ckDeleteDouble";
            this.ckDeleteDouble.Size = new System.Drawing.Size(93, 22);
            this.ckDeleteDouble.TabIndex = 22;
            this.ckDeleteDouble.Text = "双扇人防门";
            this.ckDeleteDouble.UseVisualStyleBackColor = true;
            // 
            // ckDeleteBlock
            // 
            this.ckDeleteBlock.AutoSize = true;
            this.ckDeleteBlock.Checked = true;
            this.ckDeleteBlock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDeleteBlock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckDeleteBlock.Location = new System.Drawing.Point(222, 45);
            this.ckDeleteBlock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckDeleteBlock.Name = "ckDeleteBlock";
            this.ckDeleteBlock.Size = new System.Drawing.Size(93, 22);
            this.ckDeleteBlock.TabIndex = 22;
            this.ckDeleteBlock.Text = "防爆波活门";
            this.ckDeleteBlock.UseVisualStyleBackColor = true;
            // 
            // ckDeleteElse
            // 
            this.ckDeleteElse.AutoSize = true;
            this.ckDeleteElse.Checked = true;
            this.ckDeleteElse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDeleteElse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckDeleteElse.Location = new System.Drawing.Point(315, 45);
            this.ckDeleteElse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckDeleteElse.Name = "ckDeleteElse";
            this.ckDeleteElse.Size = new System.Drawing.Size(81, 22);
            this.ckDeleteElse.TabIndex = 22;
            this.ckDeleteElse.Text = "其他门窗";
            this.ckDeleteElse.UseVisualStyleBackColor = true;
            // 
            // groupBoxType
            // 
            this.groupBoxType.Location = new System.Drawing.Point(12, 13);
            this.groupBoxType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxType.Size = new System.Drawing.Size(390, 71);
            this.groupBoxType.TabIndex = 23;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "选择类型";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(256, 97);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 24;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(332, 97);
            this.btCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 30);
            this.btCancel.TabIndex = 25;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // DoorTextDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(414, 138);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ckDeleteElse);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.ckDeleteBlock);
            this.Controls.Add(this.ckDeleteDouble);
            this.Controls.Add(this.ckDeleteSingle);
            this.Controls.Add(this.groupBoxType);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DoorTextDelete";
            this.Text = "编号删除";
            this.Load += new System.EventHandler(this.DoorTextDelete_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
