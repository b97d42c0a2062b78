/*
 * Converts plan-view blocks and wall openings into elevation objects measured against a section
 * line. The BlockCvo constructors work out the view direction CVD and a mirror Scale from a
 * block's location points or an opening's extents, then gather attribute replacements into
 * AttTexts and parameter values into DynPara. Door builds on that with a door model read from
 * XData and door data looked up by model, and merges the results into DynPara through SetDynAtts.
 * FloorCvo.Explode copies a block's pieces into the current space, records their ids in Ids and,
 * for a BlockCvo, rewrites attribute text from AttTexts. GetBlockAssistLine reads the ln_WL and
 * ln_DL lines that Explode leaves out and fills AssistLine and Dims.
 */
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using static DotNetARX.XDataTools;
using static PririTro.CvTools;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;

namespace PririTro
{
    internal static partial class CvTools
    {
        internal partial class FloorCvo
        {
            /// <summary>
            /// Temporarily forces the block definition to be explodable, explodes the reference and
            /// adds the kept pieces to the current space, then restores the flag and erases the
            /// original reference.
            /// </summary>
            internal void Explode(ObjectId id)
            {
                var db = id.Database;
                var br = (BlockReference)id.GetObject(OpenMode.ForRead);
                // The definition is opened for write because its Explodable flag may be switched
                // on.
                var btr = (BlockTableRecord)br.BlockTableRecord.GetObject(OpenMode.ForWrite);
                // The original flag is kept here so the definition is put back as it was once
                // exploding is done.
                bool explodable = btr.Explodable;
                if (!btr.Explodable) btr.Explodable = true;
                DBObjectCollection objs = new DBObjectCollection();
                // Explode fills objs with new entities that are not yet in the database; each kept
                // one is added at the AddToCurrentSpace call below.
                br.Explode(objs);
                if (objs.Count > 0)
                {
                    foreach (Entity ent in objs)
                    {
                        // Hidden pieces and pieces on the assist layers ln_WL and ln_DL are never
                        // added; those lines are read from the definition by GetBlockAssistLine
                        // instead.
                        if (!ent.Visible || ent.Layer == ln_WL || ent.Layer == ln_DL) continue;
                        // Pieces on layer 0 take the object's layer, and pieces on either wall
                        // layer are moved to the object's WallLayer; all other layers stay
                        // unchanged.
                        if (ent.Layer == "0") ent.Layer = Cvo.Layer;
                        else if (ent.Layer == CommonArgs.layerWall || ent.Layer == CommonArgs.layerBrickWall)
                        {
                            ent.Layer = Cvo.WallLayer;
                        }
                        // Only an entity that really got an id is tracked in Ids or passed on to
                        // SetContent.
                        ObjectId sent_id = Tools.AddToCurrentSpace(db, ent);
                        if (sent_id != ObjectId.Null)
                        {
                            Ids.Add(sent_id);
                            if (Cvo is BlockCvo)
                            {
                                // This runs only after the entity is in the database and in Ids,
                                // because SetContent may remove that id again and erase the
                                // entity.
                                SetContent(db, ent);
                            }
                        }
                    }
                }
                btr.Explodable = explodable;
                // The source reference is erased last, after its pieces have been copied out.
                DotNetARX.EntTools.Erase(id);
            }
            /// <summary>
            /// Replaces placeholder text with values from AttTexts, whose keys are compared with
            /// the text strings. A matching DBText is rebuilt as a new centred text that replaces
            /// it, and matching attributes in a multileader's content block are rewritten in place.
            /// </summary>
            private void SetContent(Database db, Entity ent)
            {
                // Explode calls this only when Cvo is a BlockCvo, so this cast yields a non-null
                // value there.
                var cvo = Cvo as BlockCvo;
                if (ent is DBText txt)
                {
                    if (cvo.AttTexts.ContainsKey(txt.TextString))
                    {
                        // Rotations above π/2 get π added, so 3π/4 becomes 7π/4; rotations of π/2
                        // or less are copied unchanged. All other settings are copied from the old
                        // text.
                        var dbText = new DBText
                        {
                            Rotation = txt.Rotation > Math.PI / 2 ? txt.Rotation + Math.PI : txt.Rotation,
                            WidthFactor = txt.WidthFactor,
                            HorizontalMode = TextHorizontalMode.TextMid,
                            TextString = cvo.AttTexts[txt.TextString],
                            Height = txt.Height,
                            TextStyleId = txt.TextStyleId,
                            Layer = txt.Layer,
                            AlignmentPoint = txt.AlignmentPoint,
                            Position = txt.Position
                        };
                        // The old id is taken out of Ids before it is erased, and the new text's
                        // id is added in its place.
                        Ids.Remove(ent.ObjectId);
                        DotNetARX.EntTools.Erase(ent.ObjectId);
                        Ids.Add(DotNetARX.Tools.AddToCurrentSpace(db, dbText));
                    }
                }
                else if (ent is MLeader mLeader)
                {
                    var id = mLeader.BlockContentId;
                    foreach (ObjectId att_id in (BlockTableRecord)id.GetObject(OpenMode.ForRead))
                    {
                        // Only ATTDEF members of the leader's content block have a matching block
                        // attribute on the leader.
                        if (att_id.ObjectClass.DxfName == "ATTDEF")
                        {
                            var att = mLeader.GetBlockAttribute(att_id);
                            if (cvo.AttTexts.ContainsKey(att.TextString))
                            {
                                att.TextString = cvo.AttTexts[att.TextString];
                                mLeader.SetBlockAttribute(att_id, att);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Reads assist lines straight from the block definition without exploding it. Wall
            /// lines are appended to AssistLine, and dimension lines replace Dims.
            /// </summary>
            internal void GetBlockAssistLine(ObjectId id)
            {
                var br = (BlockReference)id.GetObject(OpenMode.ForRead);
                var btr_id = br.BlockTableRecord;
                var btr = (BlockTableRecord)btr_id.GetObject(OpenMode.ForRead);
                LayerTools.ToggleOnOffLayer(id.Database, CvTools.ln_WL, true);
                LayerTools.ToggleOnOffLayer(id.Database, CvTools.ln_DL, true);
                List<LineSegment3d> ListWallLines = new List<LineSegment3d>();
                List<LineSegment3d> ListDimLines = new List<LineSegment3d>();
                foreach (ObjectId subId in btr)
                {
                    var subEnt = (Entity)subId.GetObject(OpenMode.ForRead);
                    // Hidden members are skipped, the same rule Explode uses.
                    if (!subEnt.Visible) continue;
                    if (subEnt is Line sLine)
                    {
                        if (subEnt.Layer == ln_WL || subEnt.Layer == ln_DL)
                        {
                            // Lines of 1.0 drawing unit or shorter are ignored.
                            if (sLine.Length > 1.0)
                            {
                                // Endpoints are moved from definition coordinates into the
                                // reference's placement. With a reference at (100,0), unit scale
                                // and no rotation, a member from (0,0) to (10,0) becomes (100,0)
                                // to (110,0).
                                var line = new LineSegment3d(sLine.StartPoint.TransformBy(br.BlockTransform), sLine.EndPoint.TransformBy(br.BlockTransform));
                                if (subEnt.Layer == ln_WL) ListWallLines.Add(line);
                                else if (subEnt.Layer == ln_DL) ListDimLines.Add(line);
                            }
                        }
                    }
                }
                if (ListWallLines.Count > 0)
                {
                    AssistLine.AddRange(ListWallLines);
                }
                if (ListDimLines.Count > 0)
                {
                    // Dims is replaced only when at least one dimension line was found. The lines
                    // are ordered longest first, and each one keeps its own two endpoints as its
                    // point list.
                    Dims = ListDimLines.OrderByDescending(l => l.Length).Select(d => new DimLinePts(d, new List<Point3d> { d.StartPoint, d.EndPoint })).ToList();
                }
            }
        }

        /// <summary>
        /// Elevation data for one plan object: the block name, view direction CVD, mirror Scale,
        /// dynamic parameter values and attribute text replacements. One constructor reads a block
        /// reference; the other reads a wall opening.
        /// </summary>
        internal class BlockCvo : CvObject
        {
            internal string BlockName { get; set; }
            internal DirectionMode CVD { get; set; }
            /// <summary>
            /// The default is unit scale; (-1,1,1) marks a view mirrored about its own vertical.
            /// </summary>
            internal Scale3d Scale { get; set; } = new Scale3d(1.0);
            internal Dictionary<string, object> DynPara { get; set; } = new Dictionary<string, object>();
            /// <summary>
            /// Values come from the reference's attributes, with empty ones left out. SetContent
            /// compares the keys with exploded or leader text strings and puts the values in their
            /// place.
            /// </summary>
            internal Dictionary<string, string> AttTexts { get; set; } = new Dictionary<string, string>();
            /// <summary>
            /// 块类型构造函数 grade 10
            /// </summary>
            /// <param name="ent">对象</param>
            /// <param name="pts">比较范围</param>
            internal BlockCvo(Entity ent, Point3dCollection pts, SectionLine sectionLine, int grade = 10) : base(ent, grade, sectionLine)
            {
                var br = (BlockReference)ent;
                this.BlockName = BlockTools.GetBlockName(br);
                RM = RepeatMode.LastRepeat;
                Layer = br.Layer;
                Position = br.Position;
                // Without the two location points the object is marked as unable to continue, and
                // no direction or parameters are set.
                if (!CommonTools.HasLocationPoint(br, out Point3d wpt, out Point3d bpt))
                {
                    CanContinue = false;
                    return;
                }
                LineSegment3d mPoint = new LineSegment3d(Position, wpt);
                LineSegment3d cPoint = new LineSegment3d(Position, bpt);
                // dpt completes the parallelogram from Position along both location vectors. For
                // Position (0,0), wpt (10,0) and bpt (0,5), dpt is (10,5).
                Point3d dpt = bpt + (wpt - Position);
                List<Point3d> ListP = new List<Point3d> { Position, wpt, dpt, bpt };
                // At least one of the four corners must lie inside the pts region, or the object
                // is skipped.
                if (ListP.Where(d => CommonTools.GetIsInside(d, pts)).ToList().Count == 0)
                {
                    CanContinue = false;
                    return;
                }
                GetProjectionLine(ListP);
                //剖切关系判断
                Vector3d vec;
                // When the Position–wpt edge runs along the section's X axis, the view is Front or
                // Back, and the sign of Z in cPoint × mPoint chooses which. For cPoint (0,1,0) and
                // mPoint (1,0,0), Z = 0·0 − 1·1 = −1, so the view is Front.
                if (mPoint.IsParallelTo(this.SectionLine.AxisX, currTolerance))
                {
                    vec = cPoint.Direction;
                    vec = vec.CrossProduct(mPoint.Direction);
                    if (vec.Z > 0) CVD = DirectionMode.Back;
                    else CVD = DirectionMode.Front;
                    vec = mPoint.Direction;
                    // The view is mirrored when the wpt edge points against the section's X
                    // direction.
                    if (vec.DotProduct(SectionLine.AxisX.Direction) < 0) Scale = new Scale3d(-1, 1, 1);
                }
                else if (cPoint.IsParallelTo(this.SectionLine.AxisX, currTolerance))
                {
                    // In this branch the bpt edge lies along the section axis, so the same
                    // cross-product sign picks Left or Right, and mirroring follows the bpt edge.
                    vec = cPoint.Direction;
                    vec = vec.CrossProduct(mPoint.Direction);
                    if (vec.Z > 0) CVD = DirectionMode.Left;
                    else CVD = DirectionMode.Right;
                    //镜像
                    vec = cPoint.Direction;
                    if (vec.DotProduct(SectionLine.AxisX.Direction) < 0) Scale = new Scale3d(-1, 1, 1);
                }
                else
                {
                    // Neither edge is parallel to the section line within currTolerance, so no
                    // direction can be chosen.
                    Errors.Add("对象非正交与剖切线，或精度过高。");
                    CanContinue = false;
                    return;
                }
                AttTexts = BlockTools.GetAttributesInBlockReference(this.ObjectId)
                    .Where(d => d.Value != string.Empty)
                    .ToDictionary(d => d.Key, d => d.Value);
                // If reading the dynamic properties fails, an error is recorded and the object is
                // stopped; AttTexts is already filled at that point.
                try
                {
                    //动态属性
                    var dynProps = CvTools.GetDynProps(br);
                    GetElsePara(dynProps);
                }
                catch (Exception se)
                {
                    Errors.Add("动态参数获取失败。错误:" + se.Message);
                    CanContinue = false;
                }
            }
            /// <summary>
            /// 墙洞类型构造函数 grade 20
            /// </summary>
            /// <param name="entity">对象</param>
            /// <param name="ListWalls">墙洞集</param>
            /// <param name="pts">比较范围</param>
            internal BlockCvo(Entity entity, List<Wall> ListWalls, Point3dCollection pts, SectionLine sectionLine, int grade = 20) : base(entity, grade, sectionLine)
            {
                RM = RepeatMode.LastRepeat;
                BlockName = bn_Hole;
                List<Point3d> ListCs = new List<Point3d>();
                // The four corners come from the entity's extents in the order min, (maxX,minY),
                // max, (minX,maxY); the two built corners get Z 0.
                ListCs.Add(entity.GeometricExtents.MinPoint);
                ListCs.Add(new Point3d(entity.GeometricExtents.MaxPoint.X, entity.GeometricExtents.MinPoint.Y, 0));
                ListCs.Add(entity.GeometricExtents.MaxPoint);
                ListCs.Add(new Point3d(entity.GeometricExtents.MinPoint.X, entity.GeometricExtents.MaxPoint.Y, 0));
                List<Point3d> ListP = ListCs;
                if (ListP.Where(d => CommonTools.GetIsInside(d, pts)).ToList().Count == 0)
                {
                    CanContinue = false;
                    return;
                }
                Position = GeoMath.Ppm(ListP[0], ListP[2]);
                // Opening height and sill come from this object; without it no parameters can be
                // set.
                TDbObject.TDbOpening tDbOpening = VerSionDifference.GetTDbOpening(entity);
                if (tDbOpening == null)
                {
                    Errors.Add("门洞参数获取出错。");
                    CanContinue = false;
                    return;
                }
                Layer = entity.Layer;
                WallLayer = CommonArgs.layerBrickWall;
                GetProjectionLine(ListP);
                // The diagonal is projected onto both section axes. An opening 200 wide along X
                // and 1000 along Y gives 200 < 1000, so the view is Front; otherwise it is Left.
                var vec = ListP[2] - ListP[0];
                double widthx = vec.OrthoProjectTo(SectionLine.AxisX.Direction).Length;
                double widthy = vec.OrthoProjectTo(SectionLine.AxisY.Direction).Length;
                if (widthx < widthy) CVD = DirectionMode.Front;
                else CVD = DirectionMode.Left;

                //动态参数赋值
                DynPara.Add("高度", tDbOpening.Height);
                DynPara.Add("距地", tDbOpening.DoorSill);
                // Wall data is read only when the integer value of CVD has magnitude 2. The first
                // wall whose projection line meets a line through this object's projection
                // midpoint along the section's Y axis gives 墙厚 as its projection length, and gives
                // WallLayer and 墙体 as its layer.
                if (Math.Abs((int)CVD) == 2)
                {
                    //对应墙内尺寸
                    var walls = ListWalls.Where(d => d.ProjectionLine.IntersectWith(new Line3d(ProjectionLine.MidPoint, SectionLine.AxisY.Direction)) != null).ToList();
                    if (walls.Count() > 0)
                    {
                        var wallWidth = walls.FirstOrDefault().ProjectionLine.Length;
                        if (DynPara.ContainsKey("墙厚"))
                        {
                            DynPara["墙厚"] = wallWidth;
                        }
                        else
                        {
                            DynPara.Add("墙厚", wallWidth);
                        }
                        WallLayer = walls.FirstOrDefault().Layer;
                        DynPara.Add("墙体", WallLayer);
                    }
                }
            }
            /// <summary>
            /// A magnitude of 1 for CVD gives the _HORI suffix, and any other value gives _VERT;
            /// the result is upper-cased, so "door" with magnitude 1 becomes "DOOR_HORI".
            /// </summary>
            internal string GetBlockName()
            {
                string name = Math.Abs((int)CVD) == 1 ? BlockName + "_HORI" : BlockName + "_VERT";
                return name.ToUpper();
            }
            /// <summary>
            /// Each property list holds a type code at index 2 and a value at index 1. Code 1 is
            /// stored as a double, code 5 as a string, and other codes are skipped. The keys
            /// RepeatMode, Explode, Elevation and Subject are also read from index 0 and parsed
            /// without regard to case.
            /// </summary>
            internal void GetElsePara(Dictionary<string, List<object>> dynProps)
            {
                foreach (var prop in dynProps)
                {
                    if (Convert.ToInt16(prop.Value[2]) == 1) DynPara.Add(prop.Key, Convert.ToDouble(prop.Value[1]));
                    else if (Convert.ToInt16(prop.Value[2]) == 5) DynPara.Add(prop.Key, prop.Value[1].ToString());
                }
                if (dynProps.ContainsKey("RepeatMode"))
                {
                    try
                    {
                        // A parse failure only records an error; RM keeps its earlier value and
                        // CanContinue is not cleared.
                        this.RM = (RepeatMode)Enum.Parse(typeof(RepeatMode), dynProps["RepeatMode"][0].ToString(), true);
                    }
                    catch { Errors.Add(this.BlockName + " 层高未知获取失败。"); }
                }
                if (dynProps.ContainsKey("Explode"))
                {
                    // Explode is true only for the text TRUE in any letter case; any other text
                    // gives false.
                    IsExplode = (dynProps["Explode"][0].ToString().ToUpper() == "TRUE") ? true : false;
                }
                if (dynProps.ContainsKey("Elevation"))
                {
                    try
                    {
                        EC = (ElvClass)Enum.Parse(typeof(ElvClass), dynProps["Elevation"][0].ToString(), true);
                    }
                    catch { Errors.Add(this.BlockName + " 标高转换失败。"); }
                }
                if (dynProps.ContainsKey("Subject"))
                {
                    try
                    {
                        var strs = dynProps["Subject"][0].ToString().Split(',');
                        if (strs.Count() > 0)
                        {
                            // The names are split on commas, and any name that will not parse
                            // sends control to the catch, so ListCvs keeps its earlier value.
                            ListCvs = strs.Select(d => (CvSubject)Enum.Parse(typeof(CvSubject), d, true)).ToList();
                        }
                    }
                    catch { Errors.Add(this.BlockName + " 专业转换失败。"); }
                }
            }
        }
        /// <summary>
        /// A door block that adds a model, a flag for the door kind and door-specific dynamic
        /// parameters on top of the block analysis.
        /// </summary>
        internal class Door : BlockCvo
        {
            internal bool IsRFDoor { get; set; }
            internal bool IsTwoDoors { get; set; }
            internal string DoorModel { get; set; } = string.Empty;
            /// <summary>
            /// The base constructor runs the full block analysis again on cvo.Entity, so CVD,
            /// BlockName, AttTexts and DynPara come from that run and not from cvo's own state.
            /// </summary>
            internal Door(BlockCvo cvo, List<Wall> ListWalls, Point3dCollection pts, SectionLine sectionLine) : base(cvo.Entity, pts, sectionLine)
            {
                // Any block name missing from blockFHDoors counts as an RF door.
                this.IsRFDoor = !DoorArgs.blockFHDoors.Contains(this.BlockName);
                this.IsTwoDoors = DoorArgs.blockRFDoors_Two.Contains(this.BlockName);
                // The model comes from the 型号 XData value; a two-door block seen Front or Back
                // reads 型号1 instead.
                DoorModel = cvo.Entity.Id.GetXDataValue("型号");
                if (IsTwoDoors)
                {
                    if (CVD == DirectionMode.Front)
                    {
                        DoorModel = cvo.Entity.Id.GetXDataValue("型号1");
                    }
                    else if (CVD == DirectionMode.Back)
                    {
                        DoorModel = cvo.Entity.Id.GetXDataValue("型号1");
                    }
                }
                // A blockFHDoors door uses the brick wall layer, and for a CVD magnitude of 2 its
                // Position moves to the projection midpoint.
                if (!IsRFDoor)
                {
                    WallLayer = CommonArgs.layerBrickWall;
                    //空调专业 墙洞识别不通过 使用门中心点
                    if (Math.Abs((int)CVD) == 2)
                    {
                        Position = this.ProjectionLine.MidPoint;
                    }
                }
                if (Math.Abs((int)CVD) == 2)  //更新墙体类型
                {
                    // The same wall search as the opening constructor. Only blockFHDoors doors
                    // take the wall thickness, but every door with a matching wall takes that
                    // wall's layer.
                    var walls = ListWalls.Where(d => d.ProjectionLine.IntersectWith(new Line3d(ProjectionLine.MidPoint, SectionLine.AxisY.Direction)) != null).ToList();
                    if (walls.Count() > 0)
                    {
                        if (DoorArgs.blockFHDoors.Contains(this.BlockName))
                        {
                            var wallWidth = walls.FirstOrDefault().ProjectionLine.Length;
                            if (DynPara.ContainsKey("墙厚"))
                            {
                                DynPara["墙厚"] = wallWidth;
                            }
                            else
                            {
                                DynPara.Add("墙厚", wallWidth);
                            }
                        }
                        WallLayer = walls.FirstOrDefault().Layer;
                    }
                }
                if (IsRFDoor)
                {
                    // The door list must load before a detail is fetched; the detail is chosen by
                    // matching DoorModel in Cmds.allDoors.
                    if (DoorTools.GetRFDoors())
                    {
                        Authen.RESTAPI.RFDoorDetail dbDoor = Authen.ServerArgs.GetDoorDetail(Cmds.allDoors.Where(d => d.Model == this.DoorModel).FirstOrDefault());
                        if (dbDoor == null)
                        {
                            Errors.Add("人防门 " + this.DoorModel + " 获取失败。");
                            this.ErrorIds.Add(this.ObjectId);
                            this.CanContinue = false;
                        }
                        try
                        {
                            GetRFDoorCVB(dbDoor);
                        }
                        catch (Exception se)
                        {
                            Errors.Add(this.DoorModel + " 人防门绘制失败。错误：" + se.Message);
                            this.ErrorIds.Add(this.ObjectId);
                            this.CanContinue = false;
                        }
                    }
                    else
                    {
                        Errors.Add("人防门数据获取失败。");
                        this.CanContinue = false;
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // Sill and opening height come from XData as doubles; a zero sill also
                        // adds the flag 门槛0 = "0". A failed conversion is caught and stops the
                        // object.
                        double doorSill = Convert.ToDouble(this.ObjectId.GetXDataValue("门槛"));
                        double doorHeight = Convert.ToDouble(this.ObjectId.GetXDataValue("门洞高"));
                        if (doorSill == 0) this.DynPara.Add("门槛0", "0");
                        this.DynPara.Add("门槛", doorSill);
                        this.DynPara.Add("门洞高", doorHeight);
                    }
                    catch (Exception se)
                    {
                        Errors.Add(this.DoorModel + " 防火门绘制失败。错误：" + se.Message);
                        this.ErrorIds.Add(this.ObjectId);
                        this.CanContinue = false;
                    }
                }
            }

            /// <summary>
            ///  人防门和防火门
            /// </summary>
            /// <param name="dbDoor"></param>
            private void GetRFDoorCVB(RFDoorDetail dbDoor)
            {
                //通用
                Dictionary<string, object> dynPropValues = new Dictionary<string, object>();
                // Builds the parameter values shared by all door kinds from the door detail, adds
                // the ones for each kind, merges them into DynPara and then adds the hook text.
                dynPropValues.Add("门洞宽", Convert.ToDouble(dbDoor.Width));
                dynPropValues.Add("门槛高度", Convert.ToDouble(dbDoor.Threshold_Height));
                dynPropValues.Add("吊钩距离", Convert.ToDouble(dbDoor.Ring_Distance));
                dynPropValues.Add("吊钩长度", 100.0);
                // Any view other than Front counts as a reverse view here.
                dynPropValues.Add("看向", CVD == DirectionMode.Front ? "正看" : "反看");
                //不通用
                if (dbDoor.Genre == "防爆波活门")
                {
                    dynPropValues.Add("高度", dbDoor.Height.ToString());
                    // For a door 2100 high the sill is 150; for 2000 or less it is 500.
                    dynPropValues.Add("距地", dbDoor.Height > 2000 ? 150.0 : 500.0);
                    dynPropValues.Add("上挡", Convert.ToDouble(dbDoor.Upper_Wall));
                    // Hook distance is 300 for code RFJ01-2008 unless the model is HK400(5); every
                    // other case gets 200.
                    dynPropValues["吊钩距离"] = dbDoor.Code == "RFJ01-2008" && dbDoor.Model != "HK400(5)" ? 300.0 : 200.0;
                    if (Math.Abs((int)CVD) == 1)
                    {
                        dynPropValues.Add("闭锁", Convert.ToDouble(dbDoor.Side_Lock));
                        dynPropValues.Add("铰页", Convert.ToDouble(dbDoor.Side_Hinge));
                    }
                    //带嵌入墙内不修改
                    if (!DynPara.ContainsKey("嵌入墙内尺寸"))
                        dynPropValues.Add("嵌入墙内尺寸", Convert.ToDouble(dbDoor.Inwall_Depth));
                }
                else
                {
                    dynPropValues.Add("高度", Convert.ToDouble(dbDoor.Height));
                    if (dbDoor.Code == "07FJ03" && dbDoor.Threshold == "活门槛")
                    {
                        dynPropValues["高度"] = Convert.ToDouble(dbDoor.Height_Non_War);
                    }
                    if (dbDoor.Code == "RFJ01-2008")
                    {
                        dynPropValues["吊钩长度"] = 120.0;
                    }
                    //如果门高小于2000 门槛至少150
                    double doorSill = 25;
                    if (dbDoor.Threshold == "固定门槛")
                    {
                        //门槛值区间50mm，最小值150(门高小于2000)
                        doorSill = Math.Ceiling(Convert.ToDouble(dbDoor.Threshold_Height) / 50) * 50;
                        if (dbDoor.Height < 2000) doorSill = Math.Max(150, doorSill);
                    }
                    else
                    {
                        dynPropValues.Add("活门距离", 0.0);
                    }
                    dynPropValues.Add("距地", doorSill);
                    if (Math.Abs((int)CVD) == 1)
                    {
                        dynPropValues.Add("类型", dbDoor.Threshold);
                        // Top stop length and height are set to 0 unless the genre is 防护密闭门 with a
                        // width of at most 2000; inside that case, code RFJ01-2008 gets a length
                        // of 250.
                        if (!(dbDoor.Genre == "防护密闭门" && dbDoor.Width <= 2000))
                        {
                            dynPropValues.Add("上挡长度", 0.0);
                            dynPropValues.Add("上挡高度", 0.0);
                        }
                        else if (dbDoor.Code == "RFJ01-2008")
                        {
                            dynPropValues.Add("上挡长度", 250.0);
                        }
                    }
                }
                // Existing keys are overwritten, so the door data replaces any value of the same
                // name read from the block.
                SetDynAtts(dynPropValues);
                //文字修改
                string num = dbDoor.Ring_Number > 1 ? dbDoor.Ring_Number.ToString() : string.Empty;
                string diameter = dbDoor.Ring_Diameter == 0 ? "16" : dbDoor.Ring_Diameter.ToString();
                this.AttTexts.Add("吊钩数量", "吊钩" + num + "%%c" + diameter);
                // This reads the merged DynPara, so the 120 hook length set for RFJ01-2008 doors
                // gives R60, and 100 gives R50.
                this.AttTexts.Add("吊钩半径", Convert.ToDouble(DynPara["吊钩长度"]) == 100 ? "R50" : "R60");
            }
            /// <summary>
            /// Inserts each entry into DynPara, replacing the value when the key is already
            /// present.
            /// </summary>
            internal void SetDynAtts(Dictionary<string, object> dynAtts)
            {
                foreach (var atts in dynAtts)
                {
                    if (DynPara.ContainsKey(atts.Key)) DynPara[atts.Key] = atts.Value;
                    else DynPara.Add(atts.Key, atts.Value);
                }
            }
        }
        internal partial class Wall : CvObject
        {
            internal WallMaterial WM { get; set; }
            internal bool IsParallel { get; set; }
        }
    }
}
