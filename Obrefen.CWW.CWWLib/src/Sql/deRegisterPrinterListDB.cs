using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for deRegisterPrinterList.
	/// </summary>
	internal class deRegisterPrinterListDB : BaseDB, IdeRegisterPrinterListDB
	{
		public deRegisterPrinterListDB(string Dsn) : base(Dsn)
		{
		}

		#region IdeRegisterPrinterListDB_Members
		/// <summary>
		/// Removes the list entries for one serial number.
		/// </summary>
		public void deletePrintersBySerialNumber(string strSerialNumber)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("deRegisterPrinterList_DeleteBySerialNumber", conn);
			// Add(name, object) is the older overload; it infers the SQL type from the value.
			cmd.Parameters.Add("@dpl_serialNumber", strSerialNumber);
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();

			cmd.ExecuteNonQuery();

			cmd.Connection.Close();
		}

		public void insertBySerialNum(string strSerialNumber,int iRegStatus,bool blAMREnabled,bool blASREnabled,bool blRMRDEnabled)
		{
			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("deRegisterPrinterList_InsertBySerialNum", conn);

			// These parameter names differ from the @dpl_ prefix used by the delete procedure and
			// must match each procedure's own declaration.
			cmd.Parameters.Add("@vcSerialNumber", strSerialNumber);
			cmd.Parameters.Add("@iRegStatus", iRegStatus);
			cmd.Parameters.Add("@bAMREnabled", blAMREnabled);
			cmd.Parameters.Add("@bASREnabled", blASREnabled);
			cmd.Parameters.Add("@bRMRDEnabled", blRMRDEnabled);
	
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();

			cmd.ExecuteNonQuery();

			cmd.Connection.Close();
		}

		public IDataReader getBySerialNumber(string strSerialNumber)
		{

			SqlConnection conn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("deRegisterPrinterList_GetBySerialNumber", conn);
			cmd.Parameters.Add("@vcSerialNumber", strSerialNumber);
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();

			// The caller owns the reader; disposing it also closes the connection.
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}

		public IDataReader getAllDevicesToDeRegister()
		{
			// The adapter only serves as a holder for the command; no Fill is done.
			SqlDataAdapter myCommand = new SqlDataAdapter();
			myCommand.SelectCommand = new SqlCommand();
			myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;
			myCommand.SelectCommand.CommandText = "deRegisterPrinterList_GetAll";
			myCommand.SelectCommand.Connection = new SqlConnection(Dsn);
			myCommand.SelectCommand.Connection.Open();

			return myCommand.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}


		/// <summary>
		/// Runs the delete procedure through ExecuteReader and hands back the reader, which the
		/// caller must dispose to close the connection.
		/// </summary>
		public IDataReader deleteAllDevices()
		{
			SqlDataAdapter myCommand = new SqlDataAdapter();
			myCommand.SelectCommand = new SqlCommand();
			myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;
			myCommand.SelectCommand.CommandText = "deRegisterPrinterList_DeleteAll";
			myCommand.SelectCommand.Connection = new SqlConnection(Dsn);
			myCommand.SelectCommand.Connection.Open();

			return myCommand.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}

		#endregion

	}
}
