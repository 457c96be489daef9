using System;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;
using System.Data.Common;
using System.Collections.Generic;

namespace Obrefen.DeviceManagement.Data.CustomerChargeback
{
	[Serializable]
	[DataContract(Name="_DataCustomerChargebackEntry")]
	[XmlRoot("CustomerChargebackEntry")]
	public class CustomerChargebackEntry: ICustomerChargebackEntry
	{
		protected bool _Changed = false;
		protected bool _IsNew = true;
		protected Guid _CustomerChargebackEntryID = new Guid();
		protected static XmlSerializer CustomerChargebackEntrySerializer = null;
		protected string _ChargebackPIN = "";
		protected string _Description = "";
		protected string _Name = "";


		#region Constructors
		public CustomerChargebackEntry(){}

		public CustomerChargebackEntry( Guid customerchargebackentryid )
		{
			_CustomerChargebackEntryID = customerchargebackentryid;
			LoadFromDB();
		}

		#endregion

		#region Public Properties
		[DataMember]
		public virtual bool IsNew
		{
			get{ return _IsNew; }
			set	{ _IsNew = value; }
		}

		[DataMember]
		[XmlAttribute, System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte")]
		public virtual Guid CustomerChargebackEntryID
		{
			get{ return _CustomerChargebackEntryID; }
			set{ 
                // The change flag is sticky: once any property differs it stays true, and setting
                // the old value back does not clear it.
                _Changed = !_Changed? !value.Equals( _CustomerChargebackEntryID ):_Changed;
                _CustomerChargebackEntryID = value;
            }
		}

		[DataMember]
		[XmlAttribute]
		public virtual string ChargebackPIN
		{
			get{ return _ChargebackPIN; }
			set
			{ 
				// Going from null to a value, or back to null, also raises the flag.
				_Changed = !_Changed? !string.Equals( value, _ChargebackPIN ):_Changed;
				_ChargebackPIN = value;
			}
		}

		[DataMember]
		[XmlAttribute]
		public virtual string Description
		{
			get{ return _Description; }
			set
			{ 
				_Changed = !_Changed? !string.Equals( value, _Description ):_Changed;
				_Description = value;
			}
		}

		[DataMember]
		[XmlAttribute]
		public virtual string Name
		{
			get{ return _Name; }
			set
			{ 
				_Changed = !_Changed? !string.Equals( value, _Name ):_Changed;
				_Name = value;
			}
		}

		#endregion





		#region Public Methods
		/// <summary>
		/// Load from the current database
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// GetByIdentity never returns null. When no row matches, this object keeps the
			// requested ID, IsNew stays true and the text fields stay empty.
			CustomerChargebackEntry obj = GetByIdentity(_CustomerChargebackEntryID); 
			_IsNew = obj.IsNew;			
			_CustomerChargebackEntryID = obj.CustomerChargebackEntryID;			
			_ChargebackPIN = obj.ChargebackPIN;			
			_Description = obj.Description;			
			_Name = obj.Name;			
		}

		/// <summary>
		/// Create an instance from an IDataReader object
		/// </summary>
		/// <param name="dr">a valid IDataReader reading a CustomerChargebackEntry</param>
		protected internal static CustomerChargebackEntry SetFromDataReader(IDataReader dr)
		{
			CustomerChargebackEntry obj = new CustomerChargebackEntry();
			// A DBNull column leaves the field at its default: an empty string, or an all-zero
			// Guid for the ID. The returned object has IsNew true and the change flag false, so
			// callers set IsNew themselves.
			if (dr["CustomerChargebackEntryID"] != DBNull.Value) obj._CustomerChargebackEntryID = (Guid)dr["CustomerChargebackEntryID"];
			if (dr["ChargebackPIN"] != DBNull.Value) obj._ChargebackPIN = dr["ChargebackPIN"].ToString();
			if (dr["Description"] != DBNull.Value) obj._Description = dr["Description"].ToString();
			if (dr["Name"] != DBNull.Value) obj._Name = dr["Name"].ToString();
			return obj;
		}

