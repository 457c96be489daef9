/*
 * Stores popup messages in the PopupQueue table and reads them back for display. QueueMessage
 * first checks for a stored row with the same message text and inserts only when there is none,
 * stamping the row with the current local time. MessageCount, GetAll and DeleteAll act on the
 * whole table. DeleteSpecific and Delete throw a DMException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib.Sql
{
    class PopupQueueDB : BaseDB, IPopupQueueDB
    {

        #region constructor
        public PopupQueueDB(string Dsn)
            : base(Dsn)
        {
        }
        #endregion


        #region IPopupQueueDB members

        public void QueueMessage(String Title, String Message, int IconFlag, int BaloonAction)
        {
            List<SqlParameter> coll = new List<SqlParameter>();
            // The message goes to LIKE as a parameter, so any % or _ characters in it still act as
            // wildcards in the match.
            string strSQL = "select count(*) from [PopupQueue] where [Message] like @message";
            coll.Add(new SqlParameter("@message", Message));
            // The count query and the insert run as two separate statements.
            if (((int)SqlUtils.ExecuteScaler(Dsn, CommandType.Text, strSQL, coll) == 0))  //if the message is not already queued.
            {
                // The parameter list is cleared so the insert does not carry the @message
                // parameter from the lookup.
                coll.Clear();
                coll.Add(new SqlParameter("@param0", Title));
                coll.Add(new SqlParameter("@param1", Message));
                // The icon flag and balloon action are passed as their decimal strings, for
                // example 3 becomes "3".
                coll.Add(new SqlParameter("@param2", IconFlag.ToString()));
                coll.Add(new SqlParameter("@param3", BaloonAction.ToString()));
                // TimeOccurred is taken from the local clock and formatted by formatCanonicalDate.
                coll.Add(new SqlParameter("@param4", formatCanonicalDate(System.DateTime.Now)));
                strSQL = @"insert into PopupQueue ([Title], [Message], [IconFlag], [BalloonAction], [TimeOccurred]) 
                             values (@param0 , @param1, @param2, @param3, @param4)";
                SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, strSQL, coll);
            }
        }

        public int MessageCount
        {
            get
            {
                return (int)SqlUtils.ExecuteScaler(Dsn, CommandType.Text, "select count(*) from PopupQueue");
            }
        }

        public IDataReader GetAll()
        {
            // Rows are returned newest ID first. The reader comes straight from SqlUtils, so the
            // caller must close it.
            return SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, "SELECT * FROM PopupQueue ORDER BY PopupQueueID DESC");
        }

        public void DeleteAll()
        {
            // The delete goes through ExecuteScaler and its result is thrown away. It removes
            // every queued popup.
            SqlUtils.ExecuteScaler(Dsn, CommandType.Text, "delete from PopupQueue");
        }

        public void DeleteSpecific(String title)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public void Delete(String ipAddress)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        #endregion
    }
}
