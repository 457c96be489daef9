using System;
using System.Data;
using System.Data.Common;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Web;
using System.Net;
using System.Transactions;
using Obrefen.CWW.DiscoveryDb.Entities;
using CaldaNex.Utilities;
using System.Runtime.Remoting;
using System.Net.Http;
using System.Security;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Summary description for CommandHandlerRunDiscovery.
    /// </summary>
    [Serializable()]
    public class CommandHandlerRunDiscovery : CommandHandler
    {
        /// <summary>
        /// Chosen per command from the sweep type or the method name, and read back by
        /// GetCommandTypeDescForLog, so the log key matches the command most recently executed by
        /// this instance.
        /// </summary>
        private bool IsV3 = false;
        private const int discoverywaitcheck = 2;
        /// <summary>
        /// Minutes a DSC sweep is deferred when another sweep is already running.
        /// </summary>
        private const int discoverywaittime = 30;

        public CommandHandlerRunDiscovery() 
        { 
        }

        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_RUN_DISCOVERY");
        }

        public override string GetCommandTypeDescForLog()
        {
            return this.IsV3 ? "SDE_RUN_SNMP_V3" : "SDE_RUN_SNMP_V1V2";
        }

        public override Type GetCommandType()
        {
            return typeof(Obrefen.GALDELOR.RemoteDeviceManagement.RunDiscoveryCommandType);
        }

        /// <summary>
        /// Runs a remote "run discovery" command. It marks the command in progress, then either
        /// starts the sweep, or on DSC defers it when one is already running. It reports statistics
        /// or a failure exactly once through bReportProcessed and may schedule a follow-up remote
        /// discovery job.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            bool schedulerMessageSet = false;
            bool bReportProcessed = false;
            RunDiscoveryCommandType command = (RunDiscoveryCommandType)_command;
            DiscoveryProcessComponentXDM dc = DiscoveryProcessComponentFactory.Instance();
            int methodId = dc.GetMethodPK(command.commandParameters.methodSettings.associationToken);

            // Only sweep methods carry a sweep type. Any other method type leaves IsV3 false and
            // is handled as V1/V2.
            if (command.commandParameters.methodSettings.methodType == DiscoveryTypeEnum.sweepMethod)
            {
                SweepMethodType sweepMethodSettings = (SweepMethodType)command.commandParameters.methodSettings;

                if (sweepMethodSettings.sweepType == "V3")
                    this.IsV3 = true;
                else
                    this.IsV3 = false;
            }

            //The below code is placed as a work around to avoid the discovery and discovery-cron-job conflict.
            //But even with this fix there can be conflict if multiple users are logged in to the controller at the 
            //same time and disovery requests are triggered at the same time by all these users.
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                // On DSC this waits two seconds before checking whether a sweep is running, which
                // narrows the overlap with a sweep the cron job is starting at the same moment.
                System.Threading.Thread.Sleep(2000);

                // The parameter is "<event name>;<command id>;<method id>", for example "IP
                // Sweep-Discovery;42;7". The stop handler finds a pending wait by matching the
                // event-name part of this string.
                string eventParamString = (this.IsV3 ? "SNMP v3 IP Sweep-Discovery" : "IP Sweep-Discovery") + ";" + _command.id.ToString() + ";" + methodId.ToString();

                // If a sweep is already running, the new request is deferred once, 30 minutes from
                // now, under "DiscoveryWait" instead of being started. schedulerMessageSet then
                // suppresses the immediate run and makes the reply show INPROGRESS.
                if (IsDiscoveryRunning())
                {
                    Obrefen.CWW.CWWLib.Common.getScheduler(GS).SetScheduleForEvent("DiscoveryWait",
                    Obrefen.Scheduler.IntervalEnum.OnceAfter,
                    1,
                    DateTime.Now.AddMinutes(discoverywaittime),
                    eventParamString);
                    schedulerMessageSet = true;
                }
            }

            //report COMMAND_STATUS_INPROGRESS
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_INPROGRESS);
            // These two updates run before the try block, so a failure here is not turned into a
            // failure report by the handlers below.
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);

            try
            {
                #region Complete the Discovery Command Operations

                SettingsManager cwwSettingsMgr = new SettingsManager();

                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    // On DSC the sweep runs through a scheduler event rather than the process
                    // component. The method settings in the command are not applied on this path.
                    Obrefen.CWW.CWWLib.Common.getDiscovery().SetSystemDefaultOptimizedDiscovery(true);
                    // Adding discovery Event to Scheduler
                    Obrefen.Scheduler.BradaVia cwwScheduler = Obrefen.CWW.CWWLib.Common.getScheduler(GS);
                    // When the sweep was deferred above, starting it now as well would produce the
                    // conflicting second run the wait is meant to avoid.
                    if (!schedulerMessageSet)
                    {
                        if (this.IsV3)
                            cwwScheduler.RunEventOnceWithoutSchedule("SNMP v3 IP Sweep-Discovery");
                        else
                            cwwScheduler.RunEventOnceWithoutSchedule("IP Sweep-Discovery");
                    }
                }
                else
                {
                    // Set the Discovery Method via the Process Controller
                    cwwSettingsMgr.SetDiscoveryMethod(command.commandParameters.methodSettings);
                    // Run the actual discovery
                    dc.wakeUp(command.commandParameters.methodSettings.associationToken);
                }

                //done, report COMMAND_STATUS_COMPLETED 
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_COMPLETED);
                RunDiscoveryCommandReturnType returnObj = new RunDiscoveryCommandReturnType();
                returnObj.returnParameters = new RunDiscoveryReturnParamType();
                // The statistics object must be non-null, because the DSC branch writes into it. A
                // null value raises an exception that no catch handles, and the finally block then
                // reports the generic failure.
                returnObj.returnParameters.discoveryStatistics = ProcessStatus.GetStatsForExport(methodId);

                // On DSC the sweep has not produced results yet, so the exported statistics are
                // replaced. A deferred sweep reports INPROGRESS at 0. A started sweep reports
                // COMPLETED with percentComplete 1 and a start time of now.
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    if (schedulerMessageSet)
                    {
                        returnObj.returnParameters.discoveryStatistics.totalDevicesFound = 0;
                        returnObj.returnParameters.discoveryStatistics.percentComplete = 0;
                        returnObj.returnParameters.discoveryStatistics.status = DiscoveryMethodStatusTypeEnum.INPROGRESS;
                        returnObj.returnParameters.discoveryStatistics.newDevicesFound = 0;
                        returnObj.returnParameters.discoveryStatistics.endTime = DateTime.MinValue;
                        returnObj.returnParameters.discoveryStatistics.startTime = DateTime.MinValue;
                    }
                    else
                    {
                        returnObj.returnParameters.discoveryStatistics.totalDevicesFound = 0;
                        returnObj.returnParameters.discoveryStatistics.percentComplete = 1;
                        returnObj.returnParameters.discoveryStatistics.status = DiscoveryMethodStatusTypeEnum.COMPLETED;
                        returnObj.returnParameters.discoveryStatistics.newDevicesFound = 0;
                        returnObj.returnParameters.discoveryStatistics.endTime = DateTime.MinValue;
                        returnObj.returnParameters.discoveryStatistics.startTime = DateTime.Now;
                    }
                }

                CommandInterpreter.ReportCommandResults(_command.id, returnObj);

                // Set only after the results are reported. Any exception after this point, from
                // scheduling or logging, does not cause a second report from the finally block.
                bReportProcessed = true;

                //Trigger the Scheduler.
                //This could have multiple implementaions. Currently we chose to overload the "Report Devices" Job for 
                //this.
                Obrefen.Scheduler.BradaVia cws = Obrefen.CWW.CWWLib.Common.getScheduler(GS);
                Obrefen.Scheduler.IntervalEnum retInterval = 0;
                long retIntervalCount = 0;
                DateTime retDate = DateTime.Now;
                // The "Report Devices" job state is read to decide on a follow-up. Only a
                // cancelled AMReportStatus schedule causes a one-off remote discovery job one hour
                // from now, V3 or V1/V2 to match this command.
                cws.GetScheduleForEvent("AMReportStatus", ref retInterval, ref retIntervalCount, ref retDate);

                if (retInterval.Equals(Obrefen.Scheduler.IntervalEnum.Cancel))
                {
                    if (this.IsV3)
                        cws.SetScheduleForEvent("AMRemoteDiscoveryV3",
                        Obrefen.Scheduler.IntervalEnum.OnceAfter,
                        1,
                        DateTime.Now.AddHours(1));
                    else
                        cws.SetScheduleForEvent("AMRemoteDiscovery",
                        Obrefen.Scheduler.IntervalEnum.OnceAfter,
                        1,
                        DateTime.Now.AddHours(1));
                }

                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_SUCCESS;
                LogCommandActivity(true, null);
                GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.Now;

                #endregion Complete the Discovery Command Operations
            }
            catch (Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException de)
            {
                ErrorLog.getInstance().logError(de);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, de.Message));
                bReportProcessed = true;

            }
            catch (ArgumentNullException sne)
            {
                //most likely cause is improperly initialized IPRANGERecord values.
                ErrorLog.getInstance().logError(sne);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, sne.Message));
                bReportProcessed = true;
            }
            catch (ArgumentOutOfRangeException sre)
            {
                ErrorLog.getInstance().logError(sre);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, sre.Message));
                bReportProcessed = true;
            }
            catch (ArgumentException wre)
            {
                ErrorLog.getInstance().logError(wre);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, wre.Message));
                bReportProcessed = true;
            }
            catch (SocketException socketException)
            {
                ErrorLog.getInstance().logError(socketException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, socketException.Message));
                bReportProcessed = true;
            }
            catch (RemotingException remotingException)
            {
                ErrorLog.getInstance().logError(remotingException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, remotingException.Message));
                bReportProcessed = true;
            }
            catch (MemberAccessException memberAccessException)
            {
                ErrorLog.getInstance().logError(memberAccessException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, memberAccessException.Message));
                bReportProcessed = true;
            }
            catch (NotSupportedException notSupportedException)
            {
                ErrorLog.getInstance().logError(notSupportedException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, notSupportedException.Message));
                bReportProcessed = true;
            }
            catch (SecurityException securityException)
            {
                ErrorLog.getInstance().logError(securityException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, securityException.Message));
                bReportProcessed = true;
            }
            catch (DataException dataException)
            {
                ErrorLog.getInstance().logError(dataException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, dataException.Message));
                bReportProcessed = true;
            }
            catch (DbException dbException)
            {
                ErrorLog.getInstance().logError(dbException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, dbException.Message));
                bReportProcessed = true;
            }
            catch (WebException webException)
            {
                ErrorLog.getInstance().logError(webException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, webException.Message));
                bReportProcessed = true;
            }
            catch (SoapException soapException)
            {
                ErrorLog.getInstance().logError(soapException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, soapException.Message));
                bReportProcessed = true;
            }
            catch (ApplicationException appException)
            {
                ErrorLog.getInstance().logError(appException);

                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, appException.Message));
                bReportProcessed = true;
            }
            //HPM.11334 hrxws process controller sometimes returns no discovery stats
            finally
            {
                // Exception types not caught above reach this point with bReportProcessed false.
                // The caller still gets a failure reply, and the exception keeps propagating after
                // the finally block. This path does not update gs_assetMgrRemoteCmdLastStatus.
                if (!bReportProcessed)
                {
                    ErrorLog.getInstance().logError("Exception Occurred in CommandHandlerRunDiscovery.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, "Unhandled Exception Occurred"));
                }
            }
        }

        /// <summary>
        /// True when the V1/V2 or V3 IP sweep is in the Preparing, Discovering or Finalizing state.
        /// Only the first statistics row of each method is examined. An empty list leaves that
        /// method Unknown, which counts as not running.
        /// </summary>
        private bool IsDiscoveryRunning()
        {
            E_DiscoveryStatus discStatusSNMP = E_DiscoveryStatus.Unknown;
            E_DiscoveryStatus discStatusII1 = E_DiscoveryStatus.Unknown;
            E_DiscoveryStatus discStatusII2 = E_DiscoveryStatus.Unknown;
            bool retVal = false;
            //Get SNMp discovery
            TList<DiscoveryStatistics> _Discoverie_Statistics = (Obrefen.CWW.CWWLib.Common.getDiscovery()).GetStatistics("IP Sweep");
            if (_Discoverie_Statistics.Count > 0)
                discStatusII1 = (E_DiscoveryStatus)(_Discoverie_Statistics[0].StatusCode);
            //Get SNMPv3 Discovery
            TList<DiscoveryStatistics> _Discoverie_StatisticsV3 = (Obrefen.CWW.CWWLib.Common.getDiscovery()).GetStatistics("SNMP v3 IP Sweep");
            if (_Discoverie_StatisticsV3.Count > 0)
                discStatusII2 = (E_DiscoveryStatus)(_Discoverie_StatisticsV3[0].StatusCode);
            // Get the Discovery method in progress
            if (discStatusII1 == E_DiscoveryStatus.Discovering
                || discStatusII2 == E_DiscoveryStatus.Discovering)
                discStatusSNMP = E_DiscoveryStatus.Discovering;
            else
                discStatusSNMP = (discStatusII1 == E_DiscoveryStatus.Preparing || discStatusII1 == E_DiscoveryStatus.Finalizing) ? discStatusII1 : discStatusII2;

            if (discStatusSNMP == E_DiscoveryStatus.Preparing
                || discStatusSNMP == E_DiscoveryStatus.Discovering
                || discStatusSNMP == E_DiscoveryStatus.Finalizing)
                retVal = true;
            return retVal;
        }

        public override CommandReturnType GetCommandReturn(string commandId)
        {
            RunDiscoveryCommandReturnType returnObject = new RunDiscoveryCommandReturnType();

            return returnObject;
        }

        /// <summary>
        /// Failure reply: statistics zeroed with status UNKNOWN and both times MinValue, command
        /// status FAILED, and the exception text as the message.
        /// </summary>
        public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
        {
            RunDiscoveryCommandReturnType returnObject = new RunDiscoveryCommandReturnType();
            returnObject.returnParameters = new RunDiscoveryReturnParamType();
            DiscoveryStatisticsType stats = new DiscoveryStatisticsType();
            returnObject.returnParameters.discoveryStatistics = new DiscoveryStatisticsType();
            returnObject.returnParameters.discoveryStatistics.totalDevicesFound = 0;
            returnObject.returnParameters.discoveryStatistics.percentComplete = 0;
            returnObject.returnParameters.discoveryStatistics.status = DiscoveryMethodStatusTypeEnum.UNKNOWN;
            returnObject.returnParameters.discoveryStatistics.newDevicesFound = 0;
            returnObject.returnParameters.discoveryStatistics.endTime = DateTime.MinValue;
            returnObject.returnParameters.discoveryStatistics.startTime = DateTime.MinValue;
            returnObject.status = new CommandStatusType();
            returnObject.status.statusDesc = CommandStatusDesc.COMMAND_STATUS_FAILED;
            returnObject.status.message = message;
            return returnObject;
        }
    }
}
