/*
 * Ties the IInstallProfilesDB contract to a BaseDB subclass; the constructor passes the data
 * source name to BaseDB, which holds it for the class's queries.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal class InstallProfilesDB : BaseDB, IInstallProfilesDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public InstallProfilesDB(String Dsn)
            : base(Dsn)
        {
        }
        public bool addInstallProfiles(
			string strSysDescr,
			string strPort,
			string strLPRQueueName,
			string strPrintVia,
			bool blnShare,
			string strQueueNameType,
			string strQueueNameCustom,
			bool blAccounting)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.IDataReader getInstallProfilesBySysDescr(string strSysDescr)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool updateInstallProfiles(
				string strSysDescr,
				string strPort,
				string strLPRQueueName,
				string strPrintVia,
				bool blnShare,
				string strQueueNameType,
				string strQueueNameCustom,
				bool blnAccounting)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
