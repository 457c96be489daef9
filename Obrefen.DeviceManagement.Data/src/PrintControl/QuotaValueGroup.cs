using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data.Linq;
using System.Text;
namespace Obrefen.DeviceManagement.Data.PrintControl
{
	/// <summary>
	/// Represents a QuotaValueGroup.
	/// </summary>
	[DataContract(Name="_DataQuotaValueGroup")] [Serializable]
	public class QuotaValueGroup : IQuotaValueGroup
	{
		/// <summary>
		/// Becomes true once any property setter receives a value different from the stored one. No
		/// shown code sets it back to false, so one real change keeps Save writing on every later
		/// call.
		/// </summary>
		protected bool _Changed = false;
		[DataMember]
		public virtual bool IsNew 
		{ 
			get { return _IsNew; } 
			set { _IsNew = value; }
		}
		protected bool _IsNew = true;
		
		
		[DataMember]
		public virtual int CustomerGroupID
		{
			get { return _CustomerGroupID; }
			set {
				// Once _Changed is true it stays true; otherwise it records whether the new value
				// differs. Setting the same value again does not mark the record as changed.
				_Changed = !_Changed ? !value.Equals(_CustomerGroupID) : _Changed;
				_CustomerGroupID = value; 

            }
		}
		/// <summary>
		/// A fresh instance holds -1 in the numeric fields. SetFromDataReader keeps these defaults
		/// for NULL columns, so -1 can come back from a loaded row.
		/// </summary>
		protected int _CustomerGroupID = -1;
		[DataMember]
		public virtual int TotalImpressions
		{
			get { return _TotalImpressions; }
			set {
				_Changed = !_Changed ? !value.Equals(_TotalImpressions) : _Changed;
				_TotalImpressions = value; 

            }
		}
		protected int _TotalImpressions = -1;
		[DataMember]
		public virtual int ColorImpressions
		{
			get { return _ColorImpressions; }
			set {
				_Changed = !_Changed ? !value.Equals(_ColorImpressions) : _Changed;
				_ColorImpressions = value; 

            }
		}
		protected int _ColorImpressions = -1;
		[DataMember]
		public virtual double Budget
		{
			get { return _Budget; }
			set {
				// double.Equals treats NaN as equal to NaN, so assigning NaN twice does not mark a
				// change.
				_Changed = !_Changed ? !value.Equals(_Budget) : _Changed;
				_Budget = value; 

            }
		}
		protected double _Budget = -1;
		[DataMember]
		public virtual DateTime DateModified
		{
			get { return _DateModified; }
			set {
				_Changed = !_Changed ? !value.Equals(_DateModified) : _Changed;
				_DateModified = value; 

            }
		}
		protected DateTime _DateModified;
		[DataMember]
		public virtual Guid ModifiedBy
		{
			get { return _ModifiedBy; }
			set {
				_Changed = !_Changed ? !value.Equals(_ModifiedBy) : _Changed;
				_ModifiedBy = value; 

            }
		}
		protected Guid _ModifiedBy;
		[DataMember]
		public virtual DateTime DateInserted
		{
			get { return _DateInserted; }
			set {
				_Changed = !_Changed ? !value.Equals(_DateInserted) : _Changed;
				_DateInserted = value; 

            }
		}
		protected DateTime _DateInserted;

		#region Constructors
		public QuotaValueGroup()
		{
		}

		/// <summary>
		/// Assigns the field directly and then loads the row. The setter is bypassed, so _Changed
		/// stays false even if no row exists.
		/// </summary>
		public QuotaValueGroup(int customergroupid)
		{
			_CustomerGroupID = customergroupid;
			this.LoadFromDB();
		}

		#endregion Constructors

		/// <summary>
		/// Loads a QuotaValueGroup object from the database, based on its primary key.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// When no row matches, tmp keeps -1 and default values and IsNew stays true. Only the
			// ID carries the requested value.
			QuotaValueGroup tmp = GetByIdentity(this._CustomerGroupID);
			// The values are copied into fields rather than through the setters, so loading leaves
			// _Changed untouched.
			_IsNew = tmp.IsNew;
			_CustomerGroupID = tmp.CustomerGroupID;
			_TotalImpressions = tmp.TotalImpressions;
			_ColorImpressions = tmp.ColorImpressions;
			_Budget = tmp.Budget;
			_DateModified = tmp.DateModified;
			_ModifiedBy = tmp.ModifiedBy;
			_DateInserted = tmp.DateInserted;

		}

