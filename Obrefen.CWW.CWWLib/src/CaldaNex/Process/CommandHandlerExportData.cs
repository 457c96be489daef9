using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;
using Microsoft.Practices.Unity;
using Unity;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the remote command that exports either in-scope or out-of-scope device data.
    /// </summary>
    [Serializable]
    public class CommandHandlerExportData : CommandHandler
    {
        /// <summary>
        /// Gets the description of the type of command. This should be a string resource value.
        /// </summary>
        /// <returns><b>string</b>This type's description.</returns>
        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_EXPORT_DATA");
        }

        /// <summary>
        /// Gets the description of the type of command for purposes of logging event information. 
        /// This should be a string resource value.
        /// </summary>
        /// <returns><b>string</b>This type's description.</returns>
        public override string GetCommandTypeDescForLog()
        {
            return "SDE_EXPORT_DATA";
        }

        /// <summary>
        /// Gets the command type associated to this class.
        /// </summary>
        /// <returns>A type of CommandType.<b>Type</b>.</returns>
        public override System.Type GetCommandType()
        {
            return typeof(ExportDataCommandType);
        }

        /// <summary>
        /// Asynchronous task
        /// <para>This function is used to export data by triggering data exporter.
        /// In this try block otherwise based on the value of dataType in the provided remote command xml data export in/out of scope is done.Exporter opens a static AP_Device_Data table,		
		/// adds a block for device (on error opens RP_Device_Data table for update) and add data for each device. After that the block is closed and Data Exporter tries to update RP_xcgStatus table
		/// with Export In/Out of scope tasks.</para>
        /// <para>
        /// Expected Outcome: For remote command InofScop, specified devices are exported to XCG for managing otherwise
		/// for remote command Out Of scope , the specified devices are exported to XCG to take them out of management.
        /// </para>
        /// <para>
        /// Attributes 1. DataType
        /// </para>
        /// </summary>
        /// <param name="_command">_command is parameter in that we pass command type as parameter.<b>CommandType</b></param>
        /// <param name="iTaskID">int.This variable type and corresponding variable are used to store task id values.</param>
        /// <param name="awoObj"></param>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            // The command is set to Pending first. The finally block treats a status that is still
            // Pending as an exception that no catch handled.
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Pending);
            CommandStatusDesc cmdStatus = CommandStatusDesc.Pending;
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);
            ExportDataCommandType stCommand = (ExportDataCommandType)_command;
            int assetMgrPrinters = 0;
            int gs_UnManagedAssetMgrPrinters = 0;
            // AW 7469 require logging info about running export
            // export command has two params one is Data_Type and another is Is_Asset_Manager
            // the below if-else makes a 3 data elements.
            EventStatsDB esDb = new EventStatsDB(GS.Dsn);
            string eventType="";
            // Any data type other than InScope is logged under the out-of-scope event type.
            if(stCommand.commandParameters.dataType==ExportDataType.InScope)
                eventType = "15PushAM";
            else
                eventType = "16PushAM";
            DateTime startTime = System.DateTime.Now;
            int eventId = esDb.Insert(eventType,
                                       startTime,
                                       4, // 15PushAM or 16PushAM
                                       0); // 0 devices == 0%

            try
            {
                int iAssetType = -1;
                bool isPushInProgress = false;
                // A data type other than these two leaves iAssetType at -1 and isPushInProgress
                // false, so an export is still attempted.
                switch (stCommand.commandParameters.dataType)
                {
                    case ExportDataType.InScope:
                        iAssetType = (int)GroupIDType.InScope;
                        isPushInProgress = GS.gs_assetMgrExporting;
                        break;
                    case ExportDataType.OutOfScope:
                        iAssetType = (int)GroupIDType.OutOfScope;
                        isPushInProgress = GS.gs_UnManagedAssetMgrExporting;
                        break;
                }

                // If an export of the same scope is already running, this command is not queued.
                // It is reported as PreviousDeviceExportInProgress instead.
                if (!isPushInProgress)
                {
                    DeviceDataExporter _exporter = DeviceDataExporterFactory.GetInstance(DBUtils.DBConn);

                    // Add the command_Device_Assoc entries
                    CommandInterpreterDB.AddCommandDeviceAssocEntry(_command.id, iAssetType);
                    bool isExportSuccess = false;
                    // DSC requires to do Redis caching first
                    if(ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                    {
                        DeviceExportEventArgs eventargs = null;
                        if (stCommand.commandParameters.dataType == ExportDataType.InScope)
                        {
                            eventargs = new DeviceExportEventArgs("DeviceExport");
                            FireTheEventToDSC(eventargs);
                        }
                        else
                        {
                            eventargs = new DeviceExportEventArgs("DeviceExport-OutofScope");
                            FireTheEventToDSC(eventargs);
                        }

                        isExportSuccess = eventargs.Taskstatus;
                    }
                    else
                    {
                        isExportSuccess = _exporter.RunExport(iAssetType);
                    }
                    
                    if (!isExportSuccess)
                    {
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure);
                        cmdStatus = CommandStatusDesc.Failure;
                        GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_EXPORT_DATA_FAILURE;
                    }
                    else
                    {
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Success);
                        cmdStatus = CommandStatusDesc.Success;
                        GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_EXPORT_DATA_SUCCESS;
                    }

                    // Devices are stamped with the status field that matches the export scope:
                    // managed status for in-scope, unmanaged status otherwise.
                    if (iAssetType == (int)GroupIDType.InScope)
                        CommandInterpreterDB.SetStatusForDevice(_command.id,(int)GroupIDType.InScope, GS.gs_assetMgrStatus);
                    else 
                        CommandInterpreterDB.SetStatusForDevice(_command.id, iAssetType, GS.gs_assetMgrStatusUnmanged);


                    // Both device counts are read from the GS counters after the export has run.
                    esDb.Update(eventId,
                                startTime,
                                System.DateTime.Now,
                                0, // 0 devices == 0%
                                100,
                                GetDevicesToExportCount(stCommand.commandParameters.dataType),
                                GetDevicesToExportCount(stCommand.commandParameters.dataType));

                    LogCommandActivity(isExportSuccess, null);
                }
                else
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.PreviousDeviceExportInProgress);
                    cmdStatus = CommandStatusDesc.PreviousDeviceExportInProgress;
                    esDb.Update(eventId, System.DateTime.Now, 1, 100);
                }

                GS.gs_assetMgrRemoteCmdLastCmdDate = System.DateTime.Now;
            }
            catch (System.ArgumentException e)
            {
                ErrorLog.getInstance().logError(e);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                cmdStatus = CommandStatusDesc.FailureAlgor;
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_EXPORT_DATA_FAILURE;
                esDb.Update(eventId, System.DateTime.Now, 1, 100);
            }
            catch (SqlException e)
            {
                ErrorLog.getInstance().logError(e);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                cmdStatus = CommandStatusDesc.FailureAlgor;
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_EXPORT_DATA_FAILURE;
                esDb.Update(eventId, System.DateTime.Now, 1, 100);
            }
            catch (OverflowException e)
            {
                ErrorLog.getInstance().logError(e);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                cmdStatus = CommandStatusDesc.FailureAlgor;
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_EXPORT_DATA_FAILURE;
                esDb.Update(eventId, System.DateTime.Now, 1, 100);
            }
            finally
            {
                if (cmdStatus == CommandStatusDesc.Pending)
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                    ErrorLog.getInstance().logError("Exception Occurred in CommandHandlerExportData.cs : ExecuteAsync Method");
                    GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_EXPORT_DATA_FAILURE;
                }
                // The result is reported on every path, including when the export is already in
                // progress or an exception propagates. If reporting itself throws, that exception
                // replaces any pending one.
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
            }
        }

        /// <summary>
        /// For in-scope exports this returns the count of printers to export. For all other types
        /// it returns the count of unmanaged printers attempted.
        /// </summary>
        private int GetDevicesToExportCount(ExportDataType exportDataType)
        {
            if (exportDataType == ExportDataType.InScope)
            {
                return GS.gs_assetMgrPrintersToExport;
            }
            else
            {
                return GS.gs_UnManagedAssetMgrPrintersAttempted;
            }
        }

        /// <summary>
        ///  Returns the object of CommandReturnType
        /// </summary>
        /// <param name="commandId">string variable type and corresponding variable are used to store string values.</param>
        /// <returns>ExportDataCommandReturnType.<b>CommandReturnType</b></returns>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            ExportDataCommandReturnType commandReturn = new ExportDataCommandReturnType();
            commandReturn.returnParameters = new ExportDataReturnParamType();
            return commandReturn;
        }
    }
}
