/*
 * Builds the fixed-size dimension settings dialog in code. InitializeComponent calls AddRow once
 * per field, and each call places its label and control at the shared rowY and then moves rowY 32
 * pixels down. The OK and Cancel buttons and the client height are placed from the final rowY, so
 * any new row must be added before them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririTro.RalveVik
{
    /// <summary>
    /// 标注参数设置。控件为 internal，由调用方在 ShowDialog 前后读写；确定、取消只设置 DialogResult。
    /// </summary>
    public class SetDimPara : Form
    {
        internal NumericUpDown numericUpDownScale;
        internal NumericUpDown numericUpDownBreak;
        internal NumericUpDown numericUpDownSpace;
        internal NumericUpDown numericUpDownPosition;
        internal NumericUpDown numericUpDownDimFind;
        internal NumericUpDown numericUpDownSecondDim;
        internal NumericUpDown numericUpDownThirdDim;
        internal ComboBox comboBoxDimNumber;
        internal TextBox textBoxNestLayer;
        internal TextBox textBoxDimLayer;
        private Button buttonOK;
        private Button btCancel;
        /// <summary>
        /// Top of the next row; AddRow reads and advances it, so it must hold 14 before the first
        /// call.
        /// </summary>
        private int rowY = 14;

        public SetDimPara()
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
                // Numeric fields here accept 1 to 100000, so zero cannot be entered.
                n.Maximum = 100000;
                n.Minimum = 1;
            }
            Controls.Add(label);
            Controls.Add(control);
            rowY += 32;
            return control;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownScale = AddRow("标注比例", new NumericUpDown { Name = "numericUpDownScale" });
            this.numericUpDownBreak = AddRow("断开距离", new NumericUpDown { Name = "numericUpDownBreak" });
            this.numericUpDownSpace = AddRow("标注间距", new NumericUpDown { Name = "numericUpDownSpace" });
            this.numericUpDownPosition = AddRow("标注位置", new NumericUpDown { Name = "numericUpDownPosition" });
            this.numericUpDownDimFind = AddRow("查找范围", new NumericUpDown { Name = "numericUpDownDimFind" });
            this.numericUpDownSecondDim = AddRow("第二道距离", new NumericUpDown { Name = "numericUpDownSecondDim" });
            this.numericUpDownThirdDim = AddRow("第三道距离", new NumericUpDown { Name = "numericUpDownThirdDim" });
            this.comboBoxDimNumber = AddRow("标注道数", new ComboBox { Name = "comboBoxDimNumber", DropDownStyle = ComboBoxStyle.DropDownList });
            this.textBoxNestLayer = AddRow("嵌套图层", new TextBox { Name = "textBoxNestLayer" });
            this.textBoxDimLayer = AddRow("标注图层", new TextBox { Name = "textBoxDimLayer" });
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
            this.Name = "SetDimPara";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "标注参数设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