		/// <summary>
		/// Loads a QuotaValueGroup object from an IDataReader.
		/// </summary>
		/// <param name="dr">IDataReader that contains the QuotaValueGroup's data.</param>
		protected internal static QuotaValueGroup SetFromDataReader(IDataReader dr)
		{
			// Fields are written directly, so the returned object starts with _Changed false. The
			// casts expect the column types to match exactly (int, double, DateTime, Guid); any
			// other stored type throws InvalidCastException.
			QuotaValueGroup quotavaluegroup = new QuotaValueGroup();
			if (dr["CustomerGroupID"] != DBNull.Value)
			{
				quotavaluegroup._CustomerGroupID = (int)dr["CustomerGroupID"];
			}
			if (dr["TotalImpressions"] != DBNull.Value)
			{
				quotavaluegroup._TotalImpressions = (int)dr["TotalImpressions"];
			}
			if (dr["ColorImpressions"] != DBNull.Value)
			{
				quotavaluegroup._ColorImpressions = (int)dr["ColorImpressions"];
			}
			if (dr["Budget"] != DBNull.Value)
			{
				quotavaluegroup._Budget = (double)dr["Budget"];
			}
			if (dr["DateModified"] != DBNull.Value)
			{
				quotavaluegroup._DateModified = (System.DateTime)dr["DateModified"];
			}
			if (dr["ModifiedBy"] != DBNull.Value)
			{
				quotavaluegroup._ModifiedBy = (System.Guid)dr["ModifiedBy"];
			}
			if (dr["DateInserted"] != DBNull.Value)
			{
				quotavaluegroup._DateInserted = (System.DateTime)dr["DateInserted"];
			}
            return quotavaluegroup;

		}


		/// <summary>
		/// Nothing is written unless a setter has seen a differing value. An object built by the
		/// loading constructor and left unmodified is never saved, even if it has no row yet.
		/// </summary>
		public virtual void Save()
		{
			if (_Changed)
			{
				QuotaValueGroup.SaveToDB(this);
			}
		}

		protected internal static void SaveToDB(QuotaValueGroup quotavaluegroup)
		{
			var providerFactory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool IsExist = false;

			// The provider is recognised by its type name. The compact engine cannot run the IF
			// NOT EXISTS ... BEGIN/END batch used below, so existence is checked in a separate
			// query first.
			if (providerFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (var conn = providerFactory.CreateConnection())
				{
					conn.ConnectionString = connectionString;
					using (var cmd = conn.CreateCommand())
					{

						cmd.CommandText = @"select COUNT(CustomerGroupID) As CNT from [PrintControlQuotaValueGroup] where CustomerGroupID = @CustomerGroupID";
						cmd.CommandType = CommandType.Text;
						var parameter = cmd.CreateParameter();
						parameter.ParameterName = "@CustomerGroupID";
						parameter.Value = quotavaluegroup.CustomerGroupID;
						cmd.Parameters.Add(parameter);

						cmd.Connection.Open();
						using (IDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								// Any matching row selects UPDATE. Zero rows selects INSERT.
								if (Convert.ToInt32(dr["CNT"]) > 0) 
								{
									IsExist = true;
								}
							}
						}
						cmd.Connection.Close();
					}
				}
			}

			var insertQuery = new StringBuilder();
			var updateQuery = new StringBuilder();
			var oracleQuery = new StringBuilder();
			insertQuery.AppendLine("INSERT INTO [PrintControlQuotaValueGroup] (");
			insertQuery.AppendLine("CustomerGroupID,");
			insertQuery.AppendLine("TotalImpressions,");
			insertQuery.AppendLine("ColorImpressions,");
			insertQuery.AppendLine("Budget,");
			insertQuery.AppendLine("DateModified,");
			insertQuery.AppendLine("ModifiedBy,");
			insertQuery.AppendLine("DateInserted");		
			insertQuery.AppendLine(") values (");
			insertQuery.AppendLine("@CustomerGroupID,");
			insertQuery.AppendLine("@TotalImpressions,");
			insertQuery.AppendLine("@ColorImpressions,");
			insertQuery.AppendLine("@Budget,");
			insertQuery.AppendLine("@DateModified,");
			insertQuery.AppendLine("@ModifiedBy,");			
			insertQuery.AppendLine("@DateInserted");			
			insertQuery.AppendLine(")");

