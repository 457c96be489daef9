namespace CaldaNex.Process
{
    using Obrefen.GALDELOR.RemoteDeviceManagement;
    using Obrefen.CWW.CWWLib;
    using System;
    using CaldaNex.Process.DeviceManager;
    using CaldaNex.Utilities;
    using System.Collections;

    [Serializable]
    public class CommandHandlerRebootDevice : CommandHandler
    {
        public override String GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_REBOOT_DEVICE");
        }
        public override String GetCommandTypeDescForLog()
        {
            return "SDE_REBOOT_PRINTER";
        }
        public override Type GetCommandType()
        {
            return typeof( Obrefen.GALDELOR.RemoteDeviceManagement.RebootCommandType);
        }
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            // The status is set to RUNNING and the task id stored before anything can throw, so
            // the finally block always has a command row to mark failed.
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.RUNNING);
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);

            RebootCommandType command = (RebootCommandType)_command;
            AsyncWorkerObject asyncWorkerObject = awoObj;

            bool isFinished = false;
            try
            {


                CommandStatusDesc deviceStatus = CommandStatusDesc.PENDING;
                ArrayList arlstMissingDevices = new ArrayList();
                ArrayList arlstDevices = new ArrayList();

                foreach (DevicePassportType dev in command.commandParameters.devicePassport)
                {
                    int devId = this.GetPrinterID(dev);
                    // Every passport gets an association row, including ones that resolve to a
                    // negative id, so missing devices still show up against the command.
                    CommandInterpreterDB.AddCommandDeviceAssocEntry(_command.id, devId);
                    // A negative id means the passport matched no known printer. That device is
                    // recorded as DEVICE_NOT_FOUND and is never rebooted.
                    if (devId < 0)
                    {
                        arlstMissingDevices.Add(dev.uniqueId);
                        CommandInterpreterDB.SetStatusForDevice(_command.id, devId, (int)CommandStatusDesc.DEVICE_NOT_FOUND);

                        // This value is overwritten as soon as any found device is processed, so
                        // it only survives when no device was found.
                        deviceStatus = CommandStatusDesc.DEVICE_NOT_FOUND;
                    }
                    else
                    {
                        arlstDevices.Add(devId);
                    }
                }


                AsyncTaskInfo aiParameters = asyncWorkerObject.GetTaskInfo(iTaskID);
                // TotalDevices counts every passport, missing ones included, while the loop below
                // only visits found devices. With 4 passports and 1 missing, progress stops at 3 *
                // 100 / 4 = 75.
                if (aiParameters != null) aiParameters.TotalDevices = command.commandParameters.devicePassport.Length;

                // Execute commands for devices that were found in the passport list
                Boolean bSucceeded = false;
                Boolean bCanceled = false;
                foreach (int devId in arlstDevices)
                {
                    if (aiParameters != null)
                    {

                        // Cancellation is checked before each device, so a device that is already
                        // rebooting finishes first. Devices already done keep their recorded
                        // status, and later ones keep the status written when they were
                        // associated.
                        if (asyncWorkerObject.ContinueTask(iTaskID) == false)
                        {

                            // The loop stops here, but the code below still runs. It leaves
                            // CANCELED in place instead of writing SUCCESS or FAILED.
                            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.CANCELED);
                            bCanceled = true;
                            break;
                        }
                    }

                    try
                    {
                        deviceStatus = PerformReboot(devId);
                        // A single successful device is enough to mark the whole command SUCCESS.
                        // All of them must fail for it to be FAILED.
                        if (deviceStatus == CommandStatusDesc.SUCCESS) bSucceeded = true;
                    }
                    catch (System.NotSupportedException nsex)
                    {
                        // Need to log each failure then go on to the next request so just catch all
                        // exceptions inside the loop
                        ErrorLog.getInstance().logError(nsex);
                        // These catches keep one device's failure from stopping the rest.
                        // Exception types not listed here fall through to the outer handlers and
                        // end the whole command.
                        deviceStatus = CommandStatusDesc.COMMAND_FAILED;
                    }
                    catch (System.Data.SqlClient.SqlException sqlex)
                    {
                        // Need to log each failure then go on to the next request so just catch all
                        // exceptions inside the loop
                        ErrorLog.getInstance().logError(sqlex);
                        deviceStatus = CommandStatusDesc.COMMAND_FAILED;
                    }
                    catch (System.ArgumentNullException anex)
                    {
                        // Need to log each failure then go on to the next request so just catch all
                        // exceptions inside the loop
                        ErrorLog.getInstance().logError(anex);
                        deviceStatus = CommandStatusDesc.COMMAND_FAILED;
                    }
                    catch (System.ArgumentException aex)
                    {
                        // Need to log each failure then go on to the next request so just catch all
                        // exceptions inside the loop
                        ErrorLog.getInstance().logError(aex);
                        deviceStatus = CommandStatusDesc.COMMAND_FAILED;
                    }
                    catch (System.OverflowException oex)
                    {
                        // Need to log each failure then go on to the next request so just catch all
                        // exceptions inside the loop
                        ErrorLog.getInstance().logError(oex);
                        deviceStatus = CommandStatusDesc.COMMAND_FAILED;
                    }
                    catch (System.Net.WebException webex)
                    {
                        // Need to log each failure then go on to the next request so just catch all
                        // exceptions inside the loop
                        ErrorLog.getInstance().logError(webex);
                        deviceStatus = CommandStatusDesc.COMMAND_FAILED;
                    }

                    // This runs for every found device, whether it succeeded or failed. It does
                    // not run for a device skipped by the cancellation break.
                    CommandInterpreterDB.SetStatusForDevice(_command.id, devId, (int)deviceStatus);

                    if(aiParameters != null)
                    {
                        aiParameters.CurrentDevicesComplete++;
                        // Integer division truncates the percentage. For example, 1 * 100 / 3 =
                        // 33. The length is at least 1 whenever this runs, because the loop only
                        // runs when some device was found.
                        aiParameters.PercentComplete = (aiParameters.CurrentDevicesComplete * 100) / command.commandParameters.devicePassport.Length;
                    }
                }

                RebootCommandReturnType ct = (RebootCommandReturnType)GetCommandReturn(_command.id);
                // The missing-device list is passed in so that devices absent from the database
                // still appear in the returned statuses.
                ct.returnParameters.deviceStatus = GetDeviceStatuses(_command.id, arlstMissingDevices);

                if (bSucceeded)
                {
                    if (!bCanceled) CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.SUCCESS);
                    // RebootOkay and RebootFailed are the codes kept in the shared last-status
                    // field that every outer handler also writes.
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootOkay;
                }
                else
                {
                    if (!bCanceled) CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                }

                CommandInterpreter.ReportCommandResults(_command.id, ct);

                // Log to Activity History Database
                isFinished = true;
                this.LogCommandActivity(bSucceeded, GetIPAddressListForProcessedDevices(_command.id));
                GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.Now;
            }
            catch (System.NotSupportedException nsex)
            {
                ErrorLog.getInstance().logError(nsex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, nsex.Message));
                isFinished = true;

            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                ErrorLog.getInstance().logError(sqlex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, sqlex.Message));
                isFinished = true;
            }
            catch (System.ArgumentNullException anex)
            {
                ErrorLog.getInstance().logError(anex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, anex.Message));
                isFinished = true;
            }
            catch (System.ArgumentException aex)
            {
                ErrorLog.getInstance().logError(aex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, aex.Message));
                isFinished = true;
            }
            catch (System.OverflowException oex)
            {
                ErrorLog.getInstance().logError(oex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, oex.Message));
                isFinished = true;
            }
            catch (System.Net.WebException webex)
            {
                ErrorLog.getInstance().logError(webex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, webex.Message));
                isFinished = true;
            }
            catch (System.Web.Services.Protocols.SoapException sex)
            {
                ErrorLog.getInstance().logError(sex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, sex.Message));
                isFinished = true;
            }
            catch (System.Net.Sockets.SocketException socketex)
            {
                ErrorLog.getInstance().logError(socketex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, socketex.Message));
                isFinished = true;
            }
            catch (System.ApplicationException apex)
            {
                // This handler neither reports results nor sets isFinished. For an
                // ApplicationException, the finally block is what sends the failure report and
                // writes COMMAND_FAILED again.
                ErrorLog.getInstance().logError(apex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
            }
            catch (System.Runtime.Remoting.RemotingException rex)
            {
                ErrorLog.getInstance().logError(rex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.RebootFailed;
                CommandInterpreter.ReportCommandResults(_command.id,
                                                        GetCommandReturnForFailure(_command.id, rex.Message));
                isFinished = true;
            }
            finally
            {
                // ALWAYS MAKE SURE I REPORT-BACK
                if (!isFinished)
                {
                    // This only happens for an exception type with no catch above. The finally
                    // sends a generic failure report and the exception still propagates to the
                    // caller.
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerRebootDevice.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                    CommandInterpreter.ReportCommandResults(_command.id,
                                                            GetCommandReturnForFailure(_command.id,
                                                                                       "Unhandled exception occurred"));
                }
            }

        }
        public override CommandReturnType GetCommandReturn(String commandId)
        {
            // The result carries no status object. Per-device statuses are filled in by the
            // caller.
            RebootCommandReturnType ct =
                new RebootCommandReturnType
                    {returnParameters = new RebootReturnParamType()};
            return ct;
        }
        /// <summary>
        /// This builds a FAILED result stamped with the current time. The timeFinishedSpecified
        /// flag must be true, or timeFinished is left out of the serialized status.
        /// </summary>
        public CommandReturnType GetCommandReturnForFailure(String commandId, String message)
        {
            RebootCommandReturnType ct =
                new RebootCommandReturnType
                    {
                        status =
                            new CommandStatusType
                                {
                                    statusDesc = CommandStatusDesc.FAILED,
                                    message =
                                        message,
                                    timeFinished = DateTime.Now,
                                    timeFinishedSpecified = true,
                                    commandId = commandId
                                },
                        returnParameters = new RebootReturnParamType()
                    };
            return ct;
        }
        
        #region Implementation Specific

        private CommandStatusDesc PerformReboot(int printerID)
        {
            return DeviceFacade.ResetDevice(printerID);
        }

        #endregion
    }
}
