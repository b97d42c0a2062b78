using System.Collections.Generic;
using System.IO;

namespace PririTro.Library
{
    /// <summary>
    /// 图库（方案快排）共用的常量。
    /// </summary>
    static class LibArgs
    {
        /// <summary>
        /// 路径分隔符。
        /// </summary>
        internal static string sep = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// 块说明文件（块名.txt）所在的子文件夹，与图纸同级。
        /// </summary>
        internal static string noteFolderName = "Note";
        /// <summary>
        /// 块名各段之间的分隔符，如 RAD6_A01。
        /// </summary>
        internal static string[] fileNameSep = { "_" };
        /// <summary>
        /// 房间标高的默认房间名称（注册表中没有 RoomElvs 时，各取面层标高 D、浮动值 0）。
        /// </summary>
        internal static List<string> listRoomNames = new List<string> { "防毒通道", "密闭通道", "扩散室", "滤毒室", "进风机房", "排风机房", "洗消间" };
    }
}
