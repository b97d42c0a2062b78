using System.ComponentModel;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{
    partial class ucRKD6Params
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbCheckDoor = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbDoorType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDoorThresholdType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDoorStandard = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(296, 148);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbCheckDoor);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 33);
            this.panel1.TabIndex = 0;
            // 
            // cbCheckDoor
            // 
            this.cbCheckDoor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbCheckDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCheckDoor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCheckDoor.FormattingEnabled = true;
            this.cbCheckDoor.Location = new System.Drawing.Point(113, 4);
            this.cbCheckDoor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCheckDoor.Name = "cbCheckDoor";

            this.cbCheckDoor.Size = new System.Drawing.Size(152, 25);
            this.cbCheckDoor.TabIndex = 35;

            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(43, 8);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 34;
            this.label1.Text = "检修门(&C)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbDoorType);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cbDoorThresholdType);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbDoorStandard);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(3, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(292, 101);
            this.panel2.TabIndex = 1;
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new System.Drawing.Point(115, 71);
            this.cbDoorType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";

            this.cbDoorType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorType.TabIndex = 39;

            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(17, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 17);
            this.label5.TabIndex = 38;
            this.label5.Text = "人防门型号 (&D)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorThresholdType
            // 
            this.cbDoorThresholdType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbDoorThresholdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorThresholdType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorThresholdType.FormattingEnabled = true;
            this.cbDoorThresholdType.Location = new System.Drawing.Point(115, 38);
            this.cbDoorThresholdType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorThresholdType.Name = "cbDoorThresholdType";

            this.cbDoorThresholdType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorThresholdType.TabIndex = 37;
            this.cbDoorThresholdType.SelectedIndexChanged += new System.EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(31, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 36;
            this.label3.Text = "门槛类型 (&T)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(115, 5);
            this.cbDoorStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
            this.cbDoorStandard.TabIndex = 35;
            this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(43, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 34;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucRKD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ucRKD6Params";
            this.Size = new System.Drawing.Size(296, 148);
            this.Load += new System.EventHandler(this.ucRKD6Params_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbCheckDoor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbDoorType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDoorThresholdType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDoorStandard;
        private System.Windows.Forms.Label label4;
    }
}
