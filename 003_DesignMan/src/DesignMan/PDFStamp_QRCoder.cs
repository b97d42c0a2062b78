/*
 * Lists the PDF files of a chosen folder in a grid with each file's signature, plot-info and stamp
 * status, and stamps selected files with a signed QR code before uploading them to the project
 * server. ShowPdfInfo enumerates the folder and calls GetPdfInfo once per row, which stores the
 * full path, the signature dictionary and the parsed plot info in the Tags of the FileName,
 * SignStatus and PlotStatus cells; the other handlers read those Tags back. BtOK_Click registers
 * each file on the server, has QRCodeStamp write a stamped copy into a temporary folder, uploads
 * it and deletes the server record on failure. The folder path, check items and address map
 * persist in the current user's registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using iText.Kernel.Pdf;
using iText.Kernel.Geom;
using iText.IO.Image;
using Authen;
using Authen.Common;
using Authen.RESTAPI;
using Authen.Utils;
using Microsoft.Win32;
using System.Reflection;
using Bitmap = System.Drawing.Bitmap;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using Path = System.IO.Path;
using Point = System.Drawing.Point;
using Rectangle = iText.Kernel.Geom.Rectangle;
using QRCoder;

namespace DesignMan
{
    public partial class PDFStamp_QRCoder : Form
    {
        /// <summary>
        /// Prefix map from one folder path form to another, loaded on form load and edited by
        /// buttonAddressReplace_Click; ShowPdfInfo applies the first matching entry to tbDest
        /// before listing. Static, so it is shared by every instance of the form.
        /// </summary>
        private static Dictionary<string, string> dicAddressReplace = new Dictionary<string, string>();
        //已检查PDF列表
        private static List<PdfFile> pdfFiles = new List<PdfFile>();
        //待检查项目
        private static List<string> checkItems = new List<string>();

        /// <summary>
        /// PDF points per millimetre (72 / 25.4); QRCodeStamp multiplies millimetre sizes and
        /// positions by it to get PDF user-space coordinates.
        /// </summary>
        private static readonly Double pdfUnit = 2.834645669291339;

        public PDFStamp_QRCoder()
        {
            // InitializeComponent must run before ReadArgs, which fills the TextBoxes it creates.
            InitializeComponent();
            ReadArgs();
            Authen.Cmds.GetDefaultInfo();
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        private void ReadArgs()
        {
            // Opened read-only; KeepArgs creates this same key path when it saves, so on a first
            // run the key is null and nothing is loaded, leaving checkItems empty until the user
            // saves.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio\User");//在注册表中打开我们的设定登记表项
            if (key != null)
            {
                // Only the form's direct child controls are walked, so a TextBox inside a
                // container is neither restored here nor saved by KeepArgs; each value is looked
                // up by the control's Name.
                foreach (Control c in this.Controls)
                {
                    object temp = key.GetValue(c.Name);
                    if (temp != null)
                    {
                        if (c is TextBox)
                            c.Text = temp.ToString();
                    }
                }
                string errMsg = string.Empty;
                // Stored as a comma-joined list; Trim(',') drops leading and trailing commas, so
                // ",A,B," gives the two items A and B.
                object checkItemStr = key.GetValue("CheckItems");
                if (checkItemStr != null)
                    checkItems = checkItemStr.ToString().Trim(',').Split(',').ToList();
                else
                {
                    // With no stored list, every role known to PDFStampArgs.dicRoleField becomes a
                    // check item and the user is told which ones.
                    checkItems = PDFStampArgs.dicRoleField.Keys.ToList();
                    errMsg += $"\n当前检查项不存在，已设为默认检查项:\n\t{string.Join(",", checkItems)}";
                }
                // errMsg is only filled in the default-items branch, so the notice appears just
                // when CheckItems was absent.
                if (errMsg != string.Empty)
                {
                    MessageBox.Show(errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void KeepArgs()
        {
            // Normalises the folder path before it is saved, e.g. " C:\pdf\ " becomes "C:\pdf".
            tbDest.Text = tbDest.Text.Trim().TrimEnd('\\').Trim();
            // CreateSubKey opens an existing subkey or creates it, so repeated saves overwrite the
            // same values rather than failing.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);//在注册表中创建我们的设定登记表项
            RegistryKey MyReg = key.CreateSubKey("AlviLio");
            RegistryKey User = MyReg.CreateSubKey("User");
            //遍历当前面板中的Textbox空间保存他们的值到我们建立的注册表项User中
            foreach (Control c in this.Controls)
            {
                if (c is TextBox) User.SetValue(c.Name, (c as TextBox).Text);
            }
            // Written in the comma-joined form ReadArgs splits back into checkItems.
            User.SetValue("CheckItems", string.Join(",", checkItems));
        }
        /// <summary>
        /// 窗体画底线
        /// </summary>
        private void PDFStamp_Paint(object sender, PaintEventArgs e)
        {
            // Draws the underline beneath tbDest on every repaint; the pen and the Graphics from
            // CreateGraphics are both disposed afterwards.
            Pen p = new Pen(Args.Fore, 1);
            Graphics g = this.CreateGraphics();
            Args.DrawBottomLine(p, g, tbDest);
            p.Dispose();
            g.Dispose();
        }

        private void Bt_Enter(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            // Hover styling: swaps the button's background and text colours; Bt_Leave restores
            // them.
            bt.BackColor = Args.Strong;
            bt.ForeColor = Args.Back;
        }

        private void Bt_Leave(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            bt.BackColor = Args.Back;
            bt.ForeColor = Args.Fore;
        }
        /// <summary>
        /// 选择文件夹
        /// </summary>
        private void PbSrc_Click(object sender, EventArgs e)
        {
            fbd.Description = "选择 PDF 源文件夹：";
            fbd.ShowNewFolderButton = false;
            // The dialog opens at the current path so the user browses from there; the box only
            // changes on OK.
            fbd.SelectedPath = tbDest.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbDest.Text = fbd.SelectedPath;
            }
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            // Preconditions: the folder must exist and at least one grid row must be selected
            // before any stamping or upload happens.
            if (!Directory.Exists(tbDest.Text))
            {
                MessageBox.Show("源文件夹不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btOK.Enabled = true;
            }
            else if (dgvPdf.SelectedRows.Count == 0)
            {
                MessageBox.Show("未选择文件，请重新选择。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btOK.Enabled = true;
            }
            else
            {
                // The path and check items are saved before the certificate is checked, so they
                // persist even if stamping stops below.
                KeepArgs();
                //公司密钥
                string pfxTemp = "sylenor_stamp.pfx";
                string certPwd = "<CERT_PASSWORD>";
                //检验公司证书
                bool validate = Args.ValidateCertificate(pfxTemp, certPwd);
                // A failed certificate check returns silently here, with no summary message and no
                // file touched.
                if (!validate) return;
                string certFile = Args.GetCertFileName(pfxTemp);
                string lockedFile = "";                         //被锁定的文件
                int succeed = 0;                                //签章成功个数
                // Taken before the loop because rows may be removed from the grid during it; the
                // summary uses it to count failures as selectedCount - succeed, which also counts
                // locked files.
                int selectedCount = dgvPdf.SelectedRows.Count;  //选中文件个数
                List<string> failInfoList = new List<string>();//印章失败信息
                List<PdfFile> uploadedFiles = new List<PdfFile>();
                foreach (DataGridViewRow row in dgvPdf.SelectedRows)
                {
                    // The FileName Tag holds the full path set by GetPdfInfo; the visible Value is
                    // only the file name.
                    string pdfName = row.Cells["FileName"].Tag.ToString();              //接收印章的文件名
                    string subject = row.Cells["Subject"].Value.ToString();             //印章的专业
                    // Null when GetPdfInfo could not read plot info from the file; such rows fail
                    // with the missing-print-info message.
                    Authen.ServerArgs.PDFPlotInfo ppi = row.Cells["PlotStatus"].Tag as Authen.ServerArgs.PDFPlotInfo;
                    string failInfo = string.Empty;                                     //印章失败信息
                    PdfFile newFile = null;
                    try
                    {
                        if (ppi != null)
                        {
                            FileInfo fi = new FileInfo(pdfName);
                            // Locked or read-only files are skipped without a server record and
                            // listed together in the summary.
                            if (Args.IsFileLocked(fi))
                            {
                                lockedFile += pdfName + "\n";
                                continue;
                            }
                            // Defaults to false when the signature check throws; QRCodeStamp
                            // passes it to Args.PDFSig and sets it true after a successful stamp.
                            bool hasSig = false;                                            //专用三目所需
                            try
                            {
                                hasSig = Args.PDFHasSig(pdfName);
                            }
                            catch { }
                            Dictionary<string, string> stampInfo = Args.GetSigInfo(pdfName);//印章重新盖印用
                            Dictionary<string, string> stampInfo1 = new Dictionary<string, string>();
                            //新增附件记录
                            PdfFile pf = new PdfFile()
                            {
                                No = ppi.FrameNo,
                                Title = ppi.FrameDrawingName + ".pdf",
                                Uploader = Authen.Cmds.loginUser.UserProfile.UserBase.User_id,
                                Stage = ppi.FrameStage,
                                Subject = ppi.FrameSubject
                            };
                            //获取文件UUID
                            try
                            {
                                // Registers the file on the server first to obtain the Uuid that
                                // GetQrcoder encodes and the upload path uses; a null result means
                                // the record could not be created.
                                newFile = Authen.ServerArgs.PostPdfFile(pf);
                                if (newFile != null)
                                {
                                    // The stamped copy gets the source's file name inside the
                                    // shared temporary folder, which is created on demand and
                                    // removed after the loop.
                                    string newName = Path.Combine(Authen.ServerArgs.stampTempFolder, Path.GetFileName(pdfName));
                                    if (!Directory.Exists(Authen.ServerArgs.stampTempFolder))
                                        Directory.CreateDirectory(Authen.ServerArgs.stampTempFolder);
                                    //印章操作
                                    bool sigSucceed = QRCodeStamp(certPwd, certFile, ref failInfo, newName, ppi, pdfName, ref hasSig, newFile);
                                    if (sigSucceed)
                                    {
                                        //印章之后再相关操作
                                        if (failInfo == string.Empty)
                                        {
                                            //上传
                                            string serverFilePath = Authen.Cmds.root.ProjectresultfilePath + newFile.Uuid + "/upload/";
                                            // Only a stamp with no error text reaches upload; the
                                            // file goes to the server folder named by the new
                                            // record's Uuid.
                                            try
                                            {
                                                Authen.NetDifference.Upload(newName, serverFilePath, Authen.Cmds.loginUser.LoginInfoDetails.Token, "file");
                                                succeed++;
                                                // pdfFiles is the in-memory list of files already on
                                                // the server; the record is added only if no entry
                                                // has the same Uuid.
                                                PdfFile fd = pdfFiles.Where(d => d.Uuid == newFile.Uuid).FirstOrDefault();
                                                //已检查PDF列表添加记录
                                                if (fd == null) pdfFiles.Add(newFile);
                                                uploadedFiles.Add(newFile);
                                                //删除源文件
                                                if (checkBoxDeleteFile.Checked)
                                                {
                                                    // A failed local delete is ignored, but the row
                                                    // still leaves the grid because the file is already
                                                    // uploaded.
                                                    try
                                                    {
                                                        //删除本地
                                                        System.IO.File.Delete(pdfName);
                                                    }
                                                    catch { }
                                                    //从列表中删除
                                                    dgvPdf.Rows.Remove(row);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                failInfo += "\n上传过程中出错:" + ex.Message;
                                            }
                                        }
                                    }
                                    // The temporary stamped copy is removed after every attempt,
                                    // whether or not the upload succeeded.
                                    if (File.Exists(newName))
                                        File.Delete(newName);
                                }
                                else
                                {
                                    // PostPdfFile returned no record, so nothing was created on
                                    // the server and nothing needs undoing.
                                    failInfo += "\n文件上传失败，请检查：1. 网络是否正常；2. 文件对应的项目、阶段或专业是否存在;";
                                }
                            }
                            catch (Exception ex)
                            {
                                failInfo += "\n签章过程出错:" + ex.Message + "，请检查问题后重试;";
                            }
                        }
                        else
                        {
                            failInfo += "\n文档打印信息不存在；";
                        }
                    }
                    catch (Exception ex)
                    {
                        failInfo += "\n签章过程或获取打印信息出错:" + ex.Message + "，请检查问题后重试;";
                    }
                    if (failInfo != string.Empty)
                    {
                        // Any error text for this row undoes the server record created by
                        // PostPdfFile, so a failed file leaves no orphan entry.
                        if (newFile != null) Authen.ServerArgs.DeletePdfFile(newFile);
                        // Prefixes the row's file name so each entry in the summary says which
                        // file it belongs to.
                        failInfo = $"{row.Cells["FileName"].Value}签章不成功，存在以下问题：\n{failInfo}";
                        failInfoList.Add(failInfo);
                    }
                }
                // Locked files are reported as one block after the per-file errors.
                if (lockedFile != string.Empty)
                    failInfoList.Add($"以下文件为只读，或已被另一程序打开：\n{lockedFile}");
                //删除临时文件夹
                Authen.Cmds.DeleteTempFolder(Authen.ServerArgs.stampTempFolder);
                string information = string.Empty;
                // The summary is asked as Yes/No/Cancel even when nothing succeeded; Yes then
                // opens nothing because stageIds is empty.
                if (succeed > 0)
                {
                    information += $"共有 {succeed} 个 PDF 文件签章成功。";
                    if (uploadedFiles.Count > 0)
                        information += "\n是否打开已上传的项目文件地址？";
                }
                if (failInfoList.Count != 0)
                    information += $"\n\n有 {selectedCount - succeed} 个存在以下问题，请检查。\n{string.Join("\n", failInfoList)}";
                // Distinct stage ids of the uploaded files, so each stage's results page opens
                // once, e.g. three files in stages 4, 4 and 7 open two pages.
                List<int> stageIds = uploadedFiles.Select(d => d.Stage).Distinct().ToList();
                var info = MessageBox.Show(information, "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (info == DialogResult.Yes)
                {
                    foreach (int stageId in stageIds)
                    {
                        string url = $@"{Authen.ServerArgs.GetWorkUrl()}projects/stages/{stageId}/results/";
                        Process.Start(url);
                    }
                }
            }
        }

        private void ckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvPdf.Rows)
            {
                // Selects or clears every row so the stamping and edit actions apply to the whole
                // list.
                row.Selected = ckAll.Checked;
            }
        }

        private void ToolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            FileEdit fileEdit = new FileEdit();
            fileEdit.Name = (sender as ToolStripMenuItem).Text;
            // The editor dialog is reused for several purposes; it is shrunk by 32 pixels here and
            // in the status view.
            fileEdit.Size = new System.Drawing.Size(fileEdit.Size.Width, fileEdit.Size.Height - 32);

            if (dgvPdf.SelectedRows.Count == 0)
            {
                string v = "\n未选择PDF文件。";
                MessageBox.Show(v, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DataGridViewCell plotInfoCell = dgvPdf.SelectedRows[0].Cells["PlotStatus"];
                // A row with missing plot info is edited from empty values.
                Authen.ServerArgs.PDFPlotInfo ppi = plotInfoCell.Tag as Authen.ServerArgs.PDFPlotInfo ?? new Authen.ServerArgs.PDFPlotInfo();

                // The editor rows come from the first selected row's plot info.
                foreach (PropertyInfo pi in ppi.GetType().GetProperties())
                {
                    // One editor row per public PDFPlotInfo property; the label comes from
                    // PDFStampArgs.dicStampStatus, whose indexer throws for a property it lacks,
                    // and the Tag keeps the property name as the key written back.
                    string name = pi.Name;
                    int index = fileEdit.dgvEdit.Rows.Add(new DataGridViewRow());
                    fileEdit.dgvEdit.Rows[index].Cells["dgv_Key"].Value = PDFStampArgs.dicStampStatus[name];
                    fileEdit.dgvEdit.Rows[index].Cells["dgv_Key"].Tag = name;
                    // Values are prefilled only for a single selection; with several rows selected
                    // the cells start empty.
                    if (dgvPdf.SelectedRows.Count == 1)
                    {
                        object v = pi.GetValue(ppi, null);
                        fileEdit.dgvEdit.Rows[index].Cells["dgv_Value"].Value = v;
                    }
                }
                if (fileEdit.ShowDialog() == DialogResult.OK)
                {
                    string failInfo = string.Empty;     //写入失败信息
                    int succeed = 0;                    //写入成功计数
                    // Each selected file gets its own value set: filled cells overwrite, empty
                    // cells keep that file's current value.
                    foreach (DataGridViewRow row in dgvPdf.SelectedRows)
                    {
                        //修改前信息
                        Dictionary<string, string> dicPpi = new Dictionary<string, string>();
                        Authen.ServerArgs.PDFPlotInfo rowPpi = row.Cells[PlotStatus.Name].Tag as Authen.ServerArgs.PDFPlotInfo ?? new Authen.ServerArgs.PDFPlotInfo();
                        foreach (DataGridViewRow r in fileEdit.dgvEdit.Rows)
                        {
                            string key = r.Cells["dgv_Key"].Tag.ToString();
                            object value = r.Cells["dgv_Value"].Value;
                            if (value != null)
                                dicPpi.Add(key, value.ToString());
                            else
                            {
                                // The key came from a PDFPlotInfo property name, so the lookup
                                // finds the property; a null old value is stored as null.
                                string oldValue = rowPpi.GetType().GetProperties().Where(d => d.Name == key).FirstOrDefault().GetValue(rowPpi, null)?.ToString();
                                dicPpi.Add(key, oldValue);
                            }
                        }
                        try
                        {
                            //写入操作
                            string pdf = row.Cells["FileName"].Tag.ToString();
                            // iText cannot write to the file it is reading, so the updated
                            // document goes to a sibling temporary file that then overwrites the
                            // source and is deleted.
                            string targetPdf = Path.Combine(Path.GetDirectoryName(pdf), "_should_be_deleted.pdf");
                            using (PdfDocument pdfDoc = new PdfDocument(new PdfReader(pdf), new PdfWriter(targetPdf)))
                            {
                                PdfDocumentInfo info = pdfDoc.GetDocumentInfo();
                                // The values are stored as custom document-info entries, the same
                                // keys GetPDFPlotInfo reads back.
                                info.SetMoreInfo(dicPpi);
                            }
                            File.Copy(targetPdf, pdf, true);
                            File.Delete(targetPdf);
                            // Re-reads the rewritten file so the row's Tags and status cells match
                            // it; a read error counts as a failure for this file.
                            GetPdfInfo(row, pdf, out string temp);
                            if (temp != string.Empty)
                            {
                                failInfo += temp;
                            }
                            else
                            {
                                succeed++; //修改成功计数
                            }
                        }
                        catch
                        {
                            failInfo += $"\n{row.Cells["FileName"].Value}PDF属性修改失败;";
                        }
                    }
                    string fileEditInfo = string.Empty;
                    if (succeed > 0) fileEditInfo += $"\n一共修改成功 {succeed} 个。";
                    // Failures are counted as the selection size minus successes, e.g. 5 selected
                    // and 3 written gives 2.
                    if (dgvPdf.SelectedRows.Count - succeed > 0) fileEditInfo += $"\n修改失败 {dgvPdf.SelectedRows.Count - succeed} 个。";
                    if (failInfo != string.Empty) fileEditInfo += failInfo;
                    MessageBox.Show(fileEditInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                fileEdit.Dispose();
            }
        }

        private void ToolStripMenuItemStatus_Click(object sender, EventArgs e)
        {
            //菜单名称
            string menuName = (sender as ToolStripMenuItem).Text;
            // Signature details are shown for exactly one file at a time.
            if (dgvPdf.SelectedRows.Count != 1)
            {
                string v = $"\n只能选择一个文件查看。";
                MessageBox.Show(v, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FileEdit fileEdit = new FileEdit();
                fileEdit.Name = menuName;
                fileEdit.Size = new System.Drawing.Size(fileEdit.Size.Width, fileEdit.Size.Height - 32);
                DataGridViewCell cell = dgvPdf.SelectedRows[0].Cells["SignStatus"];
                Dictionary<string, string> dic = cell.Tag as Dictionary<string, string>;
                // The signature dictionary comes from the SignStatus Tag that GetPdfInfo set. A file
                // whose signatures could not be read has none and shows as unsigned.
                if (dic?.Count > 0)
                {
                    foreach (KeyValuePair<string, string> sign in dic)
                    {
                        int index = fileEdit.dgvEdit.Rows.Add(new DataGridViewRow());
                        fileEdit.dgvEdit.Rows[index].ReadOnly = true;
                        fileEdit.dgvEdit.Rows[index].Cells["dgv_Key"].Value = sign.Key;
                        // Shows the role name when some dicRoleField entry lists this signature
                        // field; otherwise the default KeyValuePair has a null Key and the raw
                        // field name stays.
                        var key = PDFStampArgs.dicRoleField.Where(d => d.Value.Contains(sign.Key)).FirstOrDefault().Key;
                        if (key != null) fileEdit.dgvEdit.Rows[index].Cells["dgv_Key"].Value = key;
                        fileEdit.dgvEdit.Rows[index].Cells["dgv_Value"].Value = sign.Value;
                    }
                    fileEdit.ShowDialog();
                    fileEdit.Dispose();
                }
                else
                {
                    string v = $"\n该文件尚未进行任何签名。";
                    MessageBox.Show(v, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void dgvPdf_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Ignores header clicks (index -1) and anything past the last row.
            if (rowIndex < 0 || rowIndex >= dgvPdf.Rows.Count) return;
            DataGridViewRow dr = dgvPdf.Rows[rowIndex];
            // Opens the path kept in the Tag of the cell at index 1 with the shell's associated
            // program, only if the file still exists.
            string pdf = dr.Cells[1].Tag.ToString();
            if (File.Exists(pdf))
            {
                //错误处理
                try
                {
                    Process.Start(pdf);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ShowPdfInfo();
        }

        private void btOpne_Click(object sender, EventArgs e)
        {
            // Opens the current folder in Explorer, or points the user back to the path box when
            // it does not exist.
            if (Directory.Exists(tbDest.Text))
                System.Diagnostics.Process.Start("explorer.exe", tbDest.Text);
            else
            {
                string v = $"\n签章文件夹不存在，请修改后重试。";
                MessageBox.Show(v, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tbDest.Focus();
            }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Deletes every file and subfolder under the current path, recursively, after a Yes
            // answer.
            DialogResult d = MessageBox.Show($"是否清空 {tbDest.Text} 中的文件？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (d == DialogResult.Yes)
            {
                // One try wraps the whole loop, so the first file or folder that cannot be deleted
                // stops the rest without any message.
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(tbDest.Text);
                    FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
                    foreach (FileSystemInfo i in fileinfo)
                    {
                        if (i is DirectoryInfo)           //i.IsDirectory    判断是否文件夹
                        {
                            DirectoryInfo subdir = new DirectoryInfo(i.FullName);  // i.FullName:获取文件  文件夹或目标文件的完整目录  
                            if (Directory.Exists(i.FullName))
                                subdir.Delete(true);          //删除子目录和文件  
                        }
                        else
                        {
                            if (File.Exists(i.FullName))
                                File.Delete(i.FullName);      //删除指定文件 
                        }
                    }
                }
                catch { }
            }
        }

        private void PDFStamp_QRCoder_Load(object sender, EventArgs e)
        {
            // The address map is loaded before the first listing so a saved path is translated
            // before it is enumerated.
            dicAddressReplace = Args.GetAddressReplace();
            if (tbDest.Text != "") ShowPdfInfo();
        }

        private void buttonAddressReplace_Click(object sender, EventArgs e)
        {
            FileEdit fileEdit = new FileEdit();
            fileEdit.Name = (sender as Control).Text;
            foreach (var d in dicAddressReplace)
            {
                int index = fileEdit.dgvEdit.Rows.Add(new DataGridViewRow());
                DataGridViewRow row = fileEdit.dgvEdit.Rows[index];
                row.Cells[fileEdit.dgv_Key.Name].Value = d.Key;
                row.Cells[fileEdit.dgv_Value.Name].Value = d.Value;
            }
            // The edited grid fully replaces the map; a null cell or a duplicate key throws, the
            // error is shown and the old map is kept.
            if (fileEdit.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, string> newMap = new Dictionary<string, string>();
                try
                {
                    foreach (DataGridViewRow row in fileEdit.dgvEdit.Rows)
                        newMap.Add(row.Cells[fileEdit.dgv_Key.Name].Value.ToString(), row.Cells[fileEdit.dgv_Value.Name].Value.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fileEdit.Dispose();
                    return;
                }
                // The in-memory map changes even if the registry write below fails, which is
                // ignored.
                dicAddressReplace = newMap;
                try
                {
                    //保存注册表
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", false);
                    RegistryKey myreg = key.OpenSubKey("AlviLio", true);
                    RegistryKey User = myreg.CreateSubKey("User");
                    RegistryKey ChangeAddress = User.CreateSubKey("AddressReplace");
                    // Saved as "key,value" pairs joined by semicolons, e.g. two entries become
                    // "P:,X:;Q:,Y:".
                    ChangeAddress.SetValue("Address", string.Join(";", dicAddressReplace.Select(d => d.Key + "," + d.Value).ToList()));
                }
                catch { }
            }
            fileEdit.Dispose();
        }
        /// <summary>
        /// 补充信息
        /// </summary>
        private void btAddInfo_Click(object sender, EventArgs e)
        {
            List<string> pdfs = new List<string>();
            // The PlotInfo_Set dialog receives the full paths of the selected files; after OK each
            // row is re-read so its plot-info columns pick up the new values.
            if (dgvPdf.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in dgvPdf.SelectedRows)
                    pdfs.Add(row.Cells[FileName.Name].Tag.ToString());
                PlotInfo_Set PlotInfo = new PlotInfo_Set(pdfs);
                if (PlotInfo.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in dgvPdf.SelectedRows)
                        GetPdfInfo(row, row.Cells[FileName.Name].Tag.ToString(), out string plotInfo);
                }
                PlotInfo.Dispose();
            }
            else
            {
                string v = $"\n请选择需要补充信息的文件。";
                MessageBox.Show(v, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Shows the form again after the dialog closes.
            Show();
        }
        /// <summary>
        /// QRCoder签章
        /// </summary>
        private static bool QRCodeStamp(string pwd, string certFile, ref string errorInfo, string newName, Authen.ServerArgs.PDFPlotInfo ppi, string pdf, ref bool hasSig, PdfFile newFile)
        {
            //加二维码
            Byte[] qrCode = GetQrcoder(newFile);
            // Writes the stamped copy to newName; returns true only when Args.PDFSig reports
            // success, and adds error text only for a failed signature.
            if (qrCode != null)
            {
                //二维码宽度
                double qrWidth = 28;
                // The QR code is 28 mm square, 28 × 2.8346 ≈ 79.37 points wide.
                float width = (float)(qrWidth * pdfUnit);
                // The plot info's QR point is the centre of the square, so half the width is
                // subtracted; X = 100 gives 283.46 − 39.69 ≈ 243.78 points for the left edge.
                float x = (float)(ppi.FrameQRCoderPoint.X * pdfUnit - width / 2);
                float y = (float)(ppi.FrameQRCoderPoint.Y * pdfUnit - width / 2);
                Rectangle rectanglePoint = new Rectangle(x, y, width, width);
                // The QR image is embedded as the appearance of a certificate signature, field
                // name "QRCoder", in the rectangle computed above.
                bool qrSigSucceed = Args.PDFSig(pdf, newName, certFile, pwd, "QRCoder", "二维码", Args.sigLocation, hasSig, ImageDataFactory.Create(qrCode), rectanglePoint);
                if (qrSigSucceed)
                {
                    try
                    {
                        hasSig = true;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        errorInfo += "\n添加二维码失败: " + ex.Message + ";";
                    }
                }
                else errorInfo += "\n添加二维码失败;";
            }
            return false;
        }

        private static Byte[] GetQrcoder(PdfFile newFile)
        {
            Byte[] qrCode = null;
            // The code encodes the server URL of this file's results page, built from the work URL
            // and the record's Uuid.
            string text = Authen.ServerArgs.GetWorkUrl() + "projectcontents/results/" + newFile.Uuid;
            //设置二维码的错误校正级别,L水平为最低的错误校正级别,H为最高,依次改变太高更易识别并不美观
            QRCodeGenerator.ECCLevel eccLevel = QRCodeGenerator.ECCLevel.L;
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            {
                using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, eccLevel))
                {
                    using (QRCode qrcode = new QRCode(qrCodeData))
                    {
                        //生成二维码
                        Bitmap qrCodeImage = qrcode.GetGraphic(50, Color.Black, Color.White, GetIconBitmap(), 0);
                        //转换为Byte[]
                        var ms = new System.IO.MemoryStream();
                        // Saved as BMP bytes for ImageDataFactory.Create in QRCodeStamp.
                        qrCodeImage.Save(ms, ImageFormat.Bmp);
                        qrCode = ms.ToArray();
                    }
                }
            }
            return qrCode;
        }

        private static Bitmap GetIconBitmap()
        {
            Bitmap faceBmp = null;
            return faceBmp;
        }

        /// <summary>
        /// Enter时执行
        /// </summary>
        private void tbSrc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter lists the folder only when the path box holds non-blank text.
            if (!string.IsNullOrWhiteSpace(tbDest.Text))
                if (e.KeyCode == Keys.Return) ShowPdfInfo();
        }

        private void ShowPdfInfo()
        {
            // Every refresh rebuilds the grid, discarding prior selection and row Tags.
            dgvPdf.Rows.Clear();
            //地址替换
            foreach (var ad in dicAddressReplace)
            {
                // Only the first entry whose key is a prefix is applied, and Replace swaps every
                // occurrence of the key; e.g. "P:\proj" with P: → X: becomes "X:\proj".
                if (tbDest.Text.StartsWith(ad.Key))
                {
                    tbDest.Text = tbDest.Text.Replace(ad.Key, ad.Value);
                    break;
                }
            }//未做同时有多个相同时的处理
            //已检查PDF列表
            pdfFiles = Authen.ServerArgs.GetListPDFFiles();
            //文件夹是否存在
            if (!Directory.Exists(tbDest.Text))
            {
                MessageBox.Show("所选的文件夹不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbDest.SelectAll();
                tbDest.Focus();
            }
            else
            {
                //是否包含子文件夹
                SearchOption so = ckSubFolder.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                //获取pdf文件
                List<string> pdfs = Directory.GetFiles(tbDest.Text, "*.pdf", so).ToList();
                //pdf文件是否存在
                if (pdfs.Count() == 0)
                {
                    MessageBox.Show("所选文件夹不包含 .pdf 文件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbDest.SelectAll();
                    tbDest.Focus();
                }
                else
                {
                    string failInfo = string.Empty;//读取信息出错
                    foreach (string pdf in pdfs)
                    {
                        //新增的行对象
                        int index = dgvPdf.Rows.Add(new DataGridViewRow());
                        DataGridViewRow row = dgvPdf.Rows[index];
                        // Each file's read errors are collected and shown once after all rows are
                        // filled.
                        GetPdfInfo(row, pdf, out string temp);
                        if (temp != string.Empty) failInfo += "\n" + temp;
                    }
                    if (failInfo != string.Empty)
                        MessageBox.Show(failInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void GetPdfInfo(DataGridViewRow row, string pdf, out string failInfo)
        {
            // Fills a new or existing row from the file; failInfo is empty when the signatures
            // were read.
            failInfo = string.Empty;
            //序号
            row.Cells["Id"].Value = row.Index + 1;
            //名称
            row.Cells["FileName"].Value = Path.GetFileName(pdf);
            row.Cells["FileName"].Tag = pdf;
            //获取签名信息
            try
            {
                Dictionary<string, string> sigInfo = Args.GetSigInfo(pdf);
                List<string> miss = new List<string>();
                // A check item passes when any signature field listed for it in dicRoleField is
                // present; e.g. item A with fields a1 and a2 passes if only a2 is signed.
                foreach (string item in checkItems)
                {
                    if (PDFStampArgs.dicRoleField.ContainsKey(item))
                    {
                        List<string> values = PDFStampArgs.dicRoleField[item];
                        List<string> roles = values.Where(d => sigInfo.Keys.Contains(d)).ToList();
                        if (roles.Count() == 0)
                            miss.Add(item);
                    }
                    else
                    {
                        // An item unknown to dicRoleField stops the check of later items; this
                        // message stays only when no earlier item was missing.
                        row.Cells["SignStatus"].Value = " " + item + " 不支持的检查。";
                        break;
                    }
                }
                // The whole signature dictionary is kept for the status viewer.
                row.Cells["SignStatus"].Tag = sigInfo;
                if (miss.Count > 0)
                    row.Cells["SignStatus"].Value = "未签:" + string.Join(",", miss);
                else if (checkItems.All(PDFStampArgs.dicRoleField.ContainsKey))
                    row.Cells["SignStatus"].Value = $"已签 {checkItems.Count} 项";
            }
            catch (Exception ex)
            {
                failInfo += $"\n{ex}:{pdf}无法读取;";
            }
            //出图参数信息
            row.Cells["Subject"].Value = "未知";
            row.Cells["Size"].Value = "未知";
            // The parsed PDFPlotInfo in the PlotStatus Tag is what BtOK_Click and the edit menu
            // rely on; on failure the Tag is not set here.
            if (GetPDFPlotInfo(pdf, out Authen.ServerArgs.PDFPlotInfo ppi))
            {
                row.Cells["PlotStatus"].Value = "正常";
                row.Cells["Subject"].Value = Authen.Cmds.si.ListDataSubjects.Where(d => d.Pk == ppi.FrameSubject).FirstOrDefault()?.Subject_name ?? "未知";
                row.Cells["Size"].Value = ppi.FrameSize;
                row.Cells["PlotStatus"].Tag = ppi;
            }
            else
            {
                row.Cells["PlotStatus"].Value = "缺失信息，重新打印或补充";
            }
            // Runs last because it reads the PlotStatus Tag set just above.
            GetStampStatus(row, pdf);
        }
        //印章状态
        private static void GetStampStatus(DataGridViewRow row, string stampFile)
        {
            // Starts as unstamped and is overwritten only when all checks below pass.
            row.Cells["StampStatus"].Value = "未签章";
            if (File.Exists(stampFile))
            {
                Authen.ServerArgs.PDFPlotInfo navisPlotInfo = row.Cells["PlotStatus"].Tag as Authen.ServerArgs.PDFPlotInfo;
                if (navisPlotInfo != null)
                {
                    if (GetPDFPlotInfo(stampFile, out Authen.ServerArgs.PDFPlotInfo stampPlotInfo))
                    {
                        // The stamp counts only when stage, subject and drawing number in the
                        // row's plot info equal those read from the file.
                        if (navisPlotInfo.FrameStage == stampPlotInfo.FrameStage &&
                            navisPlotInfo.FrameSubject == stampPlotInfo.FrameSubject &&
                            navisPlotInfo.FrameNo == stampPlotInfo.FrameNo)
                        {
                            Dictionary<string, string> stampInfo = Args.GetSigInfo(stampFile);
                            //已印章的角色列表
                            var keys = PDFStampArgs.dicStampField.Where(d => stampInfo.ContainsKey(d.Value)).Select(d => d.Key).ToList();
                            if (keys.Count > 0)
                                row.Cells["StampStatus"].Value = string.Join(",", keys) ?? "";
                        }
                    }
                }
            }
        }

        internal static bool GetPDFPlotInfo(string pdf, out Authen.ServerArgs.PDFPlotInfo ppi)
        {
            // Starts from an empty instance so the out value is never null, even when false is
            // returned.
            ppi = new Authen.ServerArgs.PDFPlotInfo();
            Dictionary<string, string> dicData = new Dictionary<string, string>();
            //获取pdf属性信息（区别大小写问题）可能获取失败
            try
            {
                // The file is opened read-only here, and the document is closed before the caller
                // writes to it. A file that cannot be read gives false like a missing key.
                using (PdfDocument pdfDoc = new PdfDocument(new PdfReader(pdf)))
                {
                    PdfDocumentInfo info = pdfDoc.GetDocumentInfo();
                    // Every public property name must exist as a custom info key; the first
                    // missing one returns false and the partial values are dropped.
                    foreach (PropertyInfo fi in ppi.GetType().GetProperties())
                    {
                        string value = info.GetMoreInfo(fi.Name);
                        if (value != null)
                            dicData.Add(fi.Name, value);
                        else
                            return false;
                    }
                    // Converts the collected strings into typed properties.
                    ppi = Assign<Authen.ServerArgs.PDFPlotInfo>(dicData);
                    return true;
                }
            }
            catch { }
            return false;
        }
        /// <summary>  
        /// 根据字典数据
        /// 复制对象对应字段  
        /// </summary>  
        /// <typeparam name="T">对象类</typeparam>   
        public static T Assign<T>(Dictionary<string, string> dic) where T : new()
        {
            // Builds a T from string values keyed by property name; properties without a key keep
            // their constructor values.
            Type type = typeof(T);
            T t = new T();
            PropertyInfo[] propertieStr = type.GetProperties();
            object ob = null;
            foreach (var pro in propertieStr)
            {
                if (!dic.Keys.Contains(pro.Name)) continue;
                string sValue = dic[pro.Name];
                object defaultValue;
                // An empty string falls back to a per-type default: "" for String, false for
                // Boolean, 0m for Decimal, (0,0) for Point and int 0 otherwise.
                if (pro.PropertyType.Name.Equals("String")) defaultValue = "";
                else if (pro.PropertyType.Name.Equals("Boolean"))
                {
                    defaultValue = false;
                    // Booleans are true only for "1" or "on"; the text becomes "True" or "False"
                    // for Convert.ChangeType, so "yes" gives false.
                    sValue = (sValue.Equals("1") || sValue.Equals("on")).ToString();
                }
                else if (pro.PropertyType.Name.Equals("Decimal")) defaultValue = 0m;
                else if (pro.PropertyType.Name.Equals("Point")) defaultValue = new Point(0, 0);
                else defaultValue = 0;
                // Plain types are parsed with Convert.ChangeType, which throws on text that does
                // not fit the property type.
                if (!pro.PropertyType.IsGenericType && !pro.PropertyType.Name.Equals("Point")) ob = string.IsNullOrEmpty(sValue) ? defaultValue : Convert.ChangeType(sValue, pro.PropertyType);
                else if (pro.PropertyType.Name.Equals("Point"))
                {
                    // Matches the text form of System.Drawing.Point, e.g. "{X=120,Y=-35}" gives
                    // Point(120, -35); text that does not match gives (0,0).
                    string pointPattern = @"\{X=(?<a>\-?\d+),Y=(?<b>\-?\d+)\}";
                    if (Regex.IsMatch(sValue, pointPattern)) ob = new Point(Convert.ToInt32(Regex.Match(sValue, pointPattern).Groups["a"].Value), Convert.ToInt32(Regex.Match(sValue, pointPattern).Groups["b"].Value));
                    else ob = defaultValue;
                }
                else
                {
                    Type genericTypeDefinition = pro.PropertyType.GetGenericTypeDefinition();
                    // Nullable properties are parsed as their underlying type, and an empty string
                    // gives the default above, e.g. 0 for int?.
                    if (genericTypeDefinition == typeof(Nullable<>)) ob = string.IsNullOrEmpty(sValue) ? defaultValue : Convert.ChangeType(sValue, Nullable.GetUnderlyingType(pro.PropertyType));
                }
                pro.SetValue(t, ob, null);
            }
            return t;
        }
    }
}
