/*
 * Reads and writes the data behind door and window blocks. It parses and composes model codes,
 * searches the 人防 door catalogue, and stores a catalogue entry or fire door record as block XData
 * plus dynamic properties. The on-drawing model text is then rebuilt from that XData. The
 * catalogue and server file list are cached in Cmds.allDoors and DoorArgs.doorFiles and fetched
 * only while empty. AdjustRFDoorType shows the order: data first, then UpdateDoorModel;
 * AdjustDoorText then sizes, turns and places the text, and AddDoorway clones a matching opening
 * from a template block at a placed door.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;

namespace PririTro
{
    /// <summary>
    /// 门窗工具：型号的解析与拼写、人防门目录、门窗块的数据（XData、动态属性）和型号文字。
    /// 门窗数据记在块的 XData 中：型号、门洞宽、门洞高、图集、图集页码、类型、门扇、门槛、材料
    /// （一框两门加后缀 1、2）；防火门窗另记左门宽、右门宽，门槛为门槛（窗台）高。
    /// </summary>
    public static class DoorTools
    {
        /// <summary>防火门窗块上的数据（GetFHDoorStatus）。</summary>
        public class DoorStatus
        {
            /// <summary>门 或 窗</summary>
            public string Category { get; set; }
            /// <summary>单扇门 或 双扇门</summary>
            public string DoorNum { get; set; }
            public string Standard { get; set; }
            public string Material { get; set; }
            public string Type { get; set; }
            /// <summary>型号</summary>
            public string MainName { get; set; }
            public double Width { get; set; }
            public double Height { get; set; }
            public double Thre { get; set; }
            public double LeftWidth { get; set; }
            public double RightWidth { get; set; }
            /// <summary>墙厚</summary>
            public double Thickness { get; set; }
        }

        /// <summary>型号文字在图纸上的高度（毫米），模型中乘以比例。</summary>
        const double textHeight = 3.5;

        /// <summary>型号 = 前缀 + 宽（分米，两位）+ 高（分米，两位）[+ 分隔 + 抗力等级]，如 BFM1020-15、HFM1520(6)、GFM甲1021。</summary>
        static readonly Regex modelPattern = new Regex(@"^(\D+?)(\d{2})(\d{2})(?:\D+(\d+)\D*)?$");

        /// <summary>防火门窗类型 → 型号中的代号（材料代号在前：木 M、铝 L、钢 G）。</summary>
        static readonly Dictionary<string, string> dicFHTypeCodes = new Dictionary<string, string>
        {
            { "甲级防火门", "FM甲" }, { "乙级防火门", "FM乙" }, { "丙级防火门", "FM丙" }, { "甲级防火隔声门", "FGM甲" },
            { "普通门", "M" }, { "普通窗", "C" }, { "百叶窗", "BC" },
        };

        #region 型号
        /// <summary>
        /// 解析型号：[0] 前缀，[1] 宽（分米，两位字符串），[2] 高（分米，两位字符串），[3] 抗力等级（无则 "0"）；
        /// 不合型号格式时为空表。
        /// </summary>
        public static List<object> GetDoorModelPara(string model)
        {
            var m = modelPattern.Match(model ?? "");
            if (!m.Success)
            {
                // A null or non-matching model gives an empty list, not null; for example M10201
                // fails, since a fifth digit cannot follow the height without a separator.
                return new List<object>();
            }
            // Traces: BFM1020-15 gives BFM, 10, 20, 15; HFM1520(6) gives HFM, 15, 20, 6, the
            // trailing ) taken by \D*; GFM甲1021 gives GFM甲, 10, 21, 0, the lazy prefix stopping at
            // the first digit.
            return new List<object> { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Success ? m.Groups[4].Value : "0" };
        }

        /// <summary>防火门窗型号，如 木质门 甲级防火门 1000×2100 → MFM甲1021。</summary>
        public static string SetDWText(string type, string width, string height, string material)
        {
            // Only the leading character is tested; any material not starting with 木 or 铝, an
            // empty one included, gets G.
            string material_Code = material.StartsWith("木") ? "M" : material.StartsWith("铝") ? "L" : "G";
            string type_Code;
            if (!dicFHTypeCodes.TryGetValue(type, out type_Code))
            {
                type_Code = "M";
            }
            // Example: 木质门, 甲级防火门, 1000, 2100 gives M + FM甲 + 10 + 21 = MFM甲1021; an unknown type
            // would use M in place of FM甲.
            return material_Code + type_Code + Decimetre(width) + Decimetre(height);
        }

        /// <summary>
        /// Millimetres to whole decimetres, halves rounded away from zero, at least two digits: 850
        /// gives 09, 950 gives 10, 12000 gives 120.
        /// </summary>
        static string Decimetre(string mm) => Math.Round(Convert.ToDouble(mm) / 100, MidpointRounding.AwayFromZero).ToString("00");

        /// <summary>按空格分开的关键字（都要有，不分大小写）查找人防门。</summary>
        public static List<RFDoor> FindDoor(string keywords)
        {
            if (!GetRFDoors())
            {
                return new List<RFDoor>();
            }
            // Keys are upper-cased and split on spaces with empty pieces dropped; blank keywords
            // leave no keys, All over none is true, and every door is returned.
            var keys = keywords.ToUpper().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Fields are joined with spaces, and a key never holds a space, so each key must
            // appear as a substring inside a single field.
            return Cmds.allDoors
                .Where(d => keys.All(k => string.Join(" ", d.Model, d.Code, d.Genre, d.Number, d.Threshold, d.Material, d.Grade).ToUpper().Contains(k)))
                .ToList();
        }
        #endregion

        #region 服务器
        /// <summary>人防门目录（Cmds.allDoors）为空时从服务器读取；读到门时为 true。</summary>
        public static bool GetRFDoors()
        {
            // Refetches only while the cache is null or empty, so a failed or empty read is
            // retried on the next call.
            if (Cmds.allDoors == null || Cmds.allDoors.Count == 0)
            {
                Cmds.allDoors = ServerArgs.GetRFDoors();
            }
            return Cmds.allDoors != null && Cmds.allDoors.Count != 0;
        }

        /// <summary>门窗文件列表为空时从服务器读取，并记下各文件中的块（块名.dwg 中有该块及其 _P、_F 块）。</summary>
        public static void GetDoorFiles()
        {
            // Only the list is cached; the map below is rebuilt from it on every call, overwriting
            // entries with the same title.
            if (DoorArgs.doorFiles == null || DoorArgs.doorFiles.Count == 0)
            {
                DoorArgs.doorFiles = Cmds.GetFileDatas(ServerArgs.SydaNor.Door);
            }
            foreach (var file in DoorArgs.doorFiles)
            {
                var name = Path.GetFileNameWithoutExtension(file.Title);
                // Keyed by the file title with its extension, e.g. Door_FH_Single.dwg maps to
                // Door_FH_Single, Door_FH_Single_P and Door_FH_Single_F.
                DoorArgs.dicDoorFiles[file.Title] = new List<string> { name, name + "_P", name + "_F" };
            }
        }
        #endregion

        #region 门窗数据
        /// <summary>按目录写人防门的数据；wall 为空时墙厚不变。</summary>
        public static void InitializeRFDoor(ObjectId id, RFDoorDetail door, double? wall = null)
        {
            SetRFDoor(id, door, "", wall);
        }

        /// <summary>一框两门：两扇门的数据分别加后缀 1、2；status 为空时不改开启状态。</summary>
        public static void InitializeRFDoor_Two(ObjectId id, RFDoorDetail door1, RFDoorDetail door2, double? wall, object status)
        {
            SetRFDoor(id, door1, "1", wall);
            // Door 2 gets null for wall, so 墙厚 is set only once, by door 1.
            SetRFDoor(id, door2, "2", null);
            if (status != null)
            {
                id.SetDynBlockValue("状态", status);
            }
        }

        static void SetRFDoor(ObjectId id, RFDoorDetail door, string key, double? wall)
        {
            // A catalogue page of 0 is written as empty text rather than 0.
            var datas = new Dictionary<string, string>
            {
                { "型号", door.Model }, { "门洞宽", door.Width.ToString() }, { "门洞高", door.Height.ToString() },
                { "图集", door.Code }, { "图集页码", door.Page_In_Code == 0 ? "" : door.Page_In_Code.ToString() },
                { "类型", door.Genre }, { "门扇", door.Number }, { "门槛", door.Threshold }, { "材料", door.Material },
            };
            foreach (var data in datas)
            {
                // The suffix goes on every key, e.g. 型号 with key 1 becomes 型号1, the names
                // UpdateDoorModel later reads.
                id.AddXData(data.Key + key, data.Value);
            }
            // These dynamic property names carry no suffix, so in a two-door frame only door 1
            // sets them and door 2 cannot overwrite them.
            if (key != "2")
            {
                id.SetDynBlockValue("门洞宽", (double)door.Width);
                id.SetDynBlockValue("闭锁", (double)door.Side_Lock);
                id.SetDynBlockValue("铰页", (double)door.Side_Hinge);
            }
            if (wall != null)
            {
                id.SetDynBlockValue("墙厚", wall.Value);
            }
        }

        /// <summary>写防火门窗的数据；wall 为空时墙厚不变。</summary>
        public static void InitializeFHDoor(ObjectId id, DoorArgs.FHDoor door, double? wall = null)
        {
            // Unlike 人防 doors there is no page entry; 门扇 gets 门 appended, and the left and right
            // leaf widths are stored as well.
            var datas = new Dictionary<string, string>
            {
                { "型号", door.Model }, { "门洞宽", door.Width.ToString() }, { "门洞高", door.Height.ToString() },
                { "图集", door.Code }, { "类型", door.Type }, { "门扇", door.Number + "门" }, { "门槛", door.Thre.ToString() },
                { "材料", door.Material }, { "左门宽", door.LeftWidth.ToString() }, { "右门宽", door.RightWidth.ToString() },
            };
            foreach (var data in datas)
            {
                id.AddXData(data.Key, data.Value);
            }
            id.SetDynBlockValue("门洞宽", door.Width);
            if (wall != null)
            {
                id.SetDynBlockValue("墙厚", wall.Value);
            }
        }

        /// <summary>读防火门窗块上的数据（InitializeFHDoor 所写）；窗块名以 Window_FH 开头。</summary>
        public static DoorStatus GetFHDoorStatus(ObjectId id)
        {
            // Category comes from the block name, so Window_FH, Window_FH_P and Window_FH_F read
            // as 窗 and every other block as 门.
            return new DoorStatus
            {
                Category = id.GetBlockName().StartsWith(DoorArgs.blockFHWindow) ? "窗" : "门",
                DoorNum = id.GetXDataValue("门扇"),
                Standard = id.GetXDataValue("图集"),
                Material = id.GetXDataValue("材料"),
                Type = id.GetXDataValue("类型"),
                MainName = id.GetXDataValue("型号"),
                Width = ToDouble(id.GetXDataValue("门洞宽")),
                Height = ToDouble(id.GetXDataValue("门洞高")),
                Thre = ToDouble(id.GetXDataValue("门槛")),
                LeftWidth = ToDouble(id.GetXDataValue("左门宽")),
                RightWidth = ToDouble(id.GetXDataValue("右门宽")),
                Thickness = ToDouble(id.GetDynBlockValue("墙厚")),
            };
        }

        /// <summary>
        /// Empty, null or unparsable text gives 0 rather than an exception.
        /// </summary>
        static double ToDouble(string value) => double.TryParse(value, out double result) ? result : 0;

        /// <summary>按目录更新人防门（墙厚不变）及其型号文字。</summary>
        public static void AdjustRFDoorType(Database db, BlockReference br, RFDoorDetail door)
        {
            // Wall is left null, so 墙厚 keeps its value; the model text is rebuilt from the new
            // XData right after.
            InitializeRFDoor(br.ObjectId, door);
            UpdateDoorModel(br);
        }

        /// <summary>按目录更新一框两门（墙厚、开启状态不变）。</summary>
        public static void AdjustRFDoor_TwoType(Database db, BlockReference br, RFDoorDetail door1, RFDoorDetail door2)
        {
            // Null wall and status keep the current 墙厚 and 状态; only XData and door 1's dynamic
            // properties change.
            InitializeRFDoor_Two(br.ObjectId, door1, door2, null, null);
        }
        #endregion

        #region 型号文字
        /// <summary>
        /// 由 XData 型号和开启方向写型号文字：单扇人防门镜像（X 比例为负）为左开，07FJ03 的门写作“正/反”在前，
        /// 右开不写；双扇门、防爆波活门和防火门窗只写型号。一框两门写型号1、型号2，方向同 AddRFDoor_Two：
        /// 镜像时一门为右开（反），二门与一门同向当 Mirror 为 1。
        /// </summary>
        public static void UpdateDoorModel(BlockReference br)
        {
            var id = br.ObjectId;
            // A two-door block with an empty 型号1 falls through to the single-door path, which
            // reads the plain 型号 key.
            if (DoorArgs.blockRFDoors_Two.Contains(br.GetBlockName()) && id.GetXDataValue("型号1") != string.Empty)
            {
                bool left = br.ScaleFactors.X >= 0;
                id.UpdateAttributesInBlock("型号1", ModelText(id, "1", left));
                // Unmirrored means door 1 opens left here, the opposite sense to single doors.
                // Door 2 follows door 1 when Mirror is 1, else it turns the other way: X scale -1
                // with Mirror 0 gives door 1 right and door 2 left.
                id.UpdateAttributesInBlock("型号2", ModelText(id, "2", id.GetDynBlockValue("Mirror") == "1" ? left : !left));
                return;
            }
            string model = id.GetXDataValue("型号");
            if (model == string.Empty)
            {
                return;
            }
            // Blast valves and every non-人防 block, fire doors included, keep the raw model.
            if (DoorArgs.blockRFDoors.Contains(br.GetBlockName()) && id.GetXDataValue("类型") != "防爆波活门")
            {
                // Example, atlas 07FJ03 and model M1020: X scale -1 gives 正M1020, +1 gives 反M1020;
                // another atlas gives M1020左开 or plain M1020.
                model = ModelText(id, "", br.ScaleFactors.X < 0);
            }
            id.UpdateAttributesInBlock("型号", model);
        }

        /// <summary>XData 型号{key} 加开启方向：双扇门只写型号，07FJ03 的门“正/反”在前，其他左开写在后。</summary>
        static string ModelText(ObjectId id, string key, bool left)
        {
            string model = id.GetXDataValue("型号" + key);
            if (id.GetXDataValue("门扇" + key) == "双扇门")
            {
                return model;
            }
            return id.GetXDataValue("图集" + key) == "07FJ03" ? (left ? "正" : "反") + model : model + (left ? "左开" : "");
        }

        /// <summary>文字随门转动并保持正读：相对 UCS 朝左或朝下时转 180°。</summary>
        public static void SetAngle(Database db, ObjectId id)
        {
            double ucsAngle = db.GetUcsAngle();
            // C# % keeps the sign of the dividend, so a negative difference needs the 2π added
            // below.
            double angle = (((BlockReference)id.GetObject(OpenMode.ForRead)).Rotation - ucsAngle) % (2 * Math.PI);
            if (angle < 0)
            {
                angle += 2 * Math.PI;
            }
            // Angles in (90°, 270°] flip by 180°, the 1e-6 absorbing rounding: 180° becomes 0°,
            // 270° becomes 90°, while 90° stays, so vertical text always reads bottom to top.
            if (angle > Math.PI / 2 + 1e-6 && angle <= Math.PI * 3 / 2 + 1e-6)
            {
                angle -= Math.PI;
            }
            // Adding the UCS angle back turns the UCS-relative result into an angle of the same
            // kind as Rotation.
            id.SetAttributeAngle(angle + ucsAngle);
        }

        /// <summary>人防门（含一框两门）型号文字按比例 1:scale 调字高、转正；twoDoor 为 true 时移到门下墙外。</summary>
        public static void AdjustRFDoorText(Database db, ObjectId id, int scale, bool twoDoor = false)
        {
            AdjustDoorText(db, id, scale, twoDoor);
        }

        /// <summary>防火门窗型号文字按比例 1:scale 调字高、转正；move 为 true 时移到门下墙外。</summary>
        public static void AdjustFHDoorText(Database db, ObjectId id, int scale, bool move)
        {
            AdjustDoorText(db, id, scale, move);
        }

        static void AdjustDoorText(Database db, ObjectId id, int scale, bool move)
        {
            // Paper height times scale, e.g. 3.5 × 100 = 350 drawing units at 1:100.
            double height = textHeight * scale;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var door = (BlockReference)trans.GetObject(id, OpenMode.ForRead);
                foreach (ObjectId attId in door.AttributeCollection)
                {
                    // Tags starting with 型号 cover 型号, 型号1 and 型号2, so single and two-door blocks
                    // are handled alike; only these are upgraded for write.
                    if (trans.GetObject(attId, OpenMode.ForRead) is AttributeReference att && att.Tag.StartsWith("型号"))
                    {
                        att.UpgradeOpen();
                        att.Height = height;
                    }
                }
                // Heights are committed before SetAngle and the position calls, which work from
                // the id rather than through this transaction.
                trans.Commit();
            }
            SetAngle(db, id);
            if (move)
            {
                // 与通道门“型号位置”相同：居门洞宽之中，墙厚之外 0.8 倍字高
                id.SetDynBlockValue("Text Position X", ToDouble(id.GetDynBlockValue("门洞宽")) / 2);
                // Example: 门洞宽 1000, 墙厚 300, scale 100 gives X 500 and Y -300 - 280 = -580; a
                // missing property counts as 0.
                id.SetDynBlockValue("Text Position Y", -ToDouble(id.GetDynBlockValue("墙厚")) - height * 0.8);
            }
        }
        #endregion

        /// <summary>
        /// 在门处加同宽的天正门洞：从门洞样板块 bn_Open 复制宽度相同的门洞，左端中点放在门的起点（镜像的门向 -X 展开），
        /// 随门旋转；人防门插在墙面上，门洞移到墙中。
        /// </summary>
        public static void AddDoorway(Database db, Scale3d mirror, double rotation, ObjectId doorId, string width)
        {
            double doorWidth = Convert.ToDouble(width);
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                // The opening template is fetched from the server only when the drawing lacks it;
                // a failed download ends without a doorway.
                if (!bt.Has(DoorArgs.bn_Open))
                {
                    GetDoorFiles();
                    if (!CommonTools.DownloadFileAndImportBlock(db, ServerArgs.doorTempFolder, DoorArgs.dicDoorFiles, DoorArgs.doorFiles, DoorArgs.bn_Open))
                    {
                        return;
                    }
                }
                // Picks the first TCH_OPENING whose width lies within 1 of the door's, e.g. 999.5
                // matches a 1000 door.
                var opening = ((BlockTableRecord)trans.GetObject(bt[DoorArgs.bn_Open], OpenMode.ForRead)).Cast<ObjectId>()
                    .Where(d => d.ObjectClass.DxfName == "TCH_OPENING")
                    .Select(d => (Entity)trans.GetObject(d, OpenMode.ForRead))
                    .FirstOrDefault(d => VerSionDifference.GetTDbOpening(d) is TDbObject.TDbOpening o && Math.Abs(o.Width - doorWidth) < 1);
                if (opening == null)
                {
                    // With no opening of matching width the transaction is disposed uncommitted
                    // and nothing is added.
                    return;
                }
                var door = (BlockReference)trans.GetObject(doorId, OpenMode.ForRead);
                var ext = opening.GeometricExtents;
                // Base point is the middle of the opening's left edge, taken from its extents.
                var basePt = new Point3d(ext.MinPoint.X, (ext.MinPoint.Y + ext.MaxPoint.Y) / 2, 0);
                // A mirrored door extends towards its local -X, so its start lies one width back
                // along the rotated X axis; only the sign of mirror.X matters.
                var startPt = door.Position + Vector3d.XAxis.RotateBy(rotation, Vector3d.ZAxis) * (mirror.X < 0 ? -doorWidth : 0);
                if (DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two).Contains(door.GetBlockName()))
                {
                    // 人防 doors sit on the wall face, so the start moves half the wall thickness
                    // towards local -Y, e.g. 150 for a 300 wall.
                    startPt -= Vector3d.YAxis.RotateBy(rotation, Vector3d.ZAxis) * ToDouble(doorId.GetDynBlockValue("墙厚")) / 2;
                }
                var map = new IdMapping();
                db.DeepCloneObjects(new ObjectIdCollection(new[] { opening.ObjectId }), door.BlockId, map, false);
                var copy = (Entity)trans.GetObject(map[opening.ObjectId].Value, OpenMode.ForWrite);
                // Moving before rotating makes the rotation pivot on the placed start point.
                copy.TransformBy(Matrix3d.Displacement(startPt - basePt));
                copy.TransformBy(Matrix3d.Rotation(rotation, Vector3d.ZAxis, startPt));
                trans.Commit();
            }
        }
    }
}
