/*
 * Reads and writes the event table through stored procedures called with SqlHelper, using the
 * connection string given to the constructor for every call. Get and GetAll return open readers.
 * Insert sends the event fields and reads the new ID back from an output parameter. Update,
 * UpdateUserCredential and Delete write without returning anything. Every method is virtual; the
 * Access subclass in this document overrides GetAll, Update and ExecuteNonQuerySproc with OleDb
 * command text and keeps the rest. Update and UpdateUserCredential log and swallow a fixed set of
 * exception types. Insert, Delete, Get, GetAll and ExecuteNonQuerySproc let every exception reach
 * the caller.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

using Obrefen.Scheduler;

namespace Obrefen.SchedulerDB.Base
{
	//-----------------------------------------------------------------------------
	///<summary>
	/// Data access class for event
	///</summary>
	public class EventDB
	{
        /// <summary>
        /// Used by every helper call in this class and in the Access subclass, and assigned only in
        /// the constructor. A null or wrong value is not checked there; it only shows up when a
        /// method first runs a command.
        /// </summary>
        protected string m_connectionString;

		/// <summary>
		/// Constructor takes one parameter - the connection string
		/// </summary>
		/// <param name="connectionString"></param>
		public EventDB(string connectionString)
		{
            m_connectionString = connectionString;
 		}

        //-----------------------------------------------------------------------------
        ///<summary>
        ///Updates a data row in the event table
        ///@param eventID - unique id for event
        ///@param name - name of event
        ///@param poolID - eventpoolID's that applies to event
        ///@param className - class that runs event
        ///@param assemblyName - class's assembly filename
        ///@param interval - interval of the event
        ///@param intervalType - 1 = minutes, 2 hours, 3 days, 4 weeks
        ///@param nextScheduledTime - next time event should run
        ///@param wakeupParam - to be passed to event
        ///@param invokeOnRestart - call event when restart occurs
        ///@param timeoutMinutes - calls thread.interrupt when execution time exceded
        ///@param disabled - if true, the scheduler will skip this event
        ///@param includeInSummary - when true, event is included in automatic job summaries
        ///@param includeInXDMSummary - when set to true, automatic job summaries to the XDM get generated 
        ///</summary>
        public virtual void Update(int eventID, string name, int poolID, string className, string assemblyName,
            long interval, int intervalType, DateTime nextScheduledTime, string wakeupParam, bool invokeOnRestart,
            int timeoutMinutes, bool disabled, bool includeInSummary, bool includeInXDMSummary)
        {
            // The parameter name strings must match the ones event_Update declares. The e_ names
            // mirror the column names the Access subclass writes in its UPDATE text, so a column
            // change touches both classes.
            try
            {
                //---------------
                System.Data.SqlClient.SqlParameter parameterEventID = new System.Data.SqlClient.SqlParameter("@e_eventID", eventID);

                System.Data.SqlClient.SqlParameter parameterEventName = new System.Data.SqlClient.SqlParameter("@e_eventName", name);

                System.Data.SqlClient.SqlParameter parameterPoolID = new System.Data.SqlClient.SqlParameter("@e_pool", poolID);

                System.Data.SqlClient.SqlParameter parameterClassName = new System.Data.SqlClient.SqlParameter("@e_className", className);

                System.Data.SqlClient.SqlParameter parameterInterval = new System.Data.SqlClient.SqlParameter("@e_interval", interval);

                System.Data.SqlClient.SqlParameter parameterIntervalType = new System.Data.SqlClient.SqlParameter("@e_intervalType", intervalType);

                System.Data.SqlClient.SqlParameter parameterScheduledTime = null;

                // DateTime.MinValue stands for no scheduled time and is sent as DBNull, so the
                // column gets NULL. Any other value, including one in the past, is sent unchanged.
                if (nextScheduledTime == DateTime.MinValue)
                {
                    parameterScheduledTime = new System.Data.SqlClient.SqlParameter("@e_nextScheduledTime", DBNull.Value);
                }
                else
                {
                    parameterScheduledTime = new System.Data.SqlClient.SqlParameter("@e_nextScheduledTime", nextScheduledTime);
                }

                System.Data.SqlClient.SqlParameter parameterWakeupParam = new System.Data.SqlClient.SqlParameter("@e_wakeupParam", wakeupParam);

                System.Data.SqlClient.SqlParameter parameter_InvokeOnRestart = new System.Data.SqlClient.SqlParameter("@e_invokeOnRestart", invokeOnRestart);

                System.Data.SqlClient.SqlParameter parameterTimeoutMinutes = new System.Data.SqlClient.SqlParameter("@e_timeoutMinutes", timeoutMinutes);

                System.Data.SqlClient.SqlParameter parameterDisabled = new System.Data.SqlClient.SqlParameter("@e_disabled", disabled);

                System.Data.SqlClient.SqlParameter parameterIncludeSummary = new System.Data.SqlClient.SqlParameter("@e_includeInSummary", includeInSummary);

                System.Data.SqlClient.SqlParameter parameterIncludeXDMSummary = new System.Data.SqlClient.SqlParameter("@e_includeInXDMSummary", includeInXDMSummary);

                System.Data.SqlClient.SqlParameter parameterAssemblyName = new System.Data.SqlClient.SqlParameter("@e_assemblyName", assemblyName);

                // The parameters go to event_Update as one params list. The result of
                // ExecuteNonQuery is not read, so nothing checks whether a row with this eventID
                // exists.
                SqlHelper.ExecuteNonQuery(m_connectionString, CommandType.StoredProcedure, "event_Update",
                    parameterEventID, parameterEventName, parameterPoolID, parameterClassName, parameterInterval,
                    parameterIntervalType, parameterScheduledTime, parameterWakeupParam, parameter_InvokeOnRestart,
                    parameterTimeoutMinutes, parameterDisabled, parameterIncludeSummary, parameterIncludeXDMSummary, parameterAssemblyName);

            }
            catch (InvalidCastException exc)
            {
                // The five handlers in this method are identical: each logs the full exception
                // text with the event name, and passes the name as LogError's first argument, then
                // returns normally. Callers see no difference between a saved and a failed update.
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (InvalidOperationException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (SqlException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (System.IO.IOException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (ArgumentException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
        }

		//-----------------------------------------------------------------------------
		///<summary>
		///Updates the user credential of an event in the event table
        ///@param eventID - unique id for event
		///@param userCredentialID - id of authenticated user to send email from
		///</summary>
		public virtual void UpdateUserCredential(int eventID, int UserCredentialID)
		{
			// The Access subclass does not override this method, so even there it goes through
			// SqlHelper and event_UpdateUserCredential on the stored connection string.
			try
			{
				//---------------
				System.Data.SqlClient.SqlParameter parameterEventID = new System.Data.SqlClient.SqlParameter("@e_eventID", eventID);

				System.Data.SqlClient.SqlParameter parameterUserCredentialID =
					new System.Data.SqlClient.SqlParameter("@e_UserCredentialID", UserCredentialID);
                   
				SqlHelper.ExecuteNonQuery(m_connectionString, CommandType.StoredProcedure, "event_UpdateUserCredential", 
					parameterEventID, parameterUserCredentialID);

			}
            catch (InvalidCastException exc)
            {
                // No event name is available here, so the message carries eventID and LogError
                // gets the message alone. The same five exception types are logged and swallowed
                // as in Update.
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), eventID);
                XErrorLog.Initialize().LogError(errorMsg);
            }
            catch (InvalidOperationException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), eventID);
                XErrorLog.Initialize().LogError(errorMsg);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), eventID);
                XErrorLog.Initialize().LogError(errorMsg);
            }
            catch (ArgumentException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), eventID);
                XErrorLog.Initialize().LogError(errorMsg);
            }
            catch (System.IO.IOException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), eventID);
                XErrorLog.Initialize().LogError(errorMsg);
            }
		}


		//-----------------------------------------------------------------------------
		///<summary>
		///Gets the data row of an event from the event table
		///@param eventID - unique id for event
		///</summary>
		public virtual System.Data.IDataReader Get(int eventID)
		{
			// The reader is returned open, and reading and closing it is left to the caller.
			// Exceptions from the call are not caught.
			System.Data.SqlClient.SqlParameter parameterEventID = new System.Data.SqlClient.SqlParameter("@e_eventID", eventID);
            
            return SqlHelper.ExecuteReader(m_connectionString, CommandType.StoredProcedure, "event_Get",
                parameterEventID);
		}

		//-----------------------------------------------------------------------------
		///<summary>
		///Gets a list of data rows in the event table
		///</summary>
		public virtual System.Data.IDataReader GetAll()
		{
            // The Access subclass replaces this with a plain select on the event table.
            return SqlHelper.ExecuteReader(m_connectionString, CommandType.StoredProcedure, "event_GetAll");
		}

        //-----------------------------------------------------------------------------
        ///<summary>
        ///executes any query thats in one of the sprocs in the database
        ///@param sproc - sproc to call
        ///</summary>
        public virtual void ExecuteNonQuerySproc(string sproc)
        {
            // No parameters are passed with the procedure name, and nothing is caught, so any
            // failure propagates to the caller.
            SqlHelper.ExecuteNonQuery(m_connectionString, CommandType.StoredProcedure, sproc);
        }
        
        //-----------------------------------------------------------------------------
		///<summary>
		///Adds a data row to the event table
        ///@param name - name of event
        ///@param poolID - ids from the event_pool table that can run the event, 
        ///                poolIDs are saved in the eventpool_event table as multiple rows for each eventID
        ///@param className - class that runs event
        ///@param assemblyName - class's assembly filename
        ///@param interval - interval of the event
        ///@param intervalType - 1 = minutes, 2 hours, 3 days, 4 weeks
        ///@param nextScheduledTime - next time event should run
        ///@param wakeupParam - to be passed to event
        ///@param invokeOnRestart - call event when restart occurs
        ///@param timeoutMinutes - calls thread.interrupt when execution time exceded
        ///@param disabled - if true, the scheduler will skip this event
        ///@param includeInSummary - when true, will be included in event summary emails
        ///@param includeInXDMSummary - when true, will be included in xdm summary emails
        ///@return int - unique ID of event added
		///</summary>
        public virtual int Insert(string name, int poolID, string className, string assemblyName, 
			long interval, int intervalType, DateTime nextScheduledTime, string wakeupParam, bool invokeOnRestart,
            int timeoutMinutes, bool disabled, bool includeInSummary, bool includeInXDMSummary)
		{
			//---------------
			System.Data.SqlClient.SqlParameter parameterEventName = new System.Data.SqlClient.SqlParameter("@e_eventName", name);

            System.Data.SqlClient.SqlParameter parameterPoolID = new System.Data.SqlClient.SqlParameter("@e_pool", poolID);            

			System.Data.SqlClient.SqlParameter parameterClassName = new System.Data.SqlClient.SqlParameter("@e_className", className);

            System.Data.SqlClient.SqlParameter parameterInterval = new System.Data.SqlClient.SqlParameter("@e_interval", interval);

            System.Data.SqlClient.SqlParameter parameterIntervalType = new System.Data.SqlClient.SqlParameter("@e_intervalType", intervalType);

			// Unlike Update, DateTime.MinValue is not mapped to DBNull here; the value is sent as
			// given.
			System.Data.SqlClient.SqlParameter parameterScheduledTime = new System.Data.SqlClient.SqlParameter("@e_nextScheduledTime", nextScheduledTime);

			System.Data.SqlClient.SqlParameter parameterWakeupParam = new System.Data.SqlClient.SqlParameter("@e_wakeupParam", wakeupParam);

			System.Data.SqlClient.SqlParameter parameter_InvokeOnRestart = new System.Data.SqlClient.SqlParameter("@e_invokeOnRestart", invokeOnRestart);

            System.Data.SqlClient.SqlParameter parameterTimeoutMinutes = new System.Data.SqlClient.SqlParameter("@e_timeoutMinutes", timeoutMinutes);

			System.Data.SqlClient.SqlParameter parameterDisabled = new System.Data.SqlClient.SqlParameter("@e_disabled", disabled);

            System.Data.SqlClient.SqlParameter parameterIncludeSummary = new System.Data.SqlClient.SqlParameter("@e_includeInSummary", includeInSummary);

            System.Data.SqlClient.SqlParameter parameterIncludeXDMSummary = new System.Data.SqlClient.SqlParameter("@e_includeInXDMSummary", includeInXDMSummary);

			System.Data.SqlClient.SqlParameter parameterAssemblyName = new System.Data.SqlClient.SqlParameter("@e_assemblyName", assemblyName);

			// Declared as an Int output with no input value. event_Insert is expected to fill it,
			// and it can only be read after ExecuteNonQuery has returned.
			SqlParameter parameterEventID = new SqlParameter("@e_eventID", SqlDbType.Int);
			parameterEventID.Direction = ParameterDirection.Output;

			// There is no try/catch here, so unlike Update, any database failure reaches the
			// caller instead of being logged.
			SqlHelper.ExecuteNonQuery(m_connectionString, CommandType.StoredProcedure, "event_Insert", parameterEventName, 
                parameterPoolID, parameterClassName, parameterInterval, parameterIntervalType, parameterScheduledTime, parameterWakeupParam,
                parameter_InvokeOnRestart, parameterTimeoutMinutes, parameterDisabled, parameterIncludeSummary, parameterIncludeXDMSummary, parameterAssemblyName, parameterEventID);

			// Value is an object, so it is turned into text and parsed. If the procedure leaves no
			// integer in the output, this line throws instead of returning an ID.
			return int.Parse(parameterEventID.Value.ToString());
		}

		//-----------------------------------------------------------------------------
		///<summary>
		///Deletes a data row from the event table
		///</summary>
		public virtual void Delete(int eventID)
		{
			//---------------
			System.Data.SqlClient.SqlParameter parameterEventID = new System.Data.SqlClient.SqlParameter("@e_eventID", eventID);

            // Not overridden by the Access subclass, and nothing is caught. An exception from
            // event_Delete reaches the caller, and the row count is not read.
            SqlHelper.ExecuteNonQuery(m_connectionString, CommandType.StoredProcedure, "event_Delete", 
				parameterEventID);
		}
	}
}
