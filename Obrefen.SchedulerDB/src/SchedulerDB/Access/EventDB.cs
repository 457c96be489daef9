/*
 * Gives the event table plain command text run through OleDbHelper, in place of the stored
 * procedures the base EventDB calls through SqlHelper. GetAll reads the whole table with a select.
 * Update builds one UPDATE statement by hand: it appends each column name, AddOleDbValue writes
 * the value as a literal with a trailing comma, and the last comma is cut before the WHERE clause
 * is added. AddOleDbValue relies on formatCanonicalDate for date literals. The connection string
 * is the base-class field set through the constructor. Insert, Get, Delete and
 * UpdateUserCredential are not overridden, so they still run the base SqlHelper code.
 */
using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using System.Text;

using Obrefen.SchedulerDB.Base;
using Obrefen.Scheduler;

namespace Obrefen.SchedulerDB.Access
{
	//-----------------------------------------------------------------------------
	///<summary>
	/// Data access class for event
	///</summary>
	public class EventDB : Obrefen.SchedulerDB.Base.EventDB
	{
        /// <summary>
        /// Constructor takes one parameter - the connection string
        /// </summary>
        /// <param name="connectionString"></param>
        public EventDB(string connectionString) : base(connectionString)
        {
        }


        //-----------------------------------------------------------------------------
        ///<summary>
        ///Gets a list of data rows in the event table
        ///</summary>
        public override System.Data.IDataReader GetAll()
        {
            // Command text replaces the event_GetAll procedure used by the base class; select *
            // returns every column of every row. The reader comes back open and is the caller's to
            // close.
            return OleDbHelper.ExecuteReader(m_connectionString, CommandType.Text, "select * from event");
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
        public override void Update(int eventID, string name, int poolID, string className, string assemblyName,
            long interval, int intervalType, DateTime nextScheduledTime, string wakeupParam, bool invokeOnRestart,
            int timeoutMinutes, bool disabled, bool includeInSummary, bool includeInXDMSummary)
        {
            // Each clause is the column text followed by AddOleDbValue, which always ends the
            // literal with a comma and adds no space, e.g. UPDATE event set e_eventName =
            // "Nightly",e_pool = 3,...
            StringBuilder strCommand = new StringBuilder("UPDATE event set ");

            strCommand.Append("e_eventName = ");
            AddOleDbValue(ref strCommand, name);

            strCommand.Append("e_pool = ");
            AddOleDbValue(ref strCommand, poolID);

            strCommand.Append("e_className= ");
            AddOleDbValue(ref strCommand, className);

            strCommand.Append("e_interval = ");
            AddOleDbValue(ref strCommand, interval);

            strCommand.Append("e_intervalType = ");
            AddOleDbValue(ref strCommand, intervalType);
            
            strCommand.Append("e_nextScheduledTime = ");
            // Unlike the base Update, DateTime.MinValue is not mapped to null here: it becomes the
            // literal #1/1/1 0:0:0#.
            AddOleDbValue(ref strCommand, nextScheduledTime);

            strCommand.Append("e_wakeupParam = ");
            AddOleDbValue(ref strCommand, wakeupParam);

            strCommand.Append("e_invokeOnRestart = ");
            AddOleDbValue(ref strCommand, invokeOnRestart);

            strCommand.Append("e_timeoutMinutes = ");
            AddOleDbValue(ref strCommand, timeoutMinutes);

            strCommand.Append("e_disabled = ");
            AddOleDbValue(ref strCommand, disabled);

            strCommand.Append("e_includeInSummary = ");
            AddOleDbValue(ref strCommand, includeInSummary);

            strCommand.Append("e_includeInXDMSummary = ");
            AddOleDbValue(ref strCommand, includeInXDMSummary);
            
            strCommand.Append("e_assemblyName = ");
            AddOleDbValue(ref strCommand, assemblyName);

            // The last AddOleDbValue call left a comma after the e_assemblyName value; removing it
            // keeps a comma from sitting directly before the where clause.
            strCommand = strCommand.Remove(strCommand.Length - 1, 1);
            
            // The ID is an int, so it is written as a bare number, e.g. where e_eventID = 42.
            strCommand.AppendFormat(" where e_eventID = {0}", eventID);

            try
            {
                // An exception of one of the six caught types is logged under the event name and
                // then swallowed, so the caller returns normally even when the update failed.
                // Other exception types propagate.
                int numrows = OleDbHelper.ExecuteNonQuery(m_connectionString, CommandType.Text, strCommand.ToString());
            }
            catch (ArgumentException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (FormatException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (InvalidCastException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (InvalidOperationException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
            catch (System.IO.IOException exc)
            {
                string errorMsg = string.Format("Exception: {0}\n Saving event: {1}", exc.ToString(), name);
                XErrorLog.Initialize().LogError(name, errorMsg);
            }
        }

        //-----------------------------------------------------------------------------
        ///<summary>
        ///Adds a value to the command text in the internal string builder
        ///String will be quoted, Date will be made into a DB date object
        ///Nulls will be made into such, and numerics will be passed as numerics
        ///@param strCommand - internal string builder
        ///@param value - object to add as field value
        ///</summary>
        public void AddOleDbValue(ref StringBuilder strCommand, object value)
        {
            // The type tests come before the null test, but a null string fails the is string
            // test, so it falls through to the null branch and is written as Null rather than as
            // quoted text.
            if (value is string)
            {
                // Embedded double quotes are doubled inside the double-quoted literal, e.g. Say
                // "hi" becomes "Say ""hi""",.
                strCommand.AppendFormat("\"{0}\",", ((string)value).Replace("\"", "\"\""));
            }
            else if (value is DateTime)
            {
                // The date text is wrapped in # delimiters, e.g. year Y, month 3, day 5 at
                // 09:07:02 gives #Y/3/5 9:7:2#,.
                strCommand.AppendFormat("#{0}#,", formatCanonicalDate((DateTime)value));
            }
            else if (value == null)
            {
                strCommand.Append("Null,");
            }
            else
            {
                // Numbers and booleans use their default text, so an int gives 15, and true gives
                // True.
                strCommand.AppendFormat("{0},", value);
            }
        }


        //-------------------------------
        public static string formatCanonicalDate(DateTime inDate)
        {
            // The parts are always in year/month/day hour:minute:second order whatever the
            // culture, with no zero padding and no milliseconds; month 3, day 5, 09:07:02 gives
            // Y/3/5 9:7:2.
            return string.Format("{0}/{1}/{2} {3}:{4}:{5}", inDate.Year, inDate.Month, inDate.Day, inDate.Hour, inDate.Minute, inDate.Second);
        }

        //---------------
        public override void ExecuteNonQuerySproc(string sproc)
        {
            // The name is run as a stored procedure through OleDbHelper. Unlike Update, nothing is
            // caught here, so failures reach the caller.
            OleDbHelper.ExecuteNonQuery(m_connectionString, CommandType.StoredProcedure, sproc);
        }

	}
}
