/*
 * Draws the openings, wells and shafts of the cutaway section and backs the form's block-update,
 * cache-clear and hatch buttons. Each drawing method works in the view's frame: it starts from the
 * origin Pt, or from a point the caller passes in. It reads layer thicknesses from keyHeight and
 * adds new lines to the shared Lines list. It also extends the outline point lists (Pts_Top_In,
 * Pts_Bottom_In, Pts_Surface, Pts_Wall, Pts_Soil and others), which later geometry in the same
 * view projects onto. Block definitions are downloaded and imported on demand through CommonTools,
 * using the shared dicKeyFile and dicKeyLayer dictionaries.
 */
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
namespace PririTro.RalveVik
{
    public partial class CutawayView : Form
    {
        /// <summary>
        /// Dispatches one door block by its effective name: blast doors go to DrawBlastDoor, names
        /// ending "_Two" go to DrawRFDoor_Two, and anything else goes to DrawRFDoor. The drawer's
        /// ObjectId is returned unchanged.
        /// </summary>
        private ObjectId DrawDoors(Database db, BlockReference block, string blockName, Point3d blockPt, bool isDrawLength, double factor_B)
        {
            // The door list is cached in the static Cmds.allDoors and fetched from the server only
            // when it is null or empty, so an empty server result is requested again on every
            // call.
            if (Cmds.allDoors == null || Cmds.allDoors.Count == 0) 
            {
                Cmds.allDoors = ServerArgs.GetRFDoors();
            }
            ObjectId objectId;
            if (BlockTools.GetBlockName(block) == DoorArgs.blockRFDoorBlast) 
            {
                objectId = DrawBlastDoor(db, block, blockName, blockPt, isDrawLength, factor_B);
            }
            else 
            {
                // The ring and lead blocks are imported before either RF door drawer is chosen, so
                // both variants run with those definitions already requested; the blast-door
                // branch skips them.
                CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, ServerArgs.doorTempFolder, DoorArgs.dicBlockFileNames[DoorArgs.blockRing], true, false, new string[]
				{
					DoorArgs.blockRing
				});
                CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, ServerArgs.doorTempFolder, DoorArgs.dicBlockFileNames[DoorArgs.blockLead], true, false, new string[]
				{
					DoorArgs.blockLead
				});
                if (BlockTools.GetBlockName(block).EndsWith("_Two")) 
                {
                    objectId = DrawRFDoor_Two(db, block, blockName, blockPt, isDrawLength, factor_B);
                }
                else 
                {
                    objectId = DrawRFDoor(db, block, blockName, blockPt, isDrawLength, factor_B);
                }
            }
            return objectId;
        }
        /// <summary>
        /// Returns a new, database-free Line translated by v; the input line is left as it is.
        /// </summary>
        private static Line OffsetLine(Line l, Vector3d v)
        {
            return new Line(l.StartPoint + v, l.EndPoint + v);
        }
        /// <summary>
        /// Re-imports every known door block that the current drawing already contains, then queues
        /// an attribute sync for each successful import and reports the count.
        /// </summary>
        private void buttonUpdateBlock_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            Database database = mdiActiveDocument.Database;
            Editor editor = mdiActiveDocument.Editor;
            using (Transaction transaction = database.TransactionManager.StartTransaction()) 
            {
                int num = 0;
                // The shared file dictionary is emptied first, so this loop starts from the same
                // empty state that buttonClearBlock reports as cleared.
                CommonArgs.dicKeyFile.Clear();
                string text = string.Empty;
                BlockTable blockTable = (BlockTable)database.BlockTableId.GetObject(OpenMode.ForRead);
                foreach (string value in Enumerable.Concat<string>(DoorArgs.blockFPs, DoorArgs.dicBlockFileNames.Keys)) 
                {
                    if (blockTable.Has(value)) 
                    {
                        // The file name defaults to the block name plus ".dwg" and is replaced by
                        // the mapped name when dicBlockFileNames has an entry for the block.
                        string text2 = value + ".dwg";
                        if (DoorArgs.dicBlockFileNames.ContainsKey(value)) 
                        {
                            text2 = DoorArgs.dicBlockFileNames[value];
                        }
                        if (CommonTools.DownLoadFilesAndImportBlock(database, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, ServerArgs.doorTempFolder, text2, true, false, new string[]
						{
							value
						})) 
                        {
                            // The string runs ATTSYNC, answers its first prompt with "n" and then
                            // supplies the block name; the trailing newline submits the last
                            // input.
                            list.Add("attsync\nn\n" + value + "\n");
                            num++;
                        }
                    }
                }
                if (num > 0) 
                {
                    // SendStringToExecute only queues the commands, so they run after this handler
                    // returns and outside the transaction opened here.
                    list.ForEach(delegate (string d)
                    {
                        Tools.GetDocument(database).SendStringToExecute(d, true, false, false);
                    });
                    text = string.Format("导入成功{0}个。\n", num) + text;
                    MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else 
                {
                    MessageBox.Show("当前图中不包含相关图块，或者未更新成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                transaction.Commit();
            }
            // The form is disposed after both the success and the failure message.
            base.Dispose();
        }
        /// <summary>
        /// Reports how many downloaded files the shared dictionary holds and empties it; with an
        /// empty dictionary it only shows the nothing-to-clear message.
        /// </summary>
        private void buttonClearBlock_Click(object sender, EventArgs e)
        {
            if (CommonArgs.dicKeyFile.Count > 0) 
            {
                MessageBox.Show(string.Format("已清理{0}个下载图形。", CommonArgs.dicKeyFile.Count), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CommonArgs.dicKeyFile.Clear();
                return;
            }
            MessageBox.Show("当前已清理下载图形，或未开始下载。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void buttonHatch_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            // The clicked button's Name picks the xyhatch option: "buttonBatchHatch" sends "b",
            // and every other button wired here sends "o".
            if (button.Name == "buttonBatchHatch") 
            {
                mdiActiveDocument.SendStringToExecute("xyhatch\nb\n", true, false, false);
                return;
            }
            mdiActiveDocument.SendStringToExecute("xyhatch\no\n", true, false, false);
        }
        /// <summary>
        /// Draws a hole block as a sectioned opening at height Y. It projects the block's two
        /// location points and its insertion point onto RealSection. The location point farther
        /// from the insertion point fixes the opening's signed width along the section.
        /// </summary>
        private ObjectId DrawHole(Database db, BlockReference block, double Y)
        {
            ObjectId result = ObjectId.Null;
            Point3d pt;
            Point3d pt2;
            if (CommonTools.HasLocationPoint(block, out pt, out pt2)) 
            {
                Point3d pt3 = GeoMath.Ppln(pt, RealSection);
                Point3d pt4 = GeoMath.Ppln(pt2, RealSection);
                Point3d pt5 = GeoMath.Ppln(block.Position, RealSection);
                double num = pt3.DistanceTo(RealSection.StartPoint);
                double num2 = pt4.DistanceTo(RealSection.StartPoint);
                double num3 = pt5.DistanceTo(RealSection.StartPoint);
                // Example: projected distances 3000, 1800 and 2000 give gaps of 1000 and 200, so
                // flag is true and distance is +1000. With 1500, 2900 and 2000 the gaps are 500
                // and 900, so flag is false and distance is +900.
                bool flag = pt3.DistanceTo(pt5) > pt4.DistanceTo(pt5);
                double distance = flag ? (num - num3) : (num2 - num3);
                double num4 = pt5.DistanceTo(RealSection.StartPoint);
                double num5 = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "高度"));
                double num6 = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "距地"));
                // A '类型' value of '无门槛' forces the sill offset to zero, whatever '距地' holds.
                if (BlockTools.GetDynBlockValue(block.ObjectId, "类型") == "无门槛") 
                {
                    num6 = 0.0;
                }
                // num4 equals num3, so the opening's left edge sits at the insertion point's
                // distance along the section, measured from Pt.
                Point3d pt6 = Pt + new Vector3d(num4, Y, 0.0);
                string text = BlockTools.GetBlockName(block);
                // The inserted variant is the source name plus "_P" when the first location point
                // is farther and "_F" otherwise. It is imported from the source block's file.
                text += (flag ? "_P" : "_F");
                if (CommonTools.DownLoadFilesAndImportBlock(db, ref CommonArgs.dicKeyFile, ref CommonArgs.dicKeyLayer, ServerArgs.doorTempFolder, DoorArgs.dicBlockFileNames[BlockTools.GetBlockName(block)], true, false, new string[]
				{
					text
				})) 
                {
                    result = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, text, CommonArgs.layerShade), text, pt6, new Scale3d(1.0), 0.0);
                }
                // When the import or the insertion yields no block, nothing else is drawn or
                // dimensioned.
                if (result == ObjectId.Null) 
                {
                    return result;
                }
                // A negative signed width sets the mirror flag, and the size always gets the
                // absolute width, so the block opens toward the farther location point.
                BlockTools.SetDynBlockValue(result, "镜像", distance > 0.0 ? (short)0 : (short)1);
                BlockTools.SetDynBlockValue(result, "高度", num5);
                BlockTools.SetDynBlockValue(result, "尺寸", Math.Abs(distance));
                // The dimension points are the opening base, the sill top (added only when the
                // sill offset is positive) and the opening head at sill plus height.
                List<Point3d> list = new List<Point3d>();
                Line line = new Line();
                list.Add(pt6);
                if (num6 > 0.0) 
                {
                    BlockTools.SetDynBlockValue(result, "距地 Y", num6);
                    Point3d item = pt6 + new Vector3d(0.0, num6, 0.0);
                    list.Add(item);
                }
                if (flag) 
                {
                    // For "_P" openings, a vertical dimension line is placed 137.5 beyond the
                    // opening's midpoint. It runs from the first inner-bottom Y to the first
                    // inner-top Y.
                    line = new Line(new Point3d(pt6.X + distance / 2.0 + 137.5, Pts_Bottom_In.First<Point3d>().Y, 0.0), new Point3d(pt6.X + distance / 2.0 + 137.5, Pts_Top_In.First<Point3d>().Y, 0.0));
                }
                else 
                {
                    if (num6 > 0.0) 
                    {
                        DrawBlockWall(distance, num4, Y + num6, false, true);
                    }
                    // Wall above the opening is drawn only while clear height remains. Example:
                    // height 3000, top 300, sill 500 and opening 2000 leave 200, so a wall starts
                    // at Y+2500.
                    if (keyHeight[DoorArgs.Thick_Height] - keyHeight[DoorArgs.Thick_Top] - num6 - num5 > 0.0) 
                    {
                        DrawBlockWall(distance, num4, Y + num6 + num5, true, true);
                    }
                    // The offset is -300 for a positive width, and 300 left of the far edge for a
                    // negative one. Example: distance -900 gives -300-450-450 = -1200.
                    line = new Line(pt6 + new Vector3d(-300.0 - Math.Abs(distance / 2.0) + distance / 2.0, Pts_Bottom_In.First<Point3d>().Y, 0.0), pt6 + new Vector3d(-300.0 - Math.Abs(distance / 2.0) + distance / 2.0, Pts_Top_In.First<Point3d>().Y, 0.0));
                }
                Point3d item2 = pt6 + new Vector3d(0.0, num6 + num5, 0.0);
                list.Add(item2);
                // Duplicates are removed, the points are sorted by Y then X, and only the first
                // point per Y is kept, so a zero height collapses base and head into one point.
                list = Enumerable.ToList<Point3d>(list.Distinct<Point3d>().OrderBy(d => d.Y).ThenBy(d => d.X).GroupBy(d => d.Y).Select(d => d.First<Point3d>()));
                CommonTools.PointToDim(list, line, ref Dims, dimStyleId, null);
            }
            return result;
        }
        /// <summary>
        /// Draws a wall strip of width size, starting at Pt+(distance, Vertical). The strip runs
        /// vertically to a reference line: the inner top line when isUpWall, otherwise the inner
        /// bottom line for concrete walls and the surface line for brick walls.
        /// </summary>
        private void DrawBlockWall(double size, double distance, double Vertical, bool isUpWall, bool isCwall)
        {
            Point3d point3d = Pt + new Vector3d(distance, Vertical, 0.0);
            // Each reference line joins the first and last points of its list, so the chosen list
            // must be non-empty. First and Last throw otherwise.
            Point3d point3d2 = GeoMath.Ppln(point3d, isUpWall ? new Line(Pts_Top_In.First<Point3d>(), Pts_Top_In.Last<Point3d>()) : (isCwall ? new Line(Pts_Bottom_In.First<Point3d>(), Pts_Bottom_In.Last<Point3d>()) : new Line(Pts_Surface.First<Point3d>(), Pts_Surface.Last<Point3d>())));
            Point3d point3d3 = point3d + new Vector3d(size, 0.0, 0.0);
            Point3d point3d4 = point3d2 + new Vector3d(size, 0.0, 0.0);
            Line line = new Line(point3d2, point3d);
            Line line2 = new Line(point3d, point3d3);
            Line line3 = new Line(point3d3, point3d4);
            Line item = new Line(point3d4, point3d2);
            // Concrete strips use the wall layer and brick strips use the brick-wall layer; a
            // negative size extends the strip leftward.
            line.Layer = (line2.Layer = (line3.Layer = (item.Layer = (isCwall ? CommonArgs.layerWall : CommonArgs.layerBrickWall))));
            ListAddAll<Line>(ref this.Lines, new Line[]
			{
				line,
				line2,
				line3
			});
            // Concrete strips leave the projected side open and add their projected corners to the
            // matching outline lists. Brick strips close that side and record their corners in
            // Pts_BrickWall.
            if (isCwall) 
            {
                if (isUpWall) 
                {
                    Pts_Top_In.Add(point3d2);
                    Pts_Top_In.Add(point3d4);
                }
                else 
                {
                    Pts_Bottom_In.Add(point3d2);
                    Pts_Bottom_In.Add(point3d4);
                    // The second projection runs after the first projected point has been
                    // appended, so it sees the extended surface list.
                    Pts_Surface.Add(ProjectToWall(point3d2, Pts_Surface));
                    Pts_Surface.Add(ProjectToWall(point3d4, Pts_Surface));
                }
                Pts_Wall.Add(point3d2);
                Pts_Wall.Add(point3d4);
                return;
            }
            this.Lines.Add(item);
            Pts_BrickWall.Add(point3d2);
            Pts_BrickWall.Add(point3d4);
        }
        /// <summary>
        /// Draws a well pit below blockPt, using the block's length or width. factor sets the
        /// horizontal direction, and the depth is measured below the surface layer.
        /// </summary>
        private void DrawWell(Database db, BlockReference block, Point3d blockPt, bool isdrawLength, double factor)
        {
            double num = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, isdrawLength ? "长度" : "宽度"));
            double dist = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "深度")) - keyHeight[DoorArgs.Thick_Surface];
            Point3d point3d = blockPt;
            Point3d point3d2 = point3d + new Vector3d(0.0, -dist, 0.0);
            Point3d point3d3 = point3d2 + factor * new Vector3d(num, 0.0, 0.0);
            Point3d point3d4 = point3d3 + new Vector3d(0.0, dist, 0.0);
            Point3d point3d5 = point3d2 + new Vector3d(-factor * keyHeight[DoorArgs.Thick_Bottom], -keyHeight[DoorArgs.Thick_Bottom], 0.0);
            Point3d point3d6 = point3d3 + new Vector3d(factor * keyHeight[DoorArgs.Thick_Bottom], -keyHeight[DoorArgs.Thick_Bottom], 0.0);
            // The outer walls flare out by depth × tan 30°; for example, a depth of 1000 moves
            // each outer top point about 577 sideways.
            Point3d point3d7 = point3d5 + new Vector3d(-factor * dist * Math.Tan(Math.PI / 6.0), dist, 0.0);
            Point3d point3d8 = point3d6 + new Vector3d(factor * dist * Math.Tan(Math.PI / 6.0), dist, 0.0);
            // The outer points are appended top-left, bottom-left, bottom-right, top-right, so
            // they trace the outer U-shape in order.
            Pts_Bottom_Out.Add(point3d7);
            Pts_Bottom_Out.Add(point3d5);
            Pts_Bottom_Out.Add(point3d6);
            Pts_Bottom_Out.Add(point3d8);
            Pts_Bottom_In.Add(point3d);
            Pts_Bottom_In.Add(point3d4);
            Line line = new Line(point3d, point3d2);
            Line line2 = new Line(point3d2, point3d3);
            Line line3 = new Line(point3d3, point3d4);
            Line line4 = new Line(point3d7, point3d5);
            Line line5 = new Line(point3d6, point3d8);
            line.Layer = (line2.Layer = (line3.Layer = (line4.Layer = (line5.Layer = CommonArgs.layerWall))));
            ListAddAll<Line>(ref this.Lines, new Line[]
			{
				line,
				line2,
				line3,
				line4,
				line5
			});
            // dist is now the surface thickness minus the cover thickness. A positive value raises
            // the cover ledge, zero puts the ledge at the rim, and a negative value draws no
            // cover.
            dist = keyHeight[DoorArgs.Thick_Surface] - COVER;
            if (dist > 0.0) 
            {
                // Example: surface 300 and COVER 100 give dist 200, so the 60-wide ledge sits 200
                // above the rim and the surface points sit at 300.
                point3d2 = point3d + new Vector3d(0.0, dist, 0.0);
                point3d3 = point3d4 + new Vector3d(0.0, dist, 0.0);
                point3d5 = point3d2 - factor * new Vector3d(60.0, 0.0, 0.0);
                point3d6 = point3d3 + factor * new Vector3d(60.0, 0.0, 0.0);
                point3d7 = point3d5 + new Vector3d(0.0, COVER, 0.0);
                point3d8 = point3d6 + new Vector3d(0.0, COVER, 0.0);
                Pts_Surface.Add(point3d7);
                Pts_Surface.Add(point3d8);
                line = new Line(point3d, point3d2);
                line2 = new Line(point3d2, point3d5);
                line3 = new Line(point3d5, point3d7);
                line4 = new Line(point3d4, point3d3);
                line5 = new Line(point3d6, point3d8);
                line.Layer = (line2.Layer = (line3.Layer = (line4.Layer = (line5.Layer = CommonArgs.layerShade))));
                ListAddAll<Line>(ref this.Lines, new Line[]
				{
					line,
					line2,
					line3,
					line4,
					line5
				});
            }
            else 
            {
                if (dist == 0.0) 
                {
                    point3d5 = point3d - factor * new Vector3d(60.0, 0.0, 0.0);
                    point3d6 = point3d4 + factor * new Vector3d(60.0, 0.0, 0.0);
                    point3d7 = point3d5 + new Vector3d(0.0, COVER, 0.0);
                    point3d8 = point3d6 + new Vector3d(0.0, COVER, 0.0);
                    Pts_Surface.Add(point3d7);
                    Pts_Surface.Add(point3d8);
                    line3 = new Line(point3d5, point3d7);
                    line5 = new Line(point3d6, point3d8);
                    line3.Layer = (line5.Layer = CommonArgs.layerShade);
                    ListAddAll<Line>(ref this.Lines, new Line[]
					{
						line3,
						line5
					});
                }
                else 
                {
                    // With a thin surface, only the rim edges up to the surface thickness are
                    // drawn. The warning is written and the method returns, so no cover rectangle
                    // is added.
                    if (keyHeight[DoorArgs.Thick_Surface] > 0.0) 
                    {
                        point3d2 = point3d + new Vector3d(0.0, keyHeight[DoorArgs.Thick_Surface], 0.0);
                        point3d3 = point3d4 + new Vector3d(0.0, keyHeight[DoorArgs.Thick_Surface], 0.0);
                        Pts_Surface.Add(point3d2);
                        Pts_Surface.Add(point3d3);
                        line3 = new Line(point3d, point3d2);
                        line5 = new Line(point3d4, point3d3);
                        line3.Layer = (line5.Layer = CommonArgs.layerShade);
                        ListAddAll<Line>(ref this.Lines, new Line[]
						{
							line3,
							line5
						});
                    }
                    db.GetEditor().WriteMessage("\n提示：面层厚小于井盖厚，请自行绘制井盖！");
                    return;
                }
            }
            // The cover rectangle spans from the ledge's lower outer corner to the opposite upper
            // corner, inset 10 on each side. factor mirrors the insets together with the ledges.
            point3d5 += factor * new Vector3d(10.0, 0.0, 0.0);
            point3d8 += factor * new Vector3d(-10.0, 0.0, 0.0);
            Polyline polyline = new Polyline();
            polyline.Layer = CommonArgs.layerShade;
            PolylineTools.CreateRectangle(polyline, point3d5, point3d8);
            // Unlike the collected lines, the cover rectangle goes straight into the current
            // space.
            db.AddToCurrentSpace(polyline);
        }
        /// <summary>
        /// Draws a shaft that rises from the roof underside (surface + height − top thickness above
        /// blockPt) through the roof and soil. It extends 500 beyond the soil thickness.
        /// </summary>
        private void DrawShaft(BlockReference block, Point3d blockPt, bool drawLength, double factor)
        {
            double num = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, drawLength ? "长度" : "宽度"));
            double dist = keyHeight[DoorArgs.Thick_Soil] + 500.0;
            Point3d point3d = blockPt + new Vector3d(0.0, keyHeight[DoorArgs.Thick_Surface] + keyHeight[DoorArgs.Thick_Height] - keyHeight[DoorArgs.Thick_Top], 0.0);
            Point3d point3d2 = point3d + factor * new Vector3d(num, 0.0, 0.0);
            // Example: soil 1000 and top 300 give dist 1500 and inner walls 1800 tall. The
            // 250-wide flanges then drop 1500, ending at roof-top level.
            Point3d point3d3 = point3d + new Vector3d(0.0, keyHeight[DoorArgs.Thick_Top] + dist, 0.0);
            Point3d point3d4 = point3d2 + new Vector3d(0.0, keyHeight[DoorArgs.Thick_Top] + dist, 0.0);
            Point3d point3d5 = point3d3 - factor * new Vector3d(250.0, 0.0, 0.0);
            Point3d point3d6 = point3d4 + factor * new Vector3d(250.0, 0.0, 0.0);
            Point3d point3d7 = point3d5 - new Vector3d(0.0, dist, 0.0);
            Point3d point3d8 = point3d6 - new Vector3d(0.0, dist, 0.0);
            // The roof-underside corners extend the inner top outline, and the flange feet extend
            // the outer top outline.
            Pts_Top_In.Add(point3d);
            Pts_Top_In.Add(point3d2);
            Pts_Top_Out.Add(point3d7);
            Pts_Top_Out.Add(point3d8);
            // The flange feet are also projected onto the soil outline, and the second projection
            // sees the first appended point.
            Pts_Soil.Add(ProjectToWall(point3d7, Pts_Soil));
            Pts_Soil.Add(ProjectToWall(point3d8, Pts_Soil));
            Line line = new Line(point3d, point3d3);
            Line line2 = new Line(point3d3, point3d5);
            Line line3 = new Line(point3d5, point3d7);
            Line line4 = new Line(point3d2, point3d4);
            Line line5 = new Line(point3d4, point3d6);
            Line line6 = new Line(point3d6, point3d8);
            Line line7 = new Line(point3d3, point3d4);
            line.Layer = (line2.Layer = (line3.Layer = (line4.Layer = (line5.Layer = (line6.Layer = CommonArgs.layerWall)))));
            // The lid across the shaft top goes on the shade layer, while the six wall edges use
            // the wall layer.
            line7.Layer = CommonArgs.layerShade;
            ListAddAll<Line>(ref this.Lines, new Line[]
			{
				line,
				line2,
				line3,
				line4,
				line5,
				line6,
				line7
			});
        }
    }
}
