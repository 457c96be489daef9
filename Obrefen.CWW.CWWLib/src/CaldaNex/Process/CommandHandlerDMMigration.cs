using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Protocols;
using Obrefen.CWW.CWWLib;
using MimeZo.Services.API.Client;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the remote command that moves this site to a new account and charge-back code. The
    /// command is acknowledged as successful before registration is attempted, so the reported
    /// result does not reflect whether the move was approved. The sign-on outcome is kept in
    /// gs_assetMgrRemoteCmdLastStatus instead.
    /// </summary>
    [Serializable]
    public class CommandHandlerDMMigration:CommandHandler 
    {
        /// <summary>
        /// Gets the description of the type of command. This should be a string resource value.
        /// </summary>
        /// <returns><b>string</b>This type's description.</returns>
        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_RUN_DM_MIGRATION");
        }

        /// <summary>
        /// Gets the description of the type of command for purposes of logging event information. 
        /// This should be a string resource value.
        /// </summary>
        /// <returns><b>string</b>This type's description.</returns>
        public override string GetCommandTypeDescForLog()
        {
            return "SDE_RUN_DM_MIGRATION";
        }
        /// <summary>
        /// Gets the command type associated to this class.
        /// </summary>
        /// <returns>A type of CommandType.<b>Type</b>.</returns>
        public override Type GetCommandType()
        {
            return typeof(DeviceManagerMigrationCommandType);
        }

        /// <summary>
        /// <para> This command signs up SDE in DM/2 and performs discovery and export.SDE first signup in XCG (if not signed up) and initialed DM/2
        /// migration API, then triggers export retrieving device information from DM/2.
        /// </para> 
        /// <para> </para>
        /// <para>Expected Outcome: Sign up with DM/2 and export to DM/2.</para>
        /// <para>
        /// Attributes 1.      String Migration Parameter 
        /// </para>
        /// </summary>
        /// <param name="_command">CWW.command</param>
        /// <param name="iTaskID"></param>
        /// <param name="awoObj"></param>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            try
            {
                ErrorLog.getInstance().logInfo("DM Migration Remote Command started");
                // A null command is only logged. No result is reported, because there is no
                // command id to report against.
                if (_command == null)
                {
                    ErrorLog.getInstance().logError("_command is incorrect");
                    return;
                }
                // This is a direct cast, so a command of another type throws InvalidCastException
                // here. The outer catch then handles it and marks the command as failed.
                DeviceManagerMigrationCommandType stCommand = (DeviceManagerMigrationCommandType)_command;
                // Any missing level of the parameter chain, or an empty account GUID or
                // charge-back code, is treated as a malformed request. In that case a failure
                // result is reported and nothing in the global settings is changed.
                if (stCommand == null || stCommand.commandParameters == null || stCommand.commandParameters.migrationParameter == null || string.IsNullOrEmpty(stCommand.commandParameters.migrationParameter.accountGUID) || string.IsNullOrEmpty(stCommand.commandParameters.migrationParameter.chargebackCode))
                {
                    ErrorLog.getInstance().logError("Remote command Request is incorrect");
                    // Every failure while reporting the result is only logged. Whichever exception
                    // occurs, the handler returns without touching any settings.
                    try
                    {
                        DeviceManagerMigrationCommandReturnType stReturn = (DeviceManagerMigrationCommandReturnType)GetCommandReturn(_command.id);
                        stReturn.status.statusDesc = CommandStatusDesc.Failure;
                        stReturn.status.message = "Remote command DMMigration faliure";
                        CommandInterpreter.ReportCommandResults(_command.id, stReturn);
                    }
                    catch (ArgumentException exAE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exAE.ToString());
                        return;
                    }
                    catch (InvalidOperationException exIOE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exIOE.ToString());
                        return;
                    }
                    catch (IOException exIE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exIE.ToString());
                        return;
                    }
                    catch (System.NotSupportedException exNE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exNE.ToString());
                        return;
                    }
                    catch (CryptographicException exCE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exCE.ToString());
                        return;
                    }
                    catch (SocketException exSE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exSE.ToString());
                        return;
                    }
                    catch (Exception exE)
                    {
                        ErrorLog.getInstance().logError("Exception occured while sending failure response back to XSM " + exE.ToString());
                        return;
                    }
                    return;
                }

                string accountGUID = stCommand.commandParameters.migrationParameter.accountGUID;
                string _ChargeBackCode = stCommand.commandParameters.migrationParameter.chargebackCode;
                
                RegistrationStatus rs = RegistrationStatus.NotRegistered;
                AMRegistrationStatus status = AMRegistrationStatus.NOT_REGISTERED;
                ArrayList arrSiteSettingsXml = new ArrayList();
                
                // This repeats the check above on the copied values, so it cannot be true at this
                // point. If it somehow were, the handler would return without reporting a result.
                if (string.IsNullOrEmpty(accountGUID) || string.IsNullOrEmpty(_ChargeBackCode) )
                {
                    ErrorLog.getInstance().logError("AccountID or Chargebackcode is missing in the Parameter");
                    return;
                }

                ErrorLog.getInstance().logInfo("Continue DM ReRegister with a new Accountguid: " + accountGUID + "and chargebackcode:" + _ChargeBackCode);
                // The command is marked successful and reported before registration. If reporting
                // fails, the handler returns and the account switch below never happens.
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Success);


                try
                {
                    DeviceManagerMigrationCommandReturnType stReturn = (DeviceManagerMigrationCommandReturnType)GetCommandReturn(_command.id);
                    stReturn.status.statusDesc = CommandStatusDesc.Success;
                    CommandInterpreter.ReportCommandResults(_command.id, stReturn);
                }
                catch (ArgumentException exAE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exAE.ToString());
                    return;
                }
                catch (InvalidOperationException exIOE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exIOE.ToString());
                    return;
                }
                catch (IOException exIE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exIE.ToString());
                    return;
                }
                catch (System.NotSupportedException exNE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exNE.ToString());
                    return;
                }
                catch (CryptographicException exCE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exCE.ToString());
                    return;
                }
                catch (SocketException exSE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exSE.ToString());
                    return;
                }
                catch (Exception exE)
                {
                    ErrorLog.getInstance().logError("Exception occured while send response back to XSM " + exE.ToString());
                    return;
                }

                // The previous company GUID is saved before it is overwritten, so it must be
                // assigned first. Swapping these two lines would store the new GUID as the
                // previous one.
                GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.Now;
                GS.gs_PreviousAssetMgrCompanyGUID = GS.gs_assetMgrCompanyGUID;
                // new Guid(string) throws FormatException if accountGUID is not a valid GUID. The
                // outer catch records that as a sign-on failure.
                GS.gs_assetMgrCompanyGUID = new Guid(accountGUID);
                GS.gs_ChargeBackCode = _ChargeBackCode;
                // A new site GUID is generated on every re-registration, because the moved devices
                // count as a new set. It is also used as the cluster id.
                GS.gs_siteGUID = Guid.NewGuid(); // New set of device, should use new siteId, also it is used as Cluster Id in DM2.
                
                // Refresh runs after the new values are assigned. The check that follows then
                // reads them back from GS, and the handler stops if any of them is empty.
                GS.Refresh();
                // Fix bzXSM# 35805 QA - SDE Should not Perform Retrive and Report on Re-Register if the specified Account & Chargebackcode are not Valid.
                // Also fix CSB - 009510.
                if (GS.gs_assetMgrCompanyGUID == Guid.Empty || string.IsNullOrEmpty(GS.gs_ChargeBackCode) || GS.gs_siteGUID == Guid.Empty)
                {
                    ErrorLog.getInstance().logError("AccountID or Chargebackcode or site GUID is missing in the Parameter");

                    return;
                }

                // The registration error code is cleared before the new attempt, so a stale code
                // cannot be left over if the attempt fails early.
                GS.gs_xcgRegistrationError = 0;
                CommunicationManager.Instance().Refresh();
                AlertThresholdDB alertThresholdDB = new AlertThresholdDB(GS.Dsn);
                // Every alert threshold entry is deleted before the site registers under the new
                // account.
                alertThresholdDB.DeleteAllEntries();
                    AMPushError err;
                // When CPC is enabled, a registration that reports no error still becomes
                // COULD_NOT_COMMUNICATE if the ping test fails.
                err = CommunicationManager.Instance().RegisterWithANewAccout();   // Try to reregister with DM/2
                if (err.Equals(AMPushError.NO_ERROR) )
                {
                    if (GS.gs_EnableCPC)
                    {
                        if (GetTestPingResult() == false) //Ping test for DM/2 environment.
                        {
                            err = AMPushError.COULD_NOT_COMMUNICATE;
                            GS.gs_SyncLastStatus = -1; //To indicate Ping test to DM fails in DM3.0 environment.
                        }
                        else
                        {
                            //Further no Specific code to download deviceId from DM. This functionality is taken care by Feature License into SDE.
                        }
                    }
                }

                // The same error code is written to the managed status, the unmanaged status and
                // the registration error fields.
                GS.gs_assetMgrStatus = (int)err;
                GS.gs_assetMgrStatusUnmanged = (int)err;
                GS.gs_xcgRegistrationError = (int)err;
                GS.Refresh();

                // The registration status is read after Refresh, so it reflects the result of the
                // register call.
                status = (AMRegistrationStatus)GS.gs_amRegistrationStatus;
                //Retry some more times if GM has the flag for us to retry (will only be set if reason for failure was bad XCG data)
                int cutOffSec = 3 * 60;
                int sleepDurationSec = 15;
                CaldaNex.Process.CommunicationProxy.RegistrationStatus rsTest = CaldaNex.Process.CommunicationProxy.RegistrationStatus.NotRegistered;
                //During re-registration also we do try for three times,so if any of them succeed, then we have to do CheckRegistrationStatus
                //with action.
                if (status == AMRegistrationStatus.DUPLICATE_REGISTRATION ||
                    status == AMRegistrationStatus.REGISTRATION_PENDING)
                {
                    //60 * 3 = (3 Minutes) X (60 secs) = (total time in sec) / 15
                    //Second we have to call of CheckregistrationStatusRC instead of CheckRegistrationStatus
                    rsTest = CommunicationManager.Instance().CheckRegistrationStatusRC();
                    int elapsedSec = 0;
                    while (rsTest == RegistrationStatus.Pending && elapsedSec < cutOffSec)
                    {
                        // This blocks the worker thread for up to three minutes in total.
                        System.Threading.Thread.Sleep(sleepDurationSec * 1000);
                        rsTest = CommunicationManager.Instance().CheckRegistrationStatusRC();
                        elapsedSec += sleepDurationSec;
                    }
                }

                // Any result other than Approved, including one still Pending when the time limit
                // is reached, is stored as Rejected and recorded as a sign-on failure.
                if (rsTest != RegistrationStatus.Approved)
                {
                    GS.gs_amRegistrationStatus = (int)CaldaNex.Process.CommunicationProxy.RegistrationStatus.Rejected;
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_SIGNON_FAILURE;
                }


                if (rsTest == RegistrationStatus.Approved)
                {
                    GS.Refresh();
                    SettingsManager psManager = new SettingsManager();
                    psManager.RetrieveAndStoreOpCenterAndAccountName();

                    // Once approval is granted, standalone mode is turned off and XCG
                    // communication is turned back on.
                    if (GS.gs_i_hasStandaloneMode == true)
                    {
                        GS.gs_i_hasStandaloneMode = false;
                        GS.gs_XcgCommunicationEnabled = true;
                    }
                    // The account-move update is rescheduled to start now and run every minute,
                    // but only if that event is already registered with the scheduler.
                    if (Common.getScheduler(GS).EventExists("AccountMoveDetailsUpdate"))
                        Common.getScheduler(GS).SetScheduleForEvent("AccountMoveDetailsUpdate", Obrefen.Scheduler.IntervalEnum.Minutes,1
                            , DateTime.Now);

                    LogCommandActivity(true, null);
                    GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_SIGNON_SUCCESS;
                    
                }
            }
            catch (System.ArgumentException e)
            {
                ErrorLog.getInstance().logError(e);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure);
                GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_SIGNON_FAILURE;
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logError(e);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Failure);
                GlobalSettings.getInstance().gs_assetMgrRemoteCmdLastStatus = StatusIdentifier.ASSETMGR_SIGNON_FAILURE;
            }
        }

        /// <summary>
        /// Any exception thrown by the ping test is logged as a warning and counted as a failed
        /// ping.
        /// </summary>
        private bool GetTestPingResult()
        {
            bool IsSuccessful = false;
            try
            {
                IMDTPingTest mdtPing = MDTPingTestFactory.CreateMDTPingTestLib();
                IsSuccessful = mdtPing.TestPing();
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logWarning("Test Ping Failed " + ex.ToString());
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logWarning("Test Ping Failed " + ex.ToString());
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logWarning("Test Ping Failed " + e.ToString());
            }
            return IsSuccessful;
        }

        /// <summary>
        /// Gets the command return type for a command.
        /// </summary>
        /// <param name="commandId"><b>string</b>The command's id.</param>
        /// <returns><b>CommandReturnType</b></returns>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            DeviceManagerMigrationCommandReturnType commandReturn = new DeviceManagerMigrationCommandReturnType();
            commandReturn.status = new CommandStatusType();
            commandReturn.status.commandId = commandId;
            commandReturn.status.timeFinished = System.DateTime.Now;
            commandReturn.status.timeFinishedSpecified = true;
            commandReturn.status.statusDesc = CommandStatusDesc.Success;
            commandReturn.status.message = "Received Successfully";
            commandReturn.returnParameters = new DeviceManagerMigrationReturnParamType();
            return commandReturn;
        }
    }
}
