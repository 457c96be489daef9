using System;
using System.Collections;
using System.Threading;
using Obrefen.Scheduler;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using System.Data.SqlClient;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.DeviceManager;
using System.Web.Services.Protocols;

namespace CaldaNex.Process
{
    /// <summary>
    /// Base for remote command handlers; a subclass supplies the description, command type,
    /// execution and return object, and reuses the helpers here for printer lookup, per-device
    /// statuses, waiting and activity logging.
    /// </summary>
    public abstract class CommandHandler
    {
        /// <summary>
        /// Bit values so several commands can be combined in one mask, e.g. Reboot | Upgrade =
        /// 0x28.
        /// </summary>
        [Flags]
        public enum EnableDisableRemoteCommands
        {
            None = 0,
            Discoveries = 1,
            DeviceExport = 2,
            NetworkSettings = 4,
            Upgrade = 8,
            GetDeviceStatus = 0x10,
            Reboot = 0x20,
            Troubleshoot = 0x40,
            PrintTestPage = 0x80,
            ManageDevice = 0x100,
            SetLicense = 0x200,
            DeleteDevice = 0x400,
            // The names the command interpreter and the settings service test the same bits under.
            License = SetLicense,
            DISABLE_DISCOVERY = Discoveries,
            DISABLE_EXPORT_DATA = DeviceExport,
            DISABLE_GET_SETTINGS = NetworkSettings,
            DISABLE_UPDATE_FIRMWARE = Upgrade,
            DISABLE_GET_UPDATE_STATUS = GetDeviceStatus,
            DISABLE_REBOOT = Reboot,
            DISABLE_TROUBLESHOOT_DEVICE = Troubleshoot,
            DISABLE_PRINT_TEST_PAGE = PrintTestPage,
            DISABLE_CHANGE_MANAGED_STATUS = ManageDevice,
            DISABLE_SET_LICENSE = SetLicense,
            DISABLE_UNMANAGE_DEVICE = DeleteDevice
        };

        #region Data members
        protected GlobalSettings GS = GlobalSettings.getInstance();
        #endregion

        #region CommandHandler properties
        protected ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }
        #endregion

        #region PublicMethods
        public abstract string GetCommandTypeDesc();
        public abstract string GetCommandTypeDescForLog();

        //Get the type for the command specific object. For eg. AddPrinterCommandHandler will
        //need to handle command objects of the type AddPrinterCommandType
        public abstract Type GetCommandType();

        /// <summary>
        /// Returns the printer ID for the passport.
        /// </summary>
        public int GetPrinterID(DevicePassportType passport)
        {
            // Stays -1 when the passport has neither identifier or parsing fails, and callers
            // treat any negative ID as a device that does not exist.
            int printerID = -1;
            try
            {
                // The unique ID takes precedence; the association ID is only used when the unique
                // ID is null or empty.
                if (passport.uniqueId != null && passport.uniqueId != "")
                    printerID = DeviceFacade.GetPrinterIdByGuid(new Guid(passport.uniqueId));
                else if (passport.associationId != null && passport.associationId != "")
                    printerID = DeviceFacade.GetPrinterIDByAssociationID(passport.associationId);
            }
            catch (ArgumentNullException ane)
            {
                // Parse failures are logged and swallowed, so a malformed GUID yields -1 instead
                // of aborting the whole command.
                ErrorLog.getInstance().logError(ane.Message);
            }
            catch (FormatException fe)
            {
                ErrorLog.getInstance().logError(fe.Message);
            }
            catch (OverflowException oe)
            {
                ErrorLog.getInstance().logError(oe.Message);
            }

            return printerID;
        }
        /// <summary>
        /// Execute the specific command.
        /// </summary>
        public abstract void ExecuteAsync(CommandType command, int iTaskId, AsyncWorkerObject awoObj);

        /// <summary>
        /// Provides the command return parameters for the command id in the param.
        /// </summary>
        public abstract CommandReturnType GetCommandReturn(string commandId);
        
        /// <summary>
        /// Event that should be fired when RemoteCommandHandler process is finished.
        /// </summary>
        public event CascadeHandlingToCI passCommandHandlingToCI;

        protected virtual void FireTheEventToDSC(EventArgs e)
        {
            if (passCommandHandlingToCI != null)
                passCommandHandlingToCI(this, e);
        }
        #endregion

        /// <summary>
        /// Get the status for each individual device that was processed as part of the
        /// command with the commandId represented in the param.
        /// </summary>
        public DeviceCommandStatusType[] GetDeviceStatuses(string commandId)
        {
            return GetDeviceStatuses(commandId, new ArrayList());
        }

