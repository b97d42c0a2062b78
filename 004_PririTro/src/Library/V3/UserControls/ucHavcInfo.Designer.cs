using System.ComponentModel;
using System.Drawing;

namespace PririTro.Library.V3.UserControls
{
    partial class ucHavcInfo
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbwartimeVentilationForm = new System.Windows.Forms.ComboBox();
            this.cbairOutletForm = new System.Windows.Forms.ComboBox();
            this.cbairDuctInterfacePosition = new System.Windows.Forms.ComboBox();
            this.cbsmokeExhaustForm = new System.Windows.Forms.ComboBox();
            this.cbnormalVentilationForm = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.tbheatingInletLocation = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbwartimeVentilationForm);
            this.panel1.Controls.Add(this.cbairOutletForm);
            this.panel1.Controls.Add(this.cbairDuctInterfacePosition);
            this.panel1.Controls.Add(this.cbsmokeExhaustForm);
            this.panel1.Controls.Add(this.cbnormalVentilationForm);
            this.panel1.Controls.Add(this.label80);
            this.panel1.Controls.Add(this.label81);
            this.panel1.Controls.Add(this.label82);
            this.panel1.Controls.Add(this.label83);
            this.panel1.Controls.Add(this.tbheatingInletLocation);
            this.panel1.Controls.Add(this.label84);
            this.panel1.Controls.Add(this.label85);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(911, 108);
            this.panel1.TabIndex = 0;
            // 
            // cbwartimeVentilationForm
            // 
            this.cbwartimeVentilationForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbwartimeVentilationForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbwartimeVentilationForm.FormattingEnabled = true;
            this.cbwartimeVentilationForm.Location = new System.Drawing.Point(629, 79);
            this.cbwartimeVentilationForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbwartimeVentilationForm.Name = "cbwartimeVentilationForm";
            this.cbwartimeVentilationForm.Size = new System.Drawing.Size(269, 25);
            this.cbwartimeVentilationForm.TabIndex = 315;
            // 
            // cbairOutletForm
            // 
            this.cbairOutletForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbairOutletForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbairOutletForm.FormattingEnabled = true;
            this.cbairOutletForm.Location = new System.Drawing.Point(629, 13);
            this.cbairOutletForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbairOutletForm.Name = "cbairOutletForm";
            this.cbairOutletForm.Size = new System.Drawing.Size(269, 25);
            this.cbairOutletForm.TabIndex = 314;
            // 
            // cbairDuctInterfacePosition
            // 
            this.cbairDuctInterfacePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbairDuctInterfacePosition.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbairDuctInterfacePosition.FormattingEnabled = true;
            this.cbairDuctInterfacePosition.Location = new System.Drawing.Point(188, 76);
            this.cbairDuctInterfacePosition.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbairDuctInterfacePosition.Name = "cbairDuctInterfacePosition";
            this.cbairDuctInterfacePosition.Size = new System.Drawing.Size(269, 25);
            this.cbairDuctInterfacePosition.TabIndex = 313;
            // 
            // cbsmokeExhaustForm
            // 
            this.cbsmokeExhaustForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbsmokeExhaustForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbsmokeExhaustForm.FormattingEnabled = true;
            this.cbsmokeExhaustForm.Location = new System.Drawing.Point(188, 43);
            this.cbsmokeExhaustForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbsmokeExhaustForm.Name = "cbsmokeExhaustForm";
            this.cbsmokeExhaustForm.Size = new System.Drawing.Size(269, 25);
            this.cbsmokeExhaustForm.TabIndex = 312;
            // 
            // cbnormalVentilationForm
            // 
            this.cbnormalVentilationForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbnormalVentilationForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbnormalVentilationForm.FormattingEnabled = true;
            this.cbnormalVentilationForm.Location = new System.Drawing.Point(188, 10);
            this.cbnormalVentilationForm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbnormalVentilationForm.Name = "cbnormalVentilationForm";
            this.cbnormalVentilationForm.Size = new System.Drawing.Size(269, 25);
            this.cbnormalVentilationForm.TabIndex = 311;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(507, 83);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(116, 17);
            this.label80.TabIndex = 310;
            this.label80.Text = "战时通风系统形式：";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(21, 80);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(176, 17);
            this.label81.TabIndex = 309;
            this.label81.Text = "战时风管同平时风管接口位置：";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(490, 17);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(133, 17);
            this.label82.TabIndex = 308;
            this.label82.Text = "带调节阀/不带调节阀：";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(4, 47);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(193, 17);
            this.label83.TabIndex = 307;
            this.label83.Text = "排风排烟共用系统/独立排烟系统：";
            // 
            // tbheatingInletLocation
            // 
            this.tbheatingInletLocation.Location = new System.Drawing.Point(629, 47);
            this.tbheatingInletLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbheatingInletLocation.Name = "tbheatingInletLocation";
            this.tbheatingInletLocation.Size = new System.Drawing.Size(269, 23);
            this.tbheatingInletLocation.TabIndex = 306;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(531, 51);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(92, 17);
            this.label84.TabIndex = 305;
            this.label84.Text = "供热入口位置：";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(52, 14);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(145, 17);
            this.label85.TabIndex = 304;
            this.label85.Text = "风管系统/诱导风机系统：";
            // 
            // ucHavcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucHavcInfo";
            this.Size = new System.Drawing.Size(911, 108);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbwartimeVentilationForm;
        private System.Windows.Forms.ComboBox cbairOutletForm;
        private System.Windows.Forms.ComboBox cbairDuctInterfacePosition;
        private System.Windows.Forms.ComboBox cbsmokeExhaustForm;
        private System.Windows.Forms.ComboBox cbnormalVentilationForm;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox tbheatingInletLocation;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
    }
}
