/*
 * Lets the user choose which seal images to stamp on drawing frames, then places them as raster
 * images in a ZwCAD database. On load, FillData fills each combo box with seal titles from
 * SealService and links each check box to its combo box, and each combo box to a subject list,
 * through Tag. ReadArgs then restores the last choices and subject lists from the current user's
 * registry. Ticking a check box enables its combo box, and the enabled combo boxes decide whether
 * StartStamp does anything. StartStamp saves the settings with KeepArgs, asks GetStampInfo which
 * seals apply to the given subject, and calls AddStamp to download and attach each image at the
 * frame's stored points.
 */
using Authen;
using Authen.Common;
using Authen.RESTAPI;
using Authen.V2.Service;
using DotNetARX;
using PririTro.Common;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Point = System.Drawing.Point;


namespace PririTro.Frame.UserControls
{
    public partial class ucPrinterSelection : UserControl
    {
        public ucPrinterSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frame stamp settings keyed by the frame block reference's id. StartStamp indexes it with
        /// each frame's ObjectId, so it needs an entry for every frame passed in. The same
        /// reference is handed to the position dialog.
        /// </summary>
        Dictionary<ObjectId, Authen.ServerArgs.PDFPlotInfoExt> _frameStamps = null;
        /// <summary>
        /// Write-only. The caller sets it before calling StartStamp or pressing the "打印信息..."
        /// button.
        /// </summary>
        public Dictionary<ObjectId, Authen.ServerArgs.PDFPlotInfoExt> FrameStamps
        {
            set
            {
                _frameStamps = value;
            }
        }
        private SealService sealService = new SealService();

        /// <summary>
        /// 填充数据
        /// </summary>
        void FillData()
        {
            // Each list holds seal titles with the extension removed, sorted. For example, a title
            // "X.png" is shown as "X".
            var list_Arch = sealService.GetBySubType(Authen.V2.Contants.SealType.ArchRegister).Select(d => System.IO.Path.GetFileNameWithoutExtension(d.Title)).OrderBy(d => d).ToList();
            var list_Stru = sealService.GetBySubType(Authen.V2.Contants.SealType.StruRegister).Select(d => System.IO.Path.GetFileNameWithoutExtension(d.Title)).OrderBy(d => d).ToList();
            // Plot seal titles also lose "专用章", so "X专用章.png" shows as "X". GetStampInfo appends
            // the role "专用章" again to rebuild "X专用章.png".
            var list_Plots = sealService.GetBySubType(Authen.V2.Contants.SealType.Plot).Select(d => System.IO.Path.GetFileNameWithoutExtension(d.Title).Replace("专用章", "")).OrderBy(d => d).ToList();

            var list_Elses = sealService.GetBySubType(Authen.V2.Contants.SealType.Other).Select(d => System.IO.Path.GetFileNameWithoutExtension(d.Title)).OrderBy(d => d).ToList();

            this.comboBoxArch.DataSource = list_Arch;
            this.comboBoxStru.DataSource = list_Stru;

            // Union keeps distinct names: the arch names first, then any stru names not already
            // present. For example, [A,B] and [B,C] give [A,B,C]. The result is not sorted again.
            this.comboBoxPro.DataSource = list_Arch.Union(list_Stru).ToList();
            this.comboBoxStage.DataSource = list_Plots;
            this.comboBoxElse.DataSource = list_Elses;

            // The check box Tags must be set before ReadArgs, because restoring Checked raises
            // ckPlot_CheckedChanged, which casts Tag to ComboBox.
            checkBoxStage.Tag = comboBoxStage;
            checkBoxLeader.Tag = comboBoxStage;
            checkBoxArch.Tag = comboBoxArch;
            checkBoxStru.Tag = comboBoxStru;
            checkBoxPro.Tag = comboBoxPro;
            checkBoxElse.Tag = comboBoxElse;

            // DataSource is assigned before this call so that a restored combo Text can select one
            // of the loaded items.
            ReadArgs();

            // The combo Tags are set after ReadArgs because ReadArgs replaces the static subject
            // lists with new instances. Setting them earlier would leave the Tags pointing at the
            // old lists.
            comboBoxArch.Tag = subject_Arch;
            comboBoxStage.Tag = subject_Plot;
            comboBoxPro.Tag = subject_Pro;
            comboBoxStru.Tag = subject_Stru;
            comboBoxElse.Tag = subject_Else;

            Cmds.GetDefaultInfo();
        }

        static Dictionary<string, string> dicAddressReplace = new Dictionary<string, string>();

