using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

namespace Obrefen.DotNetServiced.NonComPlus { 
    public class CWWLog : ICWWLog {
      private EventLog m_log;
      private int _logType;
      private string _eventLogName;
      private string _eventLogSourceName;

    public string EventLogName {
        get { 
          return _eventLogName;
        }
        set { 
          _eventLogName = value;
        }
    }

    public string EventLogSourceName {
      get { 
        return _eventLogSourceName;
      }
      set { 
        _eventLogSourceName = value;
      }
    }


      private string _defaultSource = "Logger";   //Event Log Source app name

	  private static Hashtable currentLog;

	  public int logType;
      private static Obrefen.DotNetServiced.CWWLog.Verbosity m_logThreshold;

	  public CWWLog () {
      } // CWWLog

	    //EventLogSourceName tells us which source is supposed to be writing to the event log
	    public EventLog GetCurrentLog (int logType) {
        // Any of the listed exceptions makes the method return null instead of an EventLog, so
        // callers receive null on failure.
        lock(this){ // need one writer at a time for this object's memebers
          try{
            
          if (_logType != logType) {
            _logType = logType;
          } //if
          
          if (currentLog == null)
             currentLog = new Hashtable ();
          
          // Defaults apply only while either name is still null. Once set, they stay for this
          // instance even if a later call passes a different logType.
          if (EventLogSourceName == null | EventLogName == null)
          {
            // The int parameter is cast to this enum, so a value outside it matches no case and
            // leaves both names unset.
            switch ((LogType)logType) {
              case LogType.GenericLogNonCom:
              case LogType.GenericLogCom:
                _eventLogSourceName = "Obrefen Device Management";
                _eventLogName = "Application";
                break;
              case LogType.XDM:
                _eventLogSourceName = "Obrefen CentreWare Web";
                _eventLogName = "Application";
                break;
              case LogType.DSC:
                _eventLogSourceName = "Obrefen DM (Device Management)";
                _eventLogName = "Obrefen DM (Device Management)";
                break;
              case LogType.SchedulerCOM:
              case LogType.SchedulerNonCOM:
                _eventLogSourceName = "Obrefen Scheduler";
                _eventLogName = "Obrefen Scheduler";
                break;
              default:
                break;
            } //switch
          } // if
      
          // A source maps to exactly one log. Any existing registration under the source name or
          // the log name is removed first, so CreateEventSource can bind the source to this new
          // log.
          if (!EventLog.Exists (EventLogName)) {
            //Add the event source to the registry (pg 220)
            if (EventLog.SourceExists (EventLogSourceName))
                EventLog.DeleteEventSource (EventLogSourceName);
            if (EventLog.SourceExists (EventLogName))
                EventLog.DeleteEventSource (EventLogName);
            
            EventLog.CreateEventSource (EventLogSourceName, EventLogName);

            // The 7 is the retention-days argument. MaximumKilobytes must be a multiple of 64, and
            // 6144 is 96 × 64, which is 6 MB.
            EventLog e_existingLog = new EventLog(_eventLogName);
            e_existingLog.Source = _eventLogSourceName;
            // This switches the eventlog automatically make overwrite old files
            // instead of always appending onto the end of the file.
            e_existingLog.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 7);

            // Set the maximum size of the new event log.
            e_existingLog.MaximumKilobytes = 6144;
          } //if
          
          // currentLog is static, so one EventLog per logType is shared by every instance. Later
          // calls return the cached object unchanged.
          if (!(currentLog.ContainsKey (logType))) {
            switch ((LogType)logType) {
              case LogType.GenericLogNonCom:
              case LogType.GenericLogCom:
              case LogType.XDM:
                m_log = new EventLog ("Application");
                m_log.Source = EventLogSourceName;
                currentLog.Add (logType, m_log);
                break;
              case LogType.DSC:
                m_log = new EventLog ("Obrefen DM (Device Management)");
                m_log.Source = EventLogSourceName;
                currentLog.Add (logType, m_log);
                break;
              case LogType.SchedulerCOM:
              case LogType.SchedulerNonCOM:
                m_log = new EventLog ("Obrefen Scheduler");
                m_log.Source = EventLogSourceName;
                currentLog.Add (logType, m_log);
                break;
              // An unknown logType caches nothing, so the lookup below returns null.
              default:
                break;
            } //switch
            return (EventLog)currentLog[logType];
          } else {
            return (EventLog)currentLog[logType];
          } //if
          } catch(System.Security.SecurityException argnill){ if(argnill != null) return null;
          } catch(System.ArgumentException argnill){ if(argnill != null) return null;
          } catch(System.NotSupportedException argnill){ if(argnill != null) return null;
          } catch(System.InvalidOperationException argnill){ if(argnill != null) return null;
          } catch(System.Runtime.InteropServices.COMException argnill){ if(argnill != null) return null;
          } //try
        } //lock
      
