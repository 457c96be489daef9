using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;

namespace MimeZo.Repository.Sql
{
    public class AssetDB : IAssetDB
    {        
        private XSqlHelper XDbSqlHelper;
        private string _dsn;

        public AssetDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }      

        /// <summary>
        /// Saves the asset record through a stored procedure. All seven links are sent as
        /// uniqueidentifier, so each model property must hold a Guid.
        /// </summary>
        public void Save(Models.Asset model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[NewCSAsset_Save]";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@AssetID", SqlDbType.UniqueIdentifier).Value = model.AssetID;
            cmd.Parameters.Add("@CustomPropertiesID", SqlDbType.UniqueIdentifier).Value = model.CustomPropertiesID;
            cmd.Parameters.Add("@PrinterInfoID", SqlDbType.UniqueIdentifier).Value = model.PrinterInfoID;
            // The procedure parameter is named UsageStatistic, but its value comes from the
            // model's UserStatisticID property.
            cmd.Parameters.Add("@UsageStatisticID", SqlDbType.UniqueIdentifier).Value = model.UserStatisticID;
            cmd.Parameters.Add("@EIPID", SqlDbType.UniqueIdentifier).Value = model.EIPID;
            cmd.Parameters.Add("@PrintControlsID", SqlDbType.UniqueIdentifier).Value = model.PrintControlsID;
            cmd.Parameters.Add("@ApeosID", SqlDbType.UniqueIdentifier).Value = model.ApeosID;            

            cmd.Connection.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed only if it is still open, so the finally block has
                // nothing to do when the command never got that far.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }          
        }
    }
}
