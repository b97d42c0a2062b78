/*
 * Holds shared casing data as static fields: the catalogue root, file and label block names, lists
 * that the forms read after TaoguanTools fills them, and fixed tables. The tables are the
 * wall-thickness-by-scale maps and the DN to outside-diameter map. The nested classes are the
 * records these lists and tables hold. The code record compares by content so that lists of codes
 * can be de-duplicated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PririTro
{
    /// <summary>
    /// 套管：服务器上的套管目录（XML）与标注块文件、标注块名，以及从目录读出的块名表和代号表。
    /// </summary>
    static class TaoguanArgs
    {
        /// <summary>套管目录，下载前为空（TaoguanTools.GetXRoot）</summary>
        internal static XElement xRoot;
        /// <summary>
        /// This is the file name of the catalogue XML; its contents end up in xRoot.
        /// </summary>
        internal static string xmlRC = "XY_Taoguan.xml";
        /// <summary>
        /// PipeCasing passes this drawing file name to ImportAndInsertBlock as the source of the
        /// casing blocks.
        /// </summary>
        internal static string dwgTaoguan = "XY_Taoguan.dwg";
        /// <summary>暖通套管标注</summary>
        internal static string blockRCInfo = "XY_RCINFO";
        /// <summary>其他专业套管标注</summary>
        internal static string blockRCInfoMi = "XY_RCINFO_MI";
        /// <summary>
        /// Static fields initialize in textual order, so this array must stay below the two names
        /// it copies; placed above them it would hold nulls.
        /// </summary>
        internal static string[] blockRCInfos = { blockRCInfo, blockRCInfoMi };

        /// <summary>
        /// Both lists are shared, mutable state: each call that fills them affects every form that
        /// reads them later.
        /// </summary>
        internal static List<rcBlockNameData> listBlockNameData = new List<rcBlockNameData>();
        internal static List<RcData> listSubjectCodeData = new List<RcData>();

        /// <summary>套管块（名含 150 或 100）的 X 比例（一位小数）→ 墙厚；块长 150 或 100 毫米。</summary>
        internal static Dictionary<double, string> dicScaleToLength150 = WallThicknesses(150);
        internal static Dictionary<double, string> dicScaleToLength100 = WallThicknesses(100);

        /// <summary>
        /// Integer thickness over a double length gives a double, rounded to one decimal: for 150
        /// the keys are 1.3, 1.7, 2.0, 2.3, 2.7, 3.0, 3.3, 4.0. A new thickness whose key rounds to
        /// an existing one makes ToDictionary throw while the class initializes.
        /// </summary>
        static Dictionary<double, string> WallThicknesses(double blockLength)
        {
            return new[] { 200, 250, 300, 350, 400, 450, 500, 600 }
                .ToDictionary(d => Math.Round(d / blockLength, 1, MidpointRounding.AwayFromZero), d => d.ToString());
        }

        /// <summary>公称直径 DN → 钢管外径（毫米）</summary>
        internal static Dictionary<short, int> dicExternalDiameter = new Dictionary<short, int>
        {
            { 15, 22 }, { 20, 27 }, { 25, 34 }, { 32, 42 }, { 40, 48 }, { 50, 60 }, { 65, 76 }, { 80, 89 },
            { 100, 114 }, { 125, 140 }, { 150, 168 }, { 200, 219 }, { 250, 273 }, { 300, 325 },
        };

        /// <summary>一个套管的信息；TaoguanTools.CheckRC 检查其全部公共属性是否有“自定义”。</summary>
        internal class RcData
        {
            public string Subject { get; set; }
            public string City { get; set; }
            public string Code { get; set; }
            public string Size { get; set; }
            public string Type { get; set; }
            public string Detail { get; set; }
            public string Remark { get; set; }
            public string Elevation { get; set; }
            public string Thickness { get; set; }
            public bool HasDynType { get; set; }
            public bool HasDynSize { get; set; }
            public bool IsDynBlock { get; set; }
        }

        /// <summary>目录“套管块名”中的一项：专业、套管类型、块名及其“类型”属性值</summary>
        internal class rcBlockNameData
        {
            public string Subject { get; set; }
            /// <summary>
            /// PipeCasing shows Type in its list and inserts the block named by BlockName.
            /// </summary>
            public string Type { get; set; }
            public string BlockName { get; set; }
            public string Image { get; set; }
            public string Unit { get; set; }
            public string Attribute { get; set; }
        }

        /// <summary>套管表的一行</summary>
        internal class rcTableData
        {
            public string Code { get; set; }
            public string Type { get; set; }
            public string Detail { get; set; }
            public string Size { get; set; }
            public string Remark { get; set; }
            public string Unit { get; set; }
            public string Thickness { get; set; }
            public int Num { get; set; }
        }

        /// <summary>管线与其图层</summary>
        internal class RcLayerData
        {
            public string Pipe { get; set; }
            public string Layer { get; set; }
        }

        /// <summary>代号表的一项；内容相同即相等（Distinct 去重）。</summary>
        internal class rcCodeData
        {
            public string Code { get; set; }
            public string Size { get; set; }
            public string Type { get; set; }
            public string Detail { get; set; }

            /// <summary>
            /// All four strings are compared ordinally, and two null fields count as equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is rcCodeData d && d.Code == Code && d.Size == Size && d.Type == Type && d.Detail == Detail;
            }

            public override int GetHashCode()
            {
                // Equal objects join to the same string and so give the same hash; a null field
                // and an empty field give the same hash but are not equal, which is only a
                // collision.
                return (Code + "|" + Size + "|" + Type + "|" + Detail).GetHashCode();
            }
        }
    }
}
