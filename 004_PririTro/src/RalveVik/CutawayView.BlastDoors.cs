/*
 * Draws the cutaway section of two kinds of door block into the current space. Each method looks
 * up the door by the block's "型号" XData and inserts a copy of the source block. It then sets the
 * copy's dynamic properties from the door's detail record and builds wall outline lines and
 * dimension points. Both methods branch on isDrawLength: false draws the wall cross-section around
 * the opening, and true draws the door seen face-on. Geometry is appended to the class's shared
 * lists Pts_Bottom_In, Pts_Top_In, Pts_Wall, Pts_Surface, Lines and Dims. The collected points are
 * sorted by Y, deduplicated and turned into dimensions last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro.RalveVik
{
    public partial class CutawayView
    {
        /// <summary>
        /// Returns the new block reference id, or ObjectId.Null when no door matches the model or
        /// the insertion fails; in either case nothing else is drawn.
        /// </summary>
        private ObjectId DrawBlastDoor(
            Database db, BlockReference block, string blockName, Point3d blockPt, bool isDrawLength, double factor
        )
        {
            string doorType = XDataTools.GetXDataValue(block.ObjectId, "型号");
            // Only the first door whose Model equals the XData value is used, so duplicate models
            // resolve to whichever comes first in allDoors.
            var door = Authen.Cmds.allDoors.Where(d => d.Model == doorType).FirstOrDefault();
            if (door == null)
            {
                return ObjectId.Null;
            }
            var doorDetail = Authen.ServerArgs.GetDoorDetail(door);
            double height_bottom = Convert.ToDouble(doorDetail.Threshold_Height);
            double height_upWall = Convert.ToDouble(doorDetail.Upper_Wall);
            double height_beam = Convert.ToDouble(doorDetail.Height);
            // The vertical gap depends on the beam height: a 2500 beam gives 150, while a 1800 or
            // exactly 2000 beam gives 500.
            double offset = height_beam > 2000 ? 150 : 500;
            // The insertion point sits above blockPt by the surface thickness, the gap and the
            // threshold; for example 100 + 150 + 200 lifts it 450.
            var pt = blockPt +
                     new Vector3d(0,
                         keyHeight[DoorArgs.Thick_Surface] + offset + height_bottom
                         , 0);
            var attMap = new Dictionary<string, string>
            {
                {"型号", BlockTools.GetAttributeInBlockReference(block.ObjectId, "型号")},
            };
            var id = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, blockName, CommonArgs.layerDoor), blockName, pt, new Scale3d(1), 0, attMap);
            if (id == ObjectId.Null)
            {
                return id;
            }
            var ptsDim = new List<Point3d>();
            BlockTools.SetDynBlockValue(id, "门槛高度", height_bottom);
            BlockTools.SetDynBlockValue(id, "门扇上挡墙高度", height_upWall);
            // Subtracting the gap and threshold again brings the first dimension point back to the
            // surface level, 100 above blockPt in that example.
            ptsDim.Add(pt - new Vector3d(0, offset + height_bottom, 0));
            //开里端，借第一个参数绘制剖面显示气闸门
            if (!isDrawLength)
            {
                // In this branch a positive factor maps to mirror 0, which is the reverse of the
                // face-on branch below.
                BlockTools.SetDynBlockValue(id, "镜像", factor > 0 ? (short)0 : (short)1);
                double doorDepth = Convert.ToDouble(doorDetail.Inwall_Depth);
                BlockTools.SetDynBlockValue(id, "嵌入墙内尺寸", doorDepth);
                double thick = Convert.ToDouble(
                    BlockTools.GetDynBlockValue(block.ObjectId, "墙厚"));
                BlockTools.SetDynBlockValue(id, "墙厚", thick);
                double ringHeight = 200;
                // The ring offset is a fixed 200 except for this one door code, which takes it
                // from the detail record.
                if (door.Code == "RFJ01-2008")
                {
                    ringHeight = Convert.ToDouble(doorDetail.Ring_Distance);
                }
                BlockTools.SetDynBlockValue(id, "吊环与上挡墙间距", ringHeight);
                BlockTools.SetDynBlockValue(id, "悬板参数", height_beam.ToString());
                // The start point is pushed back by the embedded depth against factor, so tp on
                // the next line lands back on blockPt's X.
                var insertPt = blockPt +
                               new Vector3d(-factor * doorDepth,
                                   keyHeight[DoorArgs.Thick_Surface] + offset
                                   , 0);
                var tp = insertPt + factor * new Vector3d(doorDepth, 0, 0);

                // tp_01 steps up by the threshold, and tp_02 then runs the wall thickness along
                // factor, giving the stepped bottom profile of the opening.
                var tp_01 = tp + new Vector3d(0, height_bottom, 0);
                var tp_02 = tp_01 + factor * new Vector3d(thick, 0, 0);

                // ProjectToWall is given Pts_Bottom_In before sp and ep are added to it below.
                var sp = ProjectToWall(insertPt, Pts_Bottom_In);
                var ep = ProjectToWall(tp_02, Pts_Bottom_In);
                ListAddAll(ref ptsDim, insertPt, tp_01);
                var line1 = new Line(sp, insertPt);
                var line2 = new Line(insertPt, tp);
                var line3 = new Line(tp, tp_01);
                var line4 = new Line(tp_01, tp_02);
                var line5 = new Line(tp_02, ep);
                Pts_Bottom_In.Add(sp);
                Pts_Bottom_In.Add(ep);

                Pts_Wall.Add(sp);
                Pts_Wall.Add(tp);
                Pts_Wall.Add(ep);

                Pts_Surface.Add(sp + new Vector3d(0, keyHeight[DoorArgs.Thick_Surface], 0));
                Pts_Surface.Add(ep + new Vector3d(0, keyHeight[DoorArgs.Thick_Surface], 0));

                // insertPt and tp rise by threshold + beam + upper wall, but tp_01 and tp_02 rise
                // only by the beam because they already sit a threshold higher. With 100, 2000 and
                // 300, insertPt rises 2400 while tp_01 ends at 2100 above the base, a 300 step.
                var vector = new Vector3d(0, height_bottom + height_beam + height_upWall,
                    0);
                insertPt = insertPt + vector;
                tp = tp + vector;
                tp_01 = tp_01 + new Vector3d(0, height_beam, 0);
                tp_02 = tp_02 + new Vector3d(0, height_beam, 0);
                var insertPt2 = ProjectToWall(insertPt, Pts_Top_In);
                var endPt2 = ProjectToWall(tp_02, Pts_Top_In);
                ListAddAll(ref ptsDim, insertPt, tp_01);
                var line6 = new Line(insertPt2, insertPt);
                var line7 = new Line(insertPt, tp);
                var line8 = new Line(tp, tp_01);
                var line9 = new Line(tp_01, tp_02);
                var line10 = new Line(tp_02, endPt2);
                Pts_Top_In.Add(insertPt2);
                Pts_Top_In.Add(endPt2);
                line1.Layer = line2.Layer = line3.Layer = line4.Layer = line5.Layer = CommonArgs.layerWall;
                line6.Layer = line7.Layer = line8.Layer = line9.Layer = line10.Layer = CommonArgs.layerWall;
                ListAddAll(ref Lines, line1, line2, line3, line4, line5, line6, line7, line8, line9, line10);
                // The ring is placed Ring_Distance back from tp_01 against factor, at the raised
                // top height of insertPt.
                var ringPt = new Point3d(
                    tp_01.X - factor * doorDetail.Ring_Distance,
                    insertPt.Y, 0
               );
                DrawRing(db, factor, tp, ringPt, isDrawLength, doorDetail, ref ptsDim);
            }
            //借第一个参数绘制剖面显示防爆门
            else
            {
                BlockTools.SetDynBlockValue(id, "镜像", factor > 0 ? (short)1 : (short)0);
                BlockTools.SetDynBlockValue(id, "门洞宽", Convert.ToDouble(doorDetail.Width));
                BlockTools.SetDynBlockValue(id, "悬板参数", height_beam.ToString());
                BlockTools.SetDynBlockValue(id, "铰页侧门垛", Convert.ToDouble(doorDetail.Side_Hinge));
                BlockTools.SetDynBlockValue(id, "闭锁侧门垛", Convert.ToDouble(doorDetail.Side_Lock));
                // Four levels are dimensioned: floor of the threshold, door bottom, beam underside
                // and top of the upper wall.
                var insertPt1 = pt + new Vector3d(0, -height_bottom, 0);
                var insertPt2 = pt + new Vector3d(0, height_beam, 0);
                var insertPt3 = insertPt2 + new Vector3d(0, height_upWall, 0);
                ListAddAll(ref ptsDim, pt, insertPt1, insertPt2, insertPt3);
                var doorPt = BlockTools.GetAttributePositionInBlockReference(block.ObjectId, DoorArgs.Att_Ver);
                // If the door's attribute point is nearer the section line than the block
                // position, the "_b" suffix replaces the value set two lines above.
                if (CommonTools.DistanceToLine(doorPt, RealSection)
                    < CommonTools.DistanceToLine(block.Position, RealSection))
                {
                    BlockTools.SetDynBlockValue(id, "悬板参数", $"{height_beam}_b");
                }
            }
            //根据y坐标从小到大排序，并去除重复的点
            ptsDim = ptsDim.OrderBy(d => d.Y).Distinct().ToList();
            // The dimension line is offset 750 from the lowest point, on the side opposite factor.
            var dimLine = new Line(
                ptsDim.First() + new Vector3d(-factor * 750, 0, 0),
                ptsDim.First() + new Vector3d(-factor * 750, ptsDim.Last().Y, 0));
            // PointToDim appends the resulting dimensions to the shared Dims list using
            // dimStyleId.
            CommonTools.PointToDim(ptsDim, dimLine, ref Dims, dimStyleId);
            return id;
        }

        /// <summary>
        /// Returns ObjectId.Null on an unknown model or a failed insertion; otherwise it sets the
        /// threshold and door-leaf heights before drawing either the wall section or the face view.
        /// </summary>
        private ObjectId DrawRFDoor(
           Database db, BlockReference block, string blockName, Point3d blockPt, bool isDrawLength, double factor
       )
        {
            string doorType = XDataTools.GetXDataValue(block.ObjectId, "型号");
            var door = Authen.Cmds.allDoors.Where(d => d.Model == doorType).FirstOrDefault();

            if (door is null)
            {
                return ObjectId.Null;
            }
            var doorDetail = Authen.ServerArgs.GetDoorDetail(door);
            // Unlike the blast door, the block is inserted right at the surface level, and the
            // threshold is handled by dynamic properties.
            var pt = blockPt +
                     new Vector3d(0,
                         keyHeight[DoorArgs.Thick_Surface],
                         0);
            var attMap = new Dictionary<string, string>
            {
                {"型号", BlockTools.GetAttributeInBlockReference(block.ObjectId, "型号")},
            };
            var id = BlockTools.InsertBlockReference(db.CurrentSpaceId, CommonTools.GetLayer(db, blockName, CommonArgs.layerDoor), blockName, pt, new Scale3d(1), 0, attMap);
            if (id == ObjectId.Null)
            {
                return id;
            }
            var ptsDim = new List<Point3d>();
            var dimLine = new Line();
            double doorHeight = Convert.ToDouble(XDataTools.GetXDataValue(block.ObjectId, "门洞高"));
            BlockTools.SetDynBlockValue(id, "门洞高", doorHeight);
            var dw_Threshold = XDataTools.GetXDataValue(block.ObjectId, "门槛");
            double dw_threshold_height = 0;
            //活门槛为0＋距地100外露
            if (ZwSoft.ZwCAD.ApplicationServices.Application.Version.ToString().Substring(0, 4) == "18.0")
            {
                dw_threshold_height = 0.001;
            }
            if (dw_Threshold == "固定门槛")
            {
                dw_threshold_height = Convert.ToDouble(doorDetail.Threshold_Height);
                //改成进一取整
                dw_threshold_height = Math.Ceiling(dw_threshold_height / 50) * 50;
                // Openings under 2000 tall get at least a 150 threshold, so that 50 becomes 150.
                if (doorHeight < 2000)
                {
                    //下门样式气密门墙体表面至门扇处地门槛高度最低150mm
                    dw_threshold_height = Math.Max(150d, dw_threshold_height);
                }
                // The leaf sits 100 below the threshold top, but never lower than 25; a 150
                // threshold gives 50, while a 50 threshold gives 25.
                if (dw_threshold_height < 100)
                {
                    BlockTools.SetDynBlockValue(id, "门扇距地 Y", 25d);
                }
                else
                {
                    BlockTools.SetDynBlockValue(id, "门扇距地 Y", dw_threshold_height - 100);
                }
            }
            else
            {
                //活门槛门扇至地板
                BlockTools.SetDynBlockValue(id, "门扇距地 Y", 25d);
            }
            BlockTools.SetDynBlockValue(id, "门槛高度", dw_threshold_height);
            bool isEmbedded = false;
            bool embeddedBeamIntoWall = false;
            ptsDim.Add(pt);

            //开里端，借第一个参数绘制剖面显示气闸门
            if (!isDrawLength)
            {
                double thickness = Convert.ToDouble(BlockTools.GetDynBlockValue(block.ObjectId, "墙厚"));
                BlockTools.SetDynBlockValue(id, "墙厚", thickness);
                BlockTools.SetDynBlockValue(id, "镜像", factor > 0 ? (short)0 : (short)1);
                BlockTools.SetDynBlockValue(id, "类型", doorDetail.Threshold);
                Point3d insertPt;
                Point3d tp;
                // The geometry branch follows doorDetail.Threshold, while the height above came
                // from the block's own "门槛" XData.
                if (doorDetail.Threshold == "固定门槛")
                {
                    insertPt = blockPt +
                                new Vector3d(0,
                                    keyHeight[DoorArgs.Thick_Surface] +
                                    dw_threshold_height, 0);
                    tp = insertPt + factor * new Vector3d(thickness, 0, 0);
                }
                else
                {
                    // A non-fixed threshold starts 200 outside one face and spans thickness + 200,
                    // so the bottom profile projects 200 past the wall.
                    insertPt = blockPt +
                                new Vector3d(-factor * 200,
                                    keyHeight[DoorArgs.Thick_Surface] + dw_threshold_height
                                    , 0);
                    tp = insertPt + factor * new Vector3d(thickness + 200, 0, 0);
                    if (doorDetail.Threshold == "活门槛")
                    {
                        WartimeLead(db, id, factor);
                    }
                }
                var sp = ProjectToWall(insertPt, Pts_Bottom_In);
                var ep = ProjectToWall(tp, Pts_Bottom_In);
                var line1 = new Line(sp, insertPt);
                var line2 = new Line(insertPt, tp);
                var line3 = new Line(tp, ep);
                // When both the surface thickness and the threshold height are zero, the bottom
                // line and its points are not recorded at all.
                if (keyHeight[DoorArgs.Thick_Surface] > 0 || dw_threshold_height > 0)
                {
                    Pts_Bottom_In.Add(sp);
                    Pts_Bottom_In.Add(ep);
                    Pts_Wall.Add(sp);
                    Pts_Wall.Add(ep);
                    Pts_Surface.Add(ProjectToWall(sp, Pts_Surface));
                    Pts_Surface.Add(ProjectToWall(ep, Pts_Surface));
                }
                if (doorDetail.Threshold == "固定门槛")
                {
                    insertPt = insertPt + new Vector3d(0, doorHeight, 0);
                    tp = tp + new Vector3d(0, doorHeight, 0);
                }
                else
                {
                    // At the top, the 200 outward shift is undone so the top opening starts at
                    // blockPt's X, and that corner is kept as a wall point.
                    insertPt = insertPt + new Vector3d(factor * 200, doorHeight, 0);
                    tp = tp + new Vector3d(0, doorHeight, 0);
                    Pts_Wall.Add(insertPt);
                }
                sp = ProjectToWall(insertPt, Pts_Top_In);
                ep = ProjectToWall(tp, Pts_Top_In);
                var line4 = new Line(sp, insertPt);
                var line5 = new Line(insertPt, tp);
                var line6 = new Line(tp, ep);
                Pts_Top_In.Add(sp);
                Pts_Top_In.Add(ep);
                line1.Layer = line2.Layer = line3.Layer = line4.Layer = line5.Layer = line6.Layer = CommonArgs.layerWall;
                // DrawVerUpperBeam sets isEmbedded and embeddedBeamIntoWall through ref; when
                // isEmbedded is set, the plain top lines below are left out.
                DrawVerUpperBeam(db, block, sp, ref ptsDim, ref isEmbedded, ref embeddedBeamIntoWall, insertPt, tp, ep, line4, line5, line6);
                if (keyHeight[DoorArgs.Thick_Surface] > 0 || dw_threshold_height > 0)
                {
                    ListAddAll(ref Lines, line1, line2, line3);
                    ptsDim.Add(line1.EndPoint);
                }
                if (!isEmbedded)
                {
                    ListAddAll(ref Lines, line4, line5, line6);
                }
                ptsDim.Add(line4.EndPoint);

                var ringPt = new Point3d(
                    sp.X - factor * doorDetail.Ring_Distance,
                    Pts_Top_In.First().Y, 0
               );
                // An embedded beam keeps the ring at least 500 from sp; for example, a
                // Ring_Distance of 300 is pushed a further 200 against factor.
                if (isEmbedded & embeddedBeamIntoWall && doorDetail.Ring_Distance < 500)
                {
                    ringPt += new Vector3d(-factor * (500 - doorDetail.Ring_Distance), 0, 0);
                }
                DrawRing(db, factor, sp, ringPt, isDrawLength, doorDetail, ref ptsDim);
                dimLine = new Line(new Point3d(blockPt.X + factor * (thickness + 450), blockPt.X, 0),
                    new Point3d(blockPt.X + factor * (thickness + 450), blockPt.X + keyHeight[DoorArgs.Thick_Height], 0));

            }
            //借第一个参数绘制剖面显示防爆门
            else
            {
                var doorPt = BlockTools.GetAttributePositionInBlockReference(block.ObjectId, DoorArgs.Att_Ver);
                double doorWidth = doorDetail.Width;
                BlockTools.SetDynBlockValue(id, "门洞宽", doorWidth);
                BlockTools.SetDynBlockValue(id, "镜像", factor > 0 ? (short)1 : (short)0);
                // In the face view the dimension points are surface, door bottom (threshold) and
                // door top (threshold + height).
                var insertPt = pt + new Vector3d(0, dw_threshold_height, 0);
                ptsDim.Add(insertPt);
                var tp2 = insertPt + new Vector3d(0, doorHeight, 0);
                ptsDim.Add(tp2);
                DrawHorUpperBeam(db, block, ptsDim, doorPt, tp2);
                //门洞表达方向
                if (CommonTools.DistanceToLine(doorPt, RealSection)
                    > CommonTools.DistanceToLine(block.Position, RealSection))
                {
                    BlockTools.SetDynBlockValue(id, "看向", "正看");
                }
                else
                {
                    BlockTools.SetDynBlockValue(id, "看向", "反看");
                }
                // The dimension line stands 137.5 beyond half the door width on the factor side; a
                // 1000 width with factor 1 puts it 637.5 from pt. It spans the first bottom and
                // top inner points.
                dimLine = new Line(
                    new Point3d(pt.X + factor * (doorDetail.Width / 2) + 137.5,
                        Pts_Bottom_In.First().Y, 0),
                    new Point3d(pt.X + factor * (doorDetail.Width / 2) + 137.5,
                        Pts_Top_In.First().Y, 0)
                );
            }
            //根据y坐标从小到大排序，并去除重复的点
            ptsDim = ptsDim.OrderBy(d => d.Y).Distinct().ToList();
            CommonTools.PointToDim(ptsDim, dimLine, ref Dims, dimStyleId);
            return id;
        }
    }
}
