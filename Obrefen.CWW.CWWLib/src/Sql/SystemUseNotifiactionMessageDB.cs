using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Provides methods to interact with the DB that stores the 
    /// system use notification messages.
    /// </summary>

    class SystemUseNotifiactionMessageDB : BaseDB, ISystemUseNotifiactionMessageDB
    {
        public SystemUseNotifiactionMessageDB(string Dsn) : base(Dsn) { }

        /// <summary>
        /// Updates the message with the new value. Language is the key.
        /// </summary>
        /// <param name="enumLangID">Language code</param>
        /// <param name="strMessage">Message we are storing against "Language code" </param>
        /// <returns> true if save is successfule else false. </returns>
        public bool saveMessage(SystemUseNotifyLanguageEnum enumLangID, string strMessage)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand comm = new SqlCommand("SystemUseNotifiactionMessages_InsertUpdate", conn))
                {
                    comm.Parameters.Add("@LangID", SqlDbType.NVarChar).Value = enumLangID.ToString();
                    comm.Parameters.Add("@Message", SqlDbType.NVarChar).Value = strMessage;
                    comm.CommandTimeout = 30;
                    comm.CommandType = CommandType.StoredProcedure;
                    comm.Connection.Open();
                    comm.ExecuteNonQuery();
                    conn.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the message of the corresponding language
        /// </summary>
        /// <param name="enumLangID"></param>
        /// <returns></returns>
        public IDataReader getMessageByLangID(SystemUseNotifyLanguageEnum enumLangID)
        {
            SqlConnection conn = new SqlConnection(Dsn);
            SqlCommand comm = new SqlCommand()
            {
                CommandText = "SELECT [Message] FROM [SystemUseNotifiactionMessages] WHERE [LangID]=@LangID",
                Parameters = { { "@LangID", enumLangID.ToString() } },
                Connection = conn,
                CommandTimeout = 30,
                CommandType = CommandType.Text
            };
            comm.Connection.Open();
            return comm.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// Returns all stored messages keyed by language code.
        /// </summary>
        /// <returns>Returns hashmap of the message</returns>
        public Dictionary<string, string> getAllMessages()
        {
            Dictionary<string,string> messageMap = new Dictionary<string,string>();

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // The procedure name given here is replaced at once by the CommandText below.
                using (SqlCommand comm = new SqlCommand("manufacturer_Get", conn))
                {
                    comm.CommandText = "SELECT LangID,Message FROM [SystemUseNotifiactionMessages]";
                    comm.CommandTimeout = 30;
                    comm.CommandType = CommandType.Text;
                    comm.Connection.Open();

                    using (IDataReader reader = comm.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            messageMap.Add(reader.GetString(reader.GetOrdinal("LangID")), reader.GetString(reader.GetOrdinal("Message")));
                        }
                    }
                }
            }
            return messageMap;
        }
    }
}
