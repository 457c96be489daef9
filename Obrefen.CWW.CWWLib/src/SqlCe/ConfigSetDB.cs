using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Configuration-set storage is not supported in this edition. Every member throws.
    /// </summary>
    class ConfigSetDB : BaseDB, IConfigSetDB
    {
        public ConfigSetDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Throws on every call, and no row is deleted.
        /// </summary>
        public void Delete(int cs_ConfigSetID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DeleteIfNotActive(int cs_ConfigSetID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DeleteIncompleteSets()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public bool Exists(int cs_type, string cs_name)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public bool ExistsButNotConfigSetID(int cs_type, string cs_name, int cs_configSetID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int cs_ConfigSetID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The return type comes from the shared ConfigSetDB namespace, not from this class.
        /// </summary>
        public Obrefen.CWW.CWWLib.ConfigSetDB.ScanServiceSettings GetScanServiceSettings(int ConfigSetID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public int Insert(int cs_type, string cs_name, string cs_ownerName, string cs_ownerURL, string cs_ownerEmail, string cs_ownerLocation, string cs_ownerPhone, string cs_comment)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void SaveScanServiceSettings(Obrefen.CWW.CWWLib.ConfigSetDB.ScanServiceSettings Settings)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void Update(int cs_ConfigSetID, string cs_name, string cs_ownerName, string cs_ownerURL, string cs_ownerEmail, string cs_ownerLocation, string cs_ownerPhone, string cs_comment)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call instead of returning an empty table.
        /// </summary>
        public System.Data.DataTable GetConfigSetSummary(string summaryConfigset, string LangID)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
