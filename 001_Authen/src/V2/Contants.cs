/*
 * Shared codes for the migration services: string constants name parameter and room codes, and
 * enums whose integer values are sent as the type and sub_type query fields of file-data records.
 * Several enums carry an EnumDescriptionAttribute text. EnumsHelper.GetEnumValues reads that text
 * to pair each number with its label, and CertificateService takes the ModuleType.DigitSign label
 * this way as the Tool of a record. Enum numbers are stored with the records on the server, so
 * renumbering a member changes which records a query finds.
 */
using System;

namespace Authen.V2
{
    public class Contants
    {
        /// <summary>
        /// Environment codes grouped into nested classes that hold only constant strings.
        /// </summary>
        public class EnvInfo
        {
            public class EnvType
            {
                public const string AIBICAD = "AIBICAD";
                public const string JIEJIANPAD = "JIEJIANPAD";
            }
            public class SubEnvType
            {
                public const string PROD = "PROD";
            }
        }
        /// <summary>
        /// Parameter codes. For the two door entries the member name and its text differ:
        /// DOOR_STANDARD is "STANDARD" and DOOR_THRESHOLD_TYPE is "THRESHOLD". These are the same
        /// texts as the matching EntityParamType members, so a comparison by text treats them as
        /// equal.
        /// </summary>
        public class ParamterType
        {
            public const string SERIES = "SERIES";
            public const string ROOMTYPE = "ROOMTYPE";
            public const string CANNISTER = "CANNISTER";
            public const string DEPTH = "DEPTH";
            public const string AIRTIGHTVALVE = "AIRTIGHTVALVE";
            public const string DOOR_STANDARD = "STANDARD";
            public const string DOOR_THRESHOLD_TYPE = "THRESHOLD";
            public const string SEALEDDOOR = "SEALEDDOOR";
            public const string FANPOSITION = "FANPOSITION";
            public const string HANGERTYPE = "HANGERTYPE";
            public const string OTLENFROMBW = "OTLENFROMBW";
            public const string OILCOLLLAYOUT = "OILCOLLLAYOUT";
            public const string OILCOLLVRTCLNO = "OILCOLLVRTCLNO";
            public const string CANISTERWITHSV = "CANISTERWITHSV";
            public const string AIRTIGHTDOOR = "AIRTIGHTDOOR";
            public const string POSITIONOFAVMD = "POSITIONOFAVMD";
            public const string MINIMUMROOMSIZE = "MINIMUMROOMSIZE";
            public const string INSPECTIONDOOR = "INSPECTIONDOOR";
            public const string STAIRHEIGHT = "STAIRHEIGHT";
            public const string EVACUATIONWIDTH = "EVACUATIONWIDTH";
            public const string RUNNINGNUMBER = "RUNNINGNUMBER";
            public const string TREADWIDTH = "TREADWIDTH";
            public const string CABLEWELLSIZE = "CABLEWELLSIZE";
            public const string PUMPOPMODE = "PUMPOPMODE";
            public const string PUMPPOWER = "PUMPPOWER";
            public const string VNTMETHOD = "VNTMETHOD";
            public const string EXHSTDUCTINSTLL = "EXHSTDUCTINSTLL";
            public const string AIRINLETMETHOD = "AIRINLETMETHOD";
            public const string DUSTRFRNTSETUP = "DUSTRFRNTSETUP";
            public const string CANISTERWITHSVG = "CANISTERWITHSVG";
        }

        /// <summary>
        /// Entity parameter codes; DOOR_LEVEL holds "LEVEL", so search by the text rather than by
        /// the member name.
        /// </summary>
        public class EntityParamType
        {
            public const string DOOR_STANDARD = "STANDARD";
            public const string DOOR_THRESHOLD_TYPE = "THRESHOLD";
            public const string SCALE = "SCALE";
            public const string ROTATION = "ROTATION";
            public const string DOORMATERIAL = "DOORMATERIAL";
            public const string DOOR_LEVEL = "LEVEL";
        }
        /// <summary>
        /// Room type codes whose text equals the member name, including the two that end in 0
        /// (KBD0, KDD0) rather than 6.
        /// </summary>
        public class RoomType
        {
            public const string RAD6 = "RAD6";
            public const string RBD6 = "RBD6";
            public const string RCD6 = "RCD6";
            public const string RDD6 = "RDD6";
            public const string RED6 = "RED6";
            public const string RFD6 = "RFD6";
            public const string RGD6 = "RGD6";
            public const string RHD6 = "RHD6";
            public const string RID6 = "RID6";
            public const string RJD6 = "RJD6";
            public const string RKD6 = "RKD6";
            public const string RLD6 = "RLD6";
            public const string RMD6 = "RMD6";
            public const string RND6 = "RND6";
            public const string RSD6 = "RSD6";
            public const string UAD6 = "UAD6";
            public const string UBD6 = "UBD6";
            public const string KAD6 = "KAD6";
            public const string KBD0 = "KBD0";
            public const string KCD6 = "KCD6";
            public const string KDD0 = "KDD0";
        }
        /// <summary>
        /// Each member's description is its display label. GetEnumValues&lt;ModuleType&gt; needs
        /// every member to carry one, and the certificate service looks up DigitSign (3) by number
        /// to fetch its label for the Tool field.
        /// </summary>
        public enum ModuleType
        {
            [EnumDescription("图框工具")] Frame = 0,

            [EnumDescription("图库工具")] Library = 1,

