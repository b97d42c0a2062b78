using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PririTro.Properties
{
    /// <summary>
    /// 插件的图片资源（Resources.resx）。每次读取都返回一张新的位图，调用方可自行释放或修改。
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("PririTro.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static Bitmap Get(string name) => new Bitmap((Image)ResourceManager.GetObject(name, Culture));

        internal static Bitmap antiblast => Get("antiblast");
        internal static Bitmap antiblast_f_preview => Get("antiblast_f_preview");
        internal static Bitmap antiblast_p_preview => Get("antiblast_p_preview");
        internal static Bitmap antiblast_preview => Get("antiblast_preview");
        internal static Bitmap antiblast_preview_hinge => Get("antiblast_preview_hinge");
        internal static Bitmap bgi_AddDim => Get("bgi_AddDim");
        internal static Bitmap bgi_cutawayview => Get("bgi_cutawayview");
        internal static Bitmap bgi_DoorFP => Get("bgi_DoorFP");
        internal static Bitmap bgi_InterceptPlane => Get("bgi_InterceptPlane");
        internal static Bitmap default_dwg => Get("default_dwg");
        internal static Bitmap double_fixed_f_preview => Get("double_fixed_f_preview");
        internal static Bitmap double_fixed_p_preview => Get("double_fixed_p_preview");
        internal static Bitmap double_fm_fixed => Get("double_fm_fixed");
        internal static Bitmap double_fm_fixed_first => Get("double_fm_fixed_first");
        internal static Bitmap double_fm_fixed_preview => Get("double_fm_fixed_preview");
        internal static Bitmap double_fm_fixed_preview_hinge => Get("double_fm_fixed_preview_hinge");
        internal static Bitmap double_fm_fixed_second => Get("double_fm_fixed_second");
        internal static Bitmap double_fm_none => Get("double_fm_none");
        internal static Bitmap double_fm_unfixed => Get("double_fm_unfixed");
        internal static Bitmap double_fm_unfixed_first => Get("double_fm_unfixed_first");
        internal static Bitmap double_fm_unfixed_preview => Get("double_fm_unfixed_preview");
        internal static Bitmap double_fm_unfixed_preview_hinge => Get("double_fm_unfixed_preview_hinge");
        internal static Bitmap double_fm_unfixed_second => Get("double_fm_unfixed_second");
        internal static Bitmap double_m_fixed => Get("double_m_fixed");
        internal static Bitmap double_m_fixed_first => Get("double_m_fixed_first");
        internal static Bitmap double_m_fixed_preview => Get("double_m_fixed_preview");
        internal static Bitmap double_m_fixed_preview_hinge => Get("double_m_fixed_preview_hinge");
        internal static Bitmap double_m_fixed_second => Get("double_m_fixed_second");
        internal static Bitmap double_m_none => Get("double_m_none");
        internal static Bitmap double_m_unfixed => Get("double_m_unfixed");
        internal static Bitmap double_m_unfixed_first => Get("double_m_unfixed_first");
        internal static Bitmap double_m_unfixed_preview => Get("double_m_unfixed_preview");
        internal static Bitmap double_m_unfixed_preview_hinge => Get("double_m_unfixed_preview_hinge");
        internal static Bitmap double_m_unfixed_second => Get("double_m_unfixed_second");
        internal static Bitmap double_unfixed_f_preview => Get("double_unfixed_f_preview");
        internal static Bitmap double_unfixed_p_preview => Get("double_unfixed_p_preview");
        internal static Bitmap fhdoordouble => Get("fhdoordouble");
        internal static Bitmap fhdoordoubleleft => Get("fhdoordoubleleft");
        internal static Bitmap fhdoordoubleright => Get("fhdoordoubleright");
        internal static Bitmap fhdoorsingle => Get("fhdoorsingle");
        internal static Bitmap fhwindow => Get("fhwindow");
        internal static Bitmap find => Get("find");
        internal static Bitmap green_doc => Get("green_doc");
        internal static Bitmap green_folder => Get("green_folder");
        internal static Bitmap help => Get("help");
        internal static Bitmap red_doc => Get("red_doc");
        internal static Bitmap red_folder => Get("red_folder");
        internal static Bitmap RoomElv => Get("RoomElv");
        internal static Bitmap search => Get("search");
        internal static Bitmap Select => Get("Select");
        internal static Bitmap SetElv => Get("SetElv");
        internal static Bitmap single_fixed_f_preview => Get("single_fixed_f_preview");
        internal static Bitmap single_fixed_p_preview => Get("single_fixed_p_preview");
        internal static Bitmap single_fm_fixed => Get("single_fm_fixed");
        internal static Bitmap single_fm_fixed_first => Get("single_fm_fixed_first");
        internal static Bitmap single_fm_fixed_preview => Get("single_fm_fixed_preview");
        internal static Bitmap single_fm_fixed_preview_hinge => Get("single_fm_fixed_preview_hinge");
        internal static Bitmap single_fm_fixed_second => Get("single_fm_fixed_second");
        internal static Bitmap single_fm_unfixed => Get("single_fm_unfixed");
        internal static Bitmap single_fm_unfixed_first => Get("single_fm_unfixed_first");
        internal static Bitmap single_fm_unfixed_preview => Get("single_fm_unfixed_preview");
        internal static Bitmap single_fm_unfixed_preview_hinge => Get("single_fm_unfixed_preview_hinge");
        internal static Bitmap single_fm_unfixed_second => Get("single_fm_unfixed_second");
        internal static Bitmap single_m_fixed => Get("single_m_fixed");
        internal static Bitmap single_m_fixed_first => Get("single_m_fixed_first");
        internal static Bitmap single_m_fixed_preview => Get("single_m_fixed_preview");
        internal static Bitmap single_m_fixed_preview_hinge => Get("single_m_fixed_preview_hinge");
        internal static Bitmap single_m_fixed_second => Get("single_m_fixed_second");
        internal static Bitmap single_m_unfixed => Get("single_m_unfixed");
        internal static Bitmap single_m_unfixed_first => Get("single_m_unfixed_first");
        internal static Bitmap single_m_unfixed_preview => Get("single_m_unfixed_preview");
        internal static Bitmap single_m_unfixed_preview_hinge => Get("single_m_unfixed_preview_hinge");
        internal static Bitmap single_m_unfixed_second => Get("single_m_unfixed_second");
        internal static Bitmap single_unfixed_f_preview => Get("single_unfixed_f_preview");
        internal static Bitmap single_unfixed_p_preview => Get("single_unfixed_p_preview");
    }
}
