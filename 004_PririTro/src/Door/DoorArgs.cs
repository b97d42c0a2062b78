/*
 * Holds the shared names used by the door and section tools: door and window block names grouped
 * into arrays, section-mark attribute names, elevation and thickness codes with their labels, and
 * the server files that hold each block. The arrays are built at type initialization from the
 * single names. blockFHDoors expands each fire door or window name into its plan, _P and _F names,
 * and blockDWs joins every door group. dicDoorFiles and doorFiles start empty and are filled at
 * run time by DoorTools.GetDoorFiles.
 */
using System.Collections.Generic;
using System.Linq;
using Authen.RESTAPI;

namespace PririTro
{
    /// <summary>
    /// 门窗、剖切号与标高的块名、属性名、标高代号和服务器文件。
    /// 门窗块所在的服务器文件以块名命名（块名 + ".dwg"），文件内另有剖面“_P”、立面“_F”两个块；
    /// 人防门块名含“_RF”，一框两门块名以“_Two”结尾，防火门块名以“Door_FH”开头（窗不是）。
    /// </summary>
    public static class DoorArgs
    {
        #region 门窗块
        internal static string blockRFDoorSingle_R = "Door_RF_Single";
        internal static string blockRFDoorDouble_R = "Door_RF_Double";
        internal static string blockRFDoorBlast_R = "Door_RF_Blast";
        /// <summary>
        /// Alias of blockRFDoorBlast_R; both hold the same name.
        /// </summary>
        internal static string blockRFDoorBlast = blockRFDoorBlast_R;
        internal static string blockRFDoorBezel = "Door_RF_Bezel";
        internal static string blockRFDoorSingle_Two_R = "Door_RF_Single_Two";
        internal static string blockRFDoorDouble_Two_R = "Door_RF_Double_Two";
        internal static string blockFHDoorSingle = "Door_FH_Single";
        internal static string blockFHDoorDouble = "Door_FH_Double";
        internal static string blockFHWindow = "Window_FH";
        /// <summary>门洞样板块，内含各标准宽度的天正门洞（TCH_OPENING）。</summary>
        internal static string bn_Open = "Door_Opening";

        /// <summary>
        /// Static initializers run in textual order, so these arrays must stay below the names they
        /// use; moved above them, they would capture null.
        /// </summary>
        internal static string[] blockRFDoors = { blockRFDoorSingle_R, blockRFDoorDouble_R, blockRFDoorBlast_R, blockRFDoorBezel };
        internal static string[] blockRFDoors_Two = { blockRFDoorSingle_Two_R, blockRFDoorDouble_Two_R };
        /// <summary>防火门窗的平面、剖面、立面块。</summary>
        internal static string[] blockFHDoors = new[] { blockFHDoorSingle, blockFHDoorDouble, blockFHWindow }
            .SelectMany(d => new[] { d, d + "_P", d + "_F" }).ToArray();
        /// <summary>
        /// blockFHDoors turns Door_FH_Single into Door_FH_Single, Door_FH_Single_P and
        /// Door_FH_Single_F, so it has 9 names and this array 4 + 2 + 9 = 15.
        /// </summary>
        internal static string[] blockDWs = blockRFDoors.Concat(blockRFDoors_Two).Concat(blockFHDoors).ToArray();

        /// <summary>
        /// Groups leaf kinds across single-frame and two-door blocks; the blast valve has a single
        /// block, and the bezel joins the fire door names under others.
        /// </summary>
        internal static string[] blockRFDoorsSingle = { blockRFDoorSingle_R, blockRFDoorSingle_Two_R };
        internal static string[] blockRFDoorsDouble = { blockRFDoorDouble_R, blockRFDoorDouble_Two_R };
        internal static string[] blockRFDoorsBlast = { blockRFDoorBlast_R };
        internal static string[] blockRFDoorsOthers = new[] { blockRFDoorBezel }.Concat(blockFHDoors).ToArray();
        #endregion

        #region 剖立面
        internal static string blockSectionLine = "XY_SECTIONLINE";
        internal static string blockAxis = "_AXISO";
        internal static string blockElv = "XY_ELEVATION";
        internal static string blockElv_LEFT = blockElv + "_LEFT";
        internal static string blockElv_RIGHT = blockElv + "_RIGHT";
        internal static string blockLead = "XY_LEADER";
        internal static string blockRing = "Door_RF_Ring";
        internal static string blockBreakLine = "XY_BREAKLINE";
        internal static string blockWell = "FP_Well";
        internal static string blockOilWell = "FP_OilWell";
        internal static string blockShaft = "FP_Shaft";
        internal static string blockHole = "FP_Hole";
        /// <summary>剖立面中按剖切方向绘制的平面块。</summary>
        internal static string[] blockFPs = blockRFDoors.Concat(blockRFDoors_Two)
            .Concat(new[] { blockFHDoorSingle, blockFHDoorDouble, blockFHWindow, blockWell, blockOilWell, blockShaft, blockHole }).ToArray();
        /// <summary>
        /// A property, so every read builds a new array holding the CommonArgs layer names current
        /// at that moment.
        /// </summary>
        internal static string[] layerWalls => new[] { CommonArgs.layerWall, CommonArgs.layerBrickWall, CommonArgs.layerColumn, CommonArgs.layerDote };

