using System;
using System.Collections.Generic;
using System.Threading;
using Obrefen.CWW.CWWLib.Entities;
using System.Xml.Serialization;
using System.Xml.XPath;


namespace Obrefen.CWW.CWWLib.Logging
{
    /// <summary>
    /// This class represents objects that describe field value differences. This gets logged to the database
    /// along with all the other data that makes up a log entry.
    /// </summary>
    public class LogEntryDetailMessage : Base
    {
        #region Constructors

        /// <summary>
        /// Constructor - Makes a blank one before populating it.
        /// </summary>
        public LogEntryDetailMessage()
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryDetailMessage(Guid logEntryDetailMessageID)
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            // Dsn is read from the base class; whatever the lookup returns becomes Entity.
            LogEntryDetailMessageDB logEntryDetailMessageDB = new LogEntryDetailMessageDB(Dsn);

            Entity = logEntryDetailMessageDB.GetByLogEntryDetailMessageID(logEntryDetailMessageID);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryDetailMessage(Entities.LogEntryDetailMessage logEntryDetailMessageEntity)
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            // The entity is kept as given, not copied.
            Entity = logEntryDetailMessageEntity;
        }

        #endregion

        #region Entity properties

        public Entities.LogEntryDetailMessage Entity { get; set; }

        /// <summary>
        /// Get the log entry details message id.
        /// </summary>
        public Guid LogEntryDetailMessageID
        {
            get { return Entity.LogEntryDetailMessageID; }
        }

        /// <summary>
        /// Get the message's localized version.
        /// </summary>
        public string MessageLocalized
        {
            get
            {
                // With no format key, the stored message is shown as is. Otherwise it fills the
                // localized format's {0}, which is its only bind parameter.
                if (string.IsNullOrEmpty(Entity.MessageFormatStringLocalizationEnum))
                    return Entity.Message;
                else
                    return string.Format(getString(Entity.MessageFormatStringLocalizationEnum), Entity.Message);
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Get log entry detail messages for the specified log entry.
        /// </summary>
        public static List<LogEntryDetailMessage> GetByLogEntryID(Guid logEntryID,
                                                                  string connectionString)
        {
            LogEntryDetailMessageDB logEntryDetailMessageDB = new LogEntryDetailMessageDB(connectionString);

            // One business object per stored row, in the order the query returns them.
            return GetLogEntryDetailMessages(logEntryDetailMessageDB.GetByLogEntryID(logEntryID));
        }

        /// <summary>
        /// Convert the array of Entity objects into an array of our Business layer objects.
        /// </summary>
        private static List<LogEntryDetailMessage> GetLogEntryDetailMessages(List<Entities.LogEntryDetailMessage> entityLogEntryDetailMessages)
        {
            List<LogEntryDetailMessage> logEntryDetailMessages = new List<LogEntryDetailMessage>();

            foreach (Entities.LogEntryDetailMessage entityLogEntryDetailMessage in entityLogEntryDetailMessages)
                logEntryDetailMessages.Add(new LogEntryDetailMessage(entityLogEntryDetailMessage));

            return logEntryDetailMessages;
        }

        #endregion
    }
}
