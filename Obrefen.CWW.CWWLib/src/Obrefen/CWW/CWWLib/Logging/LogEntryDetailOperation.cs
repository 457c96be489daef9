using System;
using System.Collections.Generic;
using System.Threading;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Logging
{
	/// <summary>
	/// Wraps the LogEntryDetailOperation entity to add localized text. Every constructor sets
	/// LangID from the current thread's culture, so the language is that of the thread that builds
	/// the object.
	/// </summary>
	public class LogEntryDetailOperation : Base
	{
		#region Constructor

		public LogEntryDetailOperation()
		{
			LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
		}
		
		/// <summary>
		/// Initializes object by GUID key
		/// </summary>
		/// <param name="logEntryDetailOperationID">GUID key</param>
		public LogEntryDetailOperation(Guid logEntryDetailOperationID)
		{
			LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
			// Uses the inherited Dsn. Entity holds whatever the lookup returns for this key.
			LogEntryDetailOperationDB dbProcess = new LogEntryDetailOperationDB(Dsn);
            Entity = dbProcess.GetByLogEntryDetailOperationID(logEntryDetailOperationID);
		}

		/// <summary>
		/// Initializes object by LogEntryDetailOperation object
		/// </summary>
		/// <param name="logEntryDetailOperationEntity">LogEntryDetailOperation table entity object</param>
		public LogEntryDetailOperation(Obrefen.CWW.CWWLib.Entities.LogEntryDetailOperation logEntryDetailOperationEntity)
		{
			LangID = System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
			Entity = logEntryDetailOperationEntity;
		}
		#endregion
		#region properties

		public Obrefen.CWW.CWWLib.Entities.LogEntryDetailOperation Entity { get; set; }

        public Guid LogEntryDetailOperationID
		{
			get { return Entity.LogEntryDetailOperationID; }
		}

        public string MessageLocalized
		{
			get 
			{ 
                // Without a format key the raw message is returned as is. With one, the message
                // fills placeholder {0} of the localized format string: "Copied {0}" with "3
                // files" gives "Copied 3 files".
                if (string.IsNullOrEmpty(Entity.MessageFormatStringLocalizationEnum))
                {
                    return Entity.Message;
                }
                else
                {
                    return string.Format(getString(Entity.MessageFormatStringLocalizationEnum), Entity.Message);
                }
			}
		}

        public string StartedLocalized
        {
            get
            {
                // Formatted with the current culture's default date and time pattern.
                return Entity.Started.ToString();
            }
        }

        public string StatusLocalized
        {
            get
            {
                return getString(Entity.StatusLocalizationEnum);
            }
        }

        public string StoppedLocalized
        {
            get
            {
                return Entity.Stopped.ToString();
            }
        }
		#endregion

		#region Static WrapperFunctions

        /// <summary>
        /// Returns one wrapper per entity row, in query order. An empty result gives an empty list.
        /// </summary>
        public static List<LogEntryDetailOperation> GetByLogEntryID(Guid logEntryID, string connectionString)
        {
            LogEntryDetailOperationDB logEntryDetailOperationDB = new LogEntryDetailOperationDB(connectionString);
            return GetLogEntryDetailOperations(logEntryDetailOperationDB.GetByLogEntryID(logEntryID));
        }
        /// <summary>
        /// Converts a list of LogEntryDetailOperation to its wrapper function
        /// </summary>
        /// <param name="entityLogEntryDetailOperations">List of LogEntryDetailOperation object</param>
        /// <returns>List of LogEntryDetailOperation wrapper object</returns>
        private static List<LogEntryDetailOperation> GetLogEntryDetailOperations(List<Obrefen.CWW.CWWLib.Entities.LogEntryDetailOperation> entityLogEntryDetailOperations)
		{
			List<LogEntryDetailOperation> logEntryDetailOperations = new List<LogEntryDetailOperation>();
			foreach (Obrefen.CWW.CWWLib.Entities.LogEntryDetailOperation logEntryDetailOperation in entityLogEntryDetailOperations)
			{
                logEntryDetailOperations.Add(new LogEntryDetailOperation(logEntryDetailOperation));
			}
			return logEntryDetailOperations;
		}

		#endregion

	}
}
