using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obrefen.DeviceManagement.Data;


namespace Obrefen.DeviceManagement.Data.MailServers
{
    /// <summary>
    /// Holds one row of the MailServerOutgoing table. IsNew tells whether it came from the
    /// database, and _Changed decides whether Save writes anything.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "_DataMailServerOutgoing")]
	public class MailServerOutgoing : IMailServerOutgoing
	{
		#region Private members
		
		protected bool _Changed = false;
		protected bool _IsNew = true;
		
		protected System.Guid _MailServerOutgoingID;
		protected string _IpAddressOrDns = "";
		/// <summary>
		/// -1 is kept whenever no row was found or the column was NULL.
		/// </summary>
		protected int _Port = -1;
		protected bool _UseSSL = false;
		protected string _FromEmailAddress = "";
		protected string _FromName = "";
		protected int  _MessageEncoding = -1;
		protected string _UserName = "";
		/// <summary>
		/// This initializer runs for every new instance, including the blank one built in
		/// SetFromDataReader for each row read and the one in GetByIdentity.
		/// </summary>
		protected string _PW = Obrefen.DeviceManagement.Data.GlobalSettings.GlobalSetting.GetBygs_name("gs_EmptyString").gs_value;
		protected int  _ServerOwnerType = -1;
		#endregion

		#region Constructors


		public MailServerOutgoing()
		{
		}
		
		/// <summary>
		/// Fills this instance from the row with the given id. If no row matches, the fields keep
		/// their defaults and IsNew stays true.
		/// </summary>
		public MailServerOutgoing(System.Guid mailserveroutgoingid)
		{
			this._MailServerOutgoingID = mailserveroutgoingid;
			this.LoadFromDB();
		}
 

        #endregion

		#region Public Properties


		#region IsNew

		/// <summary> A boolean value indicating whether this data is new and not yet persisted </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual bool IsNew
		{
			get { return this._IsNew; }
			set { this._IsNew = value; }
		}

		#endregion

		#region MailServerOutgoingID

		/// <summary> MailServerOutgoingID </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual System.Guid MailServerOutgoingID
		{
			get{ return this._MailServerOutgoingID; }
			set
			{
				// Once _Changed is true it stays true; a setter that writes back the same value
				// never clears it. The same rule holds for every setter below.
				this._Changed = !this._Changed?!value.Equals(this._MailServerOutgoingID):this._Changed;
				this._MailServerOutgoingID = value;
			}
		}

		#endregion

		#region IpAddressOrDns

		/// <summary> IpAddressOrDns </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual string IpAddressOrDns
		{
			get{ return this._IpAddressOrDns; }
			set
			{
				// string.Equals compares safely, so null may be assigned here and in the other
				// string setters.
				this._Changed = !this._Changed?!string.Equals(value, this._IpAddressOrDns):this._Changed;
				this._IpAddressOrDns = value;
			}
		}

		#endregion

		#region Port

		/// <summary> Port </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual int Port
		{
			get{ return this._Port; }
			set
			{
				this._Changed = !this._Changed?!value.Equals(this._Port):this._Changed;
				this._Port = value;
			}
		}

		#endregion

		#region UseSSL

		/// <summary> UseSSL </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual bool UseSSL
		{
			get{ return this._UseSSL; }
			set
			{
				this._Changed = !this._Changed?!value.Equals(this._UseSSL):this._Changed;
				this._UseSSL = value;
			}
		}

		#endregion

		#region FromEmailAddress

		/// <summary> FromEmailAddress </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual string FromEmailAddress
		{
			get{ return this._FromEmailAddress; }
			set
			{
				this._Changed = !this._Changed?!string.Equals(value, this._FromEmailAddress):this._Changed;
				this._FromEmailAddress = value;
			}
		}

		#endregion

		#region FromName

		/// <summary> FromName </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual string FromName
		{
			get{ return this._FromName; }
			set
			{
				this._Changed = !this._Changed?!string.Equals(value, this._FromName):this._Changed;
				this._FromName = value;
			}
		}

		#endregion

		#region MessageEncoding

