using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


//NOTE: Class shared between SOAP Service Module and CWW Application Module. Both module can not reference same file so placed in shared reference
namespace Obrefen.CWW.CWWLib.GraphReports {


	/// <summary>
	/// Device counts for the dashboard graphs; these take no date range, only groups and in some
	/// cases a row limit.
	/// </summary>
	public class DeviceCountDB : BaseDB {
		#region Constructor 
		[Obsolete("Don't use ReportDB( GS.Dsn ); use ReportDB( string Dsn ) instead")]
		public DeviceCountDB()	{	}
		public DeviceCountDB( string DSN ) : base( DSN ) { }

		#endregion
	
		#region public Methods	
		/// <summary>
		/// Takes only the groups filter; the reader stays open until the caller closes it.
		/// </summary>
		public IDataReader GetErrorByManufacturerCount(string groups){				
			SqlParameter[] sqlParams = new SqlParameter[1];
			sqlParams[0] = new SqlParameter("@Groups", groups);			
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_DeviceCount_ErrorByManufacturer" , sqlParams);
			
		}

		public IDataReader GetManufacturerCount(string groups, int itemDisplay){			
			SqlParameter[] sqlParams = new SqlParameter[2];
			sqlParams[0] = new SqlParameter("@Groups", groups);			
			sqlParams[1] = new SqlParameter("@RowCount", itemDisplay);			

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_DeviceCount_Manufacturer" , sqlParams);
			
		}

		public IDataReader GetModelCount(string groups, int itemDisplay){				
			SqlParameter[] sqlParams = new SqlParameter[2];
			sqlParams[0] = new SqlParameter("@Groups", groups);			
			// Written "@rowCount" in lowercase, unlike the other methods; SQL Server matches
			// parameter names by the server's collation, so changing the case only matters on a
			// case-sensitive server.
			sqlParams[1] = new SqlParameter("@rowCount", itemDisplay);			
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_DeviceCount_Model" , sqlParams);
			
		}

		public IDataReader GetPrinterStatusCount(string groups, int itemDisplay){				
			SqlParameter[] sqlParams = new SqlParameter[2];
			sqlParams[0] = new SqlParameter("@Groups", groups);			
			sqlParams[1] = new SqlParameter("@RowCount", itemDisplay);			

			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_DeviceCount_PrinterStatus" , sqlParams);
			
		}

		
		/// <summary>
		/// Takes only the groups filter, with no row limit.
		/// </summary>
		public IDataReader GetPrinterTypeCount(string groups){				
			SqlParameter[] sqlParams = new SqlParameter[1];
			sqlParams[0] = new SqlParameter("@Groups", groups);			
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_DeviceCount_PrinterType" , sqlParams);
			
		}

		public IDataReader GetSummaryConditionCount(string groups){				
			SqlParameter[] sqlParams = new SqlParameter[1];
			sqlParams[0] = new SqlParameter("@Groups", groups);			
			return SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "reportGraph_DeviceCount_SummaryCondition" , sqlParams);
			
		}

		#endregion
	}
}
