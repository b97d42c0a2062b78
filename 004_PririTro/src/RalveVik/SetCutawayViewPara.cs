/*
 * A modal settings dialog whose internal controls are read and written directly by the caller:
 * eleven numeric boxes, a style combo box, a prompt check box and two read-only text boxes. The
 * two text boxes are filled only through their adjacent picture boxes, which hide the form while a
 * CommonTools picker runs. OK and Cancel close the dialog with the matching DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PririTro.RalveVik
{
    public class SetCutawayViewPara : Form
    {
        private IContainer components;
        /// <summary>
        /// Every numeric box is limited to 100–10000 in InitializeComponent, so assigning a Value
        /// outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        internal NumericUpDown numericUpDownMaxBeam;
        internal NumericUpDown numericUpDownExtDote;
        internal NumericUpDown numericUpDownHorizontalDist;
        internal NumericUpDown numericUpDownSecondDim;
        internal NumericUpDown numericUpDownThirdDim;
        internal CheckBox checkBoxOpenPrompt;
        internal NumericUpDown numericUpDownExtBreakLine;
        internal NumericUpDown numericUpDownMinWall;
        internal NumericUpDown numericUpDownTitleOffset;
        internal ComboBox comboBoxdrawStyle;
        internal TextBox textBoxDoteLineType;
        internal TextBox textBoxAxisBlockName;
        private Label label3;
        private Label label9;
        private Label label8;
        private Label label12;
        private Label label1;
        private Label label7;
        private Label label5;
        private GroupBox groupBox1;
        private Button buttonOK;
        private Button btCancel;
        private PictureBox pictureBoxAxisBlockName;
        private PictureBox pictureBoxDoteLineType;
        private Label label13;
        private Label label6;
        private Label label2;
        private Label label10;
        internal NumericUpDown numericUpDownEntDist;
        private Label label4;
        internal NumericUpDown numericUpDownFrameDim;
        internal NumericUpDown numericUpDownNextDim;
        private Label label14;
        private Label label11;

        public SetCutawayViewPara()
        {
            InitializeComponent();
            // Each picture box carries its target text box in Tag, so the click handlers reach it
            // through sender.
            pictureBoxDoteLineType.Tag = textBoxDoteLineType;
            pictureBoxAxisBlockName.Tag = textBoxAxisBlockName;
        }

        private void pictureBoxDoteLineType_Click(object sender, EventArgs e)
        {
            // The form stays hidden while the picker runs and is shown again afterwards.
            Hide();
            TextBox textBox = (sender as PictureBox).Tag as TextBox;
            string lineTypeName = CommonTools.GetLineType();
            // An empty result leaves the previous text unchanged.
            if (lineTypeName != string.Empty)
            {
                textBox.Text = lineTypeName;
            }
            Show();
        }

        private void pictureBoxAxisBlockName_Click(object sender, EventArgs e)
        {
            Hide();
            TextBox textBox = (sender as PictureBox).Tag as TextBox;
            string blockName = CommonTools.GetBlockName();
            // Names beginning with "*" are rejected as well, keeping the prior text.
            if (blockName != string.Empty && !blockName.StartsWith("*"))
            {
                textBox.Text = blockName;
            }
            Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK and Cancel buttons are also AcceptButton and CancelButton, so Enter and Escape
        /// close the dialog with OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numericUpDownMaxBeam = new NumericUpDown();
            this.groupBox1 = new GroupBox();
            this.numericUpDownExtBreakLine = new NumericUpDown();
            this.comboBoxdrawStyle = new ComboBox();
            this.label12 = new Label();
            this.label2 = new Label();
            this.numericUpDownSecondDim = new NumericUpDown();
            this.numericUpDownTitleOffset = new NumericUpDown();
            this.numericUpDownExtDote = new NumericUpDown();
            this.numericUpDownThirdDim = new NumericUpDown();
            this.numericUpDownHorizontalDist = new NumericUpDown();
            this.numericUpDownFrameDim = new NumericUpDown();
            this.numericUpDownEntDist = new NumericUpDown();
            this.numericUpDownNextDim = new NumericUpDown();
            this.label9 = new Label();
            this.numericUpDownMinWall = new NumericUpDown();
            this.label3 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label14 = new Label();
            this.label5 = new Label();
            this.label11 = new Label();
            this.label4 = new Label();
            this.label10 = new Label();
            this.buttonOK = new Button();
            this.btCancel = new Button();
            this.textBoxAxisBlockName = new TextBox();
            this.pictureBoxAxisBlockName = new PictureBox();
            this.pictureBoxDoteLineType = new PictureBox();
            this.textBoxDoteLineType = new TextBox();
            this.label13 = new Label();
            this.label6 = new Label();
            this.checkBoxOpenPrompt = new CheckBox();
            ((ISupportInitialize)this.numericUpDownMaxBeam).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.numericUpDownExtBreakLine).BeginInit();
            ((ISupportInitialize)this.numericUpDownSecondDim).BeginInit();
            ((ISupportInitialize)this.numericUpDownTitleOffset).BeginInit();
            ((ISupportInitialize)this.numericUpDownExtDote).BeginInit();
            ((ISupportInitialize)this.numericUpDownThirdDim).BeginInit();
            ((ISupportInitialize)this.numericUpDownHorizontalDist).BeginInit();
            ((ISupportInitialize)this.numericUpDownFrameDim).BeginInit();
            ((ISupportInitialize)this.numericUpDownEntDist).BeginInit();
            ((ISupportInitialize)this.numericUpDownNextDim).BeginInit();
            ((ISupportInitialize)this.numericUpDownMinWall).BeginInit();
            ((ISupportInitialize)this.pictureBoxAxisBlockName).BeginInit();
            ((ISupportInitialize)this.pictureBoxDoteLineType).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(219, 118);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "最大挡梁";
            // 
            // numericUpDownMaxBeam
            // 
            this.numericUpDownMaxBeam.Location = new Point(281, 115);
            this.numericUpDownMaxBeam.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownMaxBeam.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownMaxBeam.Name = "numericUpDownMaxBeam";
            this.numericUpDownMaxBeam.Size = new Size(120, 23);
            this.numericUpDownMaxBeam.TabIndex = 0;
            this.numericUpDownMaxBeam.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownMaxBeam.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.numericUpDownExtBreakLine);
            this.groupBox1.Controls.Add(this.comboBoxdrawStyle);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDownSecondDim);
            this.groupBox1.Controls.Add(this.numericUpDownTitleOffset);
            this.groupBox1.Controls.Add(this.numericUpDownExtDote);
            this.groupBox1.Controls.Add(this.numericUpDownThirdDim);
            this.groupBox1.Controls.Add(this.numericUpDownHorizontalDist);
            this.groupBox1.Controls.Add(this.numericUpDownFrameDim);
            this.groupBox1.Controls.Add(this.numericUpDownEntDist);
            this.groupBox1.Controls.Add(this.numericUpDownNextDim);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.numericUpDownMinWall);
            this.groupBox1.Controls.Add(this.numericUpDownMaxBeam);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(413, 211);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "剖立面参数";
            // 
            // numericUpDownExtBreakLine
            // 
            this.numericUpDownExtBreakLine.Location = new Point(281, 146);
            this.numericUpDownExtBreakLine.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownExtBreakLine.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownExtBreakLine.Name = "numericUpDownExtBreakLine";
            this.numericUpDownExtBreakLine.Size = new Size(120, 23);
            this.numericUpDownExtBreakLine.TabIndex = 13;
            this.numericUpDownExtBreakLine.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownExtBreakLine.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // comboBoxdrawStyle
            // 
            this.comboBoxdrawStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxdrawStyle.FormattingEnabled = true;
            this.comboBoxdrawStyle.Location = new Point(68, 23);
            this.comboBoxdrawStyle.Name = "comboBoxdrawStyle";
            this.comboBoxdrawStyle.Size = new Size(120, 25);
            this.comboBoxdrawStyle.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(6, 27);
            this.label12.Name = "label12";
            this.label12.Size = new Size(56, 17);
            this.label12.TabIndex = 9;
            this.label12.Text = "剖面样式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(219, 149);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 17);
            this.label2.TabIndex = 12;
            this.label2.Text = "折断超出";
            // 
            // numericUpDownSecondDim
            // 
            this.numericUpDownSecondDim.Location = new Point(69, 177);
            this.numericUpDownSecondDim.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownSecondDim.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownSecondDim.Name = "numericUpDownSecondDim";
            this.numericUpDownSecondDim.Size = new Size(120, 23);
            this.numericUpDownSecondDim.TabIndex = 6;
            this.numericUpDownSecondDim.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownSecondDim.Value = new decimal(new int[] { 400, 0, 0, 0 });
            // 
            // numericUpDownTitleOffset
            // 
            this.numericUpDownTitleOffset.Location = new Point(69, 115);
            this.numericUpDownTitleOffset.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownTitleOffset.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownTitleOffset.Name = "numericUpDownTitleOffset";
            this.numericUpDownTitleOffset.Size = new Size(120, 23);
            this.numericUpDownTitleOffset.TabIndex = 4;
            this.numericUpDownTitleOffset.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownTitleOffset.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // numericUpDownExtDote
            // 
            this.numericUpDownExtDote.Location = new Point(69, 146);
            this.numericUpDownExtDote.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownExtDote.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownExtDote.Name = "numericUpDownExtDote";
            this.numericUpDownExtDote.Size = new Size(120, 23);
            this.numericUpDownExtDote.TabIndex = 4;
            this.numericUpDownExtDote.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownExtDote.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // numericUpDownThirdDim
            // 
            this.numericUpDownThirdDim.Location = new Point(281, 177);
            this.numericUpDownThirdDim.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownThirdDim.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownThirdDim.Name = "numericUpDownThirdDim";
            this.numericUpDownThirdDim.Size = new Size(120, 23);
            this.numericUpDownThirdDim.TabIndex = 7;
            this.numericUpDownThirdDim.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownThirdDim.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // numericUpDownHorizontalDist
            // 
            this.numericUpDownHorizontalDist.Location = new Point(280, 24);
            this.numericUpDownHorizontalDist.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownHorizontalDist.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownHorizontalDist.Name = "numericUpDownHorizontalDist";
            this.numericUpDownHorizontalDist.Size = new Size(120, 23);
            this.numericUpDownHorizontalDist.TabIndex = 2;
            this.numericUpDownHorizontalDist.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownHorizontalDist.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            // 
            // numericUpDownFrameDim
            // 
            this.numericUpDownFrameDim.Location = new Point(69, 86);
            this.numericUpDownFrameDim.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownFrameDim.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownFrameDim.Name = "numericUpDownFrameDim";
            this.numericUpDownFrameDim.Size = new Size(120, 23);
            this.numericUpDownFrameDim.TabIndex = 3;
            this.numericUpDownFrameDim.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownFrameDim.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // numericUpDownEntDist
            // 
            this.numericUpDownEntDist.Location = new Point(69, 57);
            this.numericUpDownEntDist.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownEntDist.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownEntDist.Name = "numericUpDownEntDist";
            this.numericUpDownEntDist.Size = new Size(120, 23);
            this.numericUpDownEntDist.TabIndex = 3;
            this.numericUpDownEntDist.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownEntDist.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // numericUpDownNextDim
            // 
            this.numericUpDownNextDim.Location = new Point(280, 85);
            this.numericUpDownNextDim.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownNextDim.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownNextDim.Name = "numericUpDownNextDim";
            this.numericUpDownNextDim.Size = new Size(120, 23);
            this.numericUpDownNextDim.TabIndex = 0;
            this.numericUpDownNextDim.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownNextDim.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(7, 180);
            this.label9.Name = "label9";
            this.label9.Size = new Size(56, 17);
            this.label9.TabIndex = 0;
            this.label9.Text = "第二尺寸";
            // 
            // numericUpDownMinWall
            // 
            this.numericUpDownMinWall.Location = new Point(280, 56);
            this.numericUpDownMinWall.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownMinWall.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownMinWall.Name = "numericUpDownMinWall";
            this.numericUpDownMinWall.Size = new Size(120, 23);
            this.numericUpDownMinWall.TabIndex = 0;
            this.numericUpDownMinWall.TextAlign = HorizontalAlignment.Center;
            this.numericUpDownMinWall.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(7, 118);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "图名偏移";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(7, 149);
            this.label7.Name = "label7";
            this.label7.Size = new Size(56, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "轴线延长";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(219, 180);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "第三尺寸";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(7, 89);
            this.label14.Name = "label14";
            this.label14.Size = new Size(56, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "框标合并";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(218, 27);
            this.label5.Name = "label5";
            this.label5.Size = new Size(56, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "间隔距离";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(218, 88);
            this.label11.Name = "label11";
            this.label11.Size = new Size(56, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "邻标合并";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(7, 60);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "剖切延长";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(218, 59);
            this.label10.Name = "label10";
            this.label10.Size = new Size(56, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "最小墙厚";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.FlatStyle = FlatStyle.System;
            this.buttonOK.Location = new Point(233, 273);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(80, 36);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定(&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.FlatStyle = FlatStyle.System;
            this.btCancel.Location = new Point(345, 273);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 36);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // textBoxAxisBlockName
            // 
            this.textBoxAxisBlockName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.textBoxAxisBlockName.Location = new Point(292, 234);
            this.textBoxAxisBlockName.Name = "textBoxAxisBlockName";
            this.textBoxAxisBlockName.ReadOnly = true;
            this.textBoxAxisBlockName.Size = new Size(88, 23);
            this.textBoxAxisBlockName.TabIndex = 76;
            // 
            // pictureBoxAxisBlockName
            // 
            this.pictureBoxAxisBlockName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pictureBoxAxisBlockName.Image = PririTro.Properties.Resources.Select;
            this.pictureBoxAxisBlockName.Location = new Point(387, 233);
            this.pictureBoxAxisBlockName.Name = "pictureBoxAxisBlockName";
            this.pictureBoxAxisBlockName.Size = new Size(25, 25);
            this.pictureBoxAxisBlockName.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxAxisBlockName.TabIndex = 74;
            this.pictureBoxAxisBlockName.TabStop = false;
            this.pictureBoxAxisBlockName.Click += new EventHandler(this.pictureBoxAxisBlockName_Click);
            // 
            // pictureBoxDoteLineType
            // 
            this.pictureBoxDoteLineType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pictureBoxDoteLineType.Image = PririTro.Properties.Resources.Select;
            this.pictureBoxDoteLineType.Location = new Point(175, 233);
            this.pictureBoxDoteLineType.Name = "pictureBoxDoteLineType";
            this.pictureBoxDoteLineType.Size = new Size(25, 25);
            this.pictureBoxDoteLineType.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxDoteLineType.TabIndex = 75;
            this.pictureBoxDoteLineType.TabStop = false;
            this.pictureBoxDoteLineType.Click += new EventHandler(this.pictureBoxDoteLineType_Click);
            // 
            // textBoxDoteLineType
            // 
            this.textBoxDoteLineType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.textBoxDoteLineType.Location = new Point(80, 234);
            this.textBoxDoteLineType.Name = "textBoxDoteLineType";
            this.textBoxDoteLineType.ReadOnly = true;
            this.textBoxDoteLineType.Size = new Size(88, 23);
            this.textBoxDoteLineType.TabIndex = 77;
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(230, 237);
            this.label13.Name = "label13";
            this.label13.Size = new Size(56, 17);
            this.label13.TabIndex = 78;
            this.label13.Text = "轴号块名";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(18, 237);
            this.label6.Name = "label6";
            this.label6.Size = new Size(56, 17);
            this.label6.TabIndex = 79;
            this.label6.Text = "轴线线型";
            // 
            // checkBoxOpenPrompt
            // 
            this.checkBoxOpenPrompt.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxOpenPrompt.AutoSize = true;
            this.checkBoxOpenPrompt.Location = new Point(18, 281);
            this.checkBoxOpenPrompt.Name = "checkBoxOpenPrompt";
            this.checkBoxOpenPrompt.Size = new Size(75, 21);
            this.checkBoxOpenPrompt.TabIndex = 80;
            this.checkBoxOpenPrompt.Text = "开启提示";
            this.checkBoxOpenPrompt.UseVisualStyleBackColor = true;
            // 
            // SetCutawayViewPara
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(434, 318);
            this.Controls.Add(this.checkBoxOpenPrompt);
            this.Controls.Add(this.textBoxAxisBlockName);
            this.Controls.Add(this.pictureBoxAxisBlockName);
            this.Controls.Add(this.pictureBoxDoteLineType);
            this.Controls.Add(this.textBoxDoteLineType);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCutawayViewPara";
            this.Text = "剖立面参数设置";
            ((ISupportInitialize)this.numericUpDownMaxBeam).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.numericUpDownExtBreakLine).EndInit();
            ((ISupportInitialize)this.numericUpDownSecondDim).EndInit();
            ((ISupportInitialize)this.numericUpDownTitleOffset).EndInit();
            ((ISupportInitialize)this.numericUpDownExtDote).EndInit();
            ((ISupportInitialize)this.numericUpDownThirdDim).EndInit();
            ((ISupportInitialize)this.numericUpDownHorizontalDist).EndInit();
            ((ISupportInitialize)this.numericUpDownFrameDim).EndInit();
            ((ISupportInitialize)this.numericUpDownEntDist).EndInit();
            ((ISupportInitialize)this.numericUpDownNextDim).EndInit();
            ((ISupportInitialize)this.numericUpDownMinWall).EndInit();
            ((ISupportInitialize)this.pictureBoxAxisBlockName).EndInit();
            ((ISupportInitialize)this.pictureBoxDoteLineType).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
