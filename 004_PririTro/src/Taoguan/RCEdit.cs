/*
 * Edits the extended data of casing block references handed in by the caller and refreshes their
 * labels. Loading reads the discipline's section of the catalogue, shows values that all casings
 * share, and picks a region. Changing the region reloads the catalogue data; changing the type
 * refills the sizes; changing the size shows the matching code. OK writes the filled fields to
 * each casing, derives code, detail and remark from the catalogue data, and writes the code and
 * elevation into the label block found for that casing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DotNetARX;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace PririTro.Taoguan
{
    /// <summary>
    /// 套管编辑：改写所选套管的类型、尺寸、标高（留空的项不改），按套管目录重算代号、大样、备注，并更新其标注。
    /// 在 RCEdit 命令的事务中运行，由命令提交。
    /// </summary>
    public class RCEdit : Form
    {
        private readonly List<BlockReference> listRC;
        /// <summary>
        /// The discipline comes from the ini section 套管, key 专业, defaulting to 给排水 when unset; it
        /// selects both the catalogue section and the remark rule in ButtonOK_Click.
        /// </summary>
        private readonly string subject = Commands.ReadIniValue("套管", "专业", "给排水");

        public RCEdit(List<BlockReference> blockRCs)
        {
            listRC = blockRCs;
            InitializeComponent();
        }

        /// <summary>所有套管的该项相同时为该值，否则为空。</summary>
        private string Common(string key)
        {
            // Example: types A, A, B give two distinct values, so the field shows empty; an empty
            // list also gives "".
            var values = listRC.Select(d => d.ObjectId.GetXDataValue(key)).Distinct().ToList();
            return values.Count == 1 ? values[0] : "";
        }

        private void RCEdit_Load(object sender, EventArgs e)
        {
            lbSubject.Text = subject + "套管 " + listRC.Count.ToString() + " 个";
            // The section is found by element name, so the ini value must match an element name of
            // the catalogue root exactly.
            var xSubject = TaoguanArgs.xRoot.Elements().Where(d => d.Name.ToString() == subject).FirstOrDefault();
            if (xSubject == null)
            {
                MessageBox.Show(subject + "套管配置有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                buttonOK.Enabled = false;
                return;
            }
            // The elevations are gathered from every 标高 element under 套管参数 and de-duplicated,
            // because several entries can list the same elevation.
            var elevations = xSubject.Elements("套管参数").Descendants("标高").Elements().Select(d => d.Value);
            cbElevation.Items.AddRange(elevations.Distinct().ToArray());
            string city = Common("地区");
            cbCity.DataSource = xSubject.Elements("套管代号").Elements().Select(d => d.Name.ToString()).ToList();
            // The region is set before the type and size, so the region's catalogue data is loaded
            // before CbType_TextChanged fills the sizes and CbSize_TextChanged looks up the code.
            cbCity.Text = city != "" ? city : Commands.ReadIniValue("套管", "地区", "上海");
            cbType.Text = Common("类型");
            cbSize.Text = Common("尺寸");
            cbElevation.Text = Common("标高");
        }

        private void CbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty region loads no catalogue data, which leaves the type list unchanged.
            if (cbCity.Text == "") return;
            TaoguanTools.RCCodeData(subject, cbCity.Text);
            // The typed text is saved and restored around refilling the list, so changing the
            // region does not lose the user's entry.
            string type = cbType.Text;
            cbType.Items.Clear();
            cbType.Items.AddRange(TaoguanArgs.listSubjectCodeData.Select(d => d.Type).Distinct().ToArray());
            cbType.Text = type;
        }

        private void CbType_TextChanged(object sender, EventArgs e)
        {
            string size = cbSize.Text;
            cbSize.Items.Clear();
            cbSize.Items.AddRange(TaoguanArgs.listSubjectCodeData.Where(d => d.Type == cbType.Text).Select(d => d.Size).ToArray());
            cbSize.Text = size;
            // This is called directly because restoring the same size text raises no TextChanged,
            // yet the code depends on the new type too.
            CbSize_TextChanged(sender, e);
        }

        private void CbSize_TextChanged(object sender, EventArgs e)
        {
            // 类型、尺寸都填时显示目录代号，留空时各套管按自己的值重算
            if (cbType.Text == "" || cbSize.Text == "")
            {
                tbCode.Text = "";
                return;
            }
            var r = TaoguanTools.ConvertCode(cbType.Text, cbSize.Text, TaoguanArgs.listSubjectCodeData);
            // A type and size pair that is not in the catalogue shows 自定义 instead of a code.
            tbCode.Text = r != null ? r.Code : "自定义";
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            var db = HostApplicationServices.WorkingDatabase;
            // The label blocks in the current space are collected once, and each casing's label is
            // then looked up in this list.
            var listRCInfo = db.GetBlockRefsInCurrentSpace(TaoguanArgs.blockRCInfos);
            foreach (var blockRC in listRC)
            {
                ObjectId id = blockRC.ObjectId;
                // Empty fields leave the casing's stored value in place, so one dialog can change
                // only some fields of many casings.
                if (cbType.Text != "") id.AddXData("类型", cbType.Text);
                if (cbSize.Text != "") id.AddXData("尺寸", cbSize.Text);
                if (cbElevation.Text != "") id.AddXData("标高", cbElevation.Text);
                id.AddXData("专业", subject);
                id.AddXData("地区", cbCity.Text);

                // The values are read back after writing, so a field left empty takes that
                // casing's own value into the code lookup.
                string rcType = id.GetXDataValue("类型");
                string rcSize = id.GetXDataValue("尺寸");
                var r = TaoguanTools.ConvertCode(rcType, rcSize, TaoguanArgs.listSubjectCodeData);
                id.AddXData("代号", r != null ? r.Code : "自定义");
                // The detail comes from the first catalogue entry of this type, and is "" when the
                // type is unknown.
                id.AddXData("大样", TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcType).Select(x => x.Detail).FirstOrDefault() ?? "");
                string remark = TaoguanArgs.listSubjectCodeData.Where(d => d.Type == rcType).Select(x => x.Remark).FirstOrDefault() ?? "";
                if (subject == "给排水")
                {
                    // 与通用设置相同：给排水的备注为类型备注加钢管外径
                    remark = short.TryParse(rcSize, out short dn) && TaoguanArgs.dicExternalDiameter.ContainsKey(dn) ? remark + TaoguanArgs.dicExternalDiameter[dn].ToString() : "自定义";
                }
                id.AddXData("备注", remark);

                // A casing with no matching label gets only its data updated.
                var blockRCInfo = TaoguanTools.GetRCInfoBlock(blockRC, listRCInfo);
                if (blockRCInfo != null)
                {
                    blockRCInfo.ObjectId.UpdateAttributesInBlock(new Dictionary<string, string>
                    {
                        { "代号", id.GetXDataValue("代号") },
                        { "标高", id.GetXDataValue("标高") },
                    });
                    TaoguanTools.ConvertInfo(blockRCInfo.ObjectId, blockRC);
                }
            }
        }

        /// <summary>
        /// The five label and field rows are placed in a loop 35 pixels apart starting at y = 45,
        /// so y ends at 220, the buttons sit at 225 and the client height is 270.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSubject = new System.Windows.Forms.Label();
            this.lbCity = new System.Windows.Forms.Label();
            this.cbCity = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbSize = new System.Windows.Forms.Label();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.lbElevation = new System.Windows.Forms.Label();
            this.cbElevation = new System.Windows.Forms.ComboBox();
            this.lbCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lbSubject.Location = new System.Drawing.Point(20, 15);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(300, 20);
            int y = 45;
            foreach (var (label, control, text) in new (Label, Control, string)[]
            {
                (lbCity, cbCity, "地区"), (lbType, cbType, "类型"), (lbSize, cbSize, "尺寸"), (lbElevation, cbElevation, "标高"), (lbCode, tbCode, "代号"),
            })
            {
                label.Location = new System.Drawing.Point(20, y + 3);
                label.Size = new System.Drawing.Size(50, 20);
                label.Text = text;
                control.Location = new System.Drawing.Point(80, y);
                control.Size = new System.Drawing.Size(240, 25);
                this.Controls.Add(label);
                this.Controls.Add(control);
                y += 35;
            }
            this.cbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCity.Name = "cbCity";
            this.cbCity.SelectedIndexChanged += new System.EventHandler(this.CbCity_SelectedIndexChanged);
            this.cbType.Name = "cbType";
            this.cbType.TextChanged += new System.EventHandler(this.CbType_TextChanged);
            this.cbSize.Name = "cbSize";
            this.cbSize.TextChanged += new System.EventHandler(this.CbSize_TextChanged);
            this.cbElevation.Name = "cbElevation";
            this.tbCode.Name = "tbCode";
            this.tbCode.ReadOnly = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(164, y + 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 32);
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, y + 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 32);
            this.buttonCancel.Text = "取消 (&C)";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(340, y + 50);
            this.Controls.Add(this.lbSubject);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RCEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "套管 编辑";
            this.Load += new System.EventHandler(this.RCEdit_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbSubject;
        private System.Windows.Forms.Label lbCity;
        private System.Windows.Forms.ComboBox cbCity;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lbSize;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.Label lbElevation;
        private System.Windows.Forms.ComboBox cbElevation;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
