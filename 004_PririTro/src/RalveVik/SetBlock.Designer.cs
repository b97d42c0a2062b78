using System.Drawing;
using System.Windows.Forms;

namespace PririTro.RalveVik
{
    partial class SetBlock
    {
        private System.ComponentModel.IContainer components;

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
            btCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            pictureBoxSourceSelect = new System.Windows.Forms.PictureBox();
            groupBoxSource = new System.Windows.Forms.GroupBox();
            richTextBoxSource = new System.Windows.Forms.RichTextBox();
            label3 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            richTextBoxTarget = new System.Windows.Forms.RichTextBox();
            pictureBoxTargetSelect = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            checkBoxDeleteSource = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSourceSelect).BeginInit();
            groupBoxSource.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTargetSelect).BeginInit();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btCancel.FlatStyle = FlatStyle.System;
            btCancel.Location = new System.Drawing.Point(222, 210);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(80, 30);
            btCancel.TabIndex = 78;
            btCancel.Text = "取消 (&C)";
            btCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.FlatStyle = FlatStyle.System;
            buttonOK.Location = new System.Drawing.Point(136, 210);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(80, 30);
            buttonOK.TabIndex = 77;
            buttonOK.Text = "确定 (&O)";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // pictureBoxSourceSelect
            // 
            pictureBoxSourceSelect.Image = global::PririTro.Properties.Resources.Select;
            pictureBoxSourceSelect.Location = new System.Drawing.Point(62, 36);
            pictureBoxSourceSelect.Name = "pictureBoxSourceSelect";
            pictureBoxSourceSelect.Size = new System.Drawing.Size(25, 25);
            pictureBoxSourceSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxSourceSelect.TabIndex = 79;
            pictureBoxSourceSelect.TabStop = false;
            pictureBoxSourceSelect.Click += new System.EventHandler(this.pictureBoxSourceSelect_Click);
            // 
            // groupBoxSource
            // 
            groupBoxSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBoxSource.Controls.Add(this.richTextBoxSource);
            groupBoxSource.Controls.Add(pictureBoxSourceSelect);
            groupBoxSource.Controls.Add(this.label3);
            groupBoxSource.Location = new System.Drawing.Point(12, 12);
            groupBoxSource.Name = "groupBoxSource";
            groupBoxSource.Size = new System.Drawing.Size(292, 91);
            groupBoxSource.TabIndex = 81;
            groupBoxSource.TabStop = false;
            groupBoxSource.Text = "源对象";
            // 
            // richTextBoxSource
            // 
            richTextBoxSource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richTextBoxSource.Location = new System.Drawing.Point(96, 12);
            richTextBoxSource.Name = "richTextBoxSource";
            richTextBoxSource.Size = new System.Drawing.Size(190, 73);
            richTextBoxSource.TabIndex = 84;
            richTextBoxSource.Text = "";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.FlatStyle = FlatStyle.System;
            label3.Location = new System.Drawing.Point(12, 40);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(44, 17);
            label3.TabIndex = 83;
            label3.Text = "源对象";
            label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.FlatStyle = FlatStyle.System;
            label9.Location = new System.Drawing.Point(98, 320);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(32, 17);
            label9.TabIndex = 76;
            label9.Text = "数量";
            label9.TextAlign = ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(this.richTextBoxTarget);
            groupBox1.Controls.Add(pictureBoxTargetSelect);
            groupBox1.Controls.Add(this.label1);
            groupBox1.Location = new System.Drawing.Point(12, 113);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(292, 91);
            groupBox1.TabIndex = 81;
            groupBox1.TabStop = false;
            groupBox1.Text = "新对象";
            // 
            // richTextBoxTarget
            // 
            richTextBoxTarget.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richTextBoxTarget.Location = new System.Drawing.Point(96, 12);
            richTextBoxTarget.Name = "richTextBoxTarget";
            richTextBoxTarget.Size = new System.Drawing.Size(190, 73);
            richTextBoxTarget.TabIndex = 84;
            richTextBoxTarget.Text = "";
            // 
            // pictureBoxTargetSelect
            // 
            pictureBoxTargetSelect.Image = global::PririTro.Properties.Resources.Select;
            pictureBoxTargetSelect.Location = new System.Drawing.Point(62, 36);
            pictureBoxTargetSelect.Name = "pictureBoxTargetSelect";
            pictureBoxTargetSelect.Size = new System.Drawing.Size(25, 25);
            pictureBoxTargetSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBoxTargetSelect.TabIndex = 79;
            pictureBoxTargetSelect.TabStop = false;
            pictureBoxTargetSelect.Click += new System.EventHandler(this.pictureBoxTargetSelect_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.FlatStyle = FlatStyle.System;
            label1.Location = new System.Drawing.Point(12, 40);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(44, 17);
            label1.TabIndex = 83;
            label1.Text = "新对象";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // checkBoxDeleteSource
            // 
            checkBoxDeleteSource.AutoSize = true;
            checkBoxDeleteSource.Checked = true;
            checkBoxDeleteSource.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxDeleteSource.Location = new System.Drawing.Point(12, 216);
            checkBoxDeleteSource.Name = "checkBoxDeleteSource";
            checkBoxDeleteSource.Size = new System.Drawing.Size(87, 21);
            checkBoxDeleteSource.TabIndex = 82;
            checkBoxDeleteSource.Text = "删除源对象";
            checkBoxDeleteSource.UseVisualStyleBackColor = true;
            // 
            // SetBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(318, 252);
            this.Controls.Add(this.checkBoxDeleteSource);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxSource);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label9);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBlock";
            this.Text = "转换图形";
            this.Load += new System.EventHandler(this.SetBlock_Load);
            ((System.ComponentModel.ISupportInitialize)pictureBoxSourceSelect).EndInit();
            groupBoxSource.ResumeLayout(false);
            groupBoxSource.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTargetSelect).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Button btCancel;
        private Button buttonOK;
        private PictureBox pictureBoxSourceSelect;
        private GroupBox groupBoxSource;
        private Label label3;
        private Label label9;
        private GroupBox groupBox1;
        private PictureBox pictureBoxTargetSelect;
        private Label label1;
        private RichTextBox richTextBoxSource;
        private RichTextBox richTextBoxTarget;
        private CheckBox checkBoxDeleteSource;
    }
}
