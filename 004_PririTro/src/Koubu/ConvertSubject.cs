/*
 * Maps a matching solution block name to its counterpart in the chosen subject; null tells the
 * caller to skip it.
 */
using System.Text.RegularExpressions;

namespace PririTro.Koubu
{
    /// <summary>
    /// 专业转换：所选的方案块（块名末段为专业字母）换成图元库中同名而专业为所选专业的方案块。
    /// </summary>
    public class ConvertSubject : ConvertDesign
    {
        public ConvertSubject()
        {
            this.Text = "方案专业转换";
        }

        protected override string TargetName(string blockName, string subject)
        {
            if (!Regex.IsMatch(blockName, CommonArgs.koubuKeyV2) || !CommonTools.IsSolutionBlock(blockName) || blockName.EndsWith("_" + subject))
            {
                return null;
            }
            // Keeps everything up to the last underscore: subject S turns X_A01_J into X_A01_S.
            return blockName.Substring(0, blockName.LastIndexOf('_') + 1) + subject;
        }
    }
}