		/// <summary> MessageEncoding </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual int  MessageEncoding
		{
			get{ return this._MessageEncoding; }
			set
			{
				this._Changed = !this._Changed?!value.Equals(this._MessageEncoding):this._Changed;
				this._MessageEncoding = value;
			}
		}

		#endregion

		#region UserName

		/// <summary> UserName </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual string UserName
		{
			get{ return this._UserName; }
			set
			{
				this._Changed = !this._Changed?!string.Equals(value, this._UserName):this._Changed;
				this._UserName = value;
			}
		}

		#endregion

		#region UserCredential

		/// <summary> UserCredential </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual string UserCredential
		{
			get{ return this._PW; }
			set
			{
				this._Changed = !this._Changed?!string.Equals(value, this._PW):this._Changed;
				this._PW = value;
			}
		}

		#endregion

		#region ServerOwnerType

		/// <summary> ServerOwnerType </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public virtual int  ServerOwnerType
		{
			get{ return this._ServerOwnerType; }
			set
			{
				this._Changed = !this._Changed?!value.Equals(this._ServerOwnerType):this._Changed;
				this._ServerOwnerType = value;
			}
		}

		#endregion

		#endregion
		
		#region Save/Load Methods

		/// <summary>
		/// Copies fields from a fresh lookup but leaves _Changed untouched, so an instance loaded
		/// here is not written by Save until a property is set.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			MailServerOutgoing temp = MailServerOutgoing.GetByIdentity(this._MailServerOutgoingID);
			this._IsNew = temp.IsNew;
			this._MailServerOutgoingID = temp.MailServerOutgoingID;
			this._IpAddressOrDns = temp.IpAddressOrDns;
			this._Port = temp.Port;
			this._UseSSL = temp.UseSSL;
			this._FromEmailAddress = temp.FromEmailAddress;
			this._FromName = temp.FromName;
			this. _MessageEncoding = temp.MessageEncoding;
			this._UserName = temp.UserName;
			this._PW = temp.UserCredential;
			this._ServerOwnerType = temp.ServerOwnerType;
		}
		
		/// <summary>
		/// A column holding DBNull leaves the field at its initializer value. The casts require the
		/// Port, MessageEncoding and ServerOwnerType columns to be int, UseSSL to be bool and the
		/// id to be a Guid; any other type throws InvalidCastException.
		/// </summary>
		protected internal static MailServerOutgoing SetFromDataReader(IDataReader dr)
		{
			// Built through the parameterless constructor, so _Changed is false and _IsNew is true
			// until the caller sets it.
			MailServerOutgoing temp = new MailServerOutgoing();
			if (dr["MailServerOutgoingID"] != System.DBNull.Value)
			{
				temp._MailServerOutgoingID = (System.Guid)dr["MailServerOutgoingID"];
			}

			if (dr["IpAddressOrDns"] != System.DBNull.Value)
			{
				temp._IpAddressOrDns = dr["IpAddressOrDns"].ToString();
			}

			if (dr["Port"] != System.DBNull.Value)
			{
				temp._Port = (int)dr["Port"];
			}

			if (dr["UseSSL"] != System.DBNull.Value)
			{
				temp._UseSSL = (bool)dr["UseSSL"];
			}

			if (dr["FromEmailAddress"] != System.DBNull.Value)
			{
				temp._FromEmailAddress = dr["FromEmailAddress"].ToString();
			}

			if (dr["FromName"] != System.DBNull.Value)
			{
				temp._FromName = dr["FromName"].ToString();
			}

			if (dr["MessageEncoding"] != System.DBNull.Value)
			{
				temp._MessageEncoding = (int)dr["MessageEncoding"];
			}

			if (dr["UserName"] != System.DBNull.Value)
			{
				temp._UserName = dr["UserName"].ToString();
			}

			if (dr["Password"] != System.DBNull.Value)
			{
				temp._PW = dr["Password"].ToString();
			}

			if (dr["ServerOwnerType"] != System.DBNull.Value)
			{
				temp._ServerOwnerType = (int)dr["ServerOwnerType"];
			}

			return temp;
		}
		
