using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using Obrefen.DeviceManagement.Data.GlobalSettings;

namespace Obrefen.DeviceManagement.Data.MailServers {
	/// <summary>
	/// Data Class for DM DataMailServerIncoming
	/// </summary>
	[
	Serializable,
	DataContract(Name="_DataMailServerIncoming")
	]
	public class MailServerIncoming : IMailServerIncoming {
		protected bool _Changed;
		protected Guid _MailServerIncomingID;
		protected bool _UseSSL;
		
		/// <summary>
		/// Member variable for IsNew property
		/// </summary>
		protected bool _IsNew = true;
		/// <summary>
		/// A value of -1 is what an integer field holds until it is loaded or set. If a column is
		/// DBNull, the field keeps this default.
		/// </summary>
		protected Int32 _AccountType = -1;
		protected String _IpAddressOrDns = "";
		protected Int32 _Port = -1;
		protected Int32 _PollingRate = -1;
		protected String _UserName = "";
		/// <summary>
		/// The default password is read from a global setting when the object is constructed. Every
		/// new instance therefore queries that setting, including the ones built while reading
		/// rows.
		/// </summary>
		protected string _PW = GlobalSetting.GetBygs_name("gs_EmptyString").gs_value;
		protected Int32 _ServerOwnerType = -1;
		protected String _EmailAddress = "";
		protected String _Folder = "";

