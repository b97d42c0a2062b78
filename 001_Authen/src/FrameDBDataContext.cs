/*
 * Gives LINQ to SQL access to the FrameDB database, with one typed table property for each mapped
 * row class, such as the tFiles table that Cmds.GetFileTempName queries. Callers open it with a
 * connection string or an IDbConnection and dispose it when they are done.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Authen
{
	[global::System.Data.Linq.Mapping.Database(Name = "FrameDB")]
	public class FrameDBDataContext : global::System.Data.Linq.DataContext
	{
		/// <summary>
		/// One attribute-based mapping, built from the row classes' attributes, is shared by every
		/// instance created without an explicit MappingSource.
		/// </summary>
		private static global::System.Data.Linq.Mapping.MappingSource mappingSource = new global::System.Data.Linq.Mapping.AttributeMappingSource();

		/// <summary>
		/// GetTable returns a queryable table; no rows are read until a query over it is run.
		/// </summary>
		public global::System.Data.Linq.Table<global::Authen.tTool> tTools
		{
			get
			{
				return this.GetTable<global::Authen.tTool>();
			}
		}

		public global::System.Data.Linq.Table<global::Authen.tRFDoor> tRFDoors
		{
			get
			{
				return this.GetTable<global::Authen.tRFDoor>();
			}
		}

		public global::System.Data.Linq.Table<global::Authen.tFile> tFiles
		{
			get
			{
				return this.GetTable<global::Authen.tFile>();
			}
		}

		public global::System.Data.Linq.Table<global::Authen.tFrameInfo> tFrameInfos
		{
			get
			{
				return this.GetTable<global::Authen.tFrameInfo>();
			}
		}

		public global::System.Data.Linq.Table<global::Authen.tSignatureInfo> tSignatureInfos
		{
			get
			{
				return this.GetTable<global::Authen.tSignatureInfo>();
			}
		}

		public global::System.Data.Linq.Table<global::Authen.tStaffInfo> tStaffInfos
		{
			get
			{
				return this.GetTable<global::Authen.tStaffInfo>();
			}
		}

		public global::System.Data.Linq.Table<global::Authen.tFrameFile> tFrameFiles
		{
			get
			{
				return this.GetTable<global::Authen.tFrameFile>();
			}
		}

		public FrameDBDataContext(string connection) : base(connection, global::Authen.FrameDBDataContext.mappingSource)
		{
		}

		public FrameDBDataContext(IDbConnection connection) : base(connection, global::Authen.FrameDBDataContext.mappingSource)
		{
		}

		/// <summary>
		/// These overloads let a caller supply its own MappingSource in place of the shared
		/// attribute mapping.
		/// </summary>
		public FrameDBDataContext(string connection, MappingSource mappingSource) : base(connection, mappingSource)
		{
		}

		public FrameDBDataContext(IDbConnection connection, MappingSource mappingSource) : base(connection, mappingSource)
		{
		}
	}
}
