/*
 * Draws two kinds of door into a cutaway section view: a door pair whose models come from the
 * source block's extended data, and a single FH door. Each method inserts a door block at the
 * section base point raised by the surface thickness and sets its dynamic parameters. It then
 * either draws the wall segments around the door in the thickness direction or, when isDrawLength
 * is true, sizes the block by door width. Both methods append lines to the shared Lines list and
 * reference points to the shared Pts_* lists, which later steps use to join floors, ceilings and
 * walls. Each collects key heights in DoorPts, sorts them by Y and hands them with a vertical
 * reference line to CommonTools.PointToDim, which adds dimensions to Dims.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DotNetARX;
using Microsoft.Win32;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD;
using Authen;
using System.Net;
using System.Drawing.Printing;
using Authen.RESTAPI;
using Newtonsoft.Json;

namespace PririTro.RalveVik
{
    public partial class CutawayView : Form
    {
        /// <summary>
        /// 绘制进户门
        /// </summary>
        /// <param name="db">所在数据库</param>
        /// <param name="block">门图</param>
        /// <param name="blockName">门块名称</param>
        /// <param name="blockPt">门块插入点</param>
        /// <param name="isDrawLength">是否绘制标注</param>
        /// <param name="factor">开合方向</param>
        /// <returns>插入的门块Id</returns>
        private ObjectId DrawRFDoor_Two(Database db, BlockReference block, string blockName, Point3d blockPt, bool isDrawLength, double factor)
        {
            #region  获取尺寸
            // Reads the two model names stored as extended data on the plan block; each is matched
            // against Cmds.allDoors by exact Model equality, taking the first match.
            string doorModel1 = XDataTools.GetXDataValue(block.ObjectId, "型号1");
            string doorModel2 = XDataTools.GetXDataValue(block.ObjectId, "型号2");
            RFDoor door1 = Cmds.allDoors.Where(d => d.Model == doorModel1).FirstOrDefault();
            RFDoor door2 = Cmds.allDoors.Where(d => d.Model == doorModel2).FirstOrDefault();

            // Both doors are required.
            if (door1 == null || door2 == null)
                return ObjectId.Null;

            // Details supply threshold type, threshold height, width and ring distance; only the
            // first door's threshold decides the threshold handling for the whole pair.
            RFDoorDetail doorDetail1 = ServerArgs.GetDoorDetail(door1);
            RFDoorDetail doorDetail2 = ServerArgs.GetDoorDetail(door2);
            #endregion
            #region  插入门块并调整块参数
            // Insertion is raised by the surface layer thickness so the door stands on the
            // finished floor.
            Point3d InsertPt = blockPt + new Vector3d(0, keyHeight[DoorArgs.Thick_Surface], 0); //在剖面中插入门的插入点
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            // The model attributes are copied from the plan block's attributes, while the lookup
            // above used its extended data of the same names.
            attributes["型号1"] = BlockTools.GetAttributeInBlockReference(block.ObjectId, "型号1");
            attributes["型号2"] = BlockTools.GetAttributeInBlockReference(block.ObjectId, "型号2");
            ObjectId RFDoorBlockId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, blockName, CommonArgs.layerDoor), blockName, InsertPt,
                                                     new Scale3d(1), 0, attributes);
            // A null id means the block was not inserted; nothing is drawn and the null id goes
            // back to the caller.
            if (RFDoorBlockId == ObjectId.Null)
                return RFDoorBlockId;
            List<Point3d> DoorPts = new List<Point3d>();
            Line newLine = new Line();    //标注线
            double door_High = Convert.ToDouble(XDataTools.GetXDataValue(block.ObjectId, "门洞高1"));
            BlockTools.SetDynBlockValue(RFDoorBlockId, "门洞高", door_High);    //调整门块中门洞高度

            string tempThr = doorDetail1.Threshold;
            double curve_high = 0;
            // When the host version string starts with "18.0", curve_high starts at 0.001 instead
            // of 0, which makes the curve_high > 0 tests below true even without a surface layer
            // or threshold.
            if (ZwSoft.ZwCAD.ApplicationServices.Application.Version.ToString().Substring(0, 4) == "18.0")
            {
                curve_high = 0.001;
            }
            if (tempThr == "固定门槛")       //判断是否固定门槛
            {
                curve_high = Convert.ToDouble(doorDetail1.Threshold_Height);
                // Rounds the threshold up to a multiple of 50, e.g. 120 becomes 150 and 160
                // becomes 200.
                curve_high = Math.Ceiling(curve_high / 50) * 50;    //上方带门槛，门槛加高
                // For openings lower than 2000 the threshold is at least 150, so a 60 threshold
                // rounded to 100 is raised to 150.
                if (door_High < 2000)    //判断上方的窗户是否是2米
                    curve_high = Math.Max(150, curve_high);          //所有门，当门高小于2米时，门槛至少15cm的高度，避免门槛盖住窗户线，相互遮挡
                // The leaf sits 100 below the threshold top, e.g. 50 for a 150 threshold; without
                // a fixed threshold the leaf is set at 25.
                BlockTools.SetDynBlockValue(RFDoorBlockId, "门扇距地 Y", curve_high - 100);       //调整门块中参数
            }
            else
            {
                BlockTools.SetDynBlockValue(RFDoorBlockId, "门扇距地 Y", 25d);
            }
            BlockTools.SetDynBlockValue(RFDoorBlockId, "门槛高度", curve_high);                  //门块中门槛的高度
            // factor is the opening direction sign; a negative factor sets mirror 1, and the
            // lengthwise branch below uses the reverse mapping.
            BlockTools.SetDynBlockValue(RFDoorBlockId, "镜像", factor < 0 ? (short)1 : (short)0);    //调整门镜像  
            // The base point is the lowest dimension point; each branch adds more and all are
            // sorted before dimensioning.
            DoorPts.Add(InsertPt);   //将门起点放入集合，用于确认标注线起点，最后使用
            #endregion
            #region  绘制厚度方向
            Point3d newPt, newPt2, targetPt1, targetPt2;    //定义相关点
            double wallThick;                //墙体厚度
            // Both flags are set by DrawVerUpperBeam through ref and decide whether the upper wall
            // lines are skipped and which ring position is shifted.
            bool isLenLarge = false;                       //侧壁是否过大，需要重叠
            bool isLeft = false;                           //过大的口在线的左/右边
            if (!isDrawLength)
            {
                //画厚度方向   
                #region  画墙体
                wallThick = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "墙厚"));   //获取墙厚
                BlockTools.SetDynBlockValue(RFDoorBlockId, "墙厚", wallThick);         //门块中标记的墙厚的块参数调整为天花墙厚
                if (tempThr == "固定门槛")
                {
                    // With a fixed threshold the lower wall spans wallThick from the door base;
                    // otherwise it starts 200 in and spans wallThick + 400, so wallThick 200 and
                    // factor 1 give X+200 to X+800.
                    newPt = InsertPt + new Vector3d(0, curve_high, 0);    //根据是否存在门槛，确认下方墙面的起点
                    newPt2 = newPt + factor * new Vector3d(wallThick, 0, 0);        //下方墙面的终点
                }
                else
                {
                    newPt = InsertPt + new Vector3d(200, curve_high, 0);    //根据是否存在门槛，确认下方墙面的起点
                    newPt2 = newPt + factor * new Vector3d(wallThick + 400, 0, 0);        //下方墙面的终点
                }
                // Each end is projected onto the existing lower inner wall points so the
                // connecting segments meet the wall already drawn.
                targetPt1 = ProjectToWall(newPt, Pts_Bottom_In);      //下方墙面的起点需要避免与原有墙体重复，用于连线的重复点
                targetPt2 = ProjectToWall(newPt2, Pts_Bottom_In);

                BlockTools.SetDynBlockValue(RFDoorBlockId, "类型", tempThr);   // 调整门块中类型，是否需要画门槛
                Line newLinebuttom_1 = new Line(targetPt1, newPt);     //下方墙体线
                Line newLinebuttom_2 = new Line(newPt, newPt2);     //下方墙体线
                Line newLinebuttom_3 = new Line(newPt2, targetPt2);  // 下方墙体转角线

                // The lower wall lines and their points are used only when there is a surface
                // layer or a threshold above zero.
                if (keyHeight[DoorArgs.Thick_Surface] > 0 || curve_high > 0)   //满足添加面层条件，或下方需要门槛
                {
                    Pts_Bottom_In.Add(targetPt1);      //添加下方墙体上侧点，用于连接地砖
                    Pts_Bottom_In.Add(targetPt2);
                    Pts_Wall.Add(targetPt1);      //用于连接墙体
                    Pts_Wall.Add(targetPt2);
                    // Each point is projected onto the current surface point list before being
                    // added, so it lies on the surface layer.
                    Pts_Surface.Add(ProjectToWall(targetPt1, Pts_Surface));    //用于连接面砖
                    Pts_Surface.Add(ProjectToWall(targetPt2, Pts_Surface));
                }
                if (tempThr == "固定门槛")
                {
                    // With a fixed threshold the upper points sit door_High above the lower ones;
                    // otherwise each end moves 200 inward, so 200..800 becomes 400..600, a span of
                    // wallThick again, and the points are also kept as wall points.
                    newPt += new Vector3d(0, door_High, 0);      //固定门槛的情况下，上方墙线高度
                    newPt2 += new Vector3d(0, door_High, 0);         //固定门槛的情况下，上方墙线高度
                }
                else
                {
                    newPt += new Vector3d(factor * 200, door_High, 0);      //上方墙线高度
                    newPt2 += new Vector3d(-factor * 200, door_High, 0);         //上方墙线高度
                    Pts_Wall.Add(newPt);
                    Pts_Wall.Add(newPt2);
                }

                targetPt1 = ProjectToWall(newPt, Pts_Top_In);             //确定上方墙线点
                targetPt2 = ProjectToWall(newPt2, Pts_Top_In);

                Line newLineUp_1 = new Line(targetPt1, newPt);       //上方墙线点
                Line newLineUp_2 = new Line(newPt, newPt2);       //上方墙线点
                Line newLineUp_3 = new Line(newPt2, targetPt2);   //上方墙线点
                // These points join the upper wall to the suspended wall and ceiling drawn later,
                // and Pts_Top_In.First() is read below as the ceiling height.
                Pts_Top_In.Add(targetPt1);                           //添加到上侧墙线参考点中，下面还用于连接上侧吊墙，天花
                Pts_Top_In.Add(targetPt2);
                //设置图层并添加到集合准备添加到CAD中
                newLinebuttom_3.Layer = newLineUp_3.Layer = CommonArgs.layerWall;
                newLinebuttom_1.Layer = newLinebuttom_2.Layer = newLineUp_1.Layer = CommonArgs.layerWall;
                newLineUp_2.Layer = CommonArgs.layerWall;

                //求取上方梁的长度和点，并绘制
                DrawVerUpperBeam(db, block, targetPt1, ref DoorPts, ref isLenLarge, ref isLeft, newPt, newPt2,
                                 targetPt2, newLineUp_1, newLineUp_2, newLineUp_3);

                if (keyHeight[DoorArgs.Thick_Surface] > 0 || curve_high > 0)  //满足添加面层条件，或下方需要门槛
                {
                    ListAddAll(ref Lines, newLinebuttom_1, newLinebuttom_2, newLinebuttom_3);
                    DoorPts.Add(newLinebuttom_1.EndPoint);        //门集合里添加下侧墙线
                }
                if (!isLenLarge)
                    ListAddAll(ref Lines, newLineUp_1, newLineUp_2, newLineUp_3);

                //确认上方墙线点参考，主要是有无添加梁
                DoorPts.Add(newLineUp_1.EndPoint);

                //门环标注的点
                Point3d doorRingInsertPt = new Point3d(targetPt1.X - factor * doorDetail1.Ring_Distance, Pts_Top_In.First().Y, 0);
                Point3d doorRingInsertPt_1 = new Point3d(targetPt1.X + factor * doorDetail2.Ring_Distance + factor * wallThick, Pts_Top_In.First().Y, 0);

                // When the beam overlaps and the first door's Ring_Distance is under 500, one ring
                // moves by 500 minus that ring's own Ring_Distance, e.g. 200 for 300; isLeft moves
                // the first ring along factor, otherwise the second against it.
                if (isLenLarge && doorDetail1.Ring_Distance < 500)
                {
                    if (isLeft)
                    {
                        doorRingInsertPt += new Vector3d(factor * (500 - doorDetail1.Ring_Distance), 0, 0);
                    }
                    else
                    {
                        doorRingInsertPt_1 += new Vector3d(-factor * (500 - doorDetail2.Ring_Distance), 0, 0);
                    }
                }
                // Each ring is drawn with its own door's detail and may add dimension points.
                DrawRing(db, factor, targetPt1, doorRingInsertPt, isDrawLength, doorDetail1, ref DoorPts);
                DrawRing(db, factor, targetPt2, doorRingInsertPt_1, isDrawLength, doorDetail2, ref DoorPts);

                //最后的纵向标注线
                newLine = new Line(new Point3d(blockPt.X + factor * (wallThick + 450), Pt.Y, 0), new Point3d(blockPt.X + factor * (wallThick + 450), Pt.Y + keyHeight[DoorArgs.Thick_Height], 0));
                #endregion
            }
            else
            {
                // In the length direction the block is sized by the first door's width rather than
                // a wall thickness.
                Point3d pt_att = BlockTools.GetAttributePositionInBlockReference(block.ObjectId, DoorArgs.Att_Ver);    //获取剖面图中门标注所在点
                wallThick = doorDetail1.Width;                            //标注宽度对应门宽
                BlockTools.SetDynBlockValue(RFDoorBlockId, "门洞宽", wallThick);    //门块中门洞宽的块参数调整

                //根据标注所在一侧选取门型号
                if (CommonTools.DistanceToLine(pt_att, RealSection) > CommonTools.DistanceToLine(block.Position, RealSection))
                    BlockTools.UpdateAttributesInBlock(RFDoorBlockId, "型号", BlockTools.GetAttributeInBlockReference(block.ObjectId, "型号1"));
                else
                    BlockTools.UpdateAttributesInBlock(RFDoorBlockId, "型号", BlockTools.GetAttributeInBlockReference(block.ObjectId, "型号2"));

                //调整门洞宽与镜像
                BlockTools.SetDynBlockValue(RFDoorBlockId, "门洞宽", wallThick);
                // Mirror mapping here is the reverse of the thickness branch: a positive factor
                // gives 1.
                BlockTools.SetDynBlockValue(RFDoorBlockId, "镜像", factor > 0 ? (short)1 : (short)0);

                // curve_high was not changed by a threshold on this path, so it is 0 or 0.001.
                newPt = InsertPt + new Vector3d(0, curve_high, 0);
                DoorPts.Add(newPt);
                Point3d newPt_55 = newPt + new Vector3d(0, door_High, 0);
                DoorPts.Add(newPt_55);
                // DrawHorUpperBeam works from the label position and the top of the opening and
                // may add beam points to DoorPts.
                DrawHorUpperBeam(db, block, DoorPts, pt_att, newPt_55);

                // The dimension line stands half the door width plus 137.5 from the insertion
                // point and spans floor to ceiling, e.g. width 1000 with factor 1 gives X+637.5.
                newLine = new Line(new Point3d(InsertPt.X + factor * (doorDetail1.Width / 2) + 137.5, Pts_Bottom_In.First().Y, 0), new Point3d(InsertPt.X + factor * (doorDetail1.Width / 2) + 137.5, Pts_Top_In.First().Y, 0));
            }
            // PointToDim receives the points in ascending Y with exact duplicates removed.
            DoorPts = DoorPts.OrderBy(d => d.Y).Distinct().ToList();

            #endregion
            CommonTools.PointToDim(DoorPts, newLine, ref Dims, dimStyleId);   //绘制尺寸

            return RFDoorBlockId;
        }

        /// <summary>
        /// 绘制FH门
        /// </summary>
        /// <param name="db">所在图</param>
        /// <param name="block">门图</param>
        /// <param name="blockName">门块名称</param>
        /// <param name="blockPt">通用插入点参数</param>
        /// <param name="isDrawLength">是否绘制标注</param>
        /// <param name="factor">开门方式</param>
        /// <returns>插入门的集合</returns>
        private ObjectId DrawFHDoor(Database db, BlockReference block, string blockName, Point3d blockPt, bool isDrawLength, double factor)
        {
            // The FH door reads its model, opening height, threshold and leaf data straight from
            // the plan block's extended data, with no catalogue lookup.
            string doorMode = XDataTools.GetXDataValue(block.ObjectId, "型号");
            Point3d InsertPt = blockPt + new Vector3d(0, keyHeight[DoorArgs.Thick_Surface], 0); //在剖面中插入门的插入点
            Dictionary<string, string> attributes = new Dictionary<string, string>();
            attributes["型号"] = doorMode;
            ObjectId FHDoorBlockId = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, blockName, CommonArgs.layerFHDoor), blockName, InsertPt,
                        new Scale3d(1), 0, attributes);
            if (FHDoorBlockId == ObjectId.Null)
                return FHDoorBlockId;
            #region  根据门洞高度调整门高
            List<Point3d> DoorPts = new List<Point3d>();
            Line newLine = new Line();    //标注线
            double door_High = Convert.ToDouble(XDataTools.GetXDataValue(block.ObjectId, "门洞高"));
            BlockTools.SetDynBlockValue(FHDoorBlockId, "门高", door_High);    //调整门块中门洞高度
            // The threshold height is set on the block as read; unlike the door pair it is not
            // rounded.
            double thr = Convert.ToDouble(XDataTools.GetXDataValue(block.ObjectId, "门槛"));    //调整门的门槛高度
            BlockTools.SetDynBlockValue(FHDoorBlockId, "门槛高", thr);
            // A positive factor gives mirror 0, the opposite of the pair's lengthwise branch.
            BlockTools.SetDynBlockValue(FHDoorBlockId, "镜像", factor > 0 ? (short)0 : (short)1);    //调整门镜像 
            DoorPts.Add(InsertPt);   //将门起点放入集合，用于确认标注线起点，最后使用
            #endregion
            #region  绘制厚度方向
            double wallThick = 0;
            Point3d topPointStart;
            if (!isDrawLength)
            {
                // Thickness 200 is kept when no matching wall line is found beside the door.
                wallThick = 200;
                Point3d topPointEnd, buttomPointStart, buttomPointEnd;
                Line lineValid, lineTop, lineBottom, lineVertical;
                bool flag = true;
                // A crossing selection over a 2-unit square around the block position picks up
                // curves touching the door's spot in plan.
                PromptSelectionResult ss = Tools.GetEditor(db).SelectCrossingWindow(block.Position + new Vector3d(-1, -1, 0), block.Position + new Vector3d(1, 1, 0));

                if (ss.Status == PromptStatus.OK)     //判断选中不是为空
                {
                    // Takes the first open Line or Polyline on the wall or brick-wall layer whose
                    // direction is orthogonal to the vector from the horizontal label to the block
                    // position.
                    Curve lineWall_2 = ss.Value.GetObjectIds().Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(Line) ||
                                                                                    d.GetObject(OpenMode.ForRead).GetType() == typeof(Polyline))
                                                            .Select(d => (Curve)d.GetObject(OpenMode.ForRead))
                                                            .Where(d =>
                                                            {
                                                                if (d.Layer == CommonArgs.layerWall || d.Layer == CommonArgs.layerBrickWall)
                                                                    if (GeoMath.GetOrthogonal((block.Position - BlockTools.GetAttributePositionInBlockReference(block.ObjectId, DoorArgs.Att_Hor)).GetAngleTo(d.StartPoint - d.EndPoint)))
                                                                        return !d.Closed;
                                                                return false;
                                                            })
                                                            .FirstOrDefault();
                    if (lineWall_2 != null)
                    {
                        // Wall thickness is that curve's start-to-end distance.
                        wallThick = lineWall_2.StartPoint.DistanceTo(lineWall_2.EndPoint);     //确认宽度
                        // Both ends are projected onto RealSection, and their distances from its
                        // start become X offsets from Pt; the top lies surface thickness plus
                        // threshold plus door height above Pt.Y.
                        Point3d pp_1 = GeoMath.Ppln(lineWall_2.StartPoint, RealSection);
                        Point3d pp_2 = GeoMath.Ppln(lineWall_2.EndPoint, RealSection);
                        topPointStart = new Point3d(Pt.X + pp_1.DistanceTo(RealSection.StartPoint), Pt.Y + keyHeight[DoorArgs.Thick_Surface] + thr + door_High, 0);
                        topPointEnd = new Point3d(Pt.X + pp_2.DistanceTo(RealSection.StartPoint), Pt.Y + keyHeight[DoorArgs.Thick_Surface] + thr + door_High, 0);

                        // The lower ends are the top points projected onto the upper inner wall
                        // points, so the four lines outline the wall above the door.
                        buttomPointStart = ProjectToWall(topPointStart, Pts_Top_In);
                        buttomPointEnd = ProjectToWall(topPointEnd, Pts_Top_In);

                        lineValid = new Line(buttomPointStart, topPointStart);
                        lineTop = new Line(topPointStart, topPointEnd);
                        lineBottom = new Line(topPointEnd, buttomPointEnd);
                        lineVertical = new Line(buttomPointEnd, buttomPointStart);

                        lineValid.Layer = lineWall_2.Layer;
                        lineTop.Layer = lineWall_2.Layer;
                        lineBottom.Layer = lineWall_2.Layer;
                        lineVertical.Layer = lineWall_2.Layer;
                        // On the wall layer the lower ends become ceiling join points and the
                        // bottom line is left out; on the brick-wall layer the bottom line is
                        // drawn instead.
                        if (lineWall_2.Layer == CommonArgs.layerWall)
                        {
                            Pts_Top_In.Add(buttomPointStart);      //天花添加上侧墙体，用以连接天花，吊顶
                            Pts_Top_In.Add(buttomPointEnd);
                        }
                        else
                            Lines.Add(lineVertical);
                        Pts_Wall.Add(topPointStart);    // 墙体添加两侧墙体数据点，用以连接相邻墙面中其他增加的墙体
                        Pts_Wall.Add(topPointEnd);
                        //连接过梁左右的墙
                        ListAddAll(ref Lines, lineValid, lineTop, lineBottom);
                        Pts_BrickWall.Add(buttomPointStart);
                        Pts_BrickWall.Add(buttomPointEnd);
                        DoorPts.Add(lineValid.EndPoint);
                        // Clearing flag skips the fallback outline below.
                        flag = false;
                    }
                }
                //保证没有相邻墙体的情况下门也能正确绘制
                if (flag)
                {
                    // Without a matching wall a 200-wide brick-wall box is drawn 100 left of the
                    // base, spanning from the door top (threshold plus door height above the
                    // original insertion point) up to section height minus top thickness.
                    InsertPt += new Vector3d(-100, keyHeight[DoorArgs.Thick_Height] - keyHeight[DoorArgs.Thick_Top], 0);  // 调整插入点位置
                    topPointStart = InsertPt + new Vector3d(0, -keyHeight[DoorArgs.Thick_Height] + thr + door_High + keyHeight[DoorArgs.Thick_Top], 0);
                    topPointEnd = topPointStart + new Vector3d(200, 0, 0);
                    buttomPointEnd = InsertPt + new Vector3d(200, 0, 0);

                    lineValid = new Line(InsertPt, topPointStart);
                    lineTop = new Line(topPointStart, topPointEnd);
                    lineBottom = new Line(topPointEnd, buttomPointEnd);
                    lineVertical = new Line(buttomPointEnd, InsertPt);

                    lineValid.Layer = CommonArgs.layerBrickWall;
                    lineTop.Layer = CommonArgs.layerBrickWall;
                    lineBottom.Layer = CommonArgs.layerBrickWall;
                    lineVertical.Layer = CommonArgs.layerBrickWall;

                    ListAddAll(ref Lines, lineValid, lineTop, lineBottom, lineVertical);
                    Pts_BrickWall.Add(InsertPt);
                    Pts_BrickWall.Add(buttomPointEnd);
                    DoorPts.Add(topPointStart);
                }
                // The block's wall thickness is the found wall's length or the default 200.
                BlockTools.SetDynBlockValue(FHDoorBlockId, "墙厚", wallThick);
                // The dimension line lies 450 from the base against the factor direction and spans
                // the full section height from Pt.Y.
                newLine = new Line(new Point3d(blockPt.X - factor * (450), Pt.Y, 0), new Point3d(blockPt.X - factor * (450), Pt.Y + keyHeight[DoorArgs.Thick_Height], 0));
            }
            #endregion
            #region  绘制高度标注
            else
            {
                topPointStart = InsertPt + new Vector3d(0, door_High, 0);
                // A single-leaf door uses the opening width for both block width and dimension
                // offset; a double-leaf door copies left and right widths and keeps wallThick at
                // 0, so its dimension line sits 137.5 from blockPt.
                if (XDataTools.GetXDataValue(block.ObjectId, "门扇") == "单扇门")
                {
                    wallThick = Convert.ToDouble(XDataTools.GetXDataValue(block.ObjectId, "门洞宽"));      //单扇门取门洞宽为门标注宽度
                    BlockTools.SetDynBlockValue(FHDoorBlockId, "门宽", wallThick);    //单扇门取门洞宽为绘制宽度
                }
                else
                {
                    //双扇门读取门洞宽的标注参数值，并根据左右门对参数赋值
                    double left_door_wide = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "左门宽"));
                    double right_door_wide = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "右门宽"));
                    BlockTools.SetDynBlockValue(FHDoorBlockId, "左门宽", left_door_wide);    //双扇门
                    BlockTools.SetDynBlockValue(FHDoorBlockId, "右门宽", right_door_wide);    //双扇门
                }
                DoorPts.Add(topPointStart);
                newLine = new Line(new Point3d(blockPt.X + factor * (wallThick / 2) + 137.5, Pts_Bottom_In.First().Y, 0), new Point3d(blockPt.X + factor * (wallThick / 2) + 137.5, Pts_Top_In.First().Y, 0));
            }
            // As for the pair, points go to PointToDim in ascending Y without exact duplicates.
            DoorPts = DoorPts.OrderBy(d => d.Y).Distinct().ToList();
            #endregion
            CommonTools.PointToDim(DoorPts, newLine, ref Dims, dimStyleId);   //绘制尺寸
            return FHDoorBlockId;
        }
        
    }
}
