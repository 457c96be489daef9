using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	public class Queue : ConfigSetBase 
	{
		/// <summary>
		/// Nothing shown here resets this flag after SaveToDB, so a second Save on the same object
		/// writes again.
		/// </summary>
		protected bool _Changed = false;
		protected int _q_queueID = -1;
		protected int _q_ComputersID = -1;
		protected int _q_printerID = -1;
		protected string _q_queueName = "";
		protected string _q_shareName = "";
		protected bool _q_shared = false;
		protected bool _q_published = false;
		protected Int64 _q_statusID = -1;
		protected Int32 _q_statusStringID = -1;
		protected DateTime _q_lastComm = new DateTime();
		protected DateTime _q_lastCommAttempt = new DateTime();
		protected string _q_location = "";
		protected string _q_driverName = "";
		protected string _q_portName = "";
		protected Int32 _q_portType = -1;
		protected string _q_networkAddress = "";
		protected string _q_ipAddress = "";
		protected string _q_portMonitorName = "";
		protected bool _q_accounting = false;
		protected string _q_comment = "";
		protected bool _q_addedByJTA = false;
		
		/// <summary>
		/// Creates an unsaved queue whose ID is -1 until the first save inserts it.
		/// </summary>
		public Queue()
		{
		}

		/// <summary>
		/// Loads right away, so a database or connection failure surfaces as an exception from the
		/// constructor.
		/// </summary>
		public Queue(int id)
		{
			_q_queueID = id;
			LoadFromDB();
		}

		public virtual int q_queueID
		{
			get 
			{
				return _q_queueID;
			}
			set
			{
				// Once _Changed is true it stays true, so setting a field back to its old value
				// does not clear it; the flag only goes from false to true when the new value
				// differs.
				_Changed = (!_Changed) ? !value.Equals(_q_queueID) : _Changed;
				_q_queueID = value;
			}
		}
		public virtual int q_ComputersID
		{
			get 
			{
				return _q_ComputersID;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_ComputersID) : _Changed;
				_q_ComputersID = value;
			}
		}
		public virtual int q_printerID
		{
			get 
			{
				return _q_printerID;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_printerID) : _Changed;
				_q_printerID = value;
			}
		}
		public virtual string q_queueName
		{
			get 
			{
				return _q_queueName;
			}
			set
			{
				// Comparing with value.Equals throws NullReferenceException when null is assigned,
				// so string properties expect non-null values; the fields start as empty strings.
				_Changed = (!_Changed) ? !value.Equals(_q_queueName) : _Changed;
				_q_queueName = value;
			}
		}
		public virtual string q_shareName
		{
			get 
			{
				return _q_shareName;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_shareName) : _Changed;
				_q_shareName = value;
			}
		}
		public virtual bool q_shared
		{
			get 
			{
				return _q_shared;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_shared) : _Changed;
				_q_shared = value;
			}
		}
		public virtual bool q_published
		{
			get 
			{
				return _q_published;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_published) : _Changed;
				_q_published = value;
			}
		}
		public virtual Int64 q_statusID
		{
			get 
			{
				return _q_statusID;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_statusID) : _Changed;
				_q_statusID = value;
			}
		}
		public virtual Int32 q_statusStringID
		{
			get 
			{
				return _q_statusStringID;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_statusStringID) : _Changed;
				_q_statusStringID = value;
			}
		}
		public virtual DateTime q_lastComm
		{
			get 
			{
				return _q_lastComm;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_lastComm) : _Changed;
				_q_lastComm = value;
			}
		}
		public virtual DateTime q_lastCommAttempt
		{
			get 
			{
				return _q_lastCommAttempt;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_lastCommAttempt) : _Changed;
				_q_lastCommAttempt = value;
			}
		}
		public virtual string q_location
		{
			get 
			{
				return _q_location;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_location) : _Changed;
				_q_location = value;
			}
		}
		public virtual string q_driverName
		{
			get 
			{
				return _q_driverName;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_driverName) : _Changed;
				_q_driverName = value;
			}
		}
		public virtual string q_portName
		{
			get 
			{
				return _q_portName;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_portName) : _Changed;
				_q_portName = value;
			}
		}
		public virtual Int32 q_portType
		{
			get 
			{
				return _q_portType;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_portType) : _Changed;
				_q_portType = value;
			}
		}
		public virtual string q_networkAddress
		{
			get 
			{
				return _q_networkAddress;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_networkAddress) : _Changed;
				_q_networkAddress = value;
			}
		}
		public virtual string q_ipAddress
		{
			get 
			{
				return _q_ipAddress;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_ipAddress) : _Changed;
				_q_ipAddress = value;
			}
		}
		public virtual string q_portMonitorName
		{
			get 
			{
				return _q_portMonitorName;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_portMonitorName) : _Changed;
				_q_portMonitorName = value;
			}
		}
		public virtual bool q_accounting
		{
			get 
			{
				return _q_accounting;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_accounting) : _Changed;
				_q_accounting = value;
			}
		}
		public virtual string q_comment
		{
			get 
			{
				return _q_comment;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_comment) : _Changed;
				_q_comment = value;
			}
		}
		public virtual bool q_addedByJTA
		{
			get 
			{
				return _q_addedByJTA;
			}
			set
			{
				_Changed = (!_Changed) ? !value.Equals(_q_addedByJTA) : _Changed;
				_q_addedByJTA = value;
			}
		}

		public virtual void Save()
		{
			// Skips the database round trip when no setter changed a value; values loaded by
			// LoadFromDB are written to the fields directly and never set this flag.
			if (_Changed) 
				SaveToDB();
		}

		
	
		/// <summary>
		/// Reads the row whose q_queueID equals the current ID; when no row matches, every field
		/// keeps its default, so a missing queue looks like an empty new object with that ID.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			using(SqlCommand cmd = new SqlCommand( "select * from Queue where q_queueID = @q_queueID", new SqlConnection( CWWLib.Common.getDSN() )))
            {
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.Add("@q_queueID", SqlDbType.Int ).Value = _q_queueID;
				cmd.Connection.Open();
				using(SqlDataReader sr = cmd.ExecuteReader())
				{
					if ( sr.Read() ) 
                    {
						// Columns holding NULL leave the field at its default, so a NULL in the
						// table reads back as -1, "", false or DateTime.MinValue.
						if( sr[ "q_queueID" ] != DBNull.Value ) _q_queueID = ( Int32 ) sr[ "q_queueID" ];
						if( sr[ "q_ComputersID" ] != DBNull.Value ) _q_ComputersID = ( Int32 ) sr[ "q_ComputersID" ];
						if( sr[ "q_printerID" ] != DBNull.Value ) _q_printerID = ( Int32 ) sr[ "q_printerID" ];
						if( sr[ "q_queueName" ] != DBNull.Value ) _q_queueName = ( string ) sr[ "q_queueName" ].ToString();
						if( sr[ "q_shareName" ] != DBNull.Value ) _q_shareName = ( string ) sr[ "q_shareName" ].ToString();
						if( sr[ "q_shared" ] != DBNull.Value ) _q_shared = ( bool ) sr[ "q_shared" ];
						if( sr[ "q_published" ] != DBNull.Value ) _q_published = ( bool ) sr[ "q_published" ];
						// The direct cast requires the column to be bigint; a column of any other
						// numeric type makes the unboxing throw InvalidCastException.
						if( sr[ "q_statusID" ] != DBNull.Value ) _q_statusID = ( Int64 ) sr[ "q_statusID" ];
						if( sr[ "q_statusStringID" ] != DBNull.Value ) _q_statusStringID = ( Int32 ) sr[ "q_statusStringID" ];
						if( sr[ "q_lastComm" ] != DBNull.Value ) _q_lastComm = ( DateTime ) sr[ "q_lastComm" ];
						if( sr[ "q_lastCommAttempt" ] != DBNull.Value ) _q_lastCommAttempt = ( DateTime ) sr[ "q_lastCommAttempt" ];
						if( sr[ "q_location" ] != DBNull.Value ) _q_location = ( string ) sr[ "q_location" ].ToString();
						if( sr[ "q_driverName" ] != DBNull.Value ) _q_driverName = ( string ) sr[ "q_driverName" ].ToString();
						if( sr[ "q_portName" ] != DBNull.Value ) _q_portName = ( string ) sr[ "q_portName" ].ToString();
						if( sr[ "q_portType" ] != DBNull.Value ) _q_portType = ( Int32 ) sr[ "q_portType" ];
						if( sr[ "q_networkAddress" ] != DBNull.Value ) _q_networkAddress = ( string ) sr[ "q_networkAddress" ].ToString();
						if( sr[ "q_ipAddress" ] != DBNull.Value ) _q_ipAddress = ( string ) sr[ "q_ipAddress" ].ToString();
						if( sr[ "q_portMonitorName" ] != DBNull.Value ) _q_portMonitorName = ( string ) sr[ "q_portMonitorName" ].ToString();
						if( sr[ "q_accounting" ] != DBNull.Value ) _q_accounting = ( bool ) sr[ "q_accounting" ];
						if( sr[ "q_comment" ] != DBNull.Value ) _q_comment = ( string ) sr[ "q_comment" ].ToString();
						if( sr[ "q_addedByJTA" ] != DBNull.Value ) _q_addedByJTA = ( bool ) sr[ "q_addedByJTA" ];
					}
				}
				// Closing is also covered by disposal only for the command; the connection created
				// inline is closed here, so an exception before this line leaves it open until
				// collected.
				cmd.Connection.Close();
			}
		}

		protected virtual void SaveToDB()
		{
			StringBuilder tmpQuery = new StringBuilder();
			// Upsert keyed on q_queueID: a new object keeps the default -1, which matches no row,
			// so the INSERT branch runs and the identity column supplies the real ID.
			tmpQuery.AppendLine("if not exists(select q_queueID from dbo.Queue where q_queueID = @q_queueID)");
			tmpQuery.AppendLine("BEGIN");
			// q_queueID is left out of the insert column list because the database assigns it; the
			// column order here must match the values list below one for one.
			tmpQuery.AppendLine("  INSERT INTO dbo.Queue (");
			tmpQuery.AppendLine("q_ComputersID," );
			tmpQuery.AppendLine("q_printerID," );
			tmpQuery.AppendLine("q_queueName," );
			tmpQuery.AppendLine("q_shareName," );
			tmpQuery.AppendLine("q_shared," );
			tmpQuery.AppendLine("q_published," );
			tmpQuery.AppendLine("q_statusID," );
			tmpQuery.AppendLine("q_statusStringID," );
			tmpQuery.AppendLine("q_lastComm," );
			tmpQuery.AppendLine("q_lastCommAttempt," );
			tmpQuery.AppendLine("q_location," );
			tmpQuery.AppendLine("q_driverName," );
			tmpQuery.AppendLine("q_portName," );
			tmpQuery.AppendLine("q_portType," );
			tmpQuery.AppendLine("q_networkAddress," );
			tmpQuery.AppendLine("q_ipAddress," );
			tmpQuery.AppendLine("q_portMonitorName," );
			tmpQuery.AppendLine("q_accounting," );
			tmpQuery.AppendLine("q_comment," );
			tmpQuery.AppendLine("q_addedByJTA" );
			tmpQuery.AppendLine(") values (");
			tmpQuery.AppendLine("@q_ComputersID," );
			tmpQuery.AppendLine("@q_printerID," );
			tmpQuery.AppendLine("@q_queueName," );
			tmpQuery.AppendLine("@q_shareName," );
			tmpQuery.AppendLine("@q_shared," );
			tmpQuery.AppendLine("@q_published," );
			tmpQuery.AppendLine("@q_statusID," );
			tmpQuery.AppendLine("@q_statusStringID," );
			tmpQuery.AppendLine("@q_lastComm," );
			tmpQuery.AppendLine("@q_lastCommAttempt," );
			tmpQuery.AppendLine("@q_location," );
			tmpQuery.AppendLine("@q_driverName," );
			tmpQuery.AppendLine("@q_portName," );
			tmpQuery.AppendLine("@q_portType," );
			tmpQuery.AppendLine("@q_networkAddress," );
			tmpQuery.AppendLine("@q_ipAddress," );
			tmpQuery.AppendLine("@q_portMonitorName," );
			tmpQuery.AppendLine("@q_accounting," );
			tmpQuery.AppendLine("@q_comment," );
			tmpQuery.AppendLine("@q_addedByJTA" );
			tmpQuery.AppendLine(")");
			tmpQuery.AppendLine("END");
			tmpQuery.AppendLine("ELSE");
			tmpQuery.AppendLine("BEGIN");
			tmpQuery.AppendLine("UPDATE dbo.Queue SET ");
			tmpQuery.AppendLine("q_ComputersID = @q_ComputersID,");
			tmpQuery.AppendLine("q_printerID = @q_printerID,");
			tmpQuery.AppendLine("q_queueName = @q_queueName,");
			tmpQuery.AppendLine("q_shareName = @q_shareName,");
			tmpQuery.AppendLine("q_shared = @q_shared,");
			tmpQuery.AppendLine("q_published = @q_published,");
			tmpQuery.AppendLine("q_statusID = @q_statusID,");
			tmpQuery.AppendLine("q_statusStringID = @q_statusStringID,");
			tmpQuery.AppendLine("q_lastComm = @q_lastComm,");
			tmpQuery.AppendLine("q_lastCommAttempt = @q_lastCommAttempt,");
			tmpQuery.AppendLine("q_location = @q_location,");
			tmpQuery.AppendLine("q_driverName = @q_driverName,");
			tmpQuery.AppendLine("q_portName = @q_portName,");
			tmpQuery.AppendLine("q_portType = @q_portType,");
			tmpQuery.AppendLine("q_networkAddress = @q_networkAddress,");
			tmpQuery.AppendLine("q_ipAddress = @q_ipAddress,");
			tmpQuery.AppendLine("q_portMonitorName = @q_portMonitorName,");
			tmpQuery.AppendLine("q_accounting = @q_accounting,");
			tmpQuery.AppendLine("q_comment = @q_comment,");
			tmpQuery.AppendLine("q_addedByJTA = @q_addedByJTA");
			tmpQuery.AppendLine("WHERE");
			tmpQuery.AppendLine("	q_queueID = @q_queueID");
			tmpQuery.AppendLine("END");
			// The batch ends with SELECT @@IDENTITY, which returns the last identity value
			// generated in this session; after the INSERT branch that is the new q_queueID, after
			// the UPDATE branch no identity is produced here and the result is NULL, so the ID
			// stays as loaded.
			tmpQuery.AppendLine("Select @@Identity");
			string sqlCommand = "";
			// The assembled text passes through FormatString before execution, and the command
			// runs the formatted output, not tmpQuery itself.
			MimeZo.SecurityProvider.SecurityCommonDb.FormatString( out sqlCommand, tmpQuery.ToString(), true);
			using(SqlCommand cmd = new SqlCommand(sqlCommand, new SqlConnection( CWWLib.Common.getDSN() )))
			{
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.Add("@q_queueID", SqlDbType.Int ).Value = _q_queueID;
				cmd.Parameters.Add("@q_ComputersID", SqlDbType.Int ).Value = _q_ComputersID;
				cmd.Parameters.Add("@q_printerID", SqlDbType.Int ).Value = _q_printerID;
				cmd.Parameters.Add("@q_queueName", SqlDbType.NVarChar ).Value = _q_queueName;
				cmd.Parameters.Add("@q_shareName", SqlDbType.NVarChar ).Value = _q_shareName;
				cmd.Parameters.Add("@q_shared", SqlDbType.Bit ).Value = _q_shared;
				cmd.Parameters.Add("@q_published", SqlDbType.Bit ).Value = _q_published;
				cmd.Parameters.Add("@q_statusID", SqlDbType.BigInt ).Value = _q_statusID;
				cmd.Parameters.Add("@q_statusStringID", SqlDbType.Int ).Value = _q_statusStringID;
				// SQL Server datetime cannot hold dates before 1753-01-01, while an unset DateTime
				// is 0001-01-01; such values are raised to SqlDateTime.MinValue so the parameter
				// stays in range.
				cmd.Parameters.Add("@q_lastComm", SqlDbType.DateTime ).Value = ( _q_lastComm > System.Data.SqlTypes.SqlDateTime.MinValue.Value ) ? _q_lastComm : System.Data.SqlTypes.SqlDateTime.MinValue.Value ;
				cmd.Parameters.Add("@q_lastCommAttempt", SqlDbType.DateTime ).Value = ( _q_lastCommAttempt > System.Data.SqlTypes.SqlDateTime.MinValue.Value ) ? _q_lastCommAttempt : System.Data.SqlTypes.SqlDateTime.MinValue.Value ;
				cmd.Parameters.Add("@q_location", SqlDbType.NVarChar ).Value = _q_location;
				cmd.Parameters.Add("@q_driverName", SqlDbType.NVarChar ).Value = _q_driverName;
				cmd.Parameters.Add("@q_portName", SqlDbType.NVarChar ).Value = _q_portName;
				cmd.Parameters.Add("@q_portType", SqlDbType.Int ).Value = _q_portType;
				cmd.Parameters.Add("@q_networkAddress", SqlDbType.NVarChar ).Value = _q_networkAddress;
				cmd.Parameters.Add("@q_ipAddress", SqlDbType.NVarChar ).Value = _q_ipAddress;
				cmd.Parameters.Add("@q_portMonitorName", SqlDbType.NVarChar ).Value = _q_portMonitorName;
				cmd.Parameters.Add("@q_accounting", SqlDbType.Bit ).Value = _q_accounting;
				cmd.Parameters.Add("@q_comment", SqlDbType.NVarChar ).Value = _q_comment;
				cmd.Parameters.Add("@q_addedByJTA", SqlDbType.Bit ).Value = _q_addedByJTA;
				cmd.Connection.Open();
				object oid = cmd.ExecuteScalar();
				// ExecuteScalar returns DBNull when the UPDATE branch ran, and DBNull.ToString()
				// is empty, so the length test keeps the existing ID in that case; a non-empty
				// result is parsed back as an int, replacing -1 after an insert.
				if ( oid.ToString().Length > 0 )
					_q_queueID = int.Parse( oid.ToString() );
				cmd.Connection.Close();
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
