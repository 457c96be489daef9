using System;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Sent to the service by NotifyPrintCompleted. NotifiedDateTime is the time the release
    /// message was received.
    /// </summary>
    public class PrintCompletedResult
    {
        public Guid JobSessionId;
        public Guid JobPartId;
        public PrintDirectError Error;
        public DateTime NotifiedDateTime;
        public double DeviceWriteTime;
        public DevicePrintMode PrintMode;

        public string SerializeToLog()
        {
            // Only the ids and the error go to the log.
            return $"[jobsessionid={JobSessionId}][jobpartid={JobPartId}]PrintDirect={Error}";
        }
    }
}
