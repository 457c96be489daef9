using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
namespace Obrefen.CWW.CWWLib.GraphReports {

	/// <summary>
	/// Report data access for scan (image sent) graphs; every method returns an open reader that
	/// the caller has to close.
	/// </summary>
	public class ImageSentDB : BaseDB, IGraphReport {
		#region Constructor 

		/// <summary>
		/// Left in for older callers; it depends on BaseDB's parameterless constructor for Dsn.
		/// </summary>
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public ImageSentDB()	{	}
		public ImageSentDB( string DSN ) : base( DSN ) { }

		#endregion
		
		#region public Methods	
		/// <summary>
		/// Totals over the date range for the groups string, passed through unchanged.
		/// </summary>
		public IDataReader GetData(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ImageSent" , sqlParams);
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

			// Parameter names must match the procedure's names exactly, since SqlHelper binds them
			// by name.
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ImageSent_ByDate" , sqlParams);
		}
		
		/// <summary>
		/// The grouping methods below take the same three parameters and vary only in the procedure
		/// name.
		/// </summary>
		public IDataReader GetDataByDevice(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ImageSent_ByDevice" , sqlParams);
		}
		
		public IDataReader GetDataByManufacturer(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ImageSent_ByManufacturer" , sqlParams);
		}
		
		public IDataReader GetDataByModel(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ImageSent_ByModel" , sqlParams);
		}		
		
		public IDataReader GetDataByPrinterType(string groups, DateTime startDate, DateTime endDate){
			SqlParameter[] sqlParams = new SqlParameter[3];
			sqlParams[0] = new SqlParameter("@Groups", groups);
			sqlParams[1] = new SqlParameter("@StartDate",startDate);
			sqlParams[2] = new SqlParameter("@EndDate", endDate);

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_ImageSent_ByPrinterType" , sqlParams);
		}		
		#endregion
	}
}
