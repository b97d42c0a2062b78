using System.Windows.Forms;

namespace PririTro.Library.V2
{
    /// <summary>
    /// 第三版方案快排面板。CommonArgs.koubu3 持有它的唯一实例，其余代码尚未用到它的成员。
    /// </summary>
    public class BoxLayoutV3 : UserControl
    {
    }
}
