/*
 * Static lookup tables for PDF stamping, shared by the whole process. They map frame attribute
 * names to Chinese labels, Chinese stamp names to romanized field names, and review roles to the
 * fields they fill. The last table gives a float size for each stamp category. The dictionaries
 * are public mutable fields, so any code can change them for every later caller.
 */
using System.Collections.Generic;

namespace Authen.Common
{
    public static class PDFStampArgs
    {
        /// <summary>
        /// Keys are frame attribute names and values are their Chinese labels.
        /// </summary>
        public static Dictionary<string,string> dicStampStatus = new Dictionary<string, string>
        {
            {"FrameStage","项目阶段"},
            {"FrameSubject","专业"},
            {"FrameNo","图号"},
            {"FrameDrawingName","图名"},
            {"FrameSize","图幅"},
            {"FrameAngle","角度"},
            {"FrameStampPlotPoint","点-出图章"},
            {"FrameStampRegisteredPoint1","点-注册1"},
            {"FrameStampRegisteredPoint2","点-注册2"},
            {"FrameStampElsePoint","点-其他章"},
            {"FrameQRCoderPoint","点-二维码"},
            {"FrameScale","图框比例"},
        };

        /// <summary>
        /// Maps a Chinese stamp name to a field name. 施工图发图负责人 and 施工图出图负责人 both map to
        /// ShiGongTuFaTu, so turning values back into keys gives a collision.
        /// </summary>
        public static Dictionary<string,string> dicStampField = new Dictionary<string, string>
        {
                {"建筑注册章","ZhuCeJianZhuShi"},
                {"结构注册章","ZhuCeJieGouShi"},
                {"项目负责","XiangMuFuZe"},
                {"公章","GongZhang"},
                {"施工图专用章","ShiGongTuZhuanYong"},
                {"施工图发图负责人","ShiGongTuFaTu"},
                {"施工图出图负责人","ShiGongTuFaTu"},
                {"总体专用章","ZongTiZhuanYong"},
                {"总体出图负责人","ZongTiChuTu"},
                {"初步专用章","ChuBuZhuanYong"},
                {"初步出图负责人","ChuBuChuTu"},
                {"方案专用章","FangAnZhuanYong"},
                {"方案出图负责人","FangAnChuTu"},
                {"江苏出图章","JiangSuChuTu"},
                {"仅供报建","JinGongBaoJian"},
                {"中间成果","ZhongJianChengGuo"},
                {"作废","ZuoFei"},
                {"仅供审图","JinGongShenTu"},
                {"仅供报规","JinGongBaoGui"}
        };
        /// <summary>
        /// A role label can fill more than one field: 项目负责 yields Manager and Acting, 设计 yields
        /// Design and Design2, 制图 yields Draw and Draw2, and each other role yields one field.
        /// </summary>
        public static Dictionary<string, List<string>> dicRoleField = new Dictionary<string, List<string>>
        {

                { "项目负责",new List<string>{ "Manager","Acting" } },
                { "审定",new List<string>{ "Autho"} },
                { "审核",new List<string>{ "Audit"} },
                { "专业负责",new List<string>{ "Lead"} },
                { "校对",new List<string>{ "Check"} },
                { "设计",new List<string>{ "Design","Design2"} },
                { "制图",new List<string>{ "Draw","Draw2"} }
        };

        /// <summary>
        /// Sizes are keyed by stamp category rather than by the exact names in dicStampField, and
        /// keys such as 专用章 and 注册人员 are not keys there.
        /// </summary>
        public static Dictionary<string, float> dicSize_Qr = new Dictionary<string, float>
        {
            {"公章",40 },
            {"专用章",50},
            {"出图负责人",20},
            {"江苏出图章",70 },
            {"仅供报建",48 },
            {"仅供报规",48 },
            {"仅供审图",68 },
            {"注册人员",64 },
            {"中间成果",70 },
            {"作废",25}
        };
    }
}
