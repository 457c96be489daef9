using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.interfaces; 

namespace Obrefen.CWW.CWWLib{
    /// <summary>
    /// Summary description for InstallProfilesDB.
    /// </summary>
    public class InstallProfilesDB : BaseDB, IInstallProfilesDB{
        IInstallProfilesDB installProfilesDB;
        public InstallProfilesDB(string Dsn) : base(Dsn){
            // If the object does not implement IInstallProfilesDB, the cast leaves
            // installProfilesDB null.
            this.installProfilesDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.InstallProfilesDB), typeof(Obrefen.CWW.CWWLib.SqlCe.InstallProfilesDB), null) as IInstallProfilesDB;
        }
        public bool addInstallProfiles( string strSysDescr, string strPort,
            string strLPRQueueName, string strPrintVia, bool blnShare,
            string strQueueNameType, string strQueueNameCustom,
            bool blAccounting)
        {
            return installProfilesDB.addInstallProfiles( strSysDescr, strPort,
                strLPRQueueName, strPrintVia, blnShare, strQueueNameType, 
                strQueueNameCustom, blAccounting );
        }

        /// <summary>
        /// The key is the SysDescr string, not an id. The caller disposes the reader.
        /// </summary>
        public IDataReader getInstallProfilesBySysDescr( string strSysDescr )
        {
            return installProfilesDB.getInstallProfilesBySysDescr( strSysDescr );
        }

        /// <summary>
        /// The profile to update is found by strSysDescr, so that argument cannot itself be changed
        /// here.
        /// </summary>
        public bool updateInstallProfiles( string strSysDescr, string strPort,
            string strLPRQueueName, string strPrintVia, bool blnShare,
            string strQueueNameType, string strQueueNameCustom, bool blnAccounting )
        {

            return installProfilesDB.updateInstallProfiles( strSysDescr, strPort,
                strLPRQueueName, strPrintVia, blnShare, strQueueNameType,
                strQueueNameCustom, blnAccounting );

        }
    }
}