            [EnumDescription("套管工具")] DrivePipe = 2,

            [EnumDescription("数字签名")] DigitSign = 3,

            [EnumDescription("签章")] Seal = 4,

            [EnumDescription("其它")] Others = 5
        }
        /// <summary>
        /// The number chosen here becomes the type field of every query a service builds:
        /// ElectronSign 0, DigitCertificate 2, Seal 3, Library 4, XYProductionFlow 6. Renumbering a
        /// member makes that service read other records.
        /// </summary>
        public enum MigrationFileType
        {
            [EnumDescription("电子签名")]
            ElectronSign = 0,

            [EnumDescription("图框")] Frame = 1,
            [EnumDescription("数字证书")] DigitCertificate = 2,
            [EnumDescription("章")] Seal = 3,
            [EnumDescription("图库")] Library = 4,
            [EnumDescription("套管工具")] DrivePipe = 5,
            [EnumDescription("协奕生产流程")] XYProductionFlow = 6
        }

        /// <summary>
        /// Sent as sub_type for certificate records: the root certificate is stored under Company
        /// (0) and personal certificates under Personal (1).
        /// </summary>
        public enum DigitCertificateType
        {
            [EnumDescription("公司证书")] Company = 0,
            [EnumDescription("个人证书")] Personal = 1
        }
        #region 专业类别
        /// <summary>
        /// 专业类别(电气,给排水,公用,建筑)
        /// </summary>
        public enum SolutionSubject
        {
            /// <summary>
            /// No member has an EnumDescriptionAttribute, so GetEnumValues&lt;SolutionSubject&gt;
            /// throws on the first value when it indexes the empty attribute array.
            /// </summary>
            A, H, S, W, D, E, T, Z
        }
        #endregion

        #region 图框相关
        /// <summary>
        /// 图框类型
        /// </summary>
        public enum FrameType
        {
            /// <summary>
            /// Values 0 to 3; the trailing comments repeat the descriptions.
            /// </summary>
            [EnumDescription("普通图框")]
            Normal = 0, //普通图框

            [EnumDescription("空图框")]
            Empty = 1, //空图框

            [EnumDescription("图库图框")]
            Library = 2, //图库图框

            [EnumDescription("联合图框")]
            Union = 3 //联合图框
        }
        #endregion


        #region 图库相关
        /// <summary>
        /// 图库类型
        /// </summary>
        public enum LibraryType
        {
            /// <summary>
            /// Sent as sub_type by LibraryService. Public (3) and PUB (8) share the same
            /// description but are different numbers, so a label alone does not identify a member.
            /// </summary>
            [EnumDescription("未分类")]
            UnCategory = 0, //未分类
            [EnumDescription("电气")]
            Elector = 1, //电气
            [EnumDescription("给排水")]
            Water = 2, //给排水
            [EnumDescription("公用")]
            Public = 3, //公用
            [EnumDescription("建筑")]
            Building = 4, //建筑
            [EnumDescription("结构")]
            Structure = 5,//结构
            [EnumDescription("暖通")] HVAC = 6, //暖通
            [EnumDescription("备用")]
            BAK = 7, //备用
            [EnumDescription("公用")]
            PUB = 8, //公用
            [EnumDescription("图库")]
            LIB = 9, //图库
            [EnumDescription("图标")]
            ICON = 10, //图标
            [EnumDescription("人防门")]
            DOOR = 11//人防门

        }

        #endregion
        #region 章类型
        /// <summary>
        /// Sent as sub_type by SealService.GetBySubType. The last four members are aliases that
        /// reuse earlier numbers; for example, Plot is 0 like ResultStamp, so both query the same
        /// records.
        /// </summary>
        public enum SealType
        {
            [EnumDescription("出图章")] ResultStamp = 0,
            [EnumDescription("结构注册章")] StructureRegisterStamp = 1,
            [EnumDescription("建筑注册章")] BuildingRegisterStamp = 2,
            [EnumDescription("其它注册章")] OtherRegisterStamp = 3,
            [EnumDescription("其它章")] OtherStamp = 4,
            [EnumDescription("负责人章")] MasterStamp = 5,
            Plot = ResultStamp,
            StruRegister = StructureRegisterStamp,
            ArchRegister = BuildingRegisterStamp,
            Other = OtherStamp
        }
        #endregion

        /// <summary>
        /// 生产流程枚举
        /// </summary>
        public enum ProductionFlowType
        {
            /// <summary>
            /// Its only member, DiagramStage (0), is the sub_type XYProductionService uses,
            /// including for the XY-Matrix block.
            /// </summary>
            [EnumDescription("详图阶段")] DiagramStage = 0
        }

        #region 跳转方式, 打开已有图纸进行比对
        /// <summary>
        /// Only Plan is numbered explicitly; Abstract and Details take 1 and 2 from the implicit
        /// increment. No member has a description.
        /// </summary>
        public enum GateWayType
        {
            Plan = 0,    //从平面进入

            Abstract,     //从楼栋目录进入

            Details      //从清单进入
        }
        #endregion
    }


    /// <summary>
    /// 此类用于附加枚举类型的额外信息
    /// </summary>
    public class EnumDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Set once by the constructor and only read through Description. The class declares no
        /// AttributeUsage, so the defaults apply: any target and at most one per element.
        /// </summary>
        private string _strDescription;
        public EnumDescriptionAttribute(string strDesc)
        {
            _strDescription = strDesc;
        }
        public string Description
        {
            get { return _strDescription; }
        }

    }
}
