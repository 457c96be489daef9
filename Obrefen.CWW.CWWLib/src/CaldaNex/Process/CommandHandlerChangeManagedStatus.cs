using System;
using System.Collections;
using Obrefen.Scheduler;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Security;
using System.Security.Cryptography;
using System.Management;
using CaldaNex.Process.DeviceManager;
using Obrefen.Net.Mdt.MdtClient;

namespace CaldaNex.Process 
{
    /// <summary>
    /// Handles remote commands that start or stop managing printers, based on the command's
    /// indicator flag.
    /// </summary>
    public class CommandHandlerChangeManagedStatus : CommandHandler
    {

        #region CommandHandler overrides
        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_CHANGE_DEVICE_MANAGED");
        }

        public override string GetCommandTypeDescForLog()
        {
            return "SDE_CHANGEPRINTER_MANAGED_STATUS";
        }

        /// <summary>
        /// Get the type of the command type that this handler is suppossed to handle.
        /// </summary>
        public override Type GetCommandType()
        {
            return typeof(ChangeManagedStatusCommandType);
        }

        /// <summary>
        /// Execute the command represented in the input param.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            // Marked in progress before any work, so the stored status reflects an unfinished run
            // if anything below fails.
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.InProgress);
            ChangeManagedStatusCommandType commandInfo = (ChangeManagedStatusCommandType) _command;
            bool reportSent = false;
            try
            {
                CommandStatusDesc transactionStatus = CommandStatusDesc.Failure;
                bool anyDeviceFailed = false;
                ArrayList passportsPassedDown = new ArrayList();
                Hashtable managedDeviceList = new Hashtable();
                foreach (DevicePassportType passport in commandInfo.commandParameters.devicePassport)
                {
                    // Every passport gets an association row, including unresolved ones (ID -1),
                    // so GetDeviceStatuses can pair them with passportsPassedDown.
                    int printerID = base.GetPrinterID(passport);
                    CommandInterpreterDB.AddCommandDeviceAssocEntry(_command.id, printerID);

                    if (printerID < 0)
                    {
                        // The unique ID is recorded in passport order, matching the order in which
                        // GetDeviceStatuses consumes it.
                        passportsPassedDown.Add(passport.uniqueId);
                        CommandInterpreterDB.SetStatusForDevice(_command.id, printerID, (int)CommandStatusDesc.Failure_Dev_Not_Available);
                        transactionStatus = CommandStatusDesc.Failure_Dev_Not_Available;
                        anyDeviceFailed = true;
                    }
                    else
                    {
                        // Hashtable.Add throws ArgumentException if two passports resolve to the
                        // same printer; that lands in the ArgumentException handler and fails the
                        // whole command.
                        managedDeviceList.Add(printerID, passport.associationId);
                    }
                }
                foreach (int printerID in managedDeviceList.Keys)
                {
                    // On the DSC platform family no device is started or stopped; each is recorded
                    // as Failure.
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                    {
                        // transactionStatus is overwritten for every device, so after the loop it
                        // holds only the last device's result, or the not-available status if no
                        // device was found.
                        transactionStatus = CommandStatusDesc.Failure;
                    }
                    else
                    {
                        try
                        {
                            // True starts managing the device with its association ID; false stops
                            // managing it.
                            if (commandInfo.commandParameters.indicator)
                            {
                                DeviceFacade.StartManagingDevice(printerID, (string)managedDeviceList[printerID]);
                            }
                            else
                            {
                                DeviceFacade.StopManagingDevice(printerID);
                            }
                            transactionStatus = CommandStatusDesc.Success;
                        }
                        catch (SqlException e)
                        {
                            ErrorLog.getInstance().logError(e);
                            transactionStatus = CommandStatusDesc.Failure_Exception;
                            anyDeviceFailed = true;
                        }
                    }
                    CommandInterpreterDB.SetStatusForDevice(_command.id, printerID, (int)transactionStatus);
                }
                // The base call dispatches to this class's override, so the cast to
                // ChangeManagedStatusCommandReturnType holds.
                ChangeManagedStatusCommandReturnType commandReturn = (ChangeManagedStatusCommandReturnType)GetCommandReturn(_command.id);
                commandReturn.returnParameters.deviceStatus = this.GetDeviceStatuses(_command.id, passportsPassedDown);
                // On DSC the command is reported as a Success overall, even though each device was
                // marked Failure.
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Success);
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceSuccess;
                }
                else
                {
                    // Overall success requires the last value of transactionStatus to be Success
                    // and no device to have failed.
                    if (transactionStatus == CommandStatusDesc.Success && !anyDeviceFailed)
                    {
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Success);
                        GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceSuccess;
                    }
                    else
                    {
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure);
                        GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                    }
                }
                // reportSent is set only after reporting returns, so a throw from the report
                // itself leads the finally block to try a failure report.
                CommandInterpreter.ReportCommandResults(_command.id, commandReturn);
                reportSent = true;
                // The last-command timestamp is updated only on the normal path, not in the
                // exception handlers.
                GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.Now;
            }
            catch (ArgumentNullException ane)
            {
                ErrorLog.getInstance().logError(ane);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ane.Message));
                reportSent = true;
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logError(ae);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ae.Message));
                reportSent = true;
            }
            catch (NotSupportedException nse)
            {
                ErrorLog.getInstance().logError(nse);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, nse.Message));
                reportSent = true;
            }
            catch (System.Net.WebException we)
            {
                ErrorLog.getInstance().logError(we);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, we.Message));
                reportSent = true;
            }
            catch (System.Web.Services.Protocols.SoapException se)
            {
                ErrorLog.getInstance().logError(se);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, se.Message));
                reportSent = true;
            }
            catch (System.Net.Sockets.SocketException se)
            {
                ErrorLog.getInstance().logError(se);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, se.Message));
                reportSent = true;
            }
            catch (SqlException se) // Catch any SQL Exceptions
            {
                ErrorLog.getInstance().logError(se);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, se.Message));
                reportSent = true;
            }
            catch (ApplicationException ae)
            {
                ErrorLog.getInstance().logError(ae);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, ae.Message));
                reportSent = true;
            }
            catch (System.Runtime.Remoting.RemotingException re) // Catch any Remote Exceptions
            {
                ErrorLog.getInstance().logError(re);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.XDMManageDeviceFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, re.Message));
                reportSent = true;
            }
            finally
            {
                // Covers exceptions not caught above and failures while reporting; the status is
                // updated and a failure is reported, but the exception still propagates afterward.
                if (!reportSent)
                {
                    // Mark the status as failure
                    ErrorLog.getInstance().logError("Exception Occurred in CommandHandlerChangeManagedStatus.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure_Exception);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, "Exception Occurred in CommandHandlerChangeManagedStatus.cs"));
                }
            }
        }


        /// <summary>
        /// Get the remote command return object with the appropriate parameters filled.
        /// </summary>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            ChangeManagedStatusCommandReturnType commandReturn = new ChangeManagedStatusCommandReturnType();
            commandReturn.returnParameters = new ChangeManagedStatusReturnParamType();
            // The printer data covers every device linked to the command, including ones
            // associated under ID -1.
            ArrayList printerList = CommandInterpreterDB.GetDeviceIdsForCommandId(commandId);
            commandReturn.returnParameters.printer = DeviceFacade.GetAllPrinterDataForIds(printerList, false);
            return (CommandReturnType)commandReturn;
        }

        /// <summary>
        /// Get the remote command return object with the appropriate parameters filled.
        /// This function is used when the status is known, and is not needed to be 
        /// queried in the database.
        /// </summary>
        public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
        {
            ChangeManagedStatusCommandReturnType commandReturn = new ChangeManagedStatusCommandReturnType();
            commandReturn.returnParameters = new ChangeManagedStatusReturnParamType();
            // If the device query hits an SQL error, the failure return is still built, just
            // without printer data, so the failure report can still go out.
            try
            {
                ArrayList printerList = CommandInterpreterDB.GetDeviceIdsForCommandId(commandId);
                commandReturn.returnParameters.printer = DeviceFacade.GetAllPrinterDataForIds(printerList, false);
            }
            catch (SqlException se) // Catch any SQL Exceptions
            {
                ErrorLog.getInstance().logError(se);
            }
            commandReturn.status = new CommandStatusType();
            // The overall status is always Failure no matter which exception caused it; the cause
            // appears only in the message.
            commandReturn.status.statusDesc = CommandStatusDesc.Failure;
            commandReturn.status.message = message;
            commandReturn.status.timeFinished = DateTime.Now;
            // The Specified flag must be true, or the XML serializer leaves timeFinished out.
            commandReturn.status.timeFinishedSpecified = true;
            return (CommandReturnType)commandReturn;
        }
        #endregion
    }
}
