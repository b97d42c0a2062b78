namespace Authen
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tFrameInfo")]
	public partial class tFrameInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _FrameUID;
		
		private string _FrameTitle;
		
		private string _FrameValue;
		
		private EntityRef<tFrameFile> _tFrameFile;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnFrameUIDChanging(string value);
    partial void OnFrameUIDChanged();
    partial void OnFrameTitleChanging(string value);
    partial void OnFrameTitleChanged();
    partial void OnFrameValueChanging(string value);
    partial void OnFrameValueChanged();
    #endregion
		
		public tFrameInfo()
		{
			this._tFrameFile = default(EntityRef<tFrameFile>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FrameUID
		{
			get
			{
				return this._FrameUID;
			}
			set
			{
				if ((this._FrameUID != value))
				{
					if (this._tFrameFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFrameUIDChanging(value);
					this.SendPropertyChanging();
					this._FrameUID = value;
					this.SendPropertyChanged("FrameUID");
					this.OnFrameUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameTitle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FrameTitle
		{
			get
			{
				return this._FrameTitle;
			}
			set
			{
				if ((this._FrameTitle != value))
				{
					this.OnFrameTitleChanging(value);
					this.SendPropertyChanging();
					this._FrameTitle = value;
					this.SendPropertyChanged("FrameTitle");
					this.OnFrameTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameValue", DbType="NVarChar(50)")]
		public string FrameValue
		{
			get
			{
				return this._FrameValue;
			}
			set
			{
				if ((this._FrameValue != value))
				{
					this.OnFrameValueChanging(value);
					this.SendPropertyChanging();
					this._FrameValue = value;
					this.SendPropertyChanged("FrameValue");
					this.OnFrameValueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tFrameFile_tFrameInfo", Storage="_tFrameFile", ThisKey="FrameUID", OtherKey="UID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public tFrameFile tFrameFile
		{
			get
			{
				return this._tFrameFile.Entity;
			}
			set
			{
				tFrameFile previousValue = this._tFrameFile.Entity;
				if (((previousValue != value) 
							|| (this._tFrameFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tFrameFile.Entity = null;
						previousValue.tFrameInfos.Remove(this);
					}
					this._tFrameFile.Entity = value;
					if ((value != null))
					{
						value.tFrameInfos.Add(this);
						this._FrameUID = value.UID;
					}
					else
					{
						this._FrameUID = default(string);
					}
					this.SendPropertyChanged("tFrameFile");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tSignatureInfo")]
	public partial class tSignatureInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _SignatureTitle;
		
		private string _StaffIDName;
		
		private bool _Checked;
		
		private string _FrameUID;
		
		private EntityRef<tFrameFile> _tFrameFile;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnSignatureTitleChanging(string value);
    partial void OnSignatureTitleChanged();
    partial void OnStaffIDNameChanging(string value);
    partial void OnStaffIDNameChanged();
    partial void OnCheckedChanging(bool value);
    partial void OnCheckedChanged();
    partial void OnFrameUIDChanging(string value);
    partial void OnFrameUIDChanged();
    #endregion
		
		public tSignatureInfo()
		{
			this._tFrameFile = default(EntityRef<tFrameFile>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignatureTitle", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SignatureTitle
		{
			get
			{
				return this._SignatureTitle;
			}
			set
			{
				if ((this._SignatureTitle != value))
				{
					this.OnSignatureTitleChanging(value);
					this.SendPropertyChanging();
					this._SignatureTitle = value;
					this.SendPropertyChanged("SignatureTitle");
					this.OnSignatureTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaffIDName", DbType="NVarChar(50)")]
		public string StaffIDName
		{
			get
			{
				return this._StaffIDName;
			}
			set
			{
				if ((this._StaffIDName != value))
				{
					this.OnStaffIDNameChanging(value);
					this.SendPropertyChanging();
					this._StaffIDName = value;
					this.SendPropertyChanged("StaffIDName");
					this.OnStaffIDNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Checked", DbType="Bit NOT NULL")]
		public bool Checked
		{
			get
			{
				return this._Checked;
			}
			set
			{
				if ((this._Checked != value))
				{
					this.OnCheckedChanging(value);
					this.SendPropertyChanging();
					this._Checked = value;
					this.SendPropertyChanged("Checked");
					this.OnCheckedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameUID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FrameUID
		{
			get
			{
				return this._FrameUID;
			}
			set
			{
				if ((this._FrameUID != value))
				{
					if (this._tFrameFile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFrameUIDChanging(value);
					this.SendPropertyChanging();
					this._FrameUID = value;
					this.SendPropertyChanged("FrameUID");
					this.OnFrameUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tFrameFile_tSignatureInfo", Storage="_tFrameFile", ThisKey="FrameUID", OtherKey="UID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public tFrameFile tFrameFile
		{
			get
			{
				return this._tFrameFile.Entity;
			}
			set
			{
				tFrameFile previousValue = this._tFrameFile.Entity;
				if (((previousValue != value) 
							|| (this._tFrameFile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tFrameFile.Entity = null;
						previousValue.tSignatureInfos.Remove(this);
					}
					this._tFrameFile.Entity = value;
					if ((value != null))
					{
						value.tSignatureInfos.Add(this);
						this._FrameUID = value.UID;
					}
					else
					{
						this._FrameUID = default(string);
					}
					this.SendPropertyChanged("tFrameFile");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tStaffInfo")]
	public partial class tStaffInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StaffID;
		
		private string _Email;
		
		private string _StaffName;
		
		private string _StaffPassword;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnStaffIDChanging(int value);
    partial void OnStaffIDChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnStaffNameChanging(string value);
    partial void OnStaffNameChanged();
    partial void OnStaffPasswordChanging(string value);
    partial void OnStaffPasswordChanged();
    #endregion

		public tStaffInfo()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaffID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int StaffID
		{
			get
			{
				return this._StaffID;
			}
			set
			{
				if ((this._StaffID != value))
				{
					this.OnStaffIDChanging(value);
					this.SendPropertyChanging();
					this._StaffID = value;
					this.SendPropertyChanged("StaffID");
					this.OnStaffIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(64) NOT NULL", CanBeNull=false)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.OnEmailChanging(value);
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
					this.OnEmailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaffName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string StaffName
		{
			get
			{
				return this._StaffName;
			}
			set
			{
				if ((this._StaffName != value))
				{
					this.OnStaffNameChanging(value);
					this.SendPropertyChanging();
					this._StaffName = value;
					this.SendPropertyChanged("StaffName");
					this.OnStaffNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaffPassword", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string StaffPassword
		{
			get
			{
				return this._StaffPassword;
			}
			set
			{
				if ((this._StaffPassword != value))
				{
					this.OnStaffPasswordChanging(value);
					this.SendPropertyChanging();
					this._StaffPassword = value;
					this.SendPropertyChanged("StaffPassword");
					this.OnStaffPasswordChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tFrameFile")]
	public partial class tFrameFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _UID;
		
		private string _FileName;
		
		private System.Data.Linq.Binary _SourceFile;
		
		private int _StaffID;
		
		private System.DateTime _UploadTime;
		
		private System.Data.Linq.Binary _SignatureFile;
		
		private System.Nullable<System.DateTime> _SignatureTime;
		
		private EntitySet<tFrameInfo> _tFrameInfos;
		
		private EntitySet<tSignatureInfo> _tSignatureInfos;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnUIDChanging(string value);
    partial void OnUIDChanged();
    partial void OnFileNameChanging(string value);
    partial void OnFileNameChanged();
    partial void OnSourceFileChanging(System.Data.Linq.Binary value);
    partial void OnSourceFileChanged();
    partial void OnStaffIDChanging(int value);
    partial void OnStaffIDChanged();
    partial void OnUploadTimeChanging(System.DateTime value);
    partial void OnUploadTimeChanged();
    partial void OnSignatureFileChanging(System.Data.Linq.Binary value);
    partial void OnSignatureFileChanged();
    partial void OnSignatureTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnSignatureTimeChanged();
    #endregion
		
		public tFrameFile()
		{
			this._tFrameInfos = new EntitySet<tFrameInfo>(new Action<tFrameInfo>(this.attach_tFrameInfos), new Action<tFrameInfo>(this.detach_tFrameInfos));
			this._tSignatureInfos = new EntitySet<tSignatureInfo>(new Action<tSignatureInfo>(this.attach_tSignatureInfos), new Action<tSignatureInfo>(this.detach_tSignatureInfos));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.OnUIDChanging(value);
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					this.OnUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.OnFileNameChanging(value);
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
					this.OnFileNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceFile", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SourceFile
		{
			get
			{
				return this._SourceFile;
			}
			set
			{
				if ((this._SourceFile != value))
				{
					this.OnSourceFileChanging(value);
					this.SendPropertyChanging();
					this._SourceFile = value;
					this.SendPropertyChanged("SourceFile");
					this.OnSourceFileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaffID", DbType="Int NOT NULL")]
		public int StaffID
		{
			get
			{
				return this._StaffID;
			}
			set
			{
				if ((this._StaffID != value))
				{
					this.OnStaffIDChanging(value);
					this.SendPropertyChanging();
					this._StaffID = value;
					this.SendPropertyChanged("StaffID");
					this.OnStaffIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadTime", DbType="SmallDateTime NOT NULL")]
		public System.DateTime UploadTime
		{
			get
			{
				return this._UploadTime;
			}
			set
			{
				if ((this._UploadTime != value))
				{
					this.OnUploadTimeChanging(value);
					this.SendPropertyChanging();
					this._UploadTime = value;
					this.SendPropertyChanged("UploadTime");
					this.OnUploadTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignatureFile", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SignatureFile
		{
			get
			{
				return this._SignatureFile;
			}
			set
			{
				if ((this._SignatureFile != value))
				{
					this.OnSignatureFileChanging(value);
					this.SendPropertyChanging();
					this._SignatureFile = value;
					this.SendPropertyChanged("SignatureFile");
					this.OnSignatureFileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignatureTime", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> SignatureTime
		{
			get
			{
				return this._SignatureTime;
			}
			set
			{
				if ((this._SignatureTime != value))
				{
					this.OnSignatureTimeChanging(value);
					this.SendPropertyChanging();
					this._SignatureTime = value;
					this.SendPropertyChanged("SignatureTime");
					this.OnSignatureTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tFrameFile_tFrameInfo", Storage="_tFrameInfos", ThisKey="UID", OtherKey="FrameUID")]
		public EntitySet<tFrameInfo> tFrameInfos
		{
			get
			{
				return this._tFrameInfos;
			}
			set
			{
				this._tFrameInfos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tFrameFile_tSignatureInfo", Storage="_tSignatureInfos", ThisKey="UID", OtherKey="FrameUID")]
		public EntitySet<tSignatureInfo> tSignatureInfos
		{
			get
			{
				return this._tSignatureInfos;
			}
			set
			{
				this._tSignatureInfos.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_tFrameInfos(tFrameInfo entity)
		{
			this.SendPropertyChanging();
			entity.tFrameFile = this;
		}
		
		private void detach_tFrameInfos(tFrameInfo entity)
		{
			this.SendPropertyChanging();
			entity.tFrameFile = null;
		}
		
		private void attach_tSignatureInfos(tSignatureInfo entity)
		{
			this.SendPropertyChanging();
			entity.tFrameFile = this;
		}
		
		private void detach_tSignatureInfos(tSignatureInfo entity)
		{
			this.SendPropertyChanging();
			entity.tFrameFile = null;
		}
	}
}
#pragma warning restore 1591
