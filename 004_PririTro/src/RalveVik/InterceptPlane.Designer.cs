namespace PririTro.RalveVik
{
    partial class InterceptPlane
    {
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面布局
        /// </summary>
        private void InitializeComponent()
        {
            this.pbShow = new System.Windows.Forms.PictureBox();
            this.buttonDrawRectangle = new System.Windows.Forms.Button();
            this.buttonReadRectangle = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonCancleField = new System.Windows.Forms.Button();
            this.buttonBreakWall = new System.Windows.Forms.Button();
            this.buttonChangeView = new System.Windows.Forms.Button();
            this.buttonSlipRec = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.buttonSendFrame = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).BeginInit();
            this.SuspendLayout();
            // 
            // pbShow
            // 
            this.pbShow.BackColor = System.Drawing.Color.Black;
            this.pbShow.ErrorImage = null;
            this.pbShow.Image = Properties.Resources.bgi_InterceptPlane;
            this.pbShow.Location = new System.Drawing.Point(12, 12);
            this.pbShow.Name = "pbShow";
            this.pbShow.Size = new System.Drawing.Size(300, 200);
            this.pbShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShow.TabIndex = 15;
            this.pbShow.TabStop = false;
            // 
            // buttonDrawRectangle
            // 
            this.buttonDrawRectangle.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonDrawRectangle.Location = new System.Drawing.Point(12, 218);
            this.buttonDrawRectangle.Name = "buttonDrawRectangle";
            this.buttonDrawRectangle.Size = new System.Drawing.Size(90, 32);
            this.buttonDrawRectangle.TabIndex = 16;
            this.buttonDrawRectangle.Text = "截取框";
            this.buttonDrawRectangle.UseVisualStyleBackColor = true;
            this.buttonDrawRectangle.Click += new System.EventHandler(this.ButtonDrawRectangle_Click);
            // 
            // buttonReadRectangle
            // 
            this.buttonReadRectangle.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonReadRectangle.Location = new System.Drawing.Point(12, 256);
            this.buttonReadRectangle.Name = "buttonReadRectangle";
            this.buttonReadRectangle.Size = new System.Drawing.Size(195, 32);
            this.buttonReadRectangle.TabIndex = 16;
            this.buttonReadRectangle.Text = "截取平面";
            this.buttonReadRectangle.UseVisualStyleBackColor = true;
            this.buttonReadRectangle.Click += new System.EventHandler(this.ButtonReadRectangle_Click);
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(222, 218);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(90, 32);
            this.buttonSet.TabIndex = 16;
            this.buttonSet.Text = "设置";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonCancleField
            // 
            this.buttonCancleField.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancleField.Location = new System.Drawing.Point(117, 294);
            this.buttonCancleField.Name = "buttonCancleField";
            this.buttonCancleField.Size = new System.Drawing.Size(90, 32);
            this.buttonCancleField.TabIndex = 16;
            this.buttonCancleField.Text = "取消字段";
            this.buttonCancleField.UseVisualStyleBackColor = true;
            this.buttonCancleField.Click += new System.EventHandler(this.buttonCancleField_Click);
            // 
            // buttonBreakWall
            // 
            this.buttonBreakWall.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonBreakWall.Location = new System.Drawing.Point(12, 294);
            this.buttonBreakWall.Name = "buttonBreakWall";
            this.buttonBreakWall.Size = new System.Drawing.Size(90, 32);
            this.buttonBreakWall.TabIndex = 16;
            this.buttonBreakWall.Text = "开口墙体";
            this.buttonBreakWall.UseVisualStyleBackColor = true;
            this.buttonBreakWall.Click += new System.EventHandler(this.buttonBreakWall_Click);
            // 
            // buttonChangeView
            // 
            this.buttonChangeView.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonChangeView.Location = new System.Drawing.Point(222, 256);
            this.buttonChangeView.Name = "buttonChangeView";
            this.buttonChangeView.Size = new System.Drawing.Size(90, 32);
            this.buttonChangeView.TabIndex = 16;
            this.buttonChangeView.Text = "切换视图";
            this.buttonChangeView.UseVisualStyleBackColor = true;
            this.buttonChangeView.Click += new System.EventHandler(this.buttonChangeView_Click);
            // 
            // buttonSlipRec
            // 
            this.buttonSlipRec.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSlipRec.Location = new System.Drawing.Point(117, 218);
            this.buttonSlipRec.Name = "buttonSlipRec";
            this.buttonSlipRec.Size = new System.Drawing.Size(90, 32);
            this.buttonSlipRec.TabIndex = 16;
            this.buttonSlipRec.Text = "裁剪框";
            this.buttonSlipRec.UseVisualStyleBackColor = true;
            this.buttonSlipRec.Click += new System.EventHandler(this.ButtonDrawRectangle_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(222, 335);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 32);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSendFrame
            // 
            this.buttonSendFrame.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSendFrame.Location = new System.Drawing.Point(222, 294);
            this.buttonSendFrame.Name = "buttonSendFrame";
            this.buttonSendFrame.Size = new System.Drawing.Size(90, 32);
            this.buttonSendFrame.TabIndex = 16;
            this.buttonSendFrame.Text = "分发图框";
            this.buttonSendFrame.UseVisualStyleBackColor = true;
            this.buttonSendFrame.Click += new System.EventHandler(this.buttonSendFrame_Click);
            // 
            // InterceptPlane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(324, 373);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonBreakWall);
            this.Controls.Add(this.buttonSendFrame);
            this.Controls.Add(this.buttonCancleField);
            this.Controls.Add(this.buttonChangeView);
            this.Controls.Add(this.buttonReadRectangle);
            this.Controls.Add(this.buttonSlipRec);
            this.Controls.Add(this.buttonDrawRectangle);
            this.Controls.Add(this.pbShow);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterceptPlane";
            this.Text = "平面截取";
            this.Load += new System.EventHandler(this.InterceptPlane_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
