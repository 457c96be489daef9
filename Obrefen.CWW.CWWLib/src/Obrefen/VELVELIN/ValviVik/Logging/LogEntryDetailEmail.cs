using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using System.Xml.Serialization;
using System.Xml.XPath;


namespace Obrefen.CWW.CWWLib.Logging
{
    /// <summary>
    /// This class represents objects that describe details of an email. This gets logged to the database
    /// along with all the other data that makes up a log entry.
    /// </summary>
    public class LogEntryDetailEmail : Base
    {
        #region Constructors

        /// <summary>
        /// Constructor - Makes a blank one before populating it.
        /// </summary>
        public LogEntryDetailEmail()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryDetailEmail(Guid logEntryDetailEmailID)
        {
            LogEntryDetailEmailDB logEntryDetailEmailDB = new LogEntryDetailEmailDB(Dsn);

            Entity = logEntryDetailEmailDB.GetByLogEntryDetailEmailID(logEntryDetailEmailID);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryDetailEmail(Entities.LogEntryDetailEmail logEntryDetailEmailEntity)
        {
            Entity = logEntryDetailEmailEntity;
        }

        #endregion

        #region Entity properties

        /// <summary>
        /// Returned as stored; no splitting or formatting is done here.
        /// </summary>
        public string AttachmentNames
        {
            get { return Entity.AttachmentNames; }
        }

        public string Body
        {
            get { return Entity.Body; }
        }

        /// <summary>
        /// Entity has _newlines_ instead of <BR> tags... so this handles that
        /// </summary>
        public string BodyForHtmlDisplay
        {
            get
            {
                switch (Entity.BodyType)
                {
                    case LogEntryDetailEmailBodyTypes.PlainText:
                        // Only "\n" is replaced, so a "\r\n" body keeps its "\r" in front of each
                        // tag.
                        return System.Net.WebUtility.HtmlEncode(Entity.Body).Replace("\n", "<br />");
                    case LogEntryDetailEmailBodyTypes.HtmlText:
                        return Entity.Body;
                }

                // Return the body text.
                return Entity.Body;
            }
        }

        /// <summary>
        /// Every property reads through this; it must be set before any of them is used.
        /// </summary>
        public Entities.LogEntryDetailEmail Entity { get; set; }

        public string HeaderBlindCarbonCopy
        {
            get { return Entity.HeaderBlindCarbonCopy; }
        }

        public string HeaderCarbonCopy
        {
            get { return Entity.HeaderCarbonCopy; }
        }

        public string HeaderFrom
        {
            get { return Entity.HeaderFrom; }
        }

        public string HeaderSubject
        {
            get { return Entity.HeaderSubject; }
        }

        public string HeaderTo
        {
            get { return Entity.HeaderTo; }
        }

        public Guid LogEntryDetailEmailID
        {
            get { return Entity.LogEntryDetailEmailID; }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Get log entry details emails for the specified log entry.
        /// </summary>
        public static List<LogEntryDetailEmail> GetByLogEntryID(Guid logEntryID,
                                                                string connectionString)
        {
            // One business object per stored row, in the order the query returns them.
            LogEntryDetailEmailDB logEntryDetailEmailDB = new LogEntryDetailEmailDB(connectionString);

            return GetLogEntryDetailEmails(logEntryDetailEmailDB.GetByLogEntryID(logEntryID));
        }

        /// <summary>
        /// Convert the array of Entity objects into an array of our Business layer objects.
        /// </summary>
        private static List<LogEntryDetailEmail> GetLogEntryDetailEmails(List<Entities.LogEntryDetailEmail> entityLogEntryDetailEmails)
        {
            List<LogEntryDetailEmail> logEntryDetailEmails = new List<LogEntryDetailEmail>();

            foreach (Entities.LogEntryDetailEmail entityLogEntryDetailEmail in entityLogEntryDetailEmails)
                logEntryDetailEmails.Add(new LogEntryDetailEmail(entityLogEntryDetailEmail));

            return logEntryDetailEmails;
        }

        #endregion
    }
}