		/// <summary>
		/// Writes only when some setter saw a different value; the insert-or-update choice is made
		/// in SaveToDB, not from IsNew.
		/// </summary>
		public virtual void Save()
		{
			if(this._Changed)
			{
				MailServerOutgoing.SaveToDB(this);
			}
		}
        
		/// <summary>
		/// Inserts the row if its id is absent, otherwise updates it. The embedded provider gets
		/// one plain statement, so existence is checked with a separate query first. The server
		/// gets a single IF NOT EXISTS batch, so the check and the write run in one round trip.
		/// </summary>
		protected internal static void SaveToDB(MailServerOutgoing mailserveroutgoing)
		{
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString =  DBManager.Instance.ConnectionString;

            bool FoundRow = false;
                // Compares the factory's type name, because the default ToString of an object
                // returns its full type name.
                if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
                {
                    using (IDbConnection conn = factory.CreateConnection())
                    {
                        conn.ConnectionString = connectionString;
                        using(IDbCommand selectCmd = conn.CreateCommand())
                        {
                        selectCmd.CommandText = "select COUNT(MailServerOutgoingID) As CNT from [MailServerOutgoing] where MailServerOutgoingID = @MailServerOutgoingID";
                        selectCmd.CommandType = CommandType.Text;
                        IDbDataParameter selectID1 = selectCmd.CreateParameter();
                        selectID1.ParameterName = "@MailServerOutgoingID";
                        selectID1.Value = mailserveroutgoing.MailServerOutgoingID;
                        selectCmd.Parameters.Add(selectID1);
                        selectCmd.Connection.Open();
                        using (IDataReader dr = selectCmd.ExecuteReader())
                             {
                                    while (dr.Read())
                                    {
                                        // Any count above zero means the id is present. With a
                                        // primary key the count is 0 or 1.
                                        if (Convert.ToInt32(dr["CNT"]) > 0)
                                        {
                                            FoundRow = true;
                                        }
                                    }
                             }
                        selectCmd.Connection.Close();
                        }
                    }
                }
            StringBuilder insertCmd = new StringBuilder();
            StringBuilder updateCmd = new StringBuilder();
            StringBuilder returnCmd = new StringBuilder();
            insertCmd.AppendLine("INSERT INTO [MailServerOutgoing] (");
            insertCmd.AppendLine("MailServerOutgoingID,");
            insertCmd.AppendLine("IpAddressOrDns,");
            insertCmd.AppendLine("Port,");
            insertCmd.AppendLine("UseSSL,");
            insertCmd.AppendLine("FromEmailAddress,");
            insertCmd.AppendLine("FromName,");
            insertCmd.AppendLine("MessageEncoding,");
            insertCmd.AppendLine("UserName,");
            insertCmd.AppendLine("Password,");
            insertCmd.AppendLine("ServerOwnerType");
            insertCmd.AppendLine(") values (");
            insertCmd.AppendLine("@MailServerOutgoingID,");
            insertCmd.AppendLine("@IpAddressOrDns,");
            insertCmd.AppendLine("@Port,");
            insertCmd.AppendLine("@UseSSL,");
            insertCmd.AppendLine("@FromEmailAddress,");
            insertCmd.AppendLine("@FromName,");
            insertCmd.AppendLine("@MessageEncoding,");
            insertCmd.AppendLine("@UserName,");
            insertCmd.AppendLine("@Password,");
            insertCmd.AppendLine("@ServerOwnerType");
            insertCmd.AppendLine(")");
            updateCmd.AppendLine("UPDATE [MailServerOutgoing] SET ");
            // The id is set to itself, since the WHERE clause matches on that same value.
            updateCmd.AppendLine("MailServerOutgoingID = @MailServerOutgoingID,");
            updateCmd.AppendLine("IpAddressOrDns = @IpAddressOrDns,");
            updateCmd.AppendLine("Port = @Port,");
            updateCmd.AppendLine("UseSSL = @UseSSL,");
            updateCmd.AppendLine("FromEmailAddress = @FromEmailAddress,");
            updateCmd.AppendLine("FromName = @FromName,");
            updateCmd.AppendLine("MessageEncoding = @MessageEncoding,");
            updateCmd.AppendLine("UserName = @UserName,");
            updateCmd.AppendLine("Password = @Password,");
            updateCmd.AppendLine("ServerOwnerType = @ServerOwnerType");
            updateCmd.AppendLine("WHERE");
            updateCmd.AppendLine("MailServerOutgoingID = @MailServerOutgoingID");
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            { 
                if(FoundRow == true)   
                { 
                    returnCmd.AppendLine(updateCmd.ToString()); 
                }
                else
                { 
                    returnCmd.AppendLine(insertCmd.ToString()); 
                } 
            }
            else
            {
                    // @MailServerOutgoingID appears in the check, the insert and the update. One
                    // parameter serves all three, because they share the name.
                    returnCmd.AppendLine("if not exists(select MailServerOutgoingID from [MailServerOutgoing] where MailServerOutgoingID = @MailServerOutgoingID)");
                    returnCmd.AppendLine("BEGIN");
                    returnCmd.AppendLine(insertCmd.ToString());
                    returnCmd.AppendLine("END");
                    returnCmd.AppendLine("ELSE");
                    returnCmd.AppendLine("BEGIN");
                    returnCmd.AppendLine(updateCmd.ToString());
                    returnCmd.AppendLine("END");
            }

            string commandText = "";
            // The command text actually executed is commandText, the output of FormatString, not
            // returnCmd itself.
            SecurityCommonDMData.FormatString(out commandText, returnCmd.ToString(), true);
            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;
                using(IDbCommand cmd = conn.CreateCommand())
                {
                    // Every parameter below must exist under the same name used in the SQL text,
                    // or the command fails at execution.
                    cmd.CommandText = commandText;

                    cmd.CommandType = CommandType.Text;
                    IDbDataParameter sp_MailServerOutgoingID = cmd.CreateParameter();
                    sp_MailServerOutgoingID.ParameterName = "@MailServerOutgoingID";
                    sp_MailServerOutgoingID.Value = mailserveroutgoing.MailServerOutgoingID;
                    cmd.Parameters.Add(sp_MailServerOutgoingID);
                    
                    IDbDataParameter sp_IpAddressOrDns = cmd.CreateParameter();
                    sp_IpAddressOrDns.ParameterName = "@IpAddressOrDns";
                    sp_IpAddressOrDns.Value = mailserveroutgoing.IpAddressOrDns;
                    cmd.Parameters.Add(sp_IpAddressOrDns);
                    
                    IDbDataParameter sp_Port = cmd.CreateParameter();
                    sp_Port.ParameterName = "@Port";
                    sp_Port.Value = mailserveroutgoing.Port;
                    cmd.Parameters.Add(sp_Port);
                    
                    IDbDataParameter sp_UseSSL = cmd.CreateParameter();
                    sp_UseSSL.ParameterName = "@UseSSL";
                    sp_UseSSL.Value = mailserveroutgoing.UseSSL;
                    cmd.Parameters.Add(sp_UseSSL);
                    
                    IDbDataParameter sp_FromEmailAddress = cmd.CreateParameter();
                    sp_FromEmailAddress.ParameterName = "@FromEmailAddress";
                    sp_FromEmailAddress.Value = mailserveroutgoing.FromEmailAddress;
                    cmd.Parameters.Add(sp_FromEmailAddress);
                    
                    IDbDataParameter sp_FromName = cmd.CreateParameter();
                    sp_FromName.ParameterName = "@FromName";
                    sp_FromName.Value = mailserveroutgoing.FromName;
                    cmd.Parameters.Add(sp_FromName);
                    
                    IDbDataParameter sp_MessageEncoding = cmd.CreateParameter();
                    sp_MessageEncoding.ParameterName = "@MessageEncoding";
                    sp_MessageEncoding.Value = mailserveroutgoing.MessageEncoding;
                    cmd.Parameters.Add(sp_MessageEncoding);
                    
                    IDbDataParameter sp_UserName = cmd.CreateParameter();
                    sp_UserName.ParameterName = "@UserName";
                    sp_UserName.Value = mailserveroutgoing.UserName;
                    cmd.Parameters.Add(sp_UserName);
                    
                    IDbDataParameter sp_PW = cmd.CreateParameter();
                    sp_PW.ParameterName = "@Password";
                    // The stored value is the current UserCredential as held in memory, written to
                    // the Password column.
                    sp_PW.Value = mailserveroutgoing.UserCredential;
                    cmd.Parameters.Add(sp_PW);
                    
                    IDbDataParameter sp_ServerOwnerType = cmd.CreateParameter();
                    sp_ServerOwnerType.ParameterName = "@ServerOwnerType";
                    sp_ServerOwnerType.Value = mailserveroutgoing.ServerOwnerType;
                    cmd.Parameters.Add(sp_ServerOwnerType);

                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

		#endregion
		
		#region Select Methods

		/// <summary>
		/// Returns an empty list when the table has no rows. Each item is marked as not new.
		/// </summary>
		public static List<MailServerOutgoing> ListAll()
		{
			List<MailServerOutgoing> mailserveroutgoingList = new List<MailServerOutgoing>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString =  DBManager.Instance.ConnectionString;
			
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using(IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [MailServerOutgoing]";
					cmd.CommandType = CommandType.Text;
                    cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							MailServerOutgoing temp = MailServerOutgoing.SetFromDataReader(dr);
							// Marks the item as already in the database, for callers that test
							// IsNew.
							temp._IsNew = false;
							mailserveroutgoingList.Add(temp);
						}
					}
                    cmd.Connection.Close();
				}
			}
			return mailserveroutgoingList;
        }
		
		/// <summary>
		/// Never returns null. With no matching row, the result is a new instance carrying only the
		/// requested id, with IsNew true.
		/// </summary>
		public static MailServerOutgoing GetByIdentity(System.Guid mailserveroutgoingid)
		{
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString =  DBManager.Instance.ConnectionString;
			MailServerOutgoing temp = new MailServerOutgoing();
			// Going through the setter flags this placeholder as changed whenever the id is not
			// Guid.Empty, so a later Save on a missing id inserts a row.
			temp.MailServerOutgoingID = mailserveroutgoingid;
			
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using(IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [MailServerOutgoing] where MailServerOutgoingID = @MailServerOutgoingID";
					cmd.CommandType = CommandType.Text;
					IDbDataParameter param_MailServerOutgoingID = cmd.CreateParameter();
					param_MailServerOutgoingID.ParameterName = "@MailServerOutgoingID";
					param_MailServerOutgoingID.Value = mailserveroutgoingid;
					cmd.Parameters.Add(param_MailServerOutgoingID);
                    cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						// If several rows matched, the last one read would win; each pass replaces
						// temp.
						while (dr.Read())
						{
							temp = MailServerOutgoing.SetFromDataReader(dr);
							temp._IsNew = false;
						}
					}
                    cmd.Connection.Close();
				}
			}
			return temp;
		}
		
		/// <summary>
		/// Never returns null. With no row for the owner type, the result is a new instance with
		/// only ServerOwnerType set and IsNew true. If several rows share the owner type, the last
		/// one read is returned.
		/// </summary>
		public static MailServerOutgoing GetByServerOwnerType(int serverownertype)
		{
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString =  DBManager.Instance.ConnectionString;
			MailServerOutgoing temp = new MailServerOutgoing();
			// The setter flags the placeholder as changed unless serverownertype is -1, so saving
			// it inserts a row under the default empty id.
			temp.ServerOwnerType = serverownertype;
			
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using(IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [MailServerOutgoing] where ServerOwnerType = @ServerOwnerType";
					cmd.CommandType = CommandType.Text;
					IDbDataParameter param_ServerOwnerType = cmd.CreateParameter();
					param_ServerOwnerType.ParameterName = "@ServerOwnerType";
					param_ServerOwnerType.Value = serverownertype;
					cmd.Parameters.Add(param_ServerOwnerType);
                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // temp is replaced on each row; only the final row survives.
                        while (dr.Read())
                        {
                            temp = MailServerOutgoing.SetFromDataReader(dr);
                            temp._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
				}
			}
			return temp;
		}
    
		#endregion
		
	}
}
