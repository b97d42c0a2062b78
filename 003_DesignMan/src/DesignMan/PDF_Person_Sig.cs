/*
 * Lists the PDF files in a chosen folder with the signer names already recorded for each role, and
 * lets the logged-in user add digital signatures for chosen roles to the selected files.
 * ShowPdfSigInfo is the central refresh: it rewrites the folder path through the address map,
 * lists the PDFs, and reads each file's role-to-name signature info through Args. It keeps that
 * info in the row Tag and the full path in the file-name cell Tag. BtSign_Click and the plot-info
 * editor read those tags back. Both write each change to a temporary file beside the PDF, copy it
 * over the original, and refresh afterwards. The source folder and the address map are both saved
 * under the current user's registry settings key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Diagnostics;
using System.Drawing.Printing;
using iText.Kernel.Pdf;
using Authen;
using Authen.Common;
using Authen.Utils;

namespace DesignMan
{
    /// <summary>
    /// Dialog form whose grid rows carry per-file state in their Tags; the handlers below depend on
    /// that layout.
    /// </summary>
    public class PDF_Person_Sig : Form
    {
        /// <summary>
        /// Path-prefix rewrite map from key to value, shared by every instance of the form because
        /// it is static. It is loaded in the Load handler and replaced as a whole by the address
        /// dialog. ShowPdfSigInfo applies only the first key that matches.
        /// </summary>
        private static Dictionary<string, string> dicAddressReplace = new Dictionary<string, string>();

        public PDF_Person_Sig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Highlight for focus or hover on the buttons wired to it, swapping in the Args colours.
        /// The sender must be a Button.
        /// </summary>
        private void Bt_Enter(object sender, EventArgs e)
        {
            Button b = sender as Button;
            b.BackColor = Args.Strong;
            b.ForeColor = Args.Back;
        }

        /// <summary>
        /// Restores the normal colours set in Bt_Enter; wired to both Leave and MouseLeave.
        /// </summary>
        private void Bt_Leave(object sender, EventArgs e)
        {
            Button b = sender as Button;
            b.BackColor = Args.Back;
            b.ForeColor = Args.Fore;
        }

        /// <summary>
        /// Restores the last used folder from the current user's settings key. The text box stays
        /// unchanged if the key or the value is absent.
        /// </summary>
        private void ReadArgs()
        {
            RegistryKey delKey = Registry.CurrentUser;
            RegistryKey subKey = delKey.OpenSubKey(@"Software\AlviLio\User");
            if (subKey != null)
            {
                object sourceFolder = subKey.GetValue("DigitSigSourceFolder");
                if (sourceFolder != null) tbSrc.Text = sourceFolder.ToString();
            }
        }

        /// <summary>
        /// Saves the folder to the same value ReadArgs reads. BtSign_Click calls it first, so the
        /// folder is kept even if signing is then cancelled.
        /// </summary>
        private void KeepArgs()
        {
            // Normalises the path before saving, e.g. " D:\Plans\\ " becomes "D:\Plans".
            tbSrc.Text = tbSrc.Text.Trim().TrimEnd(new char[] { '\\' }).Trim();
            RegistryKey delKey = Registry.CurrentUser;
            RegistryKey subKey = delKey.OpenSubKey("Software", true);
            RegistryKey subXyz = subKey.CreateSubKey("AlviLio");
            RegistryKey subUser = subXyz.CreateSubKey("User");
            subUser.SetValue("DigitSigSourceFolder", tbSrc.Text);
        }

        private void PDF_Person_Sig_Load(object sender, EventArgs e)
        {
            // Appends the logged-in user's email and name to the title, so a login must already
            // exist when the form loads.
            this.Text = this.Text + " - (" + Authen.Cmds.loginUser.UserProfile.UserBase.Email + ") " + Authen.Cmds.loginUser.UserProfile.UserBase.User_name;

            // Order matters: the folder is read first and the map loaded next, because
            // ShowPdfSigInfo rewrites the folder through that map.
            ReadArgs();
            dicAddressReplace = Args.GetAddressReplace();
            if (tbSrc.Text != "") ShowPdfSigInfo();
        }

        private void PbSrc_Click(object sender, EventArgs e)
        {
            // The browser opens at the current folder, and a new choice lists its PDFs at once.
            fbd.Description = "选择 PDF 所在文件夹：";
            fbd.ShowNewFolderButton = false;
            fbd.SelectedPath = tbSrc.Text;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbSrc.Text = fbd.SelectedPath;
                ShowPdfSigInfo();
            }
        }

        private void TbSrc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter re-lists only when the box holds non-blank text.
            if (!string.IsNullOrWhiteSpace(tbSrc.Text) && e.KeyCode == Keys.Enter) ShowPdfSigInfo();
        }

        private void CkSubFolder_CheckedChanged(object sender, EventArgs e)
        {
            ShowPdfSigInfo();
        }

        private void TsmiRefresh_Click(object sender, EventArgs e)
        {
            ShowPdfSigInfo();
        }

        /// <summary>
        /// Rebuilds the grid from scratch, so row selections and any earlier per-row Tags are
        /// dropped on every call.
        /// </summary>
        private void ShowPdfSigInfo()
        {
            dgvPdf.Rows.Clear();

            // The first key the path starts with wins, in dictionary enumeration order. The
            // rewritten path is written back to the box, so later saves and signing use it.
            // Example: key "X:\Jobs", value "Y:\Jobs" turns "X:\Jobs\A1" into "Y:\Jobs\A1".
            foreach (var item in dicAddressReplace)
            {
                if (tbSrc.Text.StartsWith(item.Key))
                {
                    tbSrc.Text = tbSrc.Text.Replace(item.Key, item.Value);
                    break;
                }
            }

            // A missing folder gives no message; the grid stays empty and the path is selected for
            // retyping.
            if (!Directory.Exists(tbSrc.Text))
            {
                tbSrc.SelectAll();
                tbSrc.Focus();
                return;
            }

            // The subfolder box picks between the top folder only and the whole tree.
            SearchOption option = ckSubFolder.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            List<string> lstPdf = Directory.GetFiles(tbSrc.Text, "*.pdf", option).ToList();

            // A folder with no PDFs shows an error and leaves the grid empty.
            if (lstPdf.Count() == 0)
            {
                MessageBox.Show("所选文件夹不包含 .pdf 文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbSrc.SelectAll();
                tbSrc.Focus();
                return;
            }

            foreach (string item in lstPdf)
            {
                Dictionary<string, string> sigInfo = null;
                // A file whose signature info can't be read is reported and skipped, so it gets no
                // row.
                try
                {
                    sigInfo = Args.GetSigInfo(item);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("无法读取以下文件：\n\n{0}", ex) + item, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    continue;
                }

                // The row Tag holds the role-to-name map that BtSign_Click uses to skip roles
                // already signed. The number shown is one-based.
                int index = dgvPdf.Rows.Add(new DataGridViewRow());
                dgvPdf.Rows[index].Tag = sigInfo;
                dgvPdf.Rows[index].Cells[dgv_id.Name].Value = index + 1;
                dgvPdf.Rows[index].Cells[dgv_fileName.Name].Value=Path.GetFileNameWithoutExtension(item);
                // The full path is kept in the file-name cell Tag; signing, double-click and the
                // plot editor read it from there, some of them as Cells[1].
                dgvPdf.Rows[index].Cells[dgv_fileName.Name].Tag = item;
                GetPdfInfo(dgvPdf.Rows[index], item);
                dgvPdf.Rows[index].Cells[dgv_manager.Name].Value = GetSigInfoDetail(sigInfo, "Manager");
                dgvPdf.Rows[index].Cells[dgv_manager1.Name].Value = GetSigInfoDetail(sigInfo, "Acting");
                dgvPdf.Rows[index].Cells[dgv_autho.Name].Value = GetSigInfoDetail(sigInfo, "Autho");
                dgvPdf.Rows[index].Cells[dgv_audit.Name].Value = GetSigInfoDetail(sigInfo, "Audit");
                dgvPdf.Rows[index].Cells[dgv_lead.Name].Value = GetSigInfoDetail(sigInfo, "Lead");
                dgvPdf.Rows[index].Cells[dgv_lead1.Name].Value = GetSigInfoDetail(sigInfo, "Assistant");
                dgvPdf.Rows[index].Cells[dgv_check.Name].Value = GetSigInfoDetail(sigInfo, "Check");
                // The design and draw columns each merge two role keys into one cell.
                dgvPdf.Rows[index].Cells[dgv_design.Name].Value = GetSigInfoDetail(sigInfo, "Design", "Design2");
                dgvPdf.Rows[index].Cells[dgv_draw.Name].Value = GetSigInfoDetail(sigInfo, "Draw", "Draw2");
                dgvPdf.Rows[index].Cells[dgv_cross_a.Name].Value = GetSigInfoDetail(sigInfo, "CrossArch");
                dgvPdf.Rows[index].Cells[dgv_cross_s.Name].Value = GetSigInfoDetail(sigInfo, "CrossStru");
                dgvPdf.Rows[index].Cells[dgv_cross_v.Name].Value = GetSigInfoDetail(sigInfo, "CrossVent");
                dgvPdf.Rows[index].Cells[dgv_cross_p.Name].Value = GetSigInfoDetail(sigInfo, "CrossPlum");
                dgvPdf.Rows[index].Cells[dgv_cross_e.Name].Value = GetSigInfoDetail(sigInfo, "CrossElec");
                dgvPdf.Rows[index].Cells[dgv_approve_1.Name].Value = GetSigInfoDetail(sigInfo, "ShenPi1");
                dgvPdf.Rows[index].Cells[dgv_approve_2.Name].Value = GetSigInfoDetail(sigInfo, "ShenPi2");
                dgvPdf.Rows[index].Cells[dgv_approve_3.Name].Value = GetSigInfoDetail(sigInfo, "ShenPi3");
                dgvPdf.Rows[index].Cells[dgv_made_1.Name].Value = GetSigInfoDetail(sigInfo, "BianZhi1");
                dgvPdf.Rows[index].Cells[dgv_made_2.Name].Value = GetSigInfoDetail(sigInfo, "BianZhi2");
            }
        }

        /// <summary>
        /// Sets the status text from the lookup's result. It stores the out value in the cell Tag
        /// in either case, and the plot-info editor reads it from there.
        /// </summary>
        private void GetPdfInfo(DataGridViewRow row, string pdf)
        {
            ServerArgs.PDFPlotInfo kk;
            if (Args.GetPDFPlotInfo(pdf, out kk))
            {
                row.Cells["dgv_PlotStatus"].Value = "正常";
            }
            else
            {
                row.Cells["dgv_PlotStatus"].Value = "缺失信息";

            }
            row.Cells["dgv_PlotStatus"].Tag = kk;
        }

        /// <summary>
        /// Collects names in the order the roles are given and skips absent roles. It joins them
        /// with a full-width comma, so Design="A" and Design2="B" give "A，B", and no match gives
        /// "".
        /// </summary>
        private string GetSigInfoDetail(Dictionary<string, string> sigInfo, params string[] roles)
        {
            List<string> names = new List<string>();
            foreach (string role in roles)
            {
                if (sigInfo.Keys.Contains(role))
                {
                    names.Add(sigInfo[role]);
                }
            }
            return string.Join("，", names);
        }

        /// <summary>
        /// Column indexes follow the Columns.AddRange order: 3–11 are the nine own-discipline role
        /// columns, 12–16 the five cross-check columns, 17–21 the approval and compiled-by columns.
        /// Both the unchecked and the newly checked radio button raise this event. The later call,
        /// from the checked one, leaves the right set visible.
        /// </summary>
        private void Contents_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton contents = sender as RadioButton;
            for (int i = 3; i <= 11; i++)
            {
                dgvPdf.Columns[i].Visible = contents == rbSubject;
            }
            for (int i = 12; i <= 16; i++)
            {
                dgvPdf.Columns[i].Visible = contents == rbCross;
            }
            for (int i = 17; i <= 21; i++)
            {
                dgvPdf.Columns[i].Visible = contents == rbApprove;
            }
        }

        /// <summary>
        /// Selects or clears every row; signing and the plot editor act on the selected rows.
        /// </summary>
        private void CkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvPdf.Rows)
            {
                row.Selected = ckAll.Checked;
            }
        }

        /// <summary>
        /// Signs each selected file for each chosen role. Before anything is signed it needs a
        /// selection, a confirmed role dialog, at least one role, a password and a valid
        /// certificate; if any of these is missing it stops without signing.
        /// </summary>
        private void BtSign_Click(object sender, EventArgs e)
        {
            KeepArgs();

            if (dgvPdf.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要签名的 PDF 文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Dictionary<string, string> userRoles = new Dictionary<string, string>();

            // The role dialog shows only the group box matching the current view, moved to a
            // common spot, and the dialog is narrowed to fit that box.
            PDF_Person_Sig_Role dr = new PDF_Person_Sig_Role();
            GroupBox gbCurrent = new GroupBox();
            if (rbSubject.Checked) gbCurrent = dr.gbSubject;
            else if (rbCross.Checked) gbCurrent = dr.gbCross;
            else gbCurrent = dr.gbApprove;

            dr.gbSubject.Location = dr.gbCross.Location = dr.gbApprove.Location = new Point(12, 12);
            dr.gbSubject.Visible = rbSubject.Checked;
            dr.gbCross.Visible = rbCross.Checked;
            dr.gbApprove.Visible = rbApprove.Checked;
            dr.Width = 320;

            if (dr.ShowDialog() == DialogResult.OK)
            {
                foreach (var item in gbCurrent.Controls.OfType<CheckBox>())
                {
                    if (item.Checked)
                    {
                        // The role key is the check box name without its first two characters,
                        // e.g. a box named ckDesign gives "Design". It must match the keys in the
                        // row's signature map, and the box text goes to PDFSig with it.
                        string roleKey = item.Name.Substring(2);
                        userRoles.Add(roleKey, item.Text);
                    }
                }
            }
            else return;

            if (userRoles.Count() == 0) return;

            string pwd = Args.GetUserCertPwd(false);
            // An empty password is taken as the user backing out.
            if (pwd == "") return;

            string certFileBase = Args.GetCertFileBase();
            string certFileName = Args.GetCertFileName(certFileBase);


            // The wait cursor covers the whole batch, and a failed certificate check ends it
            // silently.
            using (new WaitCursor())
            {
                //检查证书文件
                if (!Args.ValidateCertificate(certFileBase, pwd))
                    return;

                string sbReadOnly = "";
                foreach (DataGridViewRow row in dgvPdf.SelectedRows)
                {
                    string sFileName = row.Cells[1].Tag.ToString();
                    FileInfo fileInfo = new FileInfo(sFileName);
                    // Locked or missing files are gathered and reported in one message after the
                    // loop instead of stopping the batch.
                    if (Args.IsFileLocked(fileInfo))
                    {
                        sbReadOnly += sFileName + "\n";
                        continue;
                    }
                    bool hasSigned = false;

                    try
                    {
                        // Whether the file already has a signature is passed to PDFSig. If the
                        // check throws, the file is treated as unsigned.
                        hasSigned = Args.PDFHasSig(sFileName);
                    }
                    catch
                    {
                    }

                    // The temporary file sits in the same folder under one fixed name, so files
                    // are processed one at a time.
                    string desFile = Path.Combine(Path.GetDirectoryName(sFileName), "_should_be_deleted.pdf");
                    Dictionary<string, string> sigInfo = (Dictionary<string, string>)row.Tag;
                    foreach (var item in userRoles)
                    {
                        // Roles found in the signature map read at the last refresh are skipped.
                        // The map is not updated inside this loop.
                        if (sigInfo.Keys.Contains(item.Key)) continue;
                        // After each success the signed copy replaces the original, so the next
                        // role signs on top of it, with hasSigned now true. A failed role leaves
                        // the original untouched.
                        bool suc = Args.PDFSig(sFileName, desFile, certFileName, pwd, item.Key, item.Value, Args.sigLocation, hasSigned, null, null);
                        if (suc)
                        {
                            hasSigned = true;
                            File.Copy(desFile, sFileName, true);
                            File.Delete(desFile);
                        }
                    }
                }

                if (sbReadOnly != "")
                {
                    MessageBox.Show("文件\n\n" + sbReadOnly + "\n为只读，或已被另一程序打开，或文件已不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Re-reads every file so the grid shows the new signers; this also clears the
                // selection.
                ShowPdfSigInfo();
            }
        }

        /// <summary>
        /// Opens the file in its default application. Header clicks (row -1) are ignored, and a
        /// file that no longer exists is skipped quietly.
        /// </summary>
        private void DgvPdf_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int row = e.RowIndex;
            if (row < 0 || row >= dgvPdf.Rows.Count) return;

            DataGridViewRow r = dgvPdf.Rows[row];
            string file = r.Cells[1].Tag.ToString();
            if (File.Exists(file))
            {
                try
                {
                    Process.Start(file);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void toolStripMenuItemPlotStatus_Click(object sender, EventArgs e)
        {
            FileEdit editInfo = new FileEdit();
            editInfo.Name = (sender as ToolStripMenuItem).Text;
            editInfo.Size = new Size(editInfo.Size.Width, editInfo.Size.Height - 32);
            editInfo.Text = "PDF信息修改";

            string mess = "";
            if (dgvPdf.SelectedRows.Count == 0)
            {
                mess = "\n未选择PDF文件。";
                MessageBox.Show(mess, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataGridViewCell cell = dgvPdf.SelectedRows[0].Cells[dgv_PlotStatus.Name];
            ServerArgs.PDFPlotInfo tag = cell.Tag as ServerArgs.PDFPlotInfo;
            // One edit row is built per property of the first selected row's plot info, labelled
            // through PDFStampArgs.dicStampStatus. Current values are filled in only when a single
            // row is selected.
            foreach (var prop in tag.GetType().GetProperties())
            {
                string propName = prop.Name;
                int index = editInfo.dgvEdit.Rows.Add(new DataGridViewRow());
                editInfo.dgvEdit.Rows[index].Cells["dgv_Key"].Value = PDFStampArgs.dicStampStatus[propName];
                editInfo.dgvEdit.Rows[index].Cells["dgv_Key"].Tag = propName;

                if (dgvPdf.SelectedRows.Count == 1)
                {
                    var propValue = prop.GetValue(tag, null);
                    editInfo.dgvEdit.Rows[index].Cells["dgv_Value"].Value = propValue;
                }
            }

            if (editInfo.ShowDialog() == DialogResult.OK)
            {
                string mess1 = string.Empty;
                int succCount = 0;
                foreach (DataGridViewRow selectedRow in dgvPdf.SelectedRows)
                {
                    Dictionary<string, string> dicEdit = new Dictionary<string, string>();

                    ServerArgs.PDFPlotInfo defInfo = selectedRow.Cells[dgv_PlotStatus.Name].Tag as ServerArgs.PDFPlotInfo;
                    string pdfFileName = selectedRow.Cells[dgv_fileName.Name].Tag.ToString();

                    foreach (DataGridViewRow editedRow in editInfo.dgvEdit.Rows)
                    {
                        string key = editedRow.Cells["dgv_Key"].Tag.ToString();
                        object value = editedRow.Cells["dgv_Value"].Value;
                        // A field left blank falls back to that file's own current value. So with
                        // several files selected, untouched fields keep each file's own data.
                        if (value != null)
                            dicEdit.Add(key, value.ToString());
                        else
                        {
                            string nullValue = defInfo.GetType().GetProperties().Where(d => d.Name == key).FirstOrDefault().GetValue(defInfo, null)?.ToString();
                            dicEdit.Add(key, nullValue);
                        }
                    }

                    try
                    {
                        string desFile = Path.Combine(Path.GetDirectoryName(pdfFileName), "_should_be_deleted.pdf");
                        // The edited entries are merged into the document info while the original
                        // is copied to the temporary file. Disposing closes the writer before the
                        // copy back.
                        using (PdfDocument pdf = new PdfDocument(new PdfReader(pdfFileName), new PdfWriter(desFile)))
                        {
                            PdfDocumentInfo info = pdf.GetDocumentInfo();
                            info.SetMoreInfo(dicEdit);
                        }

                        System.IO.File.Copy(desFile, pdfFileName, true);
                        System.IO.File.Delete(desFile);

                        // Re-reads the plot info so the status cell and its Tag match the
                        // rewritten file.
                        GetPdfInfo(selectedRow, pdfFileName);

                        succCount++;
                    }
                    catch
                    {
                        mess1 += "\n" + pdfFileName + "PDF属性修改失败;";
                    }
                }

                string mess2 = string.Empty;
                if (succCount > 0) mess2 += string.Format("\n一共修改成功 {0} 个。", succCount);
                // Failures are counted as the selected rows minus the successes, e.g. 5 selected
                // and 3 done gives 2.
                if (dgvPdf.SelectedRows.Count - succCount > 0) mess2 += string.Format("\n修改失败 {0} 个。", dgvPdf.SelectedRows.Count - succCount);
                if (mess1 != string.Empty) mess2 += mess1;

                MessageBox.Show(mess2, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the address map in an editable grid, one key/value row per entry.
        /// </summary>
        private void buttonAddressReplace_Click(object sender, EventArgs e)
        {
            FileEdit editInfo = new FileEdit();
            editInfo.Name = (sender as Control).Text;

            foreach (var item in dicAddressReplace)
            {
                int index = editInfo.dgvEdit.Rows.Add(new DataGridViewRow());
                DataGridViewRow row = editInfo.dgvEdit.Rows[index];
                row.Cells[editInfo.dgv_Key.Name].Value = item.Key;
                row.Cells[editInfo.dgv_Value.Name].Value = item.Value;
            }

            if (editInfo.ShowDialog() == DialogResult.OK)
            {
                // The map is rebuilt from the dialog rows. A duplicate key or an empty value shows
                // the error and keeps the old map.
                Dictionary<string, string> newMap = new Dictionary<string, string>();
                try
                {
                    foreach (DataGridViewRow row in editInfo.dgvEdit.Rows)
                        newMap.Add(row.Cells[editInfo.dgv_Key.Name].Value.ToString(), row.Cells[editInfo.dgv_Value.Name].Value.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                dicAddressReplace = newMap;

                try
                {
                    RegistryKey delKey = Registry.CurrentUser;
                    // If AlviLio does not exist yet, OpenSubKey returns null and the save ends in
                    // the catch. The in-memory map still applies for this session.
                    RegistryKey subKey = delKey.OpenSubKey("Software", false);
                    RegistryKey subXyz = subKey.OpenSubKey("AlviLio", true);
                    RegistryKey subUser = subXyz.CreateSubKey("User");
                    RegistryKey subAddressReplace = subUser.CreateSubKey("AddressReplace");
                    // Saved as "key,value" pairs joined by ";", e.g. {"X:\Jobs" -> "Y:\Jobs"}
                    // becomes "X:\Jobs,Y:\Jobs".
                    subAddressReplace.SetValue("Address", string.Join(";", dicAddressReplace.Select(d => d.Key + "," + d.Value).ToList()));
                }
                catch
                { }
            }
        }

        #region Windows Form 设计器生成的代码

        private TextBox tbSrc;
        private PictureBox pbSrc;
        private Label lbSrc;
        private DataGridView dgvPdf;
        private Button btSign;
        private Button btCancel;
        private FolderBrowserDialog fbd;
        private CheckBox ckSubFolder;
        private RadioButton rbSubject;
        private RadioButton rbCross;
        private Label labelShow;
        private CheckBox ckAll;
        private ContextMenuStrip cMenu;
        private ToolStripMenuItem tsmiRefresh;
        private RadioButton rbApprove;
        private ToolStripMenuItem toolStripMenuItemPlotStatus;
        private Button buttonAddressReplace;
        private DataGridViewTextBoxColumn dgv_id;
        private DataGridViewTextBoxColumn dgv_fileName;
        private DataGridViewTextBoxColumn dgv_PlotStatus;
        private DataGridViewTextBoxColumn dgv_manager;
        private DataGridViewTextBoxColumn dgv_manager1;
        private DataGridViewTextBoxColumn dgv_autho;
        private DataGridViewTextBoxColumn dgv_audit;
        private DataGridViewTextBoxColumn dgv_lead;
        private DataGridViewTextBoxColumn dgv_lead1;
        private DataGridViewTextBoxColumn dgv_check;
        private DataGridViewTextBoxColumn dgv_design;
        private DataGridViewTextBoxColumn dgv_draw;
        private DataGridViewTextBoxColumn dgv_cross_a;
        private DataGridViewTextBoxColumn dgv_cross_s;
        private DataGridViewTextBoxColumn dgv_cross_v;
        private DataGridViewTextBoxColumn dgv_cross_p;
        private DataGridViewTextBoxColumn dgv_cross_e;
        private DataGridViewTextBoxColumn dgv_approve_1;
        private DataGridViewTextBoxColumn dgv_approve_2;
        private DataGridViewTextBoxColumn dgv_approve_3;
        private DataGridViewTextBoxColumn dgv_made_1;
        private DataGridViewTextBoxColumn dgv_made_2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Columns.AddRange order fixes the indexes used by
        /// Contents_CheckedChanged and by Cells[1]. The cross-check and approval columns start
        /// hidden to match rbSubject being checked at start. btCancel closes the form through its
        /// Cancel result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDF_Person_Sig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbSrc = new System.Windows.Forms.TextBox();
            this.pbSrc = new System.Windows.Forms.PictureBox();
            this.lbSrc = new System.Windows.Forms.Label();
            this.dgvPdf = new System.Windows.Forms.DataGridView();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlotStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.btSign = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.ckSubFolder = new System.Windows.Forms.CheckBox();
            this.rbSubject = new System.Windows.Forms.RadioButton();
            this.rbCross = new System.Windows.Forms.RadioButton();
            this.labelShow = new System.Windows.Forms.Label();
            this.ckAll = new System.Windows.Forms.CheckBox();
            this.rbApprove = new System.Windows.Forms.RadioButton();
            this.buttonAddressReplace = new System.Windows.Forms.Button();
            this.dgv_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_fileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_PlotStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_manager = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_manager1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_autho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_audit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_lead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_lead1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_design = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_draw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_cross_a = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_cross_s = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_cross_v = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_cross_p = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_cross_e = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_approve_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_approve_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_approve_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_made_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_made_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pbSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdf)).BeginInit();
            this.cMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSrc
            // 
            this.tbSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSrc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.tbSrc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbSrc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.tbSrc.Location = new System.Drawing.Point(86, 12);
            this.tbSrc.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbSrc.Name = "tbSrc";
            this.tbSrc.Size = new System.Drawing.Size(915, 23);
            this.tbSrc.TabIndex = 1;
            this.tbSrc.TabStop = false;
            this.tbSrc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSrc_KeyDown);
            // 
            // pbSrc
            // 
            this.pbSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSrc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSrc.Image = ((System.Drawing.Image)(resources.GetObject("pbSrc.Image")));
            this.pbSrc.Location = new System.Drawing.Point(1007, 12);
            this.pbSrc.Name = "pbSrc";
            this.pbSrc.Size = new System.Drawing.Size(23, 23);
            this.pbSrc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSrc.TabIndex = 25;
            this.pbSrc.TabStop = false;
            this.pbSrc.Click += new System.EventHandler(this.PbSrc_Click);
            // 
            // lbSrc
            // 
            this.lbSrc.AutoSize = true;
            this.lbSrc.Location = new System.Drawing.Point(12, 15);
            this.lbSrc.Name = "lbSrc";
            this.lbSrc.Size = new System.Drawing.Size(68, 17);
            this.lbSrc.TabIndex = 0;
            this.lbSrc.Text = "选择文件夹";
            // 
            // dgvPdf
            // 
            this.dgvPdf.AllowUserToAddRows = false;
            this.dgvPdf.AllowUserToDeleteRows = false;
            this.dgvPdf.AllowUserToResizeRows = false;
            this.dgvPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPdf.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPdf.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.dgvPdf.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPdf.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPdf.ColumnHeadersHeight = 30;
            this.dgvPdf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPdf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_id,
            this.dgv_fileName,
            this.dgv_PlotStatus,
            this.dgv_manager,
            this.dgv_manager1,
            this.dgv_autho,
            this.dgv_audit,
            this.dgv_lead,
            this.dgv_lead1,
            this.dgv_check,
            this.dgv_design,
            this.dgv_draw,
            this.dgv_cross_a,
            this.dgv_cross_s,
            this.dgv_cross_v,
            this.dgv_cross_p,
            this.dgv_cross_e,
            this.dgv_approve_1,
            this.dgv_approve_2,
            this.dgv_approve_3,
            this.dgv_made_1,
            this.dgv_made_2});
            this.dgvPdf.ContextMenuStrip = this.cMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(74)))), ((int)(((byte)(124)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPdf.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPdf.EnableHeadersVisualStyles = false;
            this.dgvPdf.Location = new System.Drawing.Point(12, 68);
            this.dgvPdf.Name = "dgvPdf";
            this.dgvPdf.ReadOnly = true;
            this.dgvPdf.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.dgvPdf.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPdf.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.dgvPdf.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.dgvPdf.RowTemplate.Height = 30;
            this.dgvPdf.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPdf.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPdf.Size = new System.Drawing.Size(1018, 445);
            this.dgvPdf.StandardTab = true;
            this.dgvPdf.TabIndex = 7;
            this.dgvPdf.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvPdf_CellMouseDoubleClick);
            // 
            // cMenu
            // 
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRefresh,
            this.toolStripMenuItemPlotStatus});
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // tsmiRefresh
            // 
            this.tsmiRefresh.Name = "tsmiRefresh";
            this.tsmiRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiRefresh.Size = new System.Drawing.Size(124, 22);
            this.tsmiRefresh.Text = "刷新";
            this.tsmiRefresh.Click += new System.EventHandler(this.TsmiRefresh_Click);
            // 
            // toolStripMenuItemPlotStatus
            // 
            this.toolStripMenuItemPlotStatus.Name = "toolStripMenuItemPlotStatus";
            this.toolStripMenuItemPlotStatus.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemPlotStatus.Text = "打印信息";
            this.toolStripMenuItemPlotStatus.Click += new System.EventHandler(this.toolStripMenuItemPlotStatus_Click);
            // 
            // btSign
            // 
            this.btSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSign.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btSign.Location = new System.Drawing.Point(824, 519);
            this.btSign.Name = "btSign";
            this.btSign.Size = new System.Drawing.Size(100, 30);
            this.btSign.TabIndex = 9;
            this.btSign.Text = "签名 (&S)";
            this.btSign.UseVisualStyleBackColor = true;
            this.btSign.Click += new System.EventHandler(this.BtSign_Click);
            this.btSign.Enter += new System.EventHandler(this.Bt_Enter);
            this.btSign.Leave += new System.EventHandler(this.Bt_Leave);
            this.btSign.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btSign.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btCancel.Location = new System.Drawing.Point(930, 519);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 30);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "关闭 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Enter += new System.EventHandler(this.Bt_Enter);
            this.btCancel.Leave += new System.EventHandler(this.Bt_Leave);
            this.btCancel.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btCancel.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // ckSubFolder
            // 
            this.ckSubFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckSubFolder.AutoSize = true;
            this.ckSubFolder.Location = new System.Drawing.Point(902, 41);
            this.ckSubFolder.Name = "ckSubFolder";
            this.ckSubFolder.Size = new System.Drawing.Size(99, 21);
            this.ckSubFolder.TabIndex = 6;
            this.ckSubFolder.Text = "包含子文件夹";
            this.ckSubFolder.UseVisualStyleBackColor = true;
            this.ckSubFolder.CheckedChanged += new System.EventHandler(this.CkSubFolder_CheckedChanged);
            // 
            // rbSubject
            // 
            this.rbSubject.AutoSize = true;
            this.rbSubject.Checked = true;
            this.rbSubject.Location = new System.Drawing.Point(86, 41);
            this.rbSubject.Name = "rbSubject";
            this.rbSubject.Size = new System.Drawing.Size(62, 21);
            this.rbSubject.TabIndex = 3;
            this.rbSubject.TabStop = true;
            this.rbSubject.Text = "本专业";
            this.rbSubject.UseVisualStyleBackColor = true;
            this.rbSubject.CheckedChanged += new System.EventHandler(this.Contents_CheckedChanged);
            // 
            // rbCross
            // 
            this.rbCross.AutoSize = true;
            this.rbCross.Location = new System.Drawing.Point(154, 41);
            this.rbCross.Name = "rbCross";
            this.rbCross.Size = new System.Drawing.Size(86, 21);
            this.rbCross.TabIndex = 4;
            this.rbCross.Text = "各专业会签";
            this.rbCross.UseVisualStyleBackColor = true;
            this.rbCross.CheckedChanged += new System.EventHandler(this.Contents_CheckedChanged);
            // 
            // labelShow
            // 
            this.labelShow.AutoSize = true;
            this.labelShow.Location = new System.Drawing.Point(12, 43);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new System.Drawing.Size(56, 17);
            this.labelShow.TabIndex = 2;
            this.labelShow.Text = "显示内容";
            // 
            // ckAll
            // 
            this.ckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ckAll.AutoSize = true;
            this.ckAll.Location = new System.Drawing.Point(719, 525);
            this.ckAll.Name = "ckAll";
            this.ckAll.Size = new System.Drawing.Size(99, 21);
            this.ckAll.TabIndex = 8;
            this.ckAll.Text = "选择所有文件";
            this.ckAll.UseVisualStyleBackColor = true;
            this.ckAll.CheckedChanged += new System.EventHandler(this.CkAll_CheckedChanged);
            // 
            // rbApprove
            // 
            this.rbApprove.AutoSize = true;
            this.rbApprove.Location = new System.Drawing.Point(246, 41);
            this.rbApprove.Name = "rbApprove";
            this.rbApprove.Size = new System.Drawing.Size(50, 21);
            this.rbApprove.TabIndex = 5;
            this.rbApprove.Text = "审批";
            this.rbApprove.UseVisualStyleBackColor = true;
            this.rbApprove.CheckedChanged += new System.EventHandler(this.Contents_CheckedChanged);
            // 
            // buttonAddressReplace
            // 
            this.buttonAddressReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddressReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddressReplace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonAddressReplace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.buttonAddressReplace.Location = new System.Drawing.Point(170, 519);
            this.buttonAddressReplace.Name = "buttonAddressReplace";
            this.buttonAddressReplace.Size = new System.Drawing.Size(100, 30);
            this.buttonAddressReplace.TabIndex = 9;
            this.buttonAddressReplace.Text = "地址替换";
            this.buttonAddressReplace.UseVisualStyleBackColor = true;
            this.buttonAddressReplace.Click += new System.EventHandler(this.buttonAddressReplace_Click);
            this.buttonAddressReplace.Enter += new System.EventHandler(this.Bt_Enter);
            this.buttonAddressReplace.Leave += new System.EventHandler(this.Bt_Leave);
            this.buttonAddressReplace.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.buttonAddressReplace.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // dgv_id
            // 
            this.dgv_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_id.FillWeight = 19.2432F;
            this.dgv_id.HeaderText = "序号";
            this.dgv_id.Name = "dgv_id";
            this.dgv_id.ReadOnly = true;
            // 
            // dgv_fileName
            // 
            this.dgv_fileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_fileName.FillWeight = 57.72959F;
            this.dgv_fileName.HeaderText = "文件名";
            this.dgv_fileName.Name = "dgv_fileName";
            this.dgv_fileName.ReadOnly = true;
            // 
            // dgv_PlotStatus
            // 
            this.dgv_PlotStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_PlotStatus.FillWeight = 38.48639F;
            this.dgv_PlotStatus.HeaderText = "打印状态";
            this.dgv_PlotStatus.Name = "dgv_PlotStatus";
            this.dgv_PlotStatus.ReadOnly = true;
            // 
            // dgv_manager
            // 
            this.dgv_manager.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_manager.FillWeight = 48F;
            this.dgv_manager.HeaderText = "设计总负责人";
            this.dgv_manager.Name = "dgv_manager";
            this.dgv_manager.ReadOnly = true;
            // 
            // dgv_manager1
            // 
            this.dgv_manager1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_manager1.FillWeight = 38.48639F;
            this.dgv_manager1.HeaderText = "项目助理";
            this.dgv_manager1.Name = "dgv_manager1";
            this.dgv_manager1.ReadOnly = true;
            // 
            // dgv_autho
            // 
            this.dgv_autho.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_autho.FillWeight = 38.48639F;
            this.dgv_autho.HeaderText = "审定";
            this.dgv_autho.Name = "dgv_autho";
            this.dgv_autho.ReadOnly = true;
            // 
            // dgv_audit
            // 
            this.dgv_audit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_audit.FillWeight = 38.48639F;
            this.dgv_audit.HeaderText = "审核";
            this.dgv_audit.Name = "dgv_audit";
            this.dgv_audit.ReadOnly = true;
            // 
            // dgv_lead
            // 
            this.dgv_lead.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_lead.FillWeight = 38.48639F;
            this.dgv_lead.HeaderText = "专业负责";
            this.dgv_lead.Name = "dgv_lead";
            this.dgv_lead.ReadOnly = true;
            // 
            // dgv_lead1
            // 
            this.dgv_lead1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_lead1.FillWeight = 38.48639F;
            this.dgv_lead1.HeaderText = "专业助理";
            this.dgv_lead1.Name = "dgv_lead1";
            this.dgv_lead1.ReadOnly = true;
            // 
            // dgv_check
            // 
            this.dgv_check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_check.FillWeight = 38.48639F;
            this.dgv_check.HeaderText = "校对";
            this.dgv_check.Name = "dgv_check";
            this.dgv_check.ReadOnly = true;
            // 
            // dgv_design
            // 
            this.dgv_design.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_design.FillWeight = 38.48639F;
            this.dgv_design.HeaderText = "设计";
            this.dgv_design.Name = "dgv_design";
            this.dgv_design.ReadOnly = true;
            // 
            // dgv_draw
            // 
            this.dgv_draw.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_draw.FillWeight = 38.48639F;
            this.dgv_draw.HeaderText = "制图";
            this.dgv_draw.Name = "dgv_draw";
            this.dgv_draw.ReadOnly = true;
            // 
            // dgv_cross_a
            // 
            this.dgv_cross_a.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_cross_a.FillWeight = 50F;
            this.dgv_cross_a.HeaderText = "建筑会签";
            this.dgv_cross_a.Name = "dgv_cross_a";
            this.dgv_cross_a.ReadOnly = true;
            this.dgv_cross_a.Visible = false;
            // 
            // dgv_cross_s
            // 
            this.dgv_cross_s.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_cross_s.FillWeight = 50F;
            this.dgv_cross_s.HeaderText = "结构会签";
            this.dgv_cross_s.Name = "dgv_cross_s";
            this.dgv_cross_s.ReadOnly = true;
            this.dgv_cross_s.Visible = false;
            // 
            // dgv_cross_v
            // 
            this.dgv_cross_v.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_cross_v.FillWeight = 50F;
            this.dgv_cross_v.HeaderText = "暖通会签";
            this.dgv_cross_v.Name = "dgv_cross_v";
            this.dgv_cross_v.ReadOnly = true;
            this.dgv_cross_v.Visible = false;
            // 
            // dgv_cross_p
            // 
            this.dgv_cross_p.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_cross_p.FillWeight = 50F;
            this.dgv_cross_p.HeaderText = "给排水会签";
            this.dgv_cross_p.Name = "dgv_cross_p";
            this.dgv_cross_p.ReadOnly = true;
            this.dgv_cross_p.Visible = false;
            // 
            // dgv_cross_e
            // 
            this.dgv_cross_e.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_cross_e.FillWeight = 50F;
            this.dgv_cross_e.HeaderText = "电气会签";
            this.dgv_cross_e.Name = "dgv_cross_e";
            this.dgv_cross_e.ReadOnly = true;
            this.dgv_cross_e.Visible = false;
            // 
            // dgv_approve_1
            // 
            this.dgv_approve_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_approve_1.FillWeight = 50F;
            this.dgv_approve_1.HeaderText = "审批一";
            this.dgv_approve_1.Name = "dgv_approve_1";
            this.dgv_approve_1.ReadOnly = true;
            this.dgv_approve_1.Visible = false;
            // 
            // dgv_approve_2
            // 
            this.dgv_approve_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_approve_2.FillWeight = 50F;
            this.dgv_approve_2.HeaderText = "审批二";
            this.dgv_approve_2.Name = "dgv_approve_2";
            this.dgv_approve_2.ReadOnly = true;
            this.dgv_approve_2.Visible = false;
            // 
            // dgv_approve_3
            // 
            this.dgv_approve_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_approve_3.FillWeight = 50F;
            this.dgv_approve_3.HeaderText = "审批三";
            this.dgv_approve_3.Name = "dgv_approve_3";
            this.dgv_approve_3.ReadOnly = true;
            this.dgv_approve_3.Visible = false;
            // 
            // dgv_made_1
            // 
            this.dgv_made_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_made_1.FillWeight = 50F;
            this.dgv_made_1.HeaderText = "编制一";
            this.dgv_made_1.Name = "dgv_made_1";
            this.dgv_made_1.ReadOnly = true;
            this.dgv_made_1.Visible = false;
            // 
            // dgv_made_2
            // 
            this.dgv_made_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv_made_2.FillWeight = 50F;
            this.dgv_made_2.HeaderText = "编制二";
            this.dgv_made_2.Name = "dgv_made_2";
            this.dgv_made_2.ReadOnly = true;
            this.dgv_made_2.Visible = false;
            // 
            // PDF_Person_Sig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(1042, 561);
            this.Controls.Add(this.rbApprove);
            this.Controls.Add(this.rbCross);
            this.Controls.Add(this.rbSubject);
            this.Controls.Add(this.ckAll);
            this.Controls.Add(this.ckSubFolder);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonAddressReplace);
            this.Controls.Add(this.btSign);
            this.Controls.Add(this.dgvPdf);
            this.Controls.Add(this.tbSrc);
            this.Controls.Add(this.pbSrc);
            this.Controls.Add(this.labelShow);
            this.Controls.Add(this.lbSrc);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "PDF_Person_Sig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDF 数字签名";
            this.Load += new System.EventHandler(this.PDF_Person_Sig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdf)).EndInit();
            this.cMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
