using System;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityBulletinManagementDB : BaseDB, ISecurityBulletinManagementDB
    {

        /// <summary>
        /// Back-end object chosen once per instance; all bulletin calls depend on it being
        /// non-null.
        /// </summary>
        ISecurityBulletinManagementDB sbMgmtDB;

        #region Constructors
        public SecurityBulletinManagementDB(string Dsn)
            : base(Dsn)
        {
            sbMgmtDB = CreateDatabaseObject(typeof(Sql.SecurityBulletinManagementDB), typeof(SqlCe.SecurityBulletinManagementDB)) as ISecurityBulletinManagementDB;
        }
        #endregion

        #region ISecurityBulletinManagementDB Members

        /// <summary>
        /// Returns DateTimeOffset rather than DateTime, so the offset comes back with the value.
        /// </summary>
        public DateTimeOffset GetLastUpdatedDate()
        {
            return sbMgmtDB.GetLastUpdatedDate();
        }

        /// <summary>
        /// Bulletins arrive as one XML string; the result string comes from the back end unchanged.
        /// </summary>
        public String SaveSecurityBulletins(String sbXML)
        {
            return sbMgmtDB.SaveSecurityBulletins(sbXML);
        }

        public DataTable GetLatestBulletin()
        {
            return sbMgmtDB.GetLatestBulletin();
        }

        public bool IsSendEmailAlert()
        {
            return sbMgmtDB.IsSendEmailAlert();
        }

        public string GetEmailRecipients()
        {
            return sbMgmtDB.GetEmailRecipients();
        }

        public void UpdateNotifiedBulletins()
        {
            sbMgmtDB.UpdateNotifiedBulletins();
        }

        /// <summary>
        /// Caller owns the returned reader and must dispose it.
        /// </summary>
        public IDataReader GetSecurityBulletinConf()
        {
            return sbMgmtDB.GetSecurityBulletinConf();
        }

        public void DeleteOldBulletins()
        {
            sbMgmtDB.DeleteOldBulletins();
        }

      
        #endregion
    }
}