      return null;
	    } //GetCurrentLog


	    /// <summary>
	    /// The source is registered against EventLogName only when it is not registered anywhere
	    /// yet. A source already tied to another log is left where it is.
	    /// </summary>
	    private void createSource (string source) {
		    if (!EventLog.SourceExists (source)) {
			    EventLog.CreateEventSource (source, EventLogName);
		    } //if
	    } //createSource


      /// <summary>
      /// A null source means the instance's EventLogSourceName is used. If the source cannot be set
      /// or registered, _defaultSource is used instead.
      /// </summary>
      private void doSetSource (string source) {
        try {
          if (source != null) {
            m_log.Source = source;
          } else {
            m_log.Source = EventLogSourceName;
          } //if
          createSource (m_log.Source.ToString());
        } catch (ArgumentException) {
          m_log.Source=_defaultSource;
        } catch (InvalidOperationException) {
          m_log.Source = _defaultSource;
        } catch (System.Security.SecurityException) {
          m_log.Source = _defaultSource;
        } catch (System.Runtime.InteropServices.COMException) {
          m_log.Source = _defaultSource;
        } //try
      } //doSetSource


	    /// <summary>
	    /// Uses the current EventLogSourceName without registering it. Write failures of the caught
	    /// kinds are swallowed, so logging never throws them to the caller.
	    /// </summary>
	    public void logError (string msg, int logType) {
        bool caughtArgumentException = false;
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        m_log.Source = EventLogSourceName;
		    try {
			    m_log.WriteEntry (msg, EventLogEntryType.Error);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logError


	    /// <summary>
	    /// The source is set and registered through doSetSource before writing, so a bad source
	    /// falls back to _defaultSource.
	    /// </summary>
	    public void logError (string msg, string source, int logType) {
        bool caughtArgumentException = false;
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (source);
		    try {
			    m_log.WriteEntry (msg, EventLogEntryType.Error);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logError


	    /// <summary>
	    /// Entry text is the message, then the exception message, then the stack trace, each on its
	    /// own line.
	    /// </summary>
	    public void logError (string msg, Exception e, int logType) {
        bool caughtArgumentException = false;
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (null);
		    try {
			    m_log.WriteEntry (string.Format ("{0}\n{1}\n{2}", msg, e.Message, e.StackTrace), EventLogEntryType.Error);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.FormatException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logError


	    public void logError (string msg, Exception e, string source, int logType) {
        bool caughtArgumentException = false;
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (source);
		    try {
			    m_log.WriteEntry (string.Format ("{0}\n{1}\n{2}", msg, e.Message, e.StackTrace), EventLogEntryType.Error);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.FormatException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logError


      /// <summary>
      /// One-argument forms write with this object's logType field.
      /// </summary>
      public void logError (string msg) { logError (msg, logType); }
      public void logWarning (string msg) { logWarning (msg, logType); }
      public void logInfo (string msg) { logInfo (msg, logType); }

      /// <summary>
      /// Like the other writers, failures of the caught kinds are swallowed.
      /// </summary>
      public void logWarning (string msg, int logType) {
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (null);
        bool caughtArgumentException = false;
		    try {
			    m_log.WriteEntry (msg, EventLogEntryType.Warning);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logWarning


	    public void logWarning (string msg, string source, int logType) {
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (source);
        bool caughtArgumentException = false;
		    try {
			    m_log.WriteEntry (msg, EventLogEntryType.Warning);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logWarning


	    /// <summary>
	    /// Writes only when verbosity is at or below m_logThreshold. That threshold is static, so
	    /// it is the same for every instance.
	    /// </summary>
	    public void logInfo (string msg, Obrefen.DotNetServiced.CWWLog.Verbosity verbosity, string source, int logType) {
		    if (verbosity <= m_logThreshold)
        logInfo (msg, source, logType);
	    } //logInfo


	    public void logInfo (string msg, string source, int logType) {
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (source);
        bool caughtArgumentException = false;
		    try {
			    m_log.WriteEntry (msg, EventLogEntryType.Information);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logInfo


	    public void logInfo (string msg, int logType) {
		    m_log = GetCurrentLog (logType);
        if (m_log == null) return;
        doSetSource (null);
        bool caughtArgumentException = false;
		    try {
			    m_log.WriteEntry (msg, EventLogEntryType.Information);
		    } catch (System.ArgumentException) {
			    caughtArgumentException = true;
		    } catch (System.InvalidOperationException) {
			    caughtArgumentException = true;
		    } catch (System.ComponentModel.Win32Exception) {
			    caughtArgumentException = true;
		    } catch (System.Runtime.InteropServices.COMException) {
			    caughtArgumentException = true;
		    } //try
	    } //logInfo


	    /// <summary>
	    /// On a missing log or a bad name, the method returns with boolGotEventLog false and
	    /// logTable null. boolGotAllEvents is false only when the count or time cap stopped the
	    /// scan.
	    /// </summary>
	    public void getEventLog (string strMachineName,
						     string strEventLogName,
						     ArrayList arrStrSourceNames,
						     string strNone,
						     int maxEventLogEntriesToFetch,
						     int logType,
						     out DataTable logTable,
						     out bool boolGotEventLog,
						     out bool boolGotAllEvents) {

      logTable = null;
      boolGotEventLog = false;
      boolGotAllEvents = true;

      try
      {
        if(! EventLog.Exists(strEventLogName, strMachineName))
        {
          logWarning("Eventlog " + strEventLogName + " does not exist on computer " + strMachineName, logType);
          return;
        } //if
      } 
      catch(ArgumentException)
      {
        return;
      } //try

      // Reaching here means the log exists. boolGotEventLog is cleared again only by the exception
      // handlers below.
      EventLog eventLog = new EventLog(strEventLogName, strMachineName);
      boolGotEventLog = true;
      boolGotAllEvents = true;

      try
      {
        logTable = CreateLogDataTable();
        int numberOfEntries = 0;
        DateTime startOverallTime = System.DateTime.Now;

        // The entries are copied into an array, so new writes to the log during the scan cannot
        // change the count being walked.
        EventLogEntry[] entries = new EventLogEntry[eventLog.Entries.Count];
        eventLog.Entries.CopyTo(entries, 0);

        // source names are compared in lower case
        if (arrStrSourceNames != null)
        {
          // The caller's list is lowercased in place, so the caller sees the lowered names
          // afterwards.
          for (int k = 0; k < arrStrSourceNames.Count; k++)
            arrStrSourceNames[k] = arrStrSourceNames[k].ToString().ToLower();
        } //if

        // run thru the event log in reverse order so we get the newest stuff first
        for (int i = entries.Length - 1; i >= 0; i--)
        {
          bool addRow = false;
          EventLogEntry log;
          if (entries != null && entries[i] != null) {
            log = entries[i];
          } else {
            logWarning("getEventLog could not read entry " + i.ToString(), logType);
            continue;
          } //if

          addRow = false;

          string logEntrySource = log.Source;

          //arrsourceNames lets us pick just the logMessages from our sources of interest
          if (arrStrSourceNames != null && arrStrSourceNames.Count > 0)
          {
            // A null or empty source list means every entry is kept.
            if(SourceMatches(arrStrSourceNames, logEntrySource))
              addRow=true;
          } else
            addRow = true;

          if (addRow)
          {
            //add columns
            DataRow newRow = logTable.NewRow();
            // Index is the entry's record number in the log, not its position in the array.
            // getEventLogEntryMessageAndUser looks entries up by this value.
            newRow["log_index"] = log.Index;

            // error type icon
            if (log.EntryType == System.Diagnostics.EventLogEntryType.Error)
            {
              newRow["log_type_icon"] = "1error.gif";
            }
            else if (log.EntryType == System.Diagnostics.EventLogEntryType.Warning)
            {
              newRow["log_type_icon"] = "2warning.gif";
            } // error
            else if (log.EntryType == System.Diagnostics.EventLogEntryType.Information)
            {
              newRow["log_type_icon"] = "status_information.gif";
            } // warning
            else
            {
              newRow["log_type_icon"] = "0unknown.gif";
            } // unknown

            newRow["log_type"] = log.EntryType.ToString();
            newRow["log_date"] = log.TimeGenerated;
            newRow["log_source"] = logEntrySource;

            // CategoryNumber 0 means no category, so the caller's strNone text is shown instead.
            if (log.CategoryNumber > 0)
            {
              newRow["log_category"] = log.Category.ToString();
            }
            else
            {
              newRow["log_category"] = strNone;
            }

            // log_user and log_description are not filled here and stay DBNull.
            newRow["log_event"] = unchecked((int)log.InstanceId);
            newRow["log_computer"] = log.MachineName;
            logTable.Rows.Add(newRow);
            numberOfEntries++;
          } //if

          //Retrieving Event Messages is VERY slow, so messages are not included here.

          if (numberOfEntries >= maxEventLogEntriesToFetch)
          {
            boolGotAllEvents = false;
            return;
          } //if

          DateTime currentIterationTime = System.DateTime.Now;
          TimeSpan delta = currentIterationTime.Subtract(startOverallTime);

          // The scan stops after 90 seconds of wall time. Rows added so far stay in logTable.
          if (delta.TotalSeconds >= 90)
          {
            boolGotAllEvents = false;
            break;
          } //if
        } //for
      } //try
      catch (System.Reflection.TargetInvocationException TargetInvocationException)
      {
        // If logging the failure itself throws, the original message is rethrown as an
        // ApplicationException. Otherwise the method returns normally with boolGotEventLog false,
        // and logTable may hold partial rows.
        try
        {
         logError("CWWLog.getEventLog recieved exception. ", TargetInvocationException, logType);
        }
        catch
        {
          throw new ApplicationException(TargetInvocationException.Message);
        } //try
        if (TargetInvocationException != null) boolGotEventLog = false;
      }
      catch (System.TypeLoadException typeLoadException)
      {
        try 
        {
          logError("CWWLog.getEventLog recieved exception. ", typeLoadException, logType);
        }
        catch
        {
          throw new ApplicationException(typeLoadException.Message);
        } //try
        if (typeLoadException != null) boolGotEventLog = false;
      }
      catch (System.IO.FileLoadException fileLoadException)
      {
        try
        {
         logError("CWWLog.getEventLog recieved exception. ", fileLoadException, logType);
        }
        catch
        {
          throw new ApplicationException (fileLoadException.Message);
        } //try
        if (fileLoadException != null) boolGotEventLog = false;
      }
      catch (System.BadImageFormatException badImageFormatException)
      {
        try
        {
          logError("CWWLog.getEventLog recieved exception. ", badImageFormatException, logType);
        }
        catch
        {
          throw new ApplicationException (badImageFormatException.Message);
        } //try
        if (badImageFormatException != null) boolGotEventLog = false;
      }
      catch (System.ArgumentException ArgumentException)
      {
        try
        {
          logError("CWWLog.getEventLog recieved exception. ", ArgumentException, logType);
        }
        catch
        {
          throw new ApplicationException(ArgumentException.Message);
        } //try
          
        if (ArgumentException != null) boolGotEventLog = false;
      }
      catch (System.Data.ConstraintException dataConstraintException)
      {
        try
        {
          logError("CWWLog.getEventLog recieved exception. ", dataConstraintException, logType);
        }
        catch
        {
          throw new ApplicationException(dataConstraintException.Message);
        } //try
          
        if (dataConstraintException != null) boolGotEventLog = false;
      }
      catch (System.Data.NoNullAllowedException dataNoNullAllowedException)
      {
        try
        {
          logError("CWWLog.getEventLog recieved exception. ", dataNoNullAllowedException, logType);
        }
        catch
        {
          throw new ApplicationException(dataNoNullAllowedException.Message);
        } //try
          
        if (dataNoNullAllowedException != null) boolGotEventLog = false;
      }
      catch(System.Runtime.InteropServices.COMException cOMException)
      {
        try
        {
          logError("CWWLog.getEventLog recieved exception. ", cOMException, logType);
        }
        catch
        {
          throw new ApplicationException(cOMException.Message);
        } //try
          
        if (cOMException != null) boolGotEventLog = false;
      }
      finally 
      {
        // Runs on every path after the constructor, including the early return at the count cap.
        if (eventLog != null)  eventLog.Close();
      } //try


    } //getEventLog

	    /// <summary>
	    /// Builds the 10 columns in a fixed order. The names must match those written by
	    /// getEventLog.
	    /// </summary>
	    private DataTable CreateLogDataTable () {
		    DataTable table = new DataTable ("logEntries");
		    for (int i = 0; i <= 9; i++) {
			    // Create new DataColumn, set DataType, ColumnName and add to DataTable.	
			    DataColumn myDataColumn = new DataColumn();
			    myDataColumn.AutoIncrement = false;
			    myDataColumn.Unique = false;
			    switch (i) {
				    case (0):
					    myDataColumn.ColumnName = "log_index";
					    myDataColumn.DataType = System.Type.GetType ("System.Int32");
					    break;
				    case (1):
					    myDataColumn.ColumnName = "log_type_icon";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
				    case (2):
					    myDataColumn.ColumnName = "log_type";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
				    case (3):
					    myDataColumn.ColumnName = "log_date";
					    myDataColumn.DataType = System.Type.GetType ("System.DateTime");
					    break;
				    case (4):
					    myDataColumn.ColumnName = "log_source";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
				    case (5):
					    myDataColumn.ColumnName = "log_category";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
				    case (6):
					    myDataColumn.ColumnName = "log_event";
					    myDataColumn.DataType = System.Type.GetType ("System.Int32");
					    break;
				    case (7):
					    myDataColumn.ColumnName = "log_user";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
				    case (8):
					    myDataColumn.ColumnName = "log_computer";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
				    case (9):
					    myDataColumn.ColumnName = "log_description";
					    myDataColumn.DataType = System.Type.GetType ("System.String");
					    break;
			    } //switch
			    table.Columns.Add (myDataColumn);
		    } //for
		    // Only DefaultView is sorted newest first. Rows in the table itself are in scan order.
		    table.DefaultView.Sort = "log_date DESC";
		    return table;
	    } //CreateLogDataTable


	    /// <summary>
	    /// Matching is by substring, not equality. Both sides are lowercase, so "MSSQL$CWW30" in
	    /// the list matches an entry source of "MSSQL$cww30".
	    /// </summary>
	    private bool SourceMatches (ArrayList sources, string source) {
		    bool bStatus = false;
		    source = source.ToLower ();
            foreach (string sourceName in sources)
			    if (source.Contains (sourceName))
				    return true;
		    return bStatus;
	    } //SourceMatches


	    /// <summary>
	    /// Returns string.Empty when no entry has the given Index. strUserName stays "" in that
	    /// case, and may be null when the entry has no user.
	    /// </summary>
	    public string getEventLogEntryMessageAndUser (string strMachineName,
	      string strEventLogName,
	      int intEventLogIndex,
	      int logType,
	      out string strUserName) {
		    strUserName = "";
		    try {
			    EventLog currentEventLog = new EventLog (strEventLogName, strMachineName);
			    // Scans from the newest entry, since a recently listed index is most likely near
			    // the end.
			    for (int i = currentEventLog.Entries.Count - 1; i >= 0; i--) {
				    if (currentEventLog.Entries[i].Index == intEventLogIndex) {
					    strUserName = currentEventLog.Entries[i].UserName;
					    return currentEventLog.Entries[i].Message;
				    } //if
			    } //for
		    } catch (ArgumentException argEx) {
			    // Errors here are always written under logType 0, the XDM log, whatever logType
			    // was passed.
			    logError (argEx.Message.ToString (), 0);
		    } //try
		    return string.Empty;
	    } //getEventLogEntryMessageAndUser


	    public void clearEventLog (string strMachineName,
		    string strEventLogName,
		    int logType) {
		    // A missing log or a bad name returns silently without clearing anything.
		    try {
			    if (! EventLog.Exists (strEventLogName, strMachineName)) {
				    return;
			    } //if
		    } catch (ArgumentException) {
			    return;
		    } //try
		    EventLog eventLog = new EventLog (strEventLogName, strMachineName);
		    eventLog.Clear ();
		    eventLog.Close ();
	    } //clearEventLog

      
      public bool TestMe (int logType) {

        bool status = true;
        bool boolGotEventLog = false;

        string strCONNECTION = "user id=sa;password=<password>;database=TalriraDBCWW35;server=(local)\\CWW30";
        ArrayList arrStrSourceNames = new ArrayList ();
        try {
          // The part after the last backslash of the server name becomes the SQL Server instance
          // source; for example, "(local)\\CWW30" gives "MSSQL$CWW30". A trailing backslash gives
          // just "MSSQL$".
          int findSlash = strCONNECTION.LastIndexOf ("\\");
          if (findSlash >= 0) {
            string tmp = "MSSQL$";
            if (findSlash < strCONNECTION.Length - 1)
              tmp += strCONNECTION.Substring (findSlash + 1);
            arrStrSourceNames.Add (tmp);
          } //if
          arrStrSourceNames.Add ("ElreTra");
          arrStrSourceNames.Add ("talriraDiscovery");
          arrStrSourceNames.Add ("XrxcEventLog");
          arrStrSourceNames.Add ("Obrefen CentreWare Web");
          arrStrSourceNames.Add ("bradaVia");
          DataTable logTable;
          bool boolGotAllEvents;
          getEventLog ("devbox.example",
            "Application",
            arrStrSourceNames,
            "None",
            3000,
            logType,
            out logTable,
            out boolGotEventLog,
            out boolGotAllEvents);
        } catch (NotSupportedException) {
          boolGotEventLog=false;
        } catch (ArgumentException) {
          boolGotEventLog=false;
        } //try

        // status is never changed, so this always returns true.
        return status;
      } //TestMe


      /// <summary>
      /// Values are passed around as plain ints, so these numbers must stay as they are for callers
      /// that pass them directly.
      /// </summary>
      public enum LogType {
        XDM=0,
        SchedulerCOM=3,
        SchedulerNonCOM=4,
        GenericLogNonCom=5,
        GenericLogCom=6,
        DSC=7
      } //enum
    } //CWWLog
} //namespace
