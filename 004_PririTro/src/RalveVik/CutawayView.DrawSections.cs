/*
 * Turns section-cut marks picked in the drawing into 1:50 section elevations, laid out left to
 * right from a picked start point. BtOK_Click reads and saves the form's settings, then checks
 * every picked mark's attributes and numbering. For each mark, in ascending S1 order, it reads the
 * elevation attributes into keyHeight and selects the walls, axes and opening blocks inside the
 * cut region. From these it builds slab, wall, soil, dimension, break-line, level and title
 * geometry. The Pts_*, Dims, Lines, Polylines and BlockIds collections are fields shared with the
 * Draw* helpers and are cleared for each mark. All of this runs in one transaction, which is
 * committed at the end and on some early exits; other exits return without committing.
 */
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Acap = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.RalveVik
{
    public partial class CutawayView : Form
    {
        /// <summary>
        /// Handles the OK button. Each error ends the run with a message box. Some exits show the
        /// form again, the renumbering exits open AddSection and dispose this form, and the others
        /// leave the form hidden.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            // The form is hidden before any prompt is sent to the editor.
            Hide();
            try
            {
                // An empty or non-numeric box throws here and stops the run before anything is
                // saved or drawn. DESTANCE is later used as the horizontal gap between consecutive
                // elevations.
                DESTANCE = Convert.ToDouble(tbDestance.Text);
                WallThickness_Min = Convert.ToDouble(tbWallThickness_Min.Text);
                WallThickness_Max = Convert.ToDouble(tbWallThickness_Max.Text);
                WallLength_Min = Convert.ToDouble(tbWallLenth_Min.Text);
                COVER = Convert.ToDouble(tbCover.Text);
            }
            catch
            {
                MessageBox.Show("数据输入不完整，程序退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Four of the parsed values are stored in the ini section, together with the
            // upper-beam text exactly as typed. That text is never parsed, and COVER is not
            // stored.
            Commands.WriteIniValue("剖立面", "最大墙厚", tbWallThickness_Max.Text);
            Commands.WriteIniValue("剖立面", "最小墙厚", tbWallThickness_Min.Text);
            Commands.WriteIniValue("剖立面", "最小墙长", tbWallLenth_Min.Text);
            Commands.WriteIniValue("剖立面", "剖面间距", tbDestance.Text);
            Commands.WriteIniValue("剖立面", "最大挡梁", textBoxUpperBeam.Text);
            Document doc = Acap.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor editor = doc.Editor;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Marks are validated top to bottom, then left to right by insertion point. When
                // two marks share a number, the one reported is the later one in this order.
                var sections = db.GetSelectionOfBlockRefs("\n请选择剖切线：", DoorArgs.blockSectionLine).OrderByDescending(b => b.Position.Y).ThenBy(b => b.Position.X);
                // Returning here disposes the transaction without committing it.
                if (sections.Count() == 0)
                {
                    editor.WriteMessage("\n未选中剖切线。");
                    return;
                }
                #region 验证剖切线属性
                // Holds the S1 numbers already seen, so that duplicates can be detected.
                List<int> lstSectionNum = new List<int>();
                foreach (var sd in sections)
                {
                    var dicAttributes = sd.ObjectId.GetAttributesInBlockReference();
                    bool allContains = true;
                    foreach (var item in DoorArgs.Vertical_Size_Write)
                    {
                        if (!dicAttributes.ContainsKey(item))
                        {
                            allContains = false;
                            break;
                        }
                    }
                    // A mark must carry every Vertical_Size_Write tag plus the horizontal,
                    // vertical and S1 tags, or it is treated as an outdated block.
                    if (!allContains || !dicAttributes.ContainsKey(DoorArgs.Att_Hor) || !dicAttributes.ContainsKey(DoorArgs.Att_Ver) || !dicAttributes.ContainsKey(DoorArgs.Att_S1))
                    {
                        MessageBox.Show(sd.GetBlockName() + " 非最新块，请点击【更新图块】按钮之后再重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form is shown again and the run stops.
                        Show();
                        return;
                    }

                    sd.ObjectId.SetAttributeAngle(db.GetUcsAngle());
                    // This runs after the UCS-angle call, so the Vertical_Size_Write tags are left
                    // at the mark's own rotation.
                    sd.ObjectId.SetAttributeAngle(sd.Rotation, DoorArgs.Vertical_Size_Write);

                    try
                    {
                        // If S1, S2 or S3 is not an integer, this throws and is handled by the
                        // catch below.
                        int sectNum_S1 = Convert.ToInt32(sd.ObjectId.GetAttributeInBlockReference(DoorArgs.Att_S1));
                        int sectNum_S2 = Convert.ToInt32(sd.ObjectId.GetAttributeInBlockReference(DoorArgs.Att_S2));
                        int sectNum_S3 = Convert.ToInt32(sd.ObjectId.GetAttributeInBlockReference(DoorArgs.Att_S3));

                        // S1 is the authority. A differing S2 or S3 is overwritten with S1, and
                        // only one of them is corrected per pass. The duplicate check below runs
                        // for every mark.
                        if (sectNum_S1 != sectNum_S2)
                        {
                            sd.ObjectId.UpdateAttributesInBlock(DoorArgs.Att_S2, sectNum_S1.ToString());
                        }
                        else if (sectNum_S1 != sectNum_S3)
                        {
                            sd.ObjectId.UpdateAttributesInBlock(DoorArgs.Att_S3, sectNum_S1.ToString());
                        }
                        {
                            // Example: marks numbered 1, 2, 1 in validation order. The third mark
                            // finds 1 already in the list and takes this branch.
                            if (lstSectionNum.Contains(sectNum_S1))
                            {
                                MessageBox.Show("当前剖切号与其他剖切号有重复（以【SECTION1】属性值为准），可以使用序号重排命令重新排序。\n请排序后重试。", "剖切号问题", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                db.ShowEntitys(sd);
                                // Committing here keeps the attribute changes already made on the
                                // marks before the renumbering dialog opens. db.ShowEntitys
                                // receives the offending mark.
                                trans.Commit();
                                AddSection cutForm = new AddSection();
                                // AddSection is shown modally, and this form is disposed once that
                                // dialog closes, so the run cannot go on afterwards.
                                cutForm.ShowDialog();
                                Dispose();
                                return;
                            }
                            else
                            {
                                lstSectionNum.Add(sectNum_S1);
                            }
                        }
                    }
                    catch
                    {
                        // Reached when a number is not an integer. It leaves through the same exit
                        // as the duplicate case.
                        MessageBox.Show("当前剖切号内含有非数字，可以使用序号重排命令重新排序。\n请排序后重试。", "剖切号问题", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        db.ShowEntitys(sd);
                        trans.Commit();
                        AddSection cutForm = new AddSection();
                        cutForm.ShowDialog();
                        Dispose();
                        return;
                    }
                }
                #endregion
                // Pt is the inside-bottom corner at the left end of the current elevation, and it
                // moves right after each section. Cancelling here returns without committing.
                var pr = editor.GetPoint("\n选择起始点：");
                if (pr.Status != PromptStatus.OK) return;
                Pt = pr.Value;
                // The dimension style comes from db.AddDimStyle(50), which matches the 1:50 title
                // scale. It is obtained once and reused for every section.
                dimStyleId = db.AddDimStyle(50);

                // The drawing order follows ascending S1. Convert.ToInt32 here cannot fail for
                // marks that passed validation.
                sections = sections.OrderBy(d => Convert.ToInt32(d.ObjectId.GetAttributeInBlockReference(DoorArgs.Att_S1)));

                foreach (var sd in sections)
                {
                    // num is the S1 text. It is used in messages and in the title as "num - num".
                    var num = sd.ObjectId.GetAttributeInBlockReference(DoorArgs.Att_S1);
                    var sdId = sd.ObjectId;

                    #region 获取剖切值

                    // One-character tags go through CommonTools.GetElvValue, and longer tags are
                    // parsed as plain numbers; any failure ends the run. The lookups below expect
                    // keyHeight to hold the Soil, Top, Bottom and surface-thickness values once
                    // this loop is done.
                    foreach (var item in DoorArgs.Vertical_Size_Write)
                    {
                        try
                        {
                            double value = item.Length == 1 ? CommonTools.GetElvValue(sdId.GetAttributeInBlockReference(item)) :
                                Convert.ToDouble(sdId.GetAttributeInBlockReference(item));

                            SetValue(item, value);
                        }
                        catch
                        {
                            db.ShowEntitys(sd);
                            MessageBox.Show(num + " - " + num + "标高不完整，请更新标高，程序退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }

                    // Example with Soil 0, Top -3000, Bottom -6500 and Thick_Surface 300: soil
                    // cover is 0 - (-3000) = 3000, surface is -6500 + 300 = -6200, and clear
                    // height is -3000 - (-6500) - 300 = 3200.
                    var thick_Soil = keyHeight[DoorArgs.Soil] - keyHeight[DoorArgs.Top];
                    SetValue(DoorArgs.Thick_Soil, thick_Soil);

                    var surface = keyHeight[DoorArgs.Bottom] + keyHeight[DoorArgs.Thick_Surface];
                    SetValue(DoorArgs.Surface, surface);

                    var thick_Height = keyHeight[DoorArgs.Top] - keyHeight[DoorArgs.Bottom] - keyHeight[DoorArgs.Thick_Surface];
                    SetValue(DoorArgs.Thick_Height, thick_Height);

                    // keyHeight is replaced by a copy ordered by key.
                    keyHeight = keyHeight.OrderBy(d => d.Key).ToDictionary(d => d.Key, d => d.Value);
                    // A soil line lying below the top of the structure is rejected. The example's
                    // 3000 passes.
                    if (keyHeight[DoorArgs.Thick_Soil] < 0)
                    {
                        db.ShowEntitys(sd);
                        MessageBox.Show("覆土厚度 < 0\n\n程序退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // A clear height under 2000 is rejected. The example's 3200 passes, while Top
                    // -4500 would give 1700 and stop the run.
                    if (keyHeight[DoorArgs.Thick_Height] < 2000)
                    {
                        db.ShowEntitys(sd);
                        MessageBox.Show("净高 < 2000mm\n\n程序退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    #endregion 获取剖切值

                    #region 清理函数全局变量

                    // Without this clearing, points and entities from the previous section would
                    // be added to this one.
                    Pts_Bottom_Out.Clear();
                    Pts_Bottom_In.Clear();
                    Pts_Area.Clear();
                    Pts_Surface.Clear();
                    Pts_Top_In.Clear();
                    Pts_Top_Out.Clear();
                    Pts_Soil.Clear();
                    Pts_Wall.Clear();
                    Pts_BrickWall.Clear();
                    Pts_Dim_Down2.Clear();
                    Pts_Dim_Left2.Clear();
                    Pts_Dim_Right2.Clear();
                    Pts_Dim_Down3.Clear();
                    Pts_Dim_Left3.Clear();
                    Pts_Dim_Right3.Clear();
                    Dims.Clear();
                    Lines.Clear();
                    Polylines.Clear();
                    BlockIds.Clear();

                    #endregion 清理函数全局变量

                    // point11 and point12 are measured from the mark's position. A mark that does
                    // not supply them is treated as an outdated block.
                    if (sd.HasLocationPoint(out Point3d point11, out Point3d point12))
                    {
                        #region 修正剖切首末点与旋转角

                        var orgPt1 = sd.Position;
                        var v1 = point11 - orgPt1;
                        var v2 = point12 - orgPt1;
                        // orgPt1, point11, pt3 and point12 form the parallelogram swept from the
                        // cut line toward point12. It serves as the selection polygon and also as
                        // the inside test for opening blocks.
                        var pt3 = orgPt1 + v1 + v2;
                        Point3dCollection Pts = new Point3dCollection() { orgPt1, point11, pt3, point12 };
                        // For the 折线 type the polygon gets six corners. The added corners are
                        // derived with GeoMath.Ppln from the Att_Mid attribute position and the
                        // edges sec1 and lineHor.
                        if (sd.ObjectId.GetDynBlockValue("类型") == "折线")
                        {
                            var ppln1 = sd.ObjectId.GetAttributePositionInBlockReference(DoorArgs.Att_Mid);
                            var sec1 = new Line(orgPt1, point11);
                            var lineHor = new Line(point11, pt3);
                            var ppln2 = GeoMath.Ppln(ppln1, sec1);
                            var ppln3 = GeoMath.Ppln(ppln1, lineHor);
                            Pts = new Point3dCollection() { orgPt1, ppln2, ppln1, ppln3, pt3, point12 };
                        }

                        // A_Section is the angle of the cut direction. factor is the sign of
                        // GeoMath.CrossProduct(v1, v2), so it records which side of the cut the
                        // region lies on.
                        A_Section = new Vector2d(v1.X, v1.Y).Angle;
                        factor = GeoMath.CrossProduct(v1, v2) > 0 ? 1 : -1;
                        // The two cut ends are ordered according to the viewing side. Example with
                        // A_Section 0: factor 1 sorts by ascending X, so the left end starts
                        // RealSection; factor -1 reverses this and the right end starts it.
                        var pts = (new List<Point3d>() { point11, orgPt1 }).OrderBy(d => d.X * Math.Cos(A_Section) * factor).ThenBy(d => d.Y * Math.Sin(A_Section) * factor).ToList();
                        RealSection = new Line(pts[0], pts[1]);
                        // v1 now runs along RealSection. Its length is unchanged and sets the
                        // width of the elevation.
                        v1 = RealSection.EndPoint - RealSection.StartPoint;

                        #endregion 修正剖切首末点与旋转角

                        #region 替换轴线选择方式，确保轴线范围更精确

                        List<BlockReference> blocks = new List<BlockReference>();
                        List<Curve> curves = new List<Curve>();

                        PromptSelectionResult psr;
                        // This is an editor selection, so objects outside the visible window may
                        // not be found, as the failure message below says.
                        psr = editor.SelectCrossingPolygon(Pts);
                        if (psr.Status == PromptStatus.OK)
                        {
                            // Opening blocks are kept only when their name is in blockFPs and
                            // their rotation relative to the cut passes GeoMath.GetOrthogonal.
                            blocks = psr.Value.GetObjectIds().Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(BlockReference)).
                                Select(d => (BlockReference)d.GetObject(OpenMode.ForRead)).
                                Where(d => DoorArgs.blockFPs.Contains(d.GetBlockName()) && GeoMath.GetOrthogonal(d.Rotation - A_Section)).ToList();
                            // Wall candidates must be open Lines or Polylines on a layerWalls
                            // layer. They must pass GeoMath.GetOrthogonal against RealSection, and
                            // GeoMath.Dpp of their start and end must be at least WallLength_Min.
                            // For a polyline, only its start and end points are tested.
                            curves = psr.Value.GetObjectIds().Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(Line)
                                || (d.GetObject(OpenMode.ForRead).GetType() == typeof(Polyline))).
                                Select(d => (Curve)d.GetObject(OpenMode.ForRead)).
                                Where(l => DoorArgs.layerWalls.Contains(l.Layer) && GeoMath.GetOrthogonal(new Line(l.StartPoint, l.EndPoint), RealSection, false) && GeoMath.Dpp(l.StartPoint, l.EndPoint) >= WallLength_Min && !l.Closed).ToList();
                        }
                        else
                        {
                            MessageBox.Show($"{num} - {num}剖面图内对象选取失败，请把剖切对象放到当前可视窗口中。", "剖切对象问题", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // This exit commits the transaction, so the work done in it so far is
                            // kept.
                            trans.Commit();
                            return;
                        }
                        #endregion

                        // Axis lines are taken from curves, so they must also be on a layer listed
                        // in layerWalls and pass the same filters.
                        List<Curve> lstDotes = curves.Where(d => d.Layer == CommonArgs.layerDote).ToList();

                        // With no axes the run only warns and continues, and Pts_Dim_Down2
                        // receives no axis points for this section.
                        if (lstDotes.Count == 0)
                        {
                            MessageBox.Show("\n当前剖切线范围内无有效轴线，请检查轴线图层，或者用剖切号包含轴线，请修改后重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            db.ShowEntitys(sd);
                        }
                        // Every layer in CommonArgs.listLayers is passed to AddAndSetLayer before
                        // drawing starts.
                        CommonArgs.listLayers.ForEach(d => db.AddAndSetLayer(d.LayerName, d.LayerDesc, d.LayerColor));

                        // Each level line starts at Pt, with heights measured from Bottom. Example
                        // with Bottom -6500, Top -3000, Thick_Top 400 and Soil 0: Top_Out sits
                        // 3500 above Pt, Top_In 3100 and Soil 6500. Bottom_Out lies Thick_Bottom
                        // below Pt.
                        Pts_Bottom_Out.Add(new Point3d(Pt.X, Pt.Y - keyHeight[DoorArgs.Thick_Bottom], 0));
                        Pts_Bottom_In.Add(new Point3d(Pt.X, Pt.Y, 0));
                        Pts_Surface.Add(new Point3d(Pt.X, Pt.Y + keyHeight[DoorArgs.Thick_Surface], 0));
                        Pts_Top_In.Add(new Point3d(Pt.X, Pt.Y + keyHeight[DoorArgs.Top] - keyHeight[DoorArgs.Bottom] - keyHeight[DoorArgs.Thick_Top], 0));
                        Pts_Top_Out.Add(new Point3d(Pt.X, Pt.Y + keyHeight[DoorArgs.Top] - keyHeight[DoorArgs.Bottom], 0));
                        Pts_Soil.Add(new Point3d(Pt.X, Pt.Y + keyHeight[DoorArgs.Soil] - keyHeight[DoorArgs.Bottom], 0));

                        // Each level's right end is placed v1.Length to the right, so the
                        // elevation is horizontal whatever the cut's angle in plan.
                        Pts_Bottom_Out.Add(Pts_Bottom_Out[0] + new Vector3d(v1.Length, 0, 0));
                        Pts_Bottom_In.Add(Pts_Bottom_In[0] + new Vector3d(v1.Length, 0, 0));
                        Pts_Surface.Add(Pts_Surface[0] + new Vector3d(v1.Length, 0, 0));
                        Pts_Top_In.Add(Pts_Top_In[0] + new Vector3d(v1.Length, 0, 0));
                        Pts_Top_Out.Add(Pts_Top_Out[0] + new Vector3d(v1.Length, 0, 0));
                        Pts_Soil.Add(Pts_Soil[0] + new Vector3d(v1.Length, 0, 0));

                        // Each side gets two chains. The inner chain runs through bottom, surface
                        // and both top faces; the outer chain runs through surface, top and soil.
                        ListAddAll(ref Pts_Dim_Left2, new Point3d[] { Pts_Surface.First(), Pts_Top_Out.First(), Pts_Soil.First() });
                        ListAddAll(ref Pts_Dim_Left3, new Point3d[] { Pts_Bottom_In.First(), Pts_Surface.First(), Pts_Top_In.First(), Pts_Top_Out.First() });
                        ListAddAll(ref Pts_Dim_Right2, new Point3d[] { Pts_Surface.Last(), Pts_Top_Out.Last(), Pts_Soil.Last() });
                        ListAddAll(ref Pts_Dim_Right3, new Point3d[] { Pts_Bottom_In.Last(), Pts_Surface.Last(), Pts_Top_In.Last(), Pts_Top_Out.Last() });
                        // Pts_Area holds the eight inner and outer corners at both ends. It is
                        // passed to DrawPointToLine with 3.
                        ListAddAll(ref Pts_Area, new Point3d[] { Pts_Bottom_Out.First(), Pts_Bottom_In.First(), Pts_Top_Out.First(), Pts_Top_In.First(), Pts_Bottom_Out.Last(), Pts_Bottom_In.Last(), Pts_Top_Out.Last(), Pts_Top_In.Last() });

                        for (int i = 0; i < blocks.Count(); i++)
                        {
                            #region 设置块的插入点

                            if (blocks[i].HasLocationPoint(out Point3d Pt1, out Point3d Pt2))
                            {
                                var pv1 = Pt1 - blocks[i].Position;
                                var pv2 = Pt2 - blocks[i].Position;
                                // A block whose two location points both lie outside the region is
                                // kept only when GeoMath.Plsls returns true for its span against
                                // the original cut line. Otherwise it is skipped.
                                if (!CommonTools.GetIsInside(Pt1, Pts) && !CommonTools.GetIsInside(Pt2, Pts))
                                {
                                    if (!GeoMath.Plsls(new Line(Pt1, Pt2), new Line(orgPt1, point11), out Point3d Pt3))
                                    {
                                        continue;
                                    }
                                }

                                var blockName = blocks[i].GetBlockName();
                                var fileName = blockName + ".dwg";
                                // dicBlockFileNames overrides the default file name, which is the
                                // block name plus .dwg.
                                if (DoorArgs.dicBlockFileNames.ContainsKey(blockName))
                                {
                                    fileName = DoorArgs.dicBlockFileNames[blockName];
                                }

                                // pv3 sits on the elevation at the distance from RealSection's
                                // start to the point GeoMath.Ppln gives for the block position.
                                // For example, 4200 along the cut places it at Pt.X + 4200.
                                var pv3 = Pt + new Vector3d(GeoMath.Ppln(blocks[i].Position, RealSection).DistanceTo(RealSection.StartPoint), 0, 0);

                                var isHor = GeoMath.GetOrthogonal(pv1.GetAngleTo(v1), true);
                                // GetAngleTo returns an angle from 0 to π, so the cosine's sign
                                // tells whether the chosen vector runs with the section (+1) or
                                // against it (-1). pv1 is used when isHor holds, and pv2
                                // otherwise.
                                var factor_Flip = isHor ? (Math.Cos(pv1.GetAngleTo(v1)) > 0 ? 1 : -1) : (Math.Cos(pv2.GetAngleTo(v1)) > 0 ? 1 : -1);

                                #endregion 设置块的插入点

                                if (blocks[i].GetBlockName() == DoorArgs.blockWell || blocks[i].GetBlockName() == DoorArgs.blockOilWell)
                                {
                                    // A well is drawn only when its 深度 value is at least the
                                    // surface thickness. Depth 300 with Thick_Surface 300 gives 0
                                    // and is drawn; depth 200 is skipped with a note.
                                    if (Convert.ToDouble(blocks[i].ObjectId.GetDynBlockValue("深度")) - keyHeight[DoorArgs.Thick_Surface] >= 0)
                                    {
                                        DrawWell(db, blocks[i], pv3, isHor, factor_Flip);
                                        continue;
                                    }
                                    else
                                    {
                                        editor.WriteMessage($"{num} - {num}剖切面中，坐标为{blocks[i]}的集水井，因井深度小于面层厚度而跳过绘制。");
                                        continue;
                                    }
                                }
                                else if (blocks[i].GetBlockName() == DoorArgs.blockShaft)
                                {
                                    DrawShaft(blocks[i], pv3, isHor, factor_Flip);
                                    continue;
                                }
                                else
                                {
                                    // Other blocks use a definition whose name ends in _F when
                                    // isHor holds and in _P otherwise, imported from fileName.
                                    // blockName carries the suffix, while GetBlockName below still
                                    // returns the source name.
                                    blockName += isHor ? "_F" : "_P";
                                    CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, Authen.ServerArgs.doorTempFolder, fileName, true, false, new string[] { blockName });
                                }

                                ObjectId id = ObjectId.Null;

                                #region 插入图块
                                // Dispatch goes by the source block name. Names starting with
                                // Door_FH, the fire window and the hole each have their own
                                // helper; every other block goes through DrawDoors.
                                if (blocks[i].GetBlockName().StartsWith("Door_FH"))
                                {
                                    id = DrawFHDoor(db, blocks[i], blockName, pv3, isHor, factor_Flip);
                                }
                                else if (blocks[i].GetBlockName() == DoorArgs.blockFHWindow)
                                {
                                    id = DrawFHWindow(db, blocks[i], blockName, pv3, isHor, factor_Flip);
                                }
                                else if (blocks[i].GetBlockName() == DoorArgs.blockHole)
                                {
                                    id = DrawHole(db, blocks[i], keyHeight[DoorArgs.Thick_Surface]);
                                }
                                else
                                {
                                    id = DrawDoors(db, blocks[i], blockName, pv3, isHor, factor_Flip);
                                }

                                if (id != ObjectId.Null)
                                {
                                    id.AddXData("版权", Authen.ServerArgs.copyright);
                                    id.AddXData("型号", blocks[i].ObjectId.GetXDataValue("型号"));
                                    BlockIds.Add(id);
                                }
                                else
                                {
                                    MessageBox.Show("导入图块失败，程序退出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }

                                #endregion 插入图块
                            }
                            else
                            {
                                // A block without location points ends the run as an outdated
                                // block.
                                MessageBox.Show(blocks[i].GetBlockName() + " 非最新块程序退出！请点击【更新图块】按钮之后再重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Show();
                                return;
                            }
                        }

                        #region 绘制墙线

                        // Walls are ordered by where their start points fall along RealSection,
                        // which is left to right in the elevation.
                        curves = curves.OrderBy(d => GeoMath.Ppln(d.StartPoint, RealSection).DistanceTo(RealSection.StartPoint)).ToList();
                        if (curves.Count() != 0)
                        {
                            var curves1 = curves.Where(d => d.Layer == CommonArgs.layerWall).ToList();
                            var curves2 = curves.Where(d => d.Layer == CommonArgs.layerBrickWall).ToList();
                            // layerWall curves are passed with true and brick-wall curves with
                            // false. The wall points produced are then sorted by X and
                            // deduplicated.
                            DrawWall(RealSection, curves1, true);
                            DrawWall(RealSection, curves2, false);
                            Pts_Wall = Pts_Wall.OrderBy(p => p.X).Distinct().ToList();
                            Pts_BrickWall = Pts_BrickWall.OrderBy(p => p.X).Distinct().ToList();

                            var curves3 = curves.Where(d => d.Layer == CommonArgs.layerColumn).ToList();
                            if (curves3 != null)
                            {
                                DrawColumn(curves3);
                            }

                            // Each axis adds a point on the inner bottom line at Pt.X plus
                            // GeoMath.Dppp_Length from RealSection's start to the axis line.
                            lstDotes.ForEach(d => { Pts_Dim_Down2.Add(new Point3d(Pt.X + GeoMath.Dppp_Length(RealSection.StartPoint, d.StartPoint, d.EndPoint), Pts_Bottom_In.First().Y, 0)); });
                        }

                        // Sorting by X and removing duplicates hands each level's points to
                        // DrawPointToLine in left-to-right order.
                        Pts_Bottom_Out = Pts_Bottom_Out.OrderBy(p => p.X).Distinct().ToList();
                        Pts_Bottom_In = Pts_Bottom_In.OrderBy(p => p.X).Distinct().ToList();
                        Pts_Surface = Pts_Surface.OrderBy(p => p.X).Distinct().ToList();
                        Pts_Top_In = Pts_Top_In.OrderBy(p => p.X).Distinct().ToList();
                        Pts_Top_Out = Pts_Top_Out.OrderBy(p => p.X).Distinct().ToList();
                        Pts_Soil = Pts_Soil.OrderBy(p => p.X).Distinct().ToList();

                        #endregion 绘制墙线

                        #region 绘制楼板线

                        DrawPointToLine(Pts_Bottom_Out, CommonArgs.layerWall);
                        DrawPointToLine(Pts_Bottom_In, CommonArgs.layerWall);
                        DrawPointToLine(Pts_Surface, CommonArgs.layerShade);
                        DrawPointToLine(Pts_Top_In, CommonArgs.layerWall);
                        DrawPointToLine(Pts_Top_Out, CommonArgs.layerWall);
                        DrawPointToLine(Pts_Area, CommonArgs.layerWall, 3);

                        // Soil points are taken in pairs, (0,1), (2,3) and so on, and each pair
                        // becomes a 50-wide polyline on layerFloor. With five points, the last one
                        // is left out.
                        for (int i = 1; i < Pts_Soil.Count(); i += 2)
                        {
                            Point3dCollection ptsSoil = new Point3dCollection() { Pts_Soil[i - 1], Pts_Soil[i] };
                            Polyline pLine = new Polyline();
                            pLine.CreatePolyline(ptsSoil);
                            pLine.Layer = CommonArgs.layerFloor;
                            pLine.ConstantWidth = 50;
                            Polylines.Add(pLine);
                        }

                        #endregion 绘制楼板线

                        #region 绘制标注线

                        // The inner bottom chain combines axis and wall points. The axis-only
                        // chain goes one tier further out.
                        Pts_Dim_Down2.ForEach(d => Pts_Dim_Down3.Add(d));
                        Pts_Wall.ForEach(d => Pts_Dim_Down3.Add(d));
                        Pts_BrickWall.ForEach(d => Pts_Dim_Down3.Add(d));


                        var mvDown = 0.0;
                        var mvLeft = 0.0;
                        var mvRight = 0.0;
                        var Dimention_1_Length = 400.0;
                        var Dimention_Offset = 500.0;
                        var Dimention_OffsetV2 = 500.0;
                        if (Pts_Dim_Down3.Count > 1)
                        {

                            // mvDown tracks how far below the section the dimensions reach. It
                            // starts as the drop from the first outer-bottom point to the lowest
                            // one, plus 500: a point 1000 lower gives 1500, and the axis chain
                            // adds 400 for 1900.
                            mvDown += (Pts_Bottom_Out.First().Y - Pts_Bottom_Out.OrderBy(d => d.Y).FirstOrDefault().Y + Dimention_Offset);
                            Line curve = OffsetLine(new Line(Pts_Bottom_Out.First(), Pts_Bottom_Out.Last()), new Vector3d(0, -mvDown, 0));
                            CommonTools.PointToDim(Pts_Dim_Down3, curve, ref Dims, dimStyleId);
                            if (Pts_Dim_Down2.Count > 1)
                            {
                                mvDown += Dimention_1_Length;
                                Line curveV2 = OffsetLine(curve, new Vector3d(0, -Dimention_1_Length, 0));
                                CommonTools.PointToDim(Pts_Dim_Down2, curveV2, ref Dims, dimStyleId);
                            }
                        }
                        // The side chains sit 500 and then 900 outside the edge from outer bottom
                        // to soil. mvLeft and mvRight record these offsets for DrawElvs.
                        if (Pts_Dim_Left3.Count > 1)
                        {
                            mvLeft += Dimention_Offset;
                            Line curve = OffsetLine(new Line(Pts_Bottom_Out.First(), Pts_Soil.First()), new Vector3d(-Dimention_Offset, 0, 0));
                            CommonTools.PointToDim(Pts_Dim_Left3, curve, ref Dims, dimStyleId);

                            if (Pts_Dim_Left2.Count > 1)
                            {
                                mvLeft += Dimention_1_Length;
                                Line curveV2 = OffsetLine(curve, new Vector3d(-Dimention_1_Length, 0, 0));
                                CommonTools.PointToDim(Pts_Dim_Left2, curveV2, ref Dims, dimStyleId);
                            }
                        }
                        if (Pts_Dim_Right3.Count > 1)
                        {
                            mvRight += Dimention_Offset;
                            Line curve = OffsetLine(new Line(Pts_Bottom_Out.Last(), Pts_Soil.Last()), new Vector3d(Dimention_Offset, 0, 0));
                            CommonTools.PointToDim(Pts_Dim_Right3, curve, ref Dims, dimStyleId);

                            if (Pts_Dim_Right2.Count > 1)
                            {
                                mvRight += Dimention_1_Length;
                                Line curveV2 = OffsetLine(curve, new Vector3d(Dimention_1_Length, 0, 0));
                                CommonTools.PointToDim(Pts_Dim_Right2, curveV2, ref Dims, dimStyleId);
                            }
                        }
                        // DrawDote receives mvDown by reference, so the title below uses whatever
                        // value it leaves.
                        DrawDote(db, RealSection, lstDotes, ref mvDown);

                        #endregion 绘制标注线

                        #region 导入断开符号

                        var pos = Pts_Bottom_Out[0];
                        // The break symbols span from the outer bottom up to the soil line; Soil
                        // 0, Bottom -6500 and Thick_Bottom 600 give 7100. One is placed at the
                        // left end and a copy is placed length to the right.
                        var height = keyHeight[DoorArgs.Soil] - keyHeight[DoorArgs.Bottom] + keyHeight[DoorArgs.Thick_Bottom];
                        var length = v1.Length;
                        if (CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, Authen.ServerArgs.doorTempFolder, DoorArgs.breakLine_FileName, true, false, DoorArgs.blockBreakLine))
                        {
                            var idBreak = db.CurrentSpaceId.InsertBlockReference(CommonArgs.layerLabel, DoorArgs.blockBreakLine, pos, new Scale3d(1), 0);

                            if (idBreak != ObjectId.Null)
                            {
                                idBreak.SetDynBlockValue("Height", height);
                                // Copy returns a map from source id to copy id, and the copy is
                                // kept only if it appears in that map.
                                var idD = DotNetARX.EntTools.Copy(db, pos, pos + new Vector3d(length, 0, 0), idBreak);
                                if (idD.ContainsKey(idBreak))
                                {
                                    BlockIds.Add(idD[idBreak]);
                                }

                                BlockIds.Add(idBreak);
                            }
                        }
                        #endregion

                        #region 导入立面线

                        if (CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, Authen.ServerArgs.doorTempFolder, DoorArgs.elv_FileName, true, false, DoorArgs.blockElv_RIGHT, DoorArgs.blockElv_LEFT))
                        {
                            DrawElvs(db, mvRight, mvLeft);

                        }
                        #endregion

                        #region 导入图框

                        if (CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, Authen.ServerArgs.doorTempFolder, FrameArgs.fileFrame, true, false, FrameArgs.blockTitle_Small))
                        {
                            Dictionary<string, string> att = new Dictionary<string, string>() { ["图名"] = num + " - " + num + "剖面图", ["比例"] = "1:50" };
                            var length_Dim = v1.Length;
                            // The title is centred on the section. It sits below the lowest
                            // outer-bottom point by Thick_Bottom plus mvDown plus 500; with no
                            // lower points, Thick_Bottom 600 and mvDown 1900 put it 3000 below Pt.
                            var posTitle = Pt + new Vector3d(length_Dim / 2, Pts_Bottom_Out.OrderBy(d => d.Y).First().Y - Pts_Bottom_Out.First().Y - keyHeight[DoorArgs.Thick_Bottom] - (mvDown + Dimention_OffsetV2), 0);
                            var idTitle = db.CurrentSpaceId.InsertBlockReference(db.GetLayer(FrameArgs.blockTitle_Small, CommonArgs.layerTitle), FrameArgs.blockTitle_Small, posTitle, new Scale3d(50), 0, att);
                            if (idTitle != ObjectId.Null)
                            {
                                // The title's Length parameter follows the width of the 图名 text.
                                var width = idTitle.GetAttTextWidth("图名");
                                idTitle.SetDynBlockValue("Length", width);
                                BlockIds.Add(idTitle);
                            }
                            else
                            {
                                mvDown += Dimention_OffsetV2;
                            }
                        }

                        #endregion 导入图框

                        #region 添加到模型空间

                        List<ObjectId> ids = new List<ObjectId>();
                        // Entities built in memory are deduplicated and added to the current
                        // space. Block ids are already in the database and are only collected.
                        Dims.ToList().Distinct().ToList().ForEach(d => ids.Add(db.AddToCurrentSpace(d)));
                        Lines.ToList().Distinct().ToList().ForEach(d => ids.Add(db.AddToCurrentSpace(d)));
                        Polylines.ToList().Distinct().ToList().ForEach(d => ids.Add(db.AddToCurrentSpace(d)));
                        BlockIds.ToList().Distinct().ToList().ForEach(d => ids.Add(d));
                        // Every output object gets SECTION XData holding its source mark's handle,
                        // which ties the elevation to that mark.
                        ids.ForEach(d => d.AddXData("SECTION", sd.Handle.ToString()));

                        #endregion 添加到模型空间

                        // The next elevation starts the cut length plus DESTANCE to the right. A
                        // 12000 cut with DESTANCE 5000 moves Pt by 17000.
                        Pt += new Vector3d(point11.DistanceTo(sd.Position) + Convert.ToDouble(DESTANCE), 0, 0);
                    }
                    else
                    {
                        // A mark without location points stops the run as an outdated block.
                        MessageBox.Show(sd.GetBlockName() + " 非最新块程序退出！请点击【更新图块】按钮之后再重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Show();
                        return;
                    }
                }

                // Reached only after every mark has been drawn; this commit keeps all the
                // sections.
                trans.Commit();
            }
        }
    }
}
