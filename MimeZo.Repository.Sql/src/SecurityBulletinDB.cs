using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Security bulletin settings, counts, tree view data and read status.
    /// </summary>
    public class SecurityBulletinDB : ISecurityBulletinDB
    {       
        private string _dsn;
        XSqlHelper XDbSqlHelper;

        public SecurityBulletinDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        public int GetNewSecurityBulletins()
        {
            int newBulletinCount = 0;
            // COUNT over ISNULL(SBI_ID, 0) counts every matching row, since the value is never
            // NULL. A table with no new items gives 0.
            using (IDataReader idr = SqlHelper.ExecuteReader(_dsn, CommandType.Text, "SELECT COUNT(ISNULL(SBI_ID, 0)) AS NewSecurityBulletins FROM SecurityBulletinItem WHERE SBI_IsNew=1"))
            {
                if (idr.Read())
                {
                    newBulletinCount = Convert.ToInt32(idr[0]);
                }
            }

            return newBulletinCount;
        }

        public int GetNewlyAddedSecurityBulletins()
        {
            int newBulletinCount = 0;
            // Counts bulletins published within the download interval plus one day. With an
            // interval of 7, an item 8 days old is counted but one 9 days old is not. A missing
            // interval is treated as 0, which gives a one-day window.
            using (IDataReader idr = SqlHelper.ExecuteReader(_dsn, CommandType.Text, "SELECT COUNT(ISNULL(SBI_ID, 0)) from SecurityBulletinItem SBI" + 
                    " where (dbo.GetDayDifferenceFromPublishDate(SBI.SBI_PubDate) <= ((select ISNULL(NewFeedDownloadInterval, 0) FROM SecurityBulletinConf) + 1) )"))
            {
                if (idr.Read())
                {
                    newBulletinCount = Convert.ToInt32(idr[0]);
                }
            }

            return newBulletinCount;
        }

        /// <summary>
        /// Always returns true: a failure surfaces as an exception, never as false.
        /// </summary>
        public bool Save(SecurityBulletin objSecurityBulletin)
        {            
            bool result = true;

            using (SqlCommand cmd = new SqlCommand())
            {
                SqlConnection conn = cmd.Connection = new SqlConnection(_dsn);
                try
                {
                    cmd.CommandText = "sb_AddUpdateConf";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@SubscriptionEnabled", SqlDbType.Bit).Value = objSecurityBulletin.IsSubscribed;
                    cmd.Parameters.Add("@SPARAssessmentEnabled", SqlDbType.Bit).Value = objSecurityBulletin.IsSPARAssessmentEnabled;
                    cmd.Parameters.Add("@EmailEnabled", SqlDbType.Bit).Value = objSecurityBulletin.SendEmailAlert;
                    // A null EmailRecipients leaves the parameter value null, and SqlClient then
                    // treats it as not supplied to the procedure.
                    cmd.Parameters.Add("@EmailAddresses", SqlDbType.VarChar).Value = objSecurityBulletin.EmailRecipients;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
                finally
                {
                    if (conn != null) conn.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// The 90 second timeout applies to each of these bulletin readers; the caller disposes the
        /// reader to close the connection.
        /// </summary>
        public IDataReader GetSecurityBulletinConf()
        {
            SqlDataReader objDr;
            SqlCommand OSQLCommand = new SqlCommand();

            OSQLCommand.Connection = new SqlConnection(_dsn);
            OSQLCommand.CommandText = "[sb_GetConf]";
            OSQLCommand.CommandType = CommandType.StoredProcedure;
            OSQLCommand.CommandTimeout = 90;
            OSQLCommand.Connection.Open();

            objDr = OSQLCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return objDr;
        }

        public IDataReader GetSecurityBulletinTreeView(string strModels, int bulletinView, int selectedBulletinID)
        {
            SqlDataReader objDr;
            SqlCommand OSQLCommand = new SqlCommand();

            OSQLCommand.Connection = new SqlConnection(_dsn);
            OSQLCommand.CommandText = "[sb_GetSecurityBulletinTreeView]";
            OSQLCommand.CommandType = CommandType.StoredProcedure;
            // The excluded models are passed as one NVarChar string in whatever format the
            // procedure expects.
            OSQLCommand.Parameters.Add("@excludedModels", SqlDbType.NVarChar).Value = strModels;
            OSQLCommand.Parameters.Add("@bulletinView", SqlDbType.Int).Value = bulletinView;
            OSQLCommand.Parameters.Add("@selectedBulletinID", SqlDbType.Int).Value = selectedBulletinID;
            OSQLCommand.CommandTimeout = 90;
            OSQLCommand.Connection.Open();

            objDr = OSQLCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return objDr;
        }

        public IDataReader GetSecurityBulletinByID(int bulletinID)
        {
            SqlDataReader objDr;
            SqlCommand OSQLCommand = new SqlCommand();

            OSQLCommand.Connection = new SqlConnection(_dsn);
            OSQLCommand.CommandText = "[sb_GetSecurityBulletinByID]";
            OSQLCommand.CommandType = CommandType.StoredProcedure;
            OSQLCommand.Parameters.Add("@BulletinID", SqlDbType.Int).Value = bulletinID;
            OSQLCommand.CommandTimeout = 90;
            OSQLCommand.Connection.Open();

            objDr = OSQLCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return objDr;
        }

        public IDataReader GetDiscoveredModels()
        {
            SqlDataReader objDr;
            SqlCommand OSQLCommand = new SqlCommand();

            OSQLCommand.Connection = new SqlConnection(_dsn);
            OSQLCommand.CommandText = "[sb_GetDiscoveredModels]";
            OSQLCommand.CommandType = CommandType.StoredProcedure;
            OSQLCommand.CommandTimeout = 90;
            OSQLCommand.Connection.Open();

            objDr = OSQLCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return objDr;
        }

        /// <summary>
        /// Marks one bulletin as read. The connection is disposed in finally even if the update
        /// throws.
        /// </summary>
        public void UpdateSecurityBulletinReadStatus(int bulletinID)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                SqlConnection conn = cmd.Connection = new SqlConnection(_dsn);
                try
                {
                    cmd.CommandText = "sb_UpdateSecurityBulletinReadStatus";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@BulletinID", SqlDbType.Int).Value = bulletinID;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
                finally
                {
                    if (conn != null) conn.Dispose();
                }
            }
        }

    }
}
