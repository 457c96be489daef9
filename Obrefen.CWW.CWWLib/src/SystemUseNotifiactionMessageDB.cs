using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// SystemUseNotifiactionMessageDB for displaying the system use notification page messages.
    /// different methods to perform a particular action on database
    /// </summary>
    public class SystemUseNotifiactionMessageDB : BaseDB, ISystemUseNotifiactionMessageDB, IDisposable
    {
        /// <summary>
        /// Backend chosen at construction; null after Dispose, so calls after Dispose throw.
        /// </summary>
        ISystemUseNotifiactionMessageDB devDB = null;

        public SystemUseNotifiactionMessageDB(string Dsn)
            : base(Dsn)
        {
                devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.SystemUseNotifiactionMessageDB), typeof(Obrefen.CWW.CWWLib.SqlCe.SystemUseNotifiactionMessageDB), null) as ISystemUseNotifiactionMessageDB;
        }
        #region IDisposable Members
        /// <summary>
        /// Only drops the reference; nothing else is released here.
        /// </summary>
        public void Dispose()
        {
            devDB = null;
        }
        #endregion
        public bool saveMessage(SystemUseNotifyLanguageEnum enumLangID, string strMessage)
        {
            return devDB.saveMessage(enumLangID, strMessage);
        }

        /// <summary>
        /// The caller owns and must close the returned reader.
        /// </summary>
        public IDataReader getMessageByLangID(SystemUseNotifyLanguageEnum enumLangID)
        {
            return devDB.getMessageByLangID(enumLangID);
        }
        public Dictionary<string,string> getAllMessages()
        {
            return devDB.getAllMessages();
        }
    }
}
