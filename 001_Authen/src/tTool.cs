/*
 * Maps one row of dbo.tTools to a change-tracked entity holding text metadata, start and end
 * dates, nullable int counters, a nullable binary column and three flags. Setters compare the
 * value with the backing field and, only on a real change, raise PropertyChanging, write the
 * field, and raise PropertyChanged with the member name. This lets a DataContext copy original
 * values before the first edit. LINQ to SQL reads and writes the Storage fields directly, so
 * loading raises no events, and ToolID is filled from the database identity after insert.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Authen
{
    /// <summary>
    /// The class is named tTool but the table is dbo.tTools; the Table attribute, not the class
    /// name, decides which table queries use.
    /// </summary>
    [Table(Name = "dbo.tTools")]
    public class tTool : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// The empty-named PropertyChanging args are created once for the type and reused by every
        /// setter.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ToolID;
        private string _PririTro;
        private string _Path;
        private string _XYVersion;
        private string _Company;
        private DateTime _StartDate;
        private DateTime _EndDate;
        private string _App_Version;
        private DateTime _UploadTime;
        private int? _DownloadTimes;
        private int? _LoadTimes;
        private int? _UseTimes;
        private Binary _ToolFiles;
        private string _FileSize;
        private bool _AutoDownload;
        private bool _AutoLoad;
        private bool _IsGeneral;

        public tTool()
        {
        }

        /// <summary>
        /// With IsDbGenerated and AutoSync.OnInsert, the INSERT omits ToolID and the identity the
        /// server assigns is copied into _ToolID right afterwards.
        /// </summary>
        [Column(Storage = "_ToolID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ToolID
        {
            get { return this._ToolID; }
            set
            {
                if (this._ToolID != value)
                {
                    this.SendPropertyChanging();
                    this._ToolID = value;
                    this.SendPropertyChanged("ToolID");
                }
            }
        }

        /// <summary>
        /// Required string of at most 50 characters; a null value is rejected by the NOT NULL
        /// column at submit time, not by this setter.
        /// </summary>
        [Column(Storage = "_PririTro", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string PririTro
        {
            get { return this._PririTro; }
            set
            {
                if (this._PririTro != value)
                {
                    this.SendPropertyChanging();
                    this._PririTro = value;
                    this.SendPropertyChanged("PririTro");
                }
            }
        }

        /// <summary>
        /// Path and XYVersion map to nullable NVarChar(50) columns, so leaving them null is valid.
        /// </summary>
        [Column(Storage = "_Path", DbType = "NVarChar(50)")]
        public string Path
        {
            get { return this._Path; }
            set
            {
                if (this._Path != value)
                {
                    this.SendPropertyChanging();
                    this._Path = value;
                    this.SendPropertyChanged("Path");
                }
            }
        }

        [Column(Storage = "_XYVersion", DbType = "NVarChar(50)")]
        public string XYVersion
        {
            get { return this._XYVersion; }
            set
            {
                if (this._XYVersion != value)
                {
                    this.SendPropertyChanging();
                    this._XYVersion = value;
                    this.SendPropertyChanged("XYVersion");
                }
            }
        }

        [Column(Storage = "_Company", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string Company
        {
            get { return this._Company; }
            set
            {
                if (this._Company != value)
                {
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                }
            }
        }

        /// <summary>
        /// The SQL Date type keeps only the calendar day, so a StartDate assigned at 14:30 reads
        /// back as midnight of that day. Its range begins at year 1, so an unset default still
        /// fits, unlike a DateTime column.
        /// </summary>
        [Column(Storage = "_StartDate", DbType = "Date NOT NULL")]
        public DateTime StartDate
        {
            get { return this._StartDate; }
            set
            {
                // Because the database drops the time, a reloaded value that differs from a
                // locally assigned one only by its time counts as a change here and raises both
                // events.
                if (this._StartDate != value)
                {
                    this.SendPropertyChanging();
                    this._StartDate = value;
                    this.SendPropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// EndDate is assigned independently of StartDate; nothing here checks their order.
        /// </summary>
        [Column(Storage = "_EndDate", DbType = "Date NOT NULL")]
        public DateTime EndDate
        {
            get { return this._EndDate; }
            set
            {
                if (this._EndDate != value)
                {
                    this.SendPropertyChanging();
                    this._EndDate = value;
                    this.SendPropertyChanged("EndDate");
                }
            }
        }

        [Column(Storage = "_App_Version", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string App_Version
        {
            get { return this._App_Version; }
            set
            {
                if (this._App_Version != value)
                {
                    this.SendPropertyChanging();
                    this._App_Version = value;
                    this.SendPropertyChanged("App_Version");
                }
            }
        }

        /// <summary>
        /// UploadTime is also a Date column, so although the property holds a DateTime, only the
        /// day survives storage.
        /// </summary>
        [Column(Storage = "_UploadTime", DbType = "Date NOT NULL")]
        public DateTime UploadTime
        {
            get { return this._UploadTime; }
            set
            {
                if (this._UploadTime != value)
                {
                    this.SendPropertyChanging();
                    this._UploadTime = value;
                    this.SendPropertyChanged("UploadTime");
                }
            }
        }

        /// <summary>
        /// The three counters are nullable ints; the lifted != treats null and 0 as different, so
        /// writing 0 over null raises both events, while null over null raises none.
        /// </summary>
        [Column(Storage = "_DownloadTimes", DbType = "Int")]
        public int? DownloadTimes
        {
            get { return this._DownloadTimes; }
            set
            {
                if (this._DownloadTimes != value)
                {
                    this.SendPropertyChanging();
                    this._DownloadTimes = value;
                    this.SendPropertyChanged("DownloadTimes");
                }
            }
        }

        [Column(Storage = "_LoadTimes", DbType = "Int")]
        public int? LoadTimes
        {
            get { return this._LoadTimes; }
            set
            {
                if (this._LoadTimes != value)
                {
                    this.SendPropertyChanging();
                    this._LoadTimes = value;
                    this.SendPropertyChanged("LoadTimes");
                }
            }
        }

        [Column(Storage = "_UseTimes", DbType = "Int")]
        public int? UseTimes
        {
            get { return this._UseTimes; }
            set
            {
                if (this._UseTimes != value)
                {
                    this.SendPropertyChanging();
                    this._UseTimes = value;
                    this.SendPropertyChanged("UseTimes");
                }
            }
        }

        /// <summary>
        /// Nullable VarBinary(MAX) excluded from concurrency checks by UpdateCheck.Never, so an
        /// update does not compare the stored contents against the original.
        /// </summary>
        [Column(Storage = "_ToolFiles", DbType = "VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)]
        public Binary ToolFiles
        {
            get { return this._ToolFiles; }
            set
            {
                if (this._ToolFiles != value)
                {
                    this.SendPropertyChanging();
                    this._ToolFiles = value;
                    this.SendPropertyChanged("ToolFiles");
                }
            }
        }

        /// <summary>
        /// FileSize is a required string, not a number, and nothing here links it to the length of
        /// ToolFiles; the caller supplies it.
        /// </summary>
        [Column(Storage = "_FileSize", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string FileSize
        {
            get { return this._FileSize; }
            set
            {
                if (this._FileSize != value)
                {
                    this.SendPropertyChanging();
                    this._FileSize = value;
                    this.SendPropertyChanged("FileSize");
                }
            }
        }

        /// <summary>
        /// AutoDownload, AutoLoad and IsGeneral are Bit NOT NULL columns mapped to bool, so each is
        /// false on a new instance unless set.
        /// </summary>
        [Column(Storage = "_AutoDownload", DbType = "Bit NOT NULL")]
        public bool AutoDownload
        {
            get { return this._AutoDownload; }
            set
            {
                if (this._AutoDownload != value)
                {
                    this.SendPropertyChanging();
                    this._AutoDownload = value;
                    this.SendPropertyChanged("AutoDownload");
                }
            }
        }

        [Column(Storage = "_AutoLoad", DbType = "Bit NOT NULL")]
        public bool AutoLoad
        {
            get { return this._AutoLoad; }
            set
            {
                if (this._AutoLoad != value)
                {
                    this.SendPropertyChanging();
                    this._AutoLoad = value;
                    this.SendPropertyChanged("AutoLoad");
                }
            }
        }

        [Column(Storage = "_IsGeneral", DbType = "Bit NOT NULL")]
        public bool IsGeneral
        {
            get { return this._IsGeneral; }
            set
            {
                if (this._IsGeneral != value)
                {
                    this.SendPropertyChanging();
                    this._IsGeneral = value;
                    this.SendPropertyChanged("IsGeneral");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging only when handlers exist, passing the shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds named args on each raise so listeners can tell which member changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
