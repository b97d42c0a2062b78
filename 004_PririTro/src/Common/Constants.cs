namespace PririTro.Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// 打印类型
        /// </summary>
        public enum PrintType
        {
            /// <summary>
            /// PDF格式文件
            /// </summary>
            Pdf = 0,
            /// <summary>
            /// DWF格式文件
            /// </summary>
            Dwf = 1,
            /// <summary>
            /// DWFX格式文件
            /// </summary>
            Dwfx = 2
        }

        
    }
}
