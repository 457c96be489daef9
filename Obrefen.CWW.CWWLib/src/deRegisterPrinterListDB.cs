using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for deRegisterPrinterListDB.
	/// </summary>
	public class deRegisterPrinterListDB : BaseDB, IdeRegisterPrinterListDB
	{
		/// <summary>
		/// Set once in the constructor; it stays null when the created back end does not implement
		/// IdeRegisterPrinterListDB.
		/// </summary>
		private IdeRegisterPrinterListDB devDB = null;

		#region Constructor(s)
		public deRegisterPrinterListDB(string Dsn)
			: base(Dsn)
		{
			devDB = CreateDatabaseObject(typeof(Sql.deRegisterPrinterListDB), typeof(SqlCe.deRegisterPrinterListDB), null) as IdeRegisterPrinterListDB;
		}
		#endregion

		#region IdeRegisterPrinterListDB Members

		/// <summary>
		/// Although this is a delete, it returns a reader, which the caller must dispose of.
		/// </summary>
		public IDataReader deleteAllDevices()
		{
			return devDB.deleteAllDevices();
		}

		public void deletePrintersBySerialNumber(string strSerialNumber)
		{
			devDB.deletePrintersBySerialNumber(strSerialNumber);
		}

		public IDataReader getAllDevicesToDeRegister()
		{
			return devDB.getAllDevicesToDeRegister();
		}

		public IDataReader getBySerialNumber(string strSerialNumber)
		{
			return devDB.getBySerialNumber(strSerialNumber);
		}

		/// <summary>
		/// Entries are keyed by serial number, and the three flags are stored as given.
		/// </summary>
		public void insertBySerialNum(string strSerialNumber, int iRegStatus, bool blAMREnabled, bool blASREnabled, bool blRMRDEnabled)
		{
			devDB.insertBySerialNum(strSerialNumber, iRegStatus, blAMREnabled, blASREnabled, blRMRDEnabled);
		}

		#endregion
	}
}
