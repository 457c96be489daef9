using System;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MimeZo.Models;

namespace MimeZo.Repository.Sql
{
    public class CertificateAuthorityDB : ICertificateAuthorityDB
    {
        private string _dsn;
        private XSqlHelper XDbSqlHelper;

        public CertificateAuthorityDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        #region "CertificateAuthority"

        /// <summary>
        /// Opens its own connection per call; nothing here closes it except disposing the returned
        /// reader.
        /// </summary>
        public IDataReader GetAll(string languageId)
        {
            SqlCommand sqlCmd = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Certificate_GetAllCA]",
                CommandType = CommandType.StoredProcedure
            };
            sqlCmd.Parameters.AddWithValue("@LangID", languageId);
            sqlCmd.CommandTimeout = Convert.ToInt32(90);
            sqlCmd.Connection.Open();
            // CommandBehavior.CloseConnection ties the connection to the reader, so the caller
            // must dispose the returned reader or the pooled connection stays open.
            return sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetCAbyID(string languageId,int CertificateAuthorityID)
        {
            SqlCommand sqlCmd = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Certificate_GetCAbyID]",
                CommandType = CommandType.StoredProcedure
            };
            sqlCmd.Parameters.AddWithValue("@LangID", languageId);
            sqlCmd.Parameters.AddWithValue("@CertificateAuthorityID",CertificateAuthorityID);
            sqlCmd.CommandTimeout = Convert.ToInt32(90);
            sqlCmd.Connection.Open();
            return sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Both insert and update go through one procedure; the id passed in decides which one
        /// happens.
        /// </summary>
        public int SaveUpdate(CertificateAuthority objCA)
        {
            int RetVal = -1;
            using (SqlCommand sqlCmd = new SqlCommand())
            {
                using (SqlConnection sqlCon = sqlCmd.Connection = new SqlConnection(_dsn))
                {
                    sqlCmd.CommandText = "Certificate_AddUpdateCertificateAuthority";
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@CertificateAuthorityID", SqlDbType.Int).Value = objCA.CertificateAuthorityID;
                    sqlCmd.Parameters.Add("@IsEnabled", SqlDbType.Bit).Value = objCA.IsEnabled;
                    // Provider is converted to its integer form because the procedure expects a
                    // numeric provider id.
                    sqlCmd.Parameters.Add("@ProviderID", SqlDbType.Int).Value = Convert.ToInt32(objCA.Provider);
                    sqlCmd.Parameters.Add("@Name", SqlDbType.NVarChar).Value = objCA.Name;
                    sqlCmd.Parameters.Add("@ServerURL", SqlDbType.NVarChar).Value = objCA.ServerURL;
                    sqlCmd.Parameters.Add("@CertificateAuthorityURL", SqlDbType.NVarChar).Value = objCA.CertAuthURL;
                    sqlCmd.Parameters.Add("@UserID", SqlDbType.NVarChar).Value = objCA.UserId;
                    sqlCmd.Parameters.Add("@ServerCW", SqlDbType.NVarChar).Value = objCA.ServerCW;
                    sqlCmd.Parameters.Add("@Description", SqlDbType.NVarChar).Value = objCA.Description;
                    sqlCmd.Parameters.Add("@GrandType", SqlDbType.NVarChar).Value = objCA.GrantType;
                    sqlCmd.Parameters.Add("@CustomerUri", SqlDbType.NVarChar).Value = objCA.CustomerURI;
                    sqlCmd.Connection.Open();
                    // Returns the row count reported by the procedure, or -1 when none is
                    // reported, which is also the value kept if the call never runs.
                    RetVal = sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return RetVal;
        }
        public bool DeleteCertificateAuthority(string certificateAuthorityIds)
        {
            using (SqlCommand sqlCmd = new SqlCommand())
            {
                using (SqlConnection sqlCon = sqlCmd.Connection = new SqlConnection(_dsn))
                {
                    sqlCmd.CommandText = "[Certificate_DeleteCertificateAuthority]";
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    // The ids arrive as a single string and are passed through unchanged;
                    // splitting the list is left to the stored procedure.
                    sqlCmd.Parameters.Add("@CertAuthId", SqlDbType.VarChar).Value = certificateAuthorityIds;
                    sqlCmd.Connection.Open();
                    int RetVal = sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                    // True when the procedure reports at least one affected row; if the procedure
                    // suppresses row counts, ExecuteNonQuery returns -1 and this yields false even
                    // after a delete.
                    return RetVal > 0 ? true : false;
                }
            }
        }

        public IDataReader GetIncludedCANames(string certificateAuthorityIds)
        {
            SqlCommand sqlCmd = new SqlCommand()
            {
                Connection = new SqlConnection(_dsn),
                CommandText = "[Certificate_GetIncludedCANames]",
                CommandType = CommandType.StoredProcedure
            };
            // AddWithValue treats SqlDbType.VarChar as the parameter value, but assigning Value
            // right after replaces it with the id list, so the list string is what gets sent.
            sqlCmd.Parameters.AddWithValue("@CertAuthId", SqlDbType.VarChar).Value = certificateAuthorityIds;
            sqlCmd.CommandTimeout = Convert.ToInt32(90);
            sqlCmd.Connection.Open();
            return sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public bool IsValidName(string tName, int tId)
        {
            bool valid = false;
            tName.ToLower();
            // Matching is case-insensitive and ignores leading spaces only, so "Root CA" and "
            // root ca" count as the same name while "Root CA " differs from "Root CA" only if the
            // server compares trailing spaces.
            using (SqlCommand sqlCmd = new SqlCommand("SELECT count(*) FROM CertificateAuthority WHERE (LOWER(LTRIM(Name)) = LOWER(LTRIM(@Name))) AND CertificateAuthorityID <> @Id ",
                                                      new SqlConnection(_dsn)))
            {
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.Add("@Name", SqlDbType.NVarChar).Value = tName;
                sqlCmd.Parameters.Add("@Id", SqlDbType.Int).Value = tId;
                sqlCmd.CommandTimeout = Convert.ToInt32(90);
                sqlCmd.Connection.Open();
                // A count of zero means no other record uses the name; any higher count makes the
                // name invalid.
                int RetVal = Int32.Parse(sqlCmd.ExecuteScalar().ToString());
                if (RetVal == 0)
                {
                    valid = true;
                }
                sqlCmd.Connection.Close();
            }

            return valid;
        }

        #endregion
    }
}
