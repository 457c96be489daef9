using System.Diagnostics;
using System.Security.Permissions;
using System.Data.SqlClient;

using System.Xml.Serialization;
using System.Management;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Configuration;
using System.ServiceModel;
using System.Security;
using System.Web;
using System.Security.Cryptography;
using Obrefen.CWW.CWWLib;


namespace DBVersionDetect
{
    /// <summary>
    /// Event Log manager
    /// </summary>
    public sealed class EventLogManager
    {

        /// <summary>
        /// Write log to the event viewer
        /// </summary>
        /// <param name="pSource">source</param>
        /// <param name="pMessage">message</param>
        /// <param name="pType">Eventlog type</param>
        static public void WriteLog(string pSource, string pMessage, EventLogEntryType? pType)
        {
            // Call the error log to log events 

            ErrorLog errLog = ErrorLog.getInstance();
            // With no severity the message goes out as info without the event ID prefix; with one,
            // Error and Warning map to their own levels and every other type is logged as info.
            if (!pType.HasValue)
            {
                // pSource is not used anywhere in this method; every entry is tagged with the
                // static Source instead.
                errLog.logInfo(pMessage, Source);
            }
            else if (pType.HasValue)
            {
                if (pType.Value == EventLogEntryType.Error)
                    errLog.logError("[Event ID: " + EventID.ToString() + "]" + pMessage, Source);
                else if (pType.Value == EventLogEntryType.Warning)
                    errLog.logWarning("[Event ID: " + EventID.ToString() + "]" + pMessage, Source);
                else
                    errLog.logInfo("[Event ID: " + EventID.ToString() + "]" + pMessage, Source);
            }
        }

        /// <summary>
        /// sets and get source value for the event viewer log
        /// </summary>
        static public string Source
        {
            // Shared by all callers; changing it affects every later log entry from any thread.
            get;
            set;
        }

        /// <summary>
        /// Sets and get The Event ID value for the event viewer log
        /// </summary>
        static public int EventID
        {
            // Prefixed to every entry that has a severity; it stays 0 until it is set.
            get;
            set;
        }

        /// <summary>
        /// Write the log with Debug Flag turned on
        /// </summary>
        /// <param name="pMessage"> logs message</param>
        /// <param name="pSource">logs source </param>
        static public void WriteLogDebug(string pMessage, string pSource = "")
        {
            // Always logged at Information level with the event ID prefix, and pSource has no
            // effect on where the entry goes.
            WriteLog(pSource, pMessage, EventLogEntryType.Information);
        }

    }


}
