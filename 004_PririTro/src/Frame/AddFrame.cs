/*
 * A ZwCAD dialog that picks a drawing frame block by size, extension or type, direction and scale,
 * saves those choices to the INI section "图框信息", and inserts the frame into the current space.
 * Load restores the saved choices. Each size, extension or direction change reruns ShowBlockSize,
 * which fills the shared fields blockName, title, blockX and blockY. On OK the dialog either fits
 * a frame around a rectangle the user picks (AutoSelectSize) or inserts frames one after another
 * (JigFrame), all inside one transaction. Both paths can add a locked viewport sized from the
 * frame's usable area.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;

using Authen;

using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Frame
{
    public class AddFrame : System.Windows.Forms.Form
    {
        /// <summary>
        /// Block to insert, set by ShowBlockSize or overwritten by AutoSelectSize.
        /// </summary>
        private string blockName;
        /// <summary>
        /// Value for the "图纸名称" attribute; it is empty for sized frames and set per type for A4
        /// sheets.
        /// </summary>
        private string title;
        /// <summary>
        /// Unscaled frame sides: blockX is the long side, looked up by size plus extension, and
        /// blockY the short side, looked up by size alone; A4 uses 210 x 297. AutoSelectSize,
        /// JigFrame and AddViewport all read them.
        /// </summary>
        private double blockX, blockY;
        /// <summary>
        /// Margins that bound the usable area; the right margin holds the title strip. Example: an
        /// 841 x 594 frame at 1:100 leaves (841-10-85)*100 = 74600 by (594-10-10)*100 = 57400.
        /// </summary>
        private double paddingU = 10.0, paddingD = 10.0, paddingL = 10.0, paddingR = 85.0;
        /// <summary>
        /// Taken from TileMode at load; when true, the viewport options stay disabled.
        /// </summary>
        bool isModelSpace;

        public AddFrame()
        {
            InitializeComponent();
        }

        private void AddFrame_Load(object sender, EventArgs e)
        {
            // Without permission the form still opens but OK is disabled, so nothing can be
            // inserted.
            if (!Authen.Cmds.CheckPower(ServerArgs.SydaNor.AddFrame))
            {
                buttonOK.Enabled = false;
            }

            try
            {
                // Any failure is ignored and the designer text "版本未知" stays.
                labelVersion.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch { }

            if (!Directory.Exists(ServerArgs.frameTempFolder))
            {
                Directory.CreateDirectory(ServerArgs.frameTempFolder);
            }

            Document dbDoc = Application.DocumentManager.MdiActiveDocument;
            isModelSpace = dbDoc.Database.TileMode;
            // In a layout, this makes inserted frames land in paper space rather than in a
            // floating viewport.
            if (!isModelSpace) dbDoc.Editor.SwitchToPaperSpace();

            // Sizes come from the extension dictionary's keys plus the fixed entry "A4". Setting
            // DataSource raises cbSize_SelectedIndexChanged, which fills cbExtension.
            var blockNames = FrameArgs.dicFrameEx.Keys.ToList();
            blockNames.Add("A4");

            cbSize.DataSource = blockNames;
            cbSize.Text = Commands.ReadIniValue("图框信息", "图幅", "A1");
            // This runs after the size is restored, because the size change replaces cbExtension's
            // list.
            cbExtension.Text = Commands.ReadIniValue("图框信息", "加长", "");
            cbDirection.Text = Commands.ReadIniValue("图框信息", "方向", "横向");
            cbScale.Text = Commands.ReadIniValue("图框信息", "比例", "1:100");
            ckAutoSelect.Checked = Commands.ReadIniValue("图框信息", "自动选择", "否") == "是";
            ckExtension.Checked = Commands.ReadIniValue("图框信息", "自动选择加长", "否") == "是";
            // Viewports only make sense in paper space, so the saved flag is ignored in model
            // space.
            ckViewport.Checked = !isModelSpace && Commands.ReadIniValue("图框信息", "生成视口", "否") == "是";
            nudPadding.Value = Convert.ToDecimal(Commands.ReadIniValue("图框信息", "视口边距", "10"));
        }

        /// <summary>
        /// Switches cbExtension between the extensions for the size and the A4 sheet types. A4
        /// fixes the direction to 横向 and the scale to 1:100, and disables auto-select and
        /// viewports.
        /// </summary>
        private void cbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSize.Text != "A4")
            {
                labelExtension.Text = "加长";
                // Replacing the list raises cbExtension's SelectedIndexChanged, so ShowBlockSize
                // may run before the call below as well.
                cbExtension.DataSource = FrameArgs.dicFrameEx[cbSize.Text];
                cbDirection.Enabled = true;
                cbScale.Enabled = true;
                ckAutoSelect.Enabled = true;
                ckViewport.Enabled = !isModelSpace;
            }
            else
            {
                labelExtension.Text = "类型";
                cbExtension.DataSource = FrameArgs.listA4Contents;
                cbDirection.Text = "横向";
                cbDirection.Enabled = false;
                cbScale.Text = "1:100";
                cbScale.Enabled = false;
                ckAutoSelect.Enabled = false;
                ckViewport.Enabled = false;
            }
            ShowBlockSize();
        }

        /// <summary>
        /// Shared handler for the extension and direction boxes.
        /// </summary>
        private void ChangeFrameSize(object sender, EventArgs e)
        {
            ShowBlockSize();
        }

        /// <summary>
        /// In auto mode the size comes from the picked rectangle, so the manual pickers lock and
        /// the "use extended frames" option appears.
        /// </summary>
        private void ckAutoSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (ckAutoSelect.Checked)
            {
                cbSize.Enabled = false;
                cbExtension.Enabled = false;
                cbDirection.Enabled = false;
                ckExtension.Visible = true;
                labelShowSize.Text = "自动选择";
            }
            else
            {
                cbSize.Enabled = true;
                cbExtension.Enabled = true;
                cbDirection.Enabled = true;
                ckExtension.Visible = false;
                // Restores the size label that auto mode replaced with "自动选择".
                ShowBlockSize();
            }
        }
        private void ckViewport_CheckedChanged(object sender, EventArgs e)
        {
            labelPadding.Visible = nudPadding.Visible = ckViewport.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Hiding first lets the user pick points or drag frames in the drawing.
            this.Hide();

            // Settings are saved before insertion, so they persist even if insertion fails.
            Commands.WriteIniValue("图框信息", "图幅", cbSize.Text);
            Commands.WriteIniValue("图框信息", "加长", cbExtension.Text);
            Commands.WriteIniValue("图框信息", "方向", cbDirection.Text);
            Commands.WriteIniValue("图框信息", "比例", cbScale.Text);
            Commands.WriteIniValue("图框信息", "自动选择", ckAutoSelect.Checked ? "是" : "否");
            Commands.WriteIniValue("图框信息", "自动选择加长", ckExtension.Checked ? "是" : "否");
            Commands.WriteIniValue("图框信息", "生成视口", ckViewport.Checked ? "是" : "否");
            Commands.WriteIniValue("图框信息", "视口边距", nudPadding.Value.ToString());

            // Drops the "1:" prefix, so "1:100" gives 100.
            int scale = Convert.ToInt32(cbScale.Text.Substring(2));

            // 横向 means no rotation; any other direction rotates the frame -90 degrees.
            double angle = cbDirection.Text == "横向" ? 0 : System.Math.PI / -2.0;

            var atts = new Dictionary<string, string>()
                        {
                            { "图纸名称", title },
                            { "比例", cbScale.Text }
                        };

            try
            {
                Database db = HostApplicationServices.WorkingDatabase;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The Enabled test means a checked box left over from a non-A4 size is ignored
                    // for A4.
                    if (ckAutoSelect.Enabled && ckAutoSelect.Checked)
                    {
                        AutoSelectSize(db, scale, atts);
                    }
                    else
                    {
                        JigFrame(db, scale, angle, atts);
                    }
                    trans.Commit();
                }
            }
            catch (System.Exception)
            {
                // Any exception reports a missing block file; the transaction is then disposed
                // without Commit.
                MessageBox.Show("找不到图块文件，导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The dialog closes with OK even after an error.
            this.DialogResult = DialogResult.OK;
        }

        private void ShowBlockSize()
        {
            if (cbSize.Text != "A4")
            {
                // The name key joins size and extension, for example size plus an empty extension
                // for a standard frame.
                blockName = FrameArgs.dicFrameName[cbSize.Text + cbExtension.Text];
                title = "";
            }
            else
            {
                switch (cbExtension.Text)
                {
                    case "封面":
                        blockName = FrameArgs.blockCover;
                        title = "封面";
                        break;
                    case "通知单":
                        blockName = FrameArgs.blockNote;
                        title = "设计修改通知单";
                        break;
                    case "送审目录":
                        blockName = FrameArgs.blockCatalog_Plus;
                        title = "供民防审图用合作院图纸目录";
                        break;
                    case "材料表":
                        blockName = FrameArgs.blockEquip;
                        title = "设备及主要材料表";
                        break;
                    // An unknown type leaves blockName and title as they were.
                    default:
                        break;
                }
            }

            blockX = cbSize.Text != "A4" ? FrameArgs.dicFrameX[cbSize.Text + cbExtension.Text] : 210;
            blockY = cbSize.Text != "A4" ? FrameArgs.dicFrameY[cbSize.Text] : 297;
            // Vertical frames show the sides swapped, for example 594 x 841.
            labelShowSize.Text = cbDirection.Text == "横向" ? blockX.ToString() + " x " + blockY.ToString() : blockY.ToString() + " x " + blockX.ToString();
        }

        private void AutoSelectSize(Database db, int scale, Dictionary<string, string> atts)
        {
            Editor editor = DotNetARX.Tools.GetEditor(db);
            // Two corners define the area the frame must enclose; cancelling either prompt inserts
            // nothing.
            PromptPointResult ppr = editor.GetPoint("\n指定第一个角点");
            if (ppr.Status != PromptStatus.OK) { return; }
            Point3d firstPoint = ppr.Value;
            ppr = editor.GetCorner("\n指定第二个角点", firstPoint);
            if (ppr.Status != PromptStatus.OK) { return; }
            Point3d SecondPont = ppr.Value;

            double width = System.Math.Abs(firstPoint.X - SecondPont.X);
            double height = System.Math.Abs(firstPoint.Y - SecondPont.Y);
            Point3d midPt = DotNetARX.GeoTools.MidPoint(firstPoint, SecondPont);

            // The orientation follows the rectangle. If it is taller than wide, the sides are
            // swapped so width is always checked against the frame's long side.
            bool isHorizontal = width >= height;
            double angle = isHorizontal ? 0 : System.Math.PI / -2.0;
            if (!isHorizontal)
            {
                double w = width;
                width = height;
                height = w;
            }

            string blockYKey = "N/A";
            string blockXEx = "N/A";

            // Sizes are tried in descending key order, height first. For each size that fits, the
            // extensions are tried in list order, or only "" when extended frames are off. Example
            // at 1:100 with a 70000 x 50000 rectangle: (594-20)*100 = 57400 >= 50000, then
            // (841-95)*100 = 74600 >= 70000, so it fits.
            foreach (var key in FrameArgs.dicFrameY.Keys.OrderByDescending(k => k))
            {
                // This overwrites the shared fields. When a frame fits, they hold its sides for
                // AddViewport.
                blockY = FrameArgs.dicFrameY[key];
                if (((blockY - paddingU - paddingD) * scale) >= height)
                {
                    blockYKey = key;
                    var dicEx = ckExtension.Checked ? FrameArgs.dicFrameEx[blockYKey] : new List<string>() { "" };
                    foreach (string ex in dicEx)
                    {
                        blockX = FrameArgs.dicFrameX[blockYKey + ex];
                        if (((blockX - paddingL - paddingR) * scale) >= width)
                        {
                            blockXEx = ex;
                            break;
                        }
                    }

                    // Stops at the first size whose width also fits; otherwise the next key is
                    // tried.
                    if (blockXEx != "N/A") { break; }
                }
            }

            // No fit shows a message; the caller still commits an unchanged transaction.
            if (blockXEx == "N/A")
            {
                MessageBox.Show("未有合适的图框，请修改比例后再试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            blockName = FrameArgs.dicFrameName[blockYKey + blockXEx];
            // Places the usable area's centre on the rectangle's midpoint, with the insertion
            // point as the frame's lower-left corner. Example, horizontal: x = midX -
            // 100*(841+10-85)/2 = midX - 38300. For the -90 degree case the blockY terms give x
            // and the y offset is added.
            double x = isHorizontal ? midPt.X - scale * (blockX + paddingL - paddingR) / 2.0 : midPt.X - scale * (blockY - paddingU + paddingD) / 2.0;
            double y = isHorizontal ? midPt.Y - scale * (blockY - paddingU + paddingD) / 2.0 : midPt.Y + scale * (blockX + paddingL - paddingR) / 2.0;
            Point3d location = new Point3d(x, y, 0);
            ObjectId id = CommonTools.ImportAndAddFrame(db, blockName, new Scale3d(scale), angle, atts, false, location);

            (id.GetObject(OpenMode.ForWrite) as BlockReference).TransformBy(editor.CurrentUserCoordinateSystem);

            // The viewport is centred on the picked rectangle's midpoint.
            if (ckViewport.Enabled && ckViewport.Checked)
            {
                AddViewport(db, midPt, angle, scale);
            }

            editor.WriteMessage("\n*** 已添加图框 " + blockYKey + " " + blockXEx + " ***");
        }

        /// <summary>
        /// Inserts one frame after another with the jig and stops when ImportAndAddFrame returns
        /// ObjectId.Null.
        /// </summary>
        private void JigFrame(Database db, int scale, double angle, Dictionary<string, string> atts)
        {
            //下面的代码用于连续插入图框
            ObjectId id = CommonTools.ImportAndAddFrame(db, blockName, new Scale3d(scale), angle, atts, true);
            while (id != ObjectId.Null)
            {
                if (cbSize.Text == "A4")
                {
                    id = ObjectId.Null;
                    // Queues a redraw so the frame just placed shows before the next drag starts.
                    db.TransactionManager.QueueForGraphicsFlush();
                    id = CommonTools.ImportAndAddFrame(db, blockName, new Scale3d(scale), angle, atts, true);
                }
                else
                {
                    if (ckViewport.Enabled && ckViewport.Checked)
                    {
                        BlockReference br = id.GetObject(OpenMode.ForRead) as BlockReference;
                        // Derives the usable area's centre from the placed reference, with the
                        // offsets measured left of and above its position. Example: horizontal at
                        // 1:100 gives x = pos.X - 100*(841-10+85)/2 = pos.X - 45800.
                        Point3d midPt = angle == 0 ? new Point3d(br.Position.X - scale * (blockX - paddingL + paddingR) / 2.0, br.Position.Y + scale * (blockY - paddingU + paddingD) / 2.0, 0) :
                            new Point3d(br.Position.X + scale * (blockY - paddingU + paddingD) / 2.0, br.Position.Y + scale * (blockX - paddingL + paddingR) / 2.0, 0);
                        AddViewport(db, midPt, angle, scale);
                    }

                    db.TransactionManager.QueueForGraphicsFlush();
                    id = CommonTools.ImportAndAddFrame(db, blockName, new Scale3d(scale), angle, atts, true);
                }
            }
        }

        /// <summary>
        /// The viewport is the usable area shrunk by the padding on every side, then scaled; width
        /// and height swap for vertical frames. Example: (841-10-85-2*10)*100 = 72600 wide.
        /// </summary>
        private void AddViewport(Database db, Point3d midPt, double angle, int scale)
        {
            double padding = Convert.ToDouble(nudPadding.Value);
            double width = angle == 0 ? (blockX - paddingL - paddingR - 2 * padding) * scale : (blockY - paddingU - paddingD - 2 * padding) * scale;
            double height = angle == 0 ? (blockY - paddingU - paddingD - 2 * padding) * scale : (blockX - paddingL - paddingR - 2 * padding) * scale;

            Viewport vp = new Viewport();
            vp.CenterPoint = midPt;
            vp.Width = width;
            vp.Height = height;

            DotNetARX.Tools.AddToCurrentSpace(db, vp);
            vp.Layer = "0";
            // The view is centred on the model origin at 1:1, and the viewport is locked so it
            // cannot be zoomed by accident.
            vp.ViewCenter = Point2d.Origin;
            vp.ViewHeight = 200;
            vp.StandardScale = ZwSoft.ZwCAD.DatabaseServices.StandardScaleType.Scale1To1;
            vp.Locked = true;
            vp.On = true;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox cbExtension;
        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelExtension;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.Label labelShowSize;
        private System.Windows.Forms.Label labelScale;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.ComboBox cbDirection;
        private System.Windows.Forms.Label labelShow;
        private System.Windows.Forms.GroupBox groupBoxFrame;
        private System.Windows.Forms.CheckBox ckAutoSelect;
        private System.Windows.Forms.CheckBox ckExtension;
        private System.Windows.Forms.CheckBox ckViewport;
        private System.Windows.Forms.Label labelPadding;
        private System.Windows.Forms.NumericUpDown nudPadding;
        private System.Windows.Forms.Label labelVersion;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbExtension = new System.Windows.Forms.ComboBox();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelExtension = new System.Windows.Forms.Label();
            this.labelSize = new System.Windows.Forms.Label();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.labelShowSize = new System.Windows.Forms.Label();
            this.labelScale = new System.Windows.Forms.Label();
            this.labelDirection = new System.Windows.Forms.Label();
            this.cbDirection = new System.Windows.Forms.ComboBox();
            this.labelShow = new System.Windows.Forms.Label();
            this.groupBoxFrame = new System.Windows.Forms.GroupBox();
            this.ckAutoSelect = new System.Windows.Forms.CheckBox();
            this.ckExtension = new System.Windows.Forms.CheckBox();
            this.ckViewport = new System.Windows.Forms.CheckBox();
            this.labelPadding = new System.Windows.Forms.Label();
            this.nudPadding = new System.Windows.Forms.NumericUpDown();
            this.labelVersion = new System.Windows.Forms.Label();
            this.groupBoxFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPadding)).BeginInit();
            this.SuspendLayout();
            // 
            // cbExtension
            // 
            this.cbExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtension.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbExtension.FormattingEnabled = true;
            this.cbExtension.Location = new System.Drawing.Point(169, 22);
            this.cbExtension.Name = "cbExtension";
            this.cbExtension.Size = new System.Drawing.Size(80, 25);
            this.cbExtension.TabIndex = 3;
            this.cbExtension.SelectedIndexChanged += new System.EventHandler(this.ChangeFrameSize);
            // 
            // cbScale
            // 
            this.cbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbScale.FormattingEnabled = true;
            this.cbScale.Items.AddRange(new object[] {
            "1:50",
            "1:100",
            "1:150",
            "1:200",
            "1:250",
            "1:300",
            "1:500",
            "1:1000"});
            this.cbScale.Location = new System.Drawing.Point(168, 57);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(80, 25);
            this.cbScale.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(126, 219);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(202, 219);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelExtension
            // 
            this.labelExtension.AutoSize = true;
            this.labelExtension.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelExtension.Location = new System.Drawing.Point(131, 25);
            this.labelExtension.Name = "labelExtension";
            this.labelExtension.Size = new System.Drawing.Size(32, 17);
            this.labelExtension.TabIndex = 2;
            this.labelExtension.Text = "加长";
            this.labelExtension.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSize.Location = new System.Drawing.Point(7, 25);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(32, 17);
            this.labelSize.TabIndex = 0;
            this.labelSize.Text = "图幅";
            this.labelSize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbSize
            // 
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSize.FormattingEnabled = true;
            this.cbSize.Location = new System.Drawing.Point(45, 22);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(80, 25);
            this.cbSize.TabIndex = 1;
            this.cbSize.SelectedIndexChanged += new System.EventHandler(this.cbSize_SelectedIndexChanged);
            // 
            // labelShowSize
            // 
            this.labelShowSize.AutoSize = true;
            this.labelShowSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelShowSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelShowSize.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelShowSize.Location = new System.Drawing.Point(45, 95);
            this.labelShowSize.Name = "labelShowSize";
            this.labelShowSize.Size = new System.Drawing.Size(65, 17);
            this.labelShowSize.TabIndex = 9;
            this.labelShowSize.Text = "841 x 594";
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelScale.Location = new System.Drawing.Point(130, 60);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(32, 17);
            this.labelScale.TabIndex = 6;
            this.labelScale.Text = "比例";
            this.labelScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDirection
            // 
            this.labelDirection.AutoSize = true;
            this.labelDirection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelDirection.Location = new System.Drawing.Point(7, 60);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(32, 17);
            this.labelDirection.TabIndex = 4;
            this.labelDirection.Text = "方向";
            this.labelDirection.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDirection
            // 
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDirection.FormattingEnabled = true;
            this.cbDirection.Items.AddRange(new object[] {
            "横向",
            "竖向"});
            this.cbDirection.Location = new System.Drawing.Point(44, 57);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new System.Drawing.Size(80, 25);
            this.cbDirection.TabIndex = 5;
            this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.ChangeFrameSize);
            // 
            // labelShow
            // 
            this.labelShow.AutoSize = true;
            this.labelShow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelShow.Location = new System.Drawing.Point(7, 95);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new System.Drawing.Size(32, 17);
            this.labelShow.TabIndex = 8;
            this.labelShow.Text = "尺寸";
            this.labelShow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBoxFrame
            // 
            this.groupBoxFrame.Controls.Add(this.cbDirection);
            this.groupBoxFrame.Controls.Add(this.labelDirection);
            this.groupBoxFrame.Controls.Add(this.labelShowSize);
            this.groupBoxFrame.Controls.Add(this.cbSize);
            this.groupBoxFrame.Controls.Add(this.labelSize);
            this.groupBoxFrame.Controls.Add(this.cbScale);
            this.groupBoxFrame.Controls.Add(this.labelScale);
            this.groupBoxFrame.Controls.Add(this.cbExtension);
            this.groupBoxFrame.Controls.Add(this.labelShow);
            this.groupBoxFrame.Controls.Add(this.labelExtension);
            this.groupBoxFrame.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxFrame.Location = new System.Drawing.Point(12, 12);
            this.groupBoxFrame.Name = "groupBoxFrame";
            this.groupBoxFrame.Size = new System.Drawing.Size(260, 127);
            this.groupBoxFrame.TabIndex = 0;
            this.groupBoxFrame.TabStop = false;
            this.groupBoxFrame.Text = "图框";
            // 
            // ckAutoSelect
            // 
            this.ckAutoSelect.AutoSize = true;
            this.ckAutoSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckAutoSelect.Location = new System.Drawing.Point(22, 146);
            this.ckAutoSelect.Name = "ckAutoSelect";
            this.ckAutoSelect.Size = new System.Drawing.Size(105, 22);
            this.ckAutoSelect.TabIndex = 1;
            this.ckAutoSelect.Text = "自动选择图幅";
            this.ckAutoSelect.UseVisualStyleBackColor = true;
            this.ckAutoSelect.CheckedChanged += new System.EventHandler(this.ckAutoSelect_CheckedChanged);
            // 
            // ckExtension
            // 
            this.ckExtension.AutoSize = true;
            this.ckExtension.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckExtension.Location = new System.Drawing.Point(133, 146);
            this.ckExtension.Name = "ckExtension";
            this.ckExtension.Size = new System.Drawing.Size(105, 22);
            this.ckExtension.TabIndex = 2;
            this.ckExtension.Text = "使用加长图幅";
            this.ckExtension.UseVisualStyleBackColor = true;
            this.ckExtension.Visible = false;
            // 
            // ckViewport
            // 
            this.ckViewport.AutoSize = true;
            this.ckViewport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckViewport.Location = new System.Drawing.Point(22, 174);
            this.ckViewport.Name = "ckViewport";
            this.ckViewport.Size = new System.Drawing.Size(105, 22);
            this.ckViewport.TabIndex = 3;
            this.ckViewport.Text = "自动添加视口";
            this.ckViewport.UseVisualStyleBackColor = true;
            this.ckViewport.CheckedChanged += new System.EventHandler(this.ckViewport_CheckedChanged);
            // 
            // labelPadding
            // 
            this.labelPadding.AutoSize = true;
            this.labelPadding.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelPadding.Location = new System.Drawing.Point(130, 176);
            this.labelPadding.Name = "labelPadding";
            this.labelPadding.Size = new System.Drawing.Size(56, 17);
            this.labelPadding.TabIndex = 4;
            this.labelPadding.Text = "视口边距";
            this.labelPadding.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelPadding.Visible = false;
            // 
            // nudPadding
            // 
            this.nudPadding.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPadding.Location = new System.Drawing.Point(192, 174);
            this.nudPadding.Name = "nudPadding";
            this.nudPadding.Size = new System.Drawing.Size(50, 23);
            this.nudPadding.TabIndex = 5;
            this.nudPadding.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPadding.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPadding.Visible = false;
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelVersion.Location = new System.Drawing.Point(12, 232);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(56, 17);
            this.labelVersion.TabIndex = 19;
            this.labelVersion.Text = "版本未知";
            // 
            // AddFrame
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.nudPadding);
            this.Controls.Add(this.ckExtension);
            this.Controls.Add(this.labelPadding);
            this.Controls.Add(this.ckViewport);
            this.Controls.Add(this.ckAutoSelect);
            this.Controls.Add(this.groupBoxFrame);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFrame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 图框";
            this.Load += new System.EventHandler(this.AddFrame_Load);
            this.groupBoxFrame.ResumeLayout(false);
            this.groupBoxFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPadding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
