namespace PririTro
{
    // 只以 using static 引入（RalveVik/CutawayView.cs、Commands.APieceOfAndSleeveSettings.cs），不提供成员。
    // Environment 会遮住 System.Environment，命名空间 PririTro 内用到后者处写全名。
    static class App { }
    static class XYVariable { }
    static class Environment { }
}
