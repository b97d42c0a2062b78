/*
 * Shows file records stored on a server in a grid and lets a signed-in user upload, replace, edit,
 * delete, download and filter them. Load makes sure a user is logged in, then ShowFiles fetches
 * every record into filedatas, rebinds the tool list, the mark list and the cascading usage and
 * description lists, and fills one grid row per record, keeping the record object in the row's
 * Tag. Each action handler reads those Tag objects from the selected rows, calls the server,
 * collects errors per item instead of stopping, and reports them in one message box. Most handlers
 * end by calling ShowFiles again, so the grid and the cache match the server. A record's Comment
 * packs mark, usage and description as parts joined by underscores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Authen;
using Authen.RESTAPI;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;

namespace AppManage
{
    public partial class File_Manager_Work : Form
    {
        private readonly string tempFile = Path.Combine(Directory.GetCurrentDirectory(), "temp.txt");
        /// <summary>
        /// Set only while ShowFiles rebinds cbTools, so the SelectedIndexChanged raised by the
        /// rebinding does not call ShowFiles again from inside itself.
        /// </summary>
        bool init = false;
        /// <summary>
        /// Cache of every record from the last ShowFiles, across all tools; the upload lookup and
        /// the mark and usage choice lists read from it.
        /// </summary>
        private List<FileData> filedatas = new List<FileData>();

        public File_Manager_Work()
        {
            InitializeComponent();
        }

        private void File_Manager_Load(object sender, EventArgs e)
        {
            // A user who is not logged in gets a modal dialog that hosts the sign-in control; the
            // ControlRemoved handler closes the dialog once that control removes itself.
            if (!Cmds.loginUser.Logged)
            {
                //登录控件登录成功后移除自己，对话框随之关闭
                Form signinPage = new Form { AutoSize = true, StartPosition = FormStartPosition.CenterParent };
                signinPage.Controls.Add(new DesignMan.SignIn());
                signinPage.ControlRemoved += (s, a) => signinPage.Close();
                signinPage.ShowDialog();
            }

            // Logged is checked again after the dialog, because the user may have closed it
            // without signing in; in that case the form is disposed instead of loaded.
            if (Cmds.loginUser.Logged)
            {
                //文件信息加载                
                ShowFiles();
            }
            else
            {
                string warning = "\n登陆失败。";
                MessageBox.Show(warning, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.Dispose();
            }
        }

        //文件上传
        private void BtUpload_Click(object sender, EventArgs e)
        {
            // Uploading is allowed only when the user's profile subject contains one of two fixed
            // substrings; the same test guards downloading.
            if (Cmds.loginUser.UserProfile.Subject.Contains("milevik") || Cmds.loginUser.UserProfile.Subject.Contains("档案"))
            {

                // A mark is required because it becomes the first underscore-separated part of
                // each new record's Comment, and ShowFiles and the choice lists depend on that
                // layout.
                if (cbMark.Text == string.Empty)
                {
                    string warn = "\n标识不可未空。P-公用，J-结建民防";
                    MessageBox.Show(warn, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        string[] names = ofd.FileNames;

                        string mark = cbMark.Text.Trim();
                        string usage = cbUsage.Text.Trim();
                        string desp = cbDesc.Text.Trim();

                        string info = string.Format("是否上传选定的 {0} 个文件？", names.Length) +
                                      "\n标识为：" + mark +
                                      "\n文件用途为：" + usage + "\n文件描述为：" + desp;

                        DialogResult dr = MessageBox.Show(info, "上传文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr != DialogResult.Yes)
                            return;

                        double filesize = 0;
                        int newFileCount = 0;
                        int updateFileCount = 0;
                        DateTime st = DateTime.Now;
                        List<string> warnings = new List<string>();

                        foreach (string s in names)
                        {
                            string name = Path.GetFileName(s);

                            try
                            {
                                byte[] buffer = File.ReadAllBytes(s);
                                // Sizes are totalled in megabytes, and the first division is done
                                // in integers, so part of a kilobyte is dropped; for example
                                // 3,500,000 bytes becomes 3417 KB, then 3417 / 1024 ≈ 3.34 MB.
                                filesize = filesize + buffer.Length / 1024 / 1024d;

                                // The new record takes its tool from cbTools. Upload is only
                                // enabled while a concrete tool is selected, so this is never the
                                // "全部" entry. The Comment is built as mark_usage_description, for
                                // example "P_总图_方案".
                                FileData mt = new FileData()
                                {
                                    Title = name,
                                    Tool = cbTools.Text,
                                    Comment = mark + "_" + usage + "_" + desp,
                                };
                                // Names are matched against the records of the selected tool. An
                                // existing title is updated in place and keeps its own comment.
                                var datass = filedatas.Where(d => d.Title == name && d.Tool == cbTools.Text).FirstOrDefault();

                                if (datass == null)
                                {
                                    // A new record is first created on the server, and its
                                    // returned Uuid forms the upload address; a null result counts
                                    // as a creation failure and no bytes are sent for that file.
                                    var dd = ServerArgs.PostFileData(mt);
                                    if (dd != null)
                                    {
                                        string uurl = Cmds.root.DataPath + dd.Uuid + @"/upload/";
                                        NetDifference.Upload(s, uurl, Cmds.loginUser.LoginInfoDetails.Token);
                                        newFileCount++;
                                    }
                                    else
                                        warnings.Add(name + "创建失败。请检查网络");
                                }
                                else
                                {
                                    string uurl = Cmds.root.DataPath + datass.Uuid + @"/upload/";
                                    NetDifference.Upload(s, uurl, Cmds.loginUser.LoginInfoDetails.Token);
                                    updateFileCount++;
                                }
                            }
                            catch (Exception ep)
                            {
                                warnings.Add(name + "上传失败。错误：" + ep.Message);
                            }
                        }

                        // The summary divides the total megabytes by the elapsed seconds to give
                        // an average rate, for example 12 MB in 4 s shows 3.00 Mb/s. Any collected
                        // per-file errors are appended below the totals.
                        TimeSpan sec = DateTime.Now - st;
                        string warning = $"共计上传 {newFileCount} 个文件，共计更新 {updateFileCount} 个文件（{filesize:F2} Mb）," +
                            $" 用时 {sec:T}。\n\n平均上传速度 {filesize / sec.TotalSeconds:F2} Mb/s。";
                        if (warnings.Count > 0)
                            warning = warning + "\n\n" + string.Join("\n", warnings);

                        MessageBox.Show(warning, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // 列表数据更新
                        ShowFiles();
                    }
                }
            }
            else
            {
                MessageBox.Show("您没有上传文件的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //替换文件
        private void ButtonReplaceFile_Click(object sender, EventArgs e)
        {
            if (dgvFile.SelectedRows.Count == 0) //  选择项为空
            {
                string warn = "\n未选中替换文件。";
                MessageBox.Show(warn, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (ofdReplace.ShowDialog() == DialogResult.OK)
            {
                string s = ofdReplace.FileName;

                // Only rows left visible by the current filter are taken, so hidden selected rows
                // are not overwritten.
                List<FileData> datas = new List<FileData>();
                foreach (DataGridViewRow dr in dgvFile.SelectedRows)
                    if (dr.Visible)
                        datas.Add(dr.Tag as FileData);

                string info = $"是否替换选定的 {datas.Count()} 个数据库文件？";
                DialogResult dr2 = MessageBox.Show(info, "替换文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr2 != DialogResult.Yes)
                    return;

                DateTime st = DateTime.Now;

                double filesize = 0;
                int updateFileCount = 0;
                List<string> warnings = new List<string>();
                // The single chosen local file is read and uploaded once for each selected record,
                // so replacing three records with a 2 MB file reports 6 MB in total.
                foreach (var data in datas)
                {
                    try
                    {
                        byte[] buffer = File.ReadAllBytes(s);
                        filesize = filesize + buffer.Length / 1024 / 1024d;

                        string uurl = Cmds.root.DataPath + data.Uuid + @"/upload/";
                        NetDifference.Upload(s, uurl, Cmds.loginUser.LoginInfoDetails.Token);
                        updateFileCount++;
                    }
                    catch (Exception ep)
                    {
                        warnings.Add(data.Title + "更新失败。错误：" + ep.Message);
                    }
                }

                TimeSpan sec = DateTime.Now - st;
                string warning = $"共计更新 {updateFileCount} 个文件（{filesize:F2} Mb）, 用时 {sec:T}。" +
                    $"\n\n平均上传速度 {filesize / sec.TotalSeconds:F2} Mb/s。";
                if (warnings.Count > 0)
                    warning = warning + "\n\n" + string.Join("\n", warnings);

                MessageBox.Show(warning, "更新", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ShowFiles();
            }
        }

        //文件删除
        private void BtDelete_Click(object sender, EventArgs e)
        {
            if (dgvFile.SelectedRows.Count == 0) //  选择项为空
            {
                string warn = "\n未选中删除文件。";
                MessageBox.Show(warn, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string info = "是否删除选定的文件？";
                DialogResult dr = MessageBox.Show(info, "删除文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr != DialogResult.Yes)
                    return;

                List<string> warnings = new List<string>();
                // Each selected row's Tag record is sent to the server for deletion on its own; a
                // failure is listed with that row's file name and the loop moves on to the next
                // row.
                foreach (DataGridViewRow row in dgvFile.SelectedRows)
                {
                    var data = row.Tag as FileData;
                    try
                    {
                        ServerArgs.DeleteFileDatas(data);
                    }
                    catch (Exception ep)
                    {
                        warnings.Add($"{row.Cells[dgv_FileName.Name].Value} 删除失败。错误：{ep.Message}");
                    }
                }
                if (warnings.Count > 0)
                {
                    MessageBox.Show(string.Join("\n", warnings), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                ShowFiles();
            }
        }

        //修改信息
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            // The button text doubles as the mode flag: the first click enters edit mode, and the
            // second click, when the text reads save, writes the changes back.
            if (buttonEdit.Text == "修改信息 (&E)")
            {
                dgvFile.ReadOnly = false;
                // Each selected row is made read-only as a whole, then only its name, usage,
                // description and mark cells are reopened, so the number and tool columns stay
                // fixed while editing.
                foreach (DataGridViewRow row in dgvFile.SelectedRows)
                {
                    row.ReadOnly = true;
                    row.Cells[dgv_FileName.Name].ReadOnly = false;
                    row.Cells[dgv_FileUsage.Name].ReadOnly = false;
                    row.Cells[dgv_FileDesc.Name].ReadOnly = false;
                    row.Cells[dgv_Matk.Name].ReadOnly = false;
                    // The light blue background is the marker the save pass uses to find edited
                    // rows, so it must stay unique to edit mode.
                    row.DefaultCellStyle.BackColor = Color.LightBlue;
                }

                buttonEdit.Text = "保存信息 (&S)";
                // The find-and-replace inputs are usable only while editing, since
                // ButtonReplace_Click writes only into cells that are not read-only.
                textBoxSource.Enabled = textBoxTargent.Enabled = buttonReplace.Enabled = true;
            }
            else
            {
                string info = "是否保存修改的信息？";
                DialogResult dr = MessageBox.Show(info, "修改信息", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    List<string> warnings = new List<string>();
                    // All rows are scanned, not just the current selection, because the selection
                    // may have changed since edit mode began; the colour shows which rows were
                    // opened.
                    foreach (DataGridViewRow row in dgvFile.Rows)
                    {
                        if (row.DefaultCellStyle.BackColor == Color.LightBlue)
                        {
                            try
                            {
                                // A row whose mark cell is empty is not saved and is only
                                // reported, which keeps every stored Comment with a first part.
                                if (row.Cells[dgv_Matk.Name].Value.ToString() != string.Empty)
                                {
                                    var data = row.Tag as FileData;
                                    data.Title = row.Cells[dgv_FileName.Name].Value.ToString();
                                    // The three edited cells are joined back into
                                    // mark_usage_description; any underscore typed inside a cell
                                    // adds an extra part when the Comment is split later.
                                    data.Comment = $"{row.Cells[dgv_Matk.Name].Value}"
                                        + $"_{row.Cells[dgv_FileUsage.Name].Value}"
                                        + $"_{row.Cells[dgv_FileDesc.Name].Value}";

                                    ServerArgs.PutFileDatas(data);
                                }
                                else
                                {
                                    warnings.Add($"{row.Cells[dgv_FileName.Name].Value} 标识为空。");
                                }
                            }
                            catch (Exception ep)
                            {
                                warnings.Add($"{row.Cells[dgv_FileName.Name].Value} 保存失败。错误：{ep.Message}");
                            }
                            finally
                            {
                                // The finally block clears the edit colour and locks the row
                                // whether the save succeeded, failed or was skipped, so a later
                                // save does not resend it.
                                row.DefaultCellStyle.BackColor = SystemColors.Window;
                                row.ReadOnly = true;
                            }
                        }
                    }

                    textBoxSource.Enabled = textBoxTargent.Enabled = buttonReplace.Enabled = false; ;
                    if (warnings.Count > 0) MessageBox.Show(string.Join("\n", warnings), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ShowFiles();
                }

                // Answering anything other than Yes still leaves edit mode here, but the grid is
                // not reloaded in that case.
                dgvFile.ReadOnly = true;
                buttonEdit.Text = "修改信息 (&E)";
            }
        }

        //下载文件
        private void ButtonDownloadFile_Click(object sender, EventArgs e)
        {
            if (Cmds.loginUser.UserProfile.Subject.Contains("milevik") || Cmds.loginUser.UserProfile.Subject.Contains("档案"))
            {
                string info = "是否下载选中的文件？";
                DialogResult dr = MessageBox.Show(info, "下载文件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Downloads go into a Download folder under ServerArgs.tempFolder, which is
                    // created if it is missing; baseDir ends with a separator so that the prefix
                    // test below matches whole folder names only.
                    string p = Path.Combine(ServerArgs.tempFolder, "Download");
                    if (!Directory.Exists(p)) Directory.CreateDirectory(p);
                    string baseDir = Path.GetFullPath(p).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

                    List<string> warnings = new List<string>();
                    foreach (DataGridViewRow row in dgvFile.SelectedRows)
                    {
                        if (row.Visible)
                        {
                            try
                            {
                                var data = row.Tag as FileData;
                                // The record's url endpoint is asked first for the actual download
                                // address, and RESTClient then fetches that address into the local
                                // file.
                                string filepath = Cmds.root.DataPath + data.Uuid + @"/url/";
                                string url = ServerArgs.GetFileUrl(filepath);

                                // The record title becomes the local file name; a title that
                                // resolves outside the download folder, such as one starting with
                                // "..\", fails the prefix test and is reported instead of
                                // downloaded.
                                string f = Path.GetFullPath(Path.Combine(p, data.Title));
                                if (!f.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                                    throw new InvalidOperationException("文件名无效：" + data.Title);
                                RESTClient.DownLoadFile(url, f);
                            }
                            catch (Exception ep)
                            {
                                warnings.Add($"{row.Cells[dgv_FileName.Name].Value} 下载失败。错误：{ep.Message}");
                            }
                        }
                    }
                    if (warnings.Count > 0)
                        MessageBox.Show(string.Join("\n", warnings), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    DialogResult dr2 = MessageBox.Show("是否打开下载文件夹？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr2 == DialogResult.Yes)
                        Process.Start("explorer.exe", p);

                }
            }
            else
            {
                MessageBox.Show("您没有下载文件的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //替换内容
        private void ButtonReplace_Click(object sender, EventArgs e)
        {
            if (textBoxSource.Text == string.Empty)
            {
                MessageBox.Show("查找内容不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxSource.Focus();
            }
            else
            {
                // Every cell of the selected rows that is still editable gets a plain substring
                // replacement; for example, with "old" to "new", the name "old-plan.dwg" becomes
                // "new-plan.dwg".
                foreach (DataGridViewRow row in dgvFile.SelectedRows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (!cell.ReadOnly)
                        {
                            cell.Value = cell.Value.ToString().Replace(textBoxSource.Text, textBoxTargent.Text);
                        }
                    }
                }
            }
        }

        //筛选
        private void BtSelect_Click(object sender, EventArgs e)
        {
            // The filter text is split on spaces into keys, and an empty filter changes nothing.
            string[] key = tbFilter.Text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (key.Length == 0) return;

            // A row stays visible only if every key appears in at least one of its name, mark,
            // usage or description cells; for example "P 总图" hides a row whose cells contain "P"
            // but not "总图". Rows hidden earlier are not shown again, so repeated filters only
            // narrow the list.
            foreach (DataGridViewRow row in dgvFile.Rows)
            {
                string fn = row.Cells[dgv_FileName.Name].Value.ToString();
                string mk = row.Cells[dgv_Matk.Name].Value.ToString();
                string usage = row.Cells[dgv_FileUsage.Name].Value.ToString();
                string desc = row.Cells[dgv_FileDesc.Name].Value.ToString();

                foreach (var k in key)
                {
                    if (!fn.Contains(k) && !usage.Contains(k) && !desc.Contains(k) && !mk.Contains(k))
                    {
                        row.Visible = false;
                        break;
                    }
                }
            }
        }

        //清除筛选
        private void BtAll_Click(object sender, EventArgs e)
        {
            // Clearing the filter only makes every row visible again; it does not reload from the
            // server.
            foreach (DataGridViewRow row in dgvFile.Rows)
                row.Visible = true;
        }

        #region 事件处理

        //工具名改变事件
        private void cbTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!init)
                ShowFiles();
        }

        //标识改变事件
        private void cbMark_TextChanged(object sender, EventArgs e)
        {
            // Usage choices come from all cached Comments with at least three parts whose first
            // part equals the current mark, regardless of tool; for example "P_总图_方案" with mark
            // "P" adds "总图".
            var datas = filedatas.Select(d => d.Comment).ToList();
            cbUsage.DataSource = datas.Where(d => d.Split('_').Count() > 2)
                                      .Where(d => d.Split('_')[0] == cbMark.Text)
                                      .Select(d => d.Split('_')[1]).Distinct().OrderBy(d => d).ToList();
        }

        //标识中的文件用途改变事件
        private void cbUsage_TextChanged(object sender, EventArgs e)
        {
            // Description choices need both the mark and the usage to match; for example, with
            // mark "P" and usage "总图", "P_总图_方案" adds "方案".
            var datas = filedatas.Select(d => d.Comment).ToList();
            cbDesc.DataSource = datas.Where(d => d.Split('_').Count() > 2)
                                     .Where(d => d.Split('_')[0] == cbMark.Text && d.Split('_')[1] == cbUsage.Text)
                                     .Select(d => d.Split('_')[2]).Distinct().OrderBy(d => d).ToList();
        }

        /// <summary>
        /// Rebuilds everything from the server. It keeps the current tool choice, and every action
        /// handler calls it again after changing records.
        /// </summary>
        private void ShowFiles()
        {
            dgvFile.Rows.Clear();
            // Sorting by tool, then by title, sets the row order and therefore the numbers shown
            // in the first column.
            filedatas = ServerArgs.GetFileDatas().OrderBy(d => d.Tool).ThenBy(d => d.Title).ToList();

            //过滤工具            
            string tool = cbTools.Text;

            init = true;
            // The tool list is "全部" followed by each distinct tool name in order; the previous
            // choice is restored only when the box had text before rebinding.
            cbTools.DataSource = (new List<string> { "全部" }).Union(filedatas.Select(d => d.Tool).Distinct().OrderBy(d => d).ToList()).ToList();
            if (tool != string.Empty) cbTools.Text = tool;

            //过滤用途
            cbMark.DataSource = filedatas.Select(d => d.Comment).Where(d => d.Split('_').Count() > 2).Select(d => d.Split('_')[0]).Distinct().OrderBy(d => d).ToList();

            init = false;

            // When "全部" is selected, upload and the mark, usage and description inputs are
            // disabled, because a new record needs one concrete tool.
            if (cbTools.Text == "全部")
                btUpload.Enabled = cbMark.Enabled = cbUsage.Enabled = cbDesc.Enabled = false;
            else
                btUpload.Enabled = cbMark.Enabled = cbUsage.Enabled = cbDesc.Enabled = true;

            foreach (var d in filedatas)
            {
                if (cbTools.Text == "全部" || d.Tool == cbTools.Text)
                {
                    string mk = string.Empty;
                    string usage = string.Empty;
                    string desc = string.Empty;
                    // A Comment with no underscore leaves all three cells blank; "J_人防" gives mark
                    // "J", usage "人防" and an empty description.
                    if (d.Comment.Contains("_"))
                    {
                        var tcomment = d.Comment.Split('_');
                        if (tcomment.Count() > 0) mk = tcomment[0];
                        if (tcomment.Count() > 1) usage = tcomment[1];
                        if (tcomment.Count() > 2) desc = tcomment[2];
                    }

                    int rowindex = dgvFile.Rows.Add(new DataGridViewRow());
                    var row = dgvFile.Rows[rowindex];

                    // Row numbers start at 1 and count only the rows added for the selected tool.
                    row.Cells[dgv_No.Name].Value = rowindex + 1;
                    row.Cells[dgv_FileName.Name].Value = d.Title;
                    row.Cells[dgv_Matk.Name].Value = mk;
                    row.Cells[dgv_FileUsage.Name].Value = usage;
                    row.Cells[dgv_FileDesc.Name].Value = desc;
                    row.Cells[dgv_ToolName.Name].Value = d.Tool;

                    // The row keeps the record object itself, and the edit, delete, replace and
                    // download handlers read it back from the row's Tag.
                    row.Tag = d;
                    dgvFile.RowsDefaultCellStyle.BackColor = Color.Ivory;
                    dgvFile.AlternatingRowsDefaultCellStyle.BackColor = Color.PaleTurquoise;

                }
            }
        }

        #endregion
    }
}