			updateQuery.AppendLine("UPDATE [PrintControlQuotaValueGroup] SET ");
			updateQuery.AppendLine("CustomerGroupID = @CustomerGroupID,");
			updateQuery.AppendLine("TotalImpressions = @TotalImpressions,");
			updateQuery.AppendLine("ColorImpressions = @ColorImpressions,");
			updateQuery.AppendLine("Budget = @Budget,");
			updateQuery.AppendLine("DateModified = @DateModified,");
			updateQuery.AppendLine("ModifiedBy = @ModifiedBy,");
			updateQuery.AppendLine("DateInserted = @DateInserted");
			updateQuery.AppendLine("WHERE");
			// The key appears in both SET and WHERE, so the SET only rewrites it with its current
			// value and the row keeps its key.
			updateQuery.AppendLine("CustomerGroupID = @CustomerGroupID");

			if (providerFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (IsExist)
				{
					oracleQuery.AppendLine(updateQuery.ToString());
				}
				else
				{
					oracleQuery.AppendLine(insertQuery.ToString());
				}
			}
			else
			{
				// For other providers, one batch picks insert or update on the server, in a single
				// round trip.
				oracleQuery.AppendLine(@"if not exists(select CustomerGroupID from [PrintControlQuotaValueGroup] where CustomerGroupID = @CustomerGroupID)");
				oracleQuery.AppendLine("BEGIN");
				oracleQuery.AppendLine(insertQuery.ToString());
				oracleQuery.AppendLine("END");
				oracleQuery.AppendLine("ELSE");
				oracleQuery.AppendLine("BEGIN");
				oracleQuery.AppendLine(updateQuery.ToString());
				oracleQuery.AppendLine("END");

			}

