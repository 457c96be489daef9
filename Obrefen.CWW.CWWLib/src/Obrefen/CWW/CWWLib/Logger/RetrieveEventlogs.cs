using System;
using System.Collections;
using MimeZo.Services.API.Client;

using System.Data;
using System.Diagnostics;

namespace Obrefen.CWW.CWWLib.Logger
{
	public class RetrieveEventlogs
	{
        /// <summary>
        /// Fills logTable with up to maxEventLogEntriesToFetch rows, newest first. boolGotEventLog
        /// is false if the log is missing or reading fails. boolGotAllEvents is false when the row
        /// cap or the 90 second limit stopped the scan early.
        /// </summary>
        public static void getEventLog ( string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, 
            string strNone, int maxEventLogEntriesToFetch, int logType, 
            /* out */ out DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents )
        {
            logTable = null;
            boolGotEventLog = false;
            boolGotAllEvents = true;

            EventLog systemEvents;

            // First of all, we need to be sure that the eventlog we want exists.  Calling the New EventLog constructor 
            // Creates eventlogs, and as such, we are trying to make sure that we do not use that to access a non existent
            // eventlog - one the console manager does not use.  As such, this is a guard.
            try
            {
                // The existence check comes first because, as noted above, constructing an
                // EventLog for a name that does not exist would create that log.
                if (!EventLog.Exists(strEventLogName, strMachineName))
                {
                    CommonLogger.LogErrors("Exception Occured RetrieveEventlogs: ", new Exception("Eventlog " + strEventLogName + " does not exist on computer " + strMachineName));
                    return;
                }
            }
            catch (Exception ex)
            {
                // SystemException is the base of the other framework exceptions listed except the
                // COM one, so nearly every runtime failure is logged and returned here. Only
                // non-system exceptions are rethrown.
                if (ex is ArgumentNullException || ex is System.Security.SecurityException || ex is NotSupportedException ||
                    ex is System.IO.IOException || ex is System.Runtime.InteropServices.COMException || ex is SystemException)
                {
                    CommonLogger.LogErrors("Exception Occured RetrieveEventlogs: ", ex);
                    return;
                }
                throw;
            }
			
			// look into specified machine's event logs
			systemEvents = new EventLog(strEventLogName, strMachineName);
            boolGotEventLog = true;
            boolGotAllEvents = true;    // initialize to assume will get everything
           
			try
			{
                // setup for the new event log datatable
                logTable = CreateLogDataTable();

                int numOfEntriesSoFar = 0;
				
                // save the start time so that we can check if are taking too long.
                DateTime startDT = DateTime.Now;
                bool boolEntryIsOfInterest;
                EventLogEntry curEventLogEntry;
                string currEntrySourceStr;

                // go through all the event log entries, begin with last one
                EventLogEntry [] arrTemp = new EventLogEntry[systemEvents.Entries.Count];
                // Copying to an array first lets the loop walk backwards by index, from newest to
                // oldest, over a fixed snapshot of the entries.
                systemEvents.Entries.CopyTo(arrTemp, 0);

                int i;
                if ( arrStrSourceNames != null )
                {
                    for (i = 0; i < arrStrSourceNames.Count; i++)
                    {
                        // This lowercases the caller's list in place, so the caller sees its
                        // ArrayList changed after the call. SourceMatches depends on these values
                        // already being lowercase.
                        arrStrSourceNames[i] = arrStrSourceNames[i].ToString().ToLower();
                    }
                }

                // Walking from the last entry down means that when the cap or the time limit stops
                // the loop, the rows kept are the most recent events.
                for ( int k = arrTemp.Length - 1; k >= 0; k-- )
                {
                    // Entries is a collection of all the entries in the eventlog 
                    // when they get obsoleted, they can be null - which cause errors.
                    // As such, we need to catch that and handle it so that this execution
                    // doesn't exit the method.
                    if ( arrTemp[k] != null)
                    {
                        curEventLogEntry = arrTemp[k];
                    }
                    else
                    {
                        CommonLogger.LogErrors("Exception Occured RetrieveEventlogs: ", new Exception("getEventLog could not read entry " + k.ToString()));
                        continue;
                    }
                    
                    // initialize to false, but may be changed if the entry is one we want to include
                    boolEntryIsOfInterest = false;

                    // get 'context' value for this entry
                    currEntrySourceStr = curEventLogEntry.Source;

                    // handle source filtering if not getting all sources
                    if ( arrStrSourceNames == null || arrStrSourceNames.Count == 0 || 
                        SourceMatches(arrStrSourceNames, currEntrySourceStr) )
                    {
                        boolEntryIsOfInterest = true;
                    }

                    if ( boolEntryIsOfInterest )
                    {
                        // add this eventlog entry to the datatable
                        DataRow newEventLogEntryAsDR = logTable.NewRow();

                        newEventLogEntryAsDR["log_index"] = curEventLogEntry.Index;
                        if ( curEventLogEntry.EntryType == EventLogEntryType.Error )
                        {
                            newEventLogEntryAsDR["log_type_icon"] = "1error.gif";
                        }
                        else if ( curEventLogEntry.EntryType == EventLogEntryType.Warning )
                        {
                            newEventLogEntryAsDR["log_type_icon"] = "2warning.gif";
                        }
                        else if ( curEventLogEntry.EntryType == EventLogEntryType.Information )
                        {
                            newEventLogEntryAsDR["log_type_icon"] = "status_information.gif";
                        }
                        else
                        {
                            newEventLogEntryAsDR["log_type_icon"] = "0unknown.gif";
                        }
                        newEventLogEntryAsDR["log_type"] = curEventLogEntry.EntryType.ToString();
                        newEventLogEntryAsDR["log_date"] = curEventLogEntry.TimeGenerated;
                        newEventLogEntryAsDR["log_source"] = currEntrySourceStr;

		                // A CategoryNumber of zero means the entry has no category, so the
		                // caller's strNone text is shown instead.
		                if (curEventLogEntry.CategoryNumber > 0)
		                {
			                newEventLogEntryAsDR["log_category"] = curEventLogEntry.Category.ToString();
		                }
		                else
		                {
                            newEventLogEntryAsDR["log_category"] = strNone;
		                }
                        newEventLogEntryAsDR["log_event"] = unchecked((int)curEventLogEntry.InstanceId);

                        newEventLogEntryAsDR["log_computer"]  = curEventLogEntry.MachineName;

                        // add new row to current datatable
                        logTable.Rows.Add(newEventLogEntryAsDR);

                        numOfEntriesSoFar = numOfEntriesSoFar + 1; 
                    } // if entry is of interest

                    // The cap counts only matching rows, so with a narrow source filter the scan
                    // can cover many entries. If maxEventLogEntriesToFetch is zero or less, the
                    // loop stops after the first entry it looks at.
                    if ( numOfEntriesSoFar >= maxEventLogEntriesToFetch)      
                    {
                        // get 'boolGotAllEvents' wrong if this is the last entry in the eventlog,
                        // but checking for that means check if this is the last entry for every event
                        // that goes in the table and checking for a + 1 index takes too long. 
                        boolGotAllEvents = false;
						break;      
                    }
                    // if have been working on the thread for too long, get out of this routine
                    DateTime currentDT = DateTime.Now;
                    TimeSpan ts = currentDT.Subtract(startDT);

                    // The time limit is checked on every entry, matched or not, so a long scan
                    // with few matches still ends after about 90 seconds with the rows gathered so
                    // far.
                    if ( ts.TotalSeconds >= 90 )
                    {
                        boolGotAllEvents = false;
                        break;
                    }

                } // loop over all eventlog entries
            }
            catch (Exception ex)
            {
                try
                {
                    CommonLogger.LogErrors("Exception Occured RetrieveEventlogs: ", ex);
                }
                catch
                {
                    // If logging itself failed, this second attempt will most likely fail too. In
                    // that case the failure surfaces as an ApplicationException with the original
                    // message.
                    CommonLogger.LogErrors("Exception Occured RetrieveEventlogs: ", ex);
                    throw new ApplicationException(ex.Message);
                }

                // if we got an exception dealing with datagrid setup or other, can't say we
                // were successful in grabbing the eventlog
                if (ex != null)
                {
                    // ex is always non-null here, so any exception after setup clears
                    // boolGotEventLog. logTable may still hold the rows added before the failure.
                    boolGotEventLog = false;
                }
            }
			finally
			{
				if(systemEvents != null)
                {
					systemEvents.Close();
                }
			}
        }

