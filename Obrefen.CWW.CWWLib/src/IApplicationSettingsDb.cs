using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Internal contract. Setting values are looked up by name.
    /// </summary>
    interface IApplicationSettingsDb
    {
        bool UpdateValue(string name, string value);
        /// <summary>
        /// Returns object because each stored value keeps its own type, so the caller has to cast.
        /// </summary>
        object GetValueByName(string name);
        string GetDatabaseType();
    }
}
