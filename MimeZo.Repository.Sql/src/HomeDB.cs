using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MimeZo.Logging;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Each method opens its own connection from the stored connection string, so one instance can
    /// be shared between calls. Methods that return a reader leave that connection open until the
    /// caller closes the reader.
    /// </summary>
    class HomeDB : IHomeDB
    {
        private String _dsn;
        private XSqlHelper XDbSqlHelper;

        public HomeDB(String Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }
        #region [Get Function]   
        public IDataReader GetHomePanelsByUserType(int userType)
        {
            
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Home_GetHomePanelsByUserType]",
                CommandType = CommandType.StoredProcedure,

            };

            cmd.Parameters.Add("@userType",
                System.Data.SqlDbType.Int).Value = userType;

            // Raises the timeout from the SqlCommand default of 30 seconds to 90 seconds for this
            // procedure.
            cmd.CommandTimeout = 90;

            cmd.Connection.Open();
            // CloseConnection ties the connection's lifetime to the reader. The caller must
            // dispose the returned reader, or the pooled connection stays checked out.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);

        }

        public IDataReader GetHomePagePanels(string userID, int userType)
        { 
           SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Home_GetHomePagePanelsByUser]",
                CommandType = CommandType.StoredProcedure,
            };

            cmd.Parameters.Add("@UserID",
                System.Data.SqlDbType.VarChar).Value = userID;

            cmd.Parameters.Add("@UserType",
                System.Data.SqlDbType.Int).Value = userType;

            cmd.CommandTimeout = 90;

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);

        }



        #endregion

        #region [Update-Delete Function]
        /// <summary>
        /// selectedPanels goes to the procedure as one VarChar string, so its format is whatever
        /// the procedure parses. Returns true only when the procedure reports at least one affected
        /// row.
        /// </summary>
        public bool UpdateUserPreference(string selectedPanels, string userID)
        {
            

            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Home_UpdateHomePagePanelUserPreferences]",
                CommandType = CommandType.StoredProcedure
             
            };
            

            cmd.Parameters.Add("@UserID",
                System.Data.SqlDbType.VarChar).Value = userID;
            cmd.Parameters.Add("@PanelIDs",
                System.Data.SqlDbType.VarChar).Value = selectedPanels;

            cmd.CommandTimeout = 90;

            cmd.Connection.Open();
            
            // ExecuteNonQuery returns -1 when no row count is reported, so that case also yields
            // false.
            bool result = cmd.ExecuteNonQuery() > 0;
            cmd.Connection.Close();
            
            return result;

        }
        
        /// <summary>
        /// Returns nothing and sets no timeout, so the 30-second default applies. The using blocks
        /// dispose the command and connection even if the call throws.
        /// </summary>
        public void DeleteUserPreferenceByUserID(string userID)
        {
            
            using (SqlCommand cmd = new SqlCommand())
            using (cmd.Connection = new SqlConnection(_dsn))
            {
                cmd.CommandText = "[Home_DeleteHomePageCardsByUserID]";
                cmd.CommandType = CommandType.StoredProcedure;
             
                cmd.Parameters.Add("@UserID",
                System.Data.SqlDbType.VarChar).Value = userID;
              

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }


        }
        /// <summary>
        /// Returns false when no row matched the user and panel pair, as well as when no count is
        /// reported.
        /// </summary>
        public bool RemoveCardFromPreference(int panelID, string userID)
        {

            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Home_RemoveCardFromPreference]",
                CommandType = CommandType.StoredProcedure
            };


            cmd.Parameters.Add("@UserID",
                System.Data.SqlDbType.VarChar).Value = userID;
            cmd.Parameters.Add("@PanelID", System.Data.SqlDbType.Int).Value = panelID;

            cmd.CommandTimeout = 90;

            cmd.Connection.Open();

            bool result = cmd.ExecuteNonQuery() > 0;
            cmd.Connection.Close();

            return result;
        }
        /// <summary>
        /// The positions string is sent as it is, and its layout is defined by the procedure.
        /// AddWithValue infers NVarChar from the .NET string type.
        /// </summary>
        public bool UpdatePanelPostionOnRearrange(string userID, string positions)
        {
            bool retVal = false;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[Home_UpdatePanelPostionOnRearrange]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@UserID", userID);
            cmd.Parameters.AddWithValue("@positions", positions);
            // The connection is opened before the try block, so a failure to open is thrown
            // without running the finally block.
            cmd.Connection.Open();
            try
            {
                retVal = cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                // The finally block closes the connection whether or not the update throws.
                if (cmd.Connection.State == ConnectionState.Open)
                { cmd.Connection.Close(); }
            }
            return retVal;
        }
        #endregion
        /// <summary>
        /// No timeout is set here, so the 30-second default applies to this procedure and the two
        /// that follow.
        /// </summary>
        public IDataReader GetSecurityAssessmentChart()
        {

            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[GetSecurityAssessmentChart]",
                CommandType = CommandType.StoredProcedure

            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetSecurityAssessmentDates()
        {

            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[GetObrefenDevicesSecurityRetrievalDetails]",
                CommandType = CommandType.StoredProcedure

            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetDeviceCommunicationDetails()
        {

            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[GetDeviceCommunicationSecurityRetrievalDetails]",
                CommandType = CommandType.StoredProcedure

            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Fill opens and closes the connection itself, so the returned table is detached and needs
        /// no disposal of database resources by the caller.
        /// </summary>
        public DataTable GetHttpsDeviceCommunicationChart()
        {
            DataTable dtble = new DataTable();
            using (SqlConnection conn = new SqlConnection(_dsn))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "[GetHttpsDeviceCommunicationChartData]";
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dtble);
                    }
                }
            }

            return dtble;
        }

        /// <summary>
        /// Follows the same pattern as the HTTPS chart: the result is fully buffered in memory
        /// before returning.
        /// </summary>
        public DataTable GetDotOneXDeviceCommunicationChart()
        {
            DataTable dtble = new DataTable();
            using (SqlConnection conn = new SqlConnection(_dsn))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandText = "[GetDotOneXDeviceCommunicationChartData]";
                    cmd.CommandType = CommandType.StoredProcedure;
                    using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                    {
                        adapter.Fill(dtble);
                    }
                }
            }
            return dtble;
        }

        /// <summary>
        /// langID selects the notice language. It is passed as VarChar with its size inferred from
        /// the value.
        /// </summary>
        public IDataReader GetSysUseNotificationContent(string langID)
        {

            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[GetSystemUseNotificationContent]",
                CommandType = CommandType.StoredProcedure

            };
            cmd.Parameters.Add("@LangID",
               System.Data.SqlDbType.VarChar).Value = langID;
            cmd.CommandTimeout = 90;

            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        #region [GetUserAnnouncementStatus]

        public IDataReader GetUserAnnouncementStatus(string username)
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[GetUserAnnouncementStatus]",
                CommandType = CommandType.StoredProcedure
            };
            // Passed as NVarChar, unlike the VarChar user IDs elsewhere in this class, so
            // non-ASCII user names are sent unchanged.
            cmd.Parameters.Add("@UserName", SqlDbType.NVarChar).Value = username;
            cmd.CommandTimeout = 90;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        #endregion
        #region [CASignedCertificate]
        /// <summary>
        /// Failures during the update are logged and do not reach the caller. In that case the
        /// method returns false, the same result as when no row was changed.
        /// </summary>
        public bool UpdateShowPopUpOnNextLogin(string username, bool showOnNextLogin)
        {
            bool retVal = false;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[Home_UpdateShowPopUpOnNextLogin]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@Username", username);
            cmd.Parameters.AddWithValue("@ShowOnNextLogin", showOnNextLogin);
            // Opening the connection happens outside the try block, so connection errors are
            // thrown rather than logged.
            cmd.Connection.Open();
            try
            {
                retVal = cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception ex)
                when (ex is System.Net.Http.HttpRequestException
                      || ex is ArgumentException
                      || ex is System.Security.Cryptography.CryptographicException
                      || ex is FormatException
                      || ex is NullReferenceException
                      || ex is UriFormatException
                      || ex is System.Net.WebException
                      || ex != null)
            {
                // The exception is only logged here, and retVal keeps its initial false.
                ErrorLog.getInstance().logError(ex.Message, ex);
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                { cmd.Connection.Close(); }
            }
            return retVal;
        }
        /// <summary>
        /// The timeout is set in the initializer here, with the same 90 seconds as the other
        /// commands. The caller must dispose the reader to release the connection.
        /// </summary>
        public IDataReader GetCASignedCertificateData()
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Home_GetCASignedCertificateData]",
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 90
            };
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        #endregion
    }
}
