/*
 * Runs a WinForms dialog inside ZwCAD that places passage doors, either civil-defence (人防门) or
 * fire doors (防火门), with their openings into the wall entities a drawn line crosses, and offers
 * batch edits on door blocks already placed. The user searches by keyword to fill the first-door
 * list, and the chosen relation then fills the second-door list from that door's parsed model
 * parts. Settings persist in the 通道 ini section through ReadIni and WriteIni. The add button hides
 * the form, takes a fence line, copies a matching-width TCH_OPENING from the bn_Open block and
 * inserts one dynamic door block per crossed wall, all in one transaction. The other buttons each
 * repeat selection loops in their own transactions to flip, snap, relabel, rescale or change the
 * state of door blocks, and the init flag keeps list rebuilds from triggering the second-door
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using TDbObject;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Point3d = ZwSoft.ZwCAD.Geometry.Point3d;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;

namespace PririTro.Door
{
    public partial class AisleDoor : Form
    {
        /// <summary>
        /// True while a list's data source is being replaced. The first-door and relation
        /// SelectedIndexChanged handlers skip GetSecondDoor while it is set, so rebuilding a list
        /// does not recompute or warn about the second door against a half-filled form.
        /// </summary>
        private bool init = false;

        public AisleDoor()
        {
            InitializeComponent();

            // Scale choices are set in the constructor rather than in Load, so they already exist
            // when ReadIni restores the saved ratio. Each entry is later split on ':' and its
            // second part is used as the text scale denominator, e.g. 150 from 1:150.
            this.comboBoxScale.DataSource = new List<string>
                {"1:150", "1:100", "1:50", "1:200"};
        }

        /// <summary>
        /// Fills the fixed lists and then restores saved settings. The ini values can only select
        /// items that already exist in these DropDownList combos.
        /// </summary>
        private void AisleDoor_Load(object sender, EventArgs e)
        {
            // Assigning comboBoxDoorType.DataSource fires its SelectedIndexChanged handler, which
            // rebuilds the relation list and may load the civil-defence catalogue. That handler
            // sets init back to false itself when it finishes.
            init = true;

            this.comboBoxDoorType.DataSource = new List<string> {
                "人防门",
                "防火门" };
            // buttonOK_Click compares the direction text with 起点 literally; any other value counts
            // as the end direction.
            this.comboBoxDirection.DataSource = new List<string> {
                "起点", "终点" };
            // These texts are written unchanged into the 状态 dynamic property of civil-defence
            // blocks by buttonOK_Click and buttonEditStatus_Click.
            this.comboBoxStatus.DataSource = new List<string> {
                "开启",
                "关闭",
                "垂直"};

            init = false;

            // Runs last, once every combo has a data source, because ReadIni sets Text values that
            // must match existing items.
            ReadIni();
        }

        /// <summary>
        /// Hides the form, saves settings, then lets the user draw a fence line. Each TCH_WALL the
        /// line cuts gets a door, at most two. For 一框两门 and 防火-防密门 both doors go on the nearest
        /// wall. Failures are gathered per door in doorMsgs and shown together at the end, so one
        /// bad model stops the others only when its block cannot be imported.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The form is hidden so the user can pick in the drawing. Only the empty-first-door
            // path shows it again.
            Hide();

            // Settings are saved before any check, so a rejected run still stores the current
            // choices.
            WriteIni();

            // 主门不能为空
            if (comboBoxFirstDoor.Text == string.Empty)
            {
                MessageBox.Show("主门为空，请重新搜索选择。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Show();

                // Setting None overrides the OK DialogResult assigned to the button, so the dialog
                // stays open and the user can search again.
                this.DialogResult = DialogResult.None;

                return;
            }

            // Per-door failure texts, shown in one message box after the transaction.
            var doorMsgs = new List<string>();

            // Ids of the copied openings; after commit they are handed to the queued move command.
            var idsCanDraw = new List<ObjectId>();

            var blockName = string.Empty;

            // All drawing work runs against the active document; the form keeps no reference to it
            // between clicks.
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;

            using (var trans = db.TransactionManager.StartTransaction())
            {
                // LineJig returns false when the user cancels. The method then returns without
                // committing this transaction and leaves the form hidden.
                if (!LineJigger.LineJig(out var selectLine))
                {
                    return;
                }

                // The jig line only serves as a fence. It is erased, and its endpoints are reused
                // as the corners of a crossing window.
                EntTools.Erase(selectLine.ObjectId);

                // 选中门窗
                var selRes = ed.SelectCrossingWindow(selectLine.StartPoint, selectLine.EndPoint);

                // A cancelled or empty window ends the command.
                if (selRes.Status != PromptStatus.OK)
                {
                    return;
                }

                // 只获取选择集中的截止墙体
                var walls_Select = selRes.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == "TCH_WALL")
                    .Select(d => d.GetObject(OpenMode.ForRead)).Cast<Curve>().ToList();

                // Only entities whose DXF name is TCH_WALL are kept and cast to Curve; with none
                // in the window the command ends.
                if (walls_Select.Count == 0)
                {
                    return;
                }

                // 获取相交的墙体，然后根据垂直距离排序
                var walls_Insert = walls_Select.Where(d => GeoMath.Plsls(new Line(d.StartPoint, d.EndPoint),
                        selectLine, out Point3d _)).OrderBy(d => GeoMath.Dpp(CommonTools.GetMidPt(d), selectLine.StartPoint))
                    .ToList();

                // walls_Insert keeps the walls whose start-to-end line Plsls reports as crossing
                // the fence. They are ordered by the distance from each wall midpoint to the fence
                // start, so the wall nearest where drawing began comes first. The window can catch
                // walls the fence does not cut, which is why this second filter is needed.
                if (walls_Insert.Count == 0)
                {
                    return;
                }

                // 添加相应图层
                CommonTools.AddAndSetLayer(db, CommonArgs.layerDoor, "", 7);
                // Both the door layer and the fire-door layer are ensured here; the door blocks
                // themselves are inserted on layerDoor.
                CommonTools.AddAndSetLayer(db, CommonArgs.layerFHDoor, "", 7);

                // 一框两门
                if (comboBoxRelation.Text == "一框两门" ||
                    comboBoxRelation.Text == "防火-防密门")
                {
                    // For the shared-frame relations the nearest wall is listed twice, so the loop
                    // runs twice on one wall. The first pass places the opening and the first
                    // door; the second pass only adds the other door.
                    walls_Insert = new List<Curve> { walls_Insert.FirstOrDefault(), walls_Insert.FirstOrDefault() };
                }

                // pt1, pt2 and rotate live outside the loop because the second pass of a
                // shared-frame relation reuses the first pass's position and angle instead of
                // computing its own.
                var pt1 = Point2d.Origin;
                var pt2 = Point2d.Origin;

                var rotate = 0d;

                // 获取门
                for (var i = 0; i < walls_Insert.Count; i++)
                {
                    // 两框两门
                    if (i > 1)
                    {
                        // At most two walls are used; a fence that crosses three or more walls
                        // ignores the rest.
                        break;
                    }

                    // Block attributes for the insert; only 型号 is added, and it holds the model
                    // text.
                    var dicProps = new Dictionary<string, string>();
                    // Doors are inserted at unit scale. Their size comes from dynamic properties
                    // set after insertion.
                    var insertDoorScale = new Scale3d(1);

                    var wall = walls_Insert[i];

                    // 墙TCH
                    var wallTCH_TCH = VerSionDifference.GetTDbWall(wall);

                    // 起点终点平移墙中线
                    var wallLine = GeoMath.Lsld(
                        new LineSegment2d(GeoMath.ConvertTo2d(wall.StartPoint),
                            GeoMath.ConvertTo2d(wall.EndPoint)),
                        (wallTCH_TCH.RightWidth - wallTCH_TCH.LeftWidth) / 2
                    );

                    // 门墙总宽 = 墙厚 + 门洞外延尺寸
                    var wallTotalW = wallTCH_TCH.TotalWidth + Convert.ToDouble(numericUpDownWallDis.Value);

                    // 计算交点
                    GeoMath.Plsls(GeoMath.ConvertTo2d(selectLine), wallLine, out Point2d cross);

                    // info is filled only for civil-defence doors and tch_door only for fire
                    // doors. The steps after insertion test which one is non-null to choose the
                    // initialiser.
                    RFDoorDetail info = null;

                    DoorArgs.FHDoor tch_door = null;

                    // 获取门的类型
                    var doorModel = (i == 0) ? comboBoxFirstDoor.Text : comboBoxSecondDoor.Text;

                    // 防火-防密门，门的顺序变化
                    if (comboBoxRelation.Text == "防火-防密门")
                    {
                        // With 防火-防密门 the order flips: the first pass draws the second-list door,
                        // and isRF below is forced true for that pass. The civil-defence door is
                        // therefore placed first and owns the opening.
                        doorModel = (i == 0) ? comboBoxSecondDoor.Text : comboBoxFirstDoor.Text;
                    }

                    // An empty second-door selection makes the second pass skip its door without a
                    // message.
                    if (doorModel != string.Empty)
                    {
                        // 获取门的参数
                        var doorArgs = DoorTools.GetDoorModelPara(doorModel);

                        // doorArgs[1] is the width part in units of 100, so 15 gives doorW 1500.
                        // The same product is matched against opening widths further down.
                        if (doorArgs.Count > 0)
                        {
                            // 门宽
                            var doorW = Convert.ToInt32(doorArgs[1]) * 100;

                            // isRF selects the catalogue lookup and the extra civil-defence
                            // offsets. It is true for every door when the type is 人防门, and for the
                            // first pass of 防火-防密门.
                            var isRF = comboBoxDoorType.Text == "人防门" ||
                                       (comboBoxRelation.Text == "防火-防密门" && i == 0);

                            if (isRF)
                            {
                                // The civil-defence door is looked up by exact model in the cached
                                // Cmds.allDoors, and its details come from
                                // ServerArgs.GetDoorDetail. A missing model or a failed fetch adds
                                // a message and skips this door.
                                var rfDoor = Cmds.allDoors.Where(d => d.Model == doorModel).FirstOrDefault();

                                if (rfDoor != null)
                                {
                                    info = ServerArgs.GetDoorDetail(rfDoor);
                                }

                                if (info != null)
                                {
                                    // Block choice: Number 双扇门 gives the double block; otherwise
                                    // Genre 防爆波活门 gives the blast block; otherwise the single
                                    // block.
                                    blockName = (info.Number == "双扇门")
                                                ? DoorArgs.blockRFDoorDouble_R
                                                : info.Genre == "防爆波活门"
                                                    ? DoorArgs.blockRFDoorBlast_R
                                                    : DoorArgs.blockRFDoorSingle_R;

                                    // 人防门口附加门块尺寸
                                    wallTotalW += info.Side_Lock;
                                }
                                else
                                {
                                    doorMsgs.Add(string.Format("门 {0} 信息获取失败。", doorModel));

                                    continue;
                                }
                            }
                            else
                            {
                                // 获取门的信息
                                if (GetFhDoor(doorArgs, doorModel, out tch_door))
                                {
                                    // 确定门的名称
                                    blockName = (doorW > 1000) ? DoorArgs.blockFHDoorDouble : DoorArgs.blockFHDoorSingle;
                                }
                                else
                                {
                                    // GetFhDoor returns false only when building the record
                                    // throws, e.g. on a non-numeric width. On success a doorW
                                    // above 1000 selects the double fire block, so width 10 (1000)
                                    // stays single and 11 (1100) becomes double.
                                    doorMsgs.Add(string.Format("门 {0} 参数转换失败。", doorModel));

                                    continue;
                                }
                            }

                            // 判断是添加单个门
                            if (!(i == 1 && (comboBoxRelation.Text == "一框两门" || comboBoxRelation.Text == "防火-防密门")))
                            {
                                // Wall-middle mode: pt1 is Plm of wallLine moved with Plpd by
                                // minus half the door width, and rotate is the wall angle from
                                // Alx. wallTotalW and the wall-distance box are not used in this
                                // mode.
                                if (radioButtonMiddle.Checked)
                                {
                                    pt1 = GeoMath.Plpd(GeoMath.Plm(wallLine), wallLine, -doorW / 2);

                                    rotate = GeoMath.Alx(wallLine);

                                    // Flip rule: add π to rotate and move pt1 with Plpd by doorW
                                    // in two cases. One is when 起点 is chosen and Ipl puts the
                                    // fence start at VTV.Right; the other is when another
                                    // direction is chosen and Ipl does not. The doorW shift
                                    // compensates the insertion point for the half-turn.
                                    if ((comboBoxDirection.Text == "起点" &&
                                         GeoMath.Ipl(GeoMath.ConvertTo2d(selectLine.StartPoint), wallLine) ==
                                         GeoMath.VTV.Right) ||
                                        (comboBoxDirection.Text != "起点" &&
                                         GeoMath.Ipl(GeoMath.ConvertTo2d(selectLine.StartPoint), wallLine) !=
                                         GeoMath.VTV.Right))
                                    {
                                        rotate += Math.PI;

                                        pt1 = GeoMath.Plpd(pt1, wallLine, doorW);
                                    }
                                }
                                else
                                {
                                    // 判断交点靠近起点
                                    if (!IsNearStart(cross, wallLine))
                                    {
                                        // 交换起终点
                                        wallLine = new LineSegment2d(wallLine.EndPoint, wallLine.StartPoint);
                                    }

                                    // 起点平移附加门洞宽度
                                    pt1 = GeoMath.Plpd(wallLine.StartPoint, wallLine, wallTotalW);

                                    // Wall-end mode: wallLine is reversed when needed so that its
                                    // start is the end nearer the crossing point, and pt1 sits
                                    // wallTotalW from that start. Example: a total wall width of
                                    // 200, a box value of 100 and a Side_Lock of 150 give 450 for
                                    // a civil-defence door.
                                    rotate = GeoMath.Alx(wallLine);

                                    // 判断旋转角度
                                    if ((comboBoxDirection.Text == "起点" &&
                                         GeoMath.Ipl(GeoMath.ConvertTo2d(selectLine.StartPoint), wallLine) ==
                                         GeoMath.VTV.Right) ||
                                        (comboBoxDirection.Text != "起点" &&
                                         GeoMath.Ipl(GeoMath.ConvertTo2d(selectLine.StartPoint), wallLine) !=
                                         GeoMath.VTV.Right))
                                    {
                                        // Same flip rule as wall-middle mode, tested against the
                                        // possibly reversed wallLine.
                                        rotate += Math.PI;

                                        pt1 = GeoMath.Plpd(pt1, wallLine, doorW);
                                    }
                                }
                            }

                            // pt1 places the opening copy, and pt2 is where the door block goes.
                            // They differ only for civil-defence doors.
                            pt2 = pt1;

                            // 人防门绘制门口附加图块位置
                            if (isRF)
                            {
                                // Civil-defence blocks are offset from the opening point with
                                // Ppldn by minus half the wall's total width.
                                pt2 = GeoMath.Ppldn(pt2, wallLine, -wallTCH_TCH.TotalWidth / 2);

                                // 门口不旋转
                                if (i == 1 && comboBoxRelation.Text == "一框两门")
                                {
                                    // Second door of 一框两门: its angle is set opposite to the first
                                    // door's, either adding π to the wall angle or resetting to
                                    // it. pt2 moves by plus or minus doorW to match, so the two
                                    // doors in one frame face opposite ways.
                                    if (rotate == GeoMath.Alx(wallLine))
                                    {
                                        rotate += Math.PI;

                                        pt2 = GeoMath.Plpd(pt2, wallLine, doorW);
                                    }
                                    else
                                    {
                                        rotate = GeoMath.Alx(wallLine);

                                        pt2 = GeoMath.Plpd(pt2, wallLine, -doorW);
                                    }
                                }
                                else if (rotate != GeoMath.Alx(wallLine))
                                {
                                    // A single civil-defence door whose angle differs from the
                                    // wall angle gets a further Ppldn by the full wall width,
                                    // which turns the earlier minus-half offset into plus half.
                                    pt2 = GeoMath.Ppldn(pt2, wallLine, wallTCH_TCH.TotalWidth);
                                }
                            }
                        }
                        else
                        {
                            // 当前门信息采集失败
                            doorMsgs.Add(string.Format("门 {0} 参数获取失败。", doorModel));

                            // A model whose parameters cannot be parsed adds a message and moves
                            // on to the next wall.
                            continue;
                        }

                        // Called before the block imports below, which read DoorArgs.dicDoorFiles
                        // and DoorArgs.doorFiles.
                        DoorTools.GetDoorFiles();

                        // 如果门口为一框两门第二次循环则跳过门洞绘制
                        if (!(i == 1 && (comboBoxRelation.Text == "一框两门" || 
                                         comboBoxRelation.Text == "防火-防密门")))
                        {
                            // The opening is drawn once per frame, so this block is skipped on the
                            // second pass of the shared-frame relations.
                            var blockTable = (BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead);

                            // bn_Open is imported only when the block table lacks it. A failed
                            // import adds a message, but the door itself is still inserted.
                            if (!blockTable.Has(DoorArgs.bn_Open) && !CommonTools.DownloadFileAndImportBlock(db,
                                    ServerArgs.cvtf, DoorArgs.dicDoorFiles, DoorArgs.doorFiles, new[] { DoorArgs.bn_Open }))
                            {
                                doorMsgs.Add("门洞下载失败，请检查网络。");
                            }

                            if (blockTable.Has(DoorArgs.bn_Open))
                            {
                                var openDefine = (BlockTableRecord)blockTable[DoorArgs.bn_Open].GetObject(OpenMode.ForRead);

                                // 复制同宽门洞到插入位置
                                foreach (ObjectId openId in openDefine)
                                {
                                    // The bn_Open definition is scanned for TCH_OPENING entities
                                    // whose width equals doorW, and the first match is used. A
                                    // width with no such sample yields no opening and no message.
                                    if (openId.ObjectClass.DxfName != "TCH_OPENING")
                                    {
                                        continue;
                                    }

                                    var openEnt = (Entity)openId.GetObject(OpenMode.ForRead);

                                    var opening = VerSionDifference.GetTDbOpening(openEnt);

                                    if (opening != null && opening.Width == Convert.ToInt32(doorArgs[1]) * 100)
                                    {
                                        // The copy base is the left edge of the opening's extents
                                        // at mid-height. The copy is placed on pt1 and then
                                        // rotated about pt1 by the door angle.
                                        var basePt = openEnt.GeometricExtents.MinPoint + new Vector3d(0,
                                            (openEnt.GeometricExtents.MaxPoint.Y - openEnt.GeometricExtents.MinPoint.Y) / 2, 0);

                                        var copyId = EntTools.Copy(db, basePt, GeoMath.ConvertTo3d(pt1),
                                            new[] { openId })[openId];

                                        EntTools.Rotate(copyId, GeoMath.ConvertTo3d(pt1), rotate);

                                        idsCanDraw.Add(copyId);

                                        break;
                                    }
                                }
                            }
                        }

                        // A door block that cannot be imported stops the whole loop. Doors and
                        // openings already made in this run are still committed.
                        if (!CommonTools.DownloadFileAndImportBlock(db, ServerArgs.cvtf, DoorArgs.dicDoorFiles, 
                            DoorArgs.doorFiles, new[] { blockName }))
                        {
                            break;
                        }

                        dicProps.Add("型号", doorModel);

                        // Inserted in the current space on layerDoor at pt2, with unit scale and
                        // the computed angle.
                        var objId = DotNetARX.BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonArgs.layerDoor,
                            blockName, GeoMath.ConvertTo3d(pt2), insertDoorScale, rotate, dicProps);

                        if (objId != ObjectId.Null)
                        {
                            // Every inserted door takes its 墙厚 from the wall's TotalWidth, not
                            // from wallTotalW.
                            objId.SetDynBlockValue("墙厚", wallTCH_TCH.TotalWidth);

                            // 动态设置 附加人防门尺寸
                            if (DoorArgs.blockRFDoors.Contains(blockName) && info != null)
                            {
                                // Civil-defence blocks are initialised from a fresh GetDoorDetail
                                // lookup of the same model, then given the status chosen in the
                                // form.
                                DoorTools.InitializeRFDoor(objId,
                                    ServerArgs.GetDoorDetail(Cmds.allDoors.Where(d => d.Model == doorModel).FirstOrDefault())
                                );

                                // 设置开启状态
                                objId.SetDynBlockValue("状态", comboBoxStatus.Text);
                            }
                            // 防火门设置
                            else if (DoorArgs.blockFHDoors.Contains(blockName) && tch_door != null)
                            {
                                // Fire blocks are initialised from the record that GetFhDoor built
                                // earlier in this pass.
                                DoorTools.InitializeFHDoor(objId, tch_door);
                            }

                            // Called for both door kinds with the ratio's denominator, e.g. 100
                            // for 1:100.
                            DoorTools.AdjustRFDoorText(db, objId, Convert.ToInt32(comboBoxScale.Text.Split(':')[1]));

                            // 更新门窗，解决部分型号不显示问题
                            DoorTools.UpdateDoorModel(objId.GetObject(OpenMode.ForRead) as BlockReference);
                        }
                    }
                }

                // The commit covers every door and opening made in the loop, including runs cut
                // short by the import break.
                trans.Commit();
            }

            if (idsCanDraw.Count > 0)
            {
                // The copied openings are set as the implied selection and then cleared. The
                // queued string runs a move with the p (previous) option and zero displacement,
                // then starts _drawAisle again without echo.
                ed.SetImpliedSelection(idsCanDraw.ToArray());

                ed.SetImpliedSelection(new ObjectId[0]);

                doc.SendStringToExecute("_move p  0,0 @0,0 _drawAisle ", true, false, false);
            }

            if (doorMsgs.Count > 0)
            {
                // Messages from all doors are joined with newlines into one error box, shown after
                // the command string is queued.
                MessageBox.Show(string.Join("\n", doorMsgs.ToArray()), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs SearchDoor even when the keyword is empty; SearchDoor then clears both lists.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchDoor();
        }

        /// <summary>
        /// Changing the first door rebuilds the second-door list, unless init marks a list rebuild
        /// in progress.
        /// </summary>
        private void comboBoxFirstDoor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!init)
            {
                GetSecondDoor();
            }
        }

        /// <summary>
        /// The relation list depends on the door type: four relations for 人防门, two otherwise.
        /// Replacing the list fires comboBoxRelation_SelectedIndexChanged, which init suppresses.
        /// For 人防门 the catalogue is also loaded, so searches and relations can read Cmds.allDoors.
        /// </summary>
        private void comboBoxDoorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            init = true;

            if (comboBoxDoorType.Text == "人防门")
            {
                this.comboBoxRelation.DataSource = new List<string> {
                    "同型号",
                    "防密-密闭门",
                    "降等级",
                    "一框两门"
                };

                // A failed catalogue load only shows a notice; the relation list has already been
                // set.
                if (!DoorTools.GetRFDoors())
                {
                    MessageBox.Show("\n门窗数据获取失败，请检查网路", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                this.comboBoxRelation.DataSource = new List<string> {
                    "同型号",
                    "防火-防密门"
                };
            }

            init = false;
        }

        /// <summary>
        /// Same guard as the first-door handler: a new relation recomputes the second list only
        /// outside rebuilds.
        /// </summary>
        private void comboBoxRelation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!init)
            {
                GetSecondDoor();
            }
        }

        private void radioButtonEndPt_CheckedChanged(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;

            // The distance box only affects wall-end placement, so it is enabled exactly while
            // radioButtonEndPt is checked.
            this.numericUpDownWallDis.Enabled = rb.Checked;
        }

        /// <summary>
        /// Flips selected doors so their swing faces a picked point. Once any door has been changed
        /// objId stays set, so the command keeps prompting until an empty selection or a cancelled
        /// point ends it.
        /// </summary>
        private void buttonReDirection_Click(object sender, EventArgs e)
        {
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            var ed = doc.Editor;

            var objId = ObjectId.Null;

            do
            {
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    // Only block references whose names are in DoorArgs.blockDWs can be picked.
                    var doors = LinqToCAD.GetSelectionOfBlockRefs(db, "\n选择门窗", DoorArgs.blockDWs);

                    if (doors.Count == 0)
                    {
                        break;
                    }

                    var endRes = ed.GetPoint(new PromptPointOptions("\n指定门的开向"));

                    if (endRes.Status != PromptStatus.OK)
                    {
                        break;
                    }

                    var endPt = endRes.Value;

                    foreach (var door in doors)
                    {
                        // HasLocationPoint supplies two points from the door block, and doors
                        // without them are skipped.
                        if (CommonTools.HasLocationPoint(door, out var max, out var mix))
                        {
                            var dicProps = CvTools.GetDynProps(door);

                            // line_Max runs from the insertion point toward the width-side
                            // location point. When the block has 门洞宽, its end is reset to that
                            // length so the line matches the opening width.
                            var line_Max = new Line(door.Position, max);

                            if (dicProps.ContainsKey("门洞宽"))
                            {
                                // 门洞宽动态属性长度
                                line_Max.EndPoint = GeoMath.Plpd(door.Position, line_Max,
                                    Convert.ToDouble(door.ObjectId.GetDynBlockValue("门洞宽"))
                                );
                            }

                            // line_Mix does the same on the thickness side, using 墙厚.
                            var line_Mix = new Line(door.Position, mix);

                            if (dicProps.ContainsKey("墙厚"))
                            {
                                // 墙厚动态属性长度
                                line_Mix.EndPoint = GeoMath.Plpd(door.Position, line_Mix,
                                    Convert.ToDouble(door.ObjectId.GetDynBlockValue("墙厚"))
                                );
                            }

                            // 获取旋转中心点
                            var rotatePt = GeoMath.Ppm(line_Max.EndPoint, line_Mix.EndPoint);

                            // 新点向量，判断开向方向
                            var newPt_Vector = endPt - door.Position;

                            // rotatePt is the midpoint of the two line ends, the centre of the
                            // width-by-thickness rectangle. The vector from the insertion point to
                            // the picked point is projected on the width direction (dotP) and on
                            // the reversed thickness direction (dotW).
                            var dotP = GeoMath.DotProduct(newPt_Vector, line_Max.Delta);

                            var dotW = GeoMath.DotProduct(newPt_Vector, -line_Mix.Delta);

                            door.UpgradeOpen();

                            // 开向不变
                            if (dotP > 0 && dotW > 0)
                            {
                                // Both projections positive: the swing already faces the point, so
                                // the door is left unchanged.
                                continue;
                            }

                            // 镜像
                            if (dotP < 0 && dotW > 0)
                            {
                                // dotP negative with dotW positive mirrors the door. Both negative
                                // rotates it by π about rotatePt. All remaining cases, including
                                // dotP positive with dotW negative and any zero product, mirror
                                // and rotate.
                                ScaleDoor(door);
                            }
                            // 旋转
                            else if (dotP < 0 && dotW < 0)
                            {
                                EntTools.Rotate(door, rotatePt, Math.PI);
                            }
                            // 镜像并旋转
                            else
                            {
                                ScaleDoor(door);

                                EntTools.Rotate(door, rotatePt, Math.PI);
                            }

                            // 更新门的型号
                            DoorTools.UpdateDoorModel(door);

                            // 重新获取位置信息
                            if (CommonTools.HasLocationPoint(door, out max, out mix))
                            {
                                // Mirroring negates the X scale about the insertion point, which
                                // moves the rectangle centre by one width. For a 1500-wide door
                                // the centre would sit 1500 away. The centre is rebuilt the same
                                // way and the door moved from it back to rotatePt, so the flip
                                // happens in place.
                                line_Max = new Line(door.Position, max);

                                if (dicProps.ContainsKey("门洞宽"))
                                {
                                    var doorW = Convert.ToDouble(door.ObjectId.GetDynBlockValue("门洞宽"));

                                    // 门洞宽动态属性长度
                                    line_Max.EndPoint = GeoMath.Plpd(door.Position, line_Max, doorW);
                                }

                                line_Mix = new Line(door.Position, mix);

                                if (dicProps.ContainsKey("墙厚"))
                                {
                                    var doorW = Convert.ToDouble(door.ObjectId.GetDynBlockValue("墙厚"));

                                    // 墙厚动态属性长度
                                    line_Mix.EndPoint = GeoMath.Plpd(door.Position, line_Mix, doorW);
                                }

                                // 获取新的中心点
                                var newPt = GeoMath.Ppm(line_Max.EndPoint, line_Mix.EndPoint);

                                // 平移门回到原中心点
                                EntTools.Move(door, newPt, rotatePt);
                            }

                            // Returns the door to read mode before the next door is handled.
                            door.DowngradeOpen();

                            objId = door.ObjectId;
                        }
                    }

                    trans.Commit();
                }
            } while (objId != ObjectId.Null);
        }

        /// <summary>
        /// Snaps selected doors onto nearby TCH_OPENING entities. Doors and openings come from one
        /// crossing window, and each door's centre is moved onto the midpoint of the closest
        /// opening of matching width. Repeats on the same rule as buttonReDirection_Click.
        /// </summary>
        private void buttonNearOpen_Click(object sender, EventArgs e)
        {
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            var ed = doc.Editor;

            var objId = ObjectId.Null;

            do
            {
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    // 选择起始点
                    if (!CommonTools.GetStartPt(ed, out var pt1, out var pt2))
                    {
                        // A false GetStartPt, a failed window, no door blocks or no openings each
                        // end the command.
                        break;
                    }

                    var selRes = ed.SelectCrossingWindow(pt1, pt2);

                    if (selRes.Status != PromptStatus.OK)
                    {
                        break;
                    }

                    // 选中门窗
                    var doors = selRes.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == "INSERT")
                        .Select(d => d.GetObject(OpenMode.ForRead) as BlockReference)
                        .Where(d => DoorArgs.blockDWs.Contains(d.GetBlockName())).ToList();

                    // 选中门窗
                    if (doors.Count == 0)
                    {
                        break;
                    }

                    // 选中门洞
                    var openings = selRes.Value.GetObjectIds().Where(d => d.ObjectClass.DxfName == "TCH_OPENING")
                        .Select(d => d.GetObject(OpenMode.ForRead) as Entity).ToList();

                    // 无门洞
                    if (openings.Count == 0)
                    {
                        break;
                    }

                    foreach (var door in doors)
                    {
                        // 当前门窗截取线判断
                        Point3d pt_Mid;
                        Line l_Hor_Door;
                        Line l_Ver_Door;

                        // The door centre is built as in buttonReDirection_Click: width and
                        // thickness lines from the insertion point, trimmed to 门洞宽 and 墙厚 when
                        // present, then the midpoint of their ends.
                        if (!CommonTools.HasLocationPoint(door, out var hor, out var ver))
                        {
                            continue;
                        }

                        var dicProps = CvTools.GetDynProps(door);

                        l_Hor_Door = new Line(door.Position, hor);

                        if (dicProps.ContainsKey("门洞宽"))
                        {
                            // 门洞宽动态属性长度
                            l_Hor_Door.EndPoint = GeoMath.Plpd(door.Position, l_Hor_Door,
                                Convert.ToDouble(door.ObjectId.GetDynBlockValue("门洞宽")));
                        }

                        l_Ver_Door = new Line(door.Position, ver);

                        if (dicProps.ContainsKey("墙厚"))
                        {
                            // 墙厚动态属性长度
                            l_Ver_Door.EndPoint = GeoMath.Plpd(door.Position, l_Ver_Door,
                                Convert.ToDouble(door.ObjectId.GetDynBlockValue("墙厚")));
                        }

                        pt_Mid = GeoMath.Ppm(l_Hor_Door.EndPoint, l_Ver_Door.EndPoint);

                        // 在门附近搜索门洞
                        var openingsOrderby = openings.Where(d =>
                                // 距离过滤，门洞中点离门中点小于门对角长度加偏移值
                                GeoMath.Dpp(CommonTools.GetMidPt(d), pt_Mid) <=
                                GeoMath.Dpp(l_Hor_Door.EndPoint, l_Ver_Door.EndPoint) + 50
                            ).Where(d => Math.Abs(VerSionDifference.GetTDbOpening(d).Width - Convert.ToDouble(door.ObjectId.GetDynBlockValue("门洞宽"))
                                                  ) < 50) // 允许误差50
                            .OrderBy(d => GeoMath.Dpp(CommonTools.GetMidPt(d), pt_Mid)).ToList();

                        // Candidates must lie within the door's diagonal plus 50 of its centre and
                        // differ from 门洞宽 by less than 50; the nearest wins. Example: a 1500 by
                        // 200 door has a diagonal near 1513, so openings up to about 1563 away
                        // count. An opening 1520 wide passes the width test, while one 1560 wide
                        // does not.
                        if (openingsOrderby.Count != 0)
                        {
                            // 当前门定位的门洞
                            var currOpening = openingsOrderby.FirstOrDefault();

                            // A second crossing window over the chosen opening's extents looks for
                            // its wall. The first TCH_WALL whose angle minus the door rotation
                            // passes GetOrthogonal is used.
                            var currOpeningPts = ed.SelectCrossingWindow(
                                currOpening.GeometricExtents.MinPoint,
                                currOpening.GeometricExtents.MaxPoint
                            );

                            if (currOpeningPts.Status == PromptStatus.OK)
                            {
                                var walls = currOpeningPts.Value.GetObjectIds()
                                    .Where(d => d.ObjectClass.DxfName == "TCH_WALL")
                                    .Select(d => d.GetObject(OpenMode.ForRead) as Curve).Where(d =>
                                        GeoMath.GetOrthogonal(new Line(d.StartPoint, d.EndPoint).Angle - door.Rotation, true)
                                    ).FirstOrDefault();

                                // 门洞所在墙，判断墙角度是否与门水平垂直
                                if (walls != null)
                                {
                                    // 附近门洞口相交墙体，对门墙厚重新赋值
                                    var wallTCH_TCH = VerSionDifference.GetTDbWall(walls);

                                    // With such a wall, the door's 墙厚 is overwritten by the wall's
                                    // TotalWidth and the centre recomputed, so the move uses the
                                    // corrected thickness.
                                    door.ObjectId.SetDynBlockValue("墙厚", wallTCH_TCH.TotalWidth);

                                    // 墙厚动态属性长度
                                    l_Ver_Door.EndPoint = GeoMath.Plpd(door.Position, l_Ver_Door,
                                        Convert.ToDouble(door.ObjectId.GetDynBlockValue("墙厚")));

                                    pt_Mid = GeoMath.Ppm(l_Hor_Door.EndPoint, l_Ver_Door.EndPoint);
                                }
                            }

                            // Moves the door from its centre to the opening midpoint. Without a
                            // matching wall the centre keeps the earlier 墙厚.
                            EntTools.Move(door, pt_Mid, CommonTools.GetMidPt(currOpening));

                            objId = door.ObjectId;
                        }
                    }

                    trans.Commit();
                }
            } while (objId != ObjectId.Null);
        }

        /// <summary>
        /// Shows a fixed prefix guide for the keyword box; nothing is read from the catalogue or
        /// the drawing.
        /// </summary>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("本工具支持搜索常见的人防门及防火门型号。\n" +
                            "型号前缀示例:\n\n" +
                            "1. 国标人防门类型（07FJ03图集）\nBFM\t--\t固定门槛/钢筋混凝土/防护密闭门\nBHFM\t--\t活门槛/钢筋混凝土/防护密闭门\nBM\t--\t固定门槛/钢筋混凝土/密闭门\nBHM\t--\t活门槛/钢筋混凝土/密闭门\nBGFM\t--\t固定门槛/钢结构/防护密闭门\nBGM\t--\t固定门槛/钢结构/密闭门\nBMH\t--\t固定门槛/钢结构/防爆波活门\n"
                            +
                            "\n2. 国标人防门类型（RFJ01-2008图集）\nHFM\t--\t单扇/固定门槛/钢筋混凝土/防护密闭门\nHHFM\t--\t单扇/活门槛/钢筋混凝土/防护密闭门\nHM\t--\t单扇/固定门槛/钢筋混凝土/密闭门\nHHM\t--\t单扇/活门槛/钢筋混凝土/密闭门\nGFM\t--\t单扇/固定门槛/钢结构/防护密闭门\nGHFM\t--\t单扇/活门槛/钢结构/防护密闭门\nGM\t--\t单扇/固定门槛/钢结构/密闭门\nGHM\t--\t单扇/活门槛/钢结构/密闭门\nGSFM\t--\t双扇/固定门槛/钢结构/防护密闭门\nGHSFM\t--\t双扇/活门槛/钢结构/防护密闭门\nGSM\t--\t双扇/固定门槛/钢结构/密闭门\nGHSM\t--\t双扇/活门槛/钢结构/密闭门\nGSFMG\t--\t双扇/无门槛/钢结构/连通口防护密闭门\nHK\t--\t固定门槛/钢结构/防爆波活门\n"
                            +
                            "\n3. 防火门类型常用前缀（12J609图集）\n3.1 首个字母（材料类型）\nM\t--\t木制\nL\t--\t铝制\nG\t--\t钢制\n" + 
                            "3.2 后续字母（功能类型）\nFM甲\t--\t甲级防火门\nFM乙\t--\t乙级防火门\nFM丙\t--\t丙级防火门\nFGM甲\t--\t甲级防火隔声门\nM\t--\t普通门\nLBC\t--\t百叶窗\nC\t--\t普通窗"
                , "搜索帮助", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Repositions the 型号 text of selected doors through the Text Position X and Y dynamic
        /// properties. A door with no other selected door centre within 500 is handled alone;
        /// otherwise it and its neighbours form a group.
        /// </summary>
        private void buttonModelPosition_Click(object sender, EventArgs e)
        {
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            _ = doc.Editor;

            var objId = ObjectId.Null;

            do
            {
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    var doors = LinqToCAD.GetSelectionOfBlockRefs(db, "\n选择门窗：", DoorArgs.blockDWs);

                    if (doors.Count == 0)
                    {
                        break;
                    }

                    // 获取门位置信息
                    var doorPts = new Dictionary<BlockReference, Point3d>();

                    // 计算与批量门构成的特殊情况
                    var qSDoor = new List<BlockReference>();

                    var doorPairs = new Dictionary<BlockReference, List<BlockReference>>();

                    foreach (var door in doors)
                    {
                        if (CommonTools.HasLocationPoint(door, out var Max, out var Mix))
                        {
                            // This centre is simply the midpoint of the two location points,
                            // without the 门洞宽 and 墙厚 trimming used elsewhere.
                            doorPts.Add(door, GeoMath.Ppm(Max, Mix));
                        }
                    }

                    if (doorPts.Count == 0)
                    {
                        break;
                    }

                    for (var i = 0; i < doorPts.Count; i++)
                    {
                        var pair = doorPts.ElementAt(i);

                        if (doorPairs.Count > 0)
                        {
                            // A door already listed in an earlier group is not used to seed
                            // another group.
                            if (doorPairs.SelectMany(d => d.Value).Contains(pair.Key))
                            {
                                continue;
                            }
                        }

                        // currPairs always contains the door itself at distance 0, so a count of 1
                        // means no neighbour within 500.
                        var currPairs = doorPts.Where(d => GeoMath.Dpp(d.Value, pair.Value) < 500)
                            .Select(d => d.Key).ToList();

                        if (currPairs.Count == 1)
                        {
                            qSDoor.Add(pair.Key);
                        }
                        else if (currPairs.Count > 1)
                        {
                            doorPairs.Add(pair.Key, currPairs);
                        }
                    }

                    foreach (var door in qSDoor)
                    {
                        try
                        {
                            // 文字高度
                            var textH = DotNetARX.BlockTools.GetAttributeHeight(door.ObjectId, "型号");

                            // Lone doors: X is half the opening width, and Y is minus the wall
                            // thickness minus 0.8 text heights. Example: 门洞宽 1500, 墙厚 200 and a
                            // text height of 250 give X 750 and Y -400.
                            var wallW = Convert.ToDouble(door.ObjectId.GetDynBlockValue("墙厚"));
                            var doorW = Convert.ToDouble(door.ObjectId.GetDynBlockValue("门洞宽"));

                            DotNetARX.BlockTools.SetDynBlockValue(door.ObjectId, "Text Position X", doorW / 2);
                            DotNetARX.BlockTools.SetDynBlockValue(door.ObjectId, "Text Position Y", -wallW - textH * 0.8);
                        }
                        catch
                        {
                            // A door lacking the attribute or the properties throws here and is
                            // skipped without a message.
                            continue;
                        }
                    }

                    foreach (var door in doorPairs.SelectMany(d => d.Value))
                    {
                        try
                        {
                            // 文字高度
                            var textH = DotNetARX.BlockTools.GetAttributeHeight(door.ObjectId, "型号");

                            var wallW = Convert.ToDouble(door.ObjectId.GetDynBlockValue("墙厚"));
                            var doorW = Convert.ToDouble(door.ObjectId.GetDynBlockValue("门洞宽"));

                            DotNetARX.BlockTools.SetDynBlockValue(door.ObjectId, "Text Position X", doorW / 2);
                            
                            // Grouped doors: fire blocks keep the lone-door Y, while other blocks
                            // get a positive Y of 0.8 text heights, e.g. 200 for a text height of
                            // 250.
                            if (DoorArgs.blockFHDoors.Contains(door.GetBlockName()))
                            {
                                DotNetARX.BlockTools.SetDynBlockValue(door.ObjectId, "Text Position Y", -wallW - textH * 0.8);
                            }
                            else
                            {
                                DotNetARX.BlockTools.SetDynBlockValue(door.ObjectId, "Text Position Y", textH * 0.8);
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }

                    trans.Commit();
                }
            } while (objId != ObjectId.Null);
        }

        /// <summary>
        /// Rescales the 型号 text of selected doors for the chosen ratio, repeating until an empty
        /// selection.
        /// </summary>
        private void buttonModelScale_Click(object sender, EventArgs e)
        {
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            var objId = ObjectId.Null;

            do
            {
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    var doors = LinqToCAD.GetSelectionOfBlockRefs(db, "\n选择门窗", DoorArgs.blockDWs);

                    if (doors.Count == 0)
                    {
                        break;
                    }

                    // 调整文字比例 3.5 / 图模比例
                    foreach (var door in doors)
                    {
                        objId = door.ObjectId;
                        
                        // Takes the denominator, e.g. 200 from 1:200, reading the combo again for
                        // each door.
                        var scale = Convert.ToInt32(comboBoxScale.Text.Split(':')[1]);

                        // Civil-defence names, including the blockRFDoors_Two set, go to
                        // AdjustRFDoorText; every other door block goes to AdjustFHDoorText.
                        if (DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two).Contains(door.GetBlockName()))
                        {
                            DoorTools.AdjustRFDoorText(db, objId, scale, false);
                        }
                        else
                        {
                            DoorTools.AdjustFHDoorText(db, objId, scale, false);
                        }
                    }

                    trans.Commit();
                }
            } while (objId != ObjectId.Null);
        }

        /// <summary>
        /// The HelpRequested handlers show fixed messages when help is asked for on a control,
        /// since the form shows a help button. None of them reads or changes state.
        /// </summary>
        private void comboBoxDoorType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("选择“人防门”：搜索符合条件的人防门型号；\n" +
                            "选择“人防门”：搜索符合条件的防火门型号。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonSearch_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("搜索在范围内，满足关键字的结果，将结果显示到主门列表中。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void comboBoxFirstDoor_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("主门型号，与第一道墙线相交的门窗型号。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void comboBoxRelation_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("主门与次门之间的关系，满足关系的门显示在次门列表。" + "\n1.同型号：次门与主门同型号；" +
                            "\n2.防密-密闭门：主门为防护密闭门时，次门为与之同门槛、同材料的密闭门；" +
                            "\n3.降等级：主门为防护密闭门时，次门是主门相对低防护等级的防护密闭门；" +
                            "\n4.一框两门：次门是与主门同宽同高的人防门，两门同墙；" +
                            "\n5.防火-防密门：范围是防火门时，次门是主门同宽相近高度人防门，两门同墙"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void comboBoxDirection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("选择“起点”，添加的门窗开启方向指向起点；\n选择“终点”，添加的门窗开启方向指向终点。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void radioButtonMiddle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("门窗添加在墙的中间位置。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void radioButtonEndPt_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("可输入与墙端最小距离，添加过程中的画线与墙交点靠近墙起点时，从墙的起点开始" +
                            "\n偏移墙厚 + 规范允许距离 + 墙端最小距离添加门，如果靠近墙终点，则从墙终点开始偏移。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void numericUpDownWallDis_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("墙端方式时，相对墙端点至少偏移墙厚 + 当前数值。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void comboBoxScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("门窗型号的比例。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonModelPosition_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("将选中的门窗型号偏移到门扇对面，若两门距离小于墙厚，则型号偏移到门扇位置。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonModelScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("对选中的门窗将型号文字大小改为 3.5 / 比例值 高度，1：50时字高200。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonReDirection_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("选择一点作为门扇末段方向，对选择的门镜像或旋转。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonNearOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("选择一点作为门扇末段方向，对选择的门镜像或旋转。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("选择两点画与天正墙体相交线，门窗、门洞会添加在相交的墙上。"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Enter searches only when the trimmed text is not blank.
        /// </summary>
        private void textBoxKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && (sender as TextBox).Text.Trim().Length > 0)
            {
                SearchDoor();
            }
        }

        /// <summary>
        /// Sets the 状态 dynamic property of selected civil-defence blocks to the status combo value.
        /// Only names in blockRFDoors can be picked, and the command repeats until an empty
        /// selection.
        /// </summary>
        private void buttonEditStatus_Click(object sender, EventArgs e)
        {
            Hide();

            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            var objId = ObjectId.Null;

            do
            {
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    var doors = LinqToCAD.GetSelectionOfBlockRefs(db, "\n选择人防门", DoorArgs.blockRFDoors);

                    if (doors.Count == 0)
                    {
                        break;
                    }

                    // 设置开启状态
                    foreach (var door in doors)
                    {
                        objId = door.ObjectId;
                        
                        objId.SetDynBlockValue("状态", comboBoxStatus.Text);
                    }

                    trans.Commit();
                }
            } while (objId != ObjectId.Null);
        }

        private void textBoxKeyWord_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("输入门窗型号关键字，可用空格分隔。如：FM 1520"
                , "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonEditStatus_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void comboBoxStatus_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        private void ReadIni()
        {
            // Order matters here. The door type comes first so its handler rebuilds the relation
            // list and loads the catalogue. The keyword comes next so SearchDoor can fill the
            // first-door list. The first door is restored only after that, and its change triggers
            // GetSecondDoor.
            comboBoxDoorType.Text = Commands.ReadIniValue("通道", "类型", "人防门");
            textBoxKeyWord.Text = Commands.ReadIniValue("通道", "搜索", "BFM1520");

            SearchDoor();

            comboBoxFirstDoor.Text = Commands.ReadIniValue("通道", "主门", "BFM1520-15");
            // Restoring the relation after the first door rebuilds the second list again, so the
            // saved second door set below can find its item.
            comboBoxRelation.Text = Commands.ReadIniValue("通道", "关系", "同型号");
            comboBoxScale.Text = Commands.ReadIniValue("通道", "比例", "1:150");
            comboBoxStatus.Text = Commands.ReadIniValue("通道", "状态", "开启");

            comboBoxSecondDoor.Text = Commands.ReadIniValue("通道", "次门", "BFM1520-15");
            comboBoxDirection.Text = Commands.ReadIniValue("通道", "方向", "起点");
            // NumericUpDown throws when a stored value lies above the Maximum of 10000 set for
            // this box.
            numericUpDownWallDis.Value = Convert.ToDecimal(Commands.ReadIniValue("通道", "距墙", "0"));
            // Wall-middle mode is stored as 是 or 否. Any other text leaves the designer default,
            // wall-end, in effect.
            radioButtonMiddle.Checked = Commands.ReadIniValue("通道", "中间", "否") == "是";
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        private void WriteIni()
        {
            // Writes the same keys that ReadIni reads, all as display text.
            Commands.WriteIniValue("通道", "搜索", textBoxKeyWord.Text);
            Commands.WriteIniValue("通道", "类型", comboBoxDoorType.Text);
            Commands.WriteIniValue("通道", "方向", comboBoxDirection.Text);
            Commands.WriteIniValue("通道", "比例", comboBoxScale.Text);
            Commands.WriteIniValue("通道", "状态", comboBoxStatus.Text);

            Commands.WriteIniValue("通道", "关系", comboBoxRelation.Text);
            Commands.WriteIniValue("通道", "主门", comboBoxFirstDoor.Text);
            Commands.WriteIniValue("通道", "次门", comboBoxSecondDoor.Text);
            Commands.WriteIniValue("通道", "距墙", numericUpDownWallDis.Value.ToString());
            Commands.WriteIniValue("通道", "中间", radioButtonMiddle.Checked ? "是" : "否");
        }

        /// <summary>
        /// 条件搜索列表赋值
        /// </summary>
        private void SearchDoor()
        {
            // With a keyword, the first-door list is cleared and then filled from the catalogue or
            // from the typed model. Any path that returns no list falls through to the notice.
            if (textBoxKeyWord.Text != string.Empty)
            {
                // 搜索前清空
                comboBoxFirstDoor.DataSource = new List<string>();

                List<RFDoor> doors;

                // Keywords are upper-cased and split on single spaces, and a model must contain
                // every token. FM 1520 keeps BFM1520-15 but drops BM1520. Two adjacent spaces give
                // an empty token, which every model contains.
                var keyWords = textBoxKeyWord.Text.ToUpper().Split(' ');

                // 搜索赋值
                if (comboBoxDoorType.Text == "人防门")
                {
                    if (DoorTools.GetRFDoors())
                    {
                        doors = new List<RFDoor>();

                        // 搜索关键字
                        for (var f = 0; f < keyWords.Length; f++)
                        {
                            if (f == 0)
                            {
                                // The first token filters the whole catalogue; each later token
                                // narrows the previous result.
                                doors = Cmds.allDoors.Where(d => d.Model.Contains(keyWords[f])).ToList();
                            }
                            else
                            {
                                doors = doors.Where(d => d.Model.Contains(keyWords[f])).ToList();
                            }
                        }

                        // 赋值门型号
                        if (doors.Count > 0)
                        {
                            comboBoxFirstDoor.DataSource = doors.Select(d => d.Model).ToList();

                            return;
                        }
                    }
                }
                else
                {
                    // Fire doors have no catalogue. The whole keyword is treated as one model,
                    // accepted when GetDoorModelPara can parse it, and becomes the only first-door
                    // entry.
                    if (DoorTools.GetDoorModelPara(textBoxKeyWord.Text.ToUpper()).Count > 0)
                    {
                        comboBoxFirstDoor.DataSource = new List<string> { textBoxKeyWord.Text.ToUpper() };

                        return;
                    }
                }

                MessageBox.Show("\n当前 " + textBoxKeyWord.Text + " 门获取参数失败，请重新搜索。", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            else
            {
                // Empty keyword: focus returns to the box and both door lists are emptied before
                // the notice.
                textBoxKeyWord.Focus();

                comboBoxSecondDoor.DataSource = comboBoxFirstDoor.DataSource = new List<string>();

                MessageBox.Show("\n当前 " + textBoxKeyWord.Text + " 门获取参数失败，请重新搜索。", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 次门赋值
        /// </summary>
        private void GetSecondDoor()
        {
            // Builds the second-door list from the first door's parsed parts: type text at index
            // 0, width and height parts at 1 and 2, and part 3, which is compared with Grade.
            var doorModel = comboBoxFirstDoor.Text;

            // 初始化次门列表
            var doors = new List<string>();

            // 清空次门列表
            this.comboBoxSecondDoor.DataSource = new List<string>();

            // 获取型号前缀参数
            var doorArgs = DoorTools.GetDoorModelPara(doorModel);

            // An unparseable first door shows an error and leaves the second list empty.
            if (doorArgs.Count > 0)
            {
                // 门类型
                var doorType = doorArgs[0].ToString();

                switch (comboBoxRelation.Text)
                {
                    // 当前门型号不变
                    case "同型号":

                        doors.Add(doorModel);

                        break;

                    // 防护密闭门，改成密闭门
                    case "防密-密闭门":

                        // 防密-密闭门 needs a type ending in FM and a part 3 other than "0". FM is
                        // replaced by M and the width and height parts are appended, so BFM with
                        // 15 and 20 gives BM1520. The result is not checked against the catalogue.
                        if (doorType.EndsWith("FM") && doorArgs[3].ToString() != "0")
                        {
                            doors.Add(
                                $"{doorType.Replace("FM", "M")}{doorArgs[1]}{doorArgs[2]}");
                        }

                        break;

                    // 防护密闭门，降人防等级
                    case "降等级":

                        // 降等级 keeps catalogue models that start with the same type, width and
                        // height. For a 07FJ03 first door it keeps those with a Grade below part
                        // 3, for other codes those above. A first door missing from the catalogue
                        // leaves the list empty.
                        if (doorType.EndsWith("FM"))
                        {
                            {
                                // 当前防护密闭门型号
                                var rfDoor = Cmds.allDoors.Where(d => d.Model == doorModel).FirstOrDefault();

                                // 获取型号
                                if (rfDoor != null)
                                {
                                    doors = Cmds.allDoors.Where(d =>
                                        d.Model.StartsWith($"{doorArgs[0]}{doorArgs[1]}{doorArgs[2]}")).Where(d =>
                                        (rfDoor.Code == "07FJ03")
                                            ? d.Grade < Convert.ToInt32(doorArgs[3])
                                            : d.Grade > Convert.ToInt32(doorArgs[3])).Select(d => d.Model).ToList();
                                }
                            }
                        }

                        break;

                    // 一框两门
                    case "一框两门":

                        // 一框两门 strips a trailing FM or M from the type and builds an unanchored
                        // regex from the rest, '*', width and height. BFM with 15 and 20 gives
                        // B*1520, and since B* may match nothing, any model containing 1520
                        // matches.
                        if (doorType.EndsWith("M"))
                        {
                            doors = Cmds.allDoors.Where(d => Regex.IsMatch(d.Model,
                                $"{Regex.Replace(doorType, "[F]?M$", "")}*{doorArgs[1]}{doorArgs[2]}")
                            ).Select(d => d.Model).ToList();
                        }

                        break;

                    // 防火-防密门
                    case "防火-防密门":

                        // 防火-防密门 first requires that GetFhDoor can build the fire record. It then
                        // keeps catalogue models containing the width, the first height digit and
                        // one more digit, so 15 and 21 give 152\d.
                        if (doorType.Contains("M") && GetFhDoor(doorArgs, doorModel, out var door))
                        {
                            doors = Cmds.allDoors.Where(d => Regex.IsMatch(d.Model,
                                $"{doorArgs[1]}{doorArgs[2].ToString().FirstOrDefault()}\\d")).Select(d => d.Model)
                                .ToList();
                        }

                        break;
                }

                // 搜索结果赋值，或搜索无结果提示
                if (doors == null || doors.Count == 0)
                {
                    // An empty result leaves the cleared second list and names the relation that
                    // is not supported.
                    MessageBox.Show($"\n当前 {doorModel} 门不支持 {comboBoxRelation.Text} ", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return;
                }

                this.comboBoxSecondDoor.DataSource = doors;
            }
            else
            {
                MessageBox.Show($"\n当前 {comboBoxFirstDoor.Text} 门获取参数失败，请重新搜索。", "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps each attribute tag in the door's block definition to its AttributeDefinition. A
        /// definition without attributes gives an empty map, and a repeated tag makes
        /// Dictionary.Add throw.
        /// </summary>
        private static Dictionary<string, AttributeDefinition> GetAttDefs(BlockReference block)
        {
            Dictionary<string, AttributeDefinition> dicAtts;

            var blockTable = block.Database.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable;

            dicAtts = new Dictionary<string, AttributeDefinition>();

            var blockDefine = blockTable[block.GetBlockName()];
            var define = blockDefine.GetObject(OpenMode.ForRead) as BlockTableRecord;

            // 收集属性定义
            if (define.HasAttributeDefinitions)
            {
                foreach (ObjectId objId in define)
                {
                    if (objId.GetObject(OpenMode.ForRead) is AttributeDefinition attDef)
                    {
                        dicAtts.Add(attDef.Tag, attDef);
                    }
                }
            }

            return dicAtts;
        }

        /// <summary>
        /// Mirrors a door by negating its X scale. Each attribute is then rebuilt from its
        /// definition through SetAttributeFromBlock with the new BlockTransform, and its position
        /// is recomputed from the definition. Every attribute tag must exist in the definition map,
        /// or the lookup throws.
        /// </summary>
        private static void ScaleDoor(BlockReference door)
        {
            var attDefs = GetAttDefs(door);

            // 镜像图块
            door.ScaleFactors = new Scale3d(-door.ScaleFactors.X, door.ScaleFactors.Y, door.ScaleFactors.Z);

            foreach (ObjectId objId in door.AttributeCollection)
            {
                DBObject dbObj = objId.GetObject(OpenMode.ForWrite);

                var attr = (AttributeReference)dbObj;

                // The current height is saved and written back after the rebuild, so the text size
                // stays as it was.
                var oriH = attr.Height;

                attr.SetAttributeFromBlock(attDefs[attr.Tag], door.BlockTransform);

                attr.Position = attDefs[attr.Tag].Position.TransformBy(door.BlockTransform);
                attr.Height = oriH;

                dbObj.DowngradeOpen();
            }
        }

        /// <summary>
        /// A tie counts as near the start, so a crossing exactly at the middle measures from the
        /// start point.
        /// </summary>
        private bool IsNearStart(Point2d pt, LineSegment2d wallLine)
        {
            return GeoMath.Dpp(pt, wallLine.StartPoint) <= GeoMath.Dpp(pt, wallLine.EndPoint);
        }

        /// <summary>
        /// Builds a fire door record from parsed model parts. Any conversion exception returns
        /// false and leaves door null.
        /// </summary>
        private static bool GetFhDoor(List<object> para, string doorModel, out DoorArgs.FHDoor door)
        {
            door = null;

            try
            {
                var doorType = para[0].ToString();

                // Example: width part 15 gives Width 1500, LeftWidth and RightWidth 750, and 双扇,
                // since 15 is not below 11. Material comes from the first letter and Type from the
                // suffix tests in order. Any type containing C is classed as a window.
                door = new DoorArgs.FHDoor
                {
                    Model = doorModel,
                    Code = doorType.Contains("FGM甲") ? "04J610-1(G11)" : "12J609",
                    Class = doorType.Contains("C") ? "窗" : "门",
                    Number = Convert.ToInt32(para[1]) < 11
                        ? "单扇"
                        : "双扇",
                    Width = Convert.ToInt32(para[1]) * 100,
                    Height = Convert.ToInt32(para[2]) * 100,
                    LeftWidth = Convert.ToInt32(para[1]) * 50,
                    RightWidth = Convert.ToInt32(para[1]) * 50,
                    Thre = 0,
                    Material = doorType.StartsWith("M")
                        ? "木制"
                        : doorType.StartsWith("L")
                            ? "铝制"
                            : "钢制",
                    Type = doorType.EndsWith("FM甲")
                        ? "甲级防火门"
                        : doorType.EndsWith("FM乙")
                            ? "乙级防火门"
                            : doorType.EndsWith("FM丙")
                                ? "丙级防火门"
                                : doorType.EndsWith("FGM甲")
                                    ? "甲级防火隔声门"
                                    : doorType.EndsWith("LBC")
                                        ? "百叶窗"
                                        : doorType.EndsWith("C")
                                            ? "普通窗"
                                            : "普通门",
                    Category = ""
                };

                // Category joins the material and the type, dropping the first two characters of
                // the type for doors. 钢制 with 甲级防火门 gives 钢制防火门, while a window such as 百叶窗 keeps
                // its full type.
                door.Category = door.Material ?? "";

                if (door.Class == "门")
                {
                    door.Category += door.Type.Remove(0, 2);
                }
                else
                {
                    door.Category += door.Type;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
