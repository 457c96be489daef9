using System;
using System.Data;
using System.Xml.XPath;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for EventDB.
	/// </summary>
	class EventDB:BaseDB, IEventDB
	{
		/// <summary>
		/// Summary description for EventDB.
		/// </summary>
		public EventDB(string Dsn):base(Dsn)
		{
		}
		
		/// <summary>
		/// Gets the event list by type.
		/// </summary>
		/// <returns>returns the Data Reader instance that caller can use it to read the return set</returns>
		public IDataReader GetAll()
		{
			return Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "event_GetAll");
		}
		
		/// <summary>
		/// Get the e_eventID of an event.
		/// </summary>
		/// <param name="e_eventID">the eventID in database</param>
		/// <returns>returns the Data Reader instance that caller can use it to read the return set</returns>
		public IDataReader  Get(int e_eventID)
		{
			SqlParameter p_e_eventID = new SqlParameter("@e_eventID", e_eventID);
			 
			return Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "event_Get", p_e_eventID);
		}

		public int GetEventID(string eventName)
		{
			// The parameter set is fetched with the return-value parameter included, so index 0 is
			// the return value, 1 is the event name and 2 is the output id.
			SqlParameter [] parameters = Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelperParameterCache.GetSpParameterSet(Dsn,"event_GetEventID",true);
			parameters[1].Value = eventName;
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "event_GetEventID", parameters);
			// A DBNull output means no event has that name, which is reported as -1.
			if(parameters[2].Value == System.DBNull.Value)
				return -1;
			return (int)parameters[2].Value;
		}


		/// <summary>determines if a record exists</summary>
		/// <param name="e_eventID">the eventID in database</param>
		/// <returns>returns the bool value</returns>
		public bool Exists(int e_eventID)
		{
			bool retBool = false;

			SqlParameter p_e_eventID = new SqlParameter("@e_eventID", e_eventID);
			// retBool only sets the initial value, and the procedure writes the real answer into
			// this output parameter.
			SqlParameter p_retval = new SqlParameter("@retval", retBool);
			p_retval.Direction = ParameterDirection.Output;

			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "event_Exists", p_e_eventID, p_retval);
			return (bool)p_retval.Value;
		}

		/// <summary>
		/// These overloads map the values to the procedure's parameters by position, so the
		/// argument order must match the procedure's parameter order.
		/// </summary>
		public void UpdateEventNameAndParam(string oldEventName, string newEventName, string wakeupParam, bool includeInSummary)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(Dsn, "event_UpdateNameAndParam", oldEventName, newEventName, wakeupParam, includeInSummary);
		}

		public void Delete(string eventName)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(Dsn, "event_DeleteByName",eventName);
		}

		public void UpdateIntervalType(string eventName, int intervalType)
		{
			// Index 0 is the return value here as well, so the event id goes to index 1 and the
			// interval type to index 2.
			SqlParameter [] parameters = Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelperParameterCache.GetSpParameterSet(Dsn,"event_UpdateIntervalType",true);
			// An unknown event name gives an id of -1, which is passed to the procedure unchanged.
			parameters[1].Value = GetEventID(eventName);
			parameters[2].Value = intervalType;
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "event_UpdateIntervalType", parameters);
		}

		public bool GetNextScheduledTime(string eventName, out DateTime nextScheduledTime)
		{
			bool retVal = false;
			string sqlSelectString = @"SELECT e_nextScheduledTime FROM [event] WHERE (e_eventName = @eventName)";

			SqlConnection cnnQ = new SqlConnection(Dsn);

			SqlCommand cmdSql = new SqlCommand(sqlSelectString, cnnQ);
			cmdSql.Parameters.AddWithValue("@eventName",eventName);
			cmdSql.CommandTimeout=30;			
			cmdSql.CommandType = CommandType.Text;	
		
			// The connection is opened outside the try, so the finally closes it only after Open
			// has succeeded.
			cmdSql.Connection.Open();
			try
				{
					using(SqlDataReader dr = cmdSql.ExecuteReader())
						{
							// With no matching row the out value is DateTime.MinValue and the
							// method returns false. With duplicate names only the first row is
							// used.
							if(dr.Read())
								{
									nextScheduledTime  = dr.GetDateTime(0);
									retVal = true;
								}
							else
								nextScheduledTime  = DateTime.MinValue;
							dr.Read(); 							
						}									
				}
			finally
				{								
					cmdSql.Connection.Close();					
				}
			return retVal;
			
		}


        /// <summary>
        /// This method will update the scheduled time for the events that are of " once a day " type.
        /// Use this method only after the installation and uninstall.
        /// </summary>
        public void UpdateExistingEventScheduleForUpgrade()
        {
            // SQL errors are logged and swallowed, so callers cannot tell whether the schedule was
            // updated.
            try
                {
                    using (SqlConnection sqlConn = new SqlConnection(Dsn))
                    {
                        using (SqlCommand sqlComm = new SqlCommand("UpdatedefaultScheduleOnUpdate", sqlConn))
                        {
                            sqlComm.CommandType = CommandType.StoredProcedure;
                            sqlComm.Connection.Open();
                            sqlComm.ExecuteNonQuery();
                            sqlComm.Connection.Close();
                        }
                    }
                }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
        }
        


	}
}
