/*
 * A form that lists the PDF files in a folder, shows whether each has print information, and shows
 * which stamps it already carries. It adds chosen seal images as visible digital signatures. On
 * load it builds one checkbox-and-list row per seal kind from the server's seal lists and restores
 * the last folder from the registry. Stamping first checks the stamp certificate, then downloads
 * each chosen seal and resolves its size and signature field. For each selected PDF it signs into
 * a temporary file, copies that back over the original and refreshes the row. Problems with single
 * files are gathered and reported in one message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authen;
using Authen.Common;
using Authen.RESTAPI;
using Authen.V2.Service;
using iText.IO.Image;
using Microsoft.Win32;
using static Authen.V2.Contants;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace DesignMan
{
    /// <summary>
    /// 公司签章：把服务器上的公司印章（出图章、注册章、其他章）以可见数字签名盖在 PDF 打印信息
    /// 记录的位置上，签名域名称取自 PDFStampArgs.dicStampField。
    /// </summary>
    public class PDFStamp_Company : Form
    {
        //毫米换算为 PDF 点
        private static readonly double pdfUnit = 2.834645669291339;

        /// <summary>
        /// Used both to list seals per type and to download the chosen images.
        /// </summary>
        private readonly SealService sealService = new SealService();

        /// <summary>
        /// 一类印章：勾选、可选印章、盖印位置、尺寸类别（空时按印章名）、签名域类别（空时按印章名）
        /// </summary>
        private class StampKind
        {
            public CheckBox Check;
            public ComboBox Seals;
            public List<FileData> Files;
            /// <summary>
            /// Picks which point of the print information is the stamp centre, in millimetres.
            /// </summary>
            public Func<ServerArgs.PDFPlotInfo, Point> Position;
            public string SizeKey;
            public string FieldKey;
        }

        /// <summary>
        /// Rows are placed by their index in this list, so the order of AddStampKind calls sets the
        /// screen order.
        /// </summary>
        private readonly List<StampKind> stampKinds = new List<StampKind>();

        private TextBox tbDest;
        private Button btBrowse;
        private CheckBox ckSubFolder;
        private DataGridView dgvPdf;
        private Button btStamp;
        private Button btCancel;
        private FolderBrowserDialog fbd;

        public PDFStamp_Company()
        {
            InitializeComponent();
        }

        private void PDFStamp_Company_Load(object sender, EventArgs e)
        {
            AddStampKind("出图章", SealType.ResultStamp, p => p.FrameStampPlotPoint, null, null);
            // Both register kinds share size key "注册人员" but map to different signature fields.
            AddStampKind("注册章1", SealType.BuildingRegisterStamp, p => p.FrameStampRegisteredPoint1, "注册人员", "建筑注册章");
            AddStampKind("注册章2", SealType.StructureRegisterStamp, p => p.FrameStampRegisteredPoint2, "注册人员", "结构注册章");
            AddStampKind("其他章", SealType.OtherStamp, p => p.FrameStampElsePoint, null, null);

            // Opened read-only; a missing key leaves folder null and the box empty.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio\User");
            // The value name is the text box's Name, the same name BtStamp_Click writes.
            object folder = key?.GetValue(tbDest.Name);
            if (folder != null) tbDest.Text = folder.ToString();
            if (tbDest.Text != "") ShowPdfInfo();
        }

        private void AddStampKind(string text, SealType sealType, Func<ServerArgs.PDFPlotInfo, Point> position, string sizeKey, string fieldKey)
        {
            // Rows start at y = 60 and step 32 px: 60, 92, 124, 156 for the four kinds.
            int top = 60 + stampKinds.Count * 32;
            StampKind kind = new StampKind
            {
                Check = new CheckBox { Text = text, Location = new Point(12, top + 3), AutoSize = true },
                Seals = new ComboBox { Location = new Point(90, top), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false },
                Files = (sealService.GetBySubType(sealType) ?? new List<FileData>()).OrderBy(d => d.Title).ToList(),
                Position = position,
                SizeKey = sizeKey,
                FieldKey = fieldKey
            };
            // Display names follow Files in the same order, so SelectedIndex indexes Files
            // directly.
            kind.Seals.DataSource = kind.Files.Select(d => Path.GetFileNameWithoutExtension(d.Title)).ToList();
            // The seal list can be used only while its kind is ticked.
            kind.Check.CheckedChanged += (s, a) => kind.Seals.Enabled = kind.Check.Checked;
            Controls.Add(kind.Check);
            Controls.Add(kind.Seals);
            stampKinds.Add(kind);
        }

        private void BtBrowse_Click(object sender, EventArgs e)
        {
            fbd.Description = "选择 PDF 所在文件夹：";
            fbd.ShowNewFolderButton = false;
            fbd.SelectedPath = tbDest.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                tbDest.Text = fbd.SelectedPath;
                ShowPdfInfo();
            }
        }

        private void TbDest_KeyDown(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(tbDest.Text) && e.KeyCode == Keys.Enter) ShowPdfInfo();
        }

        private void ShowPdfInfo()
        {
            // Cleared first, so a missing folder leaves the list empty.
            dgvPdf.Rows.Clear();
            if (!Directory.Exists(tbDest.Text))
            {
                MessageBox.Show("所选的文件夹不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SearchOption so = ckSubFolder.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string pdf in Directory.GetFiles(tbDest.Text, "*.pdf", so))
            {
                // The count before adding plus one gives 1-based numbers.
                int index = dgvPdf.Rows.Add(dgvPdf.Rows.Count + 1, Path.GetFileName(pdf), "", "");
                DataGridViewRow row = dgvPdf.Rows[index];
                // The full path is kept in the file-name cell's Tag; ShowRow and stamping read it
                // from there.
                row.Cells[1].Tag = pdf;
                ShowRow(row);
            }
        }

        //打印信息与已盖的印章
        private void ShowRow(DataGridViewRow row)
        {
            string pdf = row.Cells[1].Tag.ToString();
            try
            {
                // If reading signatures throws after this, column 2 is overwritten with the error
                // text.
                row.Cells[2].Value = Args.GetPDFPlotInfo(pdf, out ServerArgs.PDFPlotInfo ppi) ? "正常" : "缺失信息";
                Dictionary<string, string> sigInfo = Args.GetSigInfo(pdf);
                // Lists the display names whose signature field names already appear among the
                // PDF's signatures.
                List<string> stamps = PDFStampArgs.dicStampField.Where(d => sigInfo.ContainsKey(d.Value)).Select(d => d.Key).ToList();
                row.Cells[3].Value = stamps.Count > 0 ? string.Join(",", stamps) : "未签章";
            }
            catch (Exception ex)
            {
                row.Cells[2].Value = "无法读取：" + ex.Message;
            }
        }

        private void BtStamp_Click(object sender, EventArgs e)
        {
            // A ticked kind with nothing selected, such as an empty seal list, is left out
            // silently.
            List<StampKind> kinds = stampKinds.Where(d => d.Check.Checked && d.Seals.SelectedIndex >= 0).ToList();
            if (dgvPdf.SelectedRows.Count == 0 || kinds.Count == 0)
            {
                MessageBox.Show("请选择需要签章的 PDF 文件和印章。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            RegistryKey user = Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("AlviLio").CreateSubKey("User");
            // The folder is saved only when stamping starts, without surrounding spaces or a
            // trailing backslash.
            user.SetValue(tbDest.Name, tbDest.Text.Trim().TrimEnd('\\'));

            //公司密钥
            string pfxTemp = "sylenor_stamp.pfx";
            string certPwd = "<CERT_PASSWORD>";
            // Stops before any download or signing if the certificate cannot be found or opened,
            // lacks a key or is out of date.
            if (!Args.ValidateCertificate(pfxTemp, certPwd)) return;
            string certFile = Args.GetCertFileName(pfxTemp);

            List<string> failInfo = new List<string>();
            int succeed = 0;
            using (new WaitCursor())
            {
                //下载印章图片，取尺寸和签名域
                var stamps = new List<Tuple<StampKind, string, byte[], float, string>>();
                foreach (StampKind kind in kinds)
                {
                    FileData seal = kind.Files[kind.Seals.SelectedIndex];
                    string name = Path.GetFileNameWithoutExtension(seal.Title);
                    // Without a fixed size key, the first dictionary key equal to the seal name,
                    // or ending it, is used; "A-B" matches key "B".
                    string sizeKey = kind.SizeKey ?? PDFStampArgs.dicSize_Qr.Keys.FirstOrDefault(k => name == k || name.EndsWith(k));
                    string fieldKey = kind.FieldKey ?? name;
                    string image = sealService.DownloadSeal(seal.Title, ServerArgs.stampTempFolder);
                    // One unusable seal aborts the whole run before any PDF is touched.
                    if (image == string.Empty || sizeKey == null || !PDFStampArgs.dicStampField.ContainsKey(fieldKey))
                    {
                        MessageBox.Show("无法使用印章 " + name + "：" + (image == string.Empty ? "下载失败。" : "没有它的尺寸或签名域。"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    stamps.Add(Tuple.Create(kind, name, File.ReadAllBytes(image), PDFStampArgs.dicSize_Qr[sizeKey], PDFStampArgs.dicStampField[fieldKey]));
                }

                foreach (DataGridViewRow row in dgvPdf.SelectedRows)
                {
                    string pdf = row.Cells[1].Tag.ToString();
                    // Locked or read-only files are skipped and listed in the final report.
                    if (Args.IsFileLocked(new FileInfo(pdf)))
                    {
                        failInfo.Add(pdf + " 为只读，或已被另一程序打开。");
                        continue;
                    }
                    if (!Args.GetPDFPlotInfo(pdf, out ServerArgs.PDFPlotInfo ppi))
                    {
                        failInfo.Add(pdf + " 缺少打印信息，请先补充。");
                        continue;
                    }
                    Dictionary<string, string> sigInfo = Args.GetSigInfo(pdf);
                    // PDFSig is told whether signatures already exist; it becomes true after each
                    // success, so later stamps on the same file pass true.
                    bool hasSig = sigInfo.Count > 0;
                    // One temporary name per PDF; it is reused after each successful stamp is
                    // copied back and deleted.
                    string tmp = Args.GetTmpPdf();
                    foreach (var stamp in stamps)
                    {
                        //已盖的印章不重复盖
                        if (sigInfo.ContainsKey(stamp.Item5)) continue;
                        float width, height;
                        using (Bitmap bmp = new Bitmap(new MemoryStream(stamp.Item3)))
                        {
                            // Width comes from millimetres, height keeps the image ratio: 40 mm
                            // gives 113.39 pt, and a 400×300 image then gives 85.04 pt high.
                            width = (float)(stamp.Item4 * pdfUnit);
                            height = width * bmp.Height / bmp.Width;
                        }
                        //印章中心在打印信息记录的位置（毫米）
                        Point center = stamp.Item1.Position(ppi);
                        // Lower-left corner is centre minus half the size; a centre at (100, 50)
                        // mm is (283.46, 141.73) pt.
                        Rectangle rect = new Rectangle((float)(center.X * pdfUnit - width / 2), (float)(center.Y * pdfUnit - height / 2), width, height);
                        if (Args.PDFSig(pdf, tmp, certFile, certPwd, stamp.Item5, stamp.Item2, Args.sigLocation, hasSig, ImageDataFactory.Create(stamp.Item3), rect))
                        {
                            // Copying back before the next stamp means each further signature is
                            // added to the already-signed file.
                            File.Copy(tmp, pdf, true);
                            File.Delete(tmp);
                            hasSig = true;
                            succeed++;
                        }
                        else failInfo.Add(pdf + " 盖 " + stamp.Item2 + " 失败。");
                    }
                    // Re-reads the file so the row shows the stamps just added.
                    ShowRow(row);
                }
                // Downloaded seal images are removed once all PDFs are done.
                Cmds.DeleteTempFolder(ServerArgs.stampTempFolder);
            }
            // Counts signatures added, not files; one PDF can add several.
            string msg = string.Format("共盖印章 {0} 个。", succeed);
            if (failInfo.Count > 0) msg += "\n\n以下问题请检查：\n" + string.Join("\n", failInfo);
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Bt_Enter(object sender, EventArgs e)
        {
            // Shared by both bottom buttons; sender is the button the mouse entered.
            Button bt = sender as Button;
            bt.BackColor = Args.Strong;
            bt.ForeColor = Args.Back;
        }

        private void Bt_Leave(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            bt.BackColor = Args.Back;
            bt.ForeColor = Args.Fore;
        }

        private void InitializeComponent()
        {
            this.tbDest = new TextBox();
            this.btBrowse = new Button();
            this.ckSubFolder = new CheckBox();
            this.dgvPdf = new DataGridView();
            this.btStamp = new Button();
            this.btCancel = new Button();
            this.fbd = new FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdf)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDest
            // 
            this.tbDest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDest.Location = new Point(12, 16);
            this.tbDest.Name = "tbDest";
            this.tbDest.Size = new Size(620, 23);
            this.tbDest.KeyDown += new KeyEventHandler(this.TbDest_KeyDown);
            // 
            // btBrowse
            // 
            this.btBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btBrowse.FlatStyle = FlatStyle.Flat;
            this.btBrowse.Location = new Point(638, 14);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new Size(60, 27);
            this.btBrowse.Text = "浏览";
            this.btBrowse.Click += new EventHandler(this.BtBrowse_Click);
            // 
            // ckSubFolder
            // 
            this.ckSubFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ckSubFolder.AutoSize = true;
            this.ckSubFolder.Location = new Point(710, 18);
            this.ckSubFolder.Name = "ckSubFolder";
            this.ckSubFolder.Text = "包含子文件夹";
            this.ckSubFolder.CheckedChanged += (s, a) => ShowPdfInfo();
            // 
            // dgvPdf
            // 
            this.dgvPdf.AllowUserToAddRows = false;
            this.dgvPdf.AllowUserToDeleteRows = false;
            this.dgvPdf.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPdf.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPdf.BackgroundColor = Color.White;
            this.dgvPdf.Columns.Add("Id", "序号");
            this.dgvPdf.Columns.Add("FileName", "文件名");
            this.dgvPdf.Columns.Add("PlotStatus", "打印信息");
            this.dgvPdf.Columns.Add("StampStatus", "已盖印章");
            this.dgvPdf.Columns[0].FillWeight = 15F;
            this.dgvPdf.Columns[1].FillWeight = 60F;
            this.dgvPdf.Location = new Point(300, 60);
            this.dgvPdf.Name = "dgvPdf";
            this.dgvPdf.ReadOnly = true;
            this.dgvPdf.RowHeadersVisible = false;
            this.dgvPdf.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPdf.Size = new Size(520, 380);
            // 
            // btStamp
            // 
            this.btStamp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btStamp.FlatStyle = FlatStyle.Flat;
            this.btStamp.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btStamp.Location = new Point(614, 452);
            this.btStamp.Name = "btStamp";
            this.btStamp.Size = new Size(100, 30);
            this.btStamp.Text = "签 章";
            this.btStamp.Click += new EventHandler(this.BtStamp_Click);
            this.btStamp.MouseEnter += new EventHandler(this.Bt_Enter);
            this.btStamp.MouseLeave += new EventHandler(this.Bt_Leave);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.FlatStyle = FlatStyle.Flat;
            this.btCancel.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btCancel.Location = new Point(720, 452);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(100, 30);
            this.btCancel.Text = "关 闭";
            this.btCancel.MouseEnter += new EventHandler(this.Bt_Enter);
            this.btCancel.MouseLeave += new EventHandler(this.Bt_Leave);
            // 
            // PDFStamp_Company
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(207, 223, 230);
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(832, 494);
            this.Controls.Add(this.tbDest);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.ckSubFolder);
            this.Controls.Add(this.dgvPdf);
            this.Controls.Add(this.btStamp);
            this.Controls.Add(this.btCancel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.FromArgb(0, 37, 112);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(848, 533);
            this.Name = "PDFStamp_Company";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "公司签章";
            this.Load += new EventHandler(this.PDFStamp_Company_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPdf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
