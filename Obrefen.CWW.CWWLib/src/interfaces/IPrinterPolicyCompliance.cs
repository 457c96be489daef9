using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Policy compliance entries for one printer.
    /// </summary>
    interface IPrinterPolicyCompliance
    {
        /// <summary>
        /// Returns every compliance mapping for the given printer.
        /// </summary>
        IList<PrinterPolicyComplianceMap> GetAllPolicyComplianceForPrinter(int printerID);
    }
}
