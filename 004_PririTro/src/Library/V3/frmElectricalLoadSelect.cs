/*
 * Shows dictionary entries as a checked list and reduces the ticked ones to a single joined entry.
 * Set Sources first, because the SelectedItems setter only ticks or unticks entries already in the
 * list. The getter joins the values and labels of the ticked entries with commas. The setter
 * splits joined values back apart to tick the matching entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Authen.V3.WorkflowRESTAPI;

namespace PririTro.Library.V3
{
    /// <summary>
    /// 负荷内容多选：勾选字典项，结果为一项，其值与名称为所选各项以逗号连接（与 ucElectricalInfo 显示已存内容的方式相同）。
    /// </summary>
    public partial class frmElectricalLoadSelect : Form
    {
        public frmElectricalLoadSelect()
        {
            InitializeComponent();
            // Items are SysDictData objects, so each one is shown by its dictLabel.
            clbItems.DisplayMember = "dictLabel";
        }

        public List<SysDictData> Sources
        {
            set
            {
                clbItems.Items.Clear();
                clbItems.Items.AddRange(value.ToArray());
            }
        }

        /// <summary>
        /// Given items may themselves be joined values ("a,c"); null when nothing is ticked.
        /// </summary>
        public List<SysDictData> SelectedItems
        {
            get
            {
                List<SysDictData> items = clbItems.CheckedItems.Cast<SysDictData>().ToList();
                if (items.Count == 0)
                {
                    return null;
                }
                return new List<SysDictData>
                {
                    new SysDictData
                    {
                        // The type is taken from the first ticked entry. For example, ticking
                        // value "a" labelled "A" and value "c" labelled "C" gives dictValue "a,c"
                        // and dictLabel "A,C".
                        dictType = items[0].dictType,
                        dictValue = string.Join(",", items.Select(t => t.dictValue)),
                        dictLabel = string.Join(",", items.Select(t => t.dictLabel)),
                    }
                };
            }
            set
            {
                // For example, one given entry with dictValue "a,c" yields the values ["a","c"].
                List<string> values = value.SelectMany(t => t.dictValue.Split(',')).ToList();
                for (int i = 0; i < clbItems.Items.Count; i++)
                {
                    // Entries whose value is not among the given values are unticked, so earlier
                    // ticks are cleared.
                    clbItems.SetItemChecked(i, values.Contains(((SysDictData)clbItems.Items[i]).dictValue));
                }
            }
        }
    }
}
