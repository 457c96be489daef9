using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.CWWLib.Data;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.logger;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for InstallProfilesDB.
	/// </summary>
    internal interface IInstallProfilesDB
    {
        /// <summary>
        /// Profiles are keyed by sysDescr; the add and update methods take the same fields in the
        /// same order.
        /// </summary>
        bool addInstallProfiles(string strSysDescr, string strPort, string strLPRQueueName, string strPrintVia,
			bool blnShare, string strQueueNameType, string strQueueNameCustom, bool blAccounting);

        /// <summary>
        /// The caller owns the returned reader.
        /// </summary>
        IDataReader getInstallProfilesBySysDescr(string strSysDescr);

        /// <summary>
        /// Keep this signature in step with addInstallProfiles.
        /// </summary>
        bool updateInstallProfiles(string strSysDescr, string strPort, string strLPRQueueName, string strPrintVia,
			bool blnShare, string strQueueNameType, string strQueueNameCustom, bool blnAccounting);
    }
}
