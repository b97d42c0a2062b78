/*
 * Base user control for the per-room parameter panels. Subclasses override InitSystemSelection,
 * ReadUserSelection, ReadUserSelectionFromBlockName, GetParams and ValidateInput. At construction,
 * the control opens the dfp.ini store and lets the subclass fill its system defaults. Assigning
 * Room then loads the previous choices, either from the ini store or, when modifying, from the
 * block name. The base versions return an empty parameter list and fail validation.
 */
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using DotNetARX;
using Authen.RESTAPI;
using Authen;
using Authen.V2;

namespace PririTro.Library.V2.UserControls
{
    public partial class ucBase : UserControl
    {
        public ucBase()
        {
            this.AutoScaleMode = AutoScaleMode.Dpi;
            InitializeComponent();

            // iniFile is an instance field initializer, so it already holds its path when the
            // constructor body runs.
            iniClass = new IniClass(iniFile);

            // This virtual call runs inside the base constructor, before any derived constructor
            // body, so overrides may use only fields that are already initialized at that point.
            InitSystemSelection();
        }

        public List<ParameterDetail> ParameterDetails
        {
            get
            {
                // This reads the cache again on every get rather than keeping a copy.
                return CacheManager.Instance.GetAllParametrDetail();
            }
        }

        protected IniClass iniClass;

        private Authen.RESTAPI.RoomV2 _room;
        protected string DoorWidth { get; set; }

        public bool IsModity { get; set; }
        public string BlockName { get; set; }

        public Authen.RESTAPI.RoomV2 Room
        {
            get => _room;
            set
            {
                _room = value;
                // IsModity and BlockName must be set before Room, because this setter chooses
                // which source to read from at assignment time.
                if (IsModity)
                {
                    ReadUserSelectionFromBlockName();
                }
                else
                {
                    ReadUserSelection();
                }
            }
        }


        /// <summary>
        /// 用于存储所有输入数据的DxKey
        /// </summary>
        public virtual string StoreKey { get => _room.Code; }

        public RoomStyle RoomStyle { get; set; }

        public string iniFile = Path.Combine(ServerArgs.libraryTempFolder, "dfp.ini");

        protected Dictionary<string, string> userDefaultSelection = new Dictionary<string, string>();
        /// <summary>
        /// Filled by InitSystemSelection. GetDefaultSelection falls back to it by key.
        /// </summary>
        protected Dictionary<string, string> systemDefaultSelection = new Dictionary<string, string>();

        /// <summary>
        /// 获取当前选中的参数
        /// </summary>
        public virtual List<string> GetParams()
        {
            return new List<string>();
        }

        /// <summary>
        /// 验证所有输入是否合法！
        /// </summary>
        public virtual bool ValidateInput()
        {
            return false;
        }

        public virtual void InitSystemSelection()

        {
        }

        protected string GetDefaultSelection(string key, string userSelection)
        {
            string selection = userSelection;

            // A null or empty user choice falls back to the system default. A key missing from
            // systemDefaultSelection makes the dictionary indexer throw KeyNotFoundException.
            if (string.IsNullOrEmpty(selection))
            {
                selection = systemDefaultSelection[key];
            }

            return selection;
        }

        /// <summary>
        /// 读取用户默认的选项
        /// </summary>
        public virtual void ReadUserSelection()
        {
        }

        /// <summary>
        /// 从块名中读取
        /// </summary>
        public virtual void ReadUserSelectionFromBlockName()
        {
        }
    }
}
