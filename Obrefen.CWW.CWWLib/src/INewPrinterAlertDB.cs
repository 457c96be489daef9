using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    #region INewPrinterAlertDB Interface
    /// <summary>
    /// Interface for New Printer Alert device.
    /// </summary>
    internal interface INewPrinterAlertDB
    {
        /// <summary>
        /// Keeps two flags per printer, one for a popup and one for an email, so either notice can
        /// be tracked on its own.
        /// </summary>
        void Add(int printerID, bool popupShown, bool emailSend);
        bool Delete(int PrinterID);
        /// <summary>
        /// Both Exists and GetByPrinterID are keyed by printer id, and Delete reports through its
        /// bool return.
        /// </summary>
        bool Exists(Int32 printerID);
        IDataReader GetByPrinterID(Int32 printerID);
        IDataReader GetAll();
        void UpDate(int printerID, bool popupShown, bool emailShown);
        void UpDateEmailSend(int printerID, bool popupShown);
        void UpDatePopUpShown(int printerID, bool popupShown);
        bool DeleteAll();
    }
    #endregion
}
