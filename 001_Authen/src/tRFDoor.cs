/*
 * Maps one row of dbo.tRFDoor to a change-tracked entity: an identity key, a custom flag, a
 * creator and creation time, a download counter, six required text columns and a long run of
 * required integer columns. Every property follows the same pattern. It compares the value with
 * the stored field and, if they differ, raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property name. LINQ to SQL reads and writes the private fields named by
 * Storage, so loading a row from the database raises no events. Because all integer columns are
 * NOT NULL and map to plain int, any member left unset on a new instance is inserted as 0.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace Authen
{
    [Table(Name = "dbo.tRFDoor")]
    public class tRFDoor : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared event args reused for every PropertyChanging raise; the empty name tells
        /// listeners only that this entity is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity value owned by the database; it is zero on a new instance until the insert
        /// completes.
        /// </summary>
        private int _ID;
        private bool _IsCustom;
        private int _CreateID;
        private DateTime _CreateDateTime;
        private int _DownloadTimes;
        private string _Model;
        private string _Code;
        private string _Number;
        private string _Threshold_Type;
        private string _Material;
        private string _Type;
        private int _Width;
        private int _Height;
        private int _Grade;
        private int _Height_War;
        private int _Height_Non_War;
        private int _Width_Before;
        private int _Height_Before;
        private int _Length_Before;
        private int _Side_Lock;
        private int _Side_Hinge;
        private int _Side;
        private int _Threshold_Height;
        private int _Threshold_Height_War;
        private int _Upper_Wall;
        private int _Ring_Diameter;
        private int _Ring_Number;
        private int _Ring_Distance;
        private int _Page_In_Code;
        private int _Volume;
        private int _Wall_Thickness;
        private int _InWall_Depth;

        /// <summary>
        /// Used when LINQ to SQL builds objects from rows; it sets nothing, so all fields start at
        /// their CLR defaults (0, false, null, and year 1 for DateTime).
        /// </summary>
        public tRFDoor()
        {
        }

        /// <summary>
        /// IsDbGenerated and AutoSync.OnInsert leave the key out of the INSERT and refresh it from
        /// the server right after, so assigning ID by hand on a new entity does not choose the
        /// stored key.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get { return this._ID; }
            set
            {
                // Equal values skip both events, so re-assigning a loaded value leaves the entity
                // unmodified in the change tracker.
                if (this._ID != value)
                {
                    // Raised before the write; a subscribed DataContext copies the original values
                    // at this point and later uses them to build the UPDATE and its concurrency
                    // check.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a non-nullable bool, so a new instance is stored as false unless
        /// set.
        /// </summary>
        [Column(Storage = "_IsCustom", DbType = "Bit NOT NULL")]
        public bool IsCustom
        {
            get { return this._IsCustom; }
            set
            {
                if (this._IsCustom != value)
                {
                    this.SendPropertyChanging();
                    this._IsCustom = value;
                    this.SendPropertyChanged("IsCustom");
                }
            }
        }

        [Column(Storage = "_CreateID", DbType = "Int NOT NULL")]
        public int CreateID
        {
            get { return this._CreateID; }
            set
            {
                if (this._CreateID != value)
                {
                    this.SendPropertyChanging();
                    this._CreateID = value;
                    this.SendPropertyChanged("CreateID");
                }
            }
        }

        /// <summary>
        /// The DateTime column type cannot store dates before 1753, and this field defaults to year
        /// 1, so CreateDateTime needs a real value before SubmitChanges inserts the row.
        /// </summary>
        [Column(Storage = "_CreateDateTime", DbType = "DateTime NOT NULL")]
        public DateTime CreateDateTime
        {
            get { return this._CreateDateTime; }
            set
            {
                if (this._CreateDateTime != value)
                {
                    this.SendPropertyChanging();
                    this._CreateDateTime = value;
                    this.SendPropertyChanged("CreateDateTime");
                }
            }
        }

        /// <summary>
        /// Unlike the nullable download counters of the other entities, this counter is a
        /// non-nullable int, so it starts at 0 and a null can never be read back.
        /// </summary>
        [Column(Storage = "_DownloadTimes", DbType = "Int NOT NULL")]
        public int DownloadTimes
        {
            get { return this._DownloadTimes; }
            set
            {
                // Incrementing the counter from 4 to 5 passes this check and raises both events;
                // setting 5 again raises nothing.
                if (this._DownloadTimes != value)
                {
                    this.SendPropertyChanging();
                    this._DownloadTimes = value;
                    this.SendPropertyChanged("DownloadTimes");
                }
            }
        }

        /// <summary>
        /// Required text column: CanBeNull = false and NOT NULL mean Model must hold a non-null
        /// string of at most 50 characters before insert.
        /// </summary>
        [Column(Storage = "_Model", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Model
        {
            get { return this._Model; }
            set
            {
                if (this._Model != value)
                {
                    this.SendPropertyChanging();
                    this._Model = value;
                    this.SendPropertyChanged("Model");
                }
            }
        }

        /// <summary>
        /// The setter accepts any string; the 50-character and non-null limits are enforced only by
        /// the database column when changes are submitted.
        /// </summary>
        [Column(Storage = "_Code", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Code
        {
            get { return this._Code; }
            set
            {
                if (this._Code != value)
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }

        [Column(Storage = "_Number", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Number
        {
            get { return this._Number; }
            set
            {
                // String inequality compares content, so assigning an equal string obtained
                // elsewhere raises no events.
                if (this._Number != value)
                {
                    this.SendPropertyChanging();
                    this._Number = value;
                    this.SendPropertyChanged("Number");
                }
            }
        }

        [Column(Storage = "_Threshold_Type", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Threshold_Type
        {
            get { return this._Threshold_Type; }
            set
            {
                if (this._Threshold_Type != value)
                {
                    this.SendPropertyChanging();
                    this._Threshold_Type = value;
                    this.SendPropertyChanged("Threshold_Type");
                }
            }
        }

        [Column(Storage = "_Material", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Material
        {
            get { return this._Material; }
            set
            {
                if (this._Material != value)
                {
                    this.SendPropertyChanging();
                    this._Material = value;
                    this.SendPropertyChanged("Material");
                }
            }
        }

        [Column(Storage = "_Type", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Type
        {
            get { return this._Type; }
            set
            {
                if (this._Type != value)
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Width is a plain int for a NOT NULL column; nothing in the setter limits its range, so
        /// zero or negative values are stored as given.
        /// </summary>
        [Column(Storage = "_Width", DbType = "Int NOT NULL")]
        public int Width
        {
            get { return this._Width; }
            set
            {
                if (this._Width != value)
                {
                    this.SendPropertyChanging();
                    this._Width = value;
                    this.SendPropertyChanged("Width");
                }
            }
        }

        [Column(Storage = "_Height", DbType = "Int NOT NULL")]
        public int Height
        {
            get { return this._Height; }
            set
            {
                if (this._Height != value)
                {
                    this.SendPropertyChanging();
                    this._Height = value;
                    this.SendPropertyChanged("Height");
                }
            }
        }

        [Column(Storage = "_Grade", DbType = "Int NOT NULL")]
        public int Grade
        {
            get { return this._Grade; }
            set
            {
                if (this._Grade != value)
                {
                    this.SendPropertyChanging();
                    this._Grade = value;
                    this.SendPropertyChanged("Grade");
                }
            }
        }

        /// <summary>
        /// Height_War and Height_Non_War are separate NOT NULL columns; the setters keep them
        /// independent and derive neither from the other or from Height.
        /// </summary>
        [Column(Storage = "_Height_War", DbType = "Int NOT NULL")]
        public int Height_War
        {
            get { return this._Height_War; }
            set
            {
                if (this._Height_War != value)
                {
                    this.SendPropertyChanging();
                    this._Height_War = value;
                    this.SendPropertyChanged("Height_War");
                }
            }
        }

        [Column(Storage = "_Height_Non_War", DbType = "Int NOT NULL")]
        public int Height_Non_War
        {
            get { return this._Height_Non_War; }
            set
            {
                if (this._Height_Non_War != value)
                {
                    this.SendPropertyChanging();
                    this._Height_Non_War = value;
                    this.SendPropertyChanged("Height_Non_War");
                }
            }
        }

        /// <summary>
        /// The _Before columns are tracked like the rest; each setter raises its own property name,
        /// so a listener receives one notification per member changed.
        /// </summary>
        [Column(Storage = "_Width_Before", DbType = "Int NOT NULL")]
        public int Width_Before
        {
            get { return this._Width_Before; }
            set
            {
                if (this._Width_Before != value)
                {
                    this.SendPropertyChanging();
                    this._Width_Before = value;
                    this.SendPropertyChanged("Width_Before");
                }
            }
        }

        [Column(Storage = "_Height_Before", DbType = "Int NOT NULL")]
        public int Height_Before
        {
            get { return this._Height_Before; }
            set
            {
                if (this._Height_Before != value)
                {
                    this.SendPropertyChanging();
                    this._Height_Before = value;
                    this.SendPropertyChanged("Height_Before");
                }
            }
        }

        [Column(Storage = "_Length_Before", DbType = "Int NOT NULL")]
        public int Length_Before
        {
            get { return this._Length_Before; }
            set
            {
                if (this._Length_Before != value)
                {
                    this.SendPropertyChanging();
                    this._Length_Before = value;
                    this.SendPropertyChanged("Length_Before");
                }
            }
        }

        [Column(Storage = "_Side_Lock", DbType = "Int NOT NULL")]
        public int Side_Lock
        {
            get { return this._Side_Lock; }
            set
            {
                if (this._Side_Lock != value)
                {
                    this.SendPropertyChanging();
                    this._Side_Lock = value;
                    this.SendPropertyChanged("Side_Lock");
                }
            }
        }

        [Column(Storage = "_Side_Hinge", DbType = "Int NOT NULL")]
        public int Side_Hinge
        {
            get { return this._Side_Hinge; }
            set
            {
                if (this._Side_Hinge != value)
                {
                    this.SendPropertyChanging();
                    this._Side_Hinge = value;
                    this.SendPropertyChanged("Side_Hinge");
                }
            }
        }

        /// <summary>
        /// Side is stored independently of Side_Lock and Side_Hinge; none of these setters reads or
        /// updates the others.
        /// </summary>
        [Column(Storage = "_Side", DbType = "Int NOT NULL")]
        public int Side
        {
            get { return this._Side; }
            set
            {
                if (this._Side != value)
                {
                    this.SendPropertyChanging();
                    this._Side = value;
                    this.SendPropertyChanged("Side");
                }
            }
        }

        [Column(Storage = "_Threshold_Height", DbType = "Int NOT NULL")]
        public int Threshold_Height
        {
            get { return this._Threshold_Height; }
            set
            {
                if (this._Threshold_Height != value)
                {
                    this.SendPropertyChanging();
                    this._Threshold_Height = value;
                    this.SendPropertyChanged("Threshold_Height");
                }
            }
        }

        /// <summary>
        /// Threshold_Height_War is not derived from Threshold_Height; both must be set explicitly
        /// or they are inserted as 0.
        /// </summary>
        [Column(Storage = "_Threshold_Height_War", DbType = "Int NOT NULL")]
        public int Threshold_Height_War
        {
            get { return this._Threshold_Height_War; }
            set
            {
                if (this._Threshold_Height_War != value)
                {
                    this.SendPropertyChanging();
                    this._Threshold_Height_War = value;
                    this.SendPropertyChanged("Threshold_Height_War");
                }
            }
        }

        [Column(Storage = "_Upper_Wall", DbType = "Int NOT NULL")]
        public int Upper_Wall
        {
            get { return this._Upper_Wall; }
            set
            {
                if (this._Upper_Wall != value)
                {
                    this.SendPropertyChanging();
                    this._Upper_Wall = value;
                    this.SendPropertyChanged("Upper_Wall");
                }
            }
        }

        /// <summary>
        /// The Ring_ columns are independent ints; setting Ring_Number to 0 on a new instance
        /// raises no events because the field already holds 0.
        /// </summary>
        [Column(Storage = "_Ring_Diameter", DbType = "Int NOT NULL")]
        public int Ring_Diameter
        {
            get { return this._Ring_Diameter; }
            set
            {
                if (this._Ring_Diameter != value)
                {
                    this.SendPropertyChanging();
                    this._Ring_Diameter = value;
                    this.SendPropertyChanged("Ring_Diameter");
                }
            }
        }

        [Column(Storage = "_Ring_Number", DbType = "Int NOT NULL")]
        public int Ring_Number
        {
            get { return this._Ring_Number; }
            set
            {
                if (this._Ring_Number != value)
                {
                    this.SendPropertyChanging();
                    this._Ring_Number = value;
                    this.SendPropertyChanged("Ring_Number");
                }
            }
        }

        [Column(Storage = "_Ring_Distance", DbType = "Int NOT NULL")]
        public int Ring_Distance
        {
            get { return this._Ring_Distance; }
            set
            {
                if (this._Ring_Distance != value)
                {
                    this.SendPropertyChanging();
                    this._Ring_Distance = value;
                    this.SendPropertyChanged("Ring_Distance");
                }
            }
        }

        /// <summary>
        /// Page_In_Code is an int column with no link to the text Code column; changing one does
        /// not touch the other.
        /// </summary>
        [Column(Storage = "_Page_In_Code", DbType = "Int NOT NULL")]
        public int Page_In_Code
        {
            get { return this._Page_In_Code; }
            set
            {
                if (this._Page_In_Code != value)
                {
                    this.SendPropertyChanging();
                    this._Page_In_Code = value;
                    this.SendPropertyChanged("Page_In_Code");
                }
            }
        }

        [Column(Storage = "_Volume", DbType = "Int NOT NULL")]
        public int Volume
        {
            get { return this._Volume; }
            set
            {
                if (this._Volume != value)
                {
                    this.SendPropertyChanging();
                    this._Volume = value;
                    this.SendPropertyChanged("Volume");
                }
            }
        }

        [Column(Storage = "_Wall_Thickness", DbType = "Int NOT NULL")]
        public int Wall_Thickness
        {
            get { return this._Wall_Thickness; }
            set
            {
                if (this._Wall_Thickness != value)
                {
                    this.SendPropertyChanging();
                    this._Wall_Thickness = value;
                    this.SendPropertyChanged("Wall_Thickness");
                }
            }
        }

        /// <summary>
        /// Last mapped column; a new column needs a field, a Column-attributed property with the
        /// same compare, notify, assign, notify setter, and the matching column in dbo.tRFDoor.
        /// </summary>
        [Column(Storage = "_InWall_Depth", DbType = "Int NOT NULL")]
        public int InWall_Depth
        {
            get { return this._InWall_Depth; }
            set
            {
                if (this._InWall_Depth != value)
                {
                    this.SendPropertyChanging();
                    this._InWall_Depth = value;
                    this.SendPropertyChanged("InWall_Depth");
                }
            }
        }

        /// <summary>
        /// A DataContext subscribes to this event on INotifyPropertyChanging entities to learn that
        /// a tracked object is about to be modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each field write with the property name, for data binding or other
        /// listeners; change tracking itself relies on PropertyChanging.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual so a subclass can extend the notification; it does nothing when no
        /// handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a fresh PropertyChangedEventArgs per raise, since each carries a different
        /// property name.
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
