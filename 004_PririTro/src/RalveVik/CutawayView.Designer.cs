using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.RalveVik
{
    public partial class CutawayView : System.Windows.Forms.Form
    {

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pbShow = new System.Windows.Forms.PictureBox();
            this.labelSectionPosition = new System.Windows.Forms.Label();
            this.tbDestance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbWallThickness_Min = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbWallThickness_Max = new System.Windows.Forms.TextBox();
            this.groupBoxConvertPara = new System.Windows.Forms.GroupBox();
            this.tbCover = new System.Windows.Forms.TextBox();
            this.labelCover = new System.Windows.Forms.Label();
            this.textBoxUpperBeam = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbWallLenth_Min = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonHatch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbHvac = new System.Windows.Forms.RadioButton();
            this.rbStru = new System.Windows.Forms.RadioButton();
            this.rbArch = new System.Windows.Forms.RadioButton();
            this.buttonCopyCheck = new System.Windows.Forms.Button();
            this.buttonSetElv = new System.Windows.Forms.Button();
            this.buttonSetDim = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.buttonUpdateBlock = new System.Windows.Forms.Button();
            this.buttonSetLayer = new System.Windows.Forms.Button();
            this.buttonBatchHatch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).BeginInit();
            this.groupBoxConvertPara.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(318, 323);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 36);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(452, 323);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 36);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // pbShow
            // 
            this.pbShow.Image = global::PririTro.Properties.Resources.bgi_cutawayview;
            this.pbShow.Location = new System.Drawing.Point(12, 12);
            this.pbShow.Name = "pbShow";
            this.pbShow.Size = new System.Drawing.Size(300, 300);
            this.pbShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShow.TabIndex = 12;
            this.pbShow.TabStop = false;
            // 
            // labelSectionPosition
            // 
            this.labelSectionPosition.AutoSize = true;
            this.labelSectionPosition.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSectionPosition.Location = new System.Drawing.Point(10, 20);
            this.labelSectionPosition.Name = "labelSectionPosition";
            this.labelSectionPosition.Size = new System.Drawing.Size(90, 17);
            this.labelSectionPosition.TabIndex = 14;
            this.labelSectionPosition.Text = "剖面距离 (mm)";
            this.labelSectionPosition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbDestance
            // 
            this.tbDestance.Location = new System.Drawing.Point(107, 17);
            this.tbDestance.MaxLength = 0;
            this.tbDestance.Name = "tbDestance";
            this.tbDestance.Size = new System.Drawing.Size(92, 23);
            this.tbDestance.TabIndex = 10;
            this.tbDestance.Text = "5000";
            this.tbDestance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(10, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "最小墙厚 (mm)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbWallThickness_Min
            // 
            this.tbWallThickness_Min.Location = new System.Drawing.Point(107, 44);
            this.tbWallThickness_Min.MaxLength = 4;
            this.tbWallThickness_Min.Name = "tbWallThickness_Min";
            this.tbWallThickness_Min.Size = new System.Drawing.Size(92, 23);
            this.tbWallThickness_Min.TabIndex = 11;
            this.tbWallThickness_Min.Text = "200";
            this.tbWallThickness_Min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 17);
            this.label2.TabIndex = 14;
            this.label2.Text = "最大墙厚 (mm)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbWallThickness_Max
            // 
            this.tbWallThickness_Max.Location = new System.Drawing.Point(107, 72);
            this.tbWallThickness_Max.MaxLength = 4;
            this.tbWallThickness_Max.Name = "tbWallThickness_Max";
            this.tbWallThickness_Max.Size = new System.Drawing.Size(92, 23);
            this.tbWallThickness_Max.TabIndex = 12;
            this.tbWallThickness_Max.Text = "400";
            this.tbWallThickness_Max.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // groupBoxConvertPara
            // 
            this.groupBoxConvertPara.Controls.Add(this.tbCover);
            this.groupBoxConvertPara.Controls.Add(this.labelCover);
            this.groupBoxConvertPara.Controls.Add(this.tbDestance);
            this.groupBoxConvertPara.Controls.Add(this.textBoxUpperBeam);
            this.groupBoxConvertPara.Controls.Add(this.labelSectionPosition);
            this.groupBoxConvertPara.Controls.Add(this.label4);
            this.groupBoxConvertPara.Controls.Add(this.tbWallThickness_Max);
            this.groupBoxConvertPara.Controls.Add(this.tbWallLenth_Min);
            this.groupBoxConvertPara.Controls.Add(this.label2);
            this.groupBoxConvertPara.Controls.Add(this.tbWallThickness_Min);
            this.groupBoxConvertPara.Controls.Add(this.label5);
            this.groupBoxConvertPara.Controls.Add(this.label1);
            this.groupBoxConvertPara.Location = new System.Drawing.Point(318, 56);
            this.groupBoxConvertPara.Name = "groupBoxConvertPara";
            this.groupBoxConvertPara.Size = new System.Drawing.Size(209, 191);
            this.groupBoxConvertPara.TabIndex = 19;
            this.groupBoxConvertPara.TabStop = false;
            this.groupBoxConvertPara.Text = "剖面转换参数";
            // 
            // tbCover
            // 
            this.tbCover.Location = new System.Drawing.Point(107, 159);
            this.tbCover.MaxLength = 4;
            this.tbCover.Name = "tbCover";
            this.tbCover.Size = new System.Drawing.Size(92, 23);
            this.tbCover.TabIndex = 23;
            this.tbCover.Text = "80";
            // 
            // labelCover
            // 
            this.labelCover.AutoSize = true;
            this.labelCover.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCover.Location = new System.Drawing.Point(10, 162);
            this.labelCover.Name = "labelCover";
            this.labelCover.Size = new System.Drawing.Size(78, 17);
            this.labelCover.TabIndex = 22;
            this.labelCover.Text = "井盖厚 (mm)";
            this.labelCover.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxUpperBeam
            // 
            this.textBoxUpperBeam.Location = new System.Drawing.Point(107, 130);
            this.textBoxUpperBeam.MaxLength = 4;
            this.textBoxUpperBeam.Name = "textBoxUpperBeam";
            this.textBoxUpperBeam.Size = new System.Drawing.Size(92, 23);
            this.textBoxUpperBeam.TabIndex = 0;
            this.textBoxUpperBeam.Text = "500";
            this.textBoxUpperBeam.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(10, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 17);
            this.label4.TabIndex = 14;
            this.label4.Text = "最大挡梁 (mm)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbWallLenth_Min
            // 
            this.tbWallLenth_Min.Location = new System.Drawing.Point(107, 101);
            this.tbWallLenth_Min.MaxLength = 4;
            this.tbWallLenth_Min.Name = "tbWallLenth_Min";
            this.tbWallLenth_Min.Size = new System.Drawing.Size(92, 23);
            this.tbWallLenth_Min.TabIndex = 0;
            this.tbWallLenth_Min.Text = "320";
            this.tbWallLenth_Min.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_AllowNumber);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(10, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 17);
            this.label5.TabIndex = 14;
            this.label5.Text = "最小墙长 (mm)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonHatch
            // 
            this.buttonHatch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonHatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHatch.Location = new System.Drawing.Point(466, 253);
            this.buttonHatch.Name = "buttonHatch";
            this.buttonHatch.Size = new System.Drawing.Size(60, 30);
            this.buttonHatch.TabIndex = 15;
            this.buttonHatch.Text = "逐个填充";
            this.buttonHatch.UseVisualStyleBackColor = true;
            this.buttonHatch.Click += new System.EventHandler(this.buttonHatch_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbHvac);
            this.groupBox1.Controls.Add(this.rbStru);
            this.groupBox1.Controls.Add(this.rbArch);
            this.groupBox1.Location = new System.Drawing.Point(318, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 38);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "专业";
            // 
            // rbHvac
            // 
            this.rbHvac.AutoSize = true;
            this.rbHvac.Enabled = false;
            this.rbHvac.Location = new System.Drawing.Point(149, 14);
            this.rbHvac.Name = "rbHvac";
            this.rbHvac.Size = new System.Drawing.Size(50, 21);
            this.rbHvac.TabIndex = 0;
            this.rbHvac.Text = "暖通";
            this.rbHvac.UseVisualStyleBackColor = true;
            // 
            // rbStru
            // 
            this.rbStru.AutoSize = true;
            this.rbStru.Enabled = false;
            this.rbStru.Location = new System.Drawing.Point(81, 14);
            this.rbStru.Name = "rbStru";
            this.rbStru.Size = new System.Drawing.Size(50, 21);
            this.rbStru.TabIndex = 0;
            this.rbStru.Text = "结构";
            this.rbStru.UseVisualStyleBackColor = true;
            // 
            // rbArch
            // 
            this.rbArch.AutoSize = true;
            this.rbArch.Checked = true;
            this.rbArch.Location = new System.Drawing.Point(13, 14);
            this.rbArch.Name = "rbArch";
            this.rbArch.Size = new System.Drawing.Size(50, 21);
            this.rbArch.TabIndex = 0;
            this.rbArch.TabStop = true;
            this.rbArch.Text = "建筑";
            this.rbArch.UseVisualStyleBackColor = true;
            // 
            // buttonCopyCheck
            // 
            this.buttonCopyCheck.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCopyCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCopyCheck.Location = new System.Drawing.Point(318, 253);
            this.buttonCopyCheck.Name = "buttonCopyCheck";
            this.buttonCopyCheck.Size = new System.Drawing.Size(60, 30);
            this.buttonCopyCheck.TabIndex = 15;
            this.buttonCopyCheck.Text = "复制标高";
            this.buttonCopyCheck.UseVisualStyleBackColor = true;
            this.buttonCopyCheck.Click += new System.EventHandler(this.buttonCopyElv_Click);
            // 
            // buttonSetElv
            // 
            this.buttonSetElv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetElv.Location = new System.Drawing.Point(318, 285);
            this.buttonSetElv.Name = "buttonSetElv";
            this.buttonSetElv.Size = new System.Drawing.Size(60, 30);
            this.buttonSetElv.TabIndex = 15;
            this.buttonSetElv.Text = "标高设置";
            this.buttonSetElv.UseVisualStyleBackColor = true;
            this.buttonSetElv.Click += new System.EventHandler(this.buttonSetElv_Click);
            // 
            // buttonSetDim
            // 
            this.buttonSetDim.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSetDim.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetDim.Location = new System.Drawing.Point(392, 285);
            this.buttonSetDim.Name = "buttonSetDim";
            this.buttonSetDim.Size = new System.Drawing.Size(60, 30);
            this.buttonSetDim.TabIndex = 15;
            this.buttonSetDim.Text = "标注管理";
            this.buttonSetDim.UseVisualStyleBackColor = true;
            this.buttonSetDim.Click += new System.EventHandler(this.buttonSetDim_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.Location = new System.Drawing.Point(466, 285);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 30);
            this.button3.TabIndex = 15;
            this.button3.Text = "未开发";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.buttonCopyElv_Click);
            // 
            // buttonUpdateBlock
            // 
            this.buttonUpdateBlock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonUpdateBlock.Location = new System.Drawing.Point(12, 323);
            this.buttonUpdateBlock.Name = "buttonUpdateBlock";
            this.buttonUpdateBlock.Size = new System.Drawing.Size(60, 30);
            this.buttonUpdateBlock.TabIndex = 15;
            this.buttonUpdateBlock.Text = "更新图块";
            this.buttonUpdateBlock.UseVisualStyleBackColor = true;
            this.buttonUpdateBlock.Click += new System.EventHandler(this.buttonUpdateBlock_Click);
            // 
            // buttonSetLayer
            // 
            this.buttonSetLayer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetLayer.Location = new System.Drawing.Point(78, 323);
            this.buttonSetLayer.Name = "buttonSetLayer";
            this.buttonSetLayer.Size = new System.Drawing.Size(60, 30);
            this.buttonSetLayer.TabIndex = 15;
            this.buttonSetLayer.Text = "图层设置";
            this.buttonSetLayer.UseVisualStyleBackColor = true;
            this.buttonSetLayer.Click += new System.EventHandler(this.buttonSetLayer_Click);
            // 
            // buttonBatchHatch
            // 
            this.buttonBatchHatch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonBatchHatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBatchHatch.Location = new System.Drawing.Point(392, 253);
            this.buttonBatchHatch.Name = "buttonBatchHatch";
            this.buttonBatchHatch.Size = new System.Drawing.Size(60, 30);
            this.buttonBatchHatch.TabIndex = 15;
            this.buttonBatchHatch.Text = "批量填充";
            this.buttonBatchHatch.UseVisualStyleBackColor = true;
            this.buttonBatchHatch.Click += new System.EventHandler(this.buttonHatch_Click);
            // 
            // CutawayView
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(535, 366);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pbShow);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonSetLayer);
            this.Controls.Add(this.buttonUpdateBlock);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.buttonSetDim);
            this.Controls.Add(this.buttonSetElv);
            this.Controls.Add(this.buttonCopyCheck);
            this.Controls.Add(this.buttonBatchHatch);
            this.Controls.Add(this.buttonHatch);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxConvertPara);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutawayView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成 建筑剖立面";
            this.Load += new System.EventHandler(this.DoorFP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).EndInit();
            this.groupBoxConvertPara.ResumeLayout(false);
            this.groupBoxConvertPara.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private static List<Point3d> Pts_Bottom_Out = new List<Point3d>();  //周边轮廓线外侧
        private static List<Point3d> Pts_Bottom_In = new List<Point3d>();  //周边轮廓线内侧
        private static List<Point3d> Pts_Surface = new List<Point3d>();     //地坪线
        private static List<Point3d> Pts_Top_In = new List<Point3d>();      //顶部轮廓线内侧
        private static List<Point3d> Pts_Top_Out = new List<Point3d>();     //顶部轮廓线外侧
        private static List<Point3d> Pts_Soil = new List<Point3d>();
        private static List<Point3d> Pts_Area = new List<Point3d>();
        private static List<Point3d> Pts_Dim_Down2 = new List<Point3d>();
        private static List<Point3d> Pts_Dim_Left2 = new List<Point3d>();
        private static List<Point3d> Pts_Dim_Right2 = new List<Point3d>();
        private static List<Point3d> Pts_Dim_Down3 = new List<Point3d>();
        private static List<Point3d> Pts_Dim_Left3 = new List<Point3d>();
        private static List<Point3d> Pts_Dim_Right3 = new List<Point3d>();
        private static List<Point3d> Pts_Wall = new List<Point3d>();
        private static List<Point3d> Pts_BrickWall = new List<Point3d>();
        private static List<RotatedDimension> Dims = new List<RotatedDimension>();
        private static Dictionary<string,double> keyHeight = new Dictionary<string,double>();
    }
}
