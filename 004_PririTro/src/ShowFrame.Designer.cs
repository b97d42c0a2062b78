using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using Handle = ZwSoft.ZwCAD.DatabaseServices.Handle;
using AcRtException = ZwSoft.ZwCAD.Runtime.Exception;

namespace PririTro
{
    partial class ShowFrame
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowFrame));
            this.dgvFrame = new System.Windows.Forms.DataGridView();
            this.frameSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frameNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frameTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frameFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutHandle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frameHandle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbDir = new System.Windows.Forms.TextBox();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.tvProject = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.linkLabelFile = new System.Windows.Forms.LinkLabel();
            this.labelFile = new System.Windows.Forms.Label();
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            this.pbRefresh = new System.Windows.Forms.PictureBox();
            this.pbDir = new System.Windows.Forms.PictureBox();
            this.pbProject = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProject)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFrame
            // 
            this.dgvFrame.AllowUserToAddRows = false;
            this.dgvFrame.AllowUserToDeleteRows = false;
            this.dgvFrame.AllowUserToResizeRows = false;
            this.dgvFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFrame.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFrame.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.frameSize,
            this.frameNo,
            this.frameTitle,
            this.frameFile,
            this.layoutHandle,
            this.frameHandle});
            this.dgvFrame.Location = new System.Drawing.Point(0, 227);
            this.dgvFrame.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFrame.MultiSelect = false;
            this.dgvFrame.Name = "dgvFrame";
            this.dgvFrame.ReadOnly = true;
            this.dgvFrame.RowHeadersVisible = false;
            this.dgvFrame.RowTemplate.Height = 23;
            this.dgvFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFrame.Size = new System.Drawing.Size(300, 340);
            this.dgvFrame.TabIndex = 2;
            this.dgvFrame.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFrame_CellClick);
            this.dgvFrame.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvFrame_CellDoubleClick);
            // 
            // frameSize
            // 
            this.frameSize.FillWeight = 50F;
            this.frameSize.HeaderText = "图幅";
            this.frameSize.Name = "frameSize";
            this.frameSize.ReadOnly = true;
            // 
            // frameNo
            // 
            this.frameNo.FillWeight = 60F;
            this.frameNo.HeaderText = "图号";
            this.frameNo.Name = "frameNo";
            this.frameNo.ReadOnly = true;
            // 
            // frameTitle
            // 
            this.frameTitle.HeaderText = "图纸名称";
            this.frameTitle.Name = "frameTitle";
            this.frameTitle.ReadOnly = true;
            // 
            // frameFile
            // 
            this.frameFile.HeaderText = "所在文件";
            this.frameFile.Name = "frameFile";
            this.frameFile.ReadOnly = true;
            this.frameFile.Visible = false;
            // 
            // layoutHandle
            // 
            this.layoutHandle.HeaderText = "布局句柄";
            this.layoutHandle.Name = "layoutHandle";
            this.layoutHandle.ReadOnly = true;
            this.layoutHandle.Visible = false;
            // 
            // frameHandle
            // 
            this.frameHandle.HeaderText = "图块句柄";
            this.frameHandle.Name = "frameHandle";
            this.frameHandle.ReadOnly = true;
            this.frameHandle.Visible = false;
            // 
            // tbDir
            // 
            this.tbDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDir.Location = new System.Drawing.Point(3, 3);
            this.tbDir.Name = "tbDir";
            this.tbDir.ReadOnly = true;
            this.tbDir.Size = new System.Drawing.Size(216, 23);
            this.tbDir.TabIndex = 0;
            this.tbDir.TabStop = false;
            // 
            // fbd
            // 
            this.fbd.Description = "请选择包含 项目文件夹 的文件夹：";
            this.fbd.ShowNewFolderButton = false;
            // 
            // tvProject
            // 
            this.tvProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvProject.BackColor = System.Drawing.SystemColors.Window;
            this.tvProject.FullRowSelect = true;
            this.tvProject.ImageIndex = 0;
            this.tvProject.ImageList = this.imgList;
            this.tvProject.Location = new System.Drawing.Point(0, 29);
            this.tvProject.Margin = new System.Windows.Forms.Padding(0);
            this.tvProject.Name = "tvProject";
            this.tvProject.SelectedImageIndex = 1;
            this.tvProject.ShowLines = false;
            this.tvProject.ShowPlusMinus = false;
            this.tvProject.ShowRootLines = false;
            this.tvProject.Size = new System.Drawing.Size(300, 198);
            this.tvProject.TabIndex = 1;
            this.tvProject.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvProject_NodeMouseClick);
            this.tvProject.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvProject_NodeMouseDoubleClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "folder.png");
            this.imgList.Images.SetKeyName(1, "folder_open.png");
            // 
            // linkLabelFile
            // 
            this.linkLabelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelFile.AutoSize = true;
            this.linkLabelFile.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelFile.Location = new System.Drawing.Point(70, 577);
            this.linkLabelFile.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.linkLabelFile.Name = "linkLabelFile";
            this.linkLabelFile.Size = new System.Drawing.Size(0, 17);
            this.linkLabelFile.TabIndex = 4;
            this.ttip.SetToolTip(this.linkLabelFile, "单击在资源管理器中打开");
            this.linkLabelFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelFile_LinkClicked);
            // 
            // labelFile
            // 
            this.labelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFile.AutoSize = true;
            this.labelFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelFile.Location = new System.Drawing.Point(0, 577);
            this.labelFile.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(68, 17);
            this.labelFile.TabIndex = 3;
            this.labelFile.Text = "所在文件：";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pbRefresh
            // 
            this.pbRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRefresh.Image = ((System.Drawing.Image)(resources.GetObject("pbRefresh.Image")));
            this.pbRefresh.Location = new System.Drawing.Point(274, 3);
            this.pbRefresh.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.Size = new System.Drawing.Size(23, 23);
            this.pbRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRefresh.TabIndex = 6;
            this.pbRefresh.TabStop = false;
            this.ttip.SetToolTip(this.pbRefresh, "刷新");
            this.pbRefresh.Click += new System.EventHandler(this.PbRefresh_Click);
            // 
            // pbDir
            // 
            this.pbDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDir.Image = ((System.Drawing.Image)(resources.GetObject("pbDir.Image")));
            this.pbDir.Location = new System.Drawing.Point(222, 3);
            this.pbDir.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pbDir.Name = "pbDir";
            this.pbDir.Size = new System.Drawing.Size(23, 23);
            this.pbDir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDir.TabIndex = 7;
            this.pbDir.TabStop = false;
            this.ttip.SetToolTip(this.pbDir, "选择文件夹");
            this.pbDir.Click += new System.EventHandler(this.PbDir_Click);
            // 
            // pbProject
            // 
            this.pbProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbProject.Image = ((System.Drawing.Image)(resources.GetObject("pbProject.Image")));
            this.pbProject.Location = new System.Drawing.Point(248, 3);
            this.pbProject.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.pbProject.Name = "pbProject";
            this.pbProject.Size = new System.Drawing.Size(23, 23);
            this.pbProject.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProject.TabIndex = 7;
            this.pbProject.TabStop = false;
            this.ttip.SetToolTip(this.pbProject, "选择项目");
            this.pbProject.Click += new System.EventHandler(this.PbProject_Click);
            // 
            // ShowFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.linkLabelFile);
            this.Controls.Add(this.tvProject);
            this.Controls.Add(this.pbProject);
            this.Controls.Add(this.pbDir);
            this.Controls.Add(this.pbRefresh);
            this.Controls.Add(this.tbDir);
            this.Controls.Add(this.dgvFrame);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ShowFrame";
            this.Size = new System.Drawing.Size(300, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProject)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal DataGridView dgvFrame;
        private DataGridViewTextBoxColumn frameSize;
        private DataGridViewTextBoxColumn frameNo;
        private DataGridViewTextBoxColumn frameTitle;
        private DataGridViewTextBoxColumn frameFile;
        private DataGridViewTextBoxColumn layoutHandle;
        private DataGridViewTextBoxColumn frameHandle;
        private FolderBrowserDialog fbd;
        internal TextBox tbDir;
        private TreeView tvProject;
        private ImageList imgList;
        private LinkLabel linkLabelFile;
        private Label labelFile;
        private ToolTip ttip;
        private PictureBox pbRefresh;
        private PictureBox pbDir;
        private PictureBox pbProject;
    }
}
