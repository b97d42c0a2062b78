/*
 * Maps one row of the dbo.tFile table to an object that LINQ to SQL can load, track and save. Each
 * property wraps the private field named in its Column attribute. LINQ to SQL fills those fields
 * directly when it loads a row, while code that assigns through a property raises PropertyChanging
 * before the field changes and PropertyChanged after. A DataContext subscribed to these events
 * copies the original values on the first change, so the order inside each setter matters. FileID
 * is generated by the database and read back after insert.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Authen
{
    [Table(Name = "dbo.tFile")]
    public class tFile : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging raise, so
        /// setters allocate nothing for that event; listeners learn that the entity is about to
        /// change but not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the identity key; it stays 0 on a new instance until the insert
        /// returns the generated value.
        /// </summary>
        private int _FileID;
        private string _FileName;
        private Binary _FileContent;
        private string _Usage;
        private string _Description;
        private string _Company;
        private int _UploaderID;
        private DateTime _UploadDateTime;
        private string _UploaderEmail;
        private bool _IsGeneral;
        private int? _DownloadTimes;
        private string _Series;
        private string _ToolName;

        /// <summary>
        /// LINQ to SQL creates entities through this parameterless constructor and then writes
        /// column values into the backing fields.
        /// </summary>
        public tFile()
        {
        }

        /// <summary>
        /// IsDbGenerated keeps FileID out of the INSERT statement, and AutoSync.OnInsert copies the
        /// identity the server assigned back into _FileID once SubmitChanges has inserted the row.
        /// </summary>
        [Column(Storage = "_FileID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int FileID
        {
            get { return this._FileID; }
            set
            {
                // Assigning the current value returns here without raising either event, so the
                // entity is not marked as changed.
                if (this._FileID != value)
                {
                    // PropertyChanging is raised before the field is written so a tracking
                    // DataContext can still copy the old value; swapping these two lines would
                    // record the new value as the original.
                    this.SendPropertyChanging();
                    this._FileID = value;
                    this.SendPropertyChanged("FileID");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks the member as required; a null FileName conflicts with the NOT
        /// NULL column when the row is submitted, and the column holds at most 100 characters.
        /// </summary>
        [Column(Storage = "_FileName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string FileName
        {
            get { return this._FileName; }
            set
            {
                if (this._FileName != value)
                {
                    this.SendPropertyChanging();
                    this._FileName = value;
                    this.SendPropertyChanged("FileName");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves the VarBinary(MAX) content out of the optimistic-concurrency
        /// WHERE clause, so an update does not compare the whole stored file against its original
        /// value.
        /// </summary>
        [Column(Storage = "_FileContent", DbType = "VarBinary(MAX) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public Binary FileContent
        {
            get { return this._FileContent; }
            set
            {
                if (this._FileContent != value)
                {
                    this.SendPropertyChanging();
                    this._FileContent = value;
                    this.SendPropertyChanged("FileContent");
                }
            }
        }

        [Column(Storage = "_Usage", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Usage
        {
            get { return this._Usage; }
            set
            {
                if (this._Usage != value)
                {
                    this.SendPropertyChanging();
                    this._Usage = value;
                    this.SendPropertyChanged("Usage");
                }
            }
        }

        [Column(Storage = "_Description", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Description
        {
            get { return this._Description; }
            set
            {
                if (this._Description != value)
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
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
        /// A plain int mapped to a NOT NULL column, so an instance whose UploaderID is never set is
        /// saved with 0.
        /// </summary>
        [Column(Storage = "_UploaderID", DbType = "Int NOT NULL")]
        public int UploaderID
        {
            get { return this._UploaderID; }
            set
            {
                if (this._UploaderID != value)
                {
                    this.SendPropertyChanging();
                    this._UploaderID = value;
                    this.SendPropertyChanged("UploaderID");
                }
            }
        }

        /// <summary>
        /// SQL Server's DateTime type starts in 1753, while this field defaults to year 1, so an
        /// upload time must be assigned before the row is inserted.
        /// </summary>
        [Column(Storage = "_UploadDateTime", DbType = "DateTime NOT NULL")]
        public DateTime UploadDateTime
        {
            get { return this._UploadDateTime; }
            set
            {
                if (this._UploadDateTime != value)
                {
                    this.SendPropertyChanging();
                    this._UploadDateTime = value;
                    this.SendPropertyChanged("UploadDateTime");
                }
            }
        }

        [Column(Storage = "_UploaderEmail", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string UploaderEmail
        {
            get { return this._UploaderEmail; }
            set
            {
                if (this._UploaderEmail != value)
                {
                    this.SendPropertyChanging();
                    this._UploaderEmail = value;
                    this.SendPropertyChanged("UploaderEmail");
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

        /// <summary>
        /// DownloadTimes is nullable here; the lifted comparison in the setter treats null and 0 as
        /// different, so changing null to 0 raises both events.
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

        [Column(Storage = "_Series", DbType = "NVarChar(50)")]
        public string Series
        {
            get { return this._Series; }
            set
            {
                if (this._Series != value)
                {
                    this.SendPropertyChanging();
                    this._Series = value;
                    this.SendPropertyChanged("Series");
                }
            }
        }

        [Column(Storage = "_ToolName", DbType = "NVarChar(50)")]
        public string ToolName
        {
            get { return this._ToolName; }
            set
            {
                if (this._ToolName != value)
                {
                    this.SendPropertyChanging();
                    this._ToolName = value;
                    this.SendPropertyChanged("ToolName");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived entity can add behaviour around the notification; the event is
        /// raised only when a handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new PropertyChangedEventArgs carrying the property name is built on each raise;
        /// nothing happens when no handler is attached.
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
