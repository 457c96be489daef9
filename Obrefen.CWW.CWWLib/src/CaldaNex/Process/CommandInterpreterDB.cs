using System;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Collections;
using System.Transactions;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using static CaldaNex.ConstantsLib.ActionLogConstants;

namespace CaldaNex.Process
{
    /// <summary>
    /// Static facade over the database command interpreter; every method fetches a fresh factory
    /// for DBUtils.DBConn and forwards the call, so it keeps no state of its own.
    /// </summary>
    public class CommandInterpreterDB
    {
        /// <summary>
        /// Stores the command with a subtype string that is empty unless one of the three cases
        /// below fills it in.
        /// </summary>
        public static void AddCommandToQueue(CommandType command, ActionSource source, string commandDescription, string cmdSubtype = "")
        {
            string cmdType = string.Empty;

            // Exact type match, so a subclass of RunDiscoveryCommandType does not take this
            // branch.
            if (command.GetType() == typeof(RunDiscoveryCommandType))
            {
                RunDiscoveryCommandType cmd = (RunDiscoveryCommandType)command;

                if (cmd.commandParameters != null)
                {
                    // Only sweep discovery records a subtype; other method types leave cmdType
                    // empty even when cmdSubtype was passed.
                    if (cmd.commandParameters.methodSettings.methodType == DiscoveryTypeEnum.Sweep)
                    {
                        // The cast relies on methodType Sweep meaning the settings object is a
                        // SweepMethodType; any other runtime type throws InvalidCastException.
                        SweepMethodType sweepMethodType = (SweepMethodType)cmd.commandParameters.methodSettings;
                        cmdType = sweepMethodType.sweepType;
                    }
                }
                else
                    cmdType = cmdSubtype;
            }

            // Not else-if, but the exact type checks mean at most one of these branches runs.
            if (command.GetType() == typeof(StopDiscoveryCommandType))
            {
                StopDiscoveryCommandType cmd = (StopDiscoveryCommandType)command;
                DiscoveryProcessComponentXDM DiscoveryProcess = DiscoveryProcessComponentFactory.Instance();
                if (cmd.commandParameters != null)
                {
                    // The named method is used without a null check, so an unknown association
                    // token will throw here.
                    NamedDiscMethod namedDiscMethod = DiscoveryProcess.GetNamedDiscoveryMethod(cmd.commandParameters.associationToken);
                    // A Type of -1 is tagged "V3"; every other type leaves the subtype empty.
                    if ((int)namedDiscMethod.Type == -1)
                        cmdType = "V3";
                }
                else
                    cmdType = cmdSubtype;

            }

            // An empty subtype is ignored here, so cmdType stays empty rather than being set to
            // it.
            if (command.GetType() == typeof(ExportSettingToXSMClass) && !string.IsNullOrEmpty(cmdSubtype))
                cmdType = cmdSubtype;

            // dispatch the command to the Command Interpreter
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().AddCommandToQueue(command.id, command.version, command.GetType().ToString(), (int)source, commandDescription, cmdType);
        }

        public static void SetCommandTaskId(string commandId, int taskId)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().SetCommandTaskId(commandId, taskId);
            return;
        }

        public static void UpdateCommandStatus(string commandId, CommandStatusDesc status)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().UpdateCommandStatus(commandId, status.ToString());
            return;
        }

        public static void MarkCommandComplete(string commandId)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().MarkCommandComplete(commandId);
            return;
        }

        public static void SetStatusForDevice(string commandId, int deviceId, int resultCode)
        {
            // The numeric code is turned into the enum name by way of its string form; Enum.Parse
            // accepts a number with no matching member and returns that number, so statusDesc can
            // end up as the digits themselves.
            String statusDesc = ((CommandStatusDesc)Enum.Parse(typeof(CommandStatusDesc), resultCode.ToString())).ToString();

            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().SetStatusForDevice(commandId, deviceId, resultCode, statusDesc);
            return;
        }

        public static void AddCommandDeviceAssocEntry(string commandId, int deviceId)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().AddCommandDeviceAssocEntry(commandId, deviceId);
            return;
        }

        public static int GetCommandTaskID(string commandId)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetCommandTaskID(commandId);
        }

        /// <summary>
        /// Returns null when the lookup reports failure, so callers must check for null.
        /// </summary>
        public static CommandStatusType GetCommandStatus(string commandId)
        {
            CommandStatusType retObj = null;
            DateTime timeStarted = DateTime.MinValue;
            DateTime timeFinished = DateTime.MinValue;
            String statusDesc = null;

            bool success = ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetCommandStatus(commandId, out statusDesc, out timeStarted, out timeFinished);

            if (success)
            {
                    retObj = new CommandStatusType();
                    retObj.commandId = commandId;
                    // Parsing ignores case, so the stored text need not match the enum casing;
                    // text with no matching member throws ArgumentException.
                    retObj.statusDesc = (CommandStatusDesc)Enum.Parse(typeof(CommandStatusDesc), statusDesc, true);
                    // Both times are flagged as specified even when the database left them at
                    // DateTime.MinValue.
                    retObj.timeStartedSpecified = true;
                    retObj.timeStarted = timeStarted;
                    retObj.timeFinishedSpecified = true;
                    retObj.timeFinished = timeFinished;
            }

            return retObj;
        }

        public static ArrayList GetCommandIDsForStatus(CommandStatusDesc status)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetCommandIDsForStatus(status.ToString());
        }

        public static ArrayList GetIncompleteCommands()
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetIncompleteCommands();
        }

        public static String GetCommandTypeName(string commandId)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetCommandTypeName(commandId);
        }

        public static ArrayList GetDeviceIdsForCommandId(string commandId)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetDeviceIdsForCommandId(commandId);
        }

        public static ArrayList GetStatusesForCommandId(string commandId)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetStatusesForCommandId(commandId);
        }

        public static ActionSource GetCommandSource(string commandId)
        {
            var source = ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().GetCommandSource(commandId);
            // The stored source goes through its string form so it parses either as a member name
            // or as a number.
            return (ActionSource) Enum.Parse(typeof(ActionSource), source.ToString());
        }

        internal static void PruneData()
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCommandInterPreter().PruneData();
        }
    }	
}
