using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
	///	Class logic for accessing XCM Hr Detail Table data in the database.
	/// </summary>
    public class XcmHrDetailTableDB:BaseDB,IXcmHrDetailTableDB
	{
        /// <summary>
        /// The backend implementation chosen once at construction. An 'as' cast mismatch leaves it
        /// null.
        /// </summary>
        IXcmHrDetailTableDB devDB;

        /// <summary>
        /// Initializes a new instance of the XcmHrDetailTableDB class.
        /// </summary>
        /// <param name="Dsn"></param>
        public XcmHrDetailTableDB(string Dsn)
            : base(Dsn)
        {
            // No Access type is passed; only the Sql and SqlCe kinds are supported.
            devDB = this.CreateDatabaseObject(typeof(Sql.XcmHrDetailTableDB), typeof(SqlCe.XcmHrDetailTableDB), null) as IXcmHrDetailTableDB;
        }


        /// <summary>
        /// Insert into xcm_HrDetail table
        /// </summary>
        /// <param name="xcm_PrinterID">Printer ID</param>
        /// <param name="xcm_prtMarkerSuppliesIndex">prtMarkerSuppliesIndex</param>
        /// <param name="xcm_prtMarkerSuppliesMarkerIndex">prtMarkerSuppliesMarkerIndex</param>
        /// <param name="xcm_HrDetailType">Type of value being inserted</param>
        /// <param name="xcm_HrDetailUnitClass">xcm HrDeviceDetailUnitClass</param>
        /// <param name="xcm_HrDetailUnit">xcm HrDeviceDetailUnit</param>
        /// <param name="xcm_HrDetailInteger">xcm HrDeviceDetailInteger</param>
        /// <param name="xcm_HrDetailString">xcm HrDeviceDetailString</param>
        /// <param name="xcm_HrDetailDescription">xcm HrDeviceDetailDescription</param>
		public void InsertBySuppliesID(int xcm_PrinterID,int xcm_prtMarkerSuppliesIndex,int xcm_prtMarkerSuppliesMarkerIndex,int xcm_HrDetailType,int xcm_HrDetailUnitClass,
        int xcm_HrDetailUnit,int xcm_HrDetailInteger, string xcm_HrDetailString,string xcm_HrDetailDescription)
        {
             // Despite the name, the row is keyed by the printer ID plus the two supplies indexes,
             // not by a SuppliesID. Nine positional arguments, mostly ints, must stay in interface
             // order.
             devDB.InsertBySuppliesID(xcm_PrinterID,xcm_prtMarkerSuppliesIndex,xcm_prtMarkerSuppliesMarkerIndex,xcm_HrDetailType,xcm_HrDetailUnitClass,
                 xcm_HrDetailUnit,xcm_HrDetailInteger,xcm_HrDetailString,xcm_HrDetailDescription);
        }

         /// <summary>
        /// get xcm_HrDetail
        /// </summary>
        /// <param name="xcm_PrinterID">Printer ID</param>
        /// <param name="xcm_prtMarkerSuppliesIndex">prtMarkerSuppliesIndex</param>
        /// <param name="xcm_prtMarkerSuppliesMarkerIndex">prtMarkerSuppliesMarkerIndex</param>
        /// <returns>xcm_HrDetail</returns>
        public IDataReader GetByPrinterID(int xcm_PrinterID,int xcm_prtMarkerSuppliesIndex,int xcm_prtMarkerSuppliesMarkerIndex)
        {
            // The same three-part key as the insert. The caller owns and disposes the returned
            // reader.
            return devDB.GetByPrinterID(xcm_PrinterID,xcm_prtMarkerSuppliesIndex,xcm_prtMarkerSuppliesMarkerIndex);
        }

         /// <summary>
        /// get xcm_InkStickUsage
        /// </summary>
        /// <param name="xcm_PrinterID">xcm_PrinterID</param>
        /// <returns>xcm_InkStickUsage</returns>
        public IDataReader GetInkStickUsageByPrinterID(int xcm_PrinterID)
        {
            // Keyed by printer only. The caller owns and disposes the returned reader.
            return devDB.GetInkStickUsageByPrinterID(xcm_PrinterID);
        }


          /// <summary>
        /// Delete data from the HR Detail table for the specified printerID
        /// </summary>
        /// <param name="xcm_PrinterID">PrinterID of the device</param>
        public void DeleteByPrinterID(int xcm_PrinterID)
        {
            // Removes all HR detail rows for the device, across every supplies index.
            devDB.DeleteByPrinterID(xcm_PrinterID);
        }
 
      }
}
