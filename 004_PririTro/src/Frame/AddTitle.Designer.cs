using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace PririTro.Frame
{
    public partial class AddTitle : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox ckSame;
        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.Label labelScale;
        private System.Windows.Forms.GroupBox groupBoxFrame;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelTitleScale;
        private System.Windows.Forms.ComboBox cbTitleScale;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.ComboBox cbSubject;
        private System.Windows.Forms.ComboBox cbTitle;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Label labelList;
        private System.Windows.Forms.ComboBox cbList;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ToolTip toolTip;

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
            this.components = new System.ComponentModel.Container();
            this.ckSame = new System.Windows.Forms.CheckBox();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.labelScale = new System.Windows.Forms.Label();
            this.groupBoxFrame = new System.Windows.Forms.GroupBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.cbSubject = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTitleScale = new System.Windows.Forms.Label();
            this.cbTitleScale = new System.Windows.Forms.ComboBox();
            this.cbTitle = new System.Windows.Forms.ComboBox();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.labelList = new System.Windows.Forms.Label();
            this.cbList = new System.Windows.Forms.ComboBox();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckSame
            // 
            this.ckSame.AutoSize = true;
            this.ckSame.Checked = true;
            this.ckSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckSame.Location = new System.Drawing.Point(279, 74);
            this.ckSame.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckSame.Name = "ckSame";
            this.ckSame.Size = new System.Drawing.Size(93, 22);
            this.ckSame.TabIndex = 4;
            this.ckSame.Text = "同图框比例";
            this.ckSame.UseVisualStyleBackColor = true;
            this.ckSame.CheckedChanged += new System.EventHandler(this.CbSame_CheckedChanged);
            // 
            // cbScale
            // 
            this.cbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbScale.FormattingEnabled = true;
            this.cbScale.Items.AddRange(new object[] {
            "1:50",
            "1:100",
            "1:150",
            "1:200",
            "1:250",
            "1:500",
            "1:1000"});
            this.cbScale.Location = new System.Drawing.Point(44, 60);
            this.cbScale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(70, 25);
            this.cbScale.TabIndex = 3;
            this.cbScale.SelectedIndexChanged += new System.EventHandler(this.cbScale_SelectedIndexChanged);
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelScale.Location = new System.Drawing.Point(6, 63);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(32, 17);
            this.labelScale.TabIndex = 2;
            this.labelScale.Text = "比例";
            this.labelScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBoxFrame
            // 
            this.groupBoxFrame.Controls.Add(this.labelScale);
            this.groupBoxFrame.Controls.Add(this.cbScale);
            this.groupBoxFrame.Controls.Add(this.labelSubject);
            this.groupBoxFrame.Controls.Add(this.cbSubject);
            this.groupBoxFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxFrame.Location = new System.Drawing.Point(12, 13);
            this.groupBoxFrame.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxFrame.Name = "groupBoxFrame";
            this.groupBoxFrame.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxFrame.Size = new System.Drawing.Size(128, 93);
            this.groupBoxFrame.TabIndex = 7;
            this.groupBoxFrame.TabStop = false;
            this.groupBoxFrame.Text = "图框信息";
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSubject.Location = new System.Drawing.Point(6, 31);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(32, 17);
            this.labelSubject.TabIndex = 0;
            this.labelSubject.Text = "专业";
            this.labelSubject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbSubject
            // 
            this.cbSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSubject.FormattingEnabled = true;
            this.cbSubject.Location = new System.Drawing.Point(44, 28);
            this.cbSubject.Name = "cbSubject";
            this.cbSubject.Size = new System.Drawing.Size(70, 25);
            this.cbSubject.TabIndex = 1;
            this.cbSubject.SelectedIndexChanged += new System.EventHandler(this.cbSubject_SelectedIndexChanged);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTitle.Location = new System.Drawing.Point(146, 44);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(32, 17);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "图名";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(226, 119);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(302, 119);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelTitleScale
            // 
            this.labelTitleScale.AutoSize = true;
            this.labelTitleScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelTitleScale.Location = new System.Drawing.Point(146, 76);
            this.labelTitleScale.Name = "labelTitleScale";
            this.labelTitleScale.Size = new System.Drawing.Size(32, 17);
            this.labelTitleScale.TabIndex = 2;
            this.labelTitleScale.Text = "比例";
            this.labelTitleScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbTitleScale
            // 
            this.cbTitleScale.Enabled = false;
            this.cbTitleScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbTitleScale.FormattingEnabled = true;
            this.cbTitleScale.Items.AddRange(new object[] {
            "",
            "1:50",
            "1:100",
            "1:150"});
            this.cbTitleScale.Location = new System.Drawing.Point(184, 73);
            this.cbTitleScale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTitleScale.Name = "cbTitleScale";
            this.cbTitleScale.Size = new System.Drawing.Size(89, 25);
            this.cbTitleScale.TabIndex = 3;
            // 
            // cbTitle
            // 
            this.cbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbTitle.FormattingEnabled = true;
            this.cbTitle.Location = new System.Drawing.Point(184, 41);
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.Size = new System.Drawing.Size(188, 25);
            this.cbTitle.TabIndex = 1;
            this.toolTip.SetToolTip(this.cbTitle, "注意：图名不允许包含空格");
            // 
            // buttonEdit
            // 
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonEdit.Location = new System.Drawing.Point(279, 10);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(93, 25);
            this.buttonEdit.TabIndex = 12;
            this.buttonEdit.Text = "编辑图名列表";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // labelList
            // 
            this.labelList.AutoSize = true;
            this.labelList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelList.Location = new System.Drawing.Point(146, 13);
            this.labelList.Name = "labelList";
            this.labelList.Size = new System.Drawing.Size(32, 17);
            this.labelList.TabIndex = 10;
            this.labelList.Text = "列表";
            this.labelList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbList
            // 
            this.cbList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbList.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbList.FormattingEnabled = true;
            this.cbList.Location = new System.Drawing.Point(184, 10);
            this.cbList.Name = "cbList";
            this.cbList.Size = new System.Drawing.Size(89, 25);
            this.cbList.TabIndex = 11;
            this.cbList.SelectedIndexChanged += new System.EventHandler(this.cbList_SelectedIndexChanged);
            // 
            // cbSize
            // 
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSize.FormattingEnabled = true;
            this.cbSize.Items.AddRange(new object[] {
            "7",
            "5"});
            this.cbSize.Location = new System.Drawing.Point(56, 113);
            this.cbSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(70, 25);
            this.cbSize.TabIndex = 9;
            this.cbSize.SelectedIndexChanged += new System.EventHandler(this.cbScale_SelectedIndexChanged);
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSize.Location = new System.Drawing.Point(18, 116);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(32, 17);
            this.labelSize.TabIndex = 8;
            this.labelSize.Text = "字高";
            this.labelSize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AddTitle
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.cbSize);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.cbTitle);
            this.Controls.Add(this.labelList);
            this.Controls.Add(this.cbList);
            this.Controls.Add(this.labelTitleScale);
            this.Controls.Add(this.cbTitleScale);
            this.Controls.Add(this.ckSame);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxFrame);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "AddTitle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 图名";
            this.Load += new System.EventHandler(this.AddTitle_Load);
            this.groupBoxFrame.ResumeLayout(false);
            this.groupBoxFrame.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
