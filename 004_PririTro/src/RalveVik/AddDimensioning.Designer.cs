namespace PririTro.RalveVik
{
    partial class AddDimensioning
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonCreateLine = new System.Windows.Forms.Button();
            this.buttonCreateRectangle = new System.Windows.Forms.Button();
            this.buttonWireframe = new System.Windows.Forms.Button();
            this.buttonMerge = new System.Windows.Forms.Button();
            this.buttonManyPoint = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonSet = new System.Windows.Forms.Button();
            this.pbShow = new System.Windows.Forms.PictureBox();
            this.checkBoxSingle = new System.Windows.Forms.CheckBox();
            this.buttonObjectDim = new System.Windows.Forms.Button();
            this.buttonAreaDim = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCreateLine
            // 
            this.buttonCreateLine.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCreateLine.Location = new System.Drawing.Point(144, 217);
            this.buttonCreateLine.Name = "buttonCreateLine";
            this.buttonCreateLine.Size = new System.Drawing.Size(80, 30);
            this.buttonCreateLine.TabIndex = 5;
            this.buttonCreateLine.Text = "正交线";
            this.buttonCreateLine.UseVisualStyleBackColor = true;
            this.buttonCreateLine.Click += new System.EventHandler(this.ButtonCreateLine_Click);
            // 
            // buttonCreateRectangle
            // 
            this.buttonCreateRectangle.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCreateRectangle.Location = new System.Drawing.Point(61, 217);
            this.buttonCreateRectangle.Name = "buttonCreateRectangle";
            this.buttonCreateRectangle.Size = new System.Drawing.Size(80, 30);
            this.buttonCreateRectangle.TabIndex = 5;
            this.buttonCreateRectangle.Text = "矩形框";
            this.buttonCreateRectangle.UseVisualStyleBackColor = true;
            this.buttonCreateRectangle.Click += new System.EventHandler(this.ButtonCreateRectangle_Click);
            // 
            // buttonWireframe
            // 
            this.buttonWireframe.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonWireframe.Location = new System.Drawing.Point(232, 216);
            this.buttonWireframe.Name = "buttonWireframe";
            this.buttonWireframe.Size = new System.Drawing.Size(80, 32);
            this.buttonWireframe.TabIndex = 0;
            this.buttonWireframe.Text = "图形标注";
            this.buttonWireframe.UseVisualStyleBackColor = true;
            this.buttonWireframe.Click += new System.EventHandler(this.ButtonWireframe_Click);
            // 
            // buttonMerge
            // 
            this.buttonMerge.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonMerge.Location = new System.Drawing.Point(177, 256);
            this.buttonMerge.Name = "buttonMerge";
            this.buttonMerge.Size = new System.Drawing.Size(135, 32);
            this.buttonMerge.TabIndex = 0;
            this.buttonMerge.Text = "合并标注";
            this.buttonMerge.UseVisualStyleBackColor = true;
            this.buttonMerge.Click += new System.EventHandler(this.ButtonMerge_Click);
            // 
            // buttonManyPoint
            // 
            this.buttonManyPoint.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonManyPoint.Location = new System.Drawing.Point(12, 256);
            this.buttonManyPoint.Name = "buttonManyPoint";
            this.buttonManyPoint.Size = new System.Drawing.Size(135, 32);
            this.buttonManyPoint.TabIndex = 0;
            this.buttonManyPoint.Text = "多点标注";
            this.buttonManyPoint.UseVisualStyleBackColor = true;
            this.buttonManyPoint.Click += new System.EventHandler(this.ButtonPointDim_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(234, 382);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 36);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Aqua;
            this.label8.Location = new System.Drawing.Point(49, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 21);
            this.label8.TabIndex = 18;
            this.label8.Text = "S";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Aqua;
            this.label9.Location = new System.Drawing.Point(261, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 21);
            this.label9.TabIndex = 18;
            this.label9.Text = "D";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(177, 332);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(135, 32);
            this.buttonSet.TabIndex = 19;
            this.buttonSet.Text = "设置";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // pbShow
            // 
            this.pbShow.BackColor = System.Drawing.Color.Black;
            this.pbShow.ErrorImage = null;
            this.pbShow.Image = global::PririTro.Properties.Resources.bgi_AddDim;
            this.pbShow.Location = new System.Drawing.Point(12, 12);
            this.pbShow.Name = "pbShow";
            this.pbShow.Size = new System.Drawing.Size(300, 200);
            this.pbShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShow.TabIndex = 14;
            this.pbShow.TabStop = false;
            // 
            // checkBoxSingle
            // 
            this.checkBoxSingle.AutoSize = true;
            this.checkBoxSingle.Location = new System.Drawing.Point(12, 222);
            this.checkBoxSingle.Name = "checkBoxSingle";
            this.checkBoxSingle.Size = new System.Drawing.Size(51, 21);
            this.checkBoxSingle.TabIndex = 20;
            this.checkBoxSingle.Text = "单次";
            this.checkBoxSingle.UseVisualStyleBackColor = true;
            // 
            // buttonObjectDim
            // 
            this.buttonObjectDim.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonObjectDim.Enabled = false;
            this.buttonObjectDim.Location = new System.Drawing.Point(12, 294);
            this.buttonObjectDim.Name = "buttonObjectDim";
            this.buttonObjectDim.Size = new System.Drawing.Size(135, 32);
            this.buttonObjectDim.TabIndex = 0;
            this.buttonObjectDim.Text = "对象标注";
            this.buttonObjectDim.UseVisualStyleBackColor = true;
            // 
            // buttonAreaDim
            // 
            this.buttonAreaDim.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAreaDim.Enabled = false;
            this.buttonAreaDim.Location = new System.Drawing.Point(177, 294);
            this.buttonAreaDim.Name = "buttonAreaDim";
            this.buttonAreaDim.Size = new System.Drawing.Size(135, 32);
            this.buttonAreaDim.TabIndex = 0;
            this.buttonAreaDim.Text = "区域标注";
            this.buttonAreaDim.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(12, 332);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(135, 32);
            this.button3.TabIndex = 19;
            this.button3.Text = "标注整理";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // AddDimensioning
            // 
            this.AcceptButton = this.buttonWireframe;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(326, 430);
            this.Controls.Add(this.buttonMerge);
            this.Controls.Add(this.buttonWireframe);
            this.Controls.Add(this.buttonAreaDim);
            this.Controls.Add(this.buttonObjectDim);
            this.Controls.Add(this.buttonManyPoint);
            this.Controls.Add(this.buttonCreateLine);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonCreateRectangle);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.pbShow);
            this.Controls.Add(this.checkBoxSingle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDimensioning";
            this.Text = "添加标注";
            this.Load += new System.EventHandler(this.AddDimensioning_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbShow;
        private System.Windows.Forms.Button buttonWireframe;
        private System.Windows.Forms.Button buttonCreateLine;
        private System.Windows.Forms.Button buttonCreateRectangle;
        private System.Windows.Forms.Button buttonMerge;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonManyPoint;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.CheckBox checkBoxSingle;
        private System.Windows.Forms.Button buttonObjectDim;
        private System.Windows.Forms.Button buttonAreaDim;
        private System.Windows.Forms.Button button3;
    }
}