			string sqlQuery = "";
			SecurityCommonDMData.FormatString( out sqlQuery, oracleQuery.ToString(), true, new string[] { });
			using (var conn = providerFactory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (var cmd = conn.CreateCommand())
				{

					cmd.CommandText = sqlQuery;
					cmd.CommandType = CommandType.Text;
					var parameter0 = cmd.CreateParameter();
					parameter0.ParameterName = "@CustomerGroupID";
					parameter0.Value = quotavaluegroup.CustomerGroupID;
					cmd.Parameters.Add(parameter0);

					var parameter1 = cmd.CreateParameter();
					parameter1.ParameterName = "@TotalImpressions";
					parameter1.Value = quotavaluegroup.TotalImpressions;
					cmd.Parameters.Add(parameter1);

					var parameter2 = cmd.CreateParameter();
					parameter2.ParameterName = "@ColorImpressions";
					parameter2.Value = quotavaluegroup.ColorImpressions;
					cmd.Parameters.Add(parameter2);

					var parameter3 = cmd.CreateParameter();
					parameter3.ParameterName = "@Budget";
					parameter3.Value = quotavaluegroup.Budget;
					cmd.Parameters.Add(parameter3);

					var parameter4 = cmd.CreateParameter();
					parameter4.ParameterName = "@DateModified";
					// Dates at or below SqlDateTime.MinValue (1753-01-01) are raised to it. An
					// unset DateTime (0001-01-01) is outside the SQL datetime range and would make
					// the command fail.
					parameter4.Value = quotavaluegroup.DateModified > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? quotavaluegroup.DateModified : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					cmd.Parameters.Add(parameter4);

					var parameter5 = cmd.CreateParameter();
					parameter5.ParameterName = "@ModifiedBy";
					parameter5.Value = quotavaluegroup.ModifiedBy;
					cmd.Parameters.Add(parameter5);

					var parameter6 = cmd.CreateParameter();
					parameter6.ParameterName = "@DateInserted";
					// The same clamping as DateModified, for the same range reason.
					parameter6.Value = quotavaluegroup.DateInserted > System.Data.SqlTypes.SqlDateTime.MinValue.Value ? quotavaluegroup.DateInserted : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					cmd.Parameters.Add(parameter6);

					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Returns a List of all QuotaValueGroup objects from the table.
		/// </summary>
		public static List<QuotaValueGroup> ListAll()
		{
			var returnValue = new List<QuotaValueGroup>();
			var providerFactory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using (var conn = providerFactory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (var cmd = conn.CreateCommand())
				{
					
					cmd.CommandText = "select * from [PrintControlQuotaValueGroup]";
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							QuotaValueGroup tmp = QuotaValueGroup.SetFromDataReader(dr);
							// Rows read from the table exist in the database, so they are marked
							// as not new.
							tmp._IsNew = false;
						    returnValue.Add(tmp);
						}
					}				
					cmd.Connection.Close();
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Returns every row with this ID, in contrast to GetByIdentity, which keeps one. The
		/// result is empty when none match.
		/// </summary>
		public static List<QuotaValueGroup> GetListByCustomerGroupID(int customergroupid)
		{
			var returnValue = new List<QuotaValueGroup>();
			var providerFactory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using (var conn = providerFactory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (var cmd = conn.CreateCommand())
				{
					
					cmd.CommandText = "select * from [PrintControlQuotaValueGroup] where CustomerGroupID = @CustomerGroupID";
					var parameter = cmd.CreateParameter();
					parameter.ParameterName = "@CustomerGroupID";
					parameter.Value = customergroupid;
					cmd.Parameters.Add(parameter);
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							QuotaValueGroup tmp = QuotaValueGroup.SetFromDataReader(dr);
							tmp._IsNew = false;
							returnValue.Add(tmp);
						}
					}				
					cmd.Connection.Close();
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Never returns null. When no row matches, the result is a new object whose ID came
		/// through the setter. Because the field started at -1, a call with 5 sets _Changed to
		/// true, so Save on that object will insert.
		/// </summary>
		public static QuotaValueGroup GetByIdentity(int customergroupid)
		{
			var providerFactory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			QuotaValueGroup returnValue = new QuotaValueGroup();
			// This setter call leaves _Changed true, but only on the fallback object; a found row
			// replaces it entirely.
			returnValue.CustomerGroupID = customergroupid;
			using (var conn = providerFactory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (var cmd = conn.CreateCommand())
				{
					
					cmd.CommandText = "select * from [PrintControlQuotaValueGroup] where CustomerGroupID= @CustomerGroupID";
					cmd.CommandType = CommandType.Text;
					var parameter = cmd.CreateParameter();
					parameter.ParameterName = "@CustomerGroupID";
					parameter.Value = customergroupid;
					cmd.Parameters.Add(parameter);

					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						// If more than one row matches, each read replaces the previous one and
						// the last row wins.
						while (dr.Read())
						{
							returnValue = QuotaValueGroup.SetFromDataReader(dr);
							returnValue._IsNew = false;
						}
					}				
					cmd.Connection.Close();
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Same query and fallback behaviour as GetByIdentity.
		/// </summary>
		public static QuotaValueGroup GetByCustomerGroupID(int customergroupid)
		{
			var providerFactory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			QuotaValueGroup returnValue = new QuotaValueGroup();
			returnValue.CustomerGroupID = customergroupid;
			using (var conn = providerFactory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (var cmd = conn.CreateCommand())
				{
					
					cmd.CommandText = "select * from [PrintControlQuotaValueGroup] where CustomerGroupID= @CustomerGroupID";
					cmd.CommandType = CommandType.Text;
					var parameter = cmd.CreateParameter();
					parameter.ParameterName = "@CustomerGroupID";
					parameter.Value = customergroupid;
					cmd.Parameters.Add(parameter);

					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							returnValue = QuotaValueGroup.SetFromDataReader(dr);
							returnValue._IsNew = false;
						}
					}				
					cmd.Connection.Close();
				}
			}
			return returnValue;
		}
    }
}
