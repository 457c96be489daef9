using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.GARDETRA.XDM.Utils;
using CaldaNex.Utilities;


namespace Obrefen.CWW.CWWLib.Sql
{
    class SystemNotifyProfilesDB : BaseDB, ISystemNotifyProfilesDB
    {
        #region constructors
        public SystemNotifyProfilesDB(string Dsn) : base(Dsn) { }
        #endregion

        #region ISystemNotifyProfilesdb members
        public IDataReader GetByProfileID(int ProfileID)
        {
            return SqlUtils.GetSQLDataReader(Dsn, CommandType.Text,
                String.Format("select * from [SystemNotifyProfiles] where ProfileID = {0}", ProfileID.ToString()));
        }

        public string GetEmailByProfileID(int ProfileID)
        {
            return
                Convert.ToString(SqlUtils.ExecuteScaler(Dsn, CommandType.Text,
                String.Format("select EmailAddress from [SystemNotifyProfiles] where ProfileID = {0}",
                ProfileID.ToString())));
        }

        public IDataReader GetAll()
        {
            return
                SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, "select * from [SystemNotifyProfiles]");
        }
        public bool AnyEmailEnabled()
        {
            return
                SqlUtils.ExecuteScaler(Dsn, CommandType.Text,
                String.Format("select EmailEnabled from SystemNotifyProfiles where EmailEnabled = {0}", 1)) != null;
        }

        public bool AnyPopupsEnabled()
        {
            return
                SqlUtils.ExecuteScaler(Dsn, CommandType.Text,
                String.Format("select EmailEnabled from SystemNotifyProfiles where PopupsEnabled = {0}", 1)) != null;
        }

        public void EmailEnable(int ProfileID, bool Enable)
        {
            int ienable = Convert.ToInt32(Enable);
            string sql = "update SystemNotifyProfiles set EmailEnabled = @EmailEnabled where ProfileID = @ProfileID";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@EmailEnabled", ienable));
            coll.Add(new SqlParameter("@ProfileID", ProfileID));

            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);
        }

        public void EmailUpdate(int ProfileID, string EmailAddress, bool Enable)
        {
            int ienable = Convert.ToInt32(Enable);
            string sql = "update SystemNotifyProfiles set EmailEnabled = @EmailEnabled, EmailAddress = @EmailAddress " +
                        " where ProfileID = @ProfileID";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@EmailEnabled", ienable));
            coll.Add(new SqlParameter("@EmailAddress", EmailAddress));
            coll.Add(new SqlParameter("@ProfileID", ProfileID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);
        }

        public void PopupEnable(int ProfileID, bool Enable)
        {
            int ienable = Convert.ToInt32(Enable);
            string sql = "update SystemNotifyProfiles set PopupsEnabled = @PopupsEnabled where ProfileID = @ProfileID";
            List<SqlParameter> coll = new List<SqlParameter>();
            coll.Add(new SqlParameter("@PopupsEnabled", ienable));
            coll.Add(new SqlParameter("ProfileID", ProfileID));
            SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, coll);
        }

        #endregion
    }
}
