using Obrefen.CWW.CWWLib.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access for the e-mail detail records of a log entry. Save truncates the long text
    /// fields and then inserts or updates depending on whether the record already has an ID.
    /// </summary>
    public class LogEntryDetailEmailDB : BaseDB, ILogEntryDetailEmailDB
    {
        // Constants.
        private const int MaximumAttachmentNamesLength = 1024;
        /// <summary>
        /// The body is allowed twice the length of the header fields. Save cuts any longer body to
        /// its first 2048 characters.
        /// </summary>
        private const int MaximumBodyLength = 2048;
        private const int MaximumHeaderBlindCarbonCopyLength = 1024;
        private const int MaximumHeaderCarbonCopyLength = 1024;
        private const int MaximumHeaderSubjectLength = 1024;
        private const int MaximumHeaderToLength = 1024;

        // Constructors.

        private LogEntryDetailEmailDB()
            : base()
        {
        }

        /// <summary>
        /// All queries and commands run against the data source named by this connection string
        /// through the Dsn property.
        /// </summary>
        public LogEntryDetailEmailDB(string connectionString)
            : base(connectionString)
        {
        }
        
        // Public methods.

        public List<Entities.LogEntryDetailEmail> GetByLogEntryID(Guid logEntryID)
        {
            // The list is created up front, so a log entry with no e-mail details, or a null
            // reader, gives an empty list rather than null.
            List<Entities.LogEntryDetailEmail> results = new List<Entities.LogEntryDetailEmail>();

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailEmail ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailEmail.LogEntryID = @LogEntryID ");

            // The log entry ID is sent as a parameter, not spliced into the text, so the same SQL
            // string is used for every ID.
            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryID)))
            {
                // A null reader is treated the same as no matching rows.
                if (dataReader != null)
                {
                    while (dataReader.Read())
                    {
                        results.Add(GetLogEntryDetailEmail(dataReader));
                    }
                }
            }

            return results;
        }

        public Entities.LogEntryDetailEmail GetByLogEntryDetailEmailID(Guid logEntryDetailEmailID)
        {
            // Stays null when no row matches, so callers must check for null before using the
            // result.
            Entities.LogEntryDetailEmail result = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("select ");
            sql.Append("    * ");
            sql.Append("from ");
            sql.Append("    LogEntryDetailEmail ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailEmail.LogEntryDetailEmailID = @LogEntryDetailEmailID ");

            using (IDataReader dataReader = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailEmailID", logEntryDetailEmailID)))
            {
                // Only the first row is read, on the expectation that the ID matches at most one
                // record.
                if (dataReader != null && dataReader.Read())
                {
                    result = GetLogEntryDetailEmail(dataReader);
                }
            }

            return result;
        }

        /// <summary>
        /// The caller's object is changed in place: long fields are cut, and on insert it receives
        /// its new ID. A null argument throws before anything reaches the database.
        /// </summary>
        public void Save(Entities.LogEntryDetailEmail logEntryDetailEmail)
        {
            // Truncate fields when necessary.
            logEntryDetailEmail.AttachmentNames = GetTruncatedString(logEntryDetailEmail.AttachmentNames, MaximumAttachmentNamesLength);
            // Truncation happens before the insert or update, so the stored value and the
            // in-memory object match. For example, a 3000-character body keeps characters 0 to
            // 2047. HeaderFrom is passed through unchanged.
            logEntryDetailEmail.Body = GetTruncatedString(logEntryDetailEmail.Body, MaximumBodyLength);
            logEntryDetailEmail.HeaderBlindCarbonCopy = GetTruncatedString(logEntryDetailEmail.HeaderBlindCarbonCopy, MaximumHeaderBlindCarbonCopyLength);
            logEntryDetailEmail.HeaderCarbonCopy = GetTruncatedString(logEntryDetailEmail.HeaderCarbonCopy, MaximumHeaderCarbonCopyLength);
            logEntryDetailEmail.HeaderSubject = GetTruncatedString(logEntryDetailEmail.HeaderSubject, MaximumHeaderSubjectLength);
            logEntryDetailEmail.HeaderTo = GetTruncatedString(logEntryDetailEmail.HeaderTo, MaximumHeaderToLength);

            // Determine whether this is an insert or an update.
            if (logEntryDetailEmail.LogEntryDetailEmailID == Guid.Empty)
            {
                // Guid.Empty marks a record that has never been saved, and Insert assigns the real
                // ID.
                Insert(logEntryDetailEmail);
            }
            else
            {
                // An update whose ID matches no row changes nothing, and no error is raised here.
                Update(logEntryDetailEmail);
            }
        }

        /// <summary>
        /// Each record is saved on its own, with no shared transaction, so a failure partway leaves
        /// the earlier records saved. A null list throws, and an empty list does nothing.
        /// </summary>
        public void Save(List<Entities.LogEntryDetailEmail> logEntryDetailEmails)
        {
            foreach (Entities.LogEntryDetailEmail logEntryDetailEmail in logEntryDetailEmails)
            {
                Save(logEntryDetailEmail);
            }
        }

        // Private methods.

        private Entities.LogEntryDetailEmail GetLogEntryDetailEmail(IDataReader dataReader)
        {
            // Maps one row to an entity. The ID, LogEntryID and BodyType columns are cast
            // directly, so a DBNull in any of them throws. The text columns map DBNull to null.
            Entities.LogEntryDetailEmail logEntryDetailEmail = new Obrefen.CWW.CWWLib.Entities.LogEntryDetailEmail();
            logEntryDetailEmail.LogEntryDetailEmailID = (Guid)dataReader["LogEntryDetailEmailID"];
            logEntryDetailEmail.LogEntryID = (Guid)dataReader["LogEntryID"];
            logEntryDetailEmail.AttachmentNames = dataReader["AttachmentNames"] is DBNull ? null : (string)dataReader["AttachmentNames"];
            logEntryDetailEmail.Body = dataReader["Body"] is DBNull ? null : (string)dataReader["Body"];
            // The stored value is cast straight to the enum, with no check that it is a defined
            // member.
            logEntryDetailEmail.BodyType = (Obrefen.CWW.CWWLib.Entities.LogEntryDetailEmailBodyTypes)dataReader["BodyType"];
            logEntryDetailEmail.HeaderBlindCarbonCopy = dataReader["HeaderBlindCarbonCopy"] is DBNull ? null : (string)dataReader["HeaderBlindCarbonCopy"];
            logEntryDetailEmail.HeaderCarbonCopy = dataReader["HeaderCarbonCopy"] is DBNull ? null : (string)dataReader["HeaderCarbonCopy"];
            logEntryDetailEmail.HeaderFrom = dataReader["HeaderFrom"] is DBNull ? null : (string)dataReader["HeaderFrom"];
            logEntryDetailEmail.HeaderSubject = dataReader["HeaderSubject"] is DBNull ? null : (string)dataReader["HeaderSubject"];
            logEntryDetailEmail.HeaderTo = dataReader["HeaderTo"] is DBNull ? null : (string)dataReader["HeaderTo"];
            return logEntryDetailEmail;
        }

        /// <summary>
        /// Returns null unchanged, and also skips the maxLength check for null, so a negative limit
        /// is reported only when a value is present. A value at or under the limit is returned as
        /// is.
        /// </summary>
        private string GetTruncatedString(string value, int maxLength)
        {
            if (value != null)
            {
                if (maxLength < 0)
                {
                    // A negative limit would make Substring fail with a less descriptive
                    // exception, so it is rejected explicitly.
                    throw new ArgumentOutOfRangeException("maxLength", "Must be greater than or equal to zero.");
                }

                if (value.Length > maxLength)
                {
                    // Truncate the value.
                    value = value.Substring(0, maxLength);
                }
            }

            return value;
        }

        /// <summary>
        /// Writes every column. The new ID is generated here, not by the database.
        /// </summary>
        private void Insert(Entities.LogEntryDetailEmail logEntryDetailEmail)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert ");
            sql.Append("    LogEntryDetailEmail ");
            sql.Append("( ");
            sql.Append("    LogEntryDetailEmailID, ");
            sql.Append("    LogEntryID, ");
            sql.Append("    AttachmentNames, ");
            sql.Append("    Body, ");
            sql.Append("    BodyType, ");
            sql.Append("    HeaderBlindCarbonCopy, ");
            sql.Append("    HeaderCarbonCopy, ");
            sql.Append("    HeaderFrom, ");
            sql.Append("    HeaderSubject, ");
            sql.Append("    HeaderTo ");
            sql.Append(") ");
            sql.Append("values ");
            sql.Append("( ");
            sql.Append("    @LogEntryDetailEmailID, ");
            sql.Append("    @LogEntryID, ");
            sql.Append("    @AttachmentNames, ");
            sql.Append("    @Body, ");
            sql.Append("    @BodyType, ");
            sql.Append("    @HeaderBlindCarbonCopy, ");
            sql.Append("    @HeaderCarbonCopy, ");
            sql.Append("    @HeaderFrom, ");
            sql.Append("    @HeaderSubject, ");
            sql.Append("    @HeaderTo ");
            sql.Append(") ");

            // The new ID is set on the entity before the command runs. If the insert then fails,
            // the entity keeps a non-empty ID, and a later Save would take the update path.
            logEntryDetailEmail.LogEntryDetailEmailID = Guid.NewGuid();

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryDetailEmailID", logEntryDetailEmail.LogEntryDetailEmailID),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailEmail.LogEntryID),
                new KeyValuePair<string, object>("@AttachmentNames", logEntryDetailEmail.AttachmentNames),
                new KeyValuePair<string, object>("@Body", logEntryDetailEmail.Body),
                new KeyValuePair<string, object>("@BodyType", logEntryDetailEmail.BodyType),
                new KeyValuePair<string, object>("@HeaderBlindCarbonCopy", logEntryDetailEmail.HeaderBlindCarbonCopy),
                new KeyValuePair<string, object>("@HeaderCarbonCopy", logEntryDetailEmail.HeaderCarbonCopy),
                new KeyValuePair<string, object>("@HeaderFrom", logEntryDetailEmail.HeaderFrom),
                new KeyValuePair<string, object>("@HeaderSubject", logEntryDetailEmail.HeaderSubject),
                new KeyValuePair<string, object>("@HeaderTo", logEntryDetailEmail.HeaderTo));
        }

        /// <summary>
        /// Overwrites every column except the key, LogEntryID included, so the entity must hold
        /// complete values. Null fields clear the stored ones.
        /// </summary>
        private void Update(Entities.LogEntryDetailEmail logEntryDetailEmail)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append("    LogEntryDetailEmail ");
            sql.Append("set ");
            sql.Append("    LogEntryID = @LogEntryID, ");
            sql.Append("    AttachmentNames = @AttachmentNames, ");
            sql.Append("    Body = @Body, ");
            sql.Append("    BodyType = @BodyType, ");
            sql.Append("    HeaderBlindCarbonCopy = @HeaderBlindCarbonCopy, ");
            sql.Append("    HeaderCarbonCopy = @HeaderCarbonCopy, ");
            sql.Append("    HeaderFrom = @HeaderFrom, ");
            sql.Append("    HeaderSubject = @HeaderSubject, ");
            sql.Append("    HeaderTo = @HeaderTo ");
            sql.Append("where ");
            sql.Append("    LogEntryDetailEmail.LogEntryDetailEmailID = @LogEntryDetailEmailID ");

            // The key parameter is passed last, after the SET values, matching its position in the
            // SQL text.
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql.ToString(),
                new KeyValuePair<string, object>("@LogEntryID", logEntryDetailEmail.LogEntryID),
                new KeyValuePair<string, object>("@AttachmentNames", logEntryDetailEmail.AttachmentNames),
                new KeyValuePair<string, object>("@Body", logEntryDetailEmail.Body),
                new KeyValuePair<string, object>("@BodyType", logEntryDetailEmail.BodyType),
                new KeyValuePair<string, object>("@HeaderBlindCarbonCopy", logEntryDetailEmail.HeaderBlindCarbonCopy),
                new KeyValuePair<string, object>("@HeaderCarbonCopy", logEntryDetailEmail.HeaderCarbonCopy),
                new KeyValuePair<string, object>("@HeaderFrom", logEntryDetailEmail.HeaderFrom),
                new KeyValuePair<string, object>("@HeaderSubject", logEntryDetailEmail.HeaderSubject),
                new KeyValuePair<string, object>("@HeaderTo", logEntryDetailEmail.HeaderTo),
                new KeyValuePair<string, object>("@LogEntryDetailEmailID", logEntryDetailEmail.LogEntryDetailEmailID));
        }
    }
}
