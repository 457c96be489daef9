using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    internal interface IPrinterAlertsPreviousDB
    {
        /// <summary>
        /// Tells whether the previous alert filter result for this printer and profile was true.
        /// </summary>
        bool IsPreviousCompleteAlertFilterTrue(int PrinterID, int ProfileID);

        /// <summary>
        /// Moves a printer's current alerts into the previous alerts store, so later checks compare
        /// against them.
        /// </summary>
        void MoveAlertsFromPrinterAlert(int printerID);

        /// <summary>
        /// Returns the alert filter expression for a profile.
        /// </summary>
        string GetAlertFilterExpression(int profileID);
    }


}
