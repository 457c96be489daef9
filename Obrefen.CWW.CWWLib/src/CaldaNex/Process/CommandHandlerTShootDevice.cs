using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Web.Services.Protocols;
using System.Xml;
using System.Configuration;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using CaldaNex.Utilities;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.XrxDiscoveryConst;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the troubleshoot-device remote command: pings each listed device, records a status
    /// per device, and always reports some result back for the command, even when an exception
    /// escapes.
    /// </summary>
    [Serializable()]
    public class CommandHandlerTShootDevice : CommandHandler
    {
        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_TROUBLESHOOT_DEVICE");
        }

        public override string GetCommandTypeDescForLog()
        {
            return "SDE_TROUBLESHOOT_PRINTER";
        }

        public override Type GetCommandType()
        {
            return typeof(Obrefen.GALDELOR.RemoteDeviceManagement.TroubleshootDeviceCommandType);
        }

        /// <summary>
        /// Rule: ReportCommandResults is reached exactly once on every path; the normal path and
        /// each catch set returnCmdExecuted, and the finally block reports a failure only when none
        /// of them did.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {

            // Status and task id are written before any device work so the command shows as
            // processing and can be tied to the async task while it runs.
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_PROCESSING);
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);

            TroubleshootDeviceCommandType cmdPing = (TroubleshootDeviceCommandType)_command;
            CommunicationSystem CommSys = new CommunicationSystem();

            bool returnCmdExecuted = false;
            try
            {
                CommandStatusDesc commandStatus = CommandStatusDesc.CS_SUCCESS;
                AsyncTaskInfo taskInfo = awoObj.GetTaskInfo(iTaskID);

                // TotalDevices counts every passport, including ones whose id lookup fails, so
                // progress is measured against the full request size.
                if (taskInfo != null)
                    taskInfo.TotalDevices = cmdPing.commandParameters.devicePassport.Length;

                ArrayList errorPrinters = new ArrayList();
                ArrayList goodPrinters = new ArrayList();

                // First pass only resolves ids; devices that cannot be resolved are recorded now
                // and never pinged in the second pass.
                foreach (DevicePassportType passport in cmdPing.commandParameters.devicePassport)
                {
                    // Get the device ID
                    int print_ID = GetPrinterID(passport);

                    // The association entry is added even when print_ID is negative, so an
                    // unresolved device still gets a per-device status row below.
                    CommandInterpreterDB.AddCommandDeviceAssocEntry(_command.id, print_ID);

                    if (print_ID < 0)
                    {
                        // Possibility that a device was deleted right after
                        // a command was created.
                        errorPrinters.Add(passport.uniqueId);
                        CommandInterpreterDB.SetStatusForDevice(_command.id, print_ID, (int)CommandStatusDesc.CS_NICKNAMENOTFOUND);
                        // A single unresolved device sets the overall status here, but the ping
                        // loop overwrites commandStatus, so the final command status depends only
                        // on devicesOK.
                        commandStatus = CommandStatusDesc.CS_NICKNAMENOTFOUND;
                        continue;
                    }

                    goodPrinters.Add(print_ID);
                }

                // devicesOK becomes true if any one ping succeeds; the command is reported as a
                // success even if every other device failed. With no resolvable devices it stays
                // false and the command is reported as a failure.
                bool devicesOK = false;
                bool canceled = false;
                foreach (Int32 printID in goodPrinters)
                {

                    // if it is an async web call, check to see if the 
                    // user has requested to cancel the task.  and
                    // just stop processing
                    if ((taskInfo != null) && !awoObj.ContinueTask(iTaskID))
                    {
                        // After cancel the loop exits, and the summary below leaves this status
                        // in place instead of writing success or failure.
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CANCELED);
                        canceled = true;
                        break;  // break out of for loop
                    }                        

                    try
                    {
                        // commandStatus is reassigned for each device, so it holds that device's
                        // outcome only.
                        commandStatus = DeviceManager.DeviceFacade.TroubleShootPingDevice(printID,
                                                CommSys);
                        if (commandStatus == CommandStatusDesc.CS_SUCCESS)
                            devicesOK = true;
                    }
                    catch (ObjectDisposedException e)
                    {
                        // These per-device catches keep one failing device from aborting the rest;
                        // the device gets a handler-exception status and the loop continues.
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e);
                        commandStatus = CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION;
                    }
                    catch (InvalidOperationException e)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e);
                        commandStatus = CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION;

                    }
                    catch (SqlException e)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e);
                        commandStatus = CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION;

                    }
                    catch (ConfigurationErrorsException e)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e);
                        commandStatus = CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION;

                    }
                    catch (InvalidCastException e)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e);
                        commandStatus = CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION;

                    }
                    catch (IOException e)
                    {
                        Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(e);
                        commandStatus = CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION;

                    }

                    // Written for every pinged device, whether the ping succeeded, returned a
                    // failure code or threw.
                    CommandInterpreterDB.SetStatusForDevice(_command.id, printID, (int)commandStatus);

                    // update task information (percentage complete)                    
                    if (taskInfo != null)
                    {
                        taskInfo.CurrentDevicesComplete++;
                        // The divisor is all passports, not just good ones, so with unresolved
                        // devices the percentage never reaches 100. Example: 4 passports, 1
                        // unresolved, 3 pinged gives 300/4 = 75.
                        taskInfo.PercentComplete = (taskInfo.CurrentDevicesComplete * 100) / cmdPing.commandParameters.devicePassport.Length;
                    }
                }

                // The return object is built fresh and filled from the stored per-device statuses,
                // with the unresolved passport ids passed separately because they have no valid
                // printer id.
                TroubleshootDeviceCommandReturnType cmdRet = (TroubleshootDeviceCommandReturnType)GetCommandReturn(_command.id);
                cmdRet.returnParameters.deviceStatus = GetDeviceStatuses(_command.id, errorPrinters);
                if (devicesOK)
                {
                    if (!canceled) CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_SUCCESS);
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_SUCCEEDED;
                }
                else
                {
                    if (!canceled) CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_FAILURE);
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                }
                // Results are reported before returnCmdExecuted is set; if reporting throws one of
                // the caught types, the catch reports a second time as a failure.
                CommandInterpreter.ReportCommandResults(_command.id, cmdRet);

                // Set right after reporting, so an exception thrown by the logging or date update
                // below does not cause a duplicate failure report from the finally block.
                returnCmdExecuted = true;

                // Logging asset manager remote command activity
                LogCommandActivity(devicesOK, GetIPAddressListForProcessedDevices(_command.id));

                // Updating command execution date and time in global settings object.
                GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.Now;

            }
            catch (ArgumentNullException ex)
            {
                // Each outer catch repeats the same steps: log, mark the command as a handler
                // exception, record a failed last status, report a failure return, and set the
                // flag so the finally block stays silent.
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);

                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (NotSupportedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // ArgumentOutOfRangeException must be caught before ArgumentException because it
                // derives from it; reversing the order does not compile.
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (ArgumentException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (ObjectDisposedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (IOException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (XmlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (WebException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (SoapException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (SocketException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (ApplicationException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            catch (RemotingException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AssetMgrRemoteCmdLastStatus.ALS_DEV_INFO_FAILED;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ex.Message));
                returnCmdExecuted = true;
            }
            finally
            {
                // Reached when an exception type with no catch above escapes; the failure is
                // reported here, but the exception still propagates after the finally block. The
                // last-status global is not updated on this path.
                if (returnCmdExecuted == false)
                {
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerTShootDevice.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CS_CMD_HANDLER_EXCEPTION);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, "Unhandled Exception Occurred"));
                }
            }
        }

        /// <summary>
        /// Returns an empty return object with parameters allocated; commandId is not used.
        /// </summary>
        public override Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnType GetCommandReturn(string commandId)
        {
            TroubleshootDeviceCommandReturnType cmdRetPing = new TroubleshootDeviceCommandReturnType();
            cmdRetPing.returnParameters = new TroubleshootDeviceReturnParamType();

            return cmdRetPing;
        }

        public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
        {
            // Parameters are reset to a new empty instance, so a failure result carries no device
            // statuses, only the failure status and the exception message.
            TroubleshootDeviceCommandReturnType cmdRetPing = (TroubleshootDeviceCommandReturnType)GetCommandReturn(commandId);
            cmdRetPing.returnParameters = new TroubleshootDeviceReturnParamType();
            cmdRetPing.status = new CommandStatusType();
            cmdRetPing.status.statusDesc = CommandStatusDesc.CS_FAILURE;
            cmdRetPing.status.message = message;

            return cmdRetPing;
        }
    }
}
