using System;
using System.Net;
using System.Text;
using System.Data;
using System.ServiceModel;
using System.Security.Cryptography;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the remote command that moves this service's registration to another account, then
    /// stores the new account GUID locally only if the management server accepts it.
    /// </summary>
    [Serializable]
    public class CommandHandlerMoveAccountRegistration : CommandHandler
    {
        public override string GetCommandTypeDesc()
        {
            return CaldaNex.Utilities.LanguageUtil.GetString("SDE_MOVE_ACCOUNT_REGISTRATION");
        }

        public override string GetCommandTypeDescForLog()
        {
            return CaldaNex.Utilities.LanguageUtil.GetString("SDE_MOVE_ACCOUNT_REGISTRATION");
        }

        //retrieve the command type
        public override System.Type GetCommandType()
        {
            return typeof(MoveAccountRegistrationCommandType);
        }

        /// <summary>
        /// The command is marked Processing before any work so that every exit path below can move
        /// it on to Ok, Failed or Exception.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Processing);

            MoveAccountRegistrationCommandType moveAccountReqCommand = (MoveAccountRegistrationCommandType)_command;

            // Set only once a result has been reported; the finally block reports a failure for
            // any exception the catch blocks below do not handle.
            bool bDoFinally = false;
            try
            {
                CommandStatusType commandStatusType = new CommandStatusType();
                commandStatusType.commandId = _command.id;
                commandStatusType.timeStarted = System.DateTime.Now;
                commandStatusType.timeStartedSpecified = true;

                bool bSuccess = false;
                MoveRegistrationEventArgs moveEvent = new MoveRegistrationEventArgs(MoveRegistrationStatus.started);
                FireTheEventToDSC(moveEvent);

                MoveAccountRegistrationParamType moveAccountRegistrationParamType = moveAccountReqCommand.commandParameters;
                // A null parameter block or an empty account ID counts as failure without
                // contacting the server.
                if (moveAccountRegistrationParamType != null && !(String.IsNullOrEmpty(moveAccountRegistrationParamType.accountID)))
                {
                    // The local account GUID changes only after ReRegister returns true, so a
                    // refused move leaves the old account in place.
                    if (CommunicationProxy.CommunicationManager.Instance().ReRegister(
                        moveAccountRegistrationParamType.accountID) == true)
                    {
                        // The Guid constructor throws FormatException for a badly formed ID, and
                        // no catch block here handles that, so such a command is reported by the
                        // finally block.
                        GS.gs_assetMgrCompanyGUID = new Guid(moveAccountRegistrationParamType.accountID);
                        GS.Refresh();
                        CommunicationProxy.CommunicationManager.Instance().Refresh();
                        bSuccess = true;
                    }
                    else
                    {
                        bSuccess = false;
                        ErrorLog.getInstance().logError(
                            "CommandHandlerMoveAccountRegistration: ReRegister() Command to XSM failed.");
                    }
                    // Registration status is checked again whether or not ReRegister succeeded, so
                    // the stored status reflects the server's view after the attempt.
                    AMPushError ampErr = SchedUpdateAssetManager.CheckRegistrationStatus(
                        GS, false, false, false);
                    GS.gs_assetMgrStatus = (Int32)ampErr;
                    GS.gs_xcgRegistrationError = (Int32)ampErr;
                    GS.Refresh();
                }

                else
                {
                    bSuccess = false;
                    ErrorLog.getInstance().logError(
                        "CommandHandlerMoveAccountRegistration: got null or empty New Account Guid");
                }

                if (bSuccess)
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Ok);
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationSuccess;
                    commandStatusType.statusDesc = CommandStatusDesc.Ok;
                    moveEvent = new MoveRegistrationEventArgs(MoveRegistrationStatus.FinishedWithSuccess);
                    FireTheEventToDSC(moveEvent);
                }
                else
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failed);
                    GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                    commandStatusType.statusDesc = CommandStatusDesc.Failed;
                    moveEvent = new MoveRegistrationEventArgs(MoveRegistrationStatus.FinishedWithFailure);
                    FireTheEventToDSC(moveEvent);
                }

                commandStatusType.timeFinished = System.DateTime.Now;
                commandStatusType.timeFinishedSpecified = true;
                // The result is reported before bDoFinally is set; if reporting throws a handled
                // exception, the catch block reports a second time as a failure.
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(commandStatusType));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed also.
                // Runs after bDoFinally is set, so an exception here skips the failure report but
                // still stops the method.
                LogCommandActivity(bSuccess, null);
            }
            catch (WebException exWeb)
            {
                ErrorLog.getInstance().logError(exWeb);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed.
            }
            catch (System.Data.SqlClient.SqlException exDB)
            {
                ErrorLog.getInstance().logError(exDB);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed.
            }
            catch (System.Web.Services.Protocols.SoapException exSoap)
            {
                ErrorLog.getInstance().logError(exSoap);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed.
            }
            catch (System.Net.Sockets.SocketException exSock)
            {
                ErrorLog.getInstance().logError(exSock);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed.
            }
            catch (System.ApplicationException exAppAcct)
            {
                ErrorLog.getInstance().logError(exAppAcct);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed.
            }
            catch (System.Runtime.Remoting.RemotingException exRemoting)
            {
                ErrorLog.getInstance().logError(exRemoting);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)AMTaskStatus.MoveAccountRegistrationFailure;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                bDoFinally = true; // This will stop the exception handling from reporting the command failed.
            }
            finally
            {
                if (bDoFinally == false)
                {
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerMoveRegistration.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Exception);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnOnFailure(_command.id));
                }
            }
        }

        /// <summary>
        /// Wraps a status that the caller has already filled in; the return parameters are empty.
        /// </summary>
        public CommandReturnType GetCommandReturn(CommandStatusType retStatus)
        {
            MoveAccountRegistrationCommandReturnType comRet = new MoveAccountRegistrationCommandReturnType();
            comRet.returnParameters = new MoveAccountRegistrationReturnParamType();
            comRet.status = retStatus;
            return comRet;
        }

        /// <summary>
        /// Only the start time is set, because the actual start time is not available in the catch
        /// blocks.
        /// </summary>
        public CommandReturnType GetCommandReturnOnFailure(string commandId)
        {
            MoveAccountRegistrationCommandReturnType comRet = new MoveAccountRegistrationCommandReturnType();
            comRet.returnParameters = new MoveAccountRegistrationReturnParamType();
            CommandStatusType retStatus = new CommandStatusType();
            retStatus.statusDesc = CommandStatusDesc.Failed;
            retStatus.commandId = commandId;
            retStatus.timeStarted = DateTime.Now;
            retStatus.timeStartedSpecified = true;
            comRet.status = retStatus;
            return comRet;
        }

        /// <summary>
        /// Returns null; this handler builds its results through the two overloads above.
        /// </summary>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            return null;
        }

        public CommandHandlerMoveAccountRegistration() { }
    }
}
