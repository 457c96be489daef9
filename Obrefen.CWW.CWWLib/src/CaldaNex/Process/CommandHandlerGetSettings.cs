using System;
using System.Runtime.Remoting;
using System.Web.Services.Protocols;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;
using Microsoft.Practices.Unity;
using Unity;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the remote command that downloads the application settings.
    /// </summary>
    [Serializable]
    public class CommandHandlerGetSettings : CommandHandler
    {
        /// <summary>
        /// Gets the description of the type of command. This should be a string resource value.
        /// </summary>
        /// <returns><b>string</b>This type's description.</returns>
        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_DOWNLOAD_APPLICATION_SETTINGS");
        }

        /// <summary>
        /// Gets the description of the type of command for purposes of logging event information. 
        /// This should be a string resource value.
        /// </summary>
        /// <returns><b>string</b>This type's description.</returns>
        public override string GetCommandTypeDescForLog()
        {
            return "SDE_DOWNLOAD_APPLICATION_SETTINGS";
        }

        /// <summary>
        /// Gets the command type associated to this class.
        /// </summary>
        /// <returns>A type of CommandType.<b>Type</b>.</returns>
        public override System.Type GetCommandType()
        {
            return typeof(GetSettingsCommandType);
        }

        /// <summary>
        /// Asynchronous task
        /// <para>This function is used to get settings from seed.
        /// using set of commands such as GetSettingsFromSeed().FlushAndGetSettings(). GetSettingsFromSeed()
        ///  function triggers web service to gets settings for the SDE and deserializes the result to SiteSetting DataObject,
        ///  otherwise flushAndGetSettings() this command calls the method to gets settings from the seed, while also flushing prior settings.</para>
        /// <para>
        /// Expected Outcome: The settings stored in the SDE are retrieved from the Seed.
        /// </para>
        /// <para>
        /// Attributes 1. The acknowledge flag
        /// </para>
        /// </summary>
        /// <param name="_command">_command is parameter in that we pass command type as parameter.<b>CommandType</b></param>
        /// <param name="iTaskID">int.This variable type and corresponding variable are used to store task id values.</param>
        /// <param name="awoObj"></param>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Pending);
            // This flag actually means "result already reported". It is set on the normal path
            // too, so finally reports a failure only when an exception no catch handled has
            // occurred.
            Boolean exceptionHit = false;
            try
            {
                Boolean isSuccess = true;
                // DSC follows Event as DSC uses Redis for caching Site Setting 
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    SiteSettingImportEventArgs eventargs = new SiteSettingImportEventArgs();
                    FireTheEventToDSC(eventargs);
                    isSuccess = eventargs.Taskstatus;
                }
                else
                {
                    SettingsManager psManager = new SettingsManager();
                    isSuccess = psManager.GetSettingsFromGALDELOR();
                }

                if (isSuccess)
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Success);
                    // The result is reported before the status field is set. If reporting throws,
                    // the flag stays false and finally reports the command a second time, as
                    // FailureAlgor.
                    CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                    exceptionHit = true;
                    GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_SUCCESS;
                }
                else
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure);
                    CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                    exceptionHit = true;
                    GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                }
                // Activity is logged only on the normal path. The catch blocks return without
                // logging it.
                LogCommandActivity(isSuccess, null);
            }
            catch (System.Net.WebException we)
            {
                ErrorLog.getInstance().logError(we);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                exceptionHit = true;
                return;
            }
            catch (System.Net.Sockets.SocketException se)
            {
                ErrorLog.getInstance().logError(se);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                exceptionHit = true;
                return;
            }
            catch (System.Web.Services.Protocols.SoapException se)
            {
                ErrorLog.getInstance().logError(se);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                exceptionHit = true;
                return;
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                ErrorLog.getInstance().logError(se);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                exceptionHit = true;
                return;
            }
            catch (System.ApplicationException ae)
            {
                ErrorLog.getInstance().logError(ae);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                exceptionHit = true;
                return;
            }
            catch (System.Runtime.Remoting.RemotingException re)
            {
                ErrorLog.getInstance().logError(re);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                GS.gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_GET_SETTINGS_FAILURE;
                CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                exceptionHit = true;
                return;
            }
            finally
            {
                // Any other exception type reaches this point with the flag still false. It is
                // then recorded as FailureAlgor and reported, but the last status field is left
                // unchanged.
                if (!exceptionHit)
                {
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerGetSettings.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FailureAlgor);
                    CommandInterpreter.ReportCommandResults(_command.id, this.GetCommandReturn(_command.id));
                }
            }
        }

        /// <summary>
        ///  Returns the object of CommandReturnType
        /// </summary>
        /// <param name="commandId">string variable type and corresponding variable are used to store string values.</param>
        /// <returns>GetSettingsReturnType.<b>CommandReturnType</b></returns>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            GetSettingsReturnType commandReturn = new GetSettingsReturnType();
            commandReturn.returnParameters = new GetSettingsReturnParamType();
            return commandReturn;
        }
    }
}
