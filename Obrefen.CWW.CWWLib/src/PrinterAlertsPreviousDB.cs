namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over previous-alert state, delegating to the implementation chosen in the
    /// constructor.
    /// </summary>
    public class PrinterAlertsPreviousDB : BaseDB, IPrinterAlertsPreviousDB
    {
        private IPrinterAlertsPreviousDB devDB;
        public PrinterAlertsPreviousDB(string Dsn) : base(Dsn)
        {

            // Both implementation types must implement IPrinterAlertsPreviousDB, otherwise devDB
            // is null and every call fails.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.PrinterAlertsPreviousDB), typeof(Obrefen.CWW.CWWLib.SqlCe.PrinterAlertsPreviousDB)) as IPrinterAlertsPreviousDB;
        }

        public bool IsPreviousCompleteAlertFilterTrue(int PrinterID, int ProfileID)
        {
            return devDB.IsPreviousCompleteAlertFilterTrue(PrinterID, ProfileID);
        }

        public void MoveAlertsFromPrinterAlert(int printerID)
        {
            devDB.MoveAlertsFromPrinterAlert(printerID);
        }

        public string GetAlertFilterExpression(int profileID)
        {
            return devDB.GetAlertFilterExpression(profileID);
        }
    }
}
