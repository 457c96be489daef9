using System.Collections.Generic;
using System.Data.SqlServerCe;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for PrinterAdminDB.
	/// </summary>	
	public class PrinterAdminDB : BaseDB, IPrinterAdminDB
	{

		/// <summary>
		/// Forwards to the Sql or SqlCe backend chosen at construction.
		/// </summary>
		private IPrinterAdminDB printerAdmin;


        public PrinterAdminDB(string Dsn) : base(Dsn)
        {
            printerAdmin = CreateDatabaseObject(typeof(Sql.PrinterAdminDB), typeof(SqlCe.PrinterAdminDB), null) as IPrinterAdminDB;
        }

		/// <summary>
		/// Admin credentials are looked up by the device IP address.
		/// </summary>
		public string getUserName(string ipAddress)
		{
			return(printerAdmin.getUserName(ipAddress));
		}

        public string getCodeWord(string ipAddress)
        {
            return printerAdmin.getCodeWord(ipAddress);
        }

        /// <summary>
        /// Earlier codewords are looked up by printer ID rather than by IP address.
        /// </summary>
        public List<string> getPreviousCodeWords(int printerId)
        {
            return printerAdmin.getPreviousCodeWords(printerId);
        }        
	}
}
