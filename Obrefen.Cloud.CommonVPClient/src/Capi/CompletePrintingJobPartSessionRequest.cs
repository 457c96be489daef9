using System;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Tells the cloud that a job part was printed directly, with the print result's name.
    /// </summary>
    public class CompletePrintingJobPartSessionRequest : BasicRequest
    {
        public CompletePrintingJobPartSessionRequest(Guid jobSessionId, Guid jobPartId, string printResult)
            : base("POST", $"job/printsessionpartcomplete/{jobSessionId}/{jobPartId}/{Uri.EscapeDataString(printResult ?? string.Empty)}", false, new JsonSerializer())
        {
        }
    }
}
