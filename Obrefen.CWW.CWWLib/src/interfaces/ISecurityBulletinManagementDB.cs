using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Security bulletin storage and email alert settings.
    /// </summary>
    interface ISecurityBulletinManagementDB
    {
        DateTimeOffset GetLastUpdatedDate();
        /// <summary>
        /// Bulletins are saved from one XML string.
        /// </summary>
        string SaveSecurityBulletins(string sbXML);
        DataTable GetLatestBulletin();
        bool IsSendEmailAlert();
        string GetEmailRecipients();
        void UpdateNotifiedBulletins();
        void DeleteOldBulletins();
        IDataReader GetSecurityBulletinConf();
    }
}
