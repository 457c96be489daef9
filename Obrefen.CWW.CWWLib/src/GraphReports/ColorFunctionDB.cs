using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql; 
namespace Obrefen.CWW.CWWLib.GraphReports {

	/// <summary>
	/// Report data access for color-function graphs; each method runs one stored procedure and
	/// hands back an open reader, so the caller owns it and must close it to release the
	/// connection.
	/// </summary>
	public class ColorFunctionDB : BaseDB, IGraphReport
	{
		#region Constructor 
		/// <summary>
		/// Left in for older callers; it passes no connection string, so Dsn comes from whatever
		/// BaseDB's parameterless constructor sets.
		/// </summary>
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public ColorFunctionDB()	{ }
		public ColorFunctionDB( string DSN ) : base( DSN ) { }

		#endregion
	
		#region public Methods	

		/// <summary>
		/// Totals for the whole date range; groups is passed through as one string, so its format
		/// is whatever the procedure expects.
		/// </summary>
		public IDataReader GetData(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			// Get the records for the specified query.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorFunction" , sqlParams);
		}

		public IDataReader GetDataByDate(
			string groups,
			DateTime startDate, 
			DateTime endDate, 
			string interval ){
			SqlParameter[] sqlParams = new SqlParameter[4];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);
			sqlParams[3] = new SqlParameter("@IntervalType", interval);

			// Parameter names must match the procedure's declared names, since SqlHelper binds
			// them by name rather than by position.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorFunction_ByDate" , sqlParams);
		}
		
		/// <summary>
		/// The ByDevice, ByModel, ByManufacturer and ByPrinterType methods differ only in the
		/// procedure name; keep their three parameters in step with each other.
		/// </summary>
		public IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorFunction_ByDevice" , sqlParams);
		}
		
		public IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorFunction_ByModel" , sqlParams);
		}		
		
		public IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorFunction_ByManufacturer" , sqlParams);
		}
		
		public IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ColorFunction_ByPrinterType" , sqlParams);
		}		
		#endregion
	}
}
