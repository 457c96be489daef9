using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
	/// <summary>
	/// Holds one job-validation options record and tracks whether any setter changed it, so Save
	/// writes only when something differs from what was loaded or set before.
	/// </summary>
	public class JobValidationOptsBase : ConfigSetBase
	{
		protected bool _Changed;
		
		protected Guid _JobValidationOptsID;
		protected string _DeployUsersGroup;
		protected bool _ValidationModeEnabled = false;
		/// <summary>
		/// -1 is the value kept when nothing has been loaded or set. It is also what gets saved if
		/// no value is assigned first.
		/// </summary>
		protected int _ValidationModeValue = -1;
		protected bool _ValidationScopeEnabled = false;
		protected int _ValidationScopeValue = -1;
		protected bool _ValidationServerEnabled = false;
		protected int _ValidationServerValue = -1;
		protected string _OtherValidationServerValue = "";
		protected bool _CommFailPolicyEnabled = false;
		protected bool _CommFailPolicyAccessValue = false;
		protected bool _DeployAllUsersEnabled = false;
		protected bool _DeployUsersToDeviceEnabled = false;
		protected int  _DeployUsersToDeviceValue = -1;
		protected int  _DeployUsersToDeviceType = -1;
		protected bool _EnablementEnabled = false;
		protected int _EnablementValue = -1;

		/// <summary>
		/// Loads nothing. All fields keep their initial values until they are set.
		/// </summary>
		public JobValidationOptsBase(){}

		/// <summary>
		/// Loads at construction time by id. The object is filled from the database before the
		/// caller can use it.
		/// </summary>
		public JobValidationOptsBase(Guid id)
		{
			_JobValidationOptsID = id;
			LoadFromDB();
		}

		public JobValidationOptsBase(int policyID)
		{
			// PolicyID must be assigned before LoadFromDB, because the load picks its query from
			// PolicyID.
			this.PolicyID = policyID;
			LoadFromDB();
		}

		public virtual Guid JobValidationOptsID
		{
			get{ return _JobValidationOptsID; }
			set
			{
				// The change flag is sticky: once true it stays true, even if a later set restores
				// the first value. Every setter below follows the same rule.
				_Changed = _Changed ? true : !value.Equals(_JobValidationOptsID);
				_JobValidationOptsID = value;
			}
		}

		public virtual bool ValidationModeEnabled
		{
			get{ return _ValidationModeEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_ValidationModeEnabled);
				_ValidationModeEnabled = value; 
			}
		}
		public virtual int ValidationModeValue
		{
			get{ return _ValidationModeValue; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_ValidationModeValue);
				_ValidationModeValue = value; 
			}
		}
		public virtual bool ValidationScopeEnabled
		{
			get{ return _ValidationScopeEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_ValidationScopeEnabled);
				_ValidationScopeEnabled = value; 
			}
		}
		public virtual int ValidationScopeValue
		{
			get{ return _ValidationScopeValue; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_ValidationScopeValue);
				_ValidationScopeValue = value; 
			}
		}
		public virtual bool ValidationServerEnabled
		{
			get{ return _ValidationServerEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_ValidationServerEnabled);
				_ValidationServerEnabled = value; 
			}
		}
		public virtual int ValidationServerValue
		{
			get{ return _ValidationServerValue; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_ValidationServerValue);
				_ValidationServerValue = value; 
			}
		}
		public virtual string OtherValidationServerValue 
		{
			get{ return _OtherValidationServerValue; }
			set 
			{
				// string.Equals treats two nulls as equal and null versus "" as different, so
				// changing null to "" marks the object changed.
				_Changed = _Changed ? true : !string.Equals(value, _OtherValidationServerValue);
				_OtherValidationServerValue = value; 
			}
		}
		public virtual bool CommFailPolicyEnabled
		{
			get{ return _CommFailPolicyEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_CommFailPolicyEnabled);
				_CommFailPolicyEnabled = value; 
			}
		}
		public virtual bool CommFailPolicyAccessValue
		{
			get{ return _CommFailPolicyAccessValue; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_CommFailPolicyAccessValue);
				_CommFailPolicyAccessValue = value; 
			}
		}
		public virtual bool DeployAllUsersEnabled
		{
			get{ return _DeployAllUsersEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_DeployAllUsersEnabled);
				_DeployAllUsersEnabled = value; 
			}
		}
		public virtual bool DeployUsersToDeviceEnabled
		{
			get{ return _DeployUsersToDeviceEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_DeployUsersToDeviceEnabled);
				_DeployUsersToDeviceEnabled = value; 
			}
		}
		public virtual int DeployUsersToDeviceValue
		{
			get{ return _DeployUsersToDeviceValue; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_DeployUsersToDeviceValue);
				_DeployUsersToDeviceValue = value; 
			}
		}
		public virtual int DeployUsersToDeviceType
		{
			get{ return _DeployUsersToDeviceType; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_DeployUsersToDeviceType);
				_DeployUsersToDeviceType = value; 
			}
		}
		public virtual bool EnablementEnabled
		{
			get{ return _EnablementEnabled; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_EnablementEnabled);
				_EnablementEnabled = value; 
			}
		}
		public virtual int EnablementValue
		{
			get{ return _EnablementValue; }
			set 
			{
				_Changed = _Changed ? true : !value.Equals(_EnablementValue);
				_EnablementValue = value; 
			}
		}
		public virtual string DeployUsersGroup
		{
			get{ return _DeployUsersGroup; }
			set 
			{
				_Changed = _Changed ? true : !string.Equals(value, _DeployUsersGroup);
				_DeployUsersGroup = value; 
			}
		}

		
		/// <summary>
		/// Does nothing unless a setter changed a value. LoadFromDB writes the fields directly, so
		/// a fresh load leaves the object unchanged and a Save right after it writes nothing.
		/// </summary>
		public virtual void Save()
		{
			if(_Changed)
			{
				// Printer-scoped settings go to the device path, and all others go to the
				// database.
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
			}
		}

		protected virtual void LoadFromDB()
		{
			string query = @"select * from NewCSJobAccountingJobValidationOpts where JobValidationOptsID = @JobValidationOptsID";
			// A positive PolicyID takes priority and selects the stored procedure. With zero or a
			// negative PolicyID, the row is looked up by JobValidationOptsID instead.
			if(PolicyID>0)
				query = "Policy_Get_NewCSJobAccountingJobValidationOptsByPolicyID";

			// The command text and its type are chosen together. A stored-procedure name sent as
			// Text, or a SELECT sent as StoredProcedure, would fail.
			using(SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				if(PolicyID>0)
				{
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@PolicyID", SqlDbType.Int).Value = this.PolicyID;
				}
				else
				{
					command.CommandType = CommandType.Text;
					command.Parameters.Add("@JobValidationOptsID", SqlDbType.UniqueIdentifier).Value = this._JobValidationOptsID;	
				}
				
				// The connection must be opened explicitly before ExecuteReader, since the command
				// was given a new, unopened connection.
				command.Connection.Open();
				using(SqlDataReader dr = command.ExecuteReader())
				{
					// Only the first row is read. If no row is returned, every field keeps its
					// initial value (-1, false or ""), so -1 in an int field can mean "no stored
					// value".
					if(dr.Read())
					{		
						// A NULL column leaves its field untouched rather than overwriting it, so
						// a partly filled row mixes stored values with the initial ones.
						if(dr["JobValidationOptsID"]!=DBNull.Value)
							this._JobValidationOptsID = (Guid)dr["JobValidationOptsID"];
						if(dr["ValidationModeEnabled"]!=DBNull.Value)
							this._ValidationModeEnabled = (bool)dr["ValidationModeEnabled"];
						if(dr["ValidationModeValue"]!=DBNull.Value)
							this._ValidationModeValue = (int)dr["ValidationModeValue"];
						if(dr["ValidationScopeEnabled"]!=DBNull.Value)
							this._ValidationScopeEnabled = (bool)dr["ValidationScopeEnabled"];
						if(dr["ValidationScopeValue"]!=DBNull.Value)
							this._ValidationScopeValue = (int)dr["ValidationScopeValue"];
						if(dr["ValidationServerEnabled"]!=DBNull.Value)
							this._ValidationServerEnabled = (bool)dr["ValidationServerEnabled"];
						if(dr["ValidationServerValue"]!=DBNull.Value)
							this._ValidationServerValue = (int)dr["ValidationServerValue"];
						if(dr["CommFailPolicyEnabled"]!=DBNull.Value)
							this._CommFailPolicyEnabled = (bool)dr["CommFailPolicyEnabled"];
						if(dr["CommFailPolicyAccessValue"]!=DBNull.Value)
							this._CommFailPolicyAccessValue = (bool)dr["CommFailPolicyAccessValue"];
						if(dr["DeployAllUsersEnabled"]!=DBNull.Value)
							this._DeployAllUsersEnabled = (bool)dr["DeployAllUsersEnabled"];
						if(dr["DeployUsersToDeviceEnabled"]!=DBNull.Value)
							this._DeployUsersToDeviceEnabled = (bool)dr["DeployUsersToDeviceEnabled"];
						if(dr["DeployUsersToDeviceValue"]!=DBNull.Value)
							this._DeployUsersToDeviceValue = (int)dr["DeployUsersToDeviceValue"];
						if(dr["DeployUsersToDeviceType"]!=DBNull.Value)
							this._DeployUsersToDeviceType = (int)dr["DeployUsersToDeviceType"];
						if(dr["OtherValidationServerValue"]!=DBNull.Value)
							this._OtherValidationServerValue = (string)dr["OtherValidationServerValue"];
						if(dr["EnablementEnabled"]!=DBNull.Value)
							this._EnablementEnabled = (bool)dr["EnablementEnabled"];
						if(dr["EnablementValue"]!=DBNull.Value)
							this._EnablementValue = (int)dr["EnablementValue"];
						
					}
				}
				command.Connection.Close();
			}			
		}
		
		protected virtual void SaveToDB()
		{
			StringBuilder sqlCode = new StringBuilder();
			// Works as an upsert keyed on JobValidationOptsID: it inserts when no row has this id
			// and updates that row otherwise. Two objects sharing an id therefore write to the
			// same row.
			sqlCode.AppendLine("if not exists(select JobValidationOptsID from dbo.NewCSJobAccountingJobValidationOpts where JobValidationOptsID = @JobValidationOptsID)");
			sqlCode.AppendLine("BEGIN");
			sqlCode.AppendLine("  INSERT INTO dbo.NewCSJobAccountingJobValidationOpts (");
			sqlCode.AppendLine("JobValidationOptsID,");
			sqlCode.AppendLine("ValidationModeEnabled,");
			sqlCode.AppendLine("ValidationModeValue,");
			sqlCode.AppendLine("ValidationScopeEnabled,");
			sqlCode.AppendLine("ValidationScopeValue,");
			sqlCode.AppendLine("ValidationServerEnabled,");
			sqlCode.AppendLine("ValidationServerValue,");
			sqlCode.AppendLine("CommFailPolicyEnabled,");
			sqlCode.AppendLine("CommFailPolicyAccessValue,");
			sqlCode.AppendLine("DeployAllUsersEnabled,");
			sqlCode.AppendLine("DeployUsersToDeviceEnabled,");
			sqlCode.AppendLine("DeployUsersToDeviceValue,");
			sqlCode.AppendLine("DeployUsersToDeviceType,");
			sqlCode.AppendLine("OtherValidationServerValue,");
			sqlCode.AppendLine("EnablementEnabled,");
			sqlCode.AppendLine("EnablementValue");
			sqlCode.AppendLine(") values (");
			sqlCode.AppendLine("@JobValidationOptsID,");
			sqlCode.AppendLine("@ValidationModeEnabled,");
			sqlCode.AppendLine("@ValidationModeValue,");
			sqlCode.AppendLine("@ValidationScopeEnabled,");
			sqlCode.AppendLine("@ValidationScopeValue,");
			sqlCode.AppendLine("@ValidationServerEnabled,");
			sqlCode.AppendLine("@ValidationServerValue,");
			sqlCode.AppendLine("@CommFailPolicyEnabled,");
			sqlCode.AppendLine("@CommFailPolicyAccessValue,");
			sqlCode.AppendLine("@DeployAllUsersEnabled,");
			sqlCode.AppendLine("@DeployUsersToDeviceEnabled,");
			sqlCode.AppendLine("@DeployUsersToDeviceValue,");
			sqlCode.AppendLine("@DeployUsersToDeviceType,");
			sqlCode.AppendLine("@OtherValidationServerValue,");
			sqlCode.AppendLine("@EnablementEnabled,");
			sqlCode.AppendLine("@EnablementValue");
			sqlCode.AppendLine(")");
			sqlCode.AppendLine("END");
			sqlCode.AppendLine("ELSE");
			sqlCode.AppendLine("BEGIN");
			sqlCode.AppendLine("UPDATE dbo.NewCSJobAccountingJobValidationOpts SET ");
			// Setting the key to itself leaves the key unchanged. It keeps the SET list parallel
			// to the INSERT column list.
			sqlCode.AppendLine("JobValidationOptsID = @JobValidationOptsID,");
			sqlCode.AppendLine("ValidationModeEnabled = @ValidationModeEnabled,");
			sqlCode.AppendLine("ValidationModeValue = @ValidationModeValue,");
			sqlCode.AppendLine("ValidationScopeEnabled = @ValidationScopeEnabled,");
			sqlCode.AppendLine("ValidationScopeValue = @ValidationScopeValue,");
			sqlCode.AppendLine("ValidationServerEnabled = @ValidationServerEnabled,");
			sqlCode.AppendLine("ValidationServerValue = @ValidationServerValue,");
			sqlCode.AppendLine("CommFailPolicyEnabled = @CommFailPolicyEnabled,");
			sqlCode.AppendLine("CommFailPolicyAccessValue = @CommFailPolicyAccessValue,");
			sqlCode.AppendLine("DeployAllUsersEnabled = @DeployAllUsersEnabled,");
			sqlCode.AppendLine("DeployUsersToDeviceEnabled = @DeployUsersToDeviceEnabled,");
			sqlCode.AppendLine("DeployUsersToDeviceValue = @DeployUsersToDeviceValue,");
			sqlCode.AppendLine("DeployUsersToDeviceType = @DeployUsersToDeviceType,");
			sqlCode.AppendLine("OtherValidationServerValue = @OtherValidationServerValue,");
			sqlCode.AppendLine("EnablementEnabled = @EnablementEnabled,");
			sqlCode.AppendLine("EnablementValue = @EnablementValue");
			sqlCode.AppendLine("WHERE");
			sqlCode.AppendLine("	JobValidationOptsID = @JobValidationOptsID");
			sqlCode.AppendLine("END");
			sqlCode.AppendLine("Select @@Identity");
			string sqlCommand = string.Empty;

			// The formatted string produced here, not sqlCode itself, is what gets executed.
			SecurityCommonDb.FormatString(out sqlCommand, sqlCode.ToString(), true);
			
			using(SqlCommand command = new SqlCommand(sqlCommand, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;
									
				// Every placeholder in the SQL text needs a parameter with the same name here. A
				// name missing on either side makes the command fail when it runs.
				command.Parameters.Add("@JobValidationOptsID", SqlDbType.UniqueIdentifier).Value = this._JobValidationOptsID;	
				command.Parameters.Add("@ValidationModeEnabled", SqlDbType.Bit).Value = this._ValidationModeEnabled;
				command.Parameters.Add("@ValidationModeValue", SqlDbType.Int).Value = this._ValidationModeValue;
				command.Parameters.Add("@ValidationScopeEnabled", SqlDbType.Bit).Value = this._ValidationScopeEnabled;
				command.Parameters.Add("@ValidationScopeValue", SqlDbType.Int).Value = this._ValidationScopeValue;
				command.Parameters.Add("@ValidationServerEnabled", SqlDbType.Bit).Value = this._ValidationServerEnabled;
				command.Parameters.Add("@ValidationServerValue", SqlDbType.Int).Value = this._ValidationServerValue;
				command.Parameters.Add("@CommFailPolicyEnabled", SqlDbType.Bit).Value = this._CommFailPolicyEnabled;
				command.Parameters.Add("@CommFailPolicyAccessValue", SqlDbType.Bit).Value = this._CommFailPolicyAccessValue;
				command.Parameters.Add("@DeployAllUsersEnabled", SqlDbType.Bit).Value = this._DeployAllUsersEnabled;
				command.Parameters.Add("@DeployUsersToDeviceEnabled", SqlDbType.Bit).Value = this._DeployUsersToDeviceEnabled;
				command.Parameters.Add("@DeployUsersToDeviceValue", SqlDbType.Int).Value = this._DeployUsersToDeviceValue;
				command.Parameters.Add("@DeployUsersToDeviceType", SqlDbType.Int).Value = this._DeployUsersToDeviceType;
				// A null or empty value is stored as an empty string, never as NULL. A value saved
				// as null therefore reloads as "".
				command.Parameters.Add("@OtherValidationServerValue", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(this._OtherValidationServerValue)?"":this._OtherValidationServerValue;
				command.Parameters.Add("@EnablementEnabled", SqlDbType.Int).Value = this._EnablementEnabled;
				command.Parameters.Add("@EnablementValue", SqlDbType.Int).Value = this._EnablementValue;

				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Device load and save do nothing here. Subclasses override them for printers.
		/// </summary>
		protected virtual void LoadFromDevice()
		{
		}
		
		protected virtual void SaveToDevice()
		{
		}
	}
}
