using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib
{
	public class PrintControlJobLimitsAnalysisDB : BaseDB, IPrintControlJobLimitsAnalysisDB
	{
        private IPrintControlJobLimitsAnalysisDB printControlJobLimitsAnalysisDB;

		public PrintControlJobLimitsAnalysisDB(string DSN) : base(DSN)
		{
            // Chooses the full or embedded back end for the single lookup below.
            this.printControlJobLimitsAnalysisDB = base.CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.PrintControlJobLimtisAnalysisDB),typeof(Obrefen.CWW.CWWLib.SqlCe.PrintControlJobLimitsAnalysisDB), null) as IPrintControlJobLimitsAnalysisDB;
		}


		/// <summary>
		/// The printer is identified by its IP address as a string. The result comes straight from
		/// the back end.
		/// </summary>
		public string GetLanguageAssociatedWithPrinter(string printerIP)
		{
            return printControlJobLimitsAnalysisDB.GetLanguageAssociatedWithPrinter(printerIP);
		}
	}
}
