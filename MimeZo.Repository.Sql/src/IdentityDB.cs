using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository.Sql
{
    public class IdentityDB : IIdentityDB
    {       
        private string _dsn;
      
        public IdentityDB(string Dsn)
        {
            _dsn = Dsn;
        }

        /// <summary>
        /// Saves the identity fields shown for a configuration set.
        /// </summary>
        public void Save(Models.Identity model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[NewCSIdentity_Save]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = model.IdentityID;
            // Name is passed as given, while the owner fields below are normalized.
            cmd.Parameters.Add("@cs_name", SqlDbType.NVarChar).Value = model.Name;
            // A null or empty owner field is sent as an empty string, so the procedure never
            // receives null for these six values.
            cmd.Parameters.Add("@cs_ownerName", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(model.OwnerName)) ? string.Empty : model.OwnerName;
            cmd.Parameters.Add("@cs_ownerURL", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(model.OwnerUrl)) ? string.Empty : model.OwnerUrl;
            cmd.Parameters.Add("@cs_ownerEmail", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(model.OwnerEmail)) ? string.Empty : model.OwnerEmail;
            cmd.Parameters.Add("@cs_ownerLocation", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(model.OwnerLocation)) ? string.Empty : model.OwnerLocation;
            cmd.Parameters.Add("@cs_ownerPhone", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(model.OwnerPhone)) ? string.Empty : model.OwnerPhone;
            cmd.Parameters.Add("@cs_comment", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(model.OwnerComment)) ? string.Empty : model.OwnerComment;
            cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                // The exception is rethrown after being caught, so callers still see every
                // failure.
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
    }
}
