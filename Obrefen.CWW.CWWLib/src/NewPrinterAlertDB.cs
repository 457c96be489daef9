using System.Data;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// A facade over per-printer alert flags. Every call is forwarded unchanged to an object built
    /// from either the Sql or the SqlCe NewPrinterAlertDB type.
    /// </summary>
    public class NewPrinterAlertDB : BaseDB, INewPrinterAlertDB
    {
        private INewPrinterAlertDB devDB;

        public NewPrinterAlertDB(string Dsn)
            : base(Dsn)
        {
            // If the created object does not implement INewPrinterAlertDB, the "as" cast yields
            // null and every later call throws NullReferenceException.
            devDB = CreateDatabaseObject(typeof(Sql.NewPrinterAlertDB), typeof(SqlCe.NewPrinterAlertDB), null) as INewPrinterAlertDB;
        }

        public void Add(int printerID, bool popupShown, bool emailSend)
        {
            devDB.Add(printerID, popupShown, emailSend);
        }

        public bool Delete(int PrinterID)
        {
            return devDB.Delete(PrinterID);
        }

        public bool Exists(int printerID)
        {
            return devDB.Exists(printerID);
        }

        /// <summary>
        /// The returned reader is open, so the caller must dispose it.
        /// </summary>
        public IDataReader GetByPrinterID(int printerID)
        {
            return devDB.GetByPrinterID(printerID);
        }

        public void UpDate(int printerID, bool popupShown, bool emailShown)
        {
            devDB.UpDate(printerID, popupShown, emailShown);
        }

        public void UpDateEmailSend(int printerID, bool popupShown)
        {
            devDB.UpDateEmailSend(printerID, popupShown);
        }

        public void UpDatePopUpShown(int printerID, bool popupShown)
        {
            devDB.UpDatePopUpShown(printerID, popupShown);
        }


        public bool DeleteAll()
        {
            return devDB.DeleteAll();
        }


        public IDataReader GetAll()
        {
            return devDB.GetAll();
        }
    }
}
