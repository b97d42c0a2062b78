namespace PririTro
{
    // 只以 using static 引入（RalveVik/CutawayView.cs、Commands.4.cs），不提供成员。
    // Environment 会遮住 System.Environment，命名空间 PririTro 内用到后者处写全名。
    static class App { }
    static class XYVariable { }
    static class Environment { }
}

namespace PririTro.Library.V2.UIEngine
{
    // 参数面板 ucRGD6Params、ucRHD6Params 引入此命名空间，未用到其中成员。
    static class ParamsPanels { }
}
