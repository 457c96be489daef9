using System;
using System.Collections;
using System.Data.Common;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Interface 
    /// </summary>
    public interface ICommandInterPreter
    {
        /// <summary>
        /// Command queue keyed by command ID, with device links and per-device results. cmdSubtype
        /// defaults to an empty string.
        /// </summary>
        void AddCommandToQueue( string commID, string commVersion, string cmdType, int cmdSrc, string commandDescription, String cmdSubtype = "");
        void SetCommandTaskId(string commandId, int taskId);
        void UpdateCommandStatus(string commandId, string status);
        void MarkCommandComplete(string commandId);
        int GetCommandTaskID(string commandId);
        /// <summary>
        /// Records one device's result for a command as both a number and text.
        /// </summary>
        void SetStatusForDevice(string commandId, int deviceId, int intResultCode, string strResultCode);
        void AddCommandDeviceAssocEntry(string commandId, int deviceId);
        /// <summary>
        /// Returns false when the status cannot be read. In that case the out values should not be
        /// relied on.
        /// </summary>
        bool GetCommandStatus(string commandId, out string cmdStatusDes, out DateTime startTime, out DateTime endTime);
        /// <summary>
        /// The ArrayList results are untyped, so callers must cast each item.
        /// </summary>
        ArrayList GetCommandIDsForStatus(string status);
        ArrayList GetIncompleteCommands();
        string GetCommandTypeName(string commandId);
        ArrayList GetDeviceIdsForCommandId(string commandId);
        ArrayList GetStatusesForCommandId(string commandId);
        bool AssocCommandDeviceExists(string commandId, int deviceId);
        int GetCommandSource(string commandId);
        void PruneData();
    }
}