		/// <summary>
		/// Default Constructor
		/// </summary>
		public MailServerIncoming() {
		}
		/// <summary>
		/// Constructor with key param(s).
		/// </summary>
		public MailServerIncoming(System.Guid mailserverincomingid) {
			// The key is set first because LoadFromDB queries by it. LoadFromDB then overwrites
			// every field, including IsNew.
			_MailServerIncomingID = mailserverincomingid;
			LoadFromDB();
		}
		/// <summary>
		/// IsNew flag
		/// </summary>
		[
		DataMember
		]
		public virtual bool IsNew { 
			get { 
				return _IsNew;
			} 
			set { 
				_IsNew = value;
			} 
		}
		/// <summary>
		/// Gets the _MailServerIncomingID
		/// </summary>
		[
		DataMember
		]
		public virtual System.Guid MailServerIncomingID { 
			get { 
				return _MailServerIncomingID;
			} 
			set { 
				// The dirty flag stays true once set. It only becomes true when a setter receives
				// a value different from the current one, so assigning the same value leaves an
				// unchanged object unchanged. Every setter below follows this pattern.
				_Changed = !_Changed? !value.Equals(_MailServerIncomingID) : _Changed;
				_MailServerIncomingID = value;
			} 
		}
		/// <summary>
		/// Gets and sets the _AccountType
		/// </summary>
		[
		DataMember
		]
		public virtual Int32 AccountType { 
			get { 
				return _AccountType;
			}
			set { 
				_Changed = !_Changed? !value.Equals(_AccountType) : _Changed;
				_AccountType =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _IpAddressOrDns
		/// </summary>
		[
		DataMember
		]
		public virtual String IpAddressOrDns { 
			get { 
				return _IpAddressOrDns;
			}
			set { 
				_Changed = !_Changed? !string.Equals(value, _IpAddressOrDns) : _Changed;
				_IpAddressOrDns =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _Port
		/// </summary>
		[
		DataMember
		]
		public virtual Int32 Port { 
			get { 
				return _Port;
			}
			set { 
				_Changed = !_Changed? !value.Equals(_Port) : _Changed;
				_Port =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _UseSSL
		/// </summary>
		[
		DataMember
		]
		public virtual bool UseSSL { 
			get { 
				return _UseSSL;
			}
			set { 
				_Changed = !_Changed? !value.Equals(_UseSSL) : _Changed;
				_UseSSL =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _PollingRate
		/// </summary>
		[
		DataMember
		]
		public virtual Int32 PollingRate { 
			get { 
				return _PollingRate;
			}
			set { 
				_Changed = !_Changed? !value.Equals(_PollingRate) : _Changed;
				_PollingRate =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _UserName
		/// </summary>
		[
		DataMember
		]
		public virtual String UserName { 
			get { 
				return _UserName;
			}
			set { 
				_Changed = !_Changed? !string.Equals(value, _UserName) : _Changed;
				_UserName =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _Password
		/// </summary>
		[
		DataMember
		]
		public virtual string UserCredential { 
			get { 
				return  _PW;
			}
			set { 
				// string.Equals compares safely, so null may be assigned here and in the other
				// string setters.
				_Changed = !_Changed? !string.Equals(value, _PW) : _Changed;
				_PW = value;
			}
		}
		/// <summary>
		/// Gets and sets the _ServerOwnerType
		/// </summary>
		[
		DataMember
		]
		public virtual Int32 ServerOwnerType { 
			get { 
				return _ServerOwnerType;
			}
			set { 
				_Changed = !_Changed? !value.Equals(_ServerOwnerType) : _Changed;
				_ServerOwnerType =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _EmailAddress
		/// </summary>
		[
		DataMember
		]
		public virtual String EmailAddress { 
			get { 
				return _EmailAddress;
			}
			set { 
				_Changed = !_Changed? !string.Equals(value, _EmailAddress) : _Changed;
				_EmailAddress =  value;
			}
		}
		/// <summary>
		/// Gets and sets the _Folder
		/// </summary>
		[
		DataMember
		]
		public virtual String Folder { 
			get { 
				return _Folder;
			}
			set { 
				_Changed = !_Changed? !string.Equals(value, _Folder) : _Changed;
				_Folder =  value;
			}
		}

		/// <summary>
		/// Loads the object.
		/// </summary>
        protected virtual void LoadFromDB()
        {

			//Get the current values in the DB.
			MailServerIncoming newObj = MailServerIncoming.GetByIdentity(_MailServerIncomingID);
			//set the object vars.
			_IsNew = newObj.IsNew;
			// Values are copied into the fields directly instead of through the setters, so
			// loading does not mark the object as changed.
			_MailServerIncomingID = newObj.MailServerIncomingID;
			_AccountType = newObj.AccountType;
			_IpAddressOrDns = newObj.IpAddressOrDns;
			_Port = newObj.Port;
			_UseSSL = newObj.UseSSL;
			_PollingRate = newObj.PollingRate;
			_UserName = newObj.UserName;
			_PW = newObj.UserCredential;
            _ServerOwnerType = newObj.ServerOwnerType;
			_EmailAddress = newObj.EmailAddress;
			_Folder = newObj.Folder;

		}
		/// <summary>
		/// Gets the properties from a DataReader.
		/// Do this here so there is only one instance
		/// of the list fetching code.
		/// </summary>
		/// <param name="dr">a DataReader to fill the private vars</param>
		protected internal static MailServerIncoming SetFromDataReader(System.Data.IDataReader dr)
        {
            // The object starts with the field defaults. Each column below overwrites its field
            // only when it is not DBNull, so a NULL column leaves the default in place. The casts
            // assume the column types match: for example, an int column into _Port or a bit column
            // into _UseSSL.
            MailServerIncoming newObj = new MailServerIncoming();
			
			// Writing to the fields rather than the properties keeps _Changed false for freshly
			// read rows.
			if(dr["MailServerIncomingID"] != System.DBNull.Value) { 
				newObj._MailServerIncomingID = (System.Guid)dr["MailServerIncomingID"];
			}
			if(dr["AccountType"] != System.DBNull.Value) { 
				newObj._AccountType = (System.Int32)dr["AccountType"];
			}
			if(dr["IpAddressOrDns"] != System.DBNull.Value) { 
				newObj._IpAddressOrDns = dr["IpAddressOrDns"].ToString();
			}
			if(dr["Port"] != System.DBNull.Value) { 
				newObj._Port = (System.Int32)dr["Port"];
			}
			if(dr["UseSSL"] != System.DBNull.Value) { 
				newObj._UseSSL =  (bool)dr["UseSSL"];
			}
			if(dr["PollingRate"] != System.DBNull.Value) { 
				newObj._PollingRate = (System.Int32)dr["PollingRate"];
			}
			if(dr["UserName"] != System.DBNull.Value) { 
				newObj._UserName = dr["UserName"].ToString();
			}
			if(dr["Password"] != System.DBNull.Value) { 
				newObj._PW = dr["Password"].ToString();
			}
			if(dr["ServerOwnerType"] != System.DBNull.Value) { 
				newObj._ServerOwnerType = (System.Int32)dr["ServerOwnerType"];
			}
			if(dr["EmailAddress"] != System.DBNull.Value) { 
				newObj._EmailAddress = dr["EmailAddress"].ToString();
			}
			if(dr["Folder"] != System.DBNull.Value) { 
				newObj._Folder = dr["Folder"].ToString();
			}

			return newObj;
		}
		/// <summary>
		/// Saves the _DataMailServerIncoming.
		/// </summary>
		public virtual void Save()
		{
			// Only a value assigned through a setter sets _Changed. Objects filled from the
			// database or by LoadFromDB start unchanged, and nothing shown resets the flag after a
			// save, so later calls keep writing once it is set.
			if(_Changed) {
				MailServerIncoming.SaveToDB(this);
			}

		}
		
		/// <summary>
		/// Saves the _DataMailServerIncoming.
		/// </summary>
		protected internal static void SaveToDB(MailServerIncoming mailserverincoming)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;
			bool insert = false;
			//area for SqlCe mods
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection conn = factory.CreateConnection())
				{
					conn.ConnectionString = connString;
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = "select COUNT(MailServerIncomingID) As CNT from [MailServerIncoming] where MailServerIncomingID = @MailServerIncomingID"; 
						cmd.CommandType = System.Data.CommandType.Text;

						IDbDataParameter param = cmd.CreateParameter();
						param.ParameterName = "@MailServerIncomingID";
						param.Value = mailserverincoming.MailServerIncomingID;
						cmd.Parameters.Add(param);
															
						// The connection is opened and closed around this single query. The write
						// below opens a new connection, so the check and the write are not in one
						// transaction.
						cmd.Connection.Open();
						using (IDataReader dr = cmd.ExecuteReader()) 
						{
							while (dr.Read()) 
							{
								// The flag is set when the count is above zero, meaning the row
								// already exists.
								if (Convert.ToInt32(dr["CNT"]) > 0)
								{
									insert = true;
								}
							}
						}
						cmd.Connection.Close();
					}
				}
			}

			StringBuilder insertBob = new StringBuilder();
			StringBuilder updateBob = new StringBuilder();
			StringBuilder execBob = new StringBuilder();

			insertBob.AppendLine("INSERT INTO [MailServerIncoming] (");
			insertBob.AppendLine("MailServerIncomingID,");
			insertBob.AppendLine("AccountType,");
			insertBob.AppendLine("IpAddressOrDns,");
			insertBob.AppendLine("Port,");
			insertBob.AppendLine("UseSSL,");
			insertBob.AppendLine("PollingRate,");
			insertBob.AppendLine("UserName,");
			insertBob.AppendLine("Password,");
			insertBob.AppendLine("ServerOwnerType,");
			insertBob.AppendLine("EmailAddress,");
			insertBob.AppendLine("Folder");
			insertBob.AppendLine(") values (");
			insertBob.AppendLine("@MailServerIncomingID,");
			insertBob.AppendLine("@AccountType,");
			insertBob.AppendLine("@IpAddressOrDns,");
			insertBob.AppendLine("@Port,");
			insertBob.AppendLine("@UseSSL,");
			insertBob.AppendLine("@PollingRate,");
			insertBob.AppendLine("@UserName,");
			insertBob.AppendLine("@Password,");
			insertBob.AppendLine("@ServerOwnerType,");
			insertBob.AppendLine("@EmailAddress,");
			insertBob.AppendLine("@Folder");
			insertBob.AppendLine(")");

			updateBob.AppendLine("UPDATE [MailServerIncoming] SET ");
			// The key column is also set to its own parameter. The WHERE clause matches the same
			// value, so the stored key does not change.
			updateBob.AppendLine("MailServerIncomingID = @MailServerIncomingID,");
			updateBob.AppendLine("AccountType = @AccountType,");
			updateBob.AppendLine("IpAddressOrDns = @IpAddressOrDns,");
			updateBob.AppendLine("Port = @Port,");
			updateBob.AppendLine("UseSSL = @UseSSL,");
			updateBob.AppendLine("PollingRate = @PollingRate,");
			updateBob.AppendLine("UserName = @UserName,");
			updateBob.AppendLine("Password = @Password,");
			updateBob.AppendLine("ServerOwnerType = @ServerOwnerType,");
			updateBob.AppendLine("EmailAddress = @EmailAddress,");
			updateBob.AppendLine("Folder = @Folder");
			updateBob.AppendLine("WHERE");
			updateBob.AppendLine("MailServerIncomingID = @MailServerIncomingID");

			// On the compact edition the choice is made here in code from the count read above.
			// "insert" is true when a row with this ID already exists, so that case runs the
			// UPDATE and a missing row runs the INSERT.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (insert)
				{
					execBob.AppendLine(updateBob.ToString());
				}
				else
				{
					execBob.AppendLine(insertBob.ToString());
				}
			}
			else
			{
				// On full SQL Server a single batch picks INSERT or UPDATE by whether the ID
				// exists. Both branches share the same parameters, so every parameter below must
				// be added whichever branch runs.
				execBob.AppendLine("if not exists(select MailServerIncomingID from [MailServerIncoming] where MailServerIncomingID = @MailServerIncomingID)");
				execBob.AppendLine("BEGIN");
				execBob.AppendLine(insertBob.ToString());
				execBob.AppendLine("END");
				execBob.AppendLine("ELSE");
				execBob.AppendLine("BEGIN");
				execBob.AppendLine(updateBob.ToString());
				execBob.AppendLine("END");
			}

			string sQL = "";
			// The assembled text goes through FormatString before it becomes the command text.
			// Only its output is executed, not execBob directly.
			SecurityCommonDMData.FormatString(out sQL, execBob.ToString(), true);
			using (IDbConnection conn = factory.CreateConnection()) 
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand()) 
				{
					cmd.CommandText = sQL; 
					cmd.CommandType = System.Data.CommandType.Text;

					IDbDataParameter param0 = cmd.CreateParameter();
					param0.ParameterName = "@MailServerIncomingID";
					param0.Value = mailserverincoming.MailServerIncomingID;
					cmd.Parameters.Add(param0);

					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@AccountType";
					param1.Value = mailserverincoming.AccountType;
					cmd.Parameters.Add(param1);

					IDbDataParameter param2 = cmd.CreateParameter();
					param2.ParameterName = "@IpAddressOrDns";
					param2.Value = mailserverincoming.IpAddressOrDns;
					cmd.Parameters.Add(param2);

					IDbDataParameter param3 = cmd.CreateParameter();
					param3.ParameterName = "@Port";
					param3.Value = mailserverincoming.Port;
					cmd.Parameters.Add(param3);

					IDbDataParameter param4 = cmd.CreateParameter();
					param4.ParameterName = "@UseSSL";
					param4.Value = mailserverincoming.UseSSL;
					cmd.Parameters.Add(param4);

					IDbDataParameter param5 = cmd.CreateParameter();
					param5.ParameterName = "@PollingRate";
					param5.Value = mailserverincoming.PollingRate;
					cmd.Parameters.Add(param5);

					IDbDataParameter param6 = cmd.CreateParameter();
					param6.ParameterName = "@UserName";
					param6.Value = mailserverincoming.UserName;
					cmd.Parameters.Add(param6);

					IDbDataParameter param7 = cmd.CreateParameter();
					param7.ParameterName = "@Password";
					param7.Value = mailserverincoming.UserCredential;
					cmd.Parameters.Add(param7);

					IDbDataParameter param8 = cmd.CreateParameter();
					param8.ParameterName = "@ServerOwnerType";
					param8.Value = mailserverincoming.ServerOwnerType;
					cmd.Parameters.Add(param8);

					IDbDataParameter param9 = cmd.CreateParameter();
					param9.ParameterName = "@EmailAddress";
					param9.Value = mailserverincoming.EmailAddress;
					cmd.Parameters.Add(param9);

					IDbDataParameter param10 = cmd.CreateParameter();
					param10.ParameterName = "@Folder";
					param10.Value = mailserverincoming.Folder;
					cmd.Parameters.Add(param10);

					// ExecuteNonQuery runs the chosen INSERT or UPDATE. Any database error
					// propagates to the caller of Save or SaveToDB.
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}

		}

		/// <summary>
		/// Returns a list of all the records.
		/// </summary>

		public static List<MailServerIncoming> ListAll()
		{

			List<MailServerIncoming> rtnList = new List<MailServerIncoming>();

			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connString = DBManager.Instance.ConnectionString;

			using (IDbConnection conn = factory.CreateConnection()) 
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand()) 
				{
					// SetFromDataReader reads these columns by name, so the table must contain
					// every column it reads.
					cmd.CommandText = "select * from [MailServerIncoming]"; 
					cmd.CommandType = System.Data.CommandType.Text;

					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader()) 
					{
						while (dr.Read()) 
						{
							MailServerIncoming newObj = MailServerIncoming.SetFromDataReader(dr);
							// Rows read from the table are marked as existing records.
							newObj._IsNew = false;
							rtnList.Add(newObj);
						}
					}
					cmd.Connection.Close();
				}
			}

			return rtnList;

		}

		/// <summary>
		/// Get a DB record by the Identity.
		/// </summary>
		/// <param name="mailserverincomingid">@MailServerIncomingID</param>
		public static MailServerIncoming GetByIdentity(System.Guid mailserverincomingid)
        {

			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;
            MailServerIncoming newObj = new MailServerIncoming();
            // Going through the setter here marks the placeholder as changed when the ID is not
            // the empty Guid. If no row is found, the object returned can then be saved by Save.
            newObj.MailServerIncomingID = mailserverincomingid;

			using (IDbConnection conn = factory.CreateConnection()) 
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand()) 
				{
					cmd.CommandText = "select * from [MailServerIncoming] where MailServerIncomingID = @MailServerIncomingID"; 
					cmd.CommandType = System.Data.CommandType.Text;

					IDbDataParameter param = cmd.CreateParameter();
					param.ParameterName = "@MailServerIncomingID";
					param.Value = mailserverincomingid;
					cmd.Parameters.Add(param);
														
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader()) 
					{
						// If several rows were returned, the last one read would win. With the ID
						// as the filter, at most one row is expected.
						while (dr.Read()) 
						{
							newObj = SetFromDataReader(dr);
						    newObj._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}

			return newObj;

		}

		/// <summary>
		/// Get a DB record by the ServerOwnerType.
		/// </summary>
		/// <param name="serverownertype">@ServerOwnerType</param>
		public static MailServerIncoming GetByServerOwnerType(Int32 serverownertype)
		{

			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;
			MailServerIncoming newObj = new MailServerIncoming();
            // The setter marks the placeholder as changed unless the value equals the default -1.
            // When no row matches, the caller gets an object carrying only this owner type, with
            // IsNew true.
            newObj.ServerOwnerType = serverownertype;

			using (IDbConnection conn = factory.CreateConnection()) 
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand()) 
				{
                    cmd.CommandText = "select * from [MailServerIncoming] where ServerOwnerType = @ServerOwnerType";  
					cmd.CommandType = System.Data.CommandType.Text;

					IDbDataParameter param = cmd.CreateParameter();
					param.ParameterName = "@ServerOwnerType";
					param.Value = serverownertype;
					cmd.Parameters.Add(param);
														
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader()) 
					{
						// More than one row can share an owner type. Only the last row the reader
						// returns is kept, and the order is not set by any ORDER BY.
						while (dr.Read()) 
						{
							newObj = SetFromDataReader(dr);
						    newObj._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}

			return newObj;

		}
	}
}
