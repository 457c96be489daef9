using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    internal interface IPrintControlJobLimitsAnalysisDB
    {
        /// <summary>
        /// The printer is identified by its IP address string here, not by its id.
        /// </summary>
        string GetLanguageAssociatedWithPrinter(string printerIP);
    }
}
