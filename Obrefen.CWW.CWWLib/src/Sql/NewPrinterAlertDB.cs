/*
 * Implements the printer-alert data-access interface on top of BaseDB, using the data source name
 * handed to the base constructor. Every member throws a DMException at once and never reaches the
 * database. Callers that add, query, update or delete printer alerts through this class must
 * therefore expect that exception instead of a result.
 */
using System.Data;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib.Sql
{
    class NewPrinterAlertDB:BaseDB,INewPrinterAlertDB
    {
        /// <summary>
        /// The DSN is only stored by BaseDB, so constructing this object never fails on its own.
        /// </summary>
        public NewPrinterAlertDB(string Dsn):base(Dsn) { }

        #region INewPrinterAlertDB Members

        public void Add(int printerID, bool popupShown, bool emailSend)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public bool Delete(int PrinterID)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public bool Exists(int printerID)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public IDataReader GetByPrinterID(int printerID)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public IDataReader GetAll()
        {
            throw new DMException("The method or operation is not implemented.");
        }

        /// <summary>
        /// The update methods throw the same DMException as the add, delete and query methods, so
        /// no row is ever written.
        /// </summary>
        public void UpDate(int printerID, bool popupShown, bool emailShown)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public void UpDateEmailSend(int printerID, bool popupShown)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public void UpDatePopUpShown(int printerID, bool popupShown)
        {
            throw new DMException("The method or operation is not implemented.");
        }

        public bool DeleteAll()
        {
            throw new DMException("The method or operation is not implemented.");
        }

        #endregion
    }
}
