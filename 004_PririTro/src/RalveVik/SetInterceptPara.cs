/*
 * Builds the plane-intercept settings dialog in code. It stacks labelled rows with AddRow on the
 * shared rowY counter, then adds a check box, the title grid and the buttons, each placed at rowY
 * as it stands at that point. The client height comes from the final rowY, so anything inserted
 * must also advance it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririTro.RalveVik
{
    /// <summary>
    /// 平面截取参数设置。控件为 internal，由调用方在 ShowDialog 前后读写；确定、取消只设置 DialogResult。
    /// 图名表 dgvTitle 每行：简称、图名、房间名称（逗号分隔）。
    /// </summary>
    public class SetInterceptPara : Form
    {
        internal NumericUpDown numericUpDownBaseArea;
        internal NumericUpDown numericUpDownScale;
        internal NumericUpDown numericUpDownExtDote;
        internal NumericUpDown numericUpDownExtBreakLine;
        internal NumericUpDown numericUpDownDimFind;
        internal NumericUpDown numericUpDownFillet;
        internal NumericUpDown numericUpDownSecondDimDis;
        internal NumericUpDown numericUpDownThirdDimDis;
        internal CheckBox checkBoxOpenPrompt;
        internal TextBox textBoxDoteLineType;
        internal TextBox textBoxAxisBlockName;
        internal TextBox textBoxDeleteLayer;
        internal TextBox textBoxDimLayer;
        /// <summary>
        /// User row adding is turned off, so the caller must fill and read this grid.
        /// </summary>
        internal DataGridView dgvTitle;
        internal DataGridViewTextBoxColumn ShotName;
        internal DataGridViewTextBoxColumn Title;
        internal DataGridViewTextBoxColumn RoomName;
        private Button buttonOK;
        private Button btCancel;
        private int rowY = 14;

        public SetInterceptPara()
        {
            InitializeComponent();
        }

        private T AddRow<T>(string text, T control) where T : Control
        {
            var label = new Label { Text = text, AutoSize = true, Location = new Point(14, rowY + 3) };
            control.Location = new Point(120, rowY);
            control.Size = new Size(control is TextBox ? 250 : 120, 23);
            if (control is NumericUpDown n)
            {
                n.Maximum = 100000;
                // Numeric fields here start at 0, so zero is an allowed setting, unlike in the
                // dimension dialog.
                n.Minimum = 0;
            }
            Controls.Add(label);
            Controls.Add(control);
            rowY += 32;
            return control;
        }

        /// <summary>
        /// The grid is 120 pixels tall but rowY advances 128, which leaves an 8-pixel gap before
        /// the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownBaseArea = AddRow("分解面积(m²)", new NumericUpDown { Name = "numericUpDownBaseArea" });
            this.numericUpDownScale = AddRow("索引比例", new NumericUpDown { Name = "numericUpDownScale" });
            this.numericUpDownExtDote = AddRow("轴线延伸", new NumericUpDown { Name = "numericUpDownExtDote" });
            this.numericUpDownExtBreakLine = AddRow("折断线超出", new NumericUpDown { Name = "numericUpDownExtBreakLine" });
            this.numericUpDownDimFind = AddRow("标注查找范围", new NumericUpDown { Name = "numericUpDownDimFind" });
            this.numericUpDownFillet = AddRow("截取框圆角", new NumericUpDown { Name = "numericUpDownFillet" });
            this.numericUpDownSecondDimDis = AddRow("第二道距离", new NumericUpDown { Name = "numericUpDownSecondDimDis" });
            this.numericUpDownThirdDimDis = AddRow("第三道距离", new NumericUpDown { Name = "numericUpDownThirdDimDis" });
            this.textBoxDoteLineType = AddRow("轴线线型", new TextBox { Name = "textBoxDoteLineType" });
            this.textBoxAxisBlockName = AddRow("轴号块名", new TextBox { Name = "textBoxAxisBlockName" });
            this.textBoxDeleteLayer = AddRow("不复制图层", new TextBox { Name = "textBoxDeleteLayer" });
            this.textBoxDimLayer = AddRow("标注图层", new TextBox { Name = "textBoxDimLayer" });
            this.checkBoxOpenPrompt = new CheckBox { Name = "checkBoxOpenPrompt", Text = "开启提示", AutoSize = true, Location = new Point(14, rowY) };
            this.Controls.Add(this.checkBoxOpenPrompt);
            rowY += 32;
            this.ShotName = new DataGridViewTextBoxColumn { Name = "ShotName", HeaderText = "简称", Width = 60 };
            this.Title = new DataGridViewTextBoxColumn { Name = "Title", HeaderText = "图名", Width = 110 };
            this.RoomName = new DataGridViewTextBoxColumn { Name = "RoomName", HeaderText = "房间名称", Width = 170 };
            this.dgvTitle = new DataGridView { Name = "dgvTitle", AllowUserToAddRows = false, RowHeadersVisible = false, Location = new Point(14, rowY), Size = new Size(356, 120) };
            this.dgvTitle.Columns.AddRange(new DataGridViewColumn[] { this.ShotName, this.Title, this.RoomName });
            this.Controls.Add(this.dgvTitle);
            rowY += 128;
            this.buttonOK = new Button { Name = "buttonOK", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(194, rowY + 6), Size = new Size(80, 30) };
            this.btCancel = new Button { Name = "btCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(290, rowY + 6), Size = new Size(80, 30) };
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.btCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(384, rowY + 48);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetInterceptPara";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "平面截取参数设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
