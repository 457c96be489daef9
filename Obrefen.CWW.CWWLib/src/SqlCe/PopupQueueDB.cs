using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Desktop pop-up notices waiting to be shown, stored in the PopupQueue table.
    /// </summary>
    internal class PopupQueueDB : BaseDB, IPopupQueueDB
    {
        public PopupQueueDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IPopupQueueDB Members

        public void QueueMessage(string Title, string Message, int IconFlag, int BaloonAction)
        {
            // We don't want to have two messages with the same text. It gets annoying on the client side.
            string sqlQryStr = string.Format("select count(*) from [PopupQueue] where [Message] like'{0}'", formatSQLCEEmbeddedString(Message));
            int count = (int)XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sqlQryStr);
            // Inserts only when no queued row has the same Message text. Titles are not compared,
            // so a repeat message under a new title is still dropped.
            if (count == 0)
            {
                sqlQryStr = "insert into PopupQueue ([Title], [Message], [IconFlag], [BalloonAction], [TimeOccurred]) \r\n" +
                             "                             values ('{0}', '{1}', {2}, {3}, '{4}' )";
                // TimeOccurred is stamped with local time, not UTC.
                sqlQryStr = string.Format(sqlQryStr, formatSQLCEEmbeddedString(Title), formatSQLCEEmbeddedString(Message), IconFlag, BaloonAction, formatCanonicalDate(DateTime.Now));

                XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sqlQryStr);
            }
        }

        /// <summary>
        /// Get the number of messages waiting in the queue.
        /// </summary>
        public int MessageCount
        {
            get
            {
                int count = (int)XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "select count(*) from PopupQueue");
                return count;
            }
        }

        /// <summary>
        /// Return an IDataReader of all the Messages in the queue, with the most recent message
        /// being the first row in the reader.  You need to call DeleteAll after reading out messages.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetAll()
        {
            // Newest first, because rows are ordered by PopupQueueID descending. The caller
            // disposes the reader and then calls DeleteAll.
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, "SELECT * FROM PopupQueue ORDER BY PopupQueueID DESC");
        }

        public void DeleteAll()
        {
            // Empties the whole queue, including any rows queued after GetAll was read.
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "delete from PopupQueue");
        }

        public void DeleteSpecific(string title)
        {
            // Single quotes are doubled so the title stays inside the SQL literal. A null title
            // throws NullReferenceException here.
            title = title.Replace("'", "''");

            string sqlQryStr = "DELETE FROM [PopupQueue] WHERE Title = '" + title + "'";
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sqlQryStr);
        }

        public void Delete(string ipAddress)
        {
            // With a null ipAddress the pattern becomes '%%', which matches and deletes every
            // queued message.
            if (ipAddress != null)
                ipAddress = ipAddress.Replace("'", "''");

            string sqlQryStr = "DELETE FROM [PopupQueue] WHERE Message LIKE '%" + ipAddress + "%'";
            XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, sqlQryStr);
        }


        #endregion
    }
}
