using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for security bulletins, their e-mail alert settings and notification flags.
    /// </summary>
    internal class SecurityBulletinManagementDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.ISecurityBulletinManagementDB
    {
        public SecurityBulletinManagementDB(string Dsn)
            : base(Dsn)
        {
        }

        public DateTimeOffset GetLastUpdatedDate()
        {
            // Defaults to the current time when the procedure returns no row.
            DateTimeOffset dzDate = DateTimeOffset.Now;
            using (IDataReader r = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "sb_GetLastUpdatedDate"))
            {
                if (r.Read())
                {
                    // The value is parsed from its string form in the current culture, and a NULL
                    // value makes the parse throw.
                    dzDate = DateTimeOffset.Parse(r[0].ToString());                
                }
            }

            return dzDate;           
        }

        public string SaveSecurityBulletins(string sbXML)
        {
            using (SqlConnection con = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SecurityBulletin_InsertXML", con))
                {
                    cmd.Parameters.Add("@xml", sbXML);
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    var id = cmd.ExecuteScalar();
                    cmd.Connection.Close();
                    return ObjectExtensions.ToStringNullSafe(id);
                }
            }
        }

        public DataTable GetLatestBulletin()
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = new SqlConnection(Dsn);
                try
                {
                    cmd.Connection.Open();
                    // This adapter opens its own connection from Dsn, so cmd's connection is
                    // opened only to be closed again.
                    using (SqlDataAdapter sqlAdptr = new SqlDataAdapter("sb_GetNewSecurityBulletin", Dsn))
                    {
                        sqlAdptr.Fill(dt);
                    }
                    cmd.Connection.Close();
                }
                finally
                {
                    cmd.Connection?.Dispose();                    
                }
            }
            return dt;            
        }

        /// <summary>
        /// Returns false when SecurityBulletinConf has no rows; only the first row is read.
        /// </summary>
        public bool IsSendEmailAlert()
        {
            bool isSendEmail = false;

            using (IDataReader d = SqlHelper.ExecuteReader(Dsn, CommandType.Text, "SELECT EmailEnabled FROM SecurityBulletinConf"))
            {
                if (d.Read())
                {
                    isSendEmail = Convert.ToBoolean(d[0]);                
                }
            }

            return isSendEmail;             
        }

        /// <summary>
        /// Returns an empty string when there is no configuration row, and also when the column is
        /// NULL.
        /// </summary>
        public string GetEmailRecipients()
        {
            string recs = string.Empty;

            using (IDataReader d = SqlHelper.ExecuteReader(Dsn, CommandType.Text, "SELECT EmailAddresses FROM SecurityBulletinConf"))
            {
                if (d.Read())
                {
                    recs = Convert.ToString(d[0]);                
                }
            }

            return recs;            
        }

        public void UpdateNotifiedBulletins()
        {
            // Marks every bulletin not yet notified as notified, including any inserted after the
            // caller read the list.
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, "UPDATE SecurityBulletinItem SET SBI_IsNotified=1 WHERE SBI_IsNotified=0");
        }
        public IDataReader GetSecurityBulletinConf()
        {
            return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "sb_GetConf");            
        }

        public void DeleteOldBulletins()
        {
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.StoredProcedure, "sb_DeleteOldBulletins");
        }
    }
}
