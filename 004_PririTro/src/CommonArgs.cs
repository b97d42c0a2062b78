/*
 * Holds the process-wide static state and constants used by the commands. Its contents include
 * palette slots filled on first use, singleton controls and selector windows built when the type
 * initializes, dictionary and xdata key names, block-name regex patterns, layer names with default
 * colors, and style names. All static initializers run once, on first access to CommonArgs, so
 * every command that reads koubu2, osWindow or osEntityWindow shares one instance and retargets it
 * by setting its properties. Initializers run in textual order, which matters wherever one field
 * is built from others declared above it.
 */
using System;
using System.Collections.Generic;
using PririTro.Koubu;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Microsoft.Win32;

using ZwSoft.ZwCAD.Windows;
using PririTro.Library.V2;
using System.Windows.Forms;
using Authen.RESTAPI;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro
{
    static class CommonArgs
    {
        internal static string dllFile = null;
        internal static string localFolder = null;
        internal static Version version_Load = null;
        /// <summary>
        /// The property and the field psBoxLayoutV2 share storage, and the BoxLayout command reads
        /// and writes the field directly.
        /// </summary>
        internal static PaletteSet PsBoxLayoutV2
        {
            get => psBoxLayoutV2;
            set => psBoxLayoutV2 = value;
        }
        internal static Document doc = null;
        internal static bool updateIsChecked = false;

        internal static RegistryKey keyProfiles = null;
        internal static int currentCADVersion = 0;

        internal static PaletteSet psShowFrame = null;
        internal static PaletteSet psLibrary = null;
        internal static PaletteSet psKoubu = null;
        internal static PaletteSet psBoxLayout = null;
        internal static PaletteSet psBoxLayoutV2 = null;
        internal static PaletteSet psBoxLayoutV3 = null;
        internal static PaletteSet psWorkflow = null;

        internal static ShowFrame showFrame = null;
        /// <summary>
        /// The document manager is captured once when the type initializes.
        /// </summary>
        internal static DocumentCollection docs = Application.DocumentManager;
        /// <summary>
        /// The quick-layout controls and selector windows below are created during type
        /// initialization, so any first use of CommonArgs constructs all of them.
        /// </summary>
        internal static PaletteKoubu koubu = new PaletteKoubu();
        internal static PririTro.Library.BoxLayout koubu2 = new PririTro.Library.BoxLayout();
        internal static UserControl current = null;
        internal static PririTro.Library.V2.BoxLayoutV3 koubu3 = new PririTro.Library.V2.BoxLayoutV3();

        internal static OperationSelector osWindow = new OperationSelector();
        internal static EntityOperationSelector osEntityWindow = new EntityOperationSelector();

        internal static EnvInfo envInfo = null;
        /// <summary>
        /// Holds fourteen characters, among them path separators, quotes, wildcards and the comma
        /// and equals sign.
        /// </summary>
        internal static char[] nonAllowdChars = new char[] { '<', '>', '/', '\\', '"', '\'', ':', ';', '?', '*', '|', ',', '=', '`' };
        internal static string dictSoft = "XY_SOFT";
        internal static string dictFunc = "XY_FUNC";
        internal static string dicProjectSlug = "XY_PROJECTSLUG";
        internal static string dicProject = "XY_PROJECT";
        internal static string dicSubject = "XY_SUBJECT";
        internal static string dicStage = "XY_STAGE";
        internal static string dicSectionNo = "SectionNo";
        /// <summary>
        /// This initializer relies on dicSubject, dicStage and dicSectionNo declared above it.
        /// Moved higher, it would see null keys, and the dictionary would throw during type
        /// initialization. Values are typed object because the section number is an int while the
        /// others are strings.
        /// </summary>
        internal static Dictionary<string, object> DefaultProjectContent = new Dictionary<string, object>
        {
            { dicSubject, "建筑" },
            { dicStage, "施工图" },
            { dicSectionNo, 1}
        };

        internal static string xdataIdKey = "XYKOUBUID";
        internal static string xdataSubjectKey = "XYKOUBUSUBJECT";
        internal static string xdataIdKeyV2 = "XYKOUBUIDV2";
        internal static string xdataProjectKeyV2 = "XYKOUBUPROV2";
        internal static string xdataAssignmentKeyV2 = "XYKOUBUASIV2";
        internal static string xdataSubjectKeyV2 = "XYKOUBUSUBJECTV2";
        internal static string xdataBoxHandle = "XYBOXHANDLE";
        internal static string xdataUnit = "XYUNIT";
        internal static string xdataFunction = "XYFUNCTION";
        internal static string xdataTime = "XYTIME";
        /// <summary>
        /// This is anchored at both ends and needs two digits after the letter, e.g. "ABC1_A01".
        /// </summary>
        internal static string boxlayoutKey = "^\\w{3}\\d\\w?_\\w\\d{2}$";
        /// <summary>
        /// Each trailing segment may end in an optional parenthesized digit, e.g.
        /// "ABC1_A01_wall_door(1)".
        /// </summary>
        internal static string koubuKey = "^\\w{3}\\d\\w?_\\w\\d{2}_\\w+\\(?\\d?\\)?_\\w+\\(?\\d?\\)?$";

        /// <summary>
        /// The V2 keys have no end anchor, so they test prefixes. "ABC1_A12" matches
        /// boxlayoutKeyV2, but koubuKeyV2 needs "_" right after the single digit, so "ABC1_A12_x"
        /// fails it while "ABC1_A1_x" matches.
        /// </summary>
        internal static string boxlayoutKeyV2 = "^\\w{3}\\d\\w?_\\w\\d{1}";
        internal static string koubuKeyV2 = "^\\w{3}\\d\\w?_\\w\\d{1}_";
        internal static string shigogntuKey = "^XT_\\w{3}\\d\\w?_\\w\\d{2}\\s?\\w?\\s?\\w?\\s\\w\\s?\\d?\\s\\w?\\d+$";
        /// <summary>
        /// Because \w also matches "_", a name such as ABC1_A1_a_b_c_P satisfies both this pattern
        /// and koubuPlanKey, since the last \w+ can absorb "c_P".
        /// </summary>
        internal static string koubuAbstractKey = "^\\w{3}\\d\\w?_\\w\\d{1}_\\w+\\(?\\d?\\)?_\\w+\\(?\\d?\\)?_\\w+\\(?\\d?\\)?$";
        internal static string koubuPlanKey = "^\\w{3}\\d\\w?_\\w\\d{1}_\\w+\\(?\\d?\\)?_\\w+\\(?\\d?\\)?_\\w+\\(?\\d?\\)?_\\w{1}$";
        /// <summary>
        /// Both dictionaries start empty and are filled at run time.
        /// </summary>
        internal static Dictionary<string, string> dicKeyFile = new Dictionary<string, string>();
        internal static Dictionary<string, string> dicKeyLayer = new Dictionary<string, string>();
        internal static string xdataSigKey = "XY_ESign";
        internal static string xdataLibrary = "XY_Library";
        internal static string xdataBoxlayout = "XY_Boxlayout";

        internal static string layerFrame = "JJ-图框";
        internal static string layerSign = "JJ-签名";
        internal static string layerTitle = "JJ-图名";
        internal static string layerTitleShow = "JJ-图名显示";
        /// <summary>
        /// layerGateway, layerGateway_P, layerGateway_E and layerWall all resolve to the same layer
        /// name.
        /// </summary>
        internal static string layerGateway = "JA-混凝土墙";
        internal static string layerRC = "JJ-套管";
        internal static string layerGateway_V = "DUCT-战时风管";
        internal static string layerGateway_S = "S-钢筋";
        internal static string layerGateway_P = "JA-混凝土墙";
        internal static string layerGateway_E = "JA-混凝土墙";
        internal static string layerDoorText = "JA-人防门-文字";
        internal static string layerDoorScope = "JA-人防门-范围";
        internal static string layerDoorHint = "JA-人防门-提示";
        internal static string layerDoor = "JA-人防门";
        internal static string layerFHDoor = "JA-防火门";
        internal static string layerPTDoor = "JA-门窗";
        internal static string layerWall = "JA-混凝土墙";
        internal static string layerColumn = "JA-柱子";
        internal static string layerBrickWall = "JA-砖墙";
        internal static string layerShade = "JA-看线";
        internal static string layerFloor = "JA-地坪";
        internal static string layerHatch = "JA-填充";
        internal static string layerRing = "JA-吊钩";
        internal static string layerLead = "JA-索引";
        internal static string layerDimElv = "JA-标高";
        internal static string layerDIM = "JA-尺寸标注";
        internal static string layerLabel = "JA-标注";
        internal static string layerDote = "JA-轴线";
        internal static string layerAxis = "JA-轴号";
        internal static string layerAxisText = "JA-轴号-文字";
        internal static string layerRoomName = "JA-房间名称";
        internal static string layerWarBlock = "JA-封堵";
        internal static string layerPipeCasing_W = "JP-套管";
        internal static string layerAbstract = "0X-快排";
        /// <summary>
        /// This holds only the "JA-" prefix, not a full layer name.
        /// </summary>
        internal static string layerPlan = "JA-";

        /// <summary>
        /// Built after the layer-name fields it reads, so their values are already set. There are
        /// 29 entries; the concrete-wall name appears twice, under layerWall with color 1 and under
        /// layerGateway with color 7.
        /// </summary>
        internal static List<LayerInfo> listLayers = new List<LayerInfo>()
        {
            new LayerInfo(){ LayerName = layerWall, LayerColor=1, LayerDesc="混凝土墙图层" },
            new LayerInfo(){ LayerName = layerBrickWall, LayerColor=2, LayerDesc="砖墙图层" },
            new LayerInfo(){ LayerName = layerColumn, LayerColor=1, LayerDesc="柱子图层" },
            new LayerInfo(){ LayerName = layerShade, LayerColor=3, LayerDesc="投影线(上挡梁)图层" },
            new LayerInfo(){ LayerName = layerDote, LayerColor=6, LayerDesc="轴线图层" },
            new LayerInfo(){ LayerName = layerAxis, LayerColor=3, LayerDesc="轴号图层" },
            new LayerInfo(){ LayerName = layerAxisText, LayerColor=7, LayerDesc="轴号文字图层" },
            new LayerInfo(){ LayerName = layerRoomName, LayerColor=7, LayerDesc="房间名称图层" },
            new LayerInfo(){ LayerName = layerHatch, LayerColor=8, LayerDesc="填充图层" },
            new LayerInfo(){ LayerName = layerRing, LayerColor=3, LayerDesc="吊钩图层" },
            new LayerInfo(){ LayerName = layerLead, LayerColor=4, LayerDesc="索引图层" },
            new LayerInfo(){ LayerName = layerDIM, LayerColor=3, LayerDesc="尺寸标注图层" },
            new LayerInfo(){ LayerName = layerLabel, LayerColor=3, LayerDesc="符号标注图层" },
            new LayerInfo(){ LayerName = layerDimElv, LayerColor=3, LayerDesc="标高图层" },
            new LayerInfo(){ LayerName = layerFloor, LayerColor=3, LayerDesc="地坪图层" },
            new LayerInfo(){ LayerName = layerDoor, LayerColor=2, LayerDesc="人防门图层" },
            new LayerInfo(){ LayerName = layerFHDoor, LayerColor=2, LayerDesc="防火门图层" },
            new LayerInfo(){ LayerName = layerPTDoor, LayerColor=5, LayerDesc="普通门图层" },
            new LayerInfo(){ LayerName = layerDoorText, LayerColor=7, LayerDesc="门型号图层" },
            new LayerInfo(){ LayerName = layerFrame, LayerColor=7, LayerDesc="图框图层" },
            new LayerInfo(){ LayerName = layerTitle, LayerColor=3, LayerDesc="图名图层" },
            new LayerInfo(){ LayerName = layerSign, LayerColor=7, LayerDesc="电子签名图层" },
            new LayerInfo(){ LayerName = layerRC, LayerColor=2, LayerDesc="套管图层" },
            new LayerInfo(){ LayerName = layerDoorScope, LayerColor=8, LayerDesc="人防门范围图层" },
            new LayerInfo(){ LayerName = layerDoorHint, LayerColor=8, LayerDesc="净高提示图层" },
            new LayerInfo(){ LayerName = layerGateway, LayerColor=7, LayerDesc="口部图层" },
            new LayerInfo(){ LayerName = layerTitleShow, LayerColor=81, LayerDesc="大图名图层" },
            new LayerInfo(){ LayerName = layerWarBlock, LayerColor=6, LayerDesc="封堵图层" },
            new LayerInfo(){ LayerName = layerPipeCasing_W, LayerColor=7, LayerDesc="给排水套管图层" },
        };

        /// <summary>
        /// One entry in listLayers pairs a layer name with a default color number and a
        /// description.
        /// </summary>
        internal class LayerInfo
        {
            internal string LayerName { get; set; }
            internal Int16 LayerColor { get; set; }
            internal string LayerDesc { get; set; }
        }

        internal static string wallStyle = "钢筋混凝土";
        internal static string brickStyle = "普通砖";
        internal static double hatchScale = 50;
        /// <summary>
        /// These style names and SHX font file names are fixed strings read by other commands.
        /// </summary>
        internal static string tableStyle_Normal = "XY_NormalTable";
        internal static string tableStyle_Door = "XY_DoorTable";
        internal static string tableStyle_Frmae = "XY_FrameTable";
        internal static string textStyle_FS = "XY_FS";
        internal static string textShx_Sceic = "sceic.shx";
        internal static string textShx_Sceie = "sceie.shx";
        internal static string textStyle_HT = "XY_HT";
        internal static double deviation = 0.001;

        internal static string wallDxfName = "TCH_WALL";
        internal static string holeDxfName = "TCH_OPENING";
    }
}
