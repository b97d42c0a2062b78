using System.Drawing;
using System.Windows.Forms;

namespace PririTro.Library.V2
{
    partial class AddProjectV3
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Authen.RESTAPI.ProjectParams projectParams1 = new Authen.RESTAPI.ProjectParams();
            pnlBottom = new Panel();
            btnParamExpand = new Button();
            btCancel = new Button();
            btOK = new Button();
            pnlProject = new Panel();
            gbProjectInfo = new GroupBox();
            tbProjectArea = new TextBox();
            label1 = new Label();
            tbAlias = new TextBox();
            tbID = new TextBox();
            tbPro = new TextBox();
            pbFind = new PictureBox();
            lbAlias = new Label();
            lbID = new Label();
            lbPro = new Label();
            ucProjectParameters1 = new UserControls.ucProjectParameters();
            pnlBottom.SuspendLayout();
            pnlProject.SuspendLayout();
            gbProjectInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbFind).BeginInit();
            SuspendLayout();
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(btnParamExpand);
            pnlBottom.Controls.Add(btCancel);
            pnlBottom.Controls.Add(btOK);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 370);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(632, 37);
            pnlBottom.TabIndex = 28;
            // 
            // btnParamExpand
            // 
            btnParamExpand.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnParamExpand.Location = new Point(357, 4);
            btnParamExpand.Name = "btnParamExpand";
            btnParamExpand.Size = new Size(120, 30);
            btnParamExpand.TabIndex = 26;
            btnParamExpand.Text = "收起参数/展开参数";
            btnParamExpand.UseVisualStyleBackColor = true;
            btnParamExpand.Click += button1_Click;
            // 
            // btCancel
            // 
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Location = new Point(559, 4);
            btCancel.Name = "btCancel";
            btCancel.Size = new Size(70, 30);
            btCancel.TabIndex = 25;
            btCancel.Text = "取消 (&C)";
            btCancel.UseVisualStyleBackColor = true;
            btCancel.Click += btCancel_Click;
            // 
            // btOK
            // 
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btOK.Location = new Point(483, 4);
            btOK.Name = "btOK";
            btOK.Size = new Size(70, 30);
            btOK.TabIndex = 24;
            btOK.Text = "确定 (&O)";
            btOK.UseVisualStyleBackColor = true;
            btOK.Click += BtOK_Click;
            // 
            // pnlProject
            // 
            pnlProject.Controls.Add(gbProjectInfo);
            pnlProject.Dock = DockStyle.Top;
            pnlProject.Location = new Point(0, 0);
            pnlProject.Name = "pnlProject";
            pnlProject.Size = new Size(632, 146);
            pnlProject.TabIndex = 30;
            // 
            // gbProjectInfo
            // 
            gbProjectInfo.Controls.Add(tbProjectArea);
            gbProjectInfo.Controls.Add(label1);
            gbProjectInfo.Controls.Add(tbAlias);
            gbProjectInfo.Controls.Add(tbID);
            gbProjectInfo.Controls.Add(tbPro);
            gbProjectInfo.Controls.Add(pbFind);
            gbProjectInfo.Controls.Add(lbAlias);
            gbProjectInfo.Controls.Add(lbID);
            gbProjectInfo.Controls.Add(lbPro);
            gbProjectInfo.Dock = DockStyle.Fill;
            gbProjectInfo.Location = new Point(0, 0);
            gbProjectInfo.Name = "gbProjectInfo";
            gbProjectInfo.Size = new Size(632, 146);
            gbProjectInfo.TabIndex = 23;
            gbProjectInfo.TabStop = false;
            gbProjectInfo.Text = "任务书信息";
            // 
            // tbProjectArea
            // 
            tbProjectArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbProjectArea.Location = new Point(75, 111);
            tbProjectArea.Name = "tbProjectArea";
            tbProjectArea.ReadOnly = true;
            tbProjectArea.Size = new Size(553, 23);
            tbProjectArea.TabIndex = 28;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(1, 114);
            label1.Name = "label1";
            label1.Size = new Size(56, 17);
            label1.TabIndex = 27;
            label1.Text = "项目地区";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // tbAlias
            // 
            tbAlias.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbAlias.Location = new Point(75, 82);
            tbAlias.Name = "tbAlias";
            tbAlias.ReadOnly = true;
            tbAlias.Size = new Size(553, 23);
            tbAlias.TabIndex = 25;
            // 
            // tbID
            // 
            tbID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbID.CharacterCasing = CharacterCasing.Upper;
            tbID.Location = new Point(75, 26);
            tbID.Name = "tbID";
            tbID.ReadOnly = true;
            tbID.Size = new Size(524, 23);
            tbID.TabIndex = 21;
            tbID.TabStop = false;
            // 
            // tbPro
            // 
            tbPro.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbPro.Location = new Point(75, 54);
            tbPro.Name = "tbPro";
            tbPro.ReadOnly = true;
            tbPro.Size = new Size(553, 23);
            tbPro.TabIndex = 23;
            tbPro.TabStop = false;
            // 
            // pbFind
            // 
            pbFind.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pbFind.Cursor = Cursors.Hand;
            pbFind.Image = Properties.Resources.search;
            pbFind.Location = new Point(603, 25);
            pbFind.Name = "pbFind";
            pbFind.Size = new Size(25, 25);
            pbFind.SizeMode = PictureBoxSizeMode.Zoom;
            pbFind.TabIndex = 26;
            pbFind.TabStop = false;
            pbFind.Click += PbFind_Click;
            // 
            // lbAlias
            // 
            lbAlias.AutoSize = true;
            lbAlias.Location = new Point(1, 85);
            lbAlias.Name = "lbAlias";
            lbAlias.Size = new Size(68, 17);
            lbAlias.TabIndex = 24;
            lbAlias.Text = "任务书简称";
            lbAlias.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbID
            // 
            lbID.AutoSize = true;
            lbID.Location = new Point(1, 29);
            lbID.Name = "lbID";
            lbID.Size = new Size(68, 17);
            lbID.TabIndex = 20;
            lbID.Text = "任务书编号";
            lbID.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbPro
            // 
            lbPro.AutoSize = true;
            lbPro.Location = new Point(1, 57);
            lbPro.Name = "lbPro";
            lbPro.Size = new Size(68, 17);
            lbPro.TabIndex = 22;
            lbPro.Text = "任务书名称";
            lbPro.TextAlign = ContentAlignment.TopCenter;
            // 
            // ucProjectParameters1
            // 
            ucProjectParameters1.Dock = DockStyle.Fill;
            ucProjectParameters1.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ucProjectParameters1.Location = new Point(0, 146);
            ucProjectParameters1.Margin = new Padding(4);
            ucProjectParameters1.Name = "ucProjectParameters1";
            projectParams1.AIRINLETMETHOD = 0;
            projectParams1.AirtightValue = 0;
            projectParams1.CANISTERWITHSVG = 0;
            projectParams1.DoorStandard = 0;
            projectParams1.DUSTRFRNTSETUP = 0;
            projectParams1.EXHSTDUCTINSTLL = 0;
            projectParams1.OILCOLLLAYOUT = 0;
            projectParams1.POSITIONOFAVMD = 0;
            projectParams1.VNTMETHOD = 0;
            ucProjectParameters1.ProjectParams = projectParams1;
            ucProjectParameters1.Size = new Size(632, 224);
            ucProjectParameters1.TabIndex = 31;
            // 
            // AddProjectV3
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(632, 407);
            Controls.Add(ucProjectParameters1);
            Controls.Add(pnlProject);
            Controls.Add(pnlBottom);
            Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddProjectV3";
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择任务书";
            Load += AddProject_Load;
            pnlBottom.ResumeLayout(false);
            pnlProject.ResumeLayout(false);
            gbProjectInfo.ResumeLayout(false);
            gbProjectInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbFind).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Panel pnlProject;
        private System.Windows.Forms.GroupBox gbProjectInfo;
        private System.Windows.Forms.TextBox tbProjectArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbAlias;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.TextBox tbPro;
        private System.Windows.Forms.PictureBox pbFind;
        private System.Windows.Forms.Label lbAlias;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label lbPro;
        private System.Windows.Forms.Button btnParamExpand;
        private UserControls.ucProjectParameters ucProjectParameters1;
    }
}
