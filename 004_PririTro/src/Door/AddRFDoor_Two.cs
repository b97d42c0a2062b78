/*
 * A WinForms dialog, run inside ZwCAD, in which the user picks two door models that share one
 * frame and then inserts or updates a block reference for them. Load fills the first list from the
 * shared catalog in Cmds.allDoors, fetching it when it is empty, and restores settings from the
 * ini store. Each selection in the first list reloads currentDoor1, and GetDoorInfo1 narrows the
 * second list to catalog entries matching door 1. The OK handler passes currentDoor1 and
 * currentDoor2 to DoorTools. When oldDoorId is not null, the dialog edits that block instead:
 * placement controls are disabled and the attributes and door data are rewritten in place.
 */
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PririTro.Properties;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.Door
{
    public class AddRFDoor_Two : Form
	{
		#region Variable

		/// <summary>
		/// Detail text boxes of the first info group, keyed by name minus the "tb" prefix and
		/// trailing digit, so "tbThreshold_Type1" becomes "Threshold_Type". SetDoorType matches
		/// these keys against RFDoorDetail property names.
		/// </summary>
		private Dictionary<string, TextBox> dicDeailTb1 = new Dictionary<string, TextBox>();

		/// <summary>
		/// Same mapping for the second info group, filled from currentDoor2.
		/// </summary>
		private Dictionary<string, TextBox> dicDeailTb2 = new Dictionary<string, TextBox>();

		/// <summary>
		/// Block under edit; ObjectId.Null puts the dialog in insert mode, which every branch in
		/// Load and BtOK_Click tests.
		/// </summary>
		private ObjectId oldDoorId;

		/// <summary>
		/// Set by GetDoorInfo1 from the catalog entry whose Model equals the first list's
		/// selection; GetDoorInfo1 checks it for null before using its fields.
		/// </summary>
		private RFDoorDetail currentDoor1;

		private RFDoorDetail currentDoor2;

		/// <summary>
		/// Cleared at the start of GetDoorInfo1 and GetDoorInfo2 and set again when each finishes.
		/// </summary>
		private bool initial;

		#endregion

		#region  Init
		public AddRFDoor_Two(ObjectId doorId)
		{
			InitializeComponent();
			oldDoorId = doorId;
			// The three opening states offered for the block's 状态 dynamic property.
			cbStatus.DataSource = new List<string>
			{
				"开启",
				"关闭",
				"垂直"
			};
		}

		#endregion Init

		#region  事件

		private void TwoDoorsAdd_Load(object sender, EventArgs e)
		{
			// Without the 一框两门 permission the dialog still opens, but OK stays disabled.
			if (!Cmds.CheckPower(ServerArgs.SydaNor.一框两门))
			{
				buttonOK.Enabled = false;
			}

			initial = false;
			bool flag = Cmds.allDoors == null || Cmds.allDoors.Count == 0;
			if (flag)
			{
				Cmds.allDoors = ServerArgs.GetRFDoors();
			}
			// Blast valves (防爆波活门) are excluded, so the first list offers door models only.
			lbModel1.DataSource = (from d in Cmds.allDoors
								   where d.Genre != "防爆波活门"
								   select d.Model).ToList();

			dicDeailTb1 = GetDetailTb(gbDoorInfo1);
			dicDeailTb2 = GetDetailTb(gbDoorInfo2);

			// In edit mode the model comes from the block's xdata rather than the ini default;
			// assigning SelectedItem can raise the selection handler before the explicit
			// GetDoorInfo1 call.
			lbModel1.SelectedItem = oldDoorId == ObjectId.Null ? Commands.ReadIniValue("一框两门", "型号1", "BFM1020-15") : XDataTools.GetXDataValue(oldDoorId, "型号1");
			GetDoorInfo1();
			// Model 2 after GetDoorInfo1, which refills the second list and selects door 1's model.
			lbModel2.SelectedItem = oldDoorId == ObjectId.Null ? Commands.ReadIniValue("一框两门", "型号2", "BFM1020-15") : XDataTools.GetXDataValue(oldDoorId, "型号2");
			tbFindModel.Text = Commands.ReadIniValue("一框两门", "查找", "BFM1020-15");
			// The ini value must parse as an integer inside nudWall's 200–1000 range, or
			// NumericUpDown throws when the value is set.
			nudWall.Value = Convert.ToInt32(Commands.ReadIniValue("一框两门", "墙厚", "300"));
			ckHinge.Checked = Commands.ReadIniValue("一框两门", "铰页", "是") == "是";
			cbScale.Text = Commands.ReadIniValue("门窗", "比例", "1:150");
			ckDoorway.Checked = Commands.ReadIniValue("一框两门", "门洞", "是") == "是";
			nudIncrement.Value = Convert.ToInt32(Commands.ReadIniValue("人防门", "偏移", "0"));

			// Edit mode locks direction, hinge, offset, scale, angle and doorway, since the edit
			// path in BtOK_Click rewrites data but does not move or re-mirror the block.
			bool flag2 = oldDoorId != ObjectId.Null;
			if (flag2)
			{
				rbAntiClockwise1.Enabled = (rbClockwise1.Enabled = false);
				rbAntiClockwise2.Enabled = (rbClockwise2.Enabled = false);
				ckHinge.Enabled = (nudIncrement.Enabled = false);
				bool enabled = ckDoorway.Enabled = (ckHinge.Enabled = (cbScale.Enabled = (nudAngle.Enabled = false)));
				buttonOK.Text = "修改 (&E)";
				cbStatus.Text = BlockTools.GetDynBlockValue(oldDoorId, "状态");
			}

			// The designer starts ckShow checked, so unchecking it here raises
			// CkShow_CheckedChanged and collapses the form to its short height.
			ckShow.Checked = false;
			cbStatus.Text = "平面";
		}

		private void LbModel1_SelectedIndexChanged(object sender, EventArgs e)
		{
			GetDoorInfo1();
			SetPicture1();
		}

		private void LbModel2_SelectedIndexChanged(object sender, EventArgs e)
		{
			GetDoorInfo2();
			SetPicture2();
		}

		private void BtFind_Click(object sender, EventArgs e)
		{
			// An empty search result leaves both lists as they are.
			bool flag = DoorTools.FindDoor(tbFindModel.Text).Count == 0;
			if (!flag)
			{
				GetLockSizeDoors(DoorTools.FindDoor(tbFindModel.Text));
			}
		}

		private void TbFind_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter runs the search; all other keys fall through to normal text entry.
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			bool flag = DoorTools.FindDoor(tbFindModel.Text).Count == 0;
			if (!flag)
			{
				GetLockSizeDoors(DoorTools.FindDoor(tbFindModel.Text));
			}
		}

		private void BtOK_Click(object sender, EventArgs e)
		{
			// With no first model selected the click does nothing and the dialog stays open.
			object ButtonOK = lbModel1.SelectedItem;
			if (ButtonOK == null)
			{
				return;
			}
			// The dialog is hidden before the point prompt so the user can pick in the drawing;
			// the settings are saved before any drawing work starts.
			Hide();
			SaveIni();
			Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			Editor ed = doc.Editor;
			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				// The block is chosen by door 1's leaf count: "单扇门" gives the single-leaf block,
				// and any other value gives the double-leaf block.
				string blockName = currentDoor1.Number == "单扇门" ? DoorArgs.blockRFDoorSingle_Two_R : DoorArgs.blockRFDoorDouble_Two_R;
				Scale3d mirror = new Scale3d(1.0);
				// The dialog angle in degrees is converted to radians and added to the UCS angle;
				// for example, 90 with a UCS angle of 0 gives π/2.
				double rotation = 3.141592653589793 * Convert.ToInt32(nudAngle.Value) / 180.0 + UCSTools.GetUcsAngle(db);
                Dictionary<string, string> attributes = new Dictionary<string, string>
				{
					{ "型号1", DoorText1() },
					{ "型号2", DoorText2() }
				};
				// The first door's 右开/反 button mirrors the block across its local Y axis.
				if (rbAntiClockwise1.Checked)
				{
					mirror = new Scale3d(-1.0, 1.0, 1.0);
				}
				// A null status is passed when cbStatus is disabled, which GetDoorInfo2 does when
				// both doors are 密闭门.
				object status = cbStatus.Enabled ? cbStatus.Text : null;
				double wall = Convert.ToDouble(nudWall.Value);
				bool flag = oldDoorId == ObjectId.Null;
				if (flag)
				{
					try
					{
						RFDoor door = Cmds.allDoors.Where(d => d.Model == lbModel1.SelectedItem.ToString()).FirstOrDefault();
						RFDoor door1 = Cmds.allDoors.Where(d => d.Model == lbModel2.SelectedItem.ToString()).FirstOrDefault();
						// If the first model is not in the catalog, nothing is inserted, but the
						// transaction below still commits.
						bool flag2 = door == null;
						if (!flag2)
						{
							DoorTools.GetDoorFiles();
							// If the block cannot be downloaded or imported, no point is
							// requested.
							bool flag3 = CommonTools.DownloadFileAndImportBlock(db, ServerArgs.doorTempFolder, DoorArgs.dicDoorFiles, DoorArgs.doorFiles, new string[] { blockName });
							if (flag3)
							{
								PromptPointResult ppr = ed.GetPoint(new PromptPointOptions("\n指定点"));
								bool flag4 = ppr.Status == PromptStatus.OK;
								if (flag4)
								{
									Point3d wcsPt = ppr.Value;
									// The picked point is shifted when the hinge box is checked,
									// or when a nonzero offset is set and both controls are
									// enabled.
									bool flag5 = ckHinge.Checked || (nudIncrement.Value != decimal.Zero && ckHinge.Enabled && nudIncrement.Enabled);
									if (flag5)
									{
										// Double-leaf doors use Side and single-leaf doors use
										// Side_Hinge. The shift then runs along the rotated X
										// axis, signed by the mirror: for example, rotation 0,
										// hinge 100, offset 50 and mirror X −1 move the point 150
										// toward −X.
										double hinge = ckHinge.Checked ? (currentDoor1.Number == "双扇门" ? currentDoor1.Side : currentDoor1.Side_Hinge) : 0.0;
										wcsPt += Vector3d.XAxis.RotateBy(rotation, Vector3d.ZAxis) * (hinge + Convert.ToDouble(nudIncrement.Value)) * mirror.X;
									}
									ObjectId doorId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonArgs.layerDoor, blockName, wcsPt, mirror, rotation, attributes);
									bool flag6 = doorId != ObjectId.Null;
									if (flag6)
									{
										DoorTools.InitializeRFDoor_Two(doorId, currentDoor1, currentDoor2, wall, status);
										// When both doors have the same direction button checked,
										// the block's Mirror dynamic property is set to 1.
										bool flag7 = rbAntiClockwise1.Checked == rbAntiClockwise2.Checked;
										if (flag7)
										{
											BlockTools.SetDynBlockValue(doorId, "Mirror", (short)1);
										}
										BlockTools.SetDynBlockValue(doorId, "状态", cbStatus.Text);
										// The ratio text is read after "1:", so "1:150" gives 150.
										int scale = Convert.ToInt32(cbScale.Text.Substring(2));
										DoorTools.AdjustRFDoorText(db, doorId, scale, true);
									}
									// The doorway is drawn using the width of door 1.
									bool flag8 = ckDoorway.Checked && ckDoorway.Enabled;
									if (flag8)
									{
										DoorTools.AddDoorway(db, mirror, rotation, doorId, currentDoor1.Width.ToString());
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						// Any exception during insertion is shown to the user and the form is
						// disposed.
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Dispose();
					}
				}
				else
				{
					// An edit is accepted only when the chosen models map to the existing block's
					// name; for example, a single-leaf block cannot be changed to a double-leaf
					// model.
					bool flag9 = BlockTools.GetBlockName(oldDoorId) == blockName;
					if (flag9)
					{
						try
						{
							// Old xdata is removed first; then attributes, door data and angle are
							// rewritten through DoorTools.
							XDataTools.RemoveXData(oldDoorId);
							BlockTools.UpdateAttributesInBlock(oldDoorId, attributes);
							DoorTools.InitializeRFDoor_Two(oldDoorId, currentDoor1, currentDoor2, wall, status);
							DoorTools.SetAngle(db, oldDoorId);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							Dispose();
						}
					}
					else
					{
						MessageBox.Show("只可修改为与原门图块名为一致的门型号。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// Commit runs on every path, including a cancelled point prompt and caught
				// exceptions.
				trans.Commit();
			}
		}
        #endregion  事件

        #region  变化
        /// <summary>
        /// The two heights match the form's MinimumSize and MaximumSize, so the detail groups and
        /// previews are shown or cut off.
        /// </summary>
        private void CkShow_CheckedChanged(object sender, EventArgs e)
        {
            bool flag = ckShow.Checked;
            if (flag)
            {
                gbDoorInfo1.Visible = true;
                gbDoorInfo2.Visible = true;
                base.Size = new System.Drawing.Size(555, 535);
            }
            else
            {
                gbDoorInfo1.Visible = false;
                gbDoorInfo2.Visible = false;
                base.Size = new System.Drawing.Size(555, 310);
            }
        }

        #region  函数
        /// <summary>
        /// Fills the first list with the search hits and rebuilds the second list with the same
        /// filter GetDoorInfo1 uses, based on currentDoor1 as it stands when that line runs.
        /// </summary>
        private void GetLockSizeDoors(List<RFDoor> listDoors)
        {
            lbModel1.DataSource = (from d in listDoors
                                   select d.Model).ToList();
            // Elements 1 and 2 of the model parameters are concatenated into a substring that
            // every second-list model must contain.
            List<object> para = DoorTools.GetDoorModelPara(currentDoor1.Model);
            lbModel2.DataSource = (from d in Cmds.allDoors
                                   where d.Model.Contains(string.Format("{0}{1}", para[1], para[2]))
                                   where d.Code == currentDoor1.Code
                                   where d.Number == currentDoor1.Number
                                   where d.Material == currentDoor1.Material
                                   where d.Threshold == currentDoor1.Threshold
                                   select d.Model).ToList();
            lbModel2.SelectedItem = currentDoor1.Model;
        }

        /// <summary>
        /// Switching a radio pair unchecks one button and checks the other, and only one button in
        /// each pair has this handler, so each switch flips the preview exactly once.
        /// </summary>
        private void RbAntiClockwise2_CheckedChanged( object sender, EventArgs e )
		{
			PictureFlip(pictureBoxDoor2);
		}

		private void RbClockwise1_CheckedChanged( object sender, EventArgs e )
		{
			PictureFlip(pictureBoxDoor1);
		}
        #endregion 函数

        #endregion

        #region  门编辑函数

        /// <summary>
        /// Example: "tbCode1" gives Substring(2, 7 − 3), which is "Code". Two boxes that reduce to
        /// the same key would make ToDictionary throw.
        /// </summary>
        private Dictionary<string, TextBox> GetDetailTb(GroupBox gb)
		{
			List<TextBox> listTB = new List<TextBox>();
			foreach (TextBox tb in gb.Controls.OfType<TextBox>())
			{
				listTB.Add(tb);
			}
			return listTB.ToDictionary(d => d.Name.Substring(2, d.Name.Length - 3), d => d);
		}

		private void GetDoorInfo1()
		{
			initial = false;
			// An empty selection grays every detail label, blanks the boxes and clears the second
			// list.
			bool flag = lbModel1.SelectedItem.ToString() == "";
			if (flag)
			{
				foreach (KeyValuePair<string, TextBox> item in dicDeailTb1)
				{
					GetLable(item.Value, gbDoorInfo1).ForeColor = Color.Gray;
					item.Value.Text = "";
				}
				lbModel2.DataSource = null;
			}
			else
			{
				currentDoor1 = ServerArgs.GetDoorDetail(Cmds.allDoors.Where(d => d.Model == lbModel1.SelectedItem.ToString()).FirstOrDefault());
				SetDoorType(currentDoor1, dicDeailTb1, gbDoorInfo1);
				// TrendSet reads tbCode1 and tbNumber1, so it must run after SetDoorType has
				// filled them.
				TrendSet();
				// With no detail for door 1, the second list is left unchanged.
				if (currentDoor1 == null) { initial = true; return; }
				List<object> para = DoorTools.GetDoorModelPara(currentDoor1.Model);
				// The second door must share door 1's code, leaf count, material and threshold,
				// and contain the same model parameter substring.
				lbModel2.DataSource = (from d in Cmds.allDoors
									   where d.Model.Contains(string.Format("{0}{1}", para[1], para[2]))
									   where d.Code == currentDoor1.Code
									   where d.Number == currentDoor1.Number
									   where d.Material == currentDoor1.Material
									   where d.Threshold == currentDoor1.Threshold
									   select d.Model).ToList();
				// Preselecting door 1's model raises the second list's selection handler, which
				// loads currentDoor2 and its picture.
				lbModel2.SelectedItem = currentDoor1.Model;
			}
			initial = true;
		}

		private void GetDoorInfo2()
		{
			initial = false;
			bool flag = lbModel2.SelectedItem.ToString() == "";
			if (flag)
			{
				foreach (KeyValuePair<string, TextBox> item in dicDeailTb2)
				{
					GetLable(item.Value, gbDoorInfo2).ForeColor = Color.Gray;
					item.Value.Text = "";
				}
			}
			else
			{
				currentDoor2 = ServerArgs.GetDoorDetail(Cmds.allDoors.Where(d => d.Model == lbModel2.SelectedItem.ToString()).FirstOrDefault());
				SetDoorType(currentDoor2, dicDeailTb2, gbDoorInfo2);
				// When both doors are 密闭门, the opening state is disabled, and BtOK_Click then
				// passes a null status.
				bool flag2 = currentDoor1?.Genre == "密闭门" && currentDoor2?.Genre == "密闭门";
				if (flag2)
				{
					cbStatus.Enabled = false;
				}
				else
				{
					cbStatus.Enabled = true;
				}
			}
			initial = true;
		}

		/// <summary>
		/// Copies every public property of the detail, found by reflection, into the text box with
		/// the same key; properties without a matching box are skipped. A value of "0" is shown
		/// blank with a gray label.
		/// </summary>
		private void SetDoorType(RFDoorDetail currentDoor, Dictionary<string, TextBox> dicDeailTb, GroupBox gb)
		{
			bool flag = currentDoor != null;
			if (flag)
			{
				PropertyInfo[] properties = currentDoor.GetType().GetProperties();
				foreach (PropertyInfo p in properties)
				{
					string key = p.Name;
					string value = p.GetValue(currentDoor, null).ToString();
					bool flag2 = dicDeailTb.Keys.Contains(key);
					if (flag2)
					{
						Label lb = GetLable(dicDeailTb[key], gb);
						dicDeailTb[key].Text = ((value == "0") ? string.Empty : value);
						lb.ForeColor = ((value == "0") ? Color.Gray : Color.Black);
					}
				}
			}
		}

		private void SetPicture1()
		{
			SetDoorImage(currentDoor1, pictureBoxDoor1, isFirst: true);
		}

		private void SetPicture2()
		{
			SetDoorImage(currentDoor2, pictureBoxDoor2, isFirst: false);
		}

		/// <summary>
		/// The image is chosen by leaf count, by genre (密闭门 or other), by threshold (固定门槛 or not)
		/// and by first or second slot, giving sixteen resources. Any other Number value leaves the
		/// current image unchanged.
		/// </summary>
		private void SetDoorImage(RFDoorDetail door, PictureBox pb, bool isFirst)
		{
			if (door == null) return;
			string text = door.Number;
			if (!(text == "单扇门"))
			{
				if (!(text == "双扇门"))
				{
					return;
				}
			}
			else
			{
				if (door.Genre == "密闭门")
				{
					if (door.Threshold == "固定门槛")
					{
						pb.Image = (isFirst ? Resources.single_m_fixed_first : Resources.single_m_fixed_second);
						return;
					}
					pb.Image = (isFirst ? Resources.single_m_unfixed_first : Resources.single_m_unfixed_second);
					return;
				}
				if (door.Threshold == "固定门槛")
				{
					pb.Image = (isFirst ? Resources.single_fm_fixed_first : Resources.single_fm_fixed_second);
					return;
				}
				pb.Image = (isFirst ? Resources.single_fm_unfixed_first : Resources.single_fm_unfixed_second);
				return;
			}
			if (door.Genre == "密闭门")
			{
				if (door.Threshold == "固定门槛")
				{
					pb.Image = (isFirst ? Resources.double_m_fixed_first : Resources.double_m_fixed_second);
					return;
				}
				pb.Image = (isFirst ? Resources.double_m_unfixed_first : Resources.double_m_unfixed_second);
				return;
			}
			if (door.Threshold == "固定门槛")
			{
				pb.Image = (isFirst ? Resources.double_fm_fixed_first : Resources.double_fm_fixed_second);
				return;
			}
			pb.Image = (isFirst ? Resources.double_fm_unfixed_first : Resources.double_fm_unfixed_second);
		}

		private string DoorText1()
		{
			// Double-leaf doors get no direction text; single-leaf doors take the checked button's
			// current caption.
			string d = (tbNumber1.Text == "双扇门") ? "" : (rbClockwise1.Checked ? rbClockwise1.Text : rbAntiClockwise1.Text);
			// For 07FJ03, the caption is put before the model, as in "正" + model. Otherwise it is
			// appended and every "右开" is removed, so model "M" with 右开 yields "M", while 左开 yields
			// "M左开".
			return (tbCode1.Text == "07FJ03") ? (d + lbModel1.SelectedItem?.ToString()) : (lbModel1.SelectedItem?.ToString() + d).Replace("右开", "");
		}

		private string DoorText2()
		{
			string d = (tbNumber2.Text == "双扇门") ? "" : (rbClockwise2.Checked ? rbClockwise2.Text : rbAntiClockwise2.Text);
			return (tbCode2.Text == "07FJ03") ? (d + lbModel2.SelectedItem?.ToString()) : (lbModel2.SelectedItem?.ToString() + d).Replace("右开", "");
		}

		private void TrendSet()
		{
			// Door 1's code sets the captions of both radio pairs.
			bool flag = tbCode1.Text == "07FJ03";
			if (flag)
			{
				rbAntiClockwise1.Text = (rbAntiClockwise2.Text = "反");
				rbClockwise1.Text = (rbClockwise2.Text = "正");
			}
			else
			{
				rbAntiClockwise1.Text = (rbAntiClockwise2.Text = "右开");
				rbClockwise1.Text = (rbClockwise2.Text = "左开");
			}
			// Door 1's leaf count enables or disables both pairs together.
			bool flag2 = tbNumber1.Text == "单扇门";
			if (flag2)
			{
				rbAntiClockwise1.Enabled = (rbClockwise1.Enabled = true);
				rbAntiClockwise2.Enabled = (rbClockwise2.Enabled = true);
			}
			else
			{
				rbAntiClockwise1.Enabled = (rbClockwise1.Enabled = false);
				rbAntiClockwise2.Enabled = (rbClockwise2.Enabled = false);
			}
		}

		/// <summary>
		/// Writes the same keys Load reads, except the offset, which is written under the 一框两门
		/// section.
		/// </summary>
		private void SaveIni()
		{
			Commands.WriteIniValue("一框两门", "型号1", lbModel1.SelectedItem.ToString());
			Commands.WriteIniValue("一框两门", "型号2", lbModel2.SelectedItem.ToString());
			Commands.WriteIniValue("一框两门", "墙厚", Convert.ToString(nudWall.Value));
			Commands.WriteIniValue("一框两门", "门洞", ckDoorway.Checked ? "是" : "否");
			Commands.WriteIniValue("一框两门", "铰页", ckHinge.Checked ? "是" : "否");
			Commands.WriteIniValue("门窗", "比例", cbScale.Text);
			Commands.WriteIniValue("一框两门", "查找", tbFindModel.Text);
			Commands.WriteIniValue("一框两门", "偏移", Convert.ToString(nudIncrement.Value));
		}

		private void PictureFlip(PictureBox pb)
		{
			// The image is flipped in place, so repeated calls toggle between the two
			// orientations.
			pb.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
			pb.Refresh();
		}

		private Label GetLable(TextBox tb, GroupBox gb)
		{
			foreach (Label lb in gb.Controls.OfType<Label>())
			{
				// Labels and boxes are paired by suffix, so "labelCode1".Substring(5) and
				// "tbCode1".Substring(2) both give "Code1". If no label matches, the method
				// returns null.
				bool flag = lb.Name.Substring(5) == tb.Name.Substring(2);
				if (flag)
				{
					return lb;
				}
			}
			return null;
		}
        #endregion

        #region WindowsFormsDesigner

        private IContainer components;

		private CheckBox ckDoorway;

		private NumericUpDown nudWall;

		private Label labelWall;

		private ComboBox cbScale;

		private Button buttonOK;

		private Button btCancel;

		private TextBox tbFindModel;

		private Label labelScale;

		private GroupBox gbDoor1;

		private GroupBox gbDoor2;

		private Label labelNumber1;

		private Label labelCode1;

		private Label labelMaterial1;

		private Label labelType1;

		private Label labelThreshold_Type1;

		private Label labelGrade1;

		private GroupBox gbDoorInfo1;

		private TextBox tbThreshold_Type1;

		private TextBox tbMaterial1;

		private TextBox tbCode1;

		private TextBox tbGrade1;

		private TextBox tbType1;

		private TextBox tbNumber1;

		private GroupBox gbDoorInfo2;

		private TextBox tbThreshold_Type2;

		private TextBox tbMaterial2;

		private TextBox tbCode2;

		private TextBox tbGrade2;

		private TextBox tbType2;

		private TextBox tbNumber2;

		private Label labelGrade2;

		private Label labelThreshold_Type2;

		private Label labelType2;

		private Label labelMaterial2;

		private Label labelCode2;

		private Label labelNumber2;

		private RadioButton rbClockwise1;

		private RadioButton rbAntiClockwise1;

		private RadioButton rbClockwise2;

		private RadioButton rbAntiClockwise2;

		private Label label7;

		private Label label9;

		private Label label10;

		private GroupBox groupBox6;

		private CheckBox ckShow;

		private NumericUpDown nudAngle;

		private Button btFind;

		private ComboBox cbStatus;

		private Label label11;

		private PictureBox pictureBoxDoor2;

		private ListBox lbModel1;

		private ListBox lbModel2;

		private NumericUpDown nudIncrement;

		private Label label1;

		private CheckBox ckHinge;

		private PictureBox pictureBoxDoor1;

		/// <summary>
		/// Releases the designer container's components before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the handlers wired here are the only event hookups in the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.ckDoorway = new System.Windows.Forms.CheckBox();
			this.nudWall = new System.Windows.Forms.NumericUpDown();
			this.labelWall = new System.Windows.Forms.Label();
			this.cbScale = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.tbFindModel = new System.Windows.Forms.TextBox();
			this.labelScale = new System.Windows.Forms.Label();
			this.gbDoor1 = new System.Windows.Forms.GroupBox();
			this.lbModel1 = new System.Windows.Forms.ListBox();
			this.rbClockwise1 = new System.Windows.Forms.RadioButton();
			this.rbAntiClockwise1 = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.gbDoor2 = new System.Windows.Forms.GroupBox();
			this.lbModel2 = new System.Windows.Forms.ListBox();
			this.rbClockwise2 = new System.Windows.Forms.RadioButton();
			this.rbAntiClockwise2 = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.nudAngle = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.labelNumber1 = new System.Windows.Forms.Label();
			this.labelCode1 = new System.Windows.Forms.Label();
			this.labelMaterial1 = new System.Windows.Forms.Label();
			this.labelType1 = new System.Windows.Forms.Label();
			this.labelThreshold_Type1 = new System.Windows.Forms.Label();
			this.labelGrade1 = new System.Windows.Forms.Label();
			this.gbDoorInfo1 = new System.Windows.Forms.GroupBox();
			this.tbThreshold_Type1 = new System.Windows.Forms.TextBox();
			this.tbMaterial1 = new System.Windows.Forms.TextBox();
			this.tbCode1 = new System.Windows.Forms.TextBox();
			this.tbGrade1 = new System.Windows.Forms.TextBox();
			this.tbType1 = new System.Windows.Forms.TextBox();
			this.tbNumber1 = new System.Windows.Forms.TextBox();
			this.gbDoorInfo2 = new System.Windows.Forms.GroupBox();
			this.tbThreshold_Type2 = new System.Windows.Forms.TextBox();
			this.tbMaterial2 = new System.Windows.Forms.TextBox();
			this.tbCode2 = new System.Windows.Forms.TextBox();
			this.tbGrade2 = new System.Windows.Forms.TextBox();
			this.tbType2 = new System.Windows.Forms.TextBox();
			this.tbNumber2 = new System.Windows.Forms.TextBox();
			this.labelGrade2 = new System.Windows.Forms.Label();
			this.labelThreshold_Type2 = new System.Windows.Forms.Label();
			this.labelType2 = new System.Windows.Forms.Label();
			this.labelMaterial2 = new System.Windows.Forms.Label();
			this.labelCode2 = new System.Windows.Forms.Label();
			this.labelNumber2 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.btFind = new System.Windows.Forms.Button();
			this.cbStatus = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.ckShow = new System.Windows.Forms.CheckBox();
			this.pictureBoxDoor2 = new System.Windows.Forms.PictureBox();
			this.nudIncrement = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.ckHinge = new System.Windows.Forms.CheckBox();
			this.pictureBoxDoor1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.nudWall)).BeginInit();
			this.gbDoor1.SuspendLayout();
			this.gbDoor2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAngle)).BeginInit();
			this.gbDoorInfo1.SuspendLayout();
			this.gbDoorInfo2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDoor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDoor1)).BeginInit();
			this.SuspendLayout();
			// 
			// ckDoorway
			// 
			this.ckDoorway.AutoSize = true;
			this.ckDoorway.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckDoorway.Location = new System.Drawing.Point(64, 240);
			this.ckDoorway.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ckDoorway.Name = "ckDoorway";
			this.ckDoorway.Size = new System.Drawing.Size(57, 22);
			this.ckDoorway.TabIndex = 82;
			this.ckDoorway.Text = "门洞";
			this.ckDoorway.UseVisualStyleBackColor = true;
			// 
			// nudWall
			// 
			this.nudWall.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudWall.Location = new System.Drawing.Point(69, 179);
			this.nudWall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nudWall.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudWall.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.nudWall.Name = "nudWall";
			this.nudWall.Size = new System.Drawing.Size(100, 23);
			this.nudWall.TabIndex = 71;
			this.nudWall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudWall.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
			// 
			// labelWall
			// 
			this.labelWall.AutoSize = true;
			this.labelWall.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelWall.Location = new System.Drawing.Point(11, 182);
			this.labelWall.Name = "labelWall";
			this.labelWall.Size = new System.Drawing.Size(32, 17);
			this.labelWall.TabIndex = 70;
			this.labelWall.Text = "墙厚";
			this.labelWall.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			this.cbScale.Location = new System.Drawing.Point(69, 61);
			this.cbScale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbScale.Name = "cbScale";
			this.cbScale.Size = new System.Drawing.Size(100, 25);
			this.cbScale.TabIndex = 69;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(380, 236);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(70, 30);
			this.buttonOK.TabIndex = 73;
			this.buttonOK.Text = "确定 (&O)";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.BtOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(456, 236);
			this.btCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(70, 30);
			this.btCancel.TabIndex = 74;
			this.btCancel.Text = "取消 (&C)";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// tbFindModel
			// 
			this.tbFindModel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindModel.Location = new System.Drawing.Point(11, 20);
			this.tbFindModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbFindModel.MaxLength = 20;
			this.tbFindModel.Name = "tbFindModel";
			this.tbFindModel.Size = new System.Drawing.Size(100, 23);
			this.tbFindModel.TabIndex = 52;
			this.tbFindModel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbFind_KeyDown);
			// 
			// labelScale
			// 
			this.labelScale.AutoSize = true;
			this.labelScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelScale.Location = new System.Drawing.Point(11, 65);
			this.labelScale.Name = "labelScale";
			this.labelScale.Size = new System.Drawing.Size(32, 17);
			this.labelScale.TabIndex = 68;
			this.labelScale.Text = "比例";
			this.labelScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gbDoor1
			// 
			this.gbDoor1.Controls.Add(this.lbModel1);
			this.gbDoor1.Controls.Add(this.rbClockwise1);
			this.gbDoor1.Controls.Add(this.rbAntiClockwise1);
			this.gbDoor1.Controls.Add(this.label7);
			this.gbDoor1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDoor1.Location = new System.Drawing.Point(12, 12);
			this.gbDoor1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoor1.Name = "gbDoor1";
			this.gbDoor1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoor1.Size = new System.Drawing.Size(161, 213);
			this.gbDoor1.TabIndex = 83;
			this.gbDoor1.TabStop = false;
			this.gbDoor1.Text = "第一道门";
			// 
			// lbModel1
			// 
			this.lbModel1.BackColor = System.Drawing.SystemColors.Control;
			this.lbModel1.FormattingEnabled = true;
			this.lbModel1.ItemHeight = 17;
			this.lbModel1.Location = new System.Drawing.Point(10, 20);
			this.lbModel1.Name = "lbModel1";
			this.lbModel1.Size = new System.Drawing.Size(140, 157);
			this.lbModel1.TabIndex = 89;
			this.lbModel1.SelectedIndexChanged += new System.EventHandler(this.LbModel1_SelectedIndexChanged);
			// 
			// rbClockwise1
			// 
			this.rbClockwise1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbClockwise1.AutoSize = true;
			this.rbClockwise1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbClockwise1.Location = new System.Drawing.Point(99, 181);
			this.rbClockwise1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rbClockwise1.Name = "rbClockwise1";
			this.rbClockwise1.Size = new System.Drawing.Size(56, 22);
			this.rbClockwise1.TabIndex = 3;
			this.rbClockwise1.TabStop = true;
			this.rbClockwise1.Text = "左开";
			this.rbClockwise1.UseVisualStyleBackColor = true;
			this.rbClockwise1.CheckedChanged += new System.EventHandler(this.RbClockwise1_CheckedChanged);
			// 
			// rbAntiClockwise1
			// 
			this.rbAntiClockwise1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbAntiClockwise1.AutoSize = true;
			this.rbAntiClockwise1.Checked = true;
			this.rbAntiClockwise1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbAntiClockwise1.Location = new System.Drawing.Point(46, 181);
			this.rbAntiClockwise1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rbAntiClockwise1.Name = "rbAntiClockwise1";
			this.rbAntiClockwise1.Size = new System.Drawing.Size(56, 22);
			this.rbAntiClockwise1.TabIndex = 2;
			this.rbAntiClockwise1.TabStop = true;
			this.rbAntiClockwise1.Text = "右开";
			this.rbAntiClockwise1.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label7.AutoSize = true;
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Location = new System.Drawing.Point(8, 184);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 17);
			this.label7.TabIndex = 64;
			this.label7.Text = "方向";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gbDoor2
			// 
			this.gbDoor2.Controls.Add(this.lbModel2);
			this.gbDoor2.Controls.Add(this.rbClockwise2);
			this.gbDoor2.Controls.Add(this.rbAntiClockwise2);
			this.gbDoor2.Controls.Add(this.label9);
			this.gbDoor2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDoor2.Location = new System.Drawing.Point(180, 12);
			this.gbDoor2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoor2.Name = "gbDoor2";
			this.gbDoor2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoor2.Size = new System.Drawing.Size(161, 213);
			this.gbDoor2.TabIndex = 83;
			this.gbDoor2.TabStop = false;
			this.gbDoor2.Text = "第二道门";
			// 
			// lbModel2
			// 
			this.lbModel2.BackColor = System.Drawing.SystemColors.Control;
			this.lbModel2.FormattingEnabled = true;
			this.lbModel2.ItemHeight = 17;
			this.lbModel2.Location = new System.Drawing.Point(10, 20);
			this.lbModel2.Name = "lbModel2";
			this.lbModel2.Size = new System.Drawing.Size(140, 157);
			this.lbModel2.TabIndex = 89;
			this.lbModel2.SelectedIndexChanged += new System.EventHandler(this.LbModel2_SelectedIndexChanged);
			// 
			// rbClockwise2
			// 
			this.rbClockwise2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbClockwise2.AutoSize = true;
			this.rbClockwise2.Checked = true;
			this.rbClockwise2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbClockwise2.Location = new System.Drawing.Point(99, 181);
			this.rbClockwise2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rbClockwise2.Name = "rbClockwise2";
			this.rbClockwise2.Size = new System.Drawing.Size(56, 22);
			this.rbClockwise2.TabIndex = 82;
			this.rbClockwise2.TabStop = true;
			this.rbClockwise2.Text = "左开";
			this.rbClockwise2.UseVisualStyleBackColor = true;
			// 
			// rbAntiClockwise2
			// 
			this.rbAntiClockwise2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.rbAntiClockwise2.AutoSize = true;
			this.rbAntiClockwise2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbAntiClockwise2.Location = new System.Drawing.Point(44, 181);
			this.rbAntiClockwise2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rbAntiClockwise2.Name = "rbAntiClockwise2";
			this.rbAntiClockwise2.Size = new System.Drawing.Size(56, 22);
			this.rbAntiClockwise2.TabIndex = 81;
			this.rbAntiClockwise2.Text = "右开";
			this.rbAntiClockwise2.UseVisualStyleBackColor = true;
			this.rbAntiClockwise2.CheckedChanged += new System.EventHandler(this.RbAntiClockwise2_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label9.Location = new System.Drawing.Point(8, 184);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 17);
			this.label9.TabIndex = 64;
			this.label9.Text = "方向";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// nudAngle
			// 
			this.nudAngle.Increment = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.nudAngle.Location = new System.Drawing.Point(69, 140);
			this.nudAngle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.nudAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.nudAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
			this.nudAngle.Name = "nudAngle";
			this.nudAngle.ReadOnly = true;
			this.nudAngle.Size = new System.Drawing.Size(100, 23);
			this.nudAngle.TabIndex = 71;
			this.nudAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Location = new System.Drawing.Point(11, 143);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(32, 17);
			this.label10.TabIndex = 51;
			this.label10.Text = "角度";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelNumber1
			// 
			this.labelNumber1.AutoSize = true;
			this.labelNumber1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelNumber1.Location = new System.Drawing.Point(8, 58);
			this.labelNumber1.Name = "labelNumber1";
			this.labelNumber1.Size = new System.Drawing.Size(32, 17);
			this.labelNumber1.TabIndex = 55;
			this.labelNumber1.Text = "门扇";
			this.labelNumber1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelCode1
			// 
			this.labelCode1.AutoSize = true;
			this.labelCode1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCode1.Location = new System.Drawing.Point(8, 27);
			this.labelCode1.Name = "labelCode1";
			this.labelCode1.Size = new System.Drawing.Size(32, 17);
			this.labelCode1.TabIndex = 53;
			this.labelCode1.Text = "图集";
			this.labelCode1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelMaterial1
			// 
			this.labelMaterial1.AutoSize = true;
			this.labelMaterial1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMaterial1.Location = new System.Drawing.Point(8, 89);
			this.labelMaterial1.Name = "labelMaterial1";
			this.labelMaterial1.Size = new System.Drawing.Size(32, 17);
			this.labelMaterial1.TabIndex = 57;
			this.labelMaterial1.Text = "材料";
			this.labelMaterial1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelType1
			// 
			this.labelType1.AutoSize = true;
			this.labelType1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelType1.Location = new System.Drawing.Point(8, 120);
			this.labelType1.Name = "labelType1";
			this.labelType1.Size = new System.Drawing.Size(32, 17);
			this.labelType1.TabIndex = 59;
			this.labelType1.Text = "类型";
			this.labelType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelThreshold_Type1
			// 
			this.labelThreshold_Type1.AutoSize = true;
			this.labelThreshold_Type1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelThreshold_Type1.Location = new System.Drawing.Point(8, 151);
			this.labelThreshold_Type1.Name = "labelThreshold_Type1";
			this.labelThreshold_Type1.Size = new System.Drawing.Size(32, 17);
			this.labelThreshold_Type1.TabIndex = 61;
			this.labelThreshold_Type1.Text = "门槛";
			this.labelThreshold_Type1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelGrade1
			// 
			this.labelGrade1.AutoSize = true;
			this.labelGrade1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGrade1.Location = new System.Drawing.Point(8, 182);
			this.labelGrade1.Name = "labelGrade1";
			this.labelGrade1.Size = new System.Drawing.Size(32, 17);
			this.labelGrade1.TabIndex = 61;
			this.labelGrade1.Text = "等级";
			this.labelGrade1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// gbDoorInfo1
			// 
			this.gbDoorInfo1.Controls.Add(this.tbThreshold_Type1);
			this.gbDoorInfo1.Controls.Add(this.tbMaterial1);
			this.gbDoorInfo1.Controls.Add(this.tbCode1);
			this.gbDoorInfo1.Controls.Add(this.tbGrade1);
			this.gbDoorInfo1.Controls.Add(this.tbType1);
			this.gbDoorInfo1.Controls.Add(this.tbNumber1);
			this.gbDoorInfo1.Controls.Add(this.labelGrade1);
			this.gbDoorInfo1.Controls.Add(this.labelThreshold_Type1);
			this.gbDoorInfo1.Controls.Add(this.labelType1);
			this.gbDoorInfo1.Controls.Add(this.labelMaterial1);
			this.gbDoorInfo1.Controls.Add(this.labelCode1);
			this.gbDoorInfo1.Controls.Add(this.labelNumber1);
			this.gbDoorInfo1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDoorInfo1.Location = new System.Drawing.Point(12, 278);
			this.gbDoorInfo1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoorInfo1.Name = "gbDoorInfo1";
			this.gbDoorInfo1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoorInfo1.Size = new System.Drawing.Size(136, 208);
			this.gbDoorInfo1.TabIndex = 85;
			this.gbDoorInfo1.TabStop = false;
			this.gbDoorInfo1.Text = "一门信息";
			// 
			// tbThreshold_Type1
			// 
			this.tbThreshold_Type1.BackColor = System.Drawing.SystemColors.Control;
			this.tbThreshold_Type1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbThreshold_Type1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbThreshold_Type1.Location = new System.Drawing.Point(46, 151);
			this.tbThreshold_Type1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbThreshold_Type1.Name = "tbThreshold_Type1";
			this.tbThreshold_Type1.Size = new System.Drawing.Size(80, 16);
			this.tbThreshold_Type1.TabIndex = 86;
			this.tbThreshold_Type1.TabStop = false;
			// 
			// tbMaterial1
			// 
			this.tbMaterial1.BackColor = System.Drawing.SystemColors.Control;
			this.tbMaterial1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbMaterial1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbMaterial1.Location = new System.Drawing.Point(46, 89);
			this.tbMaterial1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbMaterial1.Name = "tbMaterial1";
			this.tbMaterial1.Size = new System.Drawing.Size(80, 16);
			this.tbMaterial1.TabIndex = 86;
			this.tbMaterial1.TabStop = false;
			// 
			// tbCode1
			// 
			this.tbCode1.BackColor = System.Drawing.SystemColors.Control;
			this.tbCode1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbCode1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbCode1.Location = new System.Drawing.Point(46, 27);
			this.tbCode1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbCode1.Name = "tbCode1";
			this.tbCode1.Size = new System.Drawing.Size(80, 16);
			this.tbCode1.TabIndex = 86;
			this.tbCode1.TabStop = false;
			// 
			// tbGrade1
			// 
			this.tbGrade1.BackColor = System.Drawing.SystemColors.Control;
			this.tbGrade1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbGrade1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbGrade1.Location = new System.Drawing.Point(46, 182);
			this.tbGrade1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbGrade1.Name = "tbGrade1";
			this.tbGrade1.Size = new System.Drawing.Size(80, 16);
			this.tbGrade1.TabIndex = 87;
			this.tbGrade1.TabStop = false;
			// 
			// tbType1
			// 
			this.tbType1.BackColor = System.Drawing.SystemColors.Control;
			this.tbType1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbType1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbType1.Location = new System.Drawing.Point(46, 120);
			this.tbType1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbType1.Name = "tbType1";
			this.tbType1.Size = new System.Drawing.Size(80, 16);
			this.tbType1.TabIndex = 87;
			this.tbType1.TabStop = false;
			// 
			// tbNumber1
			// 
			this.tbNumber1.BackColor = System.Drawing.SystemColors.Control;
			this.tbNumber1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbNumber1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbNumber1.Location = new System.Drawing.Point(46, 58);
			this.tbNumber1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbNumber1.Name = "tbNumber1";
			this.tbNumber1.Size = new System.Drawing.Size(80, 16);
			this.tbNumber1.TabIndex = 87;
			this.tbNumber1.TabStop = false;
			// 
			// gbDoorInfo2
			// 
			this.gbDoorInfo2.Controls.Add(this.tbThreshold_Type2);
			this.gbDoorInfo2.Controls.Add(this.tbMaterial2);
			this.gbDoorInfo2.Controls.Add(this.tbCode2);
			this.gbDoorInfo2.Controls.Add(this.tbGrade2);
			this.gbDoorInfo2.Controls.Add(this.tbType2);
			this.gbDoorInfo2.Controls.Add(this.tbNumber2);
			this.gbDoorInfo2.Controls.Add(this.labelGrade2);
			this.gbDoorInfo2.Controls.Add(this.labelThreshold_Type2);
			this.gbDoorInfo2.Controls.Add(this.labelType2);
			this.gbDoorInfo2.Controls.Add(this.labelMaterial2);
			this.gbDoorInfo2.Controls.Add(this.labelCode2);
			this.gbDoorInfo2.Controls.Add(this.labelNumber2);
			this.gbDoorInfo2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDoorInfo2.Location = new System.Drawing.Point(393, 278);
			this.gbDoorInfo2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoorInfo2.Name = "gbDoorInfo2";
			this.gbDoorInfo2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbDoorInfo2.Size = new System.Drawing.Size(136, 208);
			this.gbDoorInfo2.TabIndex = 85;
			this.gbDoorInfo2.TabStop = false;
			this.gbDoorInfo2.Text = "二门信息";
			// 
			// tbThreshold_Type2
			// 
			this.tbThreshold_Type2.BackColor = System.Drawing.SystemColors.Control;
			this.tbThreshold_Type2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbThreshold_Type2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbThreshold_Type2.Location = new System.Drawing.Point(45, 151);
			this.tbThreshold_Type2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbThreshold_Type2.Name = "tbThreshold_Type2";
			this.tbThreshold_Type2.Size = new System.Drawing.Size(80, 16);
			this.tbThreshold_Type2.TabIndex = 86;
			this.tbThreshold_Type2.TabStop = false;
			// 
			// tbMaterial2
			// 
			this.tbMaterial2.BackColor = System.Drawing.SystemColors.Control;
			this.tbMaterial2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbMaterial2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbMaterial2.Location = new System.Drawing.Point(45, 89);
			this.tbMaterial2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbMaterial2.Name = "tbMaterial2";
			this.tbMaterial2.Size = new System.Drawing.Size(80, 16);
			this.tbMaterial2.TabIndex = 86;
			this.tbMaterial2.TabStop = false;
			// 
			// tbCode2
			// 
			this.tbCode2.BackColor = System.Drawing.SystemColors.Control;
			this.tbCode2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbCode2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbCode2.Location = new System.Drawing.Point(45, 27);
			this.tbCode2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbCode2.Name = "tbCode2";
			this.tbCode2.Size = new System.Drawing.Size(80, 16);
			this.tbCode2.TabIndex = 86;
			this.tbCode2.TabStop = false;
			// 
			// tbGrade2
			// 
			this.tbGrade2.BackColor = System.Drawing.SystemColors.Control;
			this.tbGrade2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbGrade2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbGrade2.Location = new System.Drawing.Point(45, 182);
			this.tbGrade2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbGrade2.Name = "tbGrade2";
			this.tbGrade2.Size = new System.Drawing.Size(80, 16);
			this.tbGrade2.TabIndex = 87;
			this.tbGrade2.TabStop = false;
			// 
			// tbType2
			// 
			this.tbType2.BackColor = System.Drawing.SystemColors.Control;
			this.tbType2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbType2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbType2.Location = new System.Drawing.Point(45, 120);
			this.tbType2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbType2.Name = "tbType2";
			this.tbType2.Size = new System.Drawing.Size(80, 16);
			this.tbType2.TabIndex = 87;
			this.tbType2.TabStop = false;
			// 
			// tbNumber2
			// 
			this.tbNumber2.BackColor = System.Drawing.SystemColors.Control;
			this.tbNumber2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbNumber2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbNumber2.Location = new System.Drawing.Point(45, 58);
			this.tbNumber2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tbNumber2.Name = "tbNumber2";
			this.tbNumber2.Size = new System.Drawing.Size(80, 16);
			this.tbNumber2.TabIndex = 87;
			this.tbNumber2.TabStop = false;
			// 
			// labelGrade2
			// 
			this.labelGrade2.AutoSize = true;
			this.labelGrade2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGrade2.Location = new System.Drawing.Point(6, 182);
			this.labelGrade2.Name = "labelGrade2";
			this.labelGrade2.Size = new System.Drawing.Size(32, 17);
			this.labelGrade2.TabIndex = 61;
			this.labelGrade2.Text = "等级";
			this.labelGrade2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelThreshold_Type2
			// 
			this.labelThreshold_Type2.AutoSize = true;
			this.labelThreshold_Type2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelThreshold_Type2.Location = new System.Drawing.Point(6, 151);
			this.labelThreshold_Type2.Name = "labelThreshold_Type2";
			this.labelThreshold_Type2.Size = new System.Drawing.Size(32, 17);
			this.labelThreshold_Type2.TabIndex = 61;
			this.labelThreshold_Type2.Text = "门槛";
			this.labelThreshold_Type2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelType2
			// 
			this.labelType2.AutoSize = true;
			this.labelType2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelType2.Location = new System.Drawing.Point(6, 120);
			this.labelType2.Name = "labelType2";
			this.labelType2.Size = new System.Drawing.Size(32, 17);
			this.labelType2.TabIndex = 59;
			this.labelType2.Text = "类型";
			this.labelType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelMaterial2
			// 
			this.labelMaterial2.AutoSize = true;
			this.labelMaterial2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMaterial2.Location = new System.Drawing.Point(6, 89);
			this.labelMaterial2.Name = "labelMaterial2";
			this.labelMaterial2.Size = new System.Drawing.Size(32, 17);
			this.labelMaterial2.TabIndex = 57;
			this.labelMaterial2.Text = "材料";
			this.labelMaterial2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelCode2
			// 
			this.labelCode2.AutoSize = true;
			this.labelCode2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCode2.Location = new System.Drawing.Point(6, 27);
			this.labelCode2.Name = "labelCode2";
			this.labelCode2.Size = new System.Drawing.Size(32, 17);
			this.labelCode2.TabIndex = 53;
			this.labelCode2.Text = "图集";
			this.labelCode2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelNumber2
			// 
			this.labelNumber2.AutoSize = true;
			this.labelNumber2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelNumber2.Location = new System.Drawing.Point(6, 58);
			this.labelNumber2.Name = "labelNumber2";
			this.labelNumber2.Size = new System.Drawing.Size(32, 17);
			this.labelNumber2.TabIndex = 55;
			this.labelNumber2.Text = "门扇";
			this.labelNumber2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.nudWall);
			this.groupBox6.Controls.Add(this.labelWall);
			this.groupBox6.Controls.Add(this.nudAngle);
			this.groupBox6.Controls.Add(this.btFind);
			this.groupBox6.Controls.Add(this.cbStatus);
			this.groupBox6.Controls.Add(this.cbScale);
			this.groupBox6.Controls.Add(this.label10);
			this.groupBox6.Controls.Add(this.label11);
			this.groupBox6.Controls.Add(this.tbFindModel);
			this.groupBox6.Controls.Add(this.labelScale);
			this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox6.Location = new System.Drawing.Point(348, 12);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(181, 213);
			this.groupBox6.TabIndex = 86;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "全局设置";
			// 
			// btFind
			// 
			this.btFind.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btFind.Location = new System.Drawing.Point(117, 20);
			this.btFind.Name = "btFind";
			this.btFind.Size = new System.Drawing.Size(52, 23);
			this.btFind.TabIndex = 70;
			this.btFind.Text = "查找 (&F)";
			this.btFind.UseVisualStyleBackColor = true;
			this.btFind.Click += new System.EventHandler(this.BtFind_Click);
			// 
			// cbStatus
			// 
			this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbStatus.FormattingEnabled = true;
			this.cbStatus.Location = new System.Drawing.Point(69, 100);
			this.cbStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new System.Drawing.Size(100, 25);
			this.cbStatus.TabIndex = 69;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Location = new System.Drawing.Point(11, 104);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(56, 17);
			this.label11.TabIndex = 68;
			this.label11.Text = "开启状态";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ckShow
			// 
			this.ckShow.AutoSize = true;
			this.ckShow.Checked = true;
			this.ckShow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckShow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckShow.Location = new System.Drawing.Point(12, 240);
			this.ckShow.Name = "ckShow";
			this.ckShow.Size = new System.Drawing.Size(57, 22);
			this.ckShow.TabIndex = 87;
			this.ckShow.Text = "详细";
			this.ckShow.UseVisualStyleBackColor = true;
			this.ckShow.CheckedChanged += new System.EventHandler(this.CkShow_CheckedChanged);
			// 
			// pictureBoxDoor2
			// 
			this.pictureBoxDoor2.BackColor = System.Drawing.Color.Black;
			this.pictureBoxDoor2.Location = new System.Drawing.Point(171, 386);
			this.pictureBoxDoor2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureBoxDoor2.Name = "pictureBoxDoor2";
			this.pictureBoxDoor2.Size = new System.Drawing.Size(200, 100);
			this.pictureBoxDoor2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDoor2.TabIndex = 88;
			this.pictureBoxDoor2.TabStop = false;
			// 
			// nudIncrement
			// 
			this.nudIncrement.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudIncrement.Location = new System.Drawing.Point(209, 240);
			this.nudIncrement.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudIncrement.Name = "nudIncrement";
			this.nudIncrement.Size = new System.Drawing.Size(62, 23);
			this.nudIncrement.TabIndex = 90;
			this.nudIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(113, 243);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 17);
			this.label1.TabIndex = 89;
			this.label1.Text = "偏移";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ckHinge
			// 
			this.ckHinge.AutoSize = true;
			this.ckHinge.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckHinge.Location = new System.Drawing.Point(151, 240);
			this.ckHinge.Name = "ckHinge";
			this.ckHinge.Size = new System.Drawing.Size(70, 22);
			this.ckHinge.TabIndex = 91;
			this.ckHinge.Text = "铰页 +";
			this.ckHinge.UseVisualStyleBackColor = true;
			// 
			// pictureBoxDoor1
			// 
			this.pictureBoxDoor1.BackColor = System.Drawing.Color.Black;
			this.pictureBoxDoor1.Location = new System.Drawing.Point(171, 286);
			this.pictureBoxDoor1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureBoxDoor1.Name = "pictureBoxDoor1";
			this.pictureBoxDoor1.Size = new System.Drawing.Size(200, 100);
			this.pictureBoxDoor1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDoor1.TabIndex = 88;
			this.pictureBoxDoor1.TabStop = false;
			// 
			// AddRFDoor_Two
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(539, 496);
			this.Controls.Add(this.nudIncrement);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ckHinge);
			this.Controls.Add(this.pictureBoxDoor1);
			this.Controls.Add(this.pictureBoxDoor2);
			this.Controls.Add(this.gbDoorInfo2);
			this.Controls.Add(this.gbDoorInfo1);
			this.Controls.Add(this.gbDoor2);
			this.Controls.Add(this.gbDoor1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.ckDoorway);
			this.Controls.Add(this.ckShow);
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(555, 535);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(555, 310);
			this.Name = "AddRFDoor_Two";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加 一框两门";
			this.Load += new System.EventHandler(this.TwoDoorsAdd_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudWall)).EndInit();
			this.gbDoor1.ResumeLayout(false);
			this.gbDoor1.PerformLayout();
			this.gbDoor2.ResumeLayout(false);
			this.gbDoor2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAngle)).EndInit();
			this.gbDoorInfo1.ResumeLayout(false);
			this.gbDoorInfo1.PerformLayout();
			this.gbDoorInfo2.ResumeLayout(false);
			this.gbDoorInfo2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDoor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDoor1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #endregion
    }
}
