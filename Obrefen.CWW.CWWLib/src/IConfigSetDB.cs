namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for configuration sets, which are keyed by an integer ID and named
    /// within a type.
    /// </summary>
    internal interface IConfigSetDB
    {
        void Delete(int cs_ConfigSetID);
        void DeleteIfNotActive(int cs_ConfigSetID);
        void DeleteIncompleteSets();
        bool Exists(int cs_type, string cs_name);
        /// <summary>
        /// Checks for a name clash within a type while leaving out the set being edited, so
        /// renaming a set to its own name is not reported as a duplicate.
        /// </summary>
        bool ExistsButNotConfigSetID(int cs_type, string cs_name, int cs_configSetID);
        System.Data.IDataReader Get(int cs_ConfigSetID);
        ConfigSetDB.ScanServiceSettings GetScanServiceSettings(int ConfigSetID);
        int Insert(int cs_type, string cs_name, string cs_ownerName, string cs_ownerURL, string cs_ownerEmail, string cs_ownerLocation, string cs_ownerPhone, string cs_comment);
        void SaveScanServiceSettings(ConfigSetDB.ScanServiceSettings Settings);
        void Update(int cs_ConfigSetID, string cs_name, string cs_ownerName, string cs_ownerURL, string cs_ownerEmail, string cs_ownerLocation, string cs_ownerPhone, string cs_comment);
        /// <summary>
        /// The summary text depends on the language ID passed in.
        /// </summary>
        System.Data.DataTable GetConfigSetSummary(string summaryConfigset, string LangID);
    }
}
