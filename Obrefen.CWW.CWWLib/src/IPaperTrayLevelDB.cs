using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib {
  #region IPaperTrayLevelDB Interface
	/// <summary>
	/// Interface for the PaperTrayLevelDB device.
	/// </summary>
	internal interface IPaperTrayLevelDB {
		/// <summary>
		/// Add a new record.  
		/// </summary> 
		/// <param name="iPrinterID">The printer id.</param>
    /// <param name="dtCollectedAt">The date the data was collected</param>
    /// <param name="blSend">to notify ServiceMonitor to send the LPR</param>
    /// <param name="prtInputTrayName">The tray name</param>
    /// <param name="prtInputDescription">The description of the paper in the tray</param>
    /// <param name="customPaperLoadedFeed">the size of the paper loaded Feed</param>
    /// <param name="customPaperLoadedCrossFeed">size of the paper loaded CrossFeed</param>
    /// <param name="originalPaperSizeX">paper X size</param>
    /// <param name="originalPaperSizeY">paper Y size</param>
    /// <param name="prtPaperTypeLoaded">Paper type loaded</param>
    /// <param name="prtInputTrayMediaType">Tray MediaType</param>
    /// <param name="prtInputTrayMaxCapacity">Tray MaxCapacity</param>
    /// <param name="prtInputCapacityUnit">Capacity Unit</param>
    /// <param name="prtInputTrayLevel">Tray Level</param>
    /// <param name="prtInputTrayCurrentLevel">Current Level</param>
		void InsertByPrinterID(int iPrinterID, DateTime dtCollectedAt, bool blSend, string prtInputTrayName, string prtInputDescription,
										 float customPaperLoadedFeed, float customPaperLoadedCrossFeed, float originalPaperSizeX, float originalPaperSizeY, 
										 int prtPaperTypeLoaded, string prtInputTrayMediaType, int prtMediaUnit,int prtInputTrayMaxCapacity, int prtInputCapacityUnit, 
                     int prtInputTrayLevel, int prtInputTrayCurrentLevel);

   	/// <summary>
		/// Gets an IDataReader for the printer record.
		/// </summary>
		/// <param name="iPrinterID">The printer ID.</param>
		/// <returns>The IDataReader</returns>
		/// <exception cref="Exception">Raises exception on unhandled error</exception>
		IDataReader GetPaperTrayLevelByPrinterID(int iPrinterID);

		/// <summary>
		/// Deletes the paper tray level records of the printer.
		/// </summary>
		/// <param name="iPrinterID">The printer ID.</param>
    void DeleteByPrinterID(int iPrinterID);
   
    #endregion
  }
}
