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
        ja,
        // the system use notification page's languages and its custom message; the name is the
        // stored LangID key, so these are members of their own, not aliases
        SDN_SYS_USE_NOTIF_CUSTOM, SDN_SYS_USE_NOTIF_ENGLISH, SDN_SYS_USE_NOTIF_FRENCH, SDN_SYS_USE_NOTIF_GERMAN,
        SDN_SYS_USE_NOTIF_ITALIAN, SDN_SYS_USE_NOTIF_JAPANESE, SDN_SYS_USE_NOTIF_PORTUGUESE, SDN_SYS_USE_NOTIF_SPANISH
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
