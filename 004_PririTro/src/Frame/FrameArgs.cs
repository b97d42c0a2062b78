/*
 * Holds static settings for drawing frames: file names, paper sizes and lengthenings, frame block
 * names, and the attributes and blocks reset when frames are cleared. Several tables are built
 * from others: dicFrameName from the keys of dicFrameX, listFrame from dicFrameName, dicFramePara
 * from the frame and A4 block names, and the clear lists from coStaffs and GetAllFrameNames.
 * Static field initialisers run in textual order, so a derived table must stay below every table
 * it reads, or it will see null while being built.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PririTro
{
    /// <summary>
    /// 图框：块名、图幅尺寸（毫米）、加长、服务器文件和要清理的属性。
    /// 图框块名为 TuKuang_ + 图幅 + 加长（“/”写作“_”，如 TuKuang_A1+1_4）；有“比例”属性的图框在 listFrame 中。
    /// </summary>
    static class FrameArgs
    {
        #region 服务器文件与本地文件
        /// <summary>图框、封面、目录和图名块所在的服务器文件</summary>
        internal static string fileFrame = "XY_Frame.dwg";
        /// <summary>空白图框（清理图框时重载）</summary>
        internal static string fileFrameBlank = "XY_FrameBlank.dwg";
        /// <summary>
        /// The local XML file lives in the same folder as the ini file named by
        /// Authen.ServerArgs.iniFile.
        /// </summary>
        internal static string appDataPath = Path.GetDirectoryName(Authen.ServerArgs.iniFile);
        /// <summary>图名列表</summary>
        internal static string xmlTitle = Path.Combine(appDataPath, "XY_Titles.xml");
        #endregion

        #region 图幅
        /// <summary>
        /// Lengthening suffixes offered for each base size. Each base+suffix pair is also a key of
        /// dicFrameX; for example, A3 with +3/2 gives A3+3/2, width 1051 mm.
        /// </summary>
        internal static Dictionary<string, List<string>> dicFrameEx = new Dictionary<string, List<string>>
        {
            { "A0", new List<string> { "", "+1/4", "+1/2", "+3/4", "+1" } },
            { "A1", new List<string> { "", "+1/4", "+1/2", "+3/4", "+1" } },
            { "A2", new List<string> { "", "+1/4", "+1/2", "+3/4", "+1" } },
            { "A3", new List<string> { "", "+1/2", "+1", "+3/2", "+2" } },
        };
        /// <summary>图幅+加长 → 宽</summary>
        internal static Dictionary<string, double> dicFrameX = new Dictionary<string, double>
        {
            { "A0", 1189 }, { "A0+1/4", 1486 }, { "A0+1/2", 1783 }, { "A0+3/4", 2080 }, { "A0+1", 2378 },
            { "A1", 841 }, { "A1+1/4", 1051 }, { "A1+1/2", 1261 }, { "A1+3/4", 1471 }, { "A1+1", 1682 },
            { "A2", 594 }, { "A2+1/4", 743 }, { "A2+1/2", 891 }, { "A2+3/4", 1041 }, { "A2+1", 1189 },
            { "A3", 420 }, { "A3+1/2", 630 }, { "A3+1", 841 }, { "A3+3/2", 1051 }, { "A3+2", 1261 },
        };
        /// <summary>图幅 → 高</summary>
        internal static Dictionary<string, double> dicFrameY = new Dictionary<string, double>
        {
            { "A0", 841 }, { "A1", 594 }, { "A2", 420 }, { "A3", 297 },
        };
        /// <summary>图幅+加长 → 图框块名</summary>
        internal static Dictionary<string, string> dicFrameName = dicFrameX.Keys.ToDictionary(d => d, d => "TuKuang_" + d.Replace("/", "_"));
        #endregion

        #region 图框块
        internal static string blockCover = "TuKuang_A4_Cover";
        /// <summary>
        /// Unlike blockCover, this cover maps to A1 rather than A4 in dicFramePara.
        /// </summary>
        internal static string blockCoverA1 = "TuKuang_A1_Cover";
        internal static string blockNote = "TuKuang_A4_Note";
        internal static string blockCatalog = "TuKuang_A4_Catalog";
        internal static string blockCatalog_Plus = "TuKuang_A4_CatalogPlus";
        internal static string blockEquip = "TuKuang_A4_Equip";
        /// <summary>图名块（字高 7、5）</summary>
        internal static string blockTitle = "XY_TITLENAME";
        internal static string blockTitle_Small = "XY_TITLENAME_SMALL";

        internal static List<string> listA4Contents = new List<string> { "封面", "通知单", "送审目录", "材料表" };
        /// <summary>
        /// All 20 sized frame block names, in dicFrameX order; A1+1/4 appears as TuKuang_A1+1_4,
        /// since only "/" is replaced.
        /// </summary>
        internal static List<string> listFrame = dicFrameName.Values.ToList();
        /// <summary>
        /// These four blocks, together with blockCover, map to A4 in dicFramePara.
        /// </summary>
        internal static List<string> listA4WithCatalog = new List<string> { blockCatalog, blockCatalog_Plus, blockNote, blockEquip };

        /// <summary>
        /// Returns every block name treated as a frame: the 20 sized frames, the four A4 blocks
        /// above, and both covers.
        /// </summary>
        internal static string[] GetAllFrameNames()
        {
            return listFrame.Concat(listA4WithCatalog).Concat(new[] { blockCover, blockCoverA1 }).ToArray();
        }

        /// <summary>不在 listFrame 中的图框的默认图纸名称</summary>
        internal static Dictionary<string, string> dicDefaultFrameTitle = new Dictionary<string, string>
        {
            { blockCover, "封面" }, { blockCoverA1, "封面" }, { blockNote, "设计修改通知单" },
            { blockCatalog, "图纸目录" }, { blockCatalog_Plus, "供民防审图用合作院图纸目录" }, { blockEquip, "设备及主要材料表" },
        };

        /// <summary>图框 → 打印图幅；加长图框按其基本图幅</summary>
        internal static Dictionary<string, string> dicFramePara = dicFrameName.ToDictionary(d => d.Value, d => d.Key.Substring(0, 2))
            .Concat(listA4WithCatalog.Concat(new[] { blockCover }).ToDictionary(d => d, d => "A4"))
            .Concat(new Dictionary<string, string> { { blockCoverA1, "A1" } })
            .ToDictionary(d => d.Key, d => d.Value);
        /// <summary>
        /// Keys are the values of dicFramePara, which keep the first two characters of a size key.
        /// A0+1/2 therefore plots on the A0 medium, and a lengthened frame always uses its base
        /// sheet here.
        /// </summary>
        internal static Dictionary<string, string> dicFramePlotSize = new Dictionary<string, string>
        {
            { "A0", "ISO_full_bleed_A0_(1189.00_x_841.00_MM)" },
            { "A1", "ISO_full_bleed_A1_(841.00_x_594.00_MM)" },
            { "A2", "ISO_full_bleed_A2_(594.00_x_420.00_MM)" },
            { "A3", "ISO_full_bleed_A3_(420.00_x_297.00_MM)" },
            { "A4", "ISO_full_bleed_A4_(210.00_x_297.00_MM)" },
        };
        #endregion

        #region 图名与人员
        /// <summary>各专业的默认图名（图名列表文件不存在时写入）</summary>
        internal static Dictionary<string, List<string>> dicDefaultTitle = new Dictionary<string, List<string>>
        {
            { "建筑", new List<string> { "防护单元平面图", "剖面图", "人防门框墙详图" } },
            { "结构", new List<string> { "顶板配筋图", "底板配筋图", "临空墙配筋图" } },
            { "给排水", new List<string> { "给排水平面图", "给排水系统图" } },
            { "暖通", new List<string> { "通风平面图", "通风系统原理图" } },
            { "电气", new List<string> { "电气平面图", "配电系统图" } },
        };

        /// <summary>签字角色（即图框属性名），项目负责人显示为设计总负责人</summary>
        internal static IEnumerable<string> coStaffs = new List<string> { "项目负责人", "审定", "审核", "专业负责人", "校对", "设计" };
        /// <summary>合作院签字角色，写入属性“合作_角色”</summary>
        internal static IEnumerable<string> coStaffsOld = coStaffs;

        /// <summary>清理图框时清空的属性：签字、合作院签字和会签</summary>
        internal static List<string> listAttsToClear = coStaffs.Concat(new[] { "设计2" })
            .Concat(coStaffsOld.Select(d => "合作_" + d))
            .Concat(new[] { "建筑", "结构", "给排水", "暖通", "电气", "防化", "防护" }.SelectMany(d => new[] { "会签_" + d, "会签_" + d + "日期" }))
            .ToList();
        /// <summary>清理图框时从空白图框重载的块</summary>
        internal static List<string> listBlocksToClear = GetAllFrameNames().ToList();
        #endregion
    }
}
