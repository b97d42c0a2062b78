namespace Authen.V3
{
    /// <summary>
    /// 输入框文本校验。
    /// </summary>
    public static class Text_Verification
    {
        /// <summary>
        /// 文本是否为数字（按当前区域设置解析，与调用处的 Convert.ToSingle/ToDouble 一致）。
        /// </summary>
        public static bool IsNum(string text)
        {
            return double.TryParse(text, out _);
        }
    }
}