        // 剖切号的属性：剖切号、水平与垂直定位点、折线的转折点
        internal static string Att_S1 = "剖切号1";
        internal static string Att_S2 = "剖切号2";
        internal static string Att_S3 = "剖切号3";
        internal static string Att_Hor = "HOR";
        internal static string Att_Ver = "VER";
        internal static string Att_Mid = "MID";

        // 标高代号（单字母，米）与厚度代号（毫米），即剖切号的属性名
        internal static string Soil = "A";
        internal static string Top = "B";
        internal static string Surface = "C";
        internal static string Bottom = "D";
        internal static string Thick_Soil = "A1";
        internal static string Thick_Top = "B1";
        internal static string Thick_Surface = "C1";
        internal static string Thick_Bottom = "D1";
        internal static string Thick_Height = "E1";
        /// <summary>输入的标高与厚度；其余由它们算出（Vertical_Size_Read）。</summary>
        internal static string[] Vertical_Size_Write = { Soil, Top, Bottom, Thick_Top, Thick_Surface, Thick_Bottom };
        /// <summary>
        /// Together with Vertical_Size_Write this covers all nine codes, each in exactly one of the
        /// two arrays.
        /// </summary>
        internal static string[] Vertical_Size_Read = { Thick_Soil, Surface, Thick_Height };
        /// <summary>
        /// Maps each of the nine codes to its label; a duplicate key would make Dictionary throw
        /// during type initialization, so codes must stay distinct.
        /// </summary>
        internal static Dictionary<string, string> dicCodeFlat = new Dictionary<string, string>
        {
            { Soil, "覆土面标高" }, { Top, "顶板面标高" }, { Surface, "面层标高" }, { Bottom, "底板面标高" },
            { Thick_Soil, "覆土厚" }, { Thick_Top, "顶板厚" }, { Thick_Surface, "面层厚" }, { Thick_Bottom, "底板厚" }, { Thick_Height, "净高" },
        };
        #endregion

        #region 服务器文件
        /// <summary>
        /// Shared by the three elevation blocks in the table below, which all live in this one
        /// file.
        /// </summary>
        internal static string elv_FileName = "XY_ELEVATION.dwg";
        internal static string breakLine_FileName = "XY_BREAKLINE.dwg";
        /// <summary>块所在的服务器文件（按文件名下载）；不在表中的块在“块名.dwg”中。</summary>
        internal static Dictionary<string, string> dicBlockFileNames = new Dictionary<string, string>
        {
            { blockSectionLine, blockSectionLine + ".dwg" }, { blockLead, blockLead + ".dwg" }, { blockRing, blockRing + ".dwg" }, { blockHole, blockHole + ".dwg" },
            { blockElv, elv_FileName }, { blockElv_LEFT, elv_FileName }, { blockElv_RIGHT, elv_FileName }, { blockBreakLine, breakLine_FileName },
        };
        /// <summary>门窗文件 → 其中的块；由 DoorTools.GetDoorFiles 按服务器文件列表填写。</summary>
        internal static Dictionary<string, List<string>> dicDoorFiles = new Dictionary<string, List<string>>();
        /// <summary>
        /// Empty until GetDoorFiles loads it from the server; an empty list makes the next call
        /// load it again.
        /// </summary>
        internal static List<FileData> doorFiles = new List<FileData>();
        #endregion

        /// <summary>防火门窗（型号见 DoorTools.SetDWText）。</summary>
        public class FHDoor
        {
            /// <summary>
            /// Written to the 型号 XData by DoorTools.InitializeFHDoor.
            /// </summary>
            public string Model { get; set; }
            /// <summary>图集</summary>
            public string Code { get; set; }
            /// <summary>门 或 窗</summary>
            public string Class { get; set; }
            /// <summary>单扇 或 双扇</summary>
            public string Number { get; set; }
            /// <summary>
            /// Material, Type, Code and Number are stored as XData 材料, 类型, 图集 and 门扇, the last with
            /// 门 appended, so 单扇 becomes 单扇门.
            /// </summary>
            public string Material { get; set; }
            public string Type { get; set; }
            public string Category { get; set; }
            /// <summary>
            /// Written both as 门洞宽 XData and as the 门洞宽 dynamic property that sets the block's
            /// width.
            /// </summary>
            public double Width { get; set; }
            public double Height { get; set; }
            /// <summary>
            /// Stored only as XData 左门宽 and 右门宽; GetFHDoorStatus reads them back as 0 when missing
            /// or unparsable.
            /// </summary>
            public double LeftWidth { get; set; }
            public double RightWidth { get; set; }
            /// <summary>门槛或窗台高</summary>
            public double Thre { get; set; }
        }
    }
}
