using Obrefen.Workplace.IPP.CoreIPP;
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Always reports an idle printer that accepts jobs, with no queued jobs and unknown marker
    /// levels.
    /// </summary>
    public class PrinterStatusCallbackHandler : IPrinterStatusCallbacks
    {
        public PrinterStatus GetPrinterStatus(string Id, string charset, string lang)
        {
            var printerStatus = new PrinterStatus()
            {
                PrinterState = PrinterStatus.PrinterStateIdle,
                PrinterStateReason = PrinterStatus.PrinterStateReasonNone,
                PrinterAcceptingJobs = true,
                QueuedJobCount = 0,
                StatusAllMarkerLevels = PrinterStatus.MarkerStatusUnknown
            };
            return printerStatus;
        }
    }
}
