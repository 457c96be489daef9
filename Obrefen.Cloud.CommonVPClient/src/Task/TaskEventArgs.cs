using System;
using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    /// <summary>
    /// Result data passed to task progress and completion events.
    /// </summary>
    public class TaskEventArgs
    {
        public TaskEventArgs()
        {
        }

        public TaskEventArgs(bool success, bool authenticationError = false, string message = null)
        {
            Succeed = success;
            IsAuthenticationError = authenticationError;

            // A null or whitespace message leaves StatusMessage unset, so it stays null.
            if (!string.IsNullOrWhiteSpace(message))
            {
                StatusMessage = message;
            }
        }

        public bool Succeed { get; set; }
        public String StatusMessage { get; set; }
        public object UserState { get; set; }
        public bool IsAuthenticationError { get; set; }

        public List<string> AdditionalInfoLines { get; set; }
    }

    public class OfflineTaskEventAgrs : TaskEventArgs
    {
        public OfflineTaskEventAgrs()
        {
        }

    }

    public class DirectPrintResult
    {
        public DevicePrintMode PrintMode;
        public PrintDirectError PrintErr;
    }
}
