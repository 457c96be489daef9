using System;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	///  The TableDataGateway for the printerCustomColumns database table.
	/// </summary>
	internal class PrinterCustomColumnsDB : BaseDB, IPrinterCustomColumnsDB
	{
		public PrinterCustomColumnsDB(string Dsn)
            : base(Dsn)
		{
		}

        public bool deleteCustomProperty(string strCustProp)
		{
			// Every call throws; there is no path that returns a value.
			throw new Exception("The method or operation is not implemented.");
		}

	}
}