        private static DataTable CreateLogDataTable ()
        {
            DataTable logDT = new DataTable("logEntries");

		        // The columns are created in a fixed order, 0 to 9. log_user and log_description
		        // are defined but never filled by getEventLog, so they stay DBNull.
		        for (int colIter = 0; colIter <= 9 ; colIter ++)
		        {
			        DataColumn myDataColumn = new DataColumn();
			        myDataColumn.AutoIncrement = false;
			        myDataColumn.Unique = false;
			        switch (colIter)
			        {
				        case 0:
					        myDataColumn.ColumnName = "log_index";
					        myDataColumn.DataType = Type.GetType("System.Int32");
					        break;
				        case 1:
					        myDataColumn.ColumnName = "log_type_icon";
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
				        case 2:
					        myDataColumn.ColumnName = "log_type";
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
				        case 3:
					        myDataColumn.ColumnName = "log_date";
					        myDataColumn.DataType = Type.GetType("System.DateTime");
					        break;
				        case 4:
					        myDataColumn.ColumnName = "log_source";
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
				        case 5:
					        myDataColumn.ColumnName = "log_category";
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
				        case 6:
					        myDataColumn.ColumnName = "log_event";
					        myDataColumn.DataType = Type.GetType("System.Int32");
					        break;
				        case 7:
					        myDataColumn.ColumnName = "log_user";
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
				        case 8:
					        myDataColumn.ColumnName = "log_computer" ;
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
				        case 9:
					        myDataColumn.ColumnName = "log_description" ;
					        myDataColumn.DataType = Type.GetType("System.String");
					        break;
			        }
			        logDT.Columns.Add(myDataColumn);
		        }
		        // Only DefaultView is sorted; the rows in logTable.Rows stay in the order they
		        // were added. That order is already newest first because of the backward loop.
		        logDT.DefaultView.Sort = "log_date DESC";
            
            return logDT;        
        }

        private static bool SourceMatches ( ArrayList sources, string source )
        {
            bool foundMatch = false;
            // This is a substring match, not an equality test. A filter of "print" matches any
            // source containing it, such as "PrintService".
            source = source.ToLower();
            foreach ( string sourceToMatchOn in sources )
            {
                if ( source.Contains ( sourceToMatchOn ) )
                {
                    return true;
                }
            }
            return foundMatch;
        }
    }
}
