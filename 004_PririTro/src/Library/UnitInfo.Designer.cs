namespace PririTro.Library
{
    partial class UnitInfo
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancle = new System.Windows.Forms.Button();
            this.groupBoxOrder = new System.Windows.Forms.GroupBox();
            this.radioButtonDown = new System.Windows.Forms.RadioButton();
            this.radioButtonUp = new System.Windows.Forms.RadioButton();
            this.labelLayer = new System.Windows.Forms.Label();
            this.groupBoxLayer = new System.Windows.Forms.GroupBox();
            this.checkBoxWriteText = new System.Windows.Forms.CheckBox();
            this.buttonSelectLayer = new System.Windows.Forms.Button();
            this.comboBoxLayer = new System.Windows.Forms.ComboBox();
            this.buttonDeleteText = new System.Windows.Forms.Button();
            this.groupBoxOrder.SuspendLayout();
            this.groupBoxLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(146, 113);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 32);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancle
            // 
            this.buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancle.Location = new System.Drawing.Point(228, 113);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(75, 32);
            this.buttonCancle.TabIndex = 2;
            this.buttonCancle.Text = "取消";
            this.buttonCancle.UseVisualStyleBackColor = true;
            this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // groupBoxOrder
            // 
            this.groupBoxOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOrder.Controls.Add(this.radioButtonDown);
            this.groupBoxOrder.Controls.Add(this.radioButtonUp);
            this.groupBoxOrder.Location = new System.Drawing.Point(214, 13);
            this.groupBoxOrder.Name = "groupBoxOrder";
            this.groupBoxOrder.Size = new System.Drawing.Size(89, 89);
            this.groupBoxOrder.TabIndex = 1;
            this.groupBoxOrder.TabStop = false;
            this.groupBoxOrder.Text = "方向顺序";
            // 
            // radioButtonDown
            // 
            this.radioButtonDown.AutoSize = true;
            this.radioButtonDown.Location = new System.Drawing.Point(6, 55);
            this.radioButtonDown.Name = "radioButtonDown";
            this.radioButtonDown.Size = new System.Drawing.Size(74, 21);
            this.radioButtonDown.TabIndex = 0;
            this.radioButtonDown.Text = "从上到下";
            this.radioButtonDown.UseVisualStyleBackColor = true;
            // 
            // radioButtonUp
            // 
            this.radioButtonUp.AutoSize = true;
            this.radioButtonUp.Checked = true;
            this.radioButtonUp.Location = new System.Drawing.Point(6, 22);
            this.radioButtonUp.Name = "radioButtonUp";
            this.radioButtonUp.Size = new System.Drawing.Size(74, 21);
            this.radioButtonUp.TabIndex = 0;
            this.radioButtonUp.TabStop = true;
            this.radioButtonUp.Text = "从上到下";
            this.radioButtonUp.UseVisualStyleBackColor = true;
            // 
            // labelLayer
            // 
            this.labelLayer.AutoSize = true;
            this.labelLayer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelLayer.Location = new System.Drawing.Point(6, 24);
            this.labelLayer.Name = "labelLayer";
            this.labelLayer.Size = new System.Drawing.Size(56, 17);
            this.labelLayer.TabIndex = 0;
            this.labelLayer.Text = "单元图层";
            // 
            // groupBoxLayer
            // 
            this.groupBoxLayer.Controls.Add(this.checkBoxWriteText);
            this.groupBoxLayer.Controls.Add(this.buttonSelectLayer);
            this.groupBoxLayer.Controls.Add(this.comboBoxLayer);
            this.groupBoxLayer.Controls.Add(this.labelLayer);
            this.groupBoxLayer.Location = new System.Drawing.Point(11, 13);
            this.groupBoxLayer.Name = "groupBoxLayer";
            this.groupBoxLayer.Size = new System.Drawing.Size(197, 89);
            this.groupBoxLayer.TabIndex = 1;
            this.groupBoxLayer.TabStop = false;
            this.groupBoxLayer.Text = "图层设置";
            // 
            // checkBoxWriteText
            // 
            this.checkBoxWriteText.AutoSize = true;
            this.checkBoxWriteText.Checked = true;
            this.checkBoxWriteText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWriteText.Location = new System.Drawing.Point(6, 55);
            this.checkBoxWriteText.Name = "checkBoxWriteText";
            this.checkBoxWriteText.Size = new System.Drawing.Size(75, 21);
            this.checkBoxWriteText.TabIndex = 3;
            this.checkBoxWriteText.Text = "单元数字";
            this.checkBoxWriteText.UseVisualStyleBackColor = true;
            // 
            // buttonSelectLayer
            // 
            this.buttonSelectLayer.Location = new System.Drawing.Point(87, 53);
            this.buttonSelectLayer.Name = "buttonSelectLayer";
            this.buttonSelectLayer.Size = new System.Drawing.Size(92, 25);
            this.buttonSelectLayer.TabIndex = 2;
            this.buttonSelectLayer.Text = "选择图层";
            this.buttonSelectLayer.UseVisualStyleBackColor = true;
            this.buttonSelectLayer.Click += new System.EventHandler(this.ButtonSelectLayer_Click);
            // 
            // comboBoxLayer
            // 
            this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayer.FormattingEnabled = true;
            this.comboBoxLayer.Location = new System.Drawing.Point(87, 20);
            this.comboBoxLayer.Name = "comboBoxLayer";
            this.comboBoxLayer.Size = new System.Drawing.Size(92, 25);
            this.comboBoxLayer.TabIndex = 1;
            this.comboBoxLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxLayer_SelectedIndexChanged);
            // 
            // buttonDeleteText
            // 
            this.buttonDeleteText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteText.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonDeleteText.Location = new System.Drawing.Point(11, 113);
            this.buttonDeleteText.Name = "buttonDeleteText";
            this.buttonDeleteText.Size = new System.Drawing.Size(75, 32);
            this.buttonDeleteText.TabIndex = 2;
            this.buttonDeleteText.Text = "删除数字";
            this.buttonDeleteText.UseVisualStyleBackColor = true;
            this.buttonDeleteText.Click += new System.EventHandler(this.buttonDeleteText_Click);
            // 
            // UnitInfo
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancle;
            this.ClientSize = new System.Drawing.Size(313, 155);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.buttonDeleteText);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxOrder);
            this.Controls.Add(this.groupBoxLayer);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitInfo";
            this.Text = "信息输入";
            this.Load += new System.EventHandler(this.UnitInfo_Load);
            this.groupBoxOrder.ResumeLayout(false);
            this.groupBoxOrder.PerformLayout();
            this.groupBoxLayer.ResumeLayout(false);
            this.groupBoxLayer.PerformLayout();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Button buttonOK;
        internal System.Windows.Forms.Button buttonCancle;
        internal System.Windows.Forms.GroupBox groupBoxOrder;
        internal System.Windows.Forms.Label labelLayer;
        internal System.Windows.Forms.GroupBox groupBoxLayer;
        private System.Windows.Forms.ComboBox comboBoxLayer;
        private System.Windows.Forms.RadioButton radioButtonDown;
        private System.Windows.Forms.RadioButton radioButtonUp;
        internal System.Windows.Forms.Button buttonSelectLayer;
        private System.Windows.Forms.CheckBox checkBoxWriteText;
        internal System.Windows.Forms.Button buttonDeleteText;
    }
}
