/*
 * Edits one subject's named title lists, keeping them in memory. The dictionary is read once on
 * load, and the list box shows its keys. The text box edits the selected list with one title per
 * line, and buttonOK writes the whole dictionary back through FrameTools.WriteTitlesXML, so edits
 * reach storage only there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Frame
{
    /// <summary>
    /// 编辑图名列表：一个专业下的各个列表及其图名（每行一个图名）
    /// </summary>
    public partial class AddTitle_Edit : Form
    {
        private readonly string subject;
        private Dictionary<string, List<string>> dict;

        public AddTitle_Edit(string subject)
        {
            InitializeComponent();
            this.subject = subject;
        }

        private void AddTitle_Edit_Load(object sender, EventArgs e)
        {
            Text = "编辑图名列表 - " + subject;
            dict = FrameTools.ReadTitlesXML(subject);
            lbLists.DataSource = dict.Keys.ToList();
        }

        private void lbLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbTitles.Lines = lbLists.SelectedItem == null ? new string[0] : dict[lbLists.SelectedItem.ToString()].ToArray();
            tbListName.Text = lbLists.SelectedItem?.ToString();
        }

        private void tbTitles_TextChanged(object sender, EventArgs e)
        {
            if (lbLists.SelectedItem != null)
            {
                // Each text change replaces the selected list with the trimmed, non-blank lines,
                // so blank lines and surrounding spaces never reach the saved lists. Setting Lines
                // in lbLists_SelectedIndexChanged also passes through here.
                dict[lbLists.SelectedItem.ToString()] = tbTitles.Lines.Select(d => d.Trim()).Where(d => d != "").ToList();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string name = tbListName.Text.Trim();
            if (name == "" || dict.ContainsKey(name))
            {
                MessageBox.Show("列表名称为空或已存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dict.Add(name, new List<string>());
            // Rebinding from a fresh key list is how the new name appears. Selecting it then loads
            // its empty list into tbTitles.
            lbLists.DataSource = dict.Keys.ToList();
            lbLists.SelectedItem = name;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (lbLists.SelectedItem != null)
            {
                dict.Remove(lbLists.SelectedItem.ToString());
                lbLists.DataSource = dict.Keys.ToList();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            FrameTools.WriteTitlesXML(subject, dict);
            DialogResult = DialogResult.OK;
        }
    }
}
