using System;
using System.Configuration;
using System.Collections;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class produces all the log output for the ERA Discovery
	/// and MSG (_app) world.
	/// </summary>
	/// 
    public class ErrorLog
    {
        /// <summary>
        /// Passed to every CWWLog call. It is set to DSC when FamilyType is "DSC", to DEBUG when
        /// reading configuration fails, and otherwise stays 0.
        /// </summary>
        public int logType;
        public Verbosity VerbosityLevel;
        /// <summary>
        /// Once true, DetermineVerbosityLevel returns at once, so the level is read from
        /// configuration at most once per instance.
        /// </summary>
        public bool VerbositySet;

        /// <summary>
        /// Guards creation and configuration of the shared instance so that concurrent first calls
        /// build only one.
        /// </summary>
        private static object lockObj = new Object();
        private static ErrorLog logObj = null;
        private static ErrorLog verboselogObj = null;
        private Obrefen.CWW.logger.CWWLog m_log = null;
        private Obrefen.CWW.logger.CWWLog m_verboselog = null;

        #region Constructors
        private ErrorLog()
        {
            m_log = new Obrefen.CWW.logger.CWWLog();
        }

        private ErrorLog( bool isverbose )
        {
            m_verboselog = new Obrefen.CWW.logger.CWWLog( isverbose );
        }
        #endregion

        #region "Get Methods"
        public Obrefen.CWW.logger.CWWLog log
        {
            get
            {
                return m_log;
            }
        }

        public Obrefen.CWW.logger.CWWLog verboselog
        {
            get
            {
                return m_verboselog;
            }
        }
        #endregion

        /// <summary>
        /// Builds a new instance on every call without taking the lock, and overwrites
        /// verboselogObj each time. Such an instance has no standard log, so only logVerboseInfo
        /// and logVerboseError work on it.
        /// </summary>
        public static ErrorLog getVerboseInstance()
        {
            verboselogObj = new ErrorLog( true );

            return verboselogObj;
        }

        // the try/catch used because during startup db may not exists to read,
        //and that causes an exception, but we need to keep going, and NOT throw
        // and exception, BUT we DO NOT want to remember this false setting, since we
        // will want to get the eventual correct valid setting once the db is populated
        public static ErrorLog getInstance()
        {
            lock ( lockObj )
            {
                if ( logObj == null )
                {
                    // The instance is assigned before configuration is read. If reading throws,
                    // this same instance stays cached with logType DEBUG and is returned on every
                    // later call.
                    logObj = new ErrorLog();

                    try
                    {
                        // A missing FamilyType key makes Settings["FamilyType"] null, and the
                        // NullReferenceException from ".Value" lands in the catch below.
                        System.Configuration.Configuration configObj = CommonConfigFileManager.GetConfiguration();

                        if ( configObj.AppSettings == null )
                        {
                            throw new Exception( "configObj.AppSettings == null" );
                        }

                        // added for Smart Service App, no NPAPI, so always go with DSC.out (logType=DSC=7) which is
                        // read/write for ALL users.
                        string familyType = configObj.AppSettings.Settings[ "FamilyType" ].Value;
                        if ( familyType == "DSC" )
                        {
                            logObj.logType = ( int )Obrefen.CWW.logger.LogType.DSC;
                        }

                        // This is skipped when an earlier step throws, which leaves VerbositySet
                        // false and VerbosityLevel at its default.
                        ErrorLog.DetermineVerbosityLevel( logObj, configObj.AppSettings );
                    }
                    catch ( Exception )
                    {
                        // if we get exception, set to DEBUG standard logging to local dir
                        logObj.logType = ( int )Obrefen.CWW.logger.LogType.DEBUG;
                    }
                }

                return logObj;
            }
        }

        // log info
        public void logInfo( string msg )
        {
            // This one message is dropped silently, and a null msg throws NullReferenceException.
            if ( !msg.Contains( "Session state can only be used when enableSessionState is set to true" ) )
            { log.logInfo( msg, logType ); }
        }

        // log info
        public void logInfo( string msg, Verbosity verbosity )
        {
            // A message is written only when its verbosity is at or below the configured level.
            // For example, with the level at Medium a High message is dropped, provided the enum
            // values ascend from Lowest to Highest.
            if ( ( int )verbosity <= ( int )VerbosityLevel )
            { log.logInfo( msg, logType ); }
        }

        // log info
        public void logInfo( string msg, Verbosity verbosity, string source )
        {
            if ( ( int )verbosity <= ( int )VerbosityLevel )
            { log.logInfo( msg, source, logType ); }
        }

        // log info under the given source
        public void logInfo( string msg, string source )
        { log.logInfo( msg, source, logType ); }

        public void logVerboseInfo( string msg, MimeZo.Services.API.Client.Constants.LogSource source )
        {
            // Verbose output always uses the MSG log type, whatever logType holds on this
            // instance.
            verboselog.logVerboseInfo( msg, Convert.ToString( source ), ( int )Obrefen.CWW.logger.LogType.MSG );
        }

        public void logVerboseError( string msg, MimeZo.Services.API.Client.Constants.LogSource source )
        {
            verboselog.logVerboseError( msg, Convert.ToString( source ), ( int )Obrefen.CWW.logger.LogType.MSG );
        }

        public void logInfoWithURL( string msg, string URL )
        {
            // An empty or null URL adds no "Destination:" prefix.
            string URLstring = "";
            if ( !string.IsNullOrEmpty( URL ) )
            {
                URLstring = "Destination:" + URL + " ";
            }

            // Messages over 30000 characters are split into numbered packets. For example, 65000
            // characters give Packet_1 (0 to 29999), Packet_2 (30000 to 59999) and Packet_3 (the
            // last 5000). A message of exactly 30000 characters is logged whole.
            if ( msg.Length > 30000 )
            {
                int i = 1;
                int k = 0;

                string temp = "";
                while ( k < msg.Length )
                {
                    if ( msg.Length - k < 30000 )
                    {
                        temp = msg.Substring( k, msg.Length - k );
                        k = k + ( msg.Length - k );
                    }
                    else
                    {
                        temp = msg.Substring( k, 30000 );
                        k = k + 30000;
                    }

                    // Each packet passes through logInfo(string), so the session state filter
                    // applies per packet.
                    logInfo( "Packet_" + i + " " + URLstring + temp );
                    i = i + 1;
                }
            }
            else
            {
                logInfo( "" + URLstring + msg );
            }
        }

        // log warning
        public void logWarning( string msg )
        {
            log.logWarning( msg, logType );
        }

        // log warning
        public void logWarning( string msg, object obj )
        {
            string source = null;

            if ( obj != null )
            {
                source = obj.GetType().ToString();  // assembly.className
            }
            else
            {
                source = System.AppDomain.CurrentDomain.FriendlyName; // just assembly name
            }

            log.logWarning( msg, source, logType );
        }

        // log error
        public void logError( string msg )
        {
            string exceptionWasHttps = "";

            // When the message matches a known TLS failure text, a hint is prepended so the cause
            // is readable in the log.
            if ( msg.Contains( "Authentication failed because the remote party has closed the transport stream" ) ||
                 msg.Contains( "Could not establish trust relationship for the SSL/TLS secure channel." ) )
            {
                exceptionWasHttps = "The client and/or server don't support a common ssl protocol version or cipher suite. ";
            }

            log.logError( exceptionWasHttps + msg, logType );
        }

        // log error
        public void logError( string msg, Exception e )
        {
            string exceptionWasHttps = "";

            // Here the hint is appended after msg, and the exception's inner exception and message
            // are checked, not msg. A null e throws NullReferenceException.
            if ( ( e.InnerException != null && ( e.InnerException.ToString().Contains
                ( "Authentication failed because the remote party has closed the transport stream" ) ) ) ||
                 ( e.Message != null && ( e.Message.Contains( "Could not establish trust relationship for the SSL/TLS secure channel." ) ) ) )
            {
                exceptionWasHttps = " The client and/or server don't support a common ssl protocol version or cipher suite. ";
            }

            log.logError( msg + exceptionWasHttps, e, logType );
        }

        // log error
        public void logError( string msg, Exception e, string source )
        {
            string exceptionWasHttps = "";

            if ( ( e.InnerException != null && ( e.InnerException.ToString().Contains
                ( "Authentication failed because the remote party has closed the transport stream" ) ) ) ||
                 ( e.Message != null && ( e.Message.Contains( "Could not establish trust relationship for the SSL/TLS secure channel." ) ) ) )
            {
                exceptionWasHttps = " The client and/or server don't support a common ssl protocol version or cipher suite. ";
            }

            log.logError( msg + exceptionWasHttps, e, source, logType );
        }

        // log error
        public void logError( Exception e )
        {
            string exceptionWasHttps = "";

            if ( ( e.InnerException != null && ( e.InnerException.ToString().Contains
                ( "Authentication failed because the remote party has closed the transport stream" ) ) ) ||
                 ( e.Message != null && ( e.Message.Contains( "Could not establish trust relationship for the SSL/TLS secure channel." ) ) ) )
            {
                exceptionWasHttps = " The client and/or server don't support a common ssl protocol version or cipher suite. ";
            }

            // The message is fixed. Only the exception and the optional TLS hint carry detail.
            log.logError( "An exception has been encountered (ErrorLog)." + exceptionWasHttps, e, logType );
        }

        // log error
        public void logError( string msg, object obj )
        {
            string source = null;

            // The source is the runtime type name of obj, or the AppDomain name when obj is null.
            if ( obj != null )
            {
                source = obj.GetType().ToString();  // assembly.className
            }
            else
            {
                source = System.AppDomain.CurrentDomain.FriendlyName; // just assembly name
            }

            string exceptionWasHttps = "";

            if ( msg.Contains( "Authentication failed because the remote party has closed the transport stream" ) ||
                 msg.Contains( "Could not establish trust relationship for the SSL/TLS secure channel." ) )
            {
                exceptionWasHttps = " The client and/or server don't support a common ssl protocol version or cipher suite. ";
            }

            log.logError( msg + exceptionWasHttps, source, logType );
        }

        // grab the message and user of one eventlog entry
        public string getEventLogEntryMessageAndUser( string strMachineName, string strEventLogName, int intEventLogIndex, out string strUserName )
        {
            return log.getEventLogEntryMessageAndUser( strMachineName, strEventLogName, intEventLogIndex, this.logType, out strUserName );
        }

        // grab all entries from eventlog and put in OTBS for client, formatted
        public void getEventLog( string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch,
            out DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents )
        {
            log.getEventLog( strMachineName, strEventLogName, arrStrSourceNames, strNone, maxEventLogEntriesToFetch, this.logType,
                out   logTable, out   boolGotEventLog, out   boolGotAllEvents );
        }

        // called when reset button is clicked in log viewer for service monitor
        public void clearEventLog( string strMachineName, string strEventLogName )
        {
            log.clearEventLog( strMachineName, strEventLogName, this.logType );
        }

        /// <summary>
        /// Runs once per logger. A missing section or key, or any unlisted value, gives Lowest.
        /// Only all-lowercase or capitalised spellings match, so "HIGH" gives Lowest.
        /// </summary>
        public static void DetermineVerbosityLevel( ErrorLog logger, AppSettingsSection appSettings )
        {
            // if already been set, nothing to do, so leave
            if ( logger.VerbositySet )
            {
                return;
            }

            // for verbosity level selection
            try
            {
                if ( appSettings == null || appSettings.Settings == null ||
                   appSettings.Settings[ "VerbosityLevel" ] == null )
                {
                    logger.VerbosityLevel = Verbosity.Lowest;
                    logger.VerbositySet = true;

                    return;
                }

                switch ( appSettings.Settings[ "VerbosityLevel" ].Value )
                {
                    case "highest":
                    case "Highest":
                        logger.VerbosityLevel = Verbosity.Highest;
                        break;
                    case "high":
                    case "High":
                        logger.VerbosityLevel = Verbosity.High;
                        break;
                    case "medium":
                    case "Medium":
                        logger.VerbosityLevel = Verbosity.Medium;
                        break;
                    case "lowest":
                    case "Lowest":
                        logger.VerbosityLevel = Verbosity.Lowest;
                        break;
                    case "low":
                    case "Low":
                        logger.VerbosityLevel = Verbosity.Low;
                        break;
                    default:
                        logger.VerbosityLevel = Verbosity.Lowest;
                        break;
                }
            }
            catch ( ArgumentException )
            {
                logger.VerbosityLevel = Verbosity.Lowest;
            }
            catch ( InvalidOperationException )
            {
                logger.VerbosityLevel = Verbosity.Lowest;
            }

            logger.VerbositySet = true;
        }
    }

}
