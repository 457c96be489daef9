using System;
using System.Data;
using System.Data.SqlClient;

using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;



using CaldaNex.Utilities;
using System.Web.Services.Protocols;
using System.Net.Sockets;
using System.Net;
using System.Transactions;
using System.Runtime.Remoting;
using System.Security;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Summary description for CommandHandlerStopDiscovery.
    /// </summary>
    [Serializable()]
    public class CommandHandlerStopDiscovery : CommandHandler
    {
        /// <summary>
        /// Taken from the stopped method's name and used for the log description and for choosing
        /// which pending DSC wait to clear.
        /// </summary>
        private bool IsV3 = false;

        public CommandHandlerStopDiscovery()
        {
        }

        public override string GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_STOP_DISCOVERY");
        }

        public override string GetCommandTypeDescForLog()
        {
            return this.IsV3 ? "SDE_STOP_SNMP_V3" : "SDE_STOP_SNMP_V1V2";
        }

        public override Type GetCommandType()
        {
            return typeof(Obrefen.GALDELOR.RemoteDeviceManagement.StopDiscoveryCommandType);
        }

        /// <summary>
        /// Runs a remote "stop discovery" command. It stops the method, and on DSC it also clears a
        /// matching deferred sweep so the wait does not start it later. It then reports the
        /// method's statistics or a failure exactly once.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_INPROGRESS);
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);
            StopDiscoveryCommandType command = (StopDiscoveryCommandType)_command;
            string discStatus = null;

            bool bReportProcessed = false;

            try
            {
                DiscoveryProcessComponentXDM dc = DiscoveryProcessComponentFactory.Instance();
                // The stop is requested before the method name is read. If the name lookup fails,
                // the stop has already been issued, but the reply reports a failure.
                dc.StopDiscovery(command.commandParameters.associationToken);
                NamedDiscMethod method = dc.GetNamedDiscoveryMethod(command.commandParameters.associationToken);

                // V3 is recognised only by this exact method name. Every other name is treated as
                // V1/V2.
                if ("SNMP v3 IP Sweep" == method.Name)
                    this.IsV3 = true;
                else
                    this.IsV3 = false;

                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    bool SystemDiscoveryRunning = false;
                    Obrefen.Scheduler.BradaVia cwwScheduler = Obrefen.CWW.CWWLib.Common.getScheduler(GS);
                    string DiscoveryDevice = "";
                    Obrefen.Scheduler.IntervalEnum retInterval = 0;
                    long retIntervalCount = 0;
                    DateTime retDate = DateTime.Now;

                    // The event parameter holds the "<event name>;<command id>;<method id>" string
                    // written by the run handler. A null parameter makes Contains throw an
                    // exception that no catch handles, which leads to the generic failure report.
                    DiscoveryDevice = cwwScheduler.GetEventParam("DiscoveryWait", ref SystemDiscoveryRunning);
                    cwwScheduler.GetScheduleForEvent("DiscoveryWait", ref retInterval, ref retIntervalCount, ref retDate);

                    if (this.IsV3)
                    {
                        // A wait counts as pending only while its run date is in the future.
                        // Clearing the parameter leaves the schedule in place but removes which
                        // sweep it was for.
                        if (DiscoveryDevice.Contains("SNMP v3 IP Sweep-Discovery") && retDate > DateTime.Now)
                        {
                            cwwScheduler.SetEventParam("DiscoveryWait", "");
                        }
                    }
                    else
                    {
                        // "SNMP v3 IP Sweep-Discovery" contains "IP Sweep-Discovery", so a V3 wait
                        // is excluded explicitly to stop a V1/V2 stop from clearing it.
                        if (DiscoveryDevice.Contains("IP Sweep-Discovery") && !DiscoveryDevice.Contains("SNMP v3 IP Sweep-Discovery") && retDate > DateTime.Now)
                        {
                            cwwScheduler.SetEventParam("DiscoveryWait", "");
                        }
                    }
                }

                //done, report COMMAND_STATUS_COMPLETED 
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_COMPLETED);
                //the type of result here depend on the command.

                StopDiscoveryCommandReturnType returnObj = new StopDiscoveryCommandReturnType();
                returnObj.returnParameters = new StopDiscoveryReturnParamType();
                // Statistics are read after the stop, so the reply reflects the stopped method. A
                // failure here comes after the status was already set to COMPLETED, and the catch
                // then overwrites it with EXCEPTION.
                int methodId = dc.GetMethodPK(command.commandParameters.associationToken);
                returnObj.returnParameters.discoveryStatistics = ProcessStatus.GetStatsForExport(methodId);
                CommandInterpreter.ReportCommandResults(_command.id, returnObj);
                // Set right after the report, so a later failure while logging does not report the
                // command a second time.
                bReportProcessed = true;
                //report COMMAND_STATUS_DISCOVERY_STOP_SUCCESS
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_SUCCESS;
                LogCommandActivity(true, null);
                GS.gs_assetMgrRemoteCmdLastCmdDate = DateTime.Now;
            }

            catch (WebException webException)
            {
                ErrorLog.getInstance().logError(webException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;

                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, webException.Message));
                bReportProcessed = true;
            }
            catch (FormatException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (ArgumentNullException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (ArgumentException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (NotSupportedException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (RemotingException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (SecurityException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (MemberAccessException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (SqlException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (SoapException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (SocketException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            catch (ApplicationException frmtException)
            {
                ErrorLog.getInstance().logError(frmtException);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                GS.gs_assetMgrRemoteCmdLastStatus = (int)RDM_AssetMgrLastCommandStatus.COMMAND_STATUS_DISCOVERY_STOP_FAIL;
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, frmtException.Message));
                bReportProcessed = true;
            }
            finally
            {
                // This path covers exception types not caught above. The generic reply is sent,
                // and the exception continues to propagate.
                if (!bReportProcessed)
                {
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerStopDiscovery.cs : ExecuteAsync Method");
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_STATUS_EXCEPTION);
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturnForFailure(_command.id, "Unhandled Exception Occurred"));
                }
            }
        }

        public override CommandReturnType GetCommandReturn(string commandId)
        {
            StopDiscoveryCommandReturnType returnObject = new StopDiscoveryCommandReturnType();

            return returnObject;
        }

        /// <summary>
        /// This method builds the same failure shape as the run handler. It starts from
        /// GetCommandReturn, so any defaults added there also apply to failures.
        /// </summary>
        public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
        {
            StopDiscoveryCommandReturnType returnObject = (StopDiscoveryCommandReturnType)GetCommandReturn(commandId);
            returnObject.returnParameters = new StopDiscoveryReturnParamType();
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