        /// <summary>
        /// Get the status for each individual device that was processed as part of the
        /// command with the commandId represented in the param.
        /// </summary>
        public DeviceCommandStatusType[] GetDeviceStatuses(string commandId, ArrayList nonExistantDevices)
        {
            // The ArrayList is expected to hold RemoteCommnadInfo items; any other element type
            // fails the cast in the foreach.
            ArrayList deviceStatuses = CommandInterpreterDB.GetStatusesForCommandId(commandId);
            DeviceCommandStatusType[] deviceCommandStatuses = new DeviceCommandStatusType[deviceStatuses.Count];
            int i = 0;
            int ctr = 0;
            foreach (RemoteCommnadInfo statusInfo in deviceStatuses)
            {
                DeviceCommandStatusType deviceCommandStatus = new DeviceCommandStatusType();

                // Rows with a non-positive device ID are devices that could not be found, and they
                // take their IDs, in order, from nonExistantDevices.
                if (statusInfo.deviceID > 0)
                {
                    deviceCommandStatus.deviceId = DeviceFacade.GetPrinterGuidById(statusInfo.deviceID).ToString();
                    // The stored numeric status is turned into its string and parsed back, so it
                    // must match a defined CommandStatusDesc value or name.
                    deviceCommandStatus.statusDesc = (CommandStatusDesc) Enum.Parse(typeof(CommandStatusDesc), statusInfo.returnStatus.ToString());
                }
                else
                {
                    // This relies on nonExistantDevices listing the missing devices in the same
                    // order as their status rows, one entry per row; fewer entries throws
                    // ArgumentOutOfRangeException.
                    deviceCommandStatus.deviceId = (string)nonExistantDevices[ctr++];
                    deviceCommandStatus.statusDesc = CommandStatusDesc.Failure_Dev_Not_Available;
                }
                deviceCommandStatus.message = null;
                deviceCommandStatuses[i++] = deviceCommandStatus;
            }
            return deviceCommandStatuses;
        }

        /// <summary>
        /// This is a helper method that any of the command handlers can call to 
        /// wait for a specific task to complete. The specific task can be any of the main
        /// commands like Add Printer, or Discovery.
        /// </summary>
        protected bool waitForTaskComplete(string taskName, BradaVia bradaVia)
        {
            bool bMainTaskCompleted = false;
            // Time in seconds that this should run. One hour
            int iTimeInSeconds = 3600;
            // The counter is incremented on every test, so with one-second sleeps the loop gives
            // up after about 3600 checks, roughly one hour.
            int iTimeCounter = 0;
           
           // Sleep before firing up the discovery task,otherwise
            // in some cases, the Discovery task might not be in the task list of the scheduler.
            System.Threading.Thread.Sleep(1000);

            while (!bMainTaskCompleted && iTimeCounter++ < iTimeInSeconds)
            {
                // Completion means the scheduler no longer reports the event as running, so a task
                // that never started also counts as complete.
                bMainTaskCompleted = !bradaVia.IsEventRunning(taskName);
                System.Threading.Thread.Sleep(1000);
            }
            if (!bMainTaskCompleted)
                ErrorLog.getInstance().logError("XSM initiated " + taskName + " has timed out.");

            return bMainTaskCompleted;
        }

        public void LogCommandActivity(bool status, string target)
        {
            GlobalSettings gs = GS;
            string eventDescriptor;
            string[] eventParams = {
                    "",
                    ""           
                };

            // A null target logs only the command descriptor; otherwise a two-parameter format
            // string carries the descriptor and the target.
            if (target == null)
            {
                eventDescriptor = GetCommandTypeDescForLog();
            }
            else
            {
                eventDescriptor = "SDE_FMTSTR_FMTSTR2";
                eventParams[0] = GetCommandTypeDescForLog();
                eventParams[1] = target;
            }
            string langId = gs.gs_EmailAlertLangID;

            // Messages are logged in the language configured for email alerts.
            SyncLog log = new SyncLog(gs, langId);
            log.LogNow(
                status ? SyncLog._Severity.Information : SyncLog._Severity.Error,
                SyncLog._Category.RemoteCommand,
                eventDescriptor,
                System.Environment.MachineName,
                System.Environment.UserName,
                eventParams);

        }
        #region Helper Methods
        /// <summary>
        /// Joins with ", " the IP addresses of only the devices that were found (ID &gt; 0) for the
        /// command.
        /// </summary>
        public string GetIPAddressListForProcessedDevices(String commandId)
        {
            ArrayList deviceStatuses = CommandInterpreterDB.GetStatusesForCommandId(commandId);
            DeviceCommandStatusType[] deviceCommandStatuses = new DeviceCommandStatusType[deviceStatuses.Count];
            DeviceDB dd = new DeviceDB(GS.Dsn);
            string ipAddressList = "";
            foreach (RemoteCommnadInfo statusInfo in deviceStatuses)
            {
                if (statusInfo.deviceID > 0)
                {
                    string ipAddress = dd.GetDeviceIPAddressByPrinterID(statusInfo.deviceID);
                    
                    if ( string.IsNullOrEmpty(ipAddressList) )
                        ipAddressList += ipAddress;
                    else
                        ipAddressList += ", " + ipAddress;
                }
            }
            return ipAddressList;
        }

        public string GetIPAddressListForProcessedDevices(PrinterDataContainer[] printerList)
        {
            string ipAddressList = "";
            foreach (PrinterDataContainer printerInfo in printerList)
            {
                // Every container needs printer and printerIdentification set; a null at either
                // level throws NullReferenceException.
                string ipAddress = printerInfo.printer.printerIdentification.ipAddress;

                if (string.IsNullOrEmpty(ipAddressList))
                    ipAddressList += ipAddress;
                else
                    ipAddressList += ", " + ipAddress;
            }
            return ipAddressList;
        }
        #endregion
    }
}
