using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class handles all Db operations related to the PaperTrayLevelTable
	/// </summary>
	public class PaperTrayLevelDB : BaseDB , IPaperTrayLevelDB, IDisposable
	{
        /// <summary>
        /// Cleared by Dispose; any call after Dispose throws NullReferenceException.
        /// </summary>
        private IPaperTrayLevelDB devDB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Dsn">Database Source Name</param>
        public PaperTrayLevelDB(string Dsn) : base(Dsn)
		{
            devDB = CreateDatabaseObject(
                typeof(Sql.PaperTrayLevelDB),
                typeof(SqlCe.PaperTrayLevelDB)) as IPaperTrayLevelDB;
		}


		public void InsertByPrinterID (int iPrinterID, DateTime dtCollectedAt, 
			bool blSend,	string prtInputTrayName, string prtInputDescription,
			float customPaperLoadedFeed, float customPaperLoadedCrossFeed,
			float originalPaperSizeX, float originalPaperSizeY,
			int prtPaperTypeLoaded, string prtInputTrayMediaType,
			int prtMediaUnit, int prtInputTrayMaxCapacity, int prtInputCapacityUnit,
			int prtInputTrayLevel, int prtInputTrayCurrentLevel)
		{
			// Sixteen positional values, several sharing a type (float, int, string); keep the
			// order matched to the interface.
			devDB.InsertByPrinterID (iPrinterID, dtCollectedAt, blSend,
				prtInputTrayName, prtInputDescription,
				customPaperLoadedFeed, customPaperLoadedCrossFeed,
				originalPaperSizeX, originalPaperSizeY,
				prtPaperTypeLoaded, prtInputTrayMediaType,
				prtMediaUnit, prtInputTrayMaxCapacity, prtInputCapacityUnit,
				prtInputTrayLevel, prtInputTrayCurrentLevel);

		}
		public IDataReader GetPaperTrayLevelByPrinterID(int  iPrinterID)
		{
			return devDB.GetPaperTrayLevelByPrinterID (iPrinterID);
		}


		/// <summary>
		/// Delete this printer in cww db
		/// </summary>
		/// <param name="iPrinterID">printer db id</param>
		public void DeleteByPrinterID(int iPrinterID)
		{
			devDB.DeleteByPrinterID(iPrinterID);
		}

        public void Dispose()
        {
            // Only drops the reference; nothing is closed or released here.
            devDB = null;
        }



	}
}
