using System;
using System.Text;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;
using License = Obrefen.CWW.CWWLib.License;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the remote command that applies a license key and reports whether the product is
    /// licensed afterwards.
    /// </summary>
    [Serializable]
    public class CommandHandlerSetLicense : CommandHandler
    {
        public static string CommandTypeDescription { get { return "SDE_MANAGE_LICENSE_KEY1"; } }

        public override string GetCommandTypeDesc()
        {
            return CaldaNex.Utilities.LanguageUtil.GetString("SDE_MANAGE_LICENSE_KEY1");
        }

        public override string GetCommandTypeDescForLog()
        {
            return("SDE_MANAGE_LICENSE_KEY1");
        }

        //retrieve the set license command type
        public override System.Type GetCommandType()
        {
            return typeof(SetLicenseCommandType);
        }

        /// <summary>
        /// The outcome is decided in the first try; all reporting happens in the finally block so
        /// that it runs even when licensing throws an exception that is not an XLM exception.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Processing);
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);

            SetLicenseCommandType setLicCommandType = (SetLicenseCommandType)_command;
            bool bNormalStatus = false;
            String errorMessage = null;
            bool bSentStatusCompleted = false;
            AsyncTaskInfo ti;

            try
            {
                License newLicense = new License(GS);
                newLicense.LicenseKey = setLicCommandType.commandParameters.licenseKey;
                // Success means the product reports itself as licensed after the key is applied,
                // not just that setting the key did not throw.
                bNormalStatus = newLicense.IsLicensed;

            }
            catch (BRITERIO.XLMException xlmException)
            {
                bNormalStatus = false;
                errorMessage = xlmException.ToString();
                Logger.logError(xlmException.ToString());
            }

            finally
            {
                // A nested try keeps reporting errors separate from licensing errors;
                // bSentStatusCompleted tracks whether any result reached the server.
                try
                {
                    if (bNormalStatus == true)
                    {
                        // The service status is pushed before the result is reported, so the
                        // server sees the new license state by the time the command shows Ok.
                        ProcessStatus.SendStatusNow(false);
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Ok);
                        CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                        bSentStatusCompleted = true;
                        GS.gs_assetMgrRemoteCmdLastStatus = 28;
                    }
                    else
                    {
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failed);
                        SetLicenseCommandReturnType returnCommandType =
                            (SetLicenseCommandReturnType)GetCommandReturnForFailure(_command.id, errorMessage);
                        // The failure result carries this fixed error key for the server,
                        // alongside any XLM exception text in the message.
                        returnCommandType.returnParameters.error = "SDE_LICENSE_KEY_NOT";
                        CommandInterpreter.ReportCommandResults(_command.id, returnCommandType);
                        bSentStatusCompleted = true;
                        GS.gs_assetMgrRemoteCmdLastStatus = 30;
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    ErrorLog.getInstance().logError(sqlEx);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    // At this point bNormalStatus still holds the licensing outcome, so the
                    // last-status code describes the license even when reporting failed.
                    GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 28 : 30);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, sqlEx.Message));
                    bSentStatusCompleted = true;
                }
                catch (System.Net.WebException exWeb)
                {
                    ErrorLog.getInstance().logError(exWeb);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 28 : 30);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, exWeb.Message));
                    bSentStatusCompleted = true;
                }
                catch (System.Web.Services.Protocols.SoapException exSoap)
                {
                    ErrorLog.getInstance().logError(exSoap);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 28 : 30);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, exSoap.Message));
                    bSentStatusCompleted = true;
                }
                catch (System.Net.Sockets.SocketException exSock)
                {
                    ErrorLog.getInstance().logError(exSock);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 28 : 30);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, exSock.Message));
                    bSentStatusCompleted = true;
                }
                catch (System.ApplicationException exAppAcct)
                {
                    ErrorLog.getInstance().logError(exAppAcct);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 28 : 30);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, exAppAcct.Message));
                    bSentStatusCompleted = true;
                }
                catch (System.Runtime.Remoting.RemotingException exRemoting)
                {
                    ErrorLog.getInstance().logError(exRemoting);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 28 : 30);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, exRemoting.Message));
                    bSentStatusCompleted = true;
                }
                finally
                {
                    // Makes sure the command never stays Processing when reporting throws an
                    // exception not handled above.
                    if (bSentStatusCompleted == false)
                    {
                        ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerSetLicense.cs : ExecuteAsync Method");
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception); // Prevent command stuck in the Processing state forever.
                        CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, "Unhandled Exception Occurred")); // Report that the command failed
                    } 
                }
                LogCommandActivity(bNormalStatus, null);

                }

            // Task progress is updated after reporting: 1 device done on success, 0 on failure,
            // and always 100 percent.
            ti = awoObj.GetTaskInfo(iTaskID);
            if (ti != null)
            {
                ti.CurrentDevicesComplete = bNormalStatus ? 1 : 0;
                ti.PercentComplete = 100;
            }

            GS.gs_assetMgrRemoteCmdLastCmdDate = System.DateTime.Now;
        }

        public override CommandReturnType GetCommandReturn(string commandId)
        {
            SetLicenseCommandReturnType setCommandReturn = new SetLicenseCommandReturnType();
            setCommandReturn.status = new CommandStatusType();
            setCommandReturn.status.commandId = commandId;
            setCommandReturn.status.timeFinished = System.DateTime.Now;
            setCommandReturn.status.timeFinishedSpecified = true;
            setCommandReturn.returnParameters = new SetLicenseReturnParamType();
            return setCommandReturn;
        }

        /// <summary>
        /// Unlike the delete handler, the message is always assigned here, even when it is null.
        /// </summary>
        public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
        {
            var setCommandReturn = (SetLicenseCommandReturnType)GetCommandReturn(commandId);

            setCommandReturn.status.statusDesc = CommandStatusDesc.Failed;
            setCommandReturn.status.message = message;
            return setCommandReturn;
        }

    }
}
