/*
 * Fills a two-column list with the block name and then each attribute tag and value of the block
 * reference the user has selected, and refreshes it on each selection change. SelectedBlock is
 * shared by other code. It returns a block only when the implied selection holds exactly one
 * object whose block name matches one of the given patterns, and Null otherwise. So the list stays
 * empty when nothing, several objects or a non-matching object is selected.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Koubu
{
    /// <summary>
    /// 口部面板：图中只选中一个口部块时，列出它的块名和属性。
    /// </summary>
    public class PaletteKoubu : UserControl
    {
        private readonly ListView lvAtts = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public PaletteKoubu()
        {
            lvAtts.Columns.Add("名称", 120);
            lvAtts.Columns.Add("值", 200);
            Controls.Add(lvAtts);
        }

        /// <summary>
        /// 当前文档的选择集变化时由 Commands 挂接调用。
        /// </summary>
        public void ImpliedSelectionChanged(object sender, EventArgs e)
        {
            // Cleared first, so a selection that no longer qualifies leaves the list empty instead
            // of showing the previous block.
            lvAtts.Items.Clear();
            ObjectId id = SelectedBlock(CommonArgs.koubuKey, CommonArgs.koubuKeyV2);
            if (id.IsNull)
            {
                return;
            }
            lvAtts.Items.Add(new ListViewItem(new[] { "块名", id.GetBlockName() }));
            foreach (KeyValuePair<string, string> att in id.GetAttributesInBlockReference())
            {
                lvAtts.Items.Add(new ListViewItem(new[] { att.Key, att.Value }));
            }
        }

        /// <summary>
        /// 图中唯一选中的、块名与任一式样相符的块参照；否则为 Null。
        /// </summary>
        internal static ObjectId SelectedBlock(params string[] patterns)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            PromptSelectionResult psr = doc?.Editor.SelectImplied();
            // psr is null when there is no active document; the status is not OK when nothing is
            // preselected.
            if (psr == null || psr.Status != PromptStatus.OK || psr.Value.Count != 1)
            {
                return ObjectId.Null;
            }
            ObjectId id = psr.Value.GetObjectIds()[0];
            using (doc.LockDocument())
            {
                string name = id.GetBlockName();
                return !string.IsNullOrEmpty(name) && Array.Exists(patterns, p => Regex.IsMatch(name, p)) ? id : ObjectId.Null;
            }
        }
    }
}
