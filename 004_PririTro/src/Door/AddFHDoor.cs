/*
 * Windows Forms dialog that inserts a fire-rated door or window block into the active ZwCAD
 * drawing, or edits one already placed, and keeps its settings in an INI store. The constructor
 * fills the class and view lists and records which block to edit. DoorFH_Load reads saved
 * defaults; in edit mode it fills the controls from GetFHDoorStatus and locks the ones that would
 * change placement. Event handlers keep the preview picture, leaf widths, model text and rotation
 * angle in step while the user works, and the init flag holds back model text updates until
 * loading is done. BOK_Click saves the settings, then in one transaction either places a new block
 * or rewrites the data on the existing one.
 */
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PririTro.Properties;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using static PririTro.DoorArgs;
using static PririTro.DoorTools;
using static PririTro.CommonArgs;
using ZwApplication = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Door
{
    /// <summary>
    /// Dialog used for both adding and editing; which mode applies depends only on whether the id
    /// passed to the constructor is ObjectId.Null.
    /// </summary>
    public class AddFHDoor : Form
    {

        /// <summary>
        /// Block being edited; ObjectId.Null means the dialog adds a new door or window instead.
        /// </summary>
        private readonly ObjectId oldDoorId;
        /// <summary>
        /// Tracks whether the preview is in its original orientation, so FlipDoor can choose the
        /// mirror that matches the picture as currently rotated.
        /// </summary>
        private bool isHorizontal = true;
        /// <summary>
        /// Rotation in degrees, built up in steps of plus or minus 90 by the turn buttons and reset
        /// to 0 by SetPicture whenever a fresh preview image is loaded.
        /// </summary>
        private int angle;
        private string blockName;
        private string fileName;
        /// <summary>
        /// Status read from the edited block in DoorFH_Load and reused by DoorInterface to refill
        /// the controls.
        /// </summary>
        private DoorStatus doorStatusData = new DoorStatus();

        public AddFHDoor(ObjectId doorId)
        {
            // Controls must exist before the data sources below are assigned to them.
            InitializeComponent();

            //门窗分类
            cbClass.DataSource = new List<String>() { "门", "窗" };
            cbLook.DataSource = new List<String>() { "平面", "剖面", "立面" };

            oldDoorId = doorId;
        }

        /// <summary>
        /// Stays false while DoorFH_Load sets up the controls, so NudWidth_ValueChanged and
        /// ParameterChanged leave cbModel alone until all inputs hold their final values.
        /// </summary>
        private bool init;

        private void DoorFH_Load(object sender, EventArgs e)
        {
            // Without the required permission the form still opens, but the OK button is disabled,
            // so nothing can be added or changed.
            if (!Cmds.CheckPower(ServerArgs.SydaNor.门窗))
            {
                buttonOK.Enabled = false;
            }

            // Setting the class can trigger CbClass_SelectedIndexChanged, which loads the door or
            // window defaults before the wall and offset values below are read.
            cbClass.Text = Commands.ReadIniValue("门窗", "分类", "门");
            ckWall.Checked = Commands.ReadIniValue("门窗", "是否竖偏", "是") == "是";
            ckOffset.Checked = Commands.ReadIniValue("门窗", "是否横偏", "是") == "是";
            ckDoorway.Checked = Commands.ReadIniValue("门窗", "门洞", "是") == "是";
            nudWall.Value = Convert.ToInt32(Commands.ReadIniValue("门窗", "墙厚", "200"));
            nudOffset.Value = Convert.ToInt32(Commands.ReadIniValue("门窗", "偏移", "100"));
            cbScale.Text = Commands.ReadIniValue("门窗", "比例", "1:100");

            cbLook.Text = "平面";

            // Edit mode: values come from the stored block status rather than from the INI
            // defaults, and placement controls are locked.
            if (oldDoorId != ObjectId.Null)//如果是修改门
            {
                doorStatusData = GetFHDoorStatus(oldDoorId);
                cbClass.Text = doorStatusData.Category;
                nudWidth.Value = Convert.ToInt32(doorStatusData.Width);

                // The view is fixed in edit mode; it is taken from the block name suffix further
                // down instead.
                cbLook.Enabled = false;
                if (doorStatusData.Category == "门")
                {
                    DoorInterface(doorStatusData.DoorNum, doorStatusData);
                }
                else
                {
                    // Window edit path, filled inline; doors get the same treatment inside
                    // DoorInterface through its ds argument.
                    WindowInterface();
                    nudWidth.Value = Convert.ToDecimal(doorStatusData.Width);
                    nudHeight.Value = Convert.ToDecimal(doorStatusData.Height);
                    nudThre.Value = Convert.ToDecimal(doorStatusData.Thre);
                    cbMaterial.Text = doorStatusData.Material;
                    cbType.Text = doorStatusData.Type;
                    cbClass.Enabled = false;
                    rbSingle.Enabled = rbDouble.Enabled = false;
                    ckWall.Enabled = nudWall.Enabled = false;
                    ckDoorway.Enabled = false;
                    ckOffset.Enabled = nudOffset.Enabled = false;
                    cbScale.Enabled = false;
                    btTurnLeft.Enabled = btTurnRight.Enabled = false;
                    rbAntiClockwise.Enabled = rbClockwise.Enabled = false;
                    buttonOK.Text = "修改 (&E)";
                }
                //根据图块本身名字来确定看向
                if (oldDoorId.GetBlockName().EndsWith("_p", StringComparison.OrdinalIgnoreCase))
                {
                    cbLook.Text = "剖面";
                }
                else if (oldDoorId.GetBlockName().EndsWith("_f", StringComparison.OrdinalIgnoreCase))
                {
                    cbLook.Text = "立面";
                }
            }

            // From here on, changes to width, height, type or material rebuild the model text.
            init = true;
            // Builds the model text once from the final type, width, height and material, since
            // the handlers were held back during loading.
            cbModel.Text = SetDWText(cbType.Text, nudWidth.Value.ToString(), nudHeight.Value.ToString(), cbMaterial.Text);
            SetPicture();
        }

        private void BOK_Click(object sender, EventArgs e)
        {
            // Settings are saved before any drawing work, so they persist even if the insertion
            // below fails.
            SaveIni();
            // The dialog is hidden so the drawing is visible while the block is inserted.
            Hide();
            Document doc = ZwApplication.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                //比例：先镜像，再旋转
                Scale3d scale = new Scale3d(rbClockwise.Checked ? -1 : 1, 1, 1);
                //world纯量90/-90，弧度1.57/-1.57，逆时针为正
                double radian = Math.PI * Convert.ToDouble(angle) / 180;
                // The block file depends on class and leaf count: for example a double door uses
                // blockFHDoorDouble, and any window uses blockFHWindow.
                fileName = cbClass.Text == "门" ? (rbSingle.Checked ? blockFHDoorSingle : blockFHDoorDouble) : blockFHWindow;
                blockName = fileName;
                // The section view appends "_P" and the elevation view "_F"; the plan view uses
                // the file name unchanged.
                blockName += cbLook.Text == "剖面" ? "_P" : cbLook.Text == "立面" ? "_F" : "";
                // Attribute values written into the block; only the model text is passed.
                Dictionary<string, string> objs = new Dictionary<string, string> { { "型号", cbModel.Text } };

                // The value from GetUcsAngle is added to the rotation, so the chosen angle is
                // measured within the current UCS.
                double radianUCS = db.GetUcsAngle();
                radian += radianUCS;
                FHDoor door = new FHDoor
                {
                    Model = cbModel.Text,
                    Code = cbStandard.Text,
                    Class = cbClass.Text,
                    Number = rbSingle.Checked ? "单扇" : "双扇",
                    Width = Convert.ToDouble(nudWidth.Value),
                    Height = Convert.ToDouble(nudHeight.Value),
                    LeftWidth = Convert.ToDouble(nudLeft.Value),
                    RightWidth = Convert.ToDouble(nudRight.Value),
                    Thre = Convert.ToDouble(nudThre.Value),
                    Material = cbMaterial.Text,
                    Type = cbType.Text,
                    Category = (cbMaterial.Text.Replace(cbClass.Text, "") + cbClass.Text == "门") ? cbType.Text.Remove(0, 2) : cbType.Text
                };

                if (oldDoorId == ObjectId.Null)//添加门或窗
                {
                    try
                    {
                        // If the import returns ObjectId.Null, none of the moves, data or doorway
                        // steps below run.
                        ObjectId doorId = CommonTools.ImportAndAddDoor(db, fileName + ".dwg", blockName, scale, radian, layerFHDoor, objs, null, false);
                        if (doorId != ObjectId.Null)
                        {
                            //偏移
                            if (ckOffset.Checked && nudOffset.Value != 0 && ckOffset.Enabled && nudOffset.Enabled)
                            {
                                double offset = Convert.ToDouble(nudOffset.Value);
                                // Moves along the door's direction; for example offset 100 at
                                // radian 0 gives (100, 0), and with clockwise checked gives (-100,
                                // 0).
                                Point3d toPt = Point3d.Origin + (rbClockwise.Checked ? -1 : 1) * new Vector3d(offset * Math.Cos(radian), offset * Math.Sin(radian), 0);
                                EntTools.Move(doorId, Point3d.Origin, toPt);
                            }

                            //竖偏时竖向偏移
                            if (ckWall.Checked && ckWall.Enabled)
                            {
                                double thickness = Convert.ToDouble(nudWall.Value);
                                // Moves half the wall thickness perpendicular to the door; for
                                // example wall 200 at radian 0 gives (0, -100), and at radian π/2
                                // gives (100, 0).
                                Point3d toPt = Point3d.Origin + new Vector3d(thickness / 2 * Math.Sin(radian), -(thickness / 2) * Math.Cos(radian), 0);
                                EntTools.Move(doorId, Point3d.Origin, toPt);
                            }


                            //设置数据
                            InitializeFHDoor(doorId, door, Convert.ToDouble(nudWall.Value));

                            //调比例
                            int scaleDistance = Convert.ToInt32(cbScale.Text.Substring(2));
                            AdjustFHDoorText(db, doorId, scaleDistance, true);

                            //加门洞
                            if (ckDoorway.Checked)
                            {
                                // The doorway uses the same mirror and rotation as the door and
                                // receives the width as text.
                                AddDoorway(db, scale, radian, doorId, nudWidth.Value.ToString());
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On failure the error is shown and the form is disposed; the transaction
                        // is still committed below with whatever was done before the exception.
                        Dispose();
                    }
                }
                else//修改门或窗
                {
                    try
                    {
                        //相同才可更改
                        if (oldDoorId.GetBlockName() == blockName)
                        {
                            //去除门信息
                            oldDoorId.RemoveXData();
                            //设置门块属性
                            oldDoorId.UpdateAttributesInBlock(objs);
                            //设置数据
                            InitializeFHDoor(oldDoorId, door, null);
                            // Passes no wall thickness, unlike the add path.
                            SetAngle(db, oldDoorId);
                        }
                        else
                        {
                            MessageBox.Show("只可修改为与原门图块名为一致的门型号。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Dispose();
                    }
                }
                // Both the add and edit branches reach this commit, including after a caught
                // exception.
                trans.Commit();
            }
        }
        #region 界面交互

        private void RbSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Single leaf: the split widths don't apply, but the opening direction does, and it
            // resets to anticlockwise.
            nudLeft.Enabled = nudRight.Enabled = false;
            rbAntiClockwise.Enabled = rbClockwise.Enabled = true;
            rbAntiClockwise.Checked = true;
            SetPicture();
        }

        private void RbDouble_CheckedChanged(object sender, EventArgs e)
        {
            nudLeft.Enabled = nudRight.Enabled = true;
            // Double leaf: left and right widths become editable, while opening direction is
            // disabled.
            rbAntiClockwise.Enabled = rbClockwise.Enabled = false;
            SetPicture();
        }

        private void NudWidth_ValueChanged(object sender, EventArgs e)
        {
            if (nudWidth.Value < nudWidth.Minimum)
            {
                nudWidth.Value = nudWidth.Minimum;
            }
            if (nudWidth.Value > nudWidth.Maximum)
            {
                nudWidth.Value = nudWidth.Maximum;
            }
            // Setting both halves fires NudLeft_ValueChanged and NudRight_ValueChanged when they
            // change; for example width 1200 sets left to 600, and in double mode right is then
            // rebalanced to 600.
            nudLeft.Value = nudWidth.Value / 2;
            nudRight.Value = nudWidth.Value / 2;
            if (init)
            {
                cbModel.Text = SetDWText(cbType.Text, nudWidth.Value.ToString(), nudHeight.Value.ToString(), cbMaterial.Text);
            }
        }

        /// <summary>
        /// In double mode keeps left + right equal to the total width and keeps right at or above
        /// its minimum (300).
        /// </summary>
        private void NudLeft_ValueChanged(object sender, EventArgs e)
        {
            if (rbDouble.Checked)
            {
                // For example width 1000 and left 800 leave 200 for right, below 300, so left is
                // cut to 700; that change re-enters this handler and sets right to 300.
                if (nudWidth.Value - nudLeft.Value < nudRight.Minimum)
                {
                    nudLeft.Value = nudWidth.Value - nudRight.Minimum;
                }
                else
                {
                    nudRight.Value = nudWidth.Value - nudLeft.Value;
                }

            }
            // The preview picks the left-heavy, right-heavy or equal double image from the new
            // split.
            SetPicture();
        }

        private void NudRight_ValueChanged(object sender, EventArgs e)
        {
            if (rbDouble.Checked)
            {
                // Mirror of NudLeft_ValueChanged with the roles of the two leaves swapped.
                if (nudWidth.Value - nudRight.Value < nudLeft.Minimum)
                {
                    nudRight.Value = nudWidth.Value - nudLeft.Minimum;
                }
                else
                {
                    nudLeft.Value = nudWidth.Value - nudRight.Value;
                }
            }
            SetPicture();
        }

        /// <summary>
        /// Shared handler for material, type and height changes; it rebuilds the model text only
        /// after loading has finished.
        /// </summary>
        private void ParameterChanged(object sender, EventArgs e)
        {
            if (init)
            {
                cbModel.Text = SetDWText(cbType.Text, nudWidth.Value.ToString(), nudHeight.Value.ToString(), cbMaterial.Text);
            }
        }
        private void CkWall_CheckedChanged(object sender, EventArgs e)
        {
            if (ckWall.Checked)
            {
                nudWall.Enabled = true;
            }
            else
            {
                nudWall.Enabled = false;
            }
        }

        private void CkOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (ckOffset.Checked)
            {
                nudOffset.Enabled = true;
            }
            else
            {
                nudOffset.Enabled = false;
            }
        }

        /// <summary>
        /// Both direction radio buttons call this, and each switch fires it twice (one unchecks,
        /// one checks); the early return keeps it to a single flip.
        /// </summary>
        private void FlipDoor(object sender, EventArgs e)
        {
            if (!(sender as RadioButton).Checked)
            {
                return;
            }
            if (pbFHDoor.Image != null)
            {
                // In the original orientation a horizontal mirror matches the door; once rotated,
                // Rotate180FlipX gives the mirror about the other axis.
                if (isHorizontal)
                {
                    pbFHDoor.Image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                }
                else
                {
                    pbFHDoor.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
                pbFHDoor.Refresh();
            }

        }
        /// <summary>
        /// 逆时针旋转90
        /// </summary>
        private void BtTurnRight_Click(object sender, EventArgs e)
        {
            if (pbFHDoor.Image == null)
            {
                return;
            }
            // Rotate270FlipNone turns the image 90° counterclockwise, matching the +90 added to
            // angle.
            pbFHDoor.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            pbFHDoor.Refresh();
            angle += 90;
        }
        /// <summary>
        /// 顺时针旋转90
        /// </summary>
        private void BtTurnLeft_Click(object sender, EventArgs e)
        {
            if (pbFHDoor.Image == null)
            {
                return;
            }
            // Rotate90FlipNone turns the image 90° clockwise, matching the -90 subtracted from
            // angle.
            pbFHDoor.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            pbFHDoor.Refresh();
            angle -= 90;
            isHorizontal = !isHorizontal;
        }

        private void CbStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each drawing standard offers its own set of door types; any other entry, such as the
            // blank one, falls back to 普通门.
            if (cbStandard.Text == "12J609")
            {
                cbType.DataSource = new List<String>() { "甲级防火门", "乙级防火门", "丙级防火门" };
            }
            else if (cbStandard.Text == "04J610-1(G11)")
            {
                cbType.DataSource = new List<String>() { "甲级防火隔声门" };
            }
            else
            {
                cbType.DataSource = new List<String>() { "普通门" };
            }
        }

        private void CbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            //门扇方式
            string door_number = "单扇门";
            // Defaults to single leaf when no radio button in gbNum is checked; the radio texts
            // match the values DoorInterface expects.
            foreach (var rb in gbNum.Controls.OfType<RadioButton>())
            {
                if (rb.Checked)
                {
                    door_number = rb.Text;
                }
            }

            switch (cbClass.Text)
            {
                case "门":
                    DoorInterface(door_number);
                    break;
                case "窗":
                    WindowInterface();
                    break;
            }
        }

        private void CbLook_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rotation, offsets and doorway are meaningful only in plan view; section and
            // elevation views disable them.
            if (cbLook.Text == "平面")
            {
                btTurnLeft.Enabled = btTurnRight.Enabled = true;
                ckOffset.Enabled = ckWall.Enabled = true;
                ckDoorway.Enabled = true;
            }
            else
            {
                btTurnLeft.Enabled = btTurnRight.Enabled = false;
                ckOffset.Enabled = ckWall.Enabled = false;
                ckDoorway.Enabled = false;
            }
        }

        /// <summary>
        /// Switches the labels and lists to door wording and loads door defaults; when ds is given,
        /// it then overwrites them with the stored values and locks placement controls for editing.
        /// </summary>
        private void DoorInterface(string doorNum, DoorStatus ds = null)
        {
            lbWidth.Text = "门宽";
            lbThre.Text = "门槛";
            lbHeight.Text = "门高";
            lbRight.Text = "右门宽";
            lbLeft.Text = "左门宽";

            rbDouble.Enabled = rbSingle.Enabled = true;
            // Setting the width fires NudWidth_ValueChanged, which already splits it into halves.
            nudWidth.Value = Convert.ToInt32(Commands.ReadIniValue("防火门", "门宽", "1000"));
            nudHeight.Value = Convert.ToInt32(Commands.ReadIniValue("防火门", "门高", "2000"));
            nudThre.Value = Convert.ToInt32(Commands.ReadIniValue("防火门", "门槛", "0"));

            //门扇方式
            if (doorNum == "单扇门")
            {
                rbSingle.Checked = true;
                nudLeft.Enabled = nudRight.Enabled = false;
            }
            else
            {
                rbDouble.Checked = true;
                nudLeft.Enabled = nudRight.Enabled = true;
            }
            //为了适配，最好放后面
            nudLeft.Value = Convert.ToInt32(nudWidth.Value / 2);
            nudRight.Value = Convert.ToInt32(nudWidth.Value / 2);

            //防火等级
            cbStandard.DataSource = new List<String>() { "12J609", "04J610-1(G11)", " " };
            cbStandard.Text = Commands.ReadIniValue("防火门", "图集", "12J609");
            cbMaterial.DataSource = new List<String>() { "钢质门", "木质门" };
            cbMaterial.Text = Commands.ReadIniValue("防火门", "材料", "木质门");
            cbType.Text = Commands.ReadIniValue("防火门", "类型", "甲级防火门");

            // Edit mode: stored dimensions replace the defaults just loaded.
            if (ds != null)
            {

                nudWidth.Value = Convert.ToDecimal(doorStatusData.Width);
                if (ds.DoorNum == "双扇门")
                {
                    nudLeft.Value = Convert.ToInt32(ds.LeftWidth);
                    nudRight.Value = Convert.ToInt32(ds.RightWidth);
                    rbDouble.Checked = true;
                }
                else
                {
                    rbSingle.Checked = true;
                }

                cbClass.Enabled = false;
                rbSingle.Enabled = rbDouble.Enabled = false;

                nudHeight.Value = Convert.ToDecimal(doorStatusData.Height);
                nudThre.Value = Convert.ToDecimal(doorStatusData.Thre);
                cbStandard.Text = doorStatusData.Standard;
                cbMaterial.Text = doorStatusData.Material;
                cbType.Text = doorStatusData.Type;
                cbModel.Text = doorStatusData.MainName;

                nudWall.Value = Convert.ToInt32(doorStatusData.Thickness);
                ckWall.Enabled = nudWall.Enabled = false;

                ckDoorway.Enabled = false;

                ckOffset.Enabled = nudOffset.Enabled = false;

                cbScale.Enabled = false;

                btTurnLeft.Enabled = btTurnRight.Enabled = false;
                rbAntiClockwise.Enabled = rbClockwise.Enabled = false;

                buttonOK.Text = "修改 (&E)";
            }
        }

        /// <summary>
        /// Switches labels to window wording, disables leaf controls and loads window defaults from
        /// the INI store.
        /// </summary>
        private void WindowInterface()
        {
            lbWidth.Text = "窗宽";
            lbThre.Text = "窗台";
            lbHeight.Text = "窗高";
            lbRight.Text = "右窗宽";
            lbLeft.Text = "左窗宽";

            // Chained assignment: rbDouble is disabled and rbSingle is unchecked.
            rbSingle.Checked = rbDouble.Enabled = false;
            nudLeft.Enabled = nudRight.Enabled = false;
            nudLeft.Enabled = nudRight.Enabled = false;

            nudWidth.Value = Convert.ToInt32(Commands.ReadIniValue("窗", "窗宽", "1000"));
            nudHeight.Value = Convert.ToInt32(Commands.ReadIniValue("窗", "窗高", "2000"));
            nudThre.Value = Convert.ToInt32(Commands.ReadIniValue("窗", "窗台", "500"));

            // The window type list is assigned after the standard, because a standard change
            // refills cbType with door types.
            cbStandard.DataSource = new List<String>() { "12J609" };
            cbStandard.Text = Commands.ReadIniValue("窗", "图集", "12J609");
            cbMaterial.DataSource = new List<String>() { "铝合金", "钢制窗" };
            cbMaterial.Text = Commands.ReadIniValue("窗", "材料", "铝合金");
            cbType.DataSource = new List<String>() { "普通窗", "百叶窗" };
            cbType.Text = Commands.ReadIniValue("窗", "类型", "普通窗");
        }

        /// <summary>
        /// Resets angle to 0 because the freshly loaded image is unrotated, so the angle always
        /// describes the visible preview.
        /// </summary>
        private void SetPicture()
        {
            angle = 0;
            if (cbClass.Text == "门")
            {
                // For example a double door with left 600 and right 400 shows fhdoordoubleleft,
                // and equal halves show fhdoordouble.
                pbFHDoor.Image = rbSingle.Checked ? Resources.fhdoorsingle : nudLeft.Value == nudRight.Value ? Resources.fhdoordouble : nudLeft.Value > nudRight.Value ? Resources.fhdoordoubleleft : Resources.fhdoordoubleright;
            }
            else
            {
                pbFHDoor.Image = Resources.fhwindow;
            }
        }

        /// <summary>
        /// Writes the dialog state back under separate door and window sections; the wall, offset,
        /// doorway and scale keys are shared by both.
        /// </summary>
        private void SaveIni()
        {
            if (cbClass.Text == "门")
            {
                Commands.WriteIniValue("门窗", "分类", "防火门");
                // Leaf widths are saved only for double doors.
                if (rbSingle.Checked)
                {
                    Commands.WriteIniValue("防火门", "门扇", "单扇门");
                }
                else
                {
                    Commands.WriteIniValue("防火门", "门扇", "双扇门");
                    Commands.WriteIniValue("防火门", "左门宽", Convert.ToString(nudLeft.Value));
                    Commands.WriteIniValue("防火门", "右门宽", Convert.ToString(nudRight.Value));
                }
                Commands.WriteIniValue("防火门", "门宽", Convert.ToString(nudWidth.Value));
                Commands.WriteIniValue("防火门", "门高", Convert.ToString(nudHeight.Value));
                Commands.WriteIniValue("防火门", "门槛", Convert.ToString(nudThre.Value));
                Commands.WriteIniValue("防火门", "图集", cbStandard.Text);
                Commands.WriteIniValue("防火门", "材料", cbMaterial.Text);
                Commands.WriteIniValue("防火门", "类型", cbType.Text);
                Commands.WriteIniValue("防火门", "型号", cbModel.Text);
            }
            else
            {
                Commands.WriteIniValue("门窗", "分类", "窗");
                Commands.WriteIniValue("窗", "窗宽", Convert.ToString(nudWidth.Value));
                Commands.WriteIniValue("窗", "窗高", Convert.ToString(nudHeight.Value));
                Commands.WriteIniValue("窗", "窗台", Convert.ToString(nudThre.Value));
                Commands.WriteIniValue("窗", "图集", cbStandard.Text);
                Commands.WriteIniValue("窗", "材料", cbMaterial.Text);
                Commands.WriteIniValue("窗", "类型", cbType.Text);
                Commands.WriteIniValue("窗", "型号", cbModel.Text);
            }
            // The shared keys are written last, whichever class is chosen.
            Commands.WriteIniValue("门窗", "是否竖偏", ckWall.Checked ? "是" : "否");
            Commands.WriteIniValue("门窗", "是否横偏", ckOffset.Checked ? "是" : "否");
            Commands.WriteIniValue("门窗", "门洞", ckDoorway.Checked ? "是" : "否");
            Commands.WriteIniValue("门窗", "墙厚", Convert.ToString(nudWall.Value));
            Commands.WriteIniValue("门窗", "偏移", Convert.ToString(nudOffset.Value));
            Commands.WriteIniValue("门窗", "比例", cbScale.Text);
        }

        #endregion

        #region 自动生成的

        /// <summary>
        /// Disposes designer components and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbFHDoor = new System.Windows.Forms.PictureBox();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.nudLeft = new System.Windows.Forms.NumericUpDown();
            this.nudRight = new System.Windows.Forms.NumericUpDown();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.rbDouble = new System.Windows.Forms.RadioButton();
            this.gbDim = new System.Windows.Forms.GroupBox();
            this.lbLeft = new System.Windows.Forms.Label();
            this.lbRight = new System.Windows.Forms.Label();
            this.lbThre = new System.Windows.Forms.Label();
            this.lbHeight = new System.Windows.Forms.Label();
            this.lbWidth = new System.Windows.Forms.Label();
            this.nudThre = new System.Windows.Forms.NumericUpDown();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.lbScale = new System.Windows.Forms.Label();
            this.lbModel = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.lbMaterial = new System.Windows.Forms.Label();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.cbStandard = new System.Windows.Forms.ComboBox();
            this.lbStandard = new System.Windows.Forms.Label();
            this.gbNum = new System.Windows.Forms.GroupBox();
            this.gbView = new System.Windows.Forms.GroupBox();
            this.cbClass = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbClockwise = new System.Windows.Forms.RadioButton();
            this.btTurnLeft = new System.Windows.Forms.Button();
            this.rbAntiClockwise = new System.Windows.Forms.RadioButton();
            this.btTurnRight = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ckDoorway = new System.Windows.Forms.CheckBox();
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.nudWall = new System.Windows.Forms.NumericUpDown();
            this.ckWall = new System.Windows.Forms.CheckBox();
            this.ckOffset = new System.Windows.Forms.CheckBox();
            this.gbLook = new System.Windows.Forms.GroupBox();
            this.cbLook = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbFHDoor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).BeginInit();
            this.gbDim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.gbType.SuspendLayout();
            this.gbNum.SuspendLayout();
            this.gbView.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWall)).BeginInit();
            this.gbLook.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbFHDoor
            // 
            this.pbFHDoor.Location = new System.Drawing.Point(12, 13);
            this.pbFHDoor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbFHDoor.Name = "pbFHDoor";
            this.pbFHDoor.Size = new System.Drawing.Size(200, 200);
            this.pbFHDoor.TabIndex = 0;
            this.pbFHDoor.TabStop = false;
            // 
            // nudWidth
            // 
            this.nudWidth.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudWidth.Location = new System.Drawing.Point(56, 20);
            this.nudWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudWidth.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudWidth.Minimum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(58, 23);
            this.nudWidth.TabIndex = 5;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWidth.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.NudWidth_ValueChanged);
            // 
            // nudLeft
            // 
            this.nudLeft.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudLeft.Location = new System.Drawing.Point(56, 51);
            this.nudLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudLeft.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudLeft.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudLeft.Name = "nudLeft";
            this.nudLeft.Size = new System.Drawing.Size(58, 23);
            this.nudLeft.TabIndex = 5;
            this.nudLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLeft.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudLeft.ValueChanged += new System.EventHandler(this.NudLeft_ValueChanged);
            // 
            // nudRight
            // 
            this.nudRight.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudRight.Location = new System.Drawing.Point(56, 82);
            this.nudRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudRight.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudRight.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudRight.Name = "nudRight";
            this.nudRight.Size = new System.Drawing.Size(58, 23);
            this.nudRight.TabIndex = 7;
            this.nudRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRight.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudRight.ValueChanged += new System.EventHandler(this.NudRight_ValueChanged);
            // 
            // cbModel
            // 
            this.cbModel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Location = new System.Drawing.Point(44, 112);
            this.cbModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(93, 25);
            this.cbModel.TabIndex = 13;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(142, 494);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.BOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCancel.Location = new System.Drawing.Point(222, 494);
            this.bCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(70, 30);
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "取消 (&C)";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // cbMaterial
            // 
            this.cbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbMaterial.FormattingEnabled = true;
            this.cbMaterial.Location = new System.Drawing.Point(44, 50);
            this.cbMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(93, 25);
            this.cbMaterial.TabIndex = 11;
            this.cbMaterial.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(44, 81);
            this.cbType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(93, 25);
            this.cbType.TabIndex = 12;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged);
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Checked = true;
            this.rbSingle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSingle.Location = new System.Drawing.Point(9, 17);
            this.rbSingle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(68, 22);
            this.rbSingle.TabIndex = 3;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "单扇门";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new System.EventHandler(this.RbSingle_CheckedChanged);
            // 
            // rbDouble
            // 
            this.rbDouble.AutoSize = true;
            this.rbDouble.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbDouble.Location = new System.Drawing.Point(9, 40);
            this.rbDouble.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDouble.Name = "rbDouble";
            this.rbDouble.Size = new System.Drawing.Size(68, 22);
            this.rbDouble.TabIndex = 4;
            this.rbDouble.Text = "双扇门";
            this.rbDouble.UseVisualStyleBackColor = true;
            this.rbDouble.CheckedChanged += new System.EventHandler(this.RbDouble_CheckedChanged);
            // 
            // gbDim
            // 
            this.gbDim.Controls.Add(this.lbLeft);
            this.gbDim.Controls.Add(this.lbRight);
            this.gbDim.Controls.Add(this.lbThre);
            this.gbDim.Controls.Add(this.lbHeight);
            this.gbDim.Controls.Add(this.lbWidth);
            this.gbDim.Controls.Add(this.nudThre);
            this.gbDim.Controls.Add(this.nudHeight);
            this.gbDim.Controls.Add(this.nudLeft);
            this.gbDim.Controls.Add(this.nudRight);
            this.gbDim.Controls.Add(this.nudWidth);
            this.gbDim.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDim.Location = new System.Drawing.Point(12, 221);
            this.gbDim.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDim.Name = "gbDim";
            this.gbDim.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbDim.Size = new System.Drawing.Size(128, 182);
            this.gbDim.TabIndex = 3;
            this.gbDim.TabStop = false;
            this.gbDim.Text = "尺寸";
            // 
            // lbLeft
            // 
            this.lbLeft.AutoSize = true;
            this.lbLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbLeft.Location = new System.Drawing.Point(6, 53);
            this.lbLeft.Name = "lbLeft";
            this.lbLeft.Size = new System.Drawing.Size(44, 17);
            this.lbLeft.TabIndex = 2;
            this.lbLeft.Text = "左门宽";
            this.lbLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbRight
            // 
            this.lbRight.AutoSize = true;
            this.lbRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbRight.Location = new System.Drawing.Point(6, 84);
            this.lbRight.Name = "lbRight";
            this.lbRight.Size = new System.Drawing.Size(44, 17);
            this.lbRight.TabIndex = 4;
            this.lbRight.Text = "右门宽";
            this.lbRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbThre
            // 
            this.lbThre.AutoSize = true;
            this.lbThre.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbThre.Location = new System.Drawing.Point(6, 146);
            this.lbThre.Name = "lbThre";
            this.lbThre.Size = new System.Drawing.Size(32, 17);
            this.lbThre.TabIndex = 8;
            this.lbThre.Text = "门槛";
            this.lbThre.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbHeight
            // 
            this.lbHeight.AutoSize = true;
            this.lbHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbHeight.Location = new System.Drawing.Point(6, 115);
            this.lbHeight.Name = "lbHeight";
            this.lbHeight.Size = new System.Drawing.Size(32, 17);
            this.lbHeight.TabIndex = 6;
            this.lbHeight.Text = "门高";
            this.lbHeight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbWidth
            // 
            this.lbWidth.AutoSize = true;
            this.lbWidth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbWidth.Location = new System.Drawing.Point(6, 22);
            this.lbWidth.Name = "lbWidth";
            this.lbWidth.Size = new System.Drawing.Size(32, 17);
            this.lbWidth.TabIndex = 0;
            this.lbWidth.Text = "门宽";
            this.lbWidth.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nudThre
            // 
            this.nudThre.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudThre.Location = new System.Drawing.Point(56, 144);
            this.nudThre.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudThre.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudThre.Name = "nudThre";
            this.nudThre.Size = new System.Drawing.Size(58, 23);
            this.nudThre.TabIndex = 9;
            this.nudThre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudHeight
            // 
            this.nudHeight.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudHeight.Location = new System.Drawing.Point(56, 113);
            this.nudHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudHeight.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudHeight.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(58, 23);
            this.nudHeight.TabIndex = 8;
            this.nudHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHeight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.ParameterChanged);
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
            "1:200"});
            this.cbScale.Location = new System.Drawing.Point(44, 143);
            this.cbScale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(93, 25);
            this.cbScale.TabIndex = 14;
            // 
            // lbScale
            // 
            this.lbScale.AutoSize = true;
            this.lbScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbScale.Location = new System.Drawing.Point(6, 146);
            this.lbScale.Name = "lbScale";
            this.lbScale.Size = new System.Drawing.Size(32, 17);
            this.lbScale.TabIndex = 8;
            this.lbScale.Text = "比例";
            this.lbScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbModel.Location = new System.Drawing.Point(6, 115);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(32, 17);
            this.lbModel.TabIndex = 6;
            this.lbModel.Text = "型号";
            this.lbModel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbType.Location = new System.Drawing.Point(6, 84);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(32, 17);
            this.lbType.TabIndex = 4;
            this.lbType.Text = "类型";
            this.lbType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbMaterial
            // 
            this.lbMaterial.AutoSize = true;
            this.lbMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbMaterial.Location = new System.Drawing.Point(6, 53);
            this.lbMaterial.Name = "lbMaterial";
            this.lbMaterial.Size = new System.Drawing.Size(32, 17);
            this.lbMaterial.TabIndex = 2;
            this.lbMaterial.Text = "材料";
            this.lbMaterial.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.cbMaterial);
            this.gbType.Controls.Add(this.cbStandard);
            this.gbType.Controls.Add(this.cbScale);
            this.gbType.Controls.Add(this.lbType);
            this.gbType.Controls.Add(this.lbMaterial);
            this.gbType.Controls.Add(this.lbModel);
            this.gbType.Controls.Add(this.cbModel);
            this.gbType.Controls.Add(this.lbScale);
            this.gbType.Controls.Add(this.lbStandard);
            this.gbType.Controls.Add(this.cbType);
            this.gbType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbType.Location = new System.Drawing.Point(146, 221);
            this.gbType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbType.Name = "gbType";
            this.gbType.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbType.Size = new System.Drawing.Size(146, 182);
            this.gbType.TabIndex = 4;
            this.gbType.TabStop = false;
            this.gbType.Text = "型号";
            // 
            // cbStandard
            // 
            this.cbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbStandard.FormattingEnabled = true;
            this.cbStandard.Location = new System.Drawing.Point(44, 19);
            this.cbStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbStandard.Name = "cbStandard";
            this.cbStandard.Size = new System.Drawing.Size(93, 25);
            this.cbStandard.TabIndex = 10;
            this.cbStandard.SelectedIndexChanged += new System.EventHandler(this.CbStandard_SelectedIndexChanged);
            // 
            // lbStandard
            // 
            this.lbStandard.AutoSize = true;
            this.lbStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbStandard.Location = new System.Drawing.Point(6, 22);
            this.lbStandard.Name = "lbStandard";
            this.lbStandard.Size = new System.Drawing.Size(32, 17);
            this.lbStandard.TabIndex = 0;
            this.lbStandard.Text = "图集";
            this.lbStandard.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbNum
            // 
            this.gbNum.Controls.Add(this.rbSingle);
            this.gbNum.Controls.Add(this.rbDouble);
            this.gbNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbNum.Location = new System.Drawing.Point(218, 78);
            this.gbNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbNum.Name = "gbNum";
            this.gbNum.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbNum.Size = new System.Drawing.Size(74, 65);
            this.gbNum.TabIndex = 1;
            this.gbNum.TabStop = false;
            this.gbNum.Text = "门扇";
            // 
            // gbView
            // 
            this.gbView.Controls.Add(this.cbClass);
            this.gbView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbView.Location = new System.Drawing.Point(218, 8);
            this.gbView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbView.Name = "gbView";
            this.gbView.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbView.Size = new System.Drawing.Size(74, 62);
            this.gbView.TabIndex = 0;
            this.gbView.TabStop = false;
            this.gbView.Text = "类型";
            // 
            // cbClass
            // 
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.FormattingEnabled = true;
            this.cbClass.Location = new System.Drawing.Point(9, 23);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(56, 25);
            this.cbClass.TabIndex = 0;
            this.cbClass.SelectedIndexChanged += new System.EventHandler(this.CbClass_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbClockwise);
            this.groupBox1.Controls.Add(this.btTurnLeft);
            this.groupBox1.Controls.Add(this.rbAntiClockwise);
            this.groupBox1.Controls.Add(this.btTurnRight);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.ckDoorway);
            this.groupBox1.Controls.Add(this.nudOffset);
            this.groupBox1.Controls.Add(this.nudWall);
            this.groupBox1.Controls.Add(this.ckWall);
            this.groupBox1.Controls.Add(this.ckOffset);
            this.groupBox1.Location = new System.Drawing.Point(12, 411);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 76);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置";
            // 
            // rbClockwise
            // 
            this.rbClockwise.AutoSize = true;
            this.rbClockwise.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbClockwise.Location = new System.Drawing.Point(224, 16);
            this.rbClockwise.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbClockwise.Name = "rbClockwise";
            this.rbClockwise.Size = new System.Drawing.Size(56, 22);
            this.rbClockwise.TabIndex = 3;
            this.rbClockwise.Text = "左开";
            this.rbClockwise.UseVisualStyleBackColor = true;
            this.rbClockwise.CheckedChanged += new System.EventHandler(this.FlipDoor);
            // 
            // btTurnLeft
            // 
            this.btTurnLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btTurnLeft.Location = new System.Drawing.Point(82, 16);
            this.btTurnLeft.Name = "btTurnLeft";
            this.btTurnLeft.Size = new System.Drawing.Size(40, 23);
            this.btTurnLeft.TabIndex = 73;
            this.btTurnLeft.Text = "-90°";
            this.btTurnLeft.UseVisualStyleBackColor = true;
            this.btTurnLeft.Click += new System.EventHandler(this.BtTurnLeft_Click);
            // 
            // rbAntiClockwise
            // 
            this.rbAntiClockwise.AutoSize = true;
            this.rbAntiClockwise.Checked = true;
            this.rbAntiClockwise.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbAntiClockwise.Location = new System.Drawing.Point(176, 16);
            this.rbAntiClockwise.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbAntiClockwise.Name = "rbAntiClockwise";
            this.rbAntiClockwise.Size = new System.Drawing.Size(56, 22);
            this.rbAntiClockwise.TabIndex = 4;
            this.rbAntiClockwise.TabStop = true;
            this.rbAntiClockwise.Text = "右开";
            this.rbAntiClockwise.UseVisualStyleBackColor = true;
            this.rbAntiClockwise.CheckedChanged += new System.EventHandler(this.FlipDoor);
            // 
            // btTurnRight
            // 
            this.btTurnRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btTurnRight.Location = new System.Drawing.Point(40, 16);
            this.btTurnRight.Name = "btTurnRight";
            this.btTurnRight.Size = new System.Drawing.Size(40, 23);
            this.btTurnRight.TabIndex = 74;
            this.btTurnRight.Text = "+90°";
            this.btTurnRight.UseVisualStyleBackColor = true;
            this.btTurnRight.Click += new System.EventHandler(this.BtTurnRight_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(140, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 72;
            this.label1.Text = "方向";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Location = new System.Drawing.Point(6, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 17);
            this.label10.TabIndex = 72;
            this.label10.Text = "角度";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ckDoorway
            // 
            this.ckDoorway.AutoSize = true;
            this.ckDoorway.Location = new System.Drawing.Point(224, 47);
            this.ckDoorway.Name = "ckDoorway";
            this.ckDoorway.Size = new System.Drawing.Size(51, 21);
            this.ckDoorway.TabIndex = 6;
            this.ckDoorway.Text = "门洞";
            this.ckDoorway.UseVisualStyleBackColor = true;
            // 
            // nudOffset
            // 
            this.nudOffset.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudOffset.Location = new System.Drawing.Point(162, 46);
            this.nudOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudOffset.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nudOffset.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.Size = new System.Drawing.Size(50, 23);
            this.nudOffset.TabIndex = 5;
            this.nudOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOffset.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // nudWall
            // 
            this.nudWall.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudWall.Location = new System.Drawing.Point(54, 46);
            this.nudWall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudWall.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudWall.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudWall.Name = "nudWall";
            this.nudWall.Size = new System.Drawing.Size(50, 23);
            this.nudWall.TabIndex = 3;
            this.nudWall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWall.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // ckWall
            // 
            this.ckWall.AutoSize = true;
            this.ckWall.Location = new System.Drawing.Point(6, 47);
            this.ckWall.Name = "ckWall";
            this.ckWall.Size = new System.Drawing.Size(51, 21);
            this.ckWall.TabIndex = 2;
            this.ckWall.Text = "墙厚";
            this.ckWall.UseVisualStyleBackColor = true;
            this.ckWall.CheckedChanged += new System.EventHandler(this.CkWall_CheckedChanged);
            // 
            // ckOffset
            // 
            this.ckOffset.AutoSize = true;
            this.ckOffset.Location = new System.Drawing.Point(114, 47);
            this.ckOffset.Name = "ckOffset";
            this.ckOffset.Size = new System.Drawing.Size(51, 21);
            this.ckOffset.TabIndex = 4;
            this.ckOffset.Text = "偏移";
            this.ckOffset.UseVisualStyleBackColor = true;
            this.ckOffset.CheckedChanged += new System.EventHandler(this.CkOffset_CheckedChanged);
            // 
            // gbLook
            // 
            this.gbLook.Controls.Add(this.cbLook);
            this.gbLook.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbLook.Location = new System.Drawing.Point(218, 148);
            this.gbLook.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbLook.Name = "gbLook";
            this.gbLook.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbLook.Size = new System.Drawing.Size(74, 62);
            this.gbLook.TabIndex = 2;
            this.gbLook.TabStop = false;
            this.gbLook.Text = "看向";
            // 
            // cbLook
            // 
            this.cbLook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLook.FormattingEnabled = true;
            this.cbLook.Location = new System.Drawing.Point(9, 24);
            this.cbLook.Name = "cbLook";
            this.cbLook.Size = new System.Drawing.Size(56, 25);
            this.cbLook.TabIndex = 0;
            this.cbLook.SelectedIndexChanged += new System.EventHandler(this.CbLook_SelectedIndexChanged);
            // 
            // AddFHDoor
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(304, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbView);
            this.Controls.Add(this.gbLook);
            this.Controls.Add(this.gbNum);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gbDim);
            this.Controls.Add(this.pbFHDoor);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFHDoor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加 防火门窗";
            this.Load += new System.EventHandler(this.DoorFH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbFHDoor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRight)).EndInit();
            this.gbDim.ResumeLayout(false);
            this.gbDim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.gbNum.ResumeLayout(false);
            this.gbNum.PerformLayout();
            this.gbView.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWall)).EndInit();
            this.gbLook.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Preview image; the flip and turn buttons rotate and mirror it in place.
        /// </summary>
        private System.Windows.Forms.PictureBox pbFHDoor;
        /// <summary>
        /// Total width, 600 to 5000 in steps of 100; its changes resplit the leaf widths.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudWidth;
        /// <summary>
        /// Left leaf width, minimum 300; in double mode it is kept so that left + right = total.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudLeft;
        private System.Windows.Forms.NumericUpDown nudRight;
        /// <summary>
        /// Model text; it is editable but rebuilt by SetDWText whenever a parameter changes after
        /// loading.
        /// </summary>
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.ComboBox cbMaterial;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.RadioButton rbSingle;
        private System.Windows.Forms.RadioButton rbDouble;
        private System.Windows.Forms.GroupBox gbDim;
        private System.Windows.Forms.Label lbRight;
        private System.Windows.Forms.Label lbThre;
        private System.Windows.Forms.Label lbHeight;
        private System.Windows.Forms.Label lbWidth;
        private System.Windows.Forms.NumericUpDown nudThre;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label lbLeft;
        private System.Windows.Forms.Label lbModel;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Label lbMaterial;
        /// <summary>
        /// Drawing scale from 1:50 to 1:200; the number after "1:" is passed to AdjustFHDoorText.
        /// </summary>
        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.Label lbScale;
        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.GroupBox gbNum;
        private System.Windows.Forms.GroupBox gbView;
        private System.Windows.Forms.ComboBox cbStandard;
        private System.Windows.Forms.Label lbStandard;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckDoorway;
        /// <summary>
        /// Offset along the door, 50 to 2000; used only when ckOffset is checked and both controls
        /// are enabled.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.CheckBox ckOffset;
        /// <summary>
        /// Wall thickness, 50 to 1000; half of it is the perpendicular shift when adding.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudWall;
        private System.Windows.Forms.CheckBox ckWall;
        private System.Windows.Forms.GroupBox gbLook;
        /// <summary>
        /// 左开; when checked, the block is mirrored in X and the offset direction is reversed.
        /// </summary>
        private System.Windows.Forms.RadioButton rbClockwise;
        private System.Windows.Forms.RadioButton rbAntiClockwise;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btTurnLeft;
        private System.Windows.Forms.Button btTurnRight;
        /// <summary>
        /// Door or window; its selection decides the labels, lists, block file and INI section.
        /// </summary>
        private System.Windows.Forms.ComboBox cbClass;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Plan, section or elevation view; it sets the block name suffix and whether placement
        /// options apply.
        /// </summary>
        private System.Windows.Forms.ComboBox cbLook;

        #endregion
    }

}
