using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Repository.Interfaces;
using MimeZo.SecurityProvider;
namespace MimeZo.Repository.Sql
{
    public class PrinterInfoDB : IPrinterInfoDB
    {
        
        private XSqlHelper XDbSqlHelper;
        private string _dsn;

        public PrinterInfoDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }      

        /// <summary>
        /// Saves printer location and system contact, each with its own enabled flag, through a
        /// stored procedure.
        /// </summary>
        public void Save(Models.PrinterInfo model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            cmd.CommandText = "[NewCSAssetPrinterInfo_Save]";
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@PrinterInfoID", SqlDbType.UniqueIdentifier).Value = model.PrinterInfoID;
            cmd.Parameters.Add("@PrinterLocationEnabled", SqlDbType.Bit).Value = model.PrinterLocationEnabled;
            // Location and contact are typed NChar, which is fixed-length, so the stored value may
            // come back padded with spaces.
            cmd.Parameters.Add("@PrinterLocationValue", SqlDbType.NChar).Value = model.PrinterLocation;
            cmd.Parameters.Add("@SystemContactEnabled", SqlDbType.Bit).Value = model.SystemContactEnabled;
            cmd.Parameters.Add("@SystemContactValue", SqlDbType.NChar).Value = model.SystemContact;                    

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
                // Closing happens in finally, so the connection is released whether or not the
                // procedure throws.
                if (cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }          
        }
    }
}
