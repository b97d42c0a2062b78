/*
 * Lets the user write one attribute value into title-frame block references in the active ZwCAD
 * drawing. On load it collects every frame reference in the drawing, fills the tag list with the
 * sorted, distinct attribute tags of their block definitions, and restores the last tag and value
 * from the ini file. The select button swaps the frame list for a picked set. OK saves the tag and
 * value, updates that attribute in each listed frame whose block defines it, and reports the
 * count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using DotNetARX;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    public class BlockAttInput : Form
    {
        /// <summary>
        /// Ini section holding the last used tag under "名称" and value under "值"; Load reads both
        /// keys and OK writes them back.
        /// </summary>
        private const string SectionAtt = "属性填写";

        private IContainer components = null;
        private GroupBox groupBoxAtt;
        private TextBox textBoxAttValue;
        private Label labelAttValue;
        private Label labelAttName;
        private Button buttonSelect;
        private Button buttonOK;
        private Button buttonCancel;
        private ComboBox comboBoxFrameAtt;

        public BlockAttInput()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Frames that OK will update; Load fills it from the whole drawing, and the select button
        /// replaces it.
        /// </summary>
        List<BlockReference> frames = new List<BlockReference>();
        private Label labelNo;

        private void BlockAttInput_Load(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (var myT = db.TransactionManager.StartTransaction())
            {
                frames = db.GetBlockRefsInDatabase(FrameArgs.GetAllFrameNames());
                if (frames.Count == 0)
                {
                    MessageBox.Show("\n当前图纸无图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // With no frames, the dialog is closed here and the list is never filled.
                    Close();
                    return;
                }
                labelNo.Text = $"{frames.Count}个";
                // Block names are deduplicated first, so each definition's tags are read only
                // once. For example, 10 frames of 2 block types give just 2 lookups, and a tag
                // shared by both types is listed once.
                comboBoxFrameAtt.DataSource = frames
                    .Select(d => d.GetBlockName())
                    .Distinct()
                    .ToList()
                    .SelectMany(d => db.GetAttributesInBlock(d, false).Keys)
                    .Distinct()
                    .OrderBy(d => d)
                    .ToList();
                // Without ini entries, the tag defaults to "设计" and the value to an empty string.
                comboBoxFrameAtt.Text = Commands.ReadIniValue(SectionAtt, "名称", "设计");
                textBoxAttValue.Text = Commands.ReadIniValue(SectionAtt, "值", "");
                myT.Commit();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
            int count = 0;
            // With an empty list, nothing is saved or changed and the message reports 0.
            if (frames.Count > 0)
            {
                Commands.WriteIniValue(SectionAtt, "值", textBoxAttValue.Text);
                Commands.WriteIniValue(SectionAtt, "名称", comboBoxFrameAtt.Text);
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (var myT = db.TransactionManager.StartTransaction())
                {
                    foreach (var frame in frames)
                    {
                        // The tag is checked against each frame's own block definition; frames
                        // lacking it are skipped and not counted.
                        if (db.GetAttributesInBlock(frame.GetBlockName(), false).ContainsKey(comboBoxFrameAtt.Text))
                        {
                            frame.ObjectId.UpdateAttributesInBlock(comboBoxFrameAtt.Text, textBoxAttValue.Text);
                            count++;
                        }
                    }
                    myT.Commit();
                }
            }
            MessageBox.Show($"已修改 {count} 个 {comboBoxFrameAtt.Text} 属性。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (var myT = db.TransactionManager.StartTransaction())
            {
                // The picked set replaces the list from Load, but the tag list is not rebuilt, so
                // it still shows tags from all frames in the drawing.
                frames = db.GetSelectionOfBlockRefs("\n选择图块：", FrameArgs.GetAllFrameNames());
                labelNo.Text = $"{frames.Count}个";
                myT.Commit();
            }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values, so under ShowDialog either button closes the
        /// form after its Click handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxAtt = new System.Windows.Forms.GroupBox();
            this.comboBoxFrameAtt = new System.Windows.Forms.ComboBox();
            this.textBoxAttValue = new System.Windows.Forms.TextBox();
            this.labelAttValue = new System.Windows.Forms.Label();
            this.labelAttName = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelNo = new System.Windows.Forms.Label();
            this.groupBoxAtt.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAtt
            // 
            this.groupBoxAtt.Controls.Add(this.comboBoxFrameAtt);
            this.groupBoxAtt.Controls.Add(this.textBoxAttValue);
            this.groupBoxAtt.Controls.Add(this.labelAttValue);
            this.groupBoxAtt.Controls.Add(this.labelAttName);
            this.groupBoxAtt.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAtt.Name = "groupBoxAtt";
            this.groupBoxAtt.Size = new System.Drawing.Size(285, 86);
            this.groupBoxAtt.TabIndex = 1;
            this.groupBoxAtt.TabStop = false;
            this.groupBoxAtt.Text = "图框属性";
            // 
            // comboBoxFrameAtt
            // 
            this.comboBoxFrameAtt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameAtt.FormattingEnabled = true;
            this.comboBoxFrameAtt.Location = new System.Drawing.Point(9, 47);
            this.comboBoxFrameAtt.Name = "comboBoxFrameAtt";
            this.comboBoxFrameAtt.Size = new System.Drawing.Size(121, 25);
            this.comboBoxFrameAtt.TabIndex = 0;
            // 
            // textBoxAttValue
            // 
            this.textBoxAttValue.Location = new System.Drawing.Point(151, 49);
            this.textBoxAttValue.Name = "textBoxAttValue";
            this.textBoxAttValue.Size = new System.Drawing.Size(121, 23);
            this.textBoxAttValue.TabIndex = 1;
            // 
            // labelAttValue
            // 
            this.labelAttValue.AutoSize = true;
            this.labelAttValue.Location = new System.Drawing.Point(148, 24);
            this.labelAttValue.Name = "labelAttValue";
            this.labelAttValue.Size = new System.Drawing.Size(44, 17);
            this.labelAttValue.TabIndex = 0;
            this.labelAttValue.Text = "属性值";
            // 
            // labelAttName
            // 
            this.labelAttName.AutoSize = true;
            this.labelAttName.Location = new System.Drawing.Point(9, 24);
            this.labelAttName.Name = "labelAttName";
            this.labelAttName.Size = new System.Drawing.Size(56, 17);
            this.labelAttName.TabIndex = 0;
            this.labelAttName.Text = "属性名称";
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(12, 104);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 32);
            this.buttonSelect.TabIndex = 2;
            this.buttonSelect.Text = "选择对象";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(139, 104);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 32);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(222, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 32);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelNo
            // 
            this.labelNo.AutoSize = true;
            this.labelNo.Location = new System.Drawing.Point(92, 112);
            this.labelNo.Name = "labelNo";
            this.labelNo.Size = new System.Drawing.Size(32, 17);
            this.labelNo.TabIndex = 5;
            this.labelNo.Text = "数量";
            // 
            // BlockAttInput
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(314, 145);
            this.Controls.Add(this.labelNo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.groupBoxAtt);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlockAttInput";
            this.Text = "图块属性输入";
            this.Load += new System.EventHandler(this.BlockAttInput_Load);
            this.groupBoxAtt.ResumeLayout(false);
            this.groupBoxAtt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
