using System;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// GetLanguageAssociatedWithPrinter throws a plain Exception for any printer.
    /// </summary>
    internal class PrintControlJobLimitsAnalysisDB : BaseDB, IPrintControlJobLimitsAnalysisDB
    {
        public PrintControlJobLimitsAnalysisDB(string Dsn)
            : base(Dsn)
        {
        }

        #region IPrintControlJobLimitsAnalysisDB Members

        public string GetLanguageAssociatedWithPrinter(string printerIP)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
