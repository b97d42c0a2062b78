/*
 * A form built in code that swaps selected block references for subject-specific blocks from the
 * entity library. TargetName is virtual, so a derived form can change which blocks convert and to
 * what name. On OK, the user logs in and picks a subject; the subject's letter is appended to each
 * convertible block name. Each distinct target name is downloaded once into libraryTempFolder and
 * reused. Names not in the library are recorded once and skipped afterwards. Every replacement is
 * made by InsertBlock.Replace inside a single transaction, and a message box then reports the
 * count and the missing names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using PririTro.Library;
using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Koubu
{
    /// <summary>
    /// 快排转方案：所选的快排块（块名合 koubuKeyV2、末段不是专业字母）换成图元库中所选专业的方案块，
    /// 块名为 快排块名_专业字母（A 建筑、S 结构、V 暖通、P 给排水、E 电气，即 XYSplit 拆方案所分的专业）。
    /// </summary>
    public class ConvertDesign : Form
    {
        /// <summary>
        /// Keys are shown in the combo box; each value is the letter appended to the block name.
        /// </summary>
        protected static readonly Dictionary<string, string> subjects = new Dictionary<string, string>
        {
            ["建筑"] = "A", ["结构"] = "S", ["暖通"] = "V", ["给排水"] = "P", ["电气"] = "E",
        };

        private readonly Label lbSubject = new Label { Location = new System.Drawing.Point(12, 18), AutoSize = true, Text = "专业" };
        protected readonly ComboBox cbSubject = new ComboBox { Name = "cbSubject", Location = new System.Drawing.Point(80, 14), Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button btOK = new Button { Name = "btOK", Location = new System.Drawing.Point(40, 56), Size = new System.Drawing.Size(80, 28), Text = "转  换" };
        private readonly Button btCancel = new Button { Name = "btCancel", Location = new System.Drawing.Point(140, 56), Size = new System.Drawing.Size(80, 28), Text = "取  消", DialogResult = DialogResult.Cancel };

        public ConvertDesign()
        {
            this.Text = "快排转方案";
            this.ClientSize = new System.Drawing.Size(260, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.CancelButton = btCancel;
            cbSubject.Items.AddRange(subjects.Keys.ToArray());
            // 默认为图纸所记的专业
            string subject = Application.DocumentManager.MdiActiveDocument.Database.GetSubject();
            // If the drawing's recorded subject is not a key, the form falls back to 建筑.
            cbSubject.SelectedItem = subjects.ContainsKey(subject) ? subject : "建筑";
            btOK.Click += BtOK_Click;
            this.Controls.AddRange(new Control[] { lbSubject, cbSubject, btOK, btCancel });
        }

        /// <summary>
        /// 块要换成的块名；不需转换的块为 null。
        /// </summary>
        protected virtual string TargetName(string blockName, string subject)
        {
            // A block "X" that matches koubuKeyV2 and is not already a solution block becomes
            // "X_A" for 建筑. Any other block gives null and is left alone.
            return Regex.IsMatch(blockName, CommonArgs.koubuKeyV2) && !CommonTools.IsSolutionBlock(blockName) ? blockName + "_" + subject : null;
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // If login fails, the form stays open so the user can retry or cancel.
            if (!Commands.LogIn())
            {
                return;
            }
            // The letter is read before the form is hidden.
            string subject = subjects[cbSubject.Text];
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            int count = 0;
            List<string> missing = new List<string>();
            Dictionary<string, string> files = new Dictionary<string, string>();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (BlockReference br in db.GetSelection<BlockReference>("\n选择要转换的图块:"))
                {
                    string name = TargetName(br.GetBlockName(), subject);
                    // A name already found missing is not requested again.
                    if (name == null || missing.Contains(name))
                    {
                        continue;
                    }
                    if (!files.ContainsKey(name))
                    {
                        // 每个块名只下载一次
                        EntityObject entityObject = ServerArgs.EntityManager.FindByName(name);
                        // The file is named after the target block, so every reference with that
                        // name reuses one download.
                        string file = Path.Combine(ServerArgs.libraryTempFolder, name + ".dwg");
                        if (entityObject == null || !ServerArgs.EntityManager.DownloadDwgFile(entityObject, file))
                        {
                            missing.Add(name);
                            continue;
                        }
                        files.Add(name, file);
                    }
                    // A null id from Replace means the swap did not happen, so it is not counted.
                    if (!InsertBlock.Replace(br, files[name], name).IsNull)
                    {
                        count++;
                    }
                }
                // All replacements are committed together.
                trans.Commit();
            }
            string message = "共转换" + count + "个图块。";
            if (missing.Count > 0)
            {
                // Each missing name is listed on its own line.
                message += "\n图元库中没有:\n" + string.Join("\n", missing);
            }
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
