using System.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// def comes first, so it is the zero value and the default for an uninitialised field.
    /// </summary>
    public enum SystemUseNotifyLanguageEnum
    {
        def,
        en,
        de,
        es,
        fr,
        it,
        pt,
        ja
    }

    /// <summary>
    /// Stores one system-use notice message per language.
    /// </summary>
    internal interface ISystemUseNotifiactionMessageDB
    {
        bool saveMessage(SystemUseNotifyLanguageEnum enumLangID, string strMessage);
        IDataReader getMessageByLangID(SystemUseNotifyLanguageEnum enumLangID);
        /// <summary>
        /// The key is a string, not the enum.
        /// </summary>
        Dictionary<string, string> getAllMessages();
    }
}
