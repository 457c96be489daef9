namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for PrinterCustomColumnsDB.
	/// </summary>
	public class PrinterCustomColumnsDB : BaseDB, IPrinterCustomColumnsDB
	{
        /// <summary>
        /// Chosen once in the constructor; the single delete below forwards to it.
        /// </summary>
        private IPrinterCustomColumnsDB printerCustomColumnsDB;

        public PrinterCustomColumnsDB(string Dsn) : base(Dsn)
		{
            // The "as" cast yields null if the created object lacks the interface.
            printerCustomColumnsDB = CreateDatabaseObject(typeof(Sql.PrinterCustomColumnsDB), typeof(SqlCe.PrinterCustomColumnsDB), null) as IPrinterCustomColumnsDB;
		}

        public bool deleteCustomProperty(string strCustProp)
        {
            return printerCustomColumnsDB.deleteCustomProperty(strCustProp);
        }
    }
}
