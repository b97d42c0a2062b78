/*
 * A Windows Forms dialog for choosing a protective door model from a server-supplied catalogue and
 * placing it in the active ZwCAD drawing as a block reference, or rewriting an existing one.
 * Add_Load fills the model list through ListDoorsSet and restores settings from the ini file.
 * After that, the six filter combo boxes (SelectDoorType) and the keyword search (BtFind_Click)
 * keep rebinding lbModel. Each selection runs GetDoorInfo, which loads the detail record into
 * currentDoor and then calls SetPicture and SetDoorText. BtOK_Click later reads currentDoor,
 * angle, the direction radio buttons and the offset controls to compute where the block goes and
 * how it is rotated and mirrored. A non-null ObjectId in the constructor switches the form to edit
 * mode, which locks the placement controls and updates the existing block in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using PririTro.Properties;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.Door
{
	public class AddRFDoor : Form
	{
		/// <summary>
		/// ObjectId.Null means add mode; any other value is the block reference being edited.
		/// Add_Load, BtOK_Click and SaveIni each branch on it.
		/// </summary>
		private ObjectId oldDoorId;

		/// <summary>
		/// Detail record of the selected model, assigned by GetDoorInfo. It stays null until a
		/// model is picked or when the detail lookup returns null, and SetPicture and SetDoorText
		/// return early in that case.
		/// </summary>
		private RFDoorDetail currentDoor;

		/// <summary>
		/// Preview rotation in degrees, changed by ±90 per rotate click and reset to 0 by
		/// SetPicture. BtOK_Click converts it to radians and adds the UCS angle.
		/// </summary>
		private int angle;

		/// <summary>
		/// Flips with every 90° rotation. FlipDoor reads it to choose how to mirror a rotated
		/// preview.
		/// </summary>
		private bool isHorizontal = true;

		/// <summary>
		/// Set while ListDoorsSet rebinds the filter combos, so that SelectDoorType and
		/// LbModel_SelectedValueChanged ignore the selection events that rebinding raises.
		/// </summary>
		private bool ignoreSelectedIndexChanged;

		/// <summary>
		/// When true, GetDoorInfo copies the selected door's attribute values into the filter combo
		/// box whose key matches the property name.
		/// </summary>
		private bool ignoreFirstTypeChanged;

		/// <summary>
		/// Maps each text box name without its two-letter prefix (for example "tbSide_Hinge" →
		/// "Side_Hinge") to the box. GetDoorInfo matches these keys against currentDoor's property
		/// names.
		/// </summary>
		private Dictionary<string, TextBox> dicDeailTb = new Dictionary<string, TextBox>();

		/// <summary>
		/// Maps each filter combo box name without its two-letter prefix (for example
		/// "cbThreshold_Type" → "Threshold_Type") to the box. It is filled once in Add_Load.
		/// </summary>
		private Dictionary<string, ComboBox> dicTypeCb = new Dictionary<string, ComboBox>();

		private System.ComponentModel.IContainer components;

		private Label labelCode;

		private ComboBox cbCode;

		private ComboBox cbMaterial;

		private Label labelMaterial;

		private ComboBox cbType;

		private Label labelType;

		private ComboBox cbThreshold_Type;

		private Label labelThreshold;

		private ComboBox cbNumber;

		private Label labelDoorNum;

		private PictureBox pbPreview;

		private Button btCancel;

		private Button buttonOK;

		private PictureBox pbDetails;

		private CheckBox ckShow;

		private Label labelShow;

		private ToolTip ttip;

		private Label labelScale;

		private ComboBox cbScale;

		private Label labelWall;

		private NumericUpDown nudWall;

		private CheckBox ckHinge;

		private CheckBox ckDoorway;

		private Button btFind;

		private GroupBox gbParameter;

		private ComboBox cbStatus;

		private TextBox tbRing_Diameter;

		private Label lbRing_Diameter;

		private Label lbRing_Number;

		private TextBox tbLength_Before;

		private TextBox tbRing_Number;

		private Label lbUpper_Wall;

		private Label lbRing_Distance;

		private Label lbInwall_Depth;

		private Label lbWall_Thickness;

		private TextBox tbHeight_War;

		private TextBox tbUpper_Wall;

		private TextBox tbRing_Distance;

		private TextBox tbWall_Thickness;

		private TextBox tbInwall_Depth;

		private TextBox tbVolume;

		private Label lbSide_Hinge;

		private TextBox tbSide_Lock;

		private TextBox tbWidth_Before;

		private TextBox tbHeight_Before;

		private Label lbSide_Lock;

		private TextBox tbSide_Hinge;

		private TextBox tbSide;

		private Label lbHeight_War;

		private Label lbHeight_Before;

		private Label lbWidth_Before;

		private TextBox tbHeight_Non_War;

		private Label lbHeight_Non_War;

		private TextBox tbWidth;

		private TextBox tbHeight;

		private Label lbHeight;

		private TextBox tbPage_In_Code;

		private Label lbWidth;

		private GroupBox gbDetails;

		private Label lbPage_In_Code;

		private Label lbLength_Before;

		private Label lbSide;

		private TextBox tbThreshold_Height_War;

		private TextBox tbThreshold_Height;

		private Label lbVolume;

		private Label lbThreshold_Height_War;

		private Label lbThreshold_Height;

		private Label lbGrade;

		private TextBox tbGrade;

		private ListBox lbModel;

		private Label label4;

		private GroupBox groupBox1;

		private Button btTurnLeft;

		private Button btTurnRight;

		private GroupBox gbDirection;

		private RadioButton rbClockwise;

		private RadioButton rbAntiClockwise;

		private TextBox tbFindModel;

		private Label label5;

		private Label label1;

		private NumericUpDown nudIncrement;

		private Label label2;

		private ComboBox cbGrade;

		private Label labelGrade;

		private Label labelResult;

		private Label lbCode;

		private Label lbNumber;

		private TextBox tbCode;

		private Label lbThreshold;

		private TextBox tbThreshold;

		private TextBox tbNumber;

		private TextBox tbMaterial;

		private Label lbMaterial;

		private Label lbGenre;

		private TextBox tbGenre;

		public AddRFDoor(ObjectId doorId)
		{
			InitializeComponent();
			oldDoorId = doorId;
			// SetPicture special-cases only "剖面" and "立面", so all three values listed here take
			// its default branch.
			cbStatus.DataSource = new List<string> { "开启", "关闭", "垂直" };
		}

		/// <summary>
		/// Runs before the form is shown. A failed login disposes the form immediately, and missing
		/// permission leaves it usable but disables the OK button.
		/// </summary>
		private void Add_Load(object sender, EventArgs e)
		{
			if (!Commands.LogIn(true, false))
			{
				Dispose();
				return;
			}
			if (!Cmds.CheckPower(ServerArgs.SydaNor.DoorPara))
			{
				buttonOK.Enabled = false;
			}
			// Compact height that hides the detail picture and group box. CkShow_CheckedChanged
			// switches between 382 and 890.
			base.Size = new Size(510, 382);
			// Tags and registers the combos and detail boxes by name suffix. These dictionaries
			// must be filled before any model is selected, because GetDoorInfo looks up labels and
			// boxes through them.
			foreach (ComboBox comboBox in gbParameter.Controls.OfType<ComboBox>())
			{
				comboBox.Tag = comboBox.Name.Substring(2);
				dicTypeCb.Add(comboBox.Name.Substring(2), comboBox);
			}
			foreach (TextBox textBox in gbDetails.Controls.OfType<TextBox>())
			{
				textBox.Tag = textBox.Name.Substring(2);
				dicDeailTb.Add(textBox.Name.Substring(2), textBox);
			}
			// The catalogue is cached in Cmds.allDoors and fetched from the server only when it is
			// null or empty, so later openings of the dialog reuse it.
			if (Cmds.allDoors == null || Cmds.allDoors.Count == 0)
			{
				Cmds.allDoors = ServerArgs.GetRFDoors();
			}
			// If the fetch still yields nothing, an error is shown and loading stops with an empty
			// list. BtOK_Click then returns at once because nothing is selected.
			if (Cmds.allDoors.Count == 0)
			{
				MessageBox.Show("人防门数据初始化失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			ListDoorsSet(Cmds.allDoors);
			// Picks the model to preselect: the "型号" xdata of the edited block, or in add mode the
			// last saved ini value, defaulting to "BFM1020-15".
			string text = ((!(oldDoorId == ObjectId.Null)) ? XDataTools.GetXDataValue(oldDoorId, "型号") : Commands.ReadIniValue("人防门", "型号", "BFM1020-15"));
			// FindString returns the first item whose text starts with the given string, or -1.
			// Selecting that item raises SelectedValueChanged, which fills the details.
			int num = lbModel.FindString(text);
			if (num >= 0)
			{
				lbModel.SetSelected(num, value: true);
			}
			tbFindModel.Text = Commands.ReadIniValue("人防门", "查找", "");
			ckDoorway.Checked = ((Commands.ReadIniValue("人防门", "门洞", "是") == "是") ? true : false);
			ckHinge.Checked = ((Commands.ReadIniValue("人防门", "铰页", "是") == "是") ? true : false);
			cbScale.Text = Commands.ReadIniValue("门窗", "比例", "1:150");
			// Setting a NumericUpDown value outside its range throws. nudWall accepts 200–1000,
			// and nudIncrement accepts 0–2000.
			nudWall.Value = Convert.ToInt32(Commands.ReadIniValue("人防门", "墙厚", "300"));
			nudIncrement.Value = Convert.ToInt32(Commands.ReadIniValue("人防门", "偏移", "0"));
			ckShow.Checked = false;
			// In edit mode the existing block keeps its position, rotation, mirroring and scale,
			// so every control that affects placement is disabled. The status is read back from
			// the block's "状态" dynamic property.
			if (oldDoorId != ObjectId.Null)
			{
				tbFindModel.Text = text;
				rbAntiClockwise.Enabled = (rbClockwise.Enabled = false);
				btTurnLeft.Enabled = (btTurnRight.Enabled = false);
				nudIncrement.Enabled = (ckHinge.Enabled = false);
				ckDoorway.Enabled = false;
				cbScale.Enabled = (cbStatus.Enabled = false);
				buttonOK.Text = "修改 (&E)";
				cbStatus.Text = BlockTools.GetDynBlockValue(oldDoorId, "状态");
				foreach (ComboBox item in gbParameter.Controls.OfType<ComboBox>())
				{
					item.Enabled = true;
				}
			}
		}

		private void LbModel_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!ignoreSelectedIndexChanged)
			{
				GetDoorInfo();
			}
		}

		/// <summary>
		/// Rebuilds the model list from the full catalogue, not from the last search result,
		/// keeping only doors that match every combo not set to "全部". Grade is compared as text.
		/// </summary>
		private void SelectDoorType(object sender, EventArgs e)
		{
			if (ignoreSelectedIndexChanged)
			{
				return;
			}
			List<RFDoor> list = Cmds.allDoors;
			if (cbCode.Text != "全部")
			{
				list = list.Where((RFDoor d) => d.Code == cbCode.Text).ToList();
			}
			if (cbNumber.Text != "全部")
			{
				list = list.Where((RFDoor d) => d.Number == cbNumber.Text).ToList();
			}
			if (cbType.Text != "全部")
			{
				list = list.Where((RFDoor d) => d.Genre == cbType.Text).ToList();
			}
			if (cbThreshold_Type.Text != "全部")
			{
				list = list.Where((RFDoor d) => d.Threshold == cbThreshold_Type.Text).ToList();
			}
			if (cbMaterial.Text != "全部")
			{
				list = list.Where((RFDoor d) => d.Material == cbMaterial.Text).ToList();
			}
			if (cbGrade.Text != "全部")
			{
				list = list.Where((RFDoor d) => d.Grade.ToString() == cbGrade.Text).ToList();
			}
			if (list.Count() == 1)
			{
				lbModel.DataSource = list;
			}
			else
			{
				lbModel.DataSource = list;
			}
			// Tries to keep the same size across a filter change. It concatenates the second and
			// third values from DoorTools.GetDoorModelPara for the current model. It then looks
			// for a door whose model contains that text and that matches currentDoor on every
			// attribute except the one belonging to the combo that fired. For example, changing
			// cbCode leaves Code free but still requires the same Threshold, Number, Material,
			// Grade and Genre.
			if (currentDoor != null)
			{
				RFDoor rFDoor = null;
				List<object> doorModelPara = DoorTools.GetDoorModelPara(currentDoor.Model);
				string modelSize = $"{doorModelPara[1]}{doorModelPara[2]}";
				if ((sender as ComboBox).Name == "cbCode")
				{
					rFDoor = (from d in list
						where d.Model.Contains(modelSize) && d.Threshold == currentDoor.Threshold && d.Number == currentDoor.Number && d.Material == currentDoor.Material && d.Grade == currentDoor.Grade && d.Genre == currentDoor.Genre
						select d).FirstOrDefault();
				}
				else if ((sender as ComboBox).Name == "cbNumber")
				{
					rFDoor = (from d in list
						where d.Model.Contains(modelSize) && d.Code == currentDoor.Code && d.Threshold == currentDoor.Threshold && d.Material == currentDoor.Material && d.Grade == currentDoor.Grade && d.Genre == currentDoor.Genre
						select d).FirstOrDefault();
				}
				else if ((sender as ComboBox).Name == "cbType")
				{
					rFDoor = (from d in list
						where d.Model.Contains(modelSize) && d.Code == currentDoor.Code && d.Threshold == currentDoor.Threshold && d.Number == currentDoor.Number && d.Material == currentDoor.Material && d.Grade == currentDoor.Grade
						select d).FirstOrDefault();
				}
				else if ((sender as ComboBox).Name == "cbThreshold_Type")
				{
					rFDoor = (from d in list
						where d.Model.Contains(modelSize) && d.Code == currentDoor.Code && d.Number == currentDoor.Number && d.Material == currentDoor.Material && d.Grade == currentDoor.Grade && d.Genre == currentDoor.Genre
						select d).FirstOrDefault();
				}
				else if ((sender as ComboBox).Name == "cbMaterial")
				{
					rFDoor = (from d in list
						where d.Model.Contains(modelSize) && d.Code == currentDoor.Code && d.Threshold == currentDoor.Threshold && d.Number == currentDoor.Number && d.Grade == currentDoor.Grade && d.Genre == currentDoor.Genre
						select d).FirstOrDefault();
				}
				else if ((sender as ComboBox).Name == "cbGrade")
				{
					rFDoor = (from d in list
						where d.Model.Contains(modelSize) && d.Code == currentDoor.Code && d.Threshold == currentDoor.Threshold && d.Number == currentDoor.Number && d.Material == currentDoor.Material && d.Genre == currentDoor.Genre
						select d).FirstOrDefault();
				}
				// Selecting the match raises SelectedValueChanged and reloads the details. With no
				// match, the list keeps whatever selection rebinding produced.
				if (rFDoor != null)
				{
					lbModel.SelectedItem = rFDoor;
				}
			}
		}

		private void BtFind_Click(object sender, EventArgs e)
		{
			// An empty search result leaves the current list untouched. A non-empty one replaces
			// the list and its filter options through ListDoorsSet.
			if (DoorTools.FindDoor(tbFindModel.Text).Count != 0)
			{
				ListDoorsSet(DoorTools.FindDoor(tbFindModel.Text));
			}
		}

		/// <summary>
		/// Enter in the keyword box runs the same search as the Find button.
		/// </summary>
		private void TbFindModel_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && DoorTools.FindDoor(tbFindModel.Text).Count != 0)
			{
				ListDoorsSet(DoorTools.FindDoor(tbFindModel.Text));
			}
		}

		/// <summary>
		/// Places or updates the door inside one transaction. The form is hidden first so the user
		/// can pick a point in the drawing, and the settings are saved before any drawing work.
		/// </summary>
		private void BtOK_Click(object sender, EventArgs e)
		{
			if (lbModel.SelectedItem == null)
			{
				return;
			}
			base.Hide();
			SaveIni();
			Document mdiActiveDocument = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			Editor editor = mdiActiveDocument.Editor;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// Chooses the block name: a double-leaf block unless Number is "单扇门". The genres
				// "防爆波活门" and "防护密闭封堵板" override this with their own blocks.
				string text = ((!(currentDoor.Number == "单扇门")) ? DoorArgs.blockRFDoorDouble_R : DoorArgs.blockRFDoorSingle_R);
				if (currentDoor.Genre == "防爆波活门")
				{
					text = DoorArgs.blockRFDoorBlast_R;
				}
				if (currentDoor.Genre == "防护密闭封堵板")
				{
					text = DoorArgs.blockRFDoorBezel;
				}
				// A negative X scale mirrors the block when the second direction button is
				// checked. The same sign is applied to the hinge offset below.
				Scale3d scale3d = new Scale3d(rbClockwise.Checked ? (-1) : 1, 1.0, 1.0);
				// Converts the preview angle to radians and adds the UCS rotation. For example,
				// angle 90 with a UCS angle of 0 gives π/2.
				double num = Math.PI * Convert.ToDouble(angle) / 180.0;
				// The "型号" attribute takes the displayed label text, which can include the
				// direction wording added by SetDoorText.
				Dictionary<string, string> obj = new Dictionary<string, string> { { "型号", labelShow.Text } };
				double ucsAngle = UCSTools.GetUcsAngle(database);
				num += ucsAngle;
				if (oldDoorId == ObjectId.Null)
				{
					try
					{
						DoorTools.GetDoorFiles();
						// Block files are downloaded and imported first. The point prompt only
						// appears if the import succeeds and a detail record is loaded.
						if (CommonTools.DownloadFileAndImportBlock(database, ServerArgs.doorTempFolder, DoorArgs.dicDoorFiles, DoorArgs.doorFiles, new string[] { text }) && currentDoor != null)
						{
							PromptPointResult point = editor.GetPoint(new PromptPointOptions("\n指定点"));
							if (point.Status == PromptStatus.OK)
							{
								Point3d point3d = (Point3d)point.Value;
								// The insertion point is shifted when the hinge gap is on, or when
								// a non-zero offset is set while both controls are enabled.
								if (ckHinge.Checked || (nudIncrement.Value != 0m && ckHinge.Enabled && nudIncrement.Enabled))
								{
									// The hinge gap is Side for "双扇门" and Side_Hinge for every
									// other number value, or 0 when the hinge box is unchecked.
									double num2 = (ckHinge.Checked ? ((!(currentDoor.Number == "双扇门")) ? currentDoor.Side_Hinge : currentDoor.Side) : 0.0);
									// Moves along the block's rotated X axis by (gap + offset) × X
									// scale. For example, at angle 0 with Side_Hinge 250, offset
									// 100 and mirroring on, the point moves −350 in X.
									point3d += Vector3d.XAxis.RotateBy(num, Vector3d.ZAxis) * (num2 + (double)Convert.ToDouble(nudIncrement.Value)) * scale3d.X;
								}
								ObjectId objectId = BlockTools.InsertBlockReference(database.CurrentSpaceId, CommonArgs.layerDoor, text, point3d, scale3d, num, obj);
								if (objectId != ObjectId.Null)
								{
									DoorTools.InitializeRFDoor(objectId, currentDoor, Convert.ToDouble(nudWall.Value));
									BlockTools.SetDynBlockValue(objectId, "状态", cbStatus.Text);
									// Takes the scale from the text after "1:", so "1:150" gives
									// 150.
									int scale = Convert.ToInt32(cbScale.Text.Substring(2));
									DoorTools.AdjustRFDoorText(database, objectId, scale, twoDoor: true);
								}
								if (ckDoorway.Checked && ckDoorway.Enabled)
								{
									DoorTools.AddDoorway(database, scale3d, num, objectId, currentDoor.Width.ToString());
								}
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Dispose();
					}
				}
				else if (BlockTools.GetBlockName(oldDoorId) == text)
				{
					try
					{
						XDataTools.RemoveXData(oldDoorId);
						BlockTools.UpdateAttributesInBlock(oldDoorId, obj);
						DoorTools.InitializeRFDoor(oldDoorId, currentDoor, Convert.ToDouble(nudWall.Value));
						DoorTools.SetAngle(database, oldDoorId);
					}
					catch (Exception ex2)
					{
						MessageBox.Show(ex2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Dispose();
					}
				}
				else
				{
					MessageBox.Show("只可修改为与原门图块名为一致的门型号。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// Reached on every path, including a cancelled point prompt and the caught errors,
				// so any changes made before the failure are committed.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Refreshes the preview because a checked hinge box or a non-zero offset selects the
		/// "_hinge" image variants in SetPicture.
		/// </summary>
		private void CkHingeOrOffset_CheckedChanged(object sender, EventArgs e)
		{
			SetPicture();
		}

		/// <summary>
		/// Both direction buttons share this handler. Only the button that becomes checked acts, so
		/// each toggle mirrors the preview once.
		/// </summary>
		private void FlipDoor(object sender, EventArgs e)
		{
			if ((sender as RadioButton).Checked)
			{
				if (pbPreview.Image != null)
				{
					// Normally mirrors horizontally. In the "平面" state while rotated to vertical,
					// it rotates 180° and flips X, which is a vertical mirror.
					if (cbStatus.Text != "平面" || isHorizontal)
					{
						pbPreview.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
					}
					else
					{
						pbPreview.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
					}
					pbPreview.Refresh();
				}
				SetDoorText();
			}
		}

		/// <summary>
		/// The "+90°" button rotates the image 270° clockwise (90° counter-clockwise) and adds 90,
		/// matching CAD's counter-clockwise positive angles. angle is not wrapped, but radians
		/// handle values like 450.
		/// </summary>
		private void BtTurnRightOrTurnLeft_Click(object sender, EventArgs e)
		{
			if (pbPreview.Image == null)
			{
				return;
			}
			if (sender == btTurnRight)
			{
				pbPreview.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
				angle += 90;
			}
			else
			{
				pbPreview.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
				angle -= 90;
			}
			pbPreview.Refresh();
			isHorizontal = !isHorizontal;
		}

		/// <summary>
		/// Centres the label under the preview. For example, a preview at x 273 with width 215 has
		/// its centre at 380, so a 100-wide label goes to x 330.
		/// </summary>
		private void LabelShow_SizeChanged(object sender, EventArgs e)
		{
			int x = pbPreview.Location.X + pbPreview.Size.Width / 2 - labelShow.Size.Width / 2;
			int y = labelShow.Location.Y;
			labelShow.Location = new Point(x, y);
		}

		private void CkShow_CheckedChanged(object sender, EventArgs e)
		{
			if (ckShow.Checked)
			{
				pbDetails.Visible = true;
				gbDetails.Visible = true;
				base.Size = new Size(510, 890);
			}
			else
			{
				pbDetails.Visible = false;
				gbDetails.Visible = false;
				base.Size = new Size(510, 382);
			}
		}

		/// <summary>
		/// Settings are persisted only in add mode. BtOK_Click has already confirmed that a model
		/// is selected.
		/// </summary>
		private void SaveIni()
		{
			if (oldDoorId == ObjectId.Null)
			{
				Commands.WriteIniValue("人防门", "门洞", ckDoorway.Checked ? "是" : "否");
				Commands.WriteIniValue("人防门", "铰页", ckHinge.Checked ? "是" : "否");
				Commands.WriteIniValue("人防门", "型号", (lbModel.SelectedItem as RFDoor).Model);
				Commands.WriteIniValue("人防门", "查找", tbFindModel.Text);
				Commands.WriteIniValue("门窗", "比例", cbScale.Text);
				Commands.WriteIniValue("人防门", "墙厚", nudWall.Value.ToString());
				Commands.WriteIniValue("人防门", "偏移", nudIncrement.Value.ToString());
			}
		}

		/// <summary>
		/// Binds the model list before raising the guard flag, so the new first item still loads
		/// its details. Each filter list starts with "全部", and Union drops duplicates while keeping
		/// "全部" first.
		/// </summary>
		private void ListDoorsSet(List<RFDoor> listDoors)
		{
			lbModel.DataSource = listDoors;
			lbModel.DisplayMember = "Model";
			List<string> values = new List<string> { "全部" };
			ignoreSelectedIndexChanged = true;
			cbCode.DataSource = values.Union(listDoors.Select((RFDoor d) => d.Code).Distinct()).ToList();
			cbNumber.DataSource = values.Union(listDoors.Select((RFDoor d) => d.Number).Distinct()).ToList();
			cbThreshold_Type.DataSource = values.Union(listDoors.Select((RFDoor d) => d.Threshold).Distinct()).ToList();
			cbMaterial.DataSource = values.Union(listDoors.Select((RFDoor d) => d.Material).Distinct()).ToList();
			cbType.DataSource = values.Union(listDoors.Select((RFDoor d) => d.Genre).Distinct()).ToList();
			cbGrade.DataSource = values.Union(listDoors.Select((RFDoor d) => d.Grade.ToString()).Distinct()).ToList();
			ignoreSelectedIndexChanged = false;
		}

		/// <summary>
		/// Returns the first label in the detail group whose name suffix equals the box's, for
		/// example tbSide_Hinge → lbSide_Hinge, or null if none exists.
		/// </summary>
		private Label GetLable(TextBox tb)
		{
			foreach (Label item in from t in gbDetails.Controls.OfType<Label>()
				where t.Name.Substring(2) == tb.Name.Substring(2)
				select t)
			{
				return item;
			}
			return null;
		}

		/// <summary>
		/// With no selection it blanks every detail box, greys its label and clears both pictures
		/// and the displayed model text.
		/// </summary>
		private void GetDoorInfo()
		{
			if (lbModel.SelectedItem == null || lbModel.SelectedItem.ToString() == "")
			{
				foreach (KeyValuePair<string, TextBox> item in dicDeailTb)
				{
					GetLable(item.Value).ForeColor = Color.Gray;
					item.Value.Text = "";
				}
				labelShow.Text = "";
				pbDetails.Image = null;
				pbPreview.Image = null;
				return;
			}
			// No ValueMember is set, so SelectedValue is the selected RFDoor itself.
			currentDoor = ServerArgs.GetDoorDetail(lbModel.SelectedValue as RFDoor);
			if (currentDoor != null)
			{
				// Doors with code "07FJ03" label the direction buttons "反"/"正" instead of
				// "右开"/"左开". SetDoorText places that text before or after the model accordingly.
				if (currentDoor.Code == "07FJ03")
				{
					rbAntiClockwise.Text = "反";
					rbClockwise.Text = "正";
				}
				else
				{
					rbAntiClockwise.Text = "右开";
					rbClockwise.Text = "左开";
				}
				if (currentDoor.Genre == "防爆波活门")
				{
					cbStatus.Enabled = false;
				}
				else
				{
					cbStatus.Enabled = true;
				}
				// Copies every public property of the detail record into the detail box whose key
				// equals the property name. A value of "0" is shown blank with a grey label.
				PropertyInfo[] properties = currentDoor.GetType().GetProperties();
				foreach (PropertyInfo item in properties)
				{
					string text = item.Name;
					string text2 = item.GetValue(currentDoor, null).ToString();
					if (dicTypeCb.Keys.Contains(text) && ignoreFirstTypeChanged)
					{
						dicTypeCb[text].Text = text2;
					}
					if (!dicDeailTb.Keys.Contains(text))
					{
						continue;
					}
					Label lable = GetLable(dicDeailTb[text]);
					if (text2 == "0")
					{
						dicDeailTb[text].Text = string.Empty;
						lable.ForeColor = Color.Gray;
					}
					else
					{
						dicDeailTb[text].Text = text2.ToString();
						lable.ForeColor = Color.Black;
					}
				}
			}
			// SetPicture runs first because it resets the direction buttons and rotation that
			// SetDoorText reads.
			SetPicture();
			SetDoorText();
		}

		/// <summary>
		/// Chooses detail and preview images from the status text, Number, Genre and Threshold.
		/// flag selects the hinge variant of the plan preview.
		/// </summary>
		private void SetPicture()
		{
			if (currentDoor == null) return;
			bool flag = ckHinge.Checked || nudIncrement.Value != 0m;
			// The new image starts unrotated and unmirrored, so the rotation state and direction
			// are reset. Checking rbAntiClockwise can raise FlipDoor against the image that is
			// about to be replaced.
			angle = 0;
			rbAntiClockwise.Checked = true;
			isHorizontal = true;
			switch (cbStatus.Text)
			{
			// Section view: rotation and offset are disabled, the scale is forced to 1:50, and
			// "_p_preview" images are used. A Number other than the two handled values returns
			// with the previous images left in place.
			case "剖面":
				btTurnLeft.Enabled = (btTurnRight.Enabled = false);
				nudIncrement.Enabled = (ckHinge.Enabled = false);
				cbScale.Text = "1:50";
				switch (currentDoor.Number)
				{
				default:
					return;
				case "单扇门":
					switch (currentDoor.Genre)
					{
					case "防爆波活门":
						pbDetails.Image = Resources.antiblast;
						pbPreview.Image = Resources.antiblast_p_preview;
						break;
					case "密闭门":
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_m_fixed;
							pbPreview.Image = Resources.single_fixed_p_preview;
						}
						else
						{
							pbDetails.Image = Resources.single_m_unfixed;
							pbPreview.Image = Resources.single_unfixed_p_preview;
						}
						break;
					// "防火密闭门" reuses the "密闭门" images. Any other genre uses the "fm" set.
					case "防火密闭门":
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_m_fixed;
							pbPreview.Image = Resources.single_fixed_p_preview;
						}
						else
						{
							pbDetails.Image = Resources.single_m_unfixed;
							pbPreview.Image = Resources.single_unfixed_p_preview;
						}
						break;
					default:
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_fm_fixed;
							pbPreview.Image = Resources.single_fixed_p_preview;
						}
						else
						{
							pbDetails.Image = Resources.single_fm_unfixed;
							pbPreview.Image = Resources.single_unfixed_p_preview;
						}
						break;
					}
					break;
				case "双扇门":
					if (currentDoor.Genre == "密闭门")
					{
						switch (currentDoor.Threshold)
						{
						case "固定门槛":
							pbDetails.Image = Resources.double_m_fixed;
							pbPreview.Image = Resources.double_fixed_p_preview;
							break;
						case "活门槛":
							pbDetails.Image = Resources.double_m_unfixed;
							pbPreview.Image = Resources.double_unfixed_p_preview;
							break;
						// "无门槛" has its own detail image but reuses the unfixed preview. A
						// threshold value not listed leaves both images unchanged.
						case "无门槛":
							pbDetails.Image = Resources.double_m_none;
							pbPreview.Image = Resources.double_unfixed_p_preview;
							break;
						}
					}
					else
					{
						switch (currentDoor.Threshold)
						{
						case "固定门槛":
							pbDetails.Image = Resources.double_fm_fixed;
							pbPreview.Image = Resources.double_fixed_p_preview;
							break;
						case "活门槛":
							pbDetails.Image = Resources.double_fm_unfixed;
							pbPreview.Image = Resources.double_unfixed_p_preview;
							break;
						case "无门槛":
							pbDetails.Image = Resources.double_fm_none;
							pbPreview.Image = Resources.double_unfixed_p_preview;
							break;
						}
					}
					break;
				}
				break;
			// Elevation view: like the section case, but offset and hinge stay as they were, and
			// "_f_preview" images are used.
			case "立面":
				btTurnLeft.Enabled = (btTurnRight.Enabled = false);
				cbScale.Text = "1:50";
				switch (currentDoor.Number)
				{
				default:
					return;
				case "单扇门":
					switch (currentDoor.Genre)
					{
					case "防爆波活门":
						pbDetails.Image = Resources.antiblast;
						pbPreview.Image = Resources.antiblast_f_preview;
						break;
					case "密闭门":
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_m_fixed;
							pbPreview.Image = Resources.single_fixed_f_preview;
						}
						else
						{
							pbDetails.Image = Resources.single_m_unfixed;
							pbPreview.Image = Resources.single_unfixed_f_preview;
						}
						break;
					case "防火密闭门":
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_m_fixed;
							pbPreview.Image = Resources.single_fixed_f_preview;
						}
						else
						{
							pbDetails.Image = Resources.single_m_unfixed;
							pbPreview.Image = Resources.single_unfixed_f_preview;
						}
						break;
					default:
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_fm_fixed;
							pbPreview.Image = Resources.single_fixed_f_preview;
						}
						else
						{
							pbDetails.Image = Resources.single_fm_unfixed;
							pbPreview.Image = Resources.single_unfixed_f_preview;
						}
						break;
					}
					break;
				case "双扇门":
					if (currentDoor.Genre == "密闭门")
					{
						switch (currentDoor.Threshold)
						{
						case "固定门槛":
							pbDetails.Image = Resources.double_m_fixed;
							pbPreview.Image = Resources.double_fixed_f_preview;
							break;
						case "活门槛":
							pbDetails.Image = Resources.double_m_unfixed;
							pbPreview.Image = Resources.double_unfixed_f_preview;
							break;
						case "无门槛":
							pbDetails.Image = Resources.double_m_none;
							pbPreview.Image = Resources.double_unfixed_f_preview;
							break;
						}
					}
					else
					{
						switch (currentDoor.Threshold)
						{
						case "固定门槛":
							pbDetails.Image = Resources.double_fm_fixed;
							pbPreview.Image = Resources.double_fixed_f_preview;
							break;
						case "活门槛":
							pbDetails.Image = Resources.double_fm_unfixed;
							pbPreview.Image = Resources.double_unfixed_f_preview;
							break;
						case "无门槛":
							pbDetails.Image = Resources.double_fm_none;
							pbPreview.Image = Resources.double_unfixed_f_preview;
							break;
						}
					}
					break;
				}
				break;
			// Every other status is treated as the plan view. Rotation is enabled, and the hinge
			// or offset flag picks the preview variant.
			default:
				btTurnLeft.Enabled = (btTurnRight.Enabled = true);
				switch (currentDoor.Number)
				{
				default:
					return;
				case "单扇门":
					switch (currentDoor.Genre)
					{
					case "防爆波活门":
						pbDetails.Image = Resources.antiblast;
						pbPreview.Image = (flag ? Resources.antiblast_preview_hinge : Resources.antiblast_preview);
						break;
					case "密闭门":
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_m_fixed;
							pbPreview.Image = (flag ? Resources.single_m_fixed_preview_hinge : Resources.single_m_fixed_preview);
						}
						else
						{
							pbDetails.Image = Resources.single_m_unfixed;
							pbPreview.Image = (flag ? Resources.single_m_unfixed_preview_hinge : Resources.single_m_unfixed_preview);
						}
						break;
					case "防火密闭门":
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_m_fixed;
							pbPreview.Image = (flag ? Resources.single_m_fixed_preview_hinge : Resources.single_m_fixed_preview);
						}
						else
						{
							pbDetails.Image = Resources.single_m_unfixed;
							pbPreview.Image = (flag ? Resources.single_m_unfixed_preview_hinge : Resources.single_m_unfixed_preview);
						}
						break;
					default:
						if (currentDoor.Threshold == "固定门槛")
						{
							pbDetails.Image = Resources.single_fm_fixed;
							pbPreview.Image = (flag ? Resources.single_fm_fixed_preview_hinge : Resources.single_fm_fixed_preview);
						}
						else
						{
							pbDetails.Image = Resources.single_fm_unfixed;
							pbPreview.Image = (flag ? Resources.single_fm_unfixed_preview_hinge : Resources.single_fm_unfixed_preview);
						}
						break;
					}
					break;
				case "双扇门":
					if (currentDoor.Genre == "密闭门")
					{
						switch (currentDoor.Threshold)
						{
						case "固定门槛":
							pbDetails.Image = Resources.double_m_fixed;
							pbPreview.Image = (flag ? Resources.double_m_fixed_preview_hinge : Resources.double_m_fixed_preview);
							break;
						case "活门槛":
							pbDetails.Image = Resources.double_m_unfixed;
							pbPreview.Image = (flag ? Resources.double_m_unfixed_preview_hinge : Resources.double_m_unfixed_preview);
							break;
						case "无门槛":
							pbDetails.Image = Resources.double_m_none;
							pbPreview.Image = (flag ? Resources.double_m_unfixed_preview_hinge : Resources.double_m_unfixed_preview);
							break;
						}
					}
					else
					{
						switch (currentDoor.Threshold)
						{
						case "固定门槛":
							pbDetails.Image = Resources.double_fm_fixed;
							pbPreview.Image = (flag ? Resources.double_fm_fixed_preview_hinge : Resources.double_fm_fixed_preview);
							break;
						case "活门槛":
							pbDetails.Image = Resources.double_fm_unfixed;
							pbPreview.Image = (flag ? Resources.double_fm_unfixed_preview_hinge : Resources.double_fm_unfixed_preview);
							break;
						case "无门槛":
							pbDetails.Image = Resources.double_fm_none;
							pbPreview.Image = (flag ? Resources.double_fm_unfixed_preview_hinge : Resources.double_fm_unfixed_preview);
							break;
						}
					}
					break;
				}
				break;
			}
		}

		/// <summary>
		/// Blast valves (detected from cbType's text rather than currentDoor) and double doors show
		/// the bare model. Otherwise the checked direction text is added.
		/// </summary>
		private void SetDoorText()
		{
			if (currentDoor == null || lbModel.SelectedItem == null) return;
			if (cbType.Text == "防爆波活门" || currentDoor.Number == "双扇门")
			{
				labelShow.Text = (lbModel.SelectedItem as RFDoor).Model;
				return;
			}
			string text = "";
			foreach (RadioButton item in gbDirection.Controls.OfType<RadioButton>())
			{
				if (item.Checked)
				{
					text = item.Text;
					break;
				}
			}
			// "07FJ03" puts the text first, for example "反" + model. Other codes append it and
			// then strip "右开", so right-opening shows the bare model and left-opening shows, for
			// example, "BFM1020-15左开".
			labelShow.Text = ((currentDoor.Code == "07FJ03") ? (text + (lbModel.SelectedItem as RFDoor).Model) : ((lbModel.SelectedItem as RFDoor).Model + text).Replace("右开", ""));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires the events: the filter combos go to
		/// SelectDoorType, the direction buttons to FlipDoor, ckHinge and nudIncrement to
		/// CkHingeOrOffset_CheckedChanged, and Load to Add_Load. The 851-high client size is the
		/// expanded layout that Add_Load shrinks.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelCode = new System.Windows.Forms.Label();
			this.cbCode = new System.Windows.Forms.ComboBox();
			this.cbMaterial = new System.Windows.Forms.ComboBox();
			this.labelMaterial = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.labelType = new System.Windows.Forms.Label();
			this.cbThreshold_Type = new System.Windows.Forms.ComboBox();
			this.labelThreshold = new System.Windows.Forms.Label();
			this.cbNumber = new System.Windows.Forms.ComboBox();
			this.labelDoorNum = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.ckShow = new System.Windows.Forms.CheckBox();
			this.labelShow = new System.Windows.Forms.Label();
			this.ttip = new System.Windows.Forms.ToolTip(this.components);
			this.tbFindModel = new System.Windows.Forms.TextBox();
			this.labelScale = new System.Windows.Forms.Label();
			this.cbScale = new System.Windows.Forms.ComboBox();
			this.labelWall = new System.Windows.Forms.Label();
			this.nudWall = new System.Windows.Forms.NumericUpDown();
			this.ckHinge = new System.Windows.Forms.CheckBox();
			this.ckDoorway = new System.Windows.Forms.CheckBox();
			this.btFind = new System.Windows.Forms.Button();
			this.gbParameter = new System.Windows.Forms.GroupBox();
			this.cbGrade = new System.Windows.Forms.ComboBox();
			this.labelGrade = new System.Windows.Forms.Label();
			this.cbStatus = new System.Windows.Forms.ComboBox();
			this.tbRing_Diameter = new System.Windows.Forms.TextBox();
			this.lbRing_Diameter = new System.Windows.Forms.Label();
			this.lbRing_Number = new System.Windows.Forms.Label();
			this.tbLength_Before = new System.Windows.Forms.TextBox();
			this.tbRing_Number = new System.Windows.Forms.TextBox();
			this.lbUpper_Wall = new System.Windows.Forms.Label();
			this.lbRing_Distance = new System.Windows.Forms.Label();
			this.lbInwall_Depth = new System.Windows.Forms.Label();
			this.lbWall_Thickness = new System.Windows.Forms.Label();
			this.tbHeight_War = new System.Windows.Forms.TextBox();
			this.tbUpper_Wall = new System.Windows.Forms.TextBox();
			this.tbRing_Distance = new System.Windows.Forms.TextBox();
			this.tbWall_Thickness = new System.Windows.Forms.TextBox();
			this.tbInwall_Depth = new System.Windows.Forms.TextBox();
			this.tbVolume = new System.Windows.Forms.TextBox();
			this.lbSide_Hinge = new System.Windows.Forms.Label();
			this.tbSide_Lock = new System.Windows.Forms.TextBox();
			this.tbWidth_Before = new System.Windows.Forms.TextBox();
			this.tbHeight_Before = new System.Windows.Forms.TextBox();
			this.lbSide_Lock = new System.Windows.Forms.Label();
			this.tbSide_Hinge = new System.Windows.Forms.TextBox();
			this.tbSide = new System.Windows.Forms.TextBox();
			this.lbHeight_War = new System.Windows.Forms.Label();
			this.lbHeight_Before = new System.Windows.Forms.Label();
			this.lbWidth_Before = new System.Windows.Forms.Label();
			this.tbHeight_Non_War = new System.Windows.Forms.TextBox();
			this.lbHeight_Non_War = new System.Windows.Forms.Label();
			this.tbWidth = new System.Windows.Forms.TextBox();
			this.tbHeight = new System.Windows.Forms.TextBox();
			this.lbHeight = new System.Windows.Forms.Label();
			this.tbPage_In_Code = new System.Windows.Forms.TextBox();
			this.lbWidth = new System.Windows.Forms.Label();
			this.gbDetails = new System.Windows.Forms.GroupBox();
			this.lbCode = new System.Windows.Forms.Label();
			this.lbNumber = new System.Windows.Forms.Label();
			this.lbPage_In_Code = new System.Windows.Forms.Label();
			this.tbCode = new System.Windows.Forms.TextBox();
			this.lbThreshold = new System.Windows.Forms.Label();
			this.tbThreshold = new System.Windows.Forms.TextBox();
			this.tbNumber = new System.Windows.Forms.TextBox();
			this.lbLength_Before = new System.Windows.Forms.Label();
			this.lbSide = new System.Windows.Forms.Label();
			this.tbMaterial = new System.Windows.Forms.TextBox();
			this.tbThreshold_Height_War = new System.Windows.Forms.TextBox();
			this.tbThreshold_Height = new System.Windows.Forms.TextBox();
			this.lbVolume = new System.Windows.Forms.Label();
			this.lbThreshold_Height_War = new System.Windows.Forms.Label();
			this.lbMaterial = new System.Windows.Forms.Label();
			this.lbThreshold_Height = new System.Windows.Forms.Label();
			this.lbGenre = new System.Windows.Forms.Label();
			this.lbGrade = new System.Windows.Forms.Label();
			this.tbGenre = new System.Windows.Forms.TextBox();
			this.tbGrade = new System.Windows.Forms.TextBox();
			this.lbModel = new System.Windows.Forms.ListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btTurnLeft = new System.Windows.Forms.Button();
			this.btTurnRight = new System.Windows.Forms.Button();
			this.gbDirection = new System.Windows.Forms.GroupBox();
			this.rbClockwise = new System.Windows.Forms.RadioButton();
			this.rbAntiClockwise = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.nudIncrement = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.labelResult = new System.Windows.Forms.Label();
			this.pbDetails = new System.Windows.Forms.PictureBox();
			this.pbPreview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.nudWall)).BeginInit();
			this.gbParameter.SuspendLayout();
			this.gbDetails.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbDirection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCode
			// 
			this.labelCode.AutoSize = true;
			this.labelCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCode.Location = new System.Drawing.Point(4, 21);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(32, 17);
			this.labelCode.TabIndex = 2;
			this.labelCode.Text = "图集";
			this.labelCode.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbCode
			// 
			this.cbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbCode.FormattingEnabled = true;
			this.cbCode.Location = new System.Drawing.Point(42, 17);
			this.cbCode.Name = "cbCode";
			this.cbCode.Size = new System.Drawing.Size(100, 25);
			this.cbCode.TabIndex = 3;
			this.cbCode.Tag = "";
			this.cbCode.SelectedIndexChanged += new System.EventHandler(this.SelectDoorType);
			// 
			// cbMaterial
			// 
			this.cbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbMaterial.FormattingEnabled = true;
			this.cbMaterial.Location = new System.Drawing.Point(42, 133);
			this.cbMaterial.Name = "cbMaterial";
			this.cbMaterial.Size = new System.Drawing.Size(100, 25);
			this.cbMaterial.TabIndex = 7;
			this.cbMaterial.SelectedIndexChanged += new System.EventHandler(this.SelectDoorType);
			// 
			// labelMaterial
			// 
			this.labelMaterial.AutoSize = true;
			this.labelMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelMaterial.Location = new System.Drawing.Point(4, 137);
			this.labelMaterial.Name = "labelMaterial";
			this.labelMaterial.Size = new System.Drawing.Size(32, 17);
			this.labelMaterial.TabIndex = 6;
			this.labelMaterial.Text = "材料";
			this.labelMaterial.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbType
			// 
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbType.FormattingEnabled = true;
			this.cbType.Location = new System.Drawing.Point(42, 75);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(100, 25);
			this.cbType.TabIndex = 9;
			this.cbType.SelectedIndexChanged += new System.EventHandler(this.SelectDoorType);
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelType.Location = new System.Drawing.Point(4, 79);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(32, 17);
			this.labelType.TabIndex = 8;
			this.labelType.Text = "类型";
			this.labelType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbThreshold_Type
			// 
			this.cbThreshold_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbThreshold_Type.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbThreshold_Type.FormattingEnabled = true;
			this.cbThreshold_Type.Location = new System.Drawing.Point(42, 104);
			this.cbThreshold_Type.Name = "cbThreshold_Type";
			this.cbThreshold_Type.Size = new System.Drawing.Size(100, 25);
			this.cbThreshold_Type.TabIndex = 11;
			this.cbThreshold_Type.SelectedIndexChanged += new System.EventHandler(this.SelectDoorType);
			// 
			// labelThreshold
			// 
			this.labelThreshold.AutoSize = true;
			this.labelThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelThreshold.Location = new System.Drawing.Point(4, 108);
			this.labelThreshold.Name = "labelThreshold";
			this.labelThreshold.Size = new System.Drawing.Size(32, 17);
			this.labelThreshold.TabIndex = 10;
			this.labelThreshold.Text = "门槛";
			this.labelThreshold.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbNumber
			// 
			this.cbNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbNumber.FormattingEnabled = true;
			this.cbNumber.Location = new System.Drawing.Point(42, 46);
			this.cbNumber.Name = "cbNumber";
			this.cbNumber.Size = new System.Drawing.Size(100, 25);
			this.cbNumber.TabIndex = 5;
			this.cbNumber.SelectedIndexChanged += new System.EventHandler(this.SelectDoorType);
			// 
			// labelDoorNum
			// 
			this.labelDoorNum.AutoSize = true;
			this.labelDoorNum.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelDoorNum.Location = new System.Drawing.Point(4, 50);
			this.labelDoorNum.Name = "labelDoorNum";
			this.labelDoorNum.Size = new System.Drawing.Size(32, 17);
			this.labelDoorNum.TabIndex = 4;
			this.labelDoorNum.Text = "门扇";
			this.labelDoorNum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btCancel.Location = new System.Drawing.Point(389, 310);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(97, 30);
			this.btCancel.TabIndex = 23;
			this.btCancel.Text = "取消 (&C)";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(273, 310);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(97, 30);
			this.buttonOK.TabIndex = 22;
			this.buttonOK.Text = "添加 (&A)";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.BtOK_Click);
			// 
			// ckShow
			// 
			this.ckShow.AutoSize = true;
			this.ckShow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckShow.Location = new System.Drawing.Point(5, 314);
			this.ckShow.Name = "ckShow";
			this.ckShow.Size = new System.Drawing.Size(106, 22);
			this.ckShow.TabIndex = 21;
			this.ckShow.Text = " 显示细节 (&D)";
			this.ckShow.UseVisualStyleBackColor = true;
			this.ckShow.CheckedChanged += new System.EventHandler(this.CkShow_CheckedChanged);
			// 
			// labelShow
			// 
			this.labelShow.AutoSize = true;
			this.labelShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.labelShow.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelShow.ForeColor = System.Drawing.Color.Yellow;
			this.labelShow.Location = new System.Drawing.Point(383, 220);
			this.labelShow.Name = "labelShow";
			this.labelShow.Size = new System.Drawing.Size(0, 19);
			this.labelShow.TabIndex = 15;
			this.labelShow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelShow.SizeChanged += new System.EventHandler(this.LabelShow_SizeChanged);
			// 
			// tbFindModel
			// 
			this.tbFindModel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tbFindModel.Location = new System.Drawing.Point(52, 11);
			this.tbFindModel.MaxLength = 20;
			this.tbFindModel.Name = "tbFindModel";
			this.tbFindModel.Size = new System.Drawing.Size(340, 23);
			this.tbFindModel.TabIndex = 1;
			this.ttip.SetToolTip(this.tbFindModel, "输入型号关键字，以空格分隔");
			this.tbFindModel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbFindModel_KeyDown);
			// 
			// labelScale
			// 
			this.labelScale.AutoSize = true;
			this.labelScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelScale.Location = new System.Drawing.Point(5, 290);
			this.labelScale.Name = "labelScale";
			this.labelScale.Size = new System.Drawing.Size(32, 17);
			this.labelScale.TabIndex = 17;
			this.labelScale.Text = "比例";
			this.labelScale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			this.cbScale.Location = new System.Drawing.Point(40, 286);
			this.cbScale.Name = "cbScale";
			this.cbScale.Size = new System.Drawing.Size(62, 25);
			this.cbScale.TabIndex = 18;
			// 
			// labelWall
			// 
			this.labelWall.AutoSize = true;
			this.labelWall.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelWall.Location = new System.Drawing.Point(171, 258);
			this.labelWall.Name = "labelWall";
			this.labelWall.Size = new System.Drawing.Size(32, 17);
			this.labelWall.TabIndex = 19;
			this.labelWall.Text = "墙厚";
			this.labelWall.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// nudWall
			// 
			this.nudWall.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudWall.Location = new System.Drawing.Point(206, 255);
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
			this.nudWall.Size = new System.Drawing.Size(62, 23);
			this.nudWall.TabIndex = 20;
			this.nudWall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudWall.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
			// 
			// ckHinge
			// 
			this.ckHinge.AutoSize = true;
			this.ckHinge.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckHinge.Location = new System.Drawing.Point(39, 255);
			this.ckHinge.Name = "ckHinge";
			this.ckHinge.Size = new System.Drawing.Size(70, 22);
			this.ckHinge.TabIndex = 49;
			this.ckHinge.Text = "铰页 +";
			this.ckHinge.UseVisualStyleBackColor = true;
			this.ckHinge.CheckedChanged += new System.EventHandler(this.CkHingeOrOffset_CheckedChanged);
			// 
			// ckDoorway
			// 
			this.ckDoorway.AutoSize = true;
			this.ckDoorway.Location = new System.Drawing.Point(126, 315);
			this.ckDoorway.Name = "ckDoorway";
			this.ckDoorway.Size = new System.Drawing.Size(55, 21);
			this.ckDoorway.TabIndex = 50;
			this.ckDoorway.Text = " 门洞";
			this.ckDoorway.UseVisualStyleBackColor = true;
			// 
			// btFind
			// 
			this.btFind.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btFind.Location = new System.Drawing.Point(400, 10);
			this.btFind.Name = "btFind";
			this.btFind.Size = new System.Drawing.Size(88, 25);
			this.btFind.TabIndex = 70;
			this.btFind.Text = "查询 (&F)";
			this.btFind.UseVisualStyleBackColor = true;
			this.btFind.Click += new System.EventHandler(this.BtFind_Click);
			// 
			// gbParameter
			// 
			this.gbParameter.Controls.Add(this.cbCode);
			this.gbParameter.Controls.Add(this.cbGrade);
			this.gbParameter.Controls.Add(this.cbMaterial);
			this.gbParameter.Controls.Add(this.cbType);
			this.gbParameter.Controls.Add(this.cbThreshold_Type);
			this.gbParameter.Controls.Add(this.cbNumber);
			this.gbParameter.Controls.Add(this.labelGrade);
			this.gbParameter.Controls.Add(this.labelCode);
			this.gbParameter.Controls.Add(this.labelMaterial);
			this.gbParameter.Controls.Add(this.labelType);
			this.gbParameter.Controls.Add(this.labelThreshold);
			this.gbParameter.Controls.Add(this.labelDoorNum);
			this.gbParameter.Location = new System.Drawing.Point(5, 57);
			this.gbParameter.Name = "gbParameter";
			this.gbParameter.Size = new System.Drawing.Size(153, 192);
			this.gbParameter.TabIndex = 74;
			this.gbParameter.TabStop = false;
			this.gbParameter.Text = "类型参数";
			// 
			// cbGrade
			// 
			this.cbGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGrade.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbGrade.FormattingEnabled = true;
			this.cbGrade.Location = new System.Drawing.Point(42, 162);
			this.cbGrade.Name = "cbGrade";
			this.cbGrade.Size = new System.Drawing.Size(100, 25);
			this.cbGrade.TabIndex = 7;
			this.cbGrade.SelectedIndexChanged += new System.EventHandler(this.SelectDoorType);
			// 
			// labelGrade
			// 
			this.labelGrade.AutoSize = true;
			this.labelGrade.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGrade.Location = new System.Drawing.Point(4, 166);
			this.labelGrade.Name = "labelGrade";
			this.labelGrade.Size = new System.Drawing.Size(32, 17);
			this.labelGrade.TabIndex = 6;
			this.labelGrade.Text = "等级";
			this.labelGrade.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbStatus
			// 
			this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbStatus.FormattingEnabled = true;
			this.cbStatus.Location = new System.Drawing.Point(206, 286);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new System.Drawing.Size(62, 25);
			this.cbStatus.TabIndex = 18;
			// 
			// tbRing_Diameter
			// 
			this.tbRing_Diameter.BackColor = System.Drawing.SystemColors.Control;
			this.tbRing_Diameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbRing_Diameter.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbRing_Diameter.Location = new System.Drawing.Point(414, 104);
			this.tbRing_Diameter.Name = "tbRing_Diameter";
			this.tbRing_Diameter.Size = new System.Drawing.Size(60, 16);
			this.tbRing_Diameter.TabIndex = 21;
			this.tbRing_Diameter.TabStop = false;
			this.tbRing_Diameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbRing_Diameter
			// 
			this.lbRing_Diameter.AutoSize = true;
			this.lbRing_Diameter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbRing_Diameter.Location = new System.Drawing.Point(347, 104);
			this.lbRing_Diameter.Name = "lbRing_Diameter";
			this.lbRing_Diameter.Size = new System.Drawing.Size(56, 17);
			this.lbRing_Diameter.TabIndex = 20;
			this.lbRing_Diameter.Text = "吊环直径";
			this.lbRing_Diameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbRing_Number
			// 
			this.lbRing_Number.AutoSize = true;
			this.lbRing_Number.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbRing_Number.Location = new System.Drawing.Point(347, 131);
			this.lbRing_Number.Name = "lbRing_Number";
			this.lbRing_Number.Size = new System.Drawing.Size(56, 17);
			this.lbRing_Number.TabIndex = 22;
			this.lbRing_Number.Text = "吊环数量";
			this.lbRing_Number.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbLength_Before
			// 
			this.tbLength_Before.BackColor = System.Drawing.SystemColors.Control;
			this.tbLength_Before.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbLength_Before.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbLength_Before.Location = new System.Drawing.Point(276, 185);
			this.tbLength_Before.Name = "tbLength_Before";
			this.tbLength_Before.Size = new System.Drawing.Size(60, 16);
			this.tbLength_Before.TabIndex = 17;
			this.tbLength_Before.TabStop = false;
			this.tbLength_Before.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbRing_Number
			// 
			this.tbRing_Number.BackColor = System.Drawing.SystemColors.Control;
			this.tbRing_Number.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbRing_Number.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbRing_Number.Location = new System.Drawing.Point(414, 131);
			this.tbRing_Number.Name = "tbRing_Number";
			this.tbRing_Number.Size = new System.Drawing.Size(60, 16);
			this.tbRing_Number.TabIndex = 23;
			this.tbRing_Number.TabStop = false;
			this.tbRing_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbUpper_Wall
			// 
			this.lbUpper_Wall.AutoSize = true;
			this.lbUpper_Wall.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbUpper_Wall.Location = new System.Drawing.Point(177, 158);
			this.lbUpper_Wall.Name = "lbUpper_Wall";
			this.lbUpper_Wall.Size = new System.Drawing.Size(88, 17);
			this.lbUpper_Wall.TabIndex = 16;
			this.lbUpper_Wall.Text = "上挡墙高度 H2";
			this.lbUpper_Wall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbRing_Distance
			// 
			this.lbRing_Distance.AutoSize = true;
			this.lbRing_Distance.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbRing_Distance.Location = new System.Drawing.Point(347, 158);
			this.lbRing_Distance.Name = "lbRing_Distance";
			this.lbRing_Distance.Size = new System.Drawing.Size(56, 17);
			this.lbRing_Distance.TabIndex = 24;
			this.lbRing_Distance.Text = "吊环距墙";
			this.lbRing_Distance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbInwall_Depth
			// 
			this.lbInwall_Depth.AutoSize = true;
			this.lbInwall_Depth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbInwall_Depth.Location = new System.Drawing.Point(347, 212);
			this.lbInwall_Depth.Name = "lbInwall_Depth";
			this.lbInwall_Depth.Size = new System.Drawing.Size(56, 17);
			this.lbInwall_Depth.TabIndex = 26;
			this.lbInwall_Depth.Text = "嵌入深度";
			this.lbInwall_Depth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbWall_Thickness
			// 
			this.lbWall_Thickness.AutoSize = true;
			this.lbWall_Thickness.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbWall_Thickness.Location = new System.Drawing.Point(371, 185);
			this.lbWall_Thickness.Name = "lbWall_Thickness";
			this.lbWall_Thickness.Size = new System.Drawing.Size(32, 17);
			this.lbWall_Thickness.TabIndex = 28;
			this.lbWall_Thickness.Text = "墙厚";
			this.lbWall_Thickness.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbHeight_War
			// 
			this.tbHeight_War.BackColor = System.Drawing.SystemColors.Control;
			this.tbHeight_War.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbHeight_War.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbHeight_War.Location = new System.Drawing.Point(103, 158);
			this.tbHeight_War.Name = "tbHeight_War";
			this.tbHeight_War.Size = new System.Drawing.Size(60, 16);
			this.tbHeight_War.TabIndex = 15;
			this.tbHeight_War.TabStop = false;
			this.tbHeight_War.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbUpper_Wall
			// 
			this.tbUpper_Wall.BackColor = System.Drawing.SystemColors.Control;
			this.tbUpper_Wall.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbUpper_Wall.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbUpper_Wall.Location = new System.Drawing.Point(276, 158);
			this.tbUpper_Wall.Name = "tbUpper_Wall";
			this.tbUpper_Wall.Size = new System.Drawing.Size(60, 16);
			this.tbUpper_Wall.TabIndex = 5;
			this.tbUpper_Wall.TabStop = false;
			this.tbUpper_Wall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbRing_Distance
			// 
			this.tbRing_Distance.BackColor = System.Drawing.SystemColors.Control;
			this.tbRing_Distance.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbRing_Distance.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbRing_Distance.Location = new System.Drawing.Point(414, 158);
			this.tbRing_Distance.Name = "tbRing_Distance";
			this.tbRing_Distance.Size = new System.Drawing.Size(60, 16);
			this.tbRing_Distance.TabIndex = 25;
			this.tbRing_Distance.TabStop = false;
			this.tbRing_Distance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbWall_Thickness
			// 
			this.tbWall_Thickness.BackColor = System.Drawing.SystemColors.Control;
			this.tbWall_Thickness.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbWall_Thickness.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbWall_Thickness.Location = new System.Drawing.Point(414, 185);
			this.tbWall_Thickness.Name = "tbWall_Thickness";
			this.tbWall_Thickness.Size = new System.Drawing.Size(60, 16);
			this.tbWall_Thickness.TabIndex = 27;
			this.tbWall_Thickness.TabStop = false;
			this.tbWall_Thickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbInwall_Depth
			// 
			this.tbInwall_Depth.BackColor = System.Drawing.SystemColors.Control;
			this.tbInwall_Depth.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbInwall_Depth.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbInwall_Depth.Location = new System.Drawing.Point(414, 212);
			this.tbInwall_Depth.Name = "tbInwall_Depth";
			this.tbInwall_Depth.Size = new System.Drawing.Size(60, 16);
			this.tbInwall_Depth.TabIndex = 29;
			this.tbInwall_Depth.TabStop = false;
			this.tbInwall_Depth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbVolume
			// 
			this.tbVolume.BackColor = System.Drawing.SystemColors.Control;
			this.tbVolume.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbVolume.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbVolume.Location = new System.Drawing.Point(414, 239);
			this.tbVolume.Name = "tbVolume";
			this.tbVolume.Size = new System.Drawing.Size(60, 16);
			this.tbVolume.TabIndex = 29;
			this.tbVolume.TabStop = false;
			this.tbVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbSide_Hinge
			// 
			this.lbSide_Hinge.AutoSize = true;
			this.lbSide_Hinge.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbSide_Hinge.Location = new System.Drawing.Point(6, 212);
			this.lbSide_Hinge.Name = "lbSide_Hinge";
			this.lbSide_Hinge.Size = new System.Drawing.Size(87, 17);
			this.lbSide_Hinge.TabIndex = 14;
			this.lbSide_Hinge.Text = "铰页侧门垛 B2";
			this.lbSide_Hinge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSide_Lock
			// 
			this.tbSide_Lock.BackColor = System.Drawing.SystemColors.Control;
			this.tbSide_Lock.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbSide_Lock.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbSide_Lock.Location = new System.Drawing.Point(103, 185);
			this.tbSide_Lock.Name = "tbSide_Lock";
			this.tbSide_Lock.Size = new System.Drawing.Size(60, 16);
			this.tbSide_Lock.TabIndex = 7;
			this.tbSide_Lock.TabStop = false;
			this.tbSide_Lock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbWidth_Before
			// 
			this.tbWidth_Before.BackColor = System.Drawing.SystemColors.Control;
			this.tbWidth_Before.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbWidth_Before.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbWidth_Before.Location = new System.Drawing.Point(276, 212);
			this.tbWidth_Before.Name = "tbWidth_Before";
			this.tbWidth_Before.Size = new System.Drawing.Size(60, 16);
			this.tbWidth_Before.TabIndex = 19;
			this.tbWidth_Before.TabStop = false;
			this.tbWidth_Before.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbHeight_Before
			// 
			this.tbHeight_Before.BackColor = System.Drawing.SystemColors.Control;
			this.tbHeight_Before.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbHeight_Before.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbHeight_Before.Location = new System.Drawing.Point(276, 239);
			this.tbHeight_Before.Name = "tbHeight_Before";
			this.tbHeight_Before.Size = new System.Drawing.Size(60, 16);
			this.tbHeight_Before.TabIndex = 19;
			this.tbHeight_Before.TabStop = false;
			this.tbHeight_Before.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbSide_Lock
			// 
			this.lbSide_Lock.AutoSize = true;
			this.lbSide_Lock.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbSide_Lock.Location = new System.Drawing.Point(6, 185);
			this.lbSide_Lock.Name = "lbSide_Lock";
			this.lbSide_Lock.Size = new System.Drawing.Size(87, 17);
			this.lbSide_Lock.TabIndex = 4;
			this.lbSide_Lock.Text = "闭锁侧门垛 B1";
			this.lbSide_Lock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbSide_Hinge
			// 
			this.tbSide_Hinge.BackColor = System.Drawing.SystemColors.Control;
			this.tbSide_Hinge.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbSide_Hinge.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbSide_Hinge.Location = new System.Drawing.Point(103, 212);
			this.tbSide_Hinge.Name = "tbSide_Hinge";
			this.tbSide_Hinge.Size = new System.Drawing.Size(60, 16);
			this.tbSide_Hinge.TabIndex = 9;
			this.tbSide_Hinge.TabStop = false;
			this.tbSide_Hinge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbSide
			// 
			this.tbSide.BackColor = System.Drawing.SystemColors.Control;
			this.tbSide.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbSide.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbSide.Location = new System.Drawing.Point(103, 239);
			this.tbSide.Name = "tbSide";
			this.tbSide.Size = new System.Drawing.Size(60, 16);
			this.tbSide.TabIndex = 9;
			this.tbSide.TabStop = false;
			this.tbSide.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbHeight_War
			// 
			this.lbHeight_War.AutoSize = true;
			this.lbHeight_War.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbHeight_War.Location = new System.Drawing.Point(13, 158);
			this.lbHeight_War.Name = "lbHeight_War";
			this.lbHeight_War.Size = new System.Drawing.Size(80, 17);
			this.lbHeight_War.TabIndex = 12;
			this.lbHeight_War.Text = "战时门洞高度";
			this.lbHeight_War.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbHeight_Before
			// 
			this.lbHeight_Before.AutoSize = true;
			this.lbHeight_Before.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbHeight_Before.Location = new System.Drawing.Point(175, 239);
			this.lbHeight_Before.Name = "lbHeight_Before";
			this.lbHeight_Before.Size = new System.Drawing.Size(90, 17);
			this.lbHeight_Before.TabIndex = 18;
			this.lbHeight_Before.Text = "门前通道高度 F";
			this.lbHeight_Before.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbWidth_Before
			// 
			this.lbWidth_Before.AutoSize = true;
			this.lbWidth_Before.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbWidth_Before.Location = new System.Drawing.Point(173, 212);
			this.lbWidth_Before.Name = "lbWidth_Before";
			this.lbWidth_Before.Size = new System.Drawing.Size(92, 17);
			this.lbWidth_Before.TabIndex = 8;
			this.lbWidth_Before.Text = "门前通道宽度 A";
			this.lbWidth_Before.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbHeight_Non_War
			// 
			this.tbHeight_Non_War.BackColor = System.Drawing.SystemColors.Control;
			this.tbHeight_Non_War.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbHeight_Non_War.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbHeight_Non_War.Location = new System.Drawing.Point(103, 131);
			this.tbHeight_Non_War.Name = "tbHeight_Non_War";
			this.tbHeight_Non_War.Size = new System.Drawing.Size(60, 16);
			this.tbHeight_Non_War.TabIndex = 13;
			this.tbHeight_Non_War.TabStop = false;
			this.tbHeight_Non_War.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbHeight_Non_War
			// 
			this.lbHeight_Non_War.AutoSize = true;
			this.lbHeight_Non_War.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbHeight_Non_War.Location = new System.Drawing.Point(13, 131);
			this.lbHeight_Non_War.Name = "lbHeight_Non_War";
			this.lbHeight_Non_War.Size = new System.Drawing.Size(80, 17);
			this.lbHeight_Non_War.TabIndex = 2;
			this.lbHeight_Non_War.Text = "平时门洞高度";
			this.lbHeight_Non_War.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbWidth
			// 
			this.tbWidth.BackColor = System.Drawing.SystemColors.Control;
			this.tbWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbWidth.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbWidth.Location = new System.Drawing.Point(276, 77);
			this.tbWidth.Name = "tbWidth";
			this.tbWidth.Size = new System.Drawing.Size(60, 16);
			this.tbWidth.TabIndex = 3;
			this.tbWidth.TabStop = false;
			this.tbWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbHeight
			// 
			this.tbHeight.BackColor = System.Drawing.SystemColors.Control;
			this.tbHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbHeight.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbHeight.Location = new System.Drawing.Point(103, 104);
			this.tbHeight.Name = "tbHeight";
			this.tbHeight.Size = new System.Drawing.Size(60, 16);
			this.tbHeight.TabIndex = 11;
			this.tbHeight.TabStop = false;
			this.tbHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbHeight
			// 
			this.lbHeight.AutoSize = true;
			this.lbHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbHeight.Location = new System.Drawing.Point(24, 104);
			this.lbHeight.Name = "lbHeight";
			this.lbHeight.Size = new System.Drawing.Size(69, 17);
			this.lbHeight.TabIndex = 10;
			this.lbHeight.Text = "门洞高度 H";
			this.lbHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbPage_In_Code
			// 
			this.tbPage_In_Code.BackColor = System.Drawing.SystemColors.Control;
			this.tbPage_In_Code.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbPage_In_Code.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbPage_In_Code.Location = new System.Drawing.Point(103, 77);
			this.tbPage_In_Code.Name = "tbPage_In_Code";
			this.tbPage_In_Code.Size = new System.Drawing.Size(60, 16);
			this.tbPage_In_Code.TabIndex = 1;
			this.tbPage_In_Code.TabStop = false;
			this.tbPage_In_Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbWidth
			// 
			this.lbWidth.AutoSize = true;
			this.lbWidth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbWidth.Location = new System.Drawing.Point(197, 77);
			this.lbWidth.Name = "lbWidth";
			this.lbWidth.Size = new System.Drawing.Size(68, 17);
			this.lbWidth.TabIndex = 0;
			this.lbWidth.Text = "门洞宽度 B";
			this.lbWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbDetails
			// 
			this.gbDetails.Controls.Add(this.lbCode);
			this.gbDetails.Controls.Add(this.lbNumber);
			this.gbDetails.Controls.Add(this.lbPage_In_Code);
			this.gbDetails.Controls.Add(this.tbCode);
			this.gbDetails.Controls.Add(this.lbWidth);
			this.gbDetails.Controls.Add(this.lbThreshold);
			this.gbDetails.Controls.Add(this.tbPage_In_Code);
			this.gbDetails.Controls.Add(this.tbThreshold);
			this.gbDetails.Controls.Add(this.lbHeight);
			this.gbDetails.Controls.Add(this.tbNumber);
			this.gbDetails.Controls.Add(this.tbHeight);
			this.gbDetails.Controls.Add(this.tbWidth);
			this.gbDetails.Controls.Add(this.lbHeight_Non_War);
			this.gbDetails.Controls.Add(this.tbHeight_Non_War);
			this.gbDetails.Controls.Add(this.lbWidth_Before);
			this.gbDetails.Controls.Add(this.lbLength_Before);
			this.gbDetails.Controls.Add(this.lbHeight_Before);
			this.gbDetails.Controls.Add(this.lbHeight_War);
			this.gbDetails.Controls.Add(this.tbSide);
			this.gbDetails.Controls.Add(this.tbSide_Hinge);
			this.gbDetails.Controls.Add(this.lbSide_Lock);
			this.gbDetails.Controls.Add(this.tbHeight_Before);
			this.gbDetails.Controls.Add(this.tbWidth_Before);
			this.gbDetails.Controls.Add(this.tbSide_Lock);
			this.gbDetails.Controls.Add(this.lbSide);
			this.gbDetails.Controls.Add(this.lbSide_Hinge);
			this.gbDetails.Controls.Add(this.tbVolume);
			this.gbDetails.Controls.Add(this.tbInwall_Depth);
			this.gbDetails.Controls.Add(this.tbWall_Thickness);
			this.gbDetails.Controls.Add(this.tbRing_Distance);
			this.gbDetails.Controls.Add(this.tbMaterial);
			this.gbDetails.Controls.Add(this.tbThreshold_Height_War);
			this.gbDetails.Controls.Add(this.tbThreshold_Height);
			this.gbDetails.Controls.Add(this.tbUpper_Wall);
			this.gbDetails.Controls.Add(this.tbHeight_War);
			this.gbDetails.Controls.Add(this.lbVolume);
			this.gbDetails.Controls.Add(this.lbWall_Thickness);
			this.gbDetails.Controls.Add(this.lbThreshold_Height_War);
			this.gbDetails.Controls.Add(this.lbMaterial);
			this.gbDetails.Controls.Add(this.lbInwall_Depth);
			this.gbDetails.Controls.Add(this.lbThreshold_Height);
			this.gbDetails.Controls.Add(this.lbRing_Distance);
			this.gbDetails.Controls.Add(this.lbUpper_Wall);
			this.gbDetails.Controls.Add(this.tbRing_Number);
			this.gbDetails.Controls.Add(this.tbLength_Before);
			this.gbDetails.Controls.Add(this.lbGenre);
			this.gbDetails.Controls.Add(this.lbRing_Number);
			this.gbDetails.Controls.Add(this.lbGrade);
			this.gbDetails.Controls.Add(this.tbGenre);
			this.gbDetails.Controls.Add(this.lbRing_Diameter);
			this.gbDetails.Controls.Add(this.tbGrade);
			this.gbDetails.Controls.Add(this.tbRing_Diameter);
			this.gbDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDetails.Location = new System.Drawing.Point(0, 581);
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.Size = new System.Drawing.Size(494, 270);
			this.gbDetails.TabIndex = 24;
			this.gbDetails.TabStop = false;
			this.gbDetails.Text = "详细数据";
			// 
			// lbCode
			// 
			this.lbCode.AutoSize = true;
			this.lbCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbCode.Location = new System.Drawing.Point(61, 23);
			this.lbCode.Name = "lbCode";
			this.lbCode.Size = new System.Drawing.Size(32, 17);
			this.lbCode.TabIndex = 0;
			this.lbCode.Text = "图集";
			this.lbCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbNumber
			// 
			this.lbNumber.AutoSize = true;
			this.lbNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbNumber.Location = new System.Drawing.Point(233, 23);
			this.lbNumber.Name = "lbNumber";
			this.lbNumber.Size = new System.Drawing.Size(32, 17);
			this.lbNumber.TabIndex = 0;
			this.lbNumber.Text = "门扇";
			this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbPage_In_Code
			// 
			this.lbPage_In_Code.AutoSize = true;
			this.lbPage_In_Code.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbPage_In_Code.Location = new System.Drawing.Point(37, 77);
			this.lbPage_In_Code.Name = "lbPage_In_Code";
			this.lbPage_In_Code.Size = new System.Drawing.Size(56, 17);
			this.lbPage_In_Code.TabIndex = 0;
			this.lbPage_In_Code.Text = "图集页码";
			this.lbPage_In_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbCode
			// 
			this.tbCode.BackColor = System.Drawing.SystemColors.Control;
			this.tbCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbCode.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbCode.Location = new System.Drawing.Point(103, 23);
			this.tbCode.Name = "tbCode";
			this.tbCode.Size = new System.Drawing.Size(60, 16);
			this.tbCode.TabIndex = 1;
			this.tbCode.TabStop = false;
			this.tbCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbThreshold
			// 
			this.lbThreshold.AutoSize = true;
			this.lbThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbThreshold.Location = new System.Drawing.Point(61, 50);
			this.lbThreshold.Name = "lbThreshold";
			this.lbThreshold.Size = new System.Drawing.Size(32, 17);
			this.lbThreshold.TabIndex = 10;
			this.lbThreshold.Text = "门槛";
			this.lbThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbThreshold
			// 
			this.tbThreshold.BackColor = System.Drawing.SystemColors.Control;
			this.tbThreshold.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbThreshold.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbThreshold.Location = new System.Drawing.Point(103, 50);
			this.tbThreshold.Name = "tbThreshold";
			this.tbThreshold.Size = new System.Drawing.Size(60, 16);
			this.tbThreshold.TabIndex = 11;
			this.tbThreshold.TabStop = false;
			this.tbThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbNumber
			// 
			this.tbNumber.BackColor = System.Drawing.SystemColors.Control;
			this.tbNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbNumber.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbNumber.Location = new System.Drawing.Point(276, 23);
			this.tbNumber.Name = "tbNumber";
			this.tbNumber.Size = new System.Drawing.Size(60, 16);
			this.tbNumber.TabIndex = 3;
			this.tbNumber.TabStop = false;
			this.tbNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbLength_Before
			// 
			this.lbLength_Before.AutoSize = true;
			this.lbLength_Before.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbLength_Before.Location = new System.Drawing.Point(175, 185);
			this.lbLength_Before.Name = "lbLength_Before";
			this.lbLength_Before.Size = new System.Drawing.Size(90, 17);
			this.lbLength_Before.TabIndex = 18;
			this.lbLength_Before.Text = "门前开启长度 L";
			this.lbLength_Before.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbSide
			// 
			this.lbSide.AutoSize = true;
			this.lbSide.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbSide.Location = new System.Drawing.Point(13, 239);
			this.lbSide.Name = "lbSide";
			this.lbSide.Size = new System.Drawing.Size(80, 17);
			this.lbSide.TabIndex = 14;
			this.lbSide.Text = "门框墙宽度 C";
			this.lbSide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbMaterial
			// 
			this.tbMaterial.BackColor = System.Drawing.SystemColors.Control;
			this.tbMaterial.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbMaterial.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbMaterial.Location = new System.Drawing.Point(276, 50);
			this.tbMaterial.Name = "tbMaterial";
			this.tbMaterial.Size = new System.Drawing.Size(60, 16);
			this.tbMaterial.TabIndex = 5;
			this.tbMaterial.TabStop = false;
			this.tbMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbThreshold_Height_War
			// 
			this.tbThreshold_Height_War.BackColor = System.Drawing.SystemColors.Control;
			this.tbThreshold_Height_War.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbThreshold_Height_War.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbThreshold_Height_War.Location = new System.Drawing.Point(276, 131);
			this.tbThreshold_Height_War.Name = "tbThreshold_Height_War";
			this.tbThreshold_Height_War.Size = new System.Drawing.Size(60, 16);
			this.tbThreshold_Height_War.TabIndex = 5;
			this.tbThreshold_Height_War.TabStop = false;
			this.tbThreshold_Height_War.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbThreshold_Height
			// 
			this.tbThreshold_Height.BackColor = System.Drawing.SystemColors.Control;
			this.tbThreshold_Height.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbThreshold_Height.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbThreshold_Height.Location = new System.Drawing.Point(276, 104);
			this.tbThreshold_Height.Name = "tbThreshold_Height";
			this.tbThreshold_Height.Size = new System.Drawing.Size(60, 16);
			this.tbThreshold_Height.TabIndex = 5;
			this.tbThreshold_Height.TabStop = false;
			this.tbThreshold_Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbVolume
			// 
			this.lbVolume.AutoSize = true;
			this.lbVolume.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbVolume.Location = new System.Drawing.Point(347, 239);
			this.lbVolume.Name = "lbVolume";
			this.lbVolume.Size = new System.Drawing.Size(56, 17);
			this.lbVolume.TabIndex = 28;
			this.lbVolume.Text = "战时风量";
			this.lbVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbThreshold_Height_War
			// 
			this.lbThreshold_Height_War.AutoSize = true;
			this.lbThreshold_Height_War.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbThreshold_Height_War.Location = new System.Drawing.Point(169, 131);
			this.lbThreshold_Height_War.Name = "lbThreshold_Height_War";
			this.lbThreshold_Height_War.Size = new System.Drawing.Size(96, 17);
			this.lbThreshold_Height_War.TabIndex = 16;
			this.lbThreshold_Height_War.Text = "战时门槛高度H1";
			this.lbThreshold_Height_War.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbMaterial
			// 
			this.lbMaterial.AutoSize = true;
			this.lbMaterial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbMaterial.Location = new System.Drawing.Point(233, 50);
			this.lbMaterial.Name = "lbMaterial";
			this.lbMaterial.Size = new System.Drawing.Size(32, 17);
			this.lbMaterial.TabIndex = 16;
			this.lbMaterial.Text = "材料";
			this.lbMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbThreshold_Height
			// 
			this.lbThreshold_Height.AutoSize = true;
			this.lbThreshold_Height.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbThreshold_Height.Location = new System.Drawing.Point(189, 104);
			this.lbThreshold_Height.Name = "lbThreshold_Height";
			this.lbThreshold_Height.Size = new System.Drawing.Size(76, 17);
			this.lbThreshold_Height.TabIndex = 16;
			this.lbThreshold_Height.Text = "门槛高度 H1";
			this.lbThreshold_Height.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbGenre
			// 
			this.lbGenre.AutoSize = true;
			this.lbGenre.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbGenre.Location = new System.Drawing.Point(371, 23);
			this.lbGenre.Name = "lbGenre";
			this.lbGenre.Size = new System.Drawing.Size(32, 17);
			this.lbGenre.TabIndex = 20;
			this.lbGenre.Text = "类型";
			this.lbGenre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbGrade
			// 
			this.lbGrade.AutoSize = true;
			this.lbGrade.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbGrade.Location = new System.Drawing.Point(347, 77);
			this.lbGrade.Name = "lbGrade";
			this.lbGrade.Size = new System.Drawing.Size(56, 17);
			this.lbGrade.TabIndex = 20;
			this.lbGrade.Text = "防护等级";
			this.lbGrade.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbGenre
			// 
			this.tbGenre.BackColor = System.Drawing.SystemColors.Control;
			this.tbGenre.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbGenre.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbGenre.Location = new System.Drawing.Point(414, 23);
			this.tbGenre.Name = "tbGenre";
			this.tbGenre.Size = new System.Drawing.Size(60, 16);
			this.tbGenre.TabIndex = 21;
			this.tbGenre.TabStop = false;
			this.tbGenre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGrade
			// 
			this.tbGrade.BackColor = System.Drawing.SystemColors.Control;
			this.tbGrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbGrade.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.tbGrade.Location = new System.Drawing.Point(414, 77);
			this.tbGrade.Name = "tbGrade";
			this.tbGrade.Size = new System.Drawing.Size(60, 16);
			this.tbGrade.TabIndex = 21;
			this.tbGrade.TabStop = false;
			this.tbGrade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbModel
			// 
			this.lbModel.BackColor = System.Drawing.SystemColors.Control;
			this.lbModel.FormattingEnabled = true;
			this.lbModel.ItemHeight = 17;
			this.lbModel.Location = new System.Drawing.Point(162, 74);
			this.lbModel.Name = "lbModel";
			this.lbModel.Size = new System.Drawing.Size(106, 174);
			this.lbModel.TabIndex = 75;
			this.lbModel.SelectedValueChanged += new System.EventHandler(this.LbModel_SelectedValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Location = new System.Drawing.Point(147, 290);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 17);
			this.label4.TabIndex = 19;
			this.label4.Text = "开启状态";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btTurnLeft);
			this.groupBox1.Controls.Add(this.btTurnRight);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(386, 261);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(100, 45);
			this.groupBox1.TabIndex = 77;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "角度";
			// 
			// btTurnLeft
			// 
			this.btTurnLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btTurnLeft.Location = new System.Drawing.Point(52, 15);
			this.btTurnLeft.Name = "btTurnLeft";
			this.btTurnLeft.Size = new System.Drawing.Size(40, 23);
			this.btTurnLeft.TabIndex = 70;
			this.btTurnLeft.Text = "-90°";
			this.btTurnLeft.UseVisualStyleBackColor = true;
			this.btTurnLeft.Click += new System.EventHandler(this.BtTurnRightOrTurnLeft_Click);
			// 
			// btTurnRight
			// 
			this.btTurnRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btTurnRight.Location = new System.Drawing.Point(6, 15);
			this.btTurnRight.Name = "btTurnRight";
			this.btTurnRight.Size = new System.Drawing.Size(40, 23);
			this.btTurnRight.TabIndex = 70;
			this.btTurnRight.Text = "+90°";
			this.btTurnRight.UseVisualStyleBackColor = true;
			this.btTurnRight.Click += new System.EventHandler(this.BtTurnRightOrTurnLeft_Click);
			// 
			// gbDirection
			// 
			this.gbDirection.Controls.Add(this.rbClockwise);
			this.gbDirection.Controls.Add(this.rbAntiClockwise);
			this.gbDirection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDirection.Location = new System.Drawing.Point(273, 261);
			this.gbDirection.Name = "gbDirection";
			this.gbDirection.Size = new System.Drawing.Size(100, 45);
			this.gbDirection.TabIndex = 76;
			this.gbDirection.TabStop = false;
			this.gbDirection.Text = "方向";
			// 
			// rbClockwise
			// 
			this.rbClockwise.AutoSize = true;
			this.rbClockwise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbClockwise.Location = new System.Drawing.Point(51, 15);
			this.rbClockwise.Name = "rbClockwise";
			this.rbClockwise.Size = new System.Drawing.Size(56, 22);
			this.rbClockwise.TabIndex = 1;
			this.rbClockwise.Text = "左开";
			this.rbClockwise.UseVisualStyleBackColor = true;
			this.rbClockwise.CheckedChanged += new System.EventHandler(this.FlipDoor);
			// 
			// rbAntiClockwise
			// 
			this.rbAntiClockwise.AutoSize = true;
			this.rbAntiClockwise.Checked = true;
			this.rbAntiClockwise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbAntiClockwise.Location = new System.Drawing.Point(6, 15);
			this.rbAntiClockwise.Name = "rbAntiClockwise";
			this.rbAntiClockwise.Size = new System.Drawing.Size(56, 22);
			this.rbAntiClockwise.TabIndex = 0;
			this.rbAntiClockwise.TabStop = true;
			this.rbAntiClockwise.Text = "右开";
			this.rbAntiClockwise.UseVisualStyleBackColor = true;
			this.rbAntiClockwise.CheckedChanged += new System.EventHandler(this.FlipDoor);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label5.Location = new System.Drawing.Point(5, 14);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 17);
			this.label5.TabIndex = 10;
			this.label5.Text = "关键字";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(5, 258);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 17);
			this.label1.TabIndex = 19;
			this.label1.Text = "偏移";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// nudIncrement
			// 
			this.nudIncrement.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudIncrement.Location = new System.Drawing.Point(96, 255);
			this.nudIncrement.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudIncrement.Name = "nudIncrement";
			this.nudIncrement.Size = new System.Drawing.Size(62, 23);
			this.nudIncrement.TabIndex = 20;
			this.nudIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudIncrement.ValueChanged += new System.EventHandler(this.CkHingeOrOffset_CheckedChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.label2.Location = new System.Drawing.Point(5, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(265, 17);
			this.label2.TabIndex = 19;
			this.label2.Text = "支持型号、多种类型、宽/高度，参数用空格分开";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelResult
			// 
			this.labelResult.AutoSize = true;
			this.labelResult.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelResult.Location = new System.Drawing.Point(162, 57);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(56, 17);
			this.labelResult.TabIndex = 10;
			this.labelResult.Text = "型号列表";
			this.labelResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pbDetails
			// 
			this.pbDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pbDetails.Location = new System.Drawing.Point(0, 344);
			this.pbDetails.Name = "pbDetails";
			this.pbDetails.Size = new System.Drawing.Size(494, 232);
			this.pbDetails.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDetails.TabIndex = 45;
			this.pbDetails.TabStop = false;
			// 
			// pbPreview
			// 
			this.pbPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pbPreview.Location = new System.Drawing.Point(273, 39);
			this.pbPreview.Name = "pbPreview";
			this.pbPreview.Size = new System.Drawing.Size(215, 215);
			this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPreview.TabIndex = 44;
			this.pbPreview.TabStop = false;
			// 
			// AddRFDoor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(494, 851);
			this.Controls.Add(this.tbFindModel);
			this.Controls.Add(this.btFind);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ckDoorway);
			this.Controls.Add(this.lbModel);
			this.Controls.Add(this.nudIncrement);
			this.Controls.Add(this.nudWall);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelWall);
			this.Controls.Add(this.cbStatus);
			this.Controls.Add(this.cbScale);
			this.Controls.Add(this.labelShow);
			this.Controls.Add(this.pbDetails);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.gbDetails);
			this.Controls.Add(this.pbPreview);
			this.Controls.Add(this.labelScale);
			this.Controls.Add(this.ckShow);
			this.Controls.Add(this.gbParameter);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbDirection);
			this.Controls.Add(this.ckHinge);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelResult);
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddRFDoor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加 人防门";
			this.Load += new System.EventHandler(this.Add_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudWall)).EndInit();
			this.gbParameter.ResumeLayout(false);
			this.gbParameter.PerformLayout();
			this.gbDetails.ResumeLayout(false);
			this.gbDetails.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.gbDirection.ResumeLayout(false);
			this.gbDirection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudIncrement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