        /// <summary>
        /// These are static, so all instances of the control share them. Each load that finds the
        /// registry key overwrites them, and KeepArgs writes them back.
        /// </summary>
        static List<string> checkItems = new List<string>();
        static List<string> subject_Pro = new List<string>();
        static List<string> subject_Arch = new List<string>();
        static List<string> subject_Stru = new List<string>();
        static List<string> subject_Plot = new List<string>();
        static List<string> subject_Else = new List<string>();

        /// <summary>
        /// 从注册表中读取上一次保存的设置
        /// </summary>
        void ReadArgs()
        {
            // If the key is missing, nothing is restored and the static lists keep their current
            // contents, which are empty on first use.
            RegistryKey userKey = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User");
            if (userKey != null)
            {
                // Each control is matched to a registry value of the same name. Combo boxes get
                // the saved text, and check boxes are checked only when the value is "是", as
                // KeepArgs writes it.
                foreach (Control item in this.Controls)
                {
                    var v = userKey.GetValue(item.Name);
                    if (v != null)
                    {
                        if (item is ComboBox)
                        {
                            item.Text = v.ToString();
                        }
                        else if (item is CheckBox)
                        {
                            (item as CheckBox).Checked = v.ToString() == "是";
                        }

                    }
                }

                foreach (Control item in this.Controls)
                {
                    var v = userKey.GetValue(item.Name);
                    if (v != null)
                    {
                        if (item is TextBox)
                        {
                            item.Text = v.ToString();
                        }
                    }
                }

                //检查项目
                var msg = string.Empty;
                var value = userKey.GetValue("CheckItems");

                // Lists are stored as comma-joined strings. Outer commas are trimmed before the
                // split, so ",A,B," gives [A,B]. A missing or empty value falls back to defaults,
                // and the same pattern repeats for each subject list below.
                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    checkItems = value.ToString().Trim(',').Split(',').ToList();
                }
                else
                {
                    // The default check items are all the keys of PDFStampArgs.dicRoleField.
                    checkItems = PDFStampArgs.dicRoleField.Keys.ToList();
                    msg += "\n当前检查项不存在，已设为默认检查项:\n\t" + string.Join(",", checkItems.ToArray());
                }

                #region

                value = userKey.GetValue("list_Plots");

                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    subject_Plot = value.ToString().Trim(',').Split(',').ToList();
                }
                else
                {
                    subject_Plot = new List<string> { "建筑", "结构", "暖通", "给排水", "电气" };
                    msg += "\n出图章设置不存在，已设为默认检查项:\n\t" + string.Join(",", subject_Plot.ToArray());
                }
                #endregion
                #region


                value = userKey.GetValue("list_Pros");

                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    subject_Pro = value.ToString().Trim(',').Split(',').ToList();
                }
                else
                {
                    subject_Pro = new List<string> { "建筑", "结构", "暖通", "给排水", "电气" };
                    msg += "\n项目负责人章设置不存在，已设为默认检查项:\n\t" + string.Join(",", subject_Pro.ToArray());
                }
                #endregion

