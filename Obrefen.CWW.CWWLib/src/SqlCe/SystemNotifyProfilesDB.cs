using System;
using System.Data;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Notification profile settings keyed by ProfileID. Enable flags are stored as 0 or 1.
	/// </summary>
	class SystemNotifyProfilesDB : BaseDB, ISystemNotifyProfilesDB
	{
        public SystemNotifyProfilesDB(string Dsn) : base(Dsn) {}

        /// <summary>
        /// The caller owns the returned reader and must dispose it.
        /// </summary>
        public IDataReader GetByProfileID(int ProfileID)
        {
            StringBuilder stable = new StringBuilder();
            stable.AppendFormat("select * from [SystemNotifyProfiles] where ProfileID = {0}", ProfileID.ToString());
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, stable.ToString());
        }

        public string GetEmailByProfileID(int ProfileID)
        {
            StringBuilder stable = new StringBuilder();
            stable.AppendFormat("select EmailAddress from [SystemNotifyProfiles] where ProfileID = {0}",
                ProfileID.ToString());
            // ExecuteScalar returns null when no profile matches, and a NULL address gives DBNull;
            // Convert.ToString turns both into an empty string.
            return Convert.ToString(XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, stable.ToString()));
        }      
        
        public IDataReader GetAll()
        {
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, "select * from [SystemNotifyProfiles]");
        }
                
        public bool AnyEmailEnabled()
        {
            // True if at least one row has the flag set; the selected column is not used, only
            // whether some row came back.
            return XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, 
                String.Format("select EmailEnabled from SystemNotifyProfiles where EmailEnabled = {0}", 1)) != null;
        }

        public bool AnyPopupsEnabled()
        {
            // Only the filter on PopupsEnabled matters here. The selected column is irrelevant
            // because only non-null is tested, which still holds when EmailEnabled is NULL, since
            // that comes back as DBNull.
            return XDADbHelper.ExecuteScalar(Dsn, CommandType.Text,
                String.Format("select EmailEnabled from SystemNotifyProfiles where PopupsEnabled = {0}", 1)) != null;
        }

        public void EmailEnable(int ProfileID, bool Enable)
        {
            StringBuilder stable = new StringBuilder();

            int iEnable = System.Convert.ToInt32(Enable);
            stable.AppendFormat("update SystemNotifyProfiles set EmailEnabled = {0}", iEnable);
            stable.AppendFormat(" where ProfileID = {0}", ProfileID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, stable.ToString());
        }

        public void EmailUpdate(int ProfileID, string EmailAddress, bool Enable)
        {
            int iEnable = System.Convert.ToInt32(Enable);
            // Single quotes are doubled so the address stays inside its SQL string literal. A null
            // address gets formatted as an empty string between the quotes, so it is stored as
            // empty text, not NULL.
            string escapedAddress = EmailAddress == null ? null : EmailAddress.Replace("'", "''");

            StringBuilder stable = new StringBuilder();
            stable.AppendFormat("update SystemNotifyProfiles set EmailEnabled = {0}, EmailAddress = '{1}'", iEnable, escapedAddress);
            stable.AppendFormat(" where ProfileID = {0}", ProfileID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, stable.ToString());
        }

        public void PopupEnable(int ProfileID, bool Enable)
        {
            int iEnable = System.Convert.ToInt32(Enable);
            StringBuilder stable = new StringBuilder();
            stable.AppendFormat("update SystemNotifyProfiles set PopupsEnabled = {0}", iEnable);
            stable.AppendFormat(" where ProfileID = {0}", ProfileID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, stable.ToString());
        }
    }
}
