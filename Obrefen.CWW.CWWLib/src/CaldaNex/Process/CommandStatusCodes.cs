using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process
{
    // The last-remote-command status values the command handlers store in gs_assetMgrRemoteCmdLastStatus,
    // which the asset manager page reads back as Obrefen.CWW.CWWLib.AMTaskStatus: each name is that enum's value.

    public enum RDM_AssetMgrLastCommandStatus
    {
        COMMAND_STATUS_DISCOVERY_FAIL = AMTaskStatus.DiscoveryFailed,
        COMMAND_STATUS_DISCOVERY_SUCCESS = AMTaskStatus.DiscoveryOkay,
        COMMAND_STATUS_DISCOVERY_STOP_SUCCESS = AMTaskStatus.XDMDiscoveryStopSuccess,
        COMMAND_STATUS_DISCOVERY_STOP_FAIL = AMTaskStatus.XDMDiscoveryStopFailure
    }

    // Operation-log statuses of CommunicationManager.RegisterWithANewAccout (the re-registration of a move/migration).
    public enum LogApplication
    {
        XSM_STATUS_REGISTRATION_COMPLETED = AMTaskStatus.MoveAccountRegistrationSuccess,
        XSM_STATUS_REGISTRATION_REJECT = AMTaskStatus.MoveAccountRegistrationFailure
    }

    // Last-command statuses of the device upgrade command (CommandHandlerUpgradeDevice).
    public enum ServicesAgentStatusType
    {
        SuccessfullyCompleted = AMTaskStatus.XDMUpgradeDeviceSuccess,
        UnSuccessfullyCompleted = AMTaskStatus.XDMUpgradeDevicefailure
    }

    public enum AssetMgrRemoteCmdLastStatus
    {
        ALS_DEV_INFO_SUCCEEDED = AMTaskStatus.XDMTroubleShootSuccess,
        ALS_DEV_INFO_FAILED = AMTaskStatus.XDMTroubleShootFailed
    }

    public static class StatusIdentifier
    {
        public const int ASSETMGR_EXPORT_DATA_SUCCESS = (int)AMTaskStatus.XDMExportDataSuccess;
        public const int ASSETMGR_EXPORT_DATA_FAILURE = (int)AMTaskStatus.XDMExportDataFailure;
        public const int ASSETMGR_GET_SETTINGS_SUCCESS = (int)AMTaskStatus.XDMGetSettingsSuccess;
        public const int ASSETMGR_GET_SETTINGS_FAILURE = (int)AMTaskStatus.XDMGetSettingsFailure;
        public const int ASSETMGR_SIGNON_SUCCESS = (int)AMTaskStatus.DMMigrationSuccess;
        public const int ASSETMGR_SIGNON_FAILURE = (int)AMTaskStatus.DMMIgrationFailure;
    }

    public static class CommandManager
    {
        public enum CommandStatus
        {
            LASTCMD_GETSTATUS_FAILURE = AMTaskStatus.XDMStatusFailed,
            LASTCMD_GETSTATUS_SUCCESS = AMTaskStatus.XDMStatusOkay,
            LASTCMD_PRINTTESTPAGE_FAILURE = AMTaskStatus.TestPrintFailed,
            LASTCMD_PRINTTESTPAGE_SUCCESS = AMTaskStatus.TestPrintOkay
        }
    }
}
