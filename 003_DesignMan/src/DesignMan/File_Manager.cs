/*
 * Lists, uploads, replaces, edits, deletes and downloads stored files in the tFiles table through
 * FrameDBDataContext. The list is limited to the tool chosen in cbTools and to files that are
 * either general or belong to the user's company. Every database action opens a fresh data
 * context, calls SubmitChanges, then calls ShowFiles on that same context, so the grid is rebuilt
 * from the database after each change. Each grid row carries its FileID in the dgv_No column, and
 * the save, delete, replace and download handlers use that ID to find the record. Filtering only
 * hides rows, and the delete, replace and download handlers skip hidden rows. Editing takes two
 * clicks on buttonEdit: its caption decides which phase runs, and the selected rows are kept in a
 * static field between the clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authen;

namespace DesignMan
{
    public partial class File_Manager : Form
    {
        /// <summary>
        /// Rows captured when edit mode starts. ButtonEdit_Click's save phase and
        /// ButtonReplace_Click both work on this set, not on the current selection. Because it is
        /// static, every instance of the form shares it. buttonReplace stays disabled until edit
        /// mode has filled it.
        /// </summary>
        static private DataGridViewSelectedRowCollection selectRows;
        public File_Manager()
        {
            InitializeComponent();
            // Assigning the DataSource can raise SelectedIndexChanged. If it does,
            // cbTools_SelectedIndexChanged runs ShowFiles with the first tool before the Load
            // event runs ShowFiles again.
            cbTools.DataSource = new List<string>() { "图框工具", "图库工具", "套管工具" , "方案快排" };
        }
        #region 共通事件
        /// <summary>
        /// 按钮输入焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_Enter(object sender, EventArgs e)
        {
            // One handler serves both the keyboard focus events and the mouse hover events of
            // every flat button. Bt_Leave restores the colours.
            var b = sender as Button;
            b.BackColor = Args.Strong;
            b.ForeColor = Args.Back;
        }
        /// <summary>
        /// 按钮失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Bt_Leave(object sender, EventArgs e)
        {
            var b = sender as Button;
            b.BackColor = Args.Back;
            b.ForeColor = Args.Fore;
        }
        #endregion 共通事件
        /// <summary>
        /// File_Manager窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void File_Manager_Load(object sender, EventArgs e)
        {
            try
            {
                // The context is created and disposed here. ShowFiles needs an open context
                // because it runs its query while filling the grid.
                using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
                {
                    ShowFiles(frameDB);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void ShowFiles(FrameDBDataContext frameDB)
        {
            // Clearing first means each call replaces the grid rather than appending to it.
            dgvFile.Rows.Clear();
            // The query is deferred, so it runs against the database three times: once for the
            // usage list, once for Count() and once for the foreach. The Usage list therefore
            // covers the same rows as the grid.
            var files = from f in frameDB.tFiles
                        where (f.IsGeneral || f.Company == Cmds.userInfo.Company) && f.ToolName == this.cbTools.Text
                        select new
                        {
                            f.FileID,
                            f.FileName,
                            f.Usage,
                            f.Description,
                            f.UploaderEmail,
                            f.UploaderID,
                            f.UploadDateTime
                        };
            // Setting this DataSource can raise CbUsage_SelectedIndexChanged, which in turn
            // reloads the description choices in cbDesp.
            cbUsage.DataSource = files.Select(f => f.Usage).Distinct().OrderBy(f => f).ToList();
            this.Text = string.Format("文件上传与管理({0})", files.Count());
            foreach (var file in files)
            {
                // Rows.Add returns the new row's index. The cells are then filled by column name,
                // so the column order in the designer does not matter here.
                int i = dgvFile.Rows.Add(new DataGridViewRow());
                dgvFile.Rows[i].Cells["dgv_No"].Value = file.FileID;
                dgvFile.Rows[i].Cells["dgv_FileName"].Value = file.FileName;
                dgvFile.Rows[i].Cells["dgv_FileUsage"].Value = file.Usage;
                dgvFile.Rows[i].Cells["dgv_FileDesp"].Value = file.Description;
                dgvFile.Rows[i].Cells["dgv_UploaderEmail"].Value = file.UploaderEmail;
                dgvFile.Rows[i].Cells["dgv_UploadTime"].Value = file.UploadDateTime;
                // The Tag keeps the anonymous projection, including UploaderID, which has no
                // visible column.
                dgvFile.Rows[i].Tag = file;
            }
        }

        /// <summary>
        /// 上传文件按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtUpload_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                var files = ofd.FileNames;
                // The same usage and description are applied to every file chosen in this upload.
                string fileUsage = cbUsage.Text.Trim();
                string fileDes = cbDesp.Text.Trim();
                string msg = string.Format("是否上传选定的 {0} 个文件？\n\n文件用途为：{1}\n文件描述为：{2}", files.Length, fileUsage, fileDes);
                var re = MessageBox.Show(msg, "上传文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (re != DialogResult.Yes) return;
                DateTime s = DateTime.Now;
                double sizeMb = 0;
                try
                {
                    using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
                    {
                        // Only the company's own files for the current tool are listed. A general
                        // file with the same name does not count as a match, so uploading that
                        // name inserts a separate company copy.
                        var names = (from f in frameDB.tFiles
                                     where !f.IsGeneral && f.Company == Cmds.userInfo.Company && f.ToolName == this.cbTools.Text
                                     select f.FileName).ToList();
                        foreach (string file in files)
                        {
                            string fileName = Path.GetFileName(file);
                            // The whole file is read into memory, because it is stored as a byte
                            // array in the record.
                            var fileInfo = File.ReadAllBytes(file);
                            // Length / 1024 is integer division before the division by 1024.0. For
                            // example, 3,000,000 bytes becomes 2929 KB and then about 2.86 MB.
                            sizeMb += fileInfo.Length / 1024 / 1024.0;
                            // A name that already exists is updated in place, which overwrites its
                            // content, usage, description and uploader. A new name is inserted
                            // with the current tool name.
                            if (names.Contains(fileName))
                            {
                                // The query repeats the filter used for names, so it finds the
                                // same company-specific record. If two uploads in one batch share
                                // a file name, the later file overwrites the same record.
                                var attFile = frameDB.tFiles.Where(d => d.FileName == fileName && !d.IsGeneral && d.Company == Cmds.userInfo.Company && d.ToolName == this.cbTools.Text).FirstOrDefault();
                                if (attFile != null)
                                {
                                    attFile.FileContent = fileInfo;
                                    attFile.Usage = fileUsage;
                                    attFile.Description = fileDes;
                                    attFile.Company = Cmds.userInfo.Company;
                                    attFile.UploaderID = Cmds.loginUser.UserProfile.UserBase.User_id;
                                    attFile.UploadDateTime = DateTime.Now;
                                    attFile.UploaderEmail = Cmds.loginUser.UserProfile.UserBase.Email;
                                    attFile.IsGeneral = false;
                                }
                            }
                            else
                            {
                                var attFile = new tFile()
                                {
                                    FileName = fileName,
                                    FileContent = fileInfo,
                                    Usage = fileUsage,
                                    Description = fileDes,
                                    Company = Cmds.userInfo.Company,
                                    UploaderID = Cmds.loginUser.UserProfile.UserBase.User_id,
                                    UploadDateTime = DateTime.Now,
                                    UploaderEmail = Cmds.loginUser.UserProfile.UserBase.Email,
                                    IsGeneral = false,
                                    ToolName = cbTools.Text
                                };
                                frameDB.tFiles.InsertOnSubmit(attFile);
                            }
                        }
                        // A single SubmitChanges sends all inserts and updates together. If
                        // reading any file throws first, nothing is submitted.
                        frameDB.SubmitChanges();
                        // The elapsed time covers reading the files and submitting them, but not
                        // the grid refresh that follows.
                        TimeSpan e1 = DateTime.Now - s;
                        ShowFiles(frameDB);
                        // The average speed is sizeMb divided by the elapsed seconds. For example,
                        // 2.86 MB over 1.43 s gives 2.00 MB/s.
                        string result = string.Format("共计 {0} 个文件（{1:F2} Mb）, 用时 {2:T}。\n\n平均上传速度 {3:F2} Mb/s。", files.Count(), sizeMb, e1, sizeMb / (e1.TotalSeconds));
                        MessageBox.Show(result, "上传成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 删除文件按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDelete_Click(object sender, EventArgs e)
        {
            string msg = "是否删除选定的文件？";
            var re = MessageBox.Show(msg, "删除文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (re != DialogResult.Yes) return;
            try
            {
                using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
                {
                    var fileIds = new List<int>();
                    // Only selected rows that are still visible are collected. Rows hidden by a
                    // filter are left alone even if they are selected.
                    foreach (DataGridViewRow dataRow in dgvFile.SelectedRows)
                    {
                        if (dataRow.Visible)
                        {
                            // Column 0 is dgv_No, which ShowFiles fills with FileID. With no rows
                            // collected, the list is empty and nothing is deleted.
                            fileIds.Add(Convert.ToInt32(dataRow.Cells[0].Value));
                        }
                    }
                    // Contains on a local list turns into a SQL IN clause, so every selected
                    // record is deleted in one SubmitChanges.
                    var filesToBeDeleted = from f in frameDB.tFiles
                                           where fileIds.Contains(f.FileID)
                                           select f;
                    frameDB.tFiles.DeleteAllOnSubmit(filesToBeDeleted);
                    frameDB.SubmitChanges();
                    ShowFiles(frameDB);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 筛选显示按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSelect_Click(object sender, EventArgs e)
        {
            // Terms are split on spaces, and empty entries are dropped. Input made only of spaces
            // gives no terms, so the method returns without changing any row.
            var filters = tbFilter.Text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (filters.Length == 0) return;
            // Rows hidden by an earlier filter are never shown again here, so repeated filters
            // narrow the list until BtAll_Click resets it.
            foreach (DataGridViewRow row in dgvFile.Rows)
            {
                string name = row.Cells[1].Value.ToString();
                string use = row.Cells[2].Value.ToString();
                string desp = row.Cells[3].Value.ToString();
                string up = row.Cells[4].Value.ToString();
                // The upload time is compared as text in its ToString form, so a term can match
                // part of a date.
                string date = row.Cells[5].Value.ToString();
                foreach (var filter in filters)
                {
                    // A row stays visible only if every term appears in at least one of the five
                    // text columns. For terms "A B", a row containing A but not B is hidden.
                    if (!name.Contains(filter) && !use.Contains(filter) && !desp.Contains(filter) && !up.Contains(filter) && !date.Contains(filter))
                    {
                        row.Visible = false;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 清除筛选按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAll_Click(object sender, EventArgs e)
        {
            // Filtering only hides rows and never reloads the grid, so making every row visible
            // again undoes all filters.
            foreach (DataGridViewRow row in dgvFile.Rows) row.Visible = true;
        }
        /// <summary>
        /// 用途选择变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
            {
                // These are the distinct descriptions already used with the chosen usage, sorted.
                // The company test here uses Contains, while ShowFiles uses equality.
                var despList = (from f in frameDB.tFiles
                             where f.Usage == cbUsage.Text && (f.IsGeneral || f.Company.Contains(Cmds.userInfo.Company))
                             select f.Description).Distinct().OrderBy(d=>d).ToList();
                if (despList != null)
                {
                    cbDesp.DataSource = despList;
                }
                else
                {
                    cbDesp.DataSource = new List<string>();
                }
            }
        }

        private void ButtonReplaceFile_Click(object sender, EventArgs e)
        {
            if (ofdReplace.ShowDialog() == DialogResult.OK)
            {
                var file = ofdReplace.FileName;
                var rowIds = new List<int>();
                foreach (DataGridViewRow dataRow in dgvFile.SelectedRows)
                    if (dataRow.Visible) rowIds.Add(Convert.ToInt32(dataRow.Cells["dgv_No"].Value));
                string msg = string.Format("是否替换选定的 {0} 个数据库文件？", rowIds.Count());
                var re = MessageBox.Show(msg, "替换文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (re != DialogResult.Yes) return;
                DateTime s = DateTime.Now;
                double sizeMb = 0;
                try
                {
                    using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
                    {
                        string success = string.Empty;
                        string fail = string.Empty;
                        string fileName = Path.GetFileName(file);
                        // One file is read once, and its bytes go to every selected record. Each
                        // record keeps its existing FileName, usage and description.
                        var fileInfo = File.ReadAllBytes(file);
                        // sizeMb counts the chosen file only once, while the result message
                        // reports rowIds.Count() files.
                        sizeMb += fileInfo.Length / 1024 / 1024.0;
                        foreach (int id in rowIds)
                        {
                            // A FileID that no longer exists in the database goes to the fail
                            // list, and the loop carries on with the other IDs.
                            var attFile = frameDB.tFiles.Where(d => d.FileID == id).FirstOrDefault();
                            if (attFile != null)
                            {
                                attFile.FileContent = fileInfo;
                                attFile.UploaderID = Cmds.loginUser.UserProfile.UserBase.User_id;
                                attFile.UploadDateTime = DateTime.Now;
                                attFile.UploaderEmail = Cmds.loginUser.UserProfile.UserBase.Email;
                                success += "\n " + attFile.FileName;
                            }
                            else
                            {
                                // Each failed ID goes on its own line with a tab. The message
                                // shows this list after the successful file names.
                                fail += "\n\t " + id;
                            }
                        }
                        // Changes to every matched record are submitted together after the loop.
                        frameDB.SubmitChanges();
                        TimeSpan e1 = DateTime.Now - s;
                        ShowFiles(frameDB);
                        string result = string.Format("共计 {0} 个文件（{1:F2} Mb）, 用时 {2:T}。\n\n平均上传速度 {3:F2} Mb/s。", rowIds.Count(), sizeMb, e1, sizeMb / (e1.TotalSeconds));
                        if (success != string.Empty)
                        {
                            result += "\n更新成功：" + success;
                        }
                        if (fail != string.Empty)
                        {
                            result += "\n更新失败：" + fail;
                        }
                        MessageBox.Show(result, "更新", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            // The button's caption decides the phase. The first caption enters edit mode, and any
            // other caption runs the save phase, so changing these strings changes which branch
            // runs.
            if (buttonEdit.Text == "修改信息 (&E)")
            {
                selectRows = dgvFile.SelectedRows;
                // The grid must be writable for any cell to accept edits. Making each row
                // read-only and then reopening three cells limits editing to name, usage and
                // description.
                dgvFile.ReadOnly = false;
                foreach (DataGridViewRow dataRow in selectRows)
                {
                    dataRow.ReadOnly = true;
                    // These three cells are the only ones left editable, and ButtonReplace_Click
                    // rewrites exactly the cells that are not read-only.
                    dataRow.Cells["dgv_FileName"].ReadOnly = false;
                    dataRow.Cells["dgv_FileUsage"].ReadOnly = false;
                    dataRow.Cells["dgv_FileDesp"].ReadOnly = false;
                    dataRow.DefaultCellStyle.BackColor = Color.LightBlue;
                }
                buttonEdit.Text = "保存信息 (&S)";
                // The find-and-replace controls work only on selectRows, so they are enabled only
                // while edit mode holds those rows.
                textBoxSource.Enabled = textBoxTargent.Enabled = buttonReplace.Enabled = true;
            }
            else
            {
                string msg = "是否保存修改的信息？";
                var re = MessageBox.Show(msg, "修改信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Only Yes writes to the database. No or Cancel skips the save but still falls
                // through to leave edit mode below, so the edited cell values stay on screen until
                // the next reload.
                if (re == DialogResult.Yes)
                {
                    try
                    {
                        using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
                        {
                            foreach (DataGridViewRow row in selectRows)
                            {
                                // The record is matched by the FileID stored in dgv_No. A null
                                // cell becomes an empty string in the three assignments that
                                // follow.
                                tFile attFile = frameDB.tFiles.Where(f => (int)row.Cells["dgv_No"].Value == f.FileID).FirstOrDefault();
                                attFile.FileName = row.Cells["dgv_FileName"].Value == null ? string.Empty : row.Cells["dgv_FileName"].Value.ToString();
                                attFile.Usage = row.Cells["dgv_FileUsage"].Value == null ? string.Empty : row.Cells["dgv_FileUsage"].Value.ToString();
                                attFile.Description = row.Cells["dgv_FileDesp"].Value == null ? string.Empty : row.Cells["dgv_FileDesp"].Value.ToString();
                                row.DefaultCellStyle.BackColor = SystemColors.Window;
                            }
                            frameDB.SubmitChanges();
                            // ShowFiles rebuilds every row, so the rows in selectRows are no
                            // longer in the grid after a successful save.
                            ShowFiles(frameDB);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
					finally
					{
                        textBoxSource.Enabled = textBoxTargent.Enabled = buttonReplace.Enabled = false;
                    }
                }
                // Restores the colour and read-only state whether or not the save ran, then
                // returns the button to its first caption.
                foreach (DataGridViewRow dataRow in selectRows)
                {
                    dataRow.DefaultCellStyle.BackColor = SystemColors.Window;
                    dataRow.ReadOnly = true;
                }
                dgvFile.ReadOnly = true;
                buttonEdit.Text = "修改信息 (&E)";
            }
        }

        private void ButtonDownloadFile_Click(object sender, EventArgs e)
        {
            // Download is allowed only when the profile subject contains the given text or the
            // user id matches the given number. Every other user gets the message and nothing is
            // written.
            if (!Cmds.loginUser.UserProfile.Subject.Contains("示例科技") && Cmds.loginUser.UserProfile.UserBase.User_id != 105)
            {
                MessageBox.Show("您没有上传文件的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string msg = "是否下载选中的文件？";
                var re = MessageBox.Show(msg, "下载文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (re == DialogResult.Yes)
                {
                    try
                    {
                        // Files go into a Download subfolder of ServerArgs.tempFolder, which is
                        // created on first use.
                        string path = Path.Combine(ServerArgs.tempFolder, "Download");
                        if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                        using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
                        {
                            foreach (DataGridViewRow row in dgvFile.SelectedRows)
                            {
                                // As with delete, selected rows hidden by a filter are skipped.
                                if (row.Visible)
                                {
                                    int id = Convert.ToInt32(row.Cells["dgv_No"].Value);
                                    var file = frameDB.tFiles.Where(d => d.FileID == id).FirstOrDefault();
                                    // File.WriteAllBytes overwrites an existing file, so two
                                    // records with the same FileName leave only the last one
                                    // written. GetDownloadPath throws for a name that would leave
                                    // the folder, and that exception ends the loop at that file.
                                    File.WriteAllBytes(GetDownloadPath(path, file.FileName), file.FileContent.ToArray());
                                }
                            }
                        }
                        var open = MessageBox.Show("是否打开下载文件夹？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Explorer opens the folder path, whether or not any file was written.
                        if (open == DialogResult.Yes) System.Diagnostics.Process.Start("explorer.exe", path);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the full path for a stored file name and accepts it only if it lies inside the
        /// folder.
        /// </summary>
        private static string GetDownloadPath(string folder, string fileName)
        {
            // The trailing separator makes the prefix test match whole folder names. Without it,
            // "C:\t\Download2\a.dwg" would pass as being inside "C:\t\Download".
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string target = Path.GetFullPath(Path.Combine(folder, fileName));
            // For example, with folder "C:\t\Download", the name "..\x.dwg" resolves to
            // "C:\t\x.dwg". That path lacks the prefix, so the method throws. The comparison
            // ignores case, as Windows paths do.
            if (!target.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("文件名无效：" + fileName);
            return target;
        }

        private void ButtonReplace_Click(object sender, EventArgs e)
        {
            // An empty search text is refused, and focus goes back to the search box.
            if (textBoxSource.Text == string.Empty)
            {
                MessageBox.Show("查找内容不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxSource.Focus();
            }
            else
            {
                foreach (DataGridViewRow dataRow in selectRows)
                {
                    foreach (DataGridViewCell cell in dataRow.Cells)
                    {
                        // Only the name, usage and description cells that edit mode reopened are
                        // writable, so these are the only cells rewritten. Replace is ordinal and
                        // case-sensitive, and it changes every occurrence.
                        if (!cell.ReadOnly)
                        {
                            cell.Value = cell.Value.ToString().Replace(textBoxSource.Text, textBoxTargent.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changing the tool reloads the grid and the usage list for that tool.
        /// </summary>
        private void cbTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (var frameDB = new FrameDBDataContext(ServerArgs.GetConnectionString()))
            {
                ShowFiles(frameDB);
            }
        }

		private void dgvFile_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{

		}
	}
}
