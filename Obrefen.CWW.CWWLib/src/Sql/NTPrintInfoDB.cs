using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	internal class NTPrintInfoDB : BaseDB, INTPrintInfoDB
	{
		[Obsolete("Don't use NTPrintInfoDB(); use NTPrintInfoDB( string Dsn ) instead")]
		public NTPrintInfoDB() 
		{
		}

		public NTPrintInfoDB(string Dsn)
			: base(Dsn)
		{
		}

		public IDataReader getDriverLikeModelAndManuf( string model, string manufacturer )
		{
			SqlConnection cn = new SqlConnection( Dsn );
			SqlCommand cmd = new SqlCommand("ntPrintInfo_GetLikeModelAndManuf", cn);
			cmd.Parameters.Add( "@model", model );
			cmd.Parameters.Add( "@manufacturer", manufacturer );
			cmd.CommandTimeout = 30;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			
			// The returned reader owns the open connection; CloseConnection means disposing the
			// reader is the only thing that closes it, so callers must dispose it.
			return cmd.ExecuteReader(CommandBehavior.CloseConnection);
		}
	}
}
