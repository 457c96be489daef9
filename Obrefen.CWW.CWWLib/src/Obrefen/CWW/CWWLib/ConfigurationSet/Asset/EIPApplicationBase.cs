using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
	/// <summary>
	/// Stored fields of an embedded app, with change tracking so Save writes only after a setter
	/// changed a value.
	/// </summary>
	public class EIPApplicationBase : ConfigSetBase, IEIPApplicationBase
	{
		/// <summary>
		/// Setters only ever turn this on; nothing shown clears it, so it stays true after a save.
		/// </summary>
		protected bool		 _Changed;

		protected Guid		 _EIPAppID;
		protected Guid		 _EntityID;
		protected string		 _Name = "";
		protected bool		 _Enabled = false;
		protected string		 _Description = "";
		protected string		 _VendorName = "";
		protected string		 _SmallIconUrl = "";
		protected string		 _LargeIconUrl = "";
		protected string		 _ApplicationUrl = "";
		protected string		 _DescriptionUrl = "";
		/// <summary>
		/// Read once at construction; the static methods and EIPBase.LoadFromDB fetch the DSN per
		/// call instead.
		/// </summary>
		protected string         _ConnectionString = Common.getDSN();

		public EIPApplicationBase()
		{
		}
		/// <summary>
		/// If no row matches the id, every field keeps its default and no error is raised.
		/// </summary>
		public EIPApplicationBase(Guid id)
		{
			_EIPAppID = id;
			LoadFromDB();
		}

		public virtual Guid EIPAppID
		{
			get {return _EIPAppID;}
			set { _Changed |= !value.Equals(_EIPAppID); _EIPAppID = value; }
		}
		public virtual Guid EntityID
		{
			get {return _EntityID;}
			set { _Changed |= !value.Equals(_EntityID); _EntityID = value; }
		}
		public virtual string Name
		{
			get {return _Name;}
			// The string setters call value.Equals, so assigning null throws
			// NullReferenceException.
			set { _Changed = _Changed || !value.Equals(_Name); _Name = value; }
		}
		public virtual bool Enabled
		{
			get {return _Enabled;}
			set { _Changed |= !value.Equals(_Enabled); _Enabled = value; }
		}
		public virtual string Description
		{
			get {return _Description;}
			set { _Changed = _Changed || !value.Equals(_Description); _Description = value; }
		}
		public virtual string VendorName
		{
			get {return _VendorName;}
			set { _Changed = _Changed || !value.Equals(_VendorName); _VendorName = value; }
		}
		public virtual string SmallIconUrl
		{
			get {return _SmallIconUrl;}
			set { _Changed = _Changed || !value.Equals(_SmallIconUrl); _SmallIconUrl = value; }
		}
		public virtual string LargeIconUrl
		{
			get {return _LargeIconUrl;}
			set { _Changed = _Changed || !value.Equals(_LargeIconUrl); _LargeIconUrl = value; }
		}
		public virtual string ApplicationUrl
		{
			get {return _ApplicationUrl;}
			set { _Changed = _Changed || !value.Equals(_ApplicationUrl); _ApplicationUrl = value; }
		}
		public virtual string DescriptionUrl
		{
			get {return _DescriptionUrl;}
			set { _Changed = _Changed || !value.Equals(_DescriptionUrl); _DescriptionUrl = value; }
		}

		/// <summary>
		/// Only the first matching row is used.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			using (SqlCommand objCommand = new SqlCommand("SELECT * FROM NewCSAssetEIPApplication WHERE EIPAppID = @EIPAppID", new SqlConnection(_ConnectionString)))
			{
				objCommand.CommandType = CommandType.Text;
				objCommand.Parameters.Add("@EIPAppID", SqlDbType.UniqueIdentifier).Value = _EIPAppID;
				
				objCommand.Connection.Open();
				using (SqlDataReader dr = objCommand.ExecuteReader())
				{
					if (dr.Read()) 
						SetFromDataReader(dr);
				}

				objCommand.Connection.Close();
			}
		}
		/// <summary>
		/// Fills this instance and returns it; objData is never used. NULL columns keep the current
		/// values.
		/// </summary>
		protected virtual EIPApplicationBase SetFromDataReader(SqlDataReader dr)
		{
			EIPApplicationBase objData = new EIPApplicationBase();

			if (dr["EIPAppID"]		!= DBNull.Value)  	_EIPAppID = (Guid)dr["EIPAppID"];
			if (dr["EntityID"]		!= DBNull.Value)  	_EntityID = (Guid)dr["EntityID"];
			if (dr["Name"]		!= DBNull.Value)  	_Name = dr["Name"].ToString();
			if (dr["Enabled"]		!= DBNull.Value)  	_Enabled = (Boolean)dr["Enabled"];
			if (dr["Description"]		!= DBNull.Value)  	_Description = dr["Description"].ToString();
			if (dr["VendorName"]		!= DBNull.Value)  	_VendorName = dr["VendorName"].ToString();
			if (dr["SmallIconUrl"]		!= DBNull.Value)  	_SmallIconUrl = dr["SmallIconUrl"].ToString();
			if (dr["LargeIconUrl"]		!= DBNull.Value)  	_LargeIconUrl = dr["LargeIconUrl"].ToString();
			if (dr["ApplicationUrl"]		!= DBNull.Value)  	_ApplicationUrl = dr["ApplicationUrl"].ToString();
			if (dr["DescriptionUrl"]		!= DBNull.Value)  	_DescriptionUrl = dr["DescriptionUrl"].ToString();

			return this;
		}
			
		/// <summary>
		/// Nothing happens unless a setter changed a value. For printers the data goes to
		/// SaveToDevice, which is empty here, so nothing is persisted.
		/// </summary>
		public virtual void Save()
		{
			if (_Changed)
			{
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
			}
		}
		/// <summary>
		/// Upsert in one batch: insert when the id is absent, otherwise update every column by id.
		/// </summary>
		protected virtual void SaveToDB()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("if not exists(select EIPAppID from dbo.NewCSAssetEIPApplication where EIPAppID = @EIPAppID)");
			sb.AppendLine("BEGIN");
			sb.AppendLine("  INSERT INTO dbo.NewCSAssetEIPApplication (");
			sb.AppendLine("EIPAppID,");
			sb.AppendLine("EntityID,");
			sb.AppendLine("Name,");
			sb.AppendLine("Enabled,");
			sb.AppendLine("Description,");
			sb.AppendLine("VendorName,");
			sb.AppendLine("SmallIconUrl,");
			sb.AppendLine("LargeIconUrl,");
			sb.AppendLine("ApplicationUrl,");
			sb.AppendLine("DescriptionUrl");
			sb.AppendLine(") values (");
			sb.AppendLine("@EIPAppID,");
			sb.AppendLine("@EntityID,");
			sb.AppendLine("@Name,");
			sb.AppendLine("@Enabled,");
			sb.AppendLine("@Description,");
			sb.AppendLine("@VendorName,");
			sb.AppendLine("@SmallIconUrl,");
			sb.AppendLine("@LargeIconUrl,");
			sb.AppendLine("@ApplicationUrl,");
			sb.AppendLine("@DescriptionUrl");
			sb.AppendLine(")");
			sb.AppendLine("END");
			sb.AppendLine("ELSE");
			sb.AppendLine("BEGIN");
			sb.AppendLine("UPDATE dbo.NewCSAssetEIPApplication SET ");
			sb.AppendLine("EIPAppID = @EIPAppID,");
			sb.AppendLine("EntityID = @EntityID,");
			sb.AppendLine("Name = @Name,");
			sb.AppendLine("Enabled = @Enabled,");
			sb.AppendLine("Description = @Description,");
			sb.AppendLine("VendorName = @VendorName,");
			sb.AppendLine("SmallIconUrl = @SmallIconUrl,");
			sb.AppendLine("LargeIconUrl = @LargeIconUrl,");
			sb.AppendLine("ApplicationUrl = @ApplicationUrl,");
			sb.AppendLine("DescriptionUrl = @DescriptionUrl");
			sb.AppendLine("WHERE");
			sb.AppendLine("	EIPAppID = @EIPAppID");
			sb.AppendLine("END");

			// The statement passes through FormatString before running; values still travel as
			// parameters.
			string safeCommandText = "";
			SecurityCommonDb.FormatString(out safeCommandText, sb.ToString(), true);
			using (SqlCommand objCommand = new SqlCommand(safeCommandText, new SqlConnection(_ConnectionString)))
			{
				objCommand.CommandType = CommandType.Text;
				objCommand.Parameters.Add("@EIPAppID", SqlDbType.UniqueIdentifier).Value = _EIPAppID;
				objCommand.Parameters.Add("@EntityID", SqlDbType.UniqueIdentifier).Value = _EntityID;
				objCommand.Parameters.Add("@Name", SqlDbType.NVarChar).Value = _Name;
				objCommand.Parameters.Add("@Enabled", SqlDbType.Bit).Value = _Enabled;
				objCommand.Parameters.Add("@Description", SqlDbType.NVarChar).Value = _Description;
				objCommand.Parameters.Add("@VendorName", SqlDbType.NVarChar).Value = _VendorName;
				objCommand.Parameters.Add("@SmallIconUrl", SqlDbType.NVarChar).Value = _SmallIconUrl;
				objCommand.Parameters.Add("@LargeIconUrl", SqlDbType.NVarChar).Value = _LargeIconUrl;
				objCommand.Parameters.Add("@ApplicationUrl", SqlDbType.NVarChar).Value = _ApplicationUrl;
				objCommand.Parameters.Add("@DescriptionUrl", SqlDbType.NVarChar).Value = _DescriptionUrl;

				objCommand.Connection.Open();
				objCommand.ExecuteNonQuery();
				objCommand.Connection.Close();
			}
		}
		protected virtual void LoadFromDevice()
		{
		}
		protected virtual void SaveToDevice()
		{
		}
	}
}