		/// <summary>
		/// Persist the CustomerChargebackEntry to the database
		/// </summary>
		/// 
		public virtual void Save()
		{
			// Only an object with a pending change is written. One just loaded from the database
			// has the flag false, so Save does nothing until a property changes.
			if (_Changed)
			{
				SaveToDB(this);
			}
		}

		protected internal static void SaveToDB(CustomerChargebackEntry customerchargebackentry)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool isExist = false;
			// SQL Server Compact cannot run the IF/BEGIN/ELSE batch built below, so existence is
			// checked with a separate query first and the batch picks plain INSERT or UPDATE.
			if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection cn = factory.CreateConnection())
				{
					cn.ConnectionString = connectionString;
					using (IDbCommand cmd = cn.CreateCommand())
					{
						cmd.CommandText = "select COUNT(CustomerChargebackEntryID) As CNT from [CustomerChargebackEntry] where CustomerChargebackEntryID = @CustomerChargebackEntryID";
						cmd.CommandType = CommandType.Text;
		
						IDbDataParameter p1 = cmd.CreateParameter();
						p1.ParameterName = "@CustomerChargebackEntryID";
						p1.Value = customerchargebackentry.CustomerChargebackEntryID;
						cmd.Parameters.Add( p1 );
						
						cmd.Connection.Open();
						using(IDataReader reader = cmd.ExecuteReader())
						{
							while (reader.Read())
							{
								// Any count above zero means the row exists and the UPDATE form is
								// used.
								if (Convert.ToInt32(reader["CNT"]) > 0)
								{
									isExist = true;
								}
							}
						}
						cmd.Connection.Close();
					} //using cmd
				} //using cn
			}

			StringBuilder insertSQLQuery = new StringBuilder();
			StringBuilder updateSQLQuery = new StringBuilder();
			StringBuilder SQLQuery = new StringBuilder();

			insertSQLQuery.AppendLine("INSERT INTO [CustomerChargebackEntry] (");
			insertSQLQuery.AppendLine("CustomerChargebackEntryID,");
			insertSQLQuery.AppendLine("ChargebackPIN,");
			insertSQLQuery.AppendLine("Description,");
			insertSQLQuery.AppendLine("Name");
			insertSQLQuery.AppendLine(") values (");
			insertSQLQuery.AppendLine("@CustomerChargebackEntryID,");
			insertSQLQuery.AppendLine("@ChargebackPIN,");
			insertSQLQuery.AppendLine("@Description,");
			insertSQLQuery.AppendLine("@Name");
			insertSQLQuery.AppendLine(")");

			updateSQLQuery.AppendLine("UPDATE [CustomerChargebackEntry] SET ");
			updateSQLQuery.AppendLine("CustomerChargebackEntryID = @CustomerChargebackEntryID,");
			updateSQLQuery.AppendLine("ChargebackPIN = @ChargebackPIN,");
			updateSQLQuery.AppendLine("Description = @Description,");
			updateSQLQuery.AppendLine("Name = @Name");
			updateSQLQuery.AppendLine("WHERE");
			updateSQLQuery.AppendLine("CustomerChargebackEntryID = @CustomerChargebackEntryID");

			// This check must match the one above so that isExist is only used where it was set.
			if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if(isExist)
				{
					SQLQuery.AppendLine(updateSQLQuery.ToString());
				}
				else
				{
					SQLQuery.AppendLine(insertSQLQuery.ToString());
				}
			}
			else
			{
				// On full SQL Server the choice between insert and update is made inside one
				// batch, so no separate round trip is needed.
				SQLQuery.AppendLine("if not exists(select CustomerChargebackEntryID from [CustomerChargebackEntry] where CustomerChargebackEntryID = @CustomerChargebackEntryID)");
				SQLQuery.AppendLine("BEGIN");
				SQLQuery.AppendLine(insertSQLQuery.ToString());
				SQLQuery.AppendLine("END");
				SQLQuery.AppendLine("ELSE");
				SQLQuery.AppendLine("BEGIN");
				SQLQuery.AppendLine(updateSQLQuery.ToString());
				SQLQuery.AppendLine("END");
			}

			string returnString = "";
			SecurityCommonDMData.FormatString(out returnString, SQLQuery.ToString(), true);

			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = returnString;
					cmd.CommandType = CommandType.Text;

					// The same four parameter names serve both the INSERT and UPDATE forms, so
					// each must be added exactly once.
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@CustomerChargebackEntryID";
					param1.Value = customerchargebackentry.CustomerChargebackEntryID;
					cmd.Parameters.Add( param1 );
					IDbDataParameter param2 = cmd.CreateParameter();
					param2.ParameterName = "@ChargebackPIN";
					param2.Value = customerchargebackentry.ChargebackPIN;
					cmd.Parameters.Add( param2 );
					IDbDataParameter param3 = cmd.CreateParameter();
					param3.ParameterName = "@Description";
					param3.Value = customerchargebackentry.Description;
					cmd.Parameters.Add( param3 );
					IDbDataParameter param4 = cmd.CreateParameter();
					param4.ParameterName = "@Name";
					param4.Value = customerchargebackentry.Name;
					cmd.Parameters.Add( param4 );

					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				} //using cmd
			} //using cn
		}


		/// <summary>
		/// Bulk save to the database
		/// </summary>
		public static void BulkSave(List<ICustomerChargebackEntry> iCustomerChargebackEntryList, bool isUpdate)
		{
			if (isUpdate)
			{
				List<ICustomerChargebackEntry> tempiCustomerChargebackEntryList = new List<ICustomerChargebackEntry>();
				foreach (ICustomerChargebackEntry iCustomerChargebackEntry in iCustomerChargebackEntryList)
				{
					tempiCustomerChargebackEntryList.Add(iCustomerChargebackEntry);

					// Update saves are sent in chunks of at most 1000 entries. For example, 2500
					// entries become batches of 1000, 1000 and 500. An empty list sends nothing.
					if (tempiCustomerChargebackEntryList.Count >= 1000)
					{
						DoBulkSave(tempiCustomerChargebackEntryList, true);
						tempiCustomerChargebackEntryList.Clear();
					}
				}

				if (tempiCustomerChargebackEntryList.Count > 0)
				{
					DoBulkSave(tempiCustomerChargebackEntryList, true);
				}
			}
			else
			{
				// The insert path is not chunked here; SqlBulkCopy batches the rows itself.
				DoBulkSave(iCustomerChargebackEntryList, false);
			}
		}


		private static void DoBulkSave(List<ICustomerChargebackEntry> iCustomerChargebackEntryList, bool isUpdate)
		{
			if (isUpdate)
			{
				List<CustomerChargebackEntry> customerchargebackentryList = new List<CustomerChargebackEntry>();
				foreach (ICustomerChargebackEntry iCustomerChargebackEntry in iCustomerChargebackEntryList)
				{
					CustomerChargebackEntry customerchargebackentry = new CustomerChargebackEntry();
					// Each entry is copied into the concrete type because the serializer below
					// works on List<CustomerChargebackEntry>. Only properties of the interface
					// that are both readable and writable are copied.
					foreach (System.Reflection.PropertyInfo p in typeof(ICustomerChargebackEntry).GetProperties())
					{
						if (p.CanRead && p.CanWrite)
						{
							p.SetValue(customerchargebackentry, p.GetValue(iCustomerChargebackEntry, null), null);
						}
					}
					customerchargebackentryList.Add(customerchargebackentry);
				}
			
				DbProviderFactory factory = DBManager.Instance.ProviderFactory;
				string connectionString = DBManager.Instance.ConnectionString;
				StringBuilder insertSQLQuery = new StringBuilder();
				StringBuilder updateSQLQuery = new StringBuilder();
				StringBuilder SQLQuery = new StringBuilder();
				StringBuilder xmlList = new StringBuilder();

				//define incoming xml values
				SQLQuery.AppendLine("SET XACT_ABORT OFF");

				SQLQuery.AppendLine("DECLARE @hDoc int");
				SQLQuery.AppendLine("exec sp_xml_preparedocument @hDoc OUTPUT,@XMLData");

				updateSQLQuery.AppendLine("Update [CustomerChargebackEntry] ");
				updateSQLQuery.AppendLine("SET ");

				updateSQLQuery.AppendLine("[CustomerChargebackEntry].[CustomerChargebackEntryID] = xmlCustomerChargebackEntry.CustomerChargebackEntryID,");
				updateSQLQuery.AppendLine("[CustomerChargebackEntry].[ChargebackPIN] = xmlCustomerChargebackEntry.ChargebackPIN,");
				updateSQLQuery.AppendLine("[CustomerChargebackEntry].[Description] = xmlCustomerChargebackEntry.Description,");
				updateSQLQuery.AppendLine("[CustomerChargebackEntry].[Name] = xmlCustomerChargebackEntry.Name");

				// Flag 1 selects attribute-centric mapping, which fits the XmlAttribute marks on
				// the properties. The path follows the root and item names XmlSerializer writes
				// for a List of this type.
				updateSQLQuery.AppendLine("FROM OPENXML(@hDoc, 'ArrayOfCustomerChargebackEntry/CustomerChargebackEntry',1)");
				updateSQLQuery.AppendLine("WITH (");

				updateSQLQuery.AppendLine("CustomerChargebackEntryID uniqueidentifier,");
				updateSQLQuery.AppendLine("ChargebackPIN nvarchar(32),");
				updateSQLQuery.AppendLine("Description nvarchar(255),");
				updateSQLQuery.AppendLine("Name nvarchar(545)");
				updateSQLQuery.AppendLine(") xmlCustomerChargebackEntry");

				updateSQLQuery.AppendLine("WHERE [CustomerChargebackEntry].[CustomerChargebackEntryID] = xmlCustomerChargebackEntry.CustomerChargebackEntryID");
			
				// The UPDATE runs before the INSERT. Rows inserted in this batch are then not
				// touched by the update, and the INSERT skips IDs that already exist.
				SQLQuery.AppendLine(updateSQLQuery.ToString());

				insertSQLQuery.AppendLine("Insert Into [CustomerChargebackEntry] (");
				insertSQLQuery.AppendLine("CustomerChargebackEntryID,");
				insertSQLQuery.AppendLine("ChargebackPIN,");
				insertSQLQuery.AppendLine("Description,");
				insertSQLQuery.AppendLine("Name");
				insertSQLQuery.AppendLine(")");

				insertSQLQuery.AppendLine("SELECT");
				insertSQLQuery.AppendLine("CustomerChargebackEntryID,");
				insertSQLQuery.AppendLine("ChargebackPIN,");
				insertSQLQuery.AppendLine("Description,");
				insertSQLQuery.AppendLine("Name");

				insertSQLQuery.AppendLine("FROM OPENXML (@hDoc, 'ArrayOfCustomerChargebackEntry/CustomerChargebackEntry',1)");

				insertSQLQuery.AppendLine("WITH (");

				insertSQLQuery.AppendLine("CustomerChargebackEntryID uniqueidentifier,");
				insertSQLQuery.AppendLine("ChargebackPIN nvarchar(32),");
				insertSQLQuery.AppendLine("Description nvarchar(255),");
				insertSQLQuery.AppendLine("Name nvarchar(545)");
				insertSQLQuery.AppendLine(") xmlCustomerChargebackEntry");

				// This filter stops duplicate IDs when an entry is already stored. Two entries in
				// the same list with the same new ID are both inserted.
				insertSQLQuery.AppendLine("WHERE xmlCustomerChargebackEntry.CustomerChargebackEntryID NOT IN (Select CustomerChargebackEntryID from [CustomerChargebackEntry])");
			
				SQLQuery.AppendLine(insertSQLQuery.ToString());

				// The parsed document is held by the server until it is removed, so this must stay
				// at the end of the batch.
				SQLQuery.AppendLine("EXEC sp_xml_removedocument @hDoc");

				// The XML goes in as a string parameter, so no declaration is written.
				XmlWriterSettings xmlWriterSettings = new XmlWriterSettings() { Encoding = System.Text.Encoding.UTF8, OmitXmlDeclaration = true };
				// The serializer is built once and kept in a static field, because creating an
				// XmlSerializer for a type is costly.
				if (CustomerChargebackEntrySerializer == null)
					CustomerChargebackEntrySerializer = new XmlSerializer(typeof(List<CustomerChargebackEntry>));

				using (XmlWriter writer = XmlWriter.Create(xmlList, xmlWriterSettings))
				{
					CustomerChargebackEntrySerializer.Serialize(writer, customerchargebackentryList);
					writer.Flush();
					writer.Close();
				}

				string returnString = "";
				SecurityCommonDMData.FormatString(out returnString, SQLQuery.ToString(), true);

				using(IDbConnection cn = factory.CreateConnection())
				{
					cn.ConnectionString = connectionString;
					using (IDbCommand cmd = cn.CreateCommand())
					{
						cmd.CommandText = returnString;
						cmd.CommandType = CommandType.Text; 

						IDbDataParameter FileParameter = cmd.CreateParameter();
						FileParameter.ParameterName = "@XMLData";
						FileParameter.Value = xmlList.ToString();
						cmd.Parameters.Add( FileParameter );

						cmd.Connection.Open();
						cmd.ExecuteNonQuery();
						cmd.Connection.Close();
					} //using cmd
				} //using cn
			}
			else
			{
				// This path uses SqlBulkCopy, which belongs to SqlClient. It ignores the provider
				// factory and needs a full SQL Server connection string.
				string connectionString = DBManager.Instance.ConnectionString;
				CustomerChargebackEntry temp = new CustomerChargebackEntry();

				// Building a DataTable for the SqlBulkCopy...
				using (DataTable tableForBulkCopy = new DataTable())
				{
					DataColumn itemColumn = new DataColumn();

					// Column types come from a default instance: Guid for the ID and string for
					// the text fields. The string fields start as "" rather than null, so GetType
					// works here.
					itemColumn.DataType = temp.CustomerChargebackEntryID.GetType();
					itemColumn.ColumnName = "CustomerChargebackEntryID";
					tableForBulkCopy.Columns.Add(itemColumn);

					itemColumn = new DataColumn();
					itemColumn.DataType = temp.ChargebackPIN.GetType();
					itemColumn.ColumnName = "ChargebackPIN";
					tableForBulkCopy.Columns.Add(itemColumn);

					itemColumn = new DataColumn();
					itemColumn.DataType = temp.Description.GetType();
					itemColumn.ColumnName = "Description";
					tableForBulkCopy.Columns.Add(itemColumn);

					itemColumn = new DataColumn();
					itemColumn.DataType = temp.Name.GetType();
					itemColumn.ColumnName = "Name";
					tableForBulkCopy.Columns.Add(itemColumn);

					foreach (ICustomerChargebackEntry o in iCustomerChargebackEntryList)
					{
						DataRow i = tableForBulkCopy.NewRow();

						// populate in-memory DataTable from the IList<>
						i["CustomerChargebackEntryID"] = o.CustomerChargebackEntryID;
						i["ChargebackPIN"] = o.ChargebackPIN;
						i["Description"] = o.Description;
						i["Name"] = o.Name;
						tableForBulkCopy.Rows.Add(i);
					}

					// load bulk data into the table
					using (SqlBulkCopy sbc = new SqlBulkCopy(connectionString))
					{
						foreach (DataColumn column in tableForBulkCopy.Columns)
						{
							// Columns are mapped by name, so the column order in the DataTable
							// does not need to match the table.
							sbc.ColumnMappings.Add(column.ColumnName, column.ColumnName);
						} 
						sbc.DestinationTableName= "[CustomerChargebackEntry]";
						// Rows go to the server in batches of 1000.
						sbc.BatchSize = 1000;
						sbc.WriteToServer(tableForBulkCopy);
						sbc.Close();
					}
				}
			}
		}

		public static List<CustomerChargebackEntry> ListAll( )
		{
			List<CustomerChargebackEntry> customerchargebackentrys = new List<CustomerChargebackEntry>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [CustomerChargebackEntry]";
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using(IDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							CustomerChargebackEntry customerchargebackentry = SetFromDataReader(reader);
							// Rows read from the database are marked as not new.
							customerchargebackentry._IsNew = false;
							customerchargebackentrys.Add(customerchargebackentry);
						}
					}
					cmd.Connection.Close();

				}
			} //using cn
			return customerchargebackentrys;
		}
		
		public static List<CustomerChargebackEntry> GetListByChargebackPIN( string chargebackpin )
		{
			List<CustomerChargebackEntry> customerchargebackentrys = new List<CustomerChargebackEntry>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [CustomerChargebackEntry] where ChargebackPIN = @ChargebackPIN";
					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@ChargebackPIN";
					p1.Value = chargebackpin;
					cmd.Parameters.Add( p1 );
					
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using(IDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							CustomerChargebackEntry customerchargebackentry = SetFromDataReader(reader);
							customerchargebackentry._IsNew = false;
							customerchargebackentrys.Add(customerchargebackentry);
						}
					}
					cmd.Connection.Close();
				} //using cmd
			} //using cn
			return customerchargebackentrys;
		}
		public static List<CustomerChargebackEntry> GetListByName( string name )
		{
			List<CustomerChargebackEntry> customerchargebackentrys = new List<CustomerChargebackEntry>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [CustomerChargebackEntry] where Name = @Name";
					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@Name";
					p1.Value = name;
					cmd.Parameters.Add( p1 );
					
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using(IDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							CustomerChargebackEntry customerchargebackentry = SetFromDataReader(reader);
							customerchargebackentry._IsNew = false;
							customerchargebackentrys.Add(customerchargebackentry);
						}
					}
					cmd.Connection.Close();
				} //using cmd
			} //using cn
			return customerchargebackentrys;
		}
		public static CustomerChargebackEntry GetByIdentity( Guid customerchargebackentryid )
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			// A blank object with the requested ID is returned when no row matches, so the result
			// is never null. Callers tell a miss by IsNew staying true.
			CustomerChargebackEntry c = new CustomerChargebackEntry();
			c.CustomerChargebackEntryID = customerchargebackentryid;
			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [CustomerChargebackEntry] where CustomerChargebackEntryID = @CustomerChargebackEntryID";
					cmd.CommandType = CommandType.Text;

					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@CustomerChargebackEntryID";
					p1.Value = customerchargebackentryid;
					cmd.Parameters.Add( p1 );
		
					
					cmd.Connection.Open();
					using(IDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							// If several rows match, the last one read wins.
							c = SetFromDataReader(reader);
							c._IsNew = false;
						}
					}
					cmd.Connection.Close();
				} //using cmd
			} //using cn
			return c;
		}
		public static CustomerChargebackEntry GetByChargebackPIN( string chargebackpin )
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			// As with GetByIdentity, a miss returns a new object carrying only the requested PIN,
			// with IsNew true.
			CustomerChargebackEntry c = new CustomerChargebackEntry();
			c.ChargebackPIN = chargebackpin;
			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [CustomerChargebackEntry] where ChargebackPIN = @ChargebackPIN";
					cmd.CommandType = CommandType.Text;

					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@ChargebackPIN";
					p1.Value = chargebackpin;
					cmd.Parameters.Add( p1 );
		
					
					cmd.Connection.Open();
					using(IDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							// A PIN is not enforced as unique here. With several matches, the last
							// row read is returned.
							c = SetFromDataReader(reader);
							c._IsNew = false;
						}
					}
					cmd.Connection.Close();
				} //using cmd
			} //using cn
			return c;
		}
		public static CustomerChargebackEntry GetByName( string name )
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			// A miss returns a new object carrying only the requested name, with IsNew true.
			CustomerChargebackEntry c = new CustomerChargebackEntry();
			c.Name = name;
			using(IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [CustomerChargebackEntry] where Name = @Name";
					cmd.CommandType = CommandType.Text;

					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@Name";
					p1.Value = name;
					cmd.Parameters.Add( p1 );
		
					
					cmd.Connection.Open();
					using(IDataReader reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							// With several rows of the same name, the last row read is returned.
							// Use GetListByName to get all of them.
							c = SetFromDataReader(reader);
							c._IsNew = false;
						}
					}
					cmd.Connection.Close();
				} //using cmd
			} //using cn
			return c;
		}
		#endregion


	} // End Class
} // End namespace