                #region
                value = userKey.GetValue("list_Archs");

                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    subject_Arch = value.ToString().Trim(',').Split(',').ToList();
                }
                else
                {
                    subject_Arch = new List<string> { "建筑" };
                    msg += "\n建筑注册章设置不存在，已设为默认检查项:\n\t" + string.Join(",", subject_Arch.ToArray());
                }
                #endregion

                #region
                value = userKey.GetValue("list_Strus");

                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    subject_Stru = value.ToString().Trim(',').Split(',').ToList();
                }
                else
                {
                    subject_Stru = new List<string> { "结构" };
                    msg += "\n结构注册章设置不存在，已设为默认检查项:\n\t" + string.Join(",", subject_Stru.ToArray());
                }

                #endregion
                #region
                value = userKey.GetValue("list_Elses");

                if (value != null && !string.IsNullOrEmpty(value.ToString()))
                {
                    subject_Else = value.ToString().Trim(',').Split(',').ToList();
                }
                else
                {
                    subject_Else = new List<string> { "建筑" };
                    msg += "\n其他章设置不存在，已设为默认检查项:\n\t" + string.Join(",", subject_Else.ToArray());
                }
                #endregion
            }
        }

        private void ucPrinterSelection_Load(object sender, EventArgs e)
        {
            // In the designer, FillData is skipped, so no seal service or registry calls run
            // there.
            if (this.DesignMode)
            {
                return;
            }
            FillData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the stamp position dialog modally, passing the current frame stamp dictionary.
            new FrameStampPosition()
            {
                FrameStamps = _frameStamps,
            }.ShowDialog();
        }

        /// <summary>
        /// 获取类型图章
        /// </summary>
        private List<ComboBox> GetStamps()
        {
            // Enabled stands for "chosen" here, because ckPlot_CheckedChanged keeps each tagged
            // combo's Enabled equal to its check box.
            return this.Controls.OfType<ComboBox>().Where(d => d.Enabled).ToList();
        }

        private void ckPlot_CheckedChanged(object sender, EventArgs e)
        {
            // Tag is set in FillData. Only the project, arch, stru and other check boxes are wired
            // to this handler.
            var ck = sender as CheckBox;
            (ck.Tag as ComboBox).Enabled = ck.Checked;
        }

        /// <summary>
        /// 图框上的盖章简称 分割
        /// </summary>
        private bool GetStampInfo(CheckBox ck, string subject, string Role, out string imgName, out float imgSize, out string stampField)
        {
            // The outputs are reset first, so a false return leaves an empty name, zero size and
            // empty field.
            imgName = string.Empty;
            imgSize = 0;
            stampField = string.Empty;

            if (ck.Checked)
            {
                var combox = ck.Tag as ComboBox;

                // A stamp applies only if the subject is in this combo's subject list. For
                // example, subject "结构" against the arch list ["建筑"] returns false.
                if ((combox.Tag as List<string>).Contains(subject))
                {
                    // The lookups differ by seal type. Other seals key both size and field by the
                    // seal name. Stage seals key the size by role and the field by name plus role.
                    // Registered seals use the fixed "注册人员" size and a field keyed by role. A
                    // missing key throws KeyNotFoundException, which StartStamp catches.
                    if (ck == checkBoxElse)
                    {
                        imgName = combox.Text + ".png";
                        imgSize = PDFStampArgs.dicSize_Qr[combox.Text ?? ""];
                        stampField = PDFStampArgs.dicStampField[combox.Text ?? ""];
                    }
                    else if (ck == checkBoxStage || ck == checkBoxLeader)
                    {
                        imgName = combox.Text + Role + ".png";
                        imgSize = PDFStampArgs.dicSize_Qr[Role ?? ""];
                        stampField = PDFStampArgs.dicStampField[combox.Text + Role];
                    }
                    else
                    {
                        imgName = combox.Text + ".png";
                        imgSize = PDFStampArgs.dicSize_Qr["注册人员"];
                        stampField = PDFStampArgs.dicStampField[Role];
                    }

                    imgSize = (float)(imgSize * dwfUnit);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 将UI参数记录在注册表
        /// </summary>
        private void KeepArgs()
        {
            // Opens or creates the user subkey under the current user's Software key with write
            // access. The value names and formats mirror what ReadArgs reads.
            var key = Registry.CurrentUser.OpenSubKey("Software", true).CreateSubKey("AlviLio").CreateSubKey("User");

            foreach (Control item in this.Controls)
            {
                if (item is ComboBox)
                {
                    key.SetValue(item.Name, (item as ComboBox).Text);
                }
                else if (item is CheckBox)
                {
                    key.SetValue(item.Name, (item as CheckBox).Checked ? "是" : "否");
                }
            }

            foreach (Control item in this.Controls)
            {
                if (item is TextBox)
                {
                    key.SetValue(item.Name, (item as TextBox).Text);
                }
            }

            // An empty list is written as "", which ReadArgs treats as missing and replaces with
            // defaults on the next load.
            key.SetValue("CheckItems", string.Join(",", checkItems.ToArray()));
            key.SetValue("list_Pros", string.Join(",", subject_Pro.ToArray()));
            key.SetValue("list_Plots", string.Join(",", subject_Plot.ToArray()));
            key.SetValue("list_Archs", string.Join(",", subject_Arch.ToArray()));
            key.SetValue("list_Strus", string.Join(",", subject_Stru.ToArray()));
            key.SetValue("list_Elses", string.Join(",", subject_Else.ToArray()));
        }

        /// <summary>
        /// A static cache from image name to local file path, shared by all instances.
        /// </summary>
        static Dictionary<string, string> dicStampFiles = new Dictionary<string, string>();

        /// <summary>
        /// 获取图像 远程获取 若存在本地缓存则直接返回
        /// </summary>
        private bool GetImageFile(string imgName)
        {
            // Downloads only on a cache miss. The cache is passed by ref, and the checks below
            // look for the entry again afterwards.
            if (!dicStampFiles.ContainsKey(imgName))
            {
                Cmds.DownloadListFile(ServerArgs.stampTempFolder, ref dicStampFiles, imgName);
            }
            if (dicStampFiles.ContainsKey(imgName))
            {
                // If the cached file has been deleted, the entry is dropped and the image is
                // downloaded again.
                if (!File.Exists(dicStampFiles[imgName]))
                {
                    dicStampFiles.Remove(imgName);
                    Cmds.DownloadListFile(ServerArgs.stampTempFolder, ref dicStampFiles, imgName);
                }
                // Returns true only when an entry exists and its file is present after any retry.
                if (dicStampFiles.ContainsKey(imgName) && File.Exists(dicStampFiles[imgName]))
                {
                    return true;
                }
            }
            return false;
        }



        static readonly double dwfUnit = 2.834645669291339;
        /// <summary>
        /// 信息:盖普通章
        /// </summary>
        public bool StartStamp(Database db, List<BlockReference> frames, string subject, out string error, ref List<ObjectId> ids, bool isPaperSpace)
        {
            var succeed = false;
            error = string.Empty;

            // When no combo box is enabled, this returns true with no error, adds no stamps and
            // does not save the settings.
            if (GetStamps().Count == 0)
            {
                return true;
            }

            try
            {
                string layer = "JJ-图框图章";
                var color = ZwSoft.ZwCAD.Colors.Color.FromRgb(255, 255, 255);
                //创建图层
                CommonTools.AddAndSetLayer(db, layer, "图框图章", color);

                // Settings are saved before any frame is stamped, so they persist even if a later
                // frame throws.
                KeepArgs();

                foreach (var frame in frames)
                {
                    // This throws if FrameStamps was not set or the frame has no entry. The catch
                    // below returns the message, and ids keeps any stamps already added.
                    var frameArg = _frameStamps[frame.ObjectId];
                    var dicNeedStamp = new Dictionary<Point, string>();

                    //准备盖章
                    var imgName = string.Empty;
                    var imgSize = 0f;
                    var stampField = string.Empty;

                    var _pt1 = new Point3d(frameArg.FrameQRCoderPoint.X, frameArg.FrameQRCoderPoint.Y, 0);
                    var _pt2 = new Point3d(frameArg.FrameStampPlotPoint.X, frameArg.FrameStampPlotPoint.Y, 0);

                    var _pt3 = new Point3d(frameArg.FrameStampRegisteredPoint1.X, frameArg.FrameStampRegisteredPoint1.Y, 0);
                    var _pt4 = new Point3d(frameArg.FrameStampRegisteredPoint2.X, frameArg.FrameStampRegisteredPoint2.Y, 0);
                    var _pt5 = new Point3d(frameArg.FrameStampElsePoint.X, frameArg.FrameStampElsePoint.Y, 0);

                    var frameScale = frameArg.FrameScale;
                    var imgStandardWidth = 0;
                    var imgStandardHeight = 0;

                    // Each seal type is checked independently, so one frame can get several
                    // stamps. Standard sizes are divided by 100 and multiplied by the frame scale
                    // in AddStamp.
                    if (GetStampInfo(checkBoxPro, subject, "项目负责", out imgName, out imgSize, out stampField))
                    {
                        imgStandardWidth = 6200;
                        imgStandardHeight = 2800;
                        ids.Add(AddStamp(db, frame, _pt3, imgStandardWidth, imgStandardHeight, imgName, stampField, frameScale, isPaperSpace, layer, frameArg));
                    }
                    // The arch and stru seals both use registered point 2, so if both apply to a
                    // subject they land on the same spot.
                    if (GetStampInfo(checkBoxArch, subject, "建筑注册章", out imgName, out imgSize, out stampField))
                    {
                        imgStandardWidth = 6200;
                        imgStandardHeight = 2800;
                        ids.Add(AddStamp(db, frame, _pt4, imgStandardWidth, imgStandardHeight, imgName, stampField, frameScale, isPaperSpace, layer, frameArg));
                    }
                    if (GetStampInfo(checkBoxStru, subject, "结构注册章", out imgName, out imgSize, out stampField))
                    {
                        imgStandardWidth = 6200;
                        imgStandardHeight = 2800;
                        ids.Add(AddStamp(db, frame, _pt4, imgStandardWidth, imgStandardHeight, imgName, stampField, frameScale, isPaperSpace, layer, frameArg));
                    }
                    if (GetStampInfo(checkBoxStage, subject, "专用章", out imgName, out imgSize, out stampField))
                    {
                        imgStandardWidth = 4800;
                        imgStandardHeight = 3350;
                        ids.Add(AddStamp(db, frame, _pt2, imgStandardWidth, imgStandardHeight, imgName, stampField, frameScale, isPaperSpace, layer, frameArg));
                    }
                    // Other seals use the overload that sizes the image by frame scale alone.
                    if (GetStampInfo(checkBoxElse, subject, string.Empty, out imgName, out imgSize, out stampField))
                    {
                        // AddStamp returns ObjectId.Null when the download yields no path, and
                        // that value is added to ids as well.
                        ids.Add(AddStamp(db, frame, _pt5, imgName, stampField, frameScale, layer));
                    }
                }
                succeed = true;
            }
            catch (Exception e)
            {
                // The first exception stops the remaining frames. Only its message is passed back.
                error = e.Message;
            }
            return succeed;
        }

        private ObjectId AddStamp(Database db, BlockReference frame, Point3d pt, string imgName, string stampField, int frameScale, string layer)
        {
            // The scale is raised to at least 100, so 50 becomes 100 and 200 stays 200. The image
            // scale passed on is frameScale × 100, for example 20000.
            frameScale = frameScale < 100 ? 100 : frameScale;

            var id = ObjectId.Null;
            var stamp = stampField;

            //远程获取 若存在本地缓存则直接返回
            var h5 = sealService.DownloadSeal(imgName, ServerArgs.esignTempFolder);
            // An empty path from DownloadSeal means nothing is attached and ObjectId.Null is
            // returned.
            if (!string.IsNullOrEmpty(h5))
            {
                var ang = frame.Rotation;
                id = BlockTools.AttachRasterImage(db, h5, stampField, pt, frameScale * 100, ang, DuplicateRecordCloning.Ignore, layer);

                if (id != ObjectId.Null)
                {
                    // The seal field is stored as XData under CommonArgs.xdataSigKey on the
                    // attached image.
                    XDataTools.AddXData(id, CommonArgs.xdataSigKey, stamp);
                }
            }
            return id;
        }

        /// <summary>
        /// 按标准宽高和图框比例添加图章
        /// </summary>
        private ObjectId AddStamp(Database db, BlockReference frame, Point3d pt, int imgStandardWidth, int imgStandardHeight, string imgName, string stampField, int frameScale, bool isPaperSpace, string layer, Authen.ServerArgs.PDFPlotInfoExt plotInfo)
        {

            // Only zero is replaced by 100. Unlike the other overload, values below 100 are kept
            // as they are.
            frameScale = frameScale == 0 ? 100 : frameScale;

            var id = ObjectId.Null;

            //按照比例系数测算

            var stamp = stampField;
            var h5 = sealService.DownloadSeal(imgName, ServerArgs.esignTempFolder);
            if (!string.IsNullOrEmpty(h5))
            {
                var ang = frame.Rotation;

                //标准尺寸是按照图框一号标准来的
                var widthF = (Convert.ToDouble(imgStandardWidth / 100)) * frameScale;
                var heightF = (Convert.ToDouble(imgStandardHeight)) / 100 * frameScale;

                // Passes the frame's own rotation, the paper space flag and plotInfo.FrameAngle,
                // along with the computed width and height.
                id = BlockTools.AttachRasterImage(db, h5, stampField, pt, widthF, heightF, ang, DuplicateRecordCloning.Ignore, isPaperSpace, layer, plotInfo.FrameAngle);

                if (id != ObjectId.Null)
                {
                    XDataTools.AddXData(id, CommonArgs.xdataSigKey, stamp);
                }
            }
            return id;
        }
 
        
        /// <summary>
        /// 比如参数为-2到2，则产生-2到2之间的任意数
        /// </summary>
        public double NextDouble(Random ran, double minValue, double maxValue)
        {
            // For example, a draw of 0.25 with a range of -2 to 2 gives 0.25 × 4 − 2 = −1.
            return ran.NextDouble() * (maxValue - minValue) + minValue;

        }

        /// <summary>
        /// 随机返回1、0或-1
        /// </summary>
        public int GenerateBoolRandom()
        {
            int[] values = { 1, 0, -1 };

            // Each call seeds a new Random from a fresh GUID's hash. Next(3) returns 0, 1 or 2,
            // which indexes {1, 0, −1}.
            var key = Guid.NewGuid().GetHashCode();
            var ran = new Random(key);
            return values[ran.Next(3)];

        }
    }
}
