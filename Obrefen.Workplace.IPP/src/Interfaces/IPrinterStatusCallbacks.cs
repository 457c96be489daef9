/*
 * Declares the status callback that RequestProcessor calls for Get-Printer-Attributes. It passes
 * the printer identity id plus the request's charset and language, each null when the request
 * omitted it, and stores the returned status on the request.
 */
using Obrefen.Workplace.IPP.CoreIPP;

namespace Obrefen.Workplace.IPP.Interfaces
{
    public interface IPrinterStatusCallbacks
    {
        /// <summary>
        /// Callback for the distributed server to obtain the status for the specified Id.
        /// If the distributed server cannot resolve the specified attributes, it may use
        /// the default charset and language attributes that are passed to RegisterDistributedServer
        /// </summary>
        /// <param name="Id">Uuid as string</param>
        /// <param name="charset">requested charset</param>
        /// <param name="lang">requested language</param>
        /// <returns></returns>
        PrinterStatus GetPrinterStatus(string Id, string charset, string lang);
    }
}
