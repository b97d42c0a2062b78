using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PririTro.Frame
{
    partial class FrameStampPosition
    {
        private Button btClose;
        private Button buttonOK;
        private System.ComponentModel.IContainer components;
        private DataGridView dgv;
        private DataGridViewTextBoxColumn dgv_stage;
        private DataGridViewTextBoxColumn dgv_major;
        private DataGridViewTextBoxColumn dgv_no;
        private DataGridViewTextBoxColumn col_name;
        private DataGridViewTextBoxColumn col_size;
        private ContextMenuStrip contextMenuStripPdfInfo;
        private ToolStripMenuItem toolStripMenuItemRefresh;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ToolStripMenuItemPlotInfo;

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
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            btClose = new Button();
            buttonOK = new Button();
            dgv = new DataGridView();
            dgv_stage = new DataGridViewTextBoxColumn();
            dgv_major = new DataGridViewTextBoxColumn();
            dgv_no = new DataGridViewTextBoxColumn();
            col_name = new DataGridViewTextBoxColumn();
            col_size = new DataGridViewTextBoxColumn();
            contextMenuStripPdfInfo = new ContextMenuStrip(components);
            toolStripMenuItemRefresh = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            ToolStripMenuItemPlotInfo = new ToolStripMenuItem();
            ((ISupportInitialize)dgv).BeginInit();
            contextMenuStripPdfInfo.SuspendLayout();
            SuspendLayout();
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.DialogResult = DialogResult.Cancel;
            btClose.Location = new Point(521, 208);
            btClose.Margin = new Padding(3, 4, 3, 4);
            btClose.Name = "btClose";
            btClose.Size = new Size(66, 25);
            btClose.TabIndex = 9;
            btClose.Text = "关闭 (&C)";
            btClose.UseVisualStyleBackColor = true;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(446, 208);
            buttonOK.Margin = new Padding(3, 4, 3, 4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(69, 25);
            buttonOK.TabIndex = 8;
            buttonOK.Text = "应用 (&A)";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Columns.AddRange(new DataGridViewColumn[]{dgv_stage, dgv_major, dgv_no, col_name, col_size});
            dgv.ContextMenuStrip = contextMenuStripPdfInfo;
            dgv.Location = new Point(3, 6);
            dgv.Margin = new Padding(3, 4, 3, 4);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = 23;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(584, 194);
            dgv.TabIndex = 7;
            dgv_stage.FillWeight = 105.5838F;
            dgv_stage.HeaderText = "项目阶段";
            dgv_stage.Name = "dgv_stage";
            dgv_major.FillWeight = 64.3401F;
            dgv_major.HeaderText = "专业";
            dgv_major.Name = "dgv_major";
            dgv_major.Resizable = DataGridViewTriState.True;
            dgv_no.FillWeight = 64.3401F;
            dgv_no.HeaderText = "图号";
            dgv_no.Name = "dgv_no";
            col_name.HeaderText = "图名";
            col_name.Name = "col_name";
            col_size.HeaderText = "图幅";
            col_size.Name = "col_size";
            contextMenuStripPdfInfo.Items.AddRange(new ToolStripItem[]{toolStripMenuItemRefresh, toolStripSeparator2, ToolStripMenuItemPlotInfo});
            contextMenuStripPdfInfo.Name = "contextMenuStripPdfInfo";
            contextMenuStripPdfInfo.Size = new Size(125, 54);
            contextMenuStripPdfInfo.Opening += new CancelEventHandler(contextMenuStripPdfInfo_Opening);
            toolStripMenuItemRefresh.Name = "toolStripMenuItemRefresh";
            toolStripMenuItemRefresh.ShortcutKeys = Keys.F5;
            toolStripMenuItemRefresh.Size = new Size(124, 22);
            toolStripMenuItemRefresh.Text = "刷新";
            toolStripMenuItemRefresh.Click += new System.EventHandler(toolStripMenuItemRefresh_Click);
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(121, 6);
            ToolStripMenuItemPlotInfo.Name = "ToolStripMenuItemPlotInfo";
            ToolStripMenuItemPlotInfo.Size = new Size(124, 22);
            ToolStripMenuItemPlotInfo.Text = "打印信息";
            ToolStripMenuItemPlotInfo.Click += new System.EventHandler(ToolStripMenuItemPlotInfo_Click);
            AutoScaleDimensions = new SizeF(7.0F, 17.0F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(591, 236);
            Controls.Add(btClose);
            Controls.Add(buttonOK);
            Controls.Add(dgv);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrameStampPosition";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "图框签章点位信息";
            ((ISupportInitialize)dgv).EndInit();
            contextMenuStripPdfInfo.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
