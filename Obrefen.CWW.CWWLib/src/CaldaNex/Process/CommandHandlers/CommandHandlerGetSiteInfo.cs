using System;
using System.Text;
using Obrefen.GALDELOR.RemoteDeviceManagement;

using Obrefen.CWW.CWWLib;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.Remoting.Messaging;
using System.Net.Sockets;
using System.Net;
using System.Web.Services.Protocols;
using CaldaNex.Utilities;

namespace CaldaNex.Process.CommandHandlers
{
    /// <summary>
    /// Reports status to the central manager through the command interpreter. Every path out of
    /// ExecuteAsync is meant to leave the command marked failed or completed and to send a result.
    /// </summary>
    [Serializable()]
    public class CommandHandlerGetSiteInfo : CommandHandler
    {
        /// <summary>
        /// These are the values stored in gs_assetMgrRemoteCmdLastStatus. 15 means success and 16
        /// means failure for this command type.
        /// </summary>
        private const int SiteInfoCommandSuccessful = 15;
        private const int SiteInfoCommandFailed = 16;

        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_REPORT_APPLICATION_STATUS2");
        }

        public override string GetCommandTypeDescForLog()
        {
            return "SDE_REPORT_APPLICATION_STATUS2";
        }

        public override Type GetCommandType()
        {
            return typeof(GetSiteInfoCommandType);
        }

        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            // The command is marked in progress before any work starts. If the process dies
            // partway through, the row stays in progress and is not left pending.
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.inProgress);

            bool bCommandProcessed = false;

            try
            {
                #region Application Status
                {
                    // If SendStatusNow throws, the database status, last-status value and report
                    // below are skipped. The matching catch block or the finally block handles
                    // that case.
                    ProcessStatus.SendStatusNow();
                    GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandSuccessful;
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.completed);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));

                    // This flag is set only after the report call returns. An exception thrown
                    // during reporting is therefore still handled by the finally block.
                    bCommandProcessed = true;

                    LogCommandActivity(true, null);
                }
                #endregion Application Status
            }
            catch (SqlException sqlE)
            {
                // Each catch block logs first, then marks the command failed, then reports. The
                // error is recorded even if the failure report itself throws.
                ErrorLog.getInstance().logError(sqlE);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandFailed;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, sqlE.Message));

                // Setting the flag in each handled catch stops the finally block from sending a
                // second, generic failure report.
                bCommandProcessed = true;
            }
            catch (WebException webE)
            {
                ErrorLog.getInstance().logError(webE);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandFailed;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, webE.Message));

                bCommandProcessed = true;
            }
            catch (SocketException socE)
            {
                ErrorLog.getInstance().logError(socE);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandFailed;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, socE.Message));

                bCommandProcessed = true;
            }
            catch (SoapException soapE)
            {
                ErrorLog.getInstance().logError(soapE);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandFailed;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, soapE.Message));

                bCommandProcessed = true;
            }
            catch (ApplicationException appE)
            {
                ErrorLog.getInstance().logError(appE);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandFailed;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, appE.Message));

                bCommandProcessed = true;
            }
            catch (System.Runtime.Remoting.RemotingException remoteE)
            {
                ErrorLog.getInstance().logError(remoteE);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                GS.gs_assetMgrRemoteCmdLastStatus = SiteInfoCommandFailed;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, remoteE.Message));

                bCommandProcessed = true;
            }
            finally
            {
                // if for some reason the above code did not complete successfully, lets ensure the command always reports some kind of result 
                if (!bCommandProcessed)
                {
                    // This block covers any exception type not caught above. It does not set
                    // gs_assetMgrRemoteCmdLastStatus, so that value keeps whatever it held before.
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerGetSiteInfo.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.failed);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, "Unhandled exception occurred"));
                }
            }
        }

        /// <summary>
        /// A successful return has empty return parameters and no status object. The commandId
        /// argument is not used.
        /// </summary>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            GetSiteInfoCommandReturnType commandReturn = new GetSiteInfoCommandReturnType();
            commandReturn.returnParameters = new GetSiteInfoReturnParamType();

            return commandReturn;
        }

        /// <summary>
        /// Despite the name, the status sent is completedWithErrors and not failed. The message
        /// carries the exception text.
        /// </summary>
        public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
        {
            GetSiteInfoCommandReturnType commandReturn = new GetSiteInfoCommandReturnType();
            commandReturn.returnParameters = new GetSiteInfoReturnParamType();

            ((CommandReturnType)commandReturn).status = new CommandStatusType();
            ((CommandReturnType)commandReturn).status.statusDesc = CommandStatusDesc.completedWithErrors;
            ((CommandReturnType)commandReturn).status.message = message;

            return commandReturn;
        }
    }
}
