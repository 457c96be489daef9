using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Runtime.Remoting;
using System.Web.Services.Protocols;
using System.Threading.Tasks;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Process;
using static CaldaNex.ConstantsLib.ActionLogConstants;

namespace CaldaNex.Process
{
    public class CommandInterpreter
    {
        /// <summary>
        /// Handlers are built once and kept by the CommandType subclass they serve. If the cache is
        /// still null, the first read rebuilds it.
        /// </summary>
        private Hashtable commandHandlers
        {
            get
            {
                if (commandHandlersCache == null)
                    LoadHandlers();
                return commandHandlersCache; 
            }
        }
        private Hashtable commandHandlersCache = null;

        public CommandInterpreter()
        {
            LoadHandlers();
        }

        public static string CommandHandlerFilter = "CommandHandler*";

        public event CascadeHandlingToProcessManager PassCommandToProcessManager;

        protected DateTime instantRemoteCommandsStartTime;

        /// <summary>
        /// restrict the assemblies scanned for command handlers
        /// </summary>
        private void LoadHandlers()
        {
            // Only the first module of this assembly is scanned, and only for types whose names
            // match CommandHandlerFilter. A handler type in another module, or with a different
            // name, is never loaded.
            Module[] modules = Assembly.GetExecutingAssembly().GetModules(false);
            Module assemblyModule = modules[0];
            Type[] types = assemblyModule.FindTypes(Module.FilterTypeName, CommandHandlerFilter);

            commandHandlersCache = new Hashtable();
            //Reflect through the types to determine the commands handled
            foreach (Type type in types)
            {
                if (type.IsSubclassOf(typeof(CommandHandler)))
                {
                    // Each handler needs a public parameterless constructor. A matching type that
                    // lacks one makes GetConstructor return null, and the Invoke call then throws.
                    CommandHandler ch = (CommandHandler)type.GetConstructor(Type.EmptyTypes).Invoke(null);
                    // Results that handlers raise are passed up through OnCommandExecution to
                    // PassCommandToProcessManager.
                    ch.passCommandHandlingToCI += new CascadeHandlingToCI(this.OnCommandExecution);
                    // Hashtable.Add throws if two handlers return the same command type, so each
                    // command type must have exactly one handler.
                    commandHandlersCache.Add(ch.GetCommandType(), ch);
                }
            }
        }

        public void OnCommandExecution(object sender, EventArgs e)
        {
            if (PassCommandToProcessManager != null)
                PassCommandToProcessManager(sender, e);
        }

        public string[] GetSupportedCommandTypes()
        {
            List<string> commands = new List<string>();

            // The move-account command is added as a bare name when dynamic chargeback codes are
            // in use. Its handler type is skipped further down in that case only if chargeback
            // codes are off.
            if (GlobalSettings.getInstance().gs_i_usesDynamicChargebackCode)
                commands.Add("RemoteMoveAccountRegistrationCommandType");

            foreach (Type type in commandHandlers.Keys)
            {
                if (type == typeof(Obrefen.GALDELOR.RemoteDeviceManagement.MoveAccountRegistrationCommandType) &&
                    !GlobalSettings.getInstance().gs_i_usesDynamicChargebackCode)
                    continue;
                // On the GENERIC platform family, managed-status, backup and restore commands are
                // not offered.
                if((type == typeof(Obrefen.GALDELOR.RemoteDeviceManagement.ChangeManagedStatusCommandType)
                    || type == typeof(Obrefen.GALDELOR.RemoteDeviceManagement.GetBackupFileCommandType)
                    || type == typeof(Obrefen.GALDELOR.RemoteDeviceManagement.RestoreCommandType))
                    && ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.GENERIC)
                {
                    continue;
                }
                // Type.ToString gives the full name, which is what RemoveDisabledCommands compares
                // against. Renaming a type or namespace stops it from being filtered out.
                commands.Add(type.ToString());
            }

            RemoveDisabledCommands(ref commands);

            string[] cmds = new string[commands.Count];
            commands.CopyTo(cmds);

            return cmds;
        }

        /// <summary>
        /// Each set bit in gs_RemoteCommandsEnabled removes its commands from the list offered to
        /// the central service. List.Remove does nothing when a name is not there.
        /// </summary>
        private void RemoveDisabledCommands(ref List<String> commands)
        {
            CommandHandler.EnableDisableRemoteCommands disabled = (CommandHandler.EnableDisableRemoteCommands)GlobalSettings.getInstance().gs_RemoteCommandsEnabled;

            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_DISCOVERY & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.RunDiscoveryCommandType");
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.StopDiscoveryCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_EXPORT_DATA & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.ExportDataCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_GET_SETTINGS & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.GetSettingsCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_UPDATE_FIRMWARE & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.UpdateFirmwareCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_GET_UPDATE_STATUS & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.GetUpdatedStatusCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_REBOOT & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.RebootCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_TROUBLESHOOT_DEVICE & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.TroubleshootDeviceCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_PRINT_TEST_PAGE & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.PrintTestPageCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_CHANGE_MANAGED_STATUS & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.ChangeManagedStatusCommandType");
            }
            if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_UNMANAGE_DEVICE & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.DeleteDeviceCommandType");
            }
            // SetLicense is removed when the entitlement does not support it, even if its disable
            // bit is clear.
            if (!ApplicationEntitlement.getInstance().SupportSetLicenseFromXSM || ((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_SET_LICENSE & (int)disabled) > 0)
            {
                commands.Remove("Obrefen.GALDELOR.RemoteDeviceManagement.SetLicenseCommandType");
            }
        }

        /// <summary>
        /// Returns an empty string when no handler is loaded for the type.
        /// </summary>
        public string GetCommandDescForType(string commandType)
        {
            Type type = TypeDefUtils.getType(commandType);
            CommandHandler ch = (CommandHandler)commandHandlers[type];
            if (ch != null)
            {
                return ch.GetCommandTypeDesc();
            }
            else
                return "";
        }

        /// <summary>
        /// Only the network, SOAP, remoting and format exception types listed below are logged and
        /// swallowed, so a failed check does not stop the service. Any other exception goes up to
        /// the caller.
        /// </summary>
        public void CheckForCommands()
        {
            try
            {
                if (InstantaneousRemoteCommandsEnabled())
                {
                    instantRemoteCommandsStartTime = DateTime.Now;

                    // AbortWaitForData is passed to WaitForData as well, so the same rules can end
                    // a wait before data arrives, not only between waits.
                    while (!AbortWaitForData())
                    {
                        if (CommunicationManager.Instance().WaitForData(XCGProxyConstants.RemoteCommandsServiceName, AbortWaitForData))
                        {
                            CommunicationManager.Instance().PollForData(XCGProxyConstants.RemoteCommandsServiceName, new XcgDataDelegate(HandleCommand), null);
                            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                            { ErrorLog.getInstance().logInfo(XCGProxyConstants.RemoteCommandsServiceName + "-InstantRemoteCommand-" + DateTime.Now.ToString()); }
                        }

                        // The last-check date is written after each wait, whether or not data
                        // came, in sortable "s" format, for example 2000-01-31T13:45:00.
                        AppGlobalSettingsUtils.UpdateValue("gs_assetMgrRemoteCmdLastCheckDate", DateTime.Now.ToString("s"));

                    }
                }
                else
                {
                    // In scheduled mode there is a single poll per call, and the next check
                    // happens only when the caller runs this again.
                    CommunicationManager.Instance().PollForData(XCGProxyConstants.RemoteCommandsServiceName, new XcgDataDelegate(HandleCommand), null);
                    AppGlobalSettingsUtils.UpdateValue("gs_assetMgrRemoteCmdLastCheckDate", DateTime.Now.ToString("s"));
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                    { ErrorLog.getInstance().logInfo(XCGProxyConstants.RemoteCommandsServiceName + "-InstantRemoteCommand-" + DateTime.Now.ToString()); }
                }
            }
            catch (System.Net.WebException e)
            {
                ErrorLog.getInstance().logError(e);
            }
            catch (System.Net.Sockets.SocketException sockExcep)
            {
                ErrorLog.getInstance().logError(sockExcep);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                ErrorLog.getInstance().logError(soapEx);
            }
            catch (BRITERIO.XLMException xlmEx)
            {
                ErrorLog.getInstance().logError(xlmEx);

            }
            catch (FormatException formEx)
            {
                ErrorLog.getInstance().logError(formEx);
            }
            catch (InvalidCastException invC)
            {
                ErrorLog.getInstance().logError(invC);
            }
            catch (System.Runtime.Remoting.RemotingException remEx)
            {
                ErrorLog.getInstance().logError(remEx);
            }
        }
        bool InstantaneousRemoteCommandsEnabled()
        {
            return Convert.ToBoolean(AppGlobalSettingsUtils.GetValueForKey("gs_assetMgrRemoteCmdEnableInstantaneous"));
        }
        bool AbortWaitForData()
        {
            // The setting is read again on each check, so turning instant commands off ends a wait
            // that is already running.
            if (!InstantaneousRemoteCommandsEnabled())
                return true;

            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC
                && TerminationConfigurationManager.IsTerminated)
            {
                return true;
            }

            // This caps one instant-command session at 12 hours, which is 12 * 3600 = 43200
            // seconds, counted from instantRemoteCommandsStartTime. After that CheckForCommands
            // returns, so the caller's schedule starts a new session.
            int maxMaxInterval = 12 * (60 * 60);

            // Seconds are rounded, so the wait ends only once more than 43200 seconds have passed,
            // for example at 43200.6 seconds rounded up to 43201.
            int seconds = (int)Math.Round((DateTime.Now - instantRemoteCommandsStartTime).TotalSeconds);
            return seconds > maxMaxInterval;
        }

        /// <summary>
        /// Empty or null payloads are ignored. The payload must be UTF-8 XML of a CommandPkgType.
        /// </summary>
        public void HandleCommand(string serviceName, byte[] commandData)
        {
            if (commandData == null || commandData.Length == 0)
                return;

            //Convert To String
            string commandXml = Encoding.UTF8.GetString(commandData);
            try
            {
                //Deserialize the message into a command pkg
                XmlDocument cmdXmlDoc = XMLSerializerUtils.getAsXmlDocument(commandXml);
                CommandPkgType cmdPkg = (CommandPkgType)XMLSerializerUtils.DeserializeObject(cmdXmlDoc, typeof(CommandPkgType));

                // A package with no command array is accepted and ignored. The last-command date
                // is updated only when at least one command was present.
                if (cmdPkg.command != null)
                {
                    //Process each command
                    foreach (CommandType cmd in cmdPkg.command)
                    {
                        // Commands run one at a time in package order, on the polling thread. The
                        // next one starts only when the handler's ExecuteAsync call returns.
                        HandleCommandSychronously(cmd, ActionSource.AssetManager);
                    }

                    //Set the last command received date
                    if (cmdPkg.command.Length > 0)
                        AppGlobalSettingsUtils.UpdateValue("gs_assetMgrRemoteCmdLastCmdDate", DateTime.Now.ToString("s"));
                }
            }
            catch ( Exception ex ) when (ex is RemotingException
                || ex is System.Data.Common.DbException
                || ex is ApplicationException
                || ex is System.Net.Sockets.SocketException
                || ex is SoapException
                || ex is System.Net.WebException
                || ex is System.Security.SecurityException
                || ex is NotSupportedException
                || ex is UnauthorizedAccessException
                || ex is System.IO.IOException
                || ex is ArgumentException
                || ex is System.Xml.XmlException)
            {
                 // Only the exception types listed are logged. Other exception types still
                 // propagate to PollForData's caller. A failure partway through means the later
                 // commands in the package are not run.
                 ErrorLog.getInstance().logError( ex );
            }
        }

        /// <summary>
        /// Checks whether the command is enabled in the remote command settings
        /// </summary>
        /// <param name="cmd">The command.</param>
        /// <returns></returns>
        public static bool IsRemoteCommandEnabled(CommandHandler.EnableDisableRemoteCommands cmd)
        {
            // A command is enabled only when its bit is clear in gs_RemoteCommandsEnabled.
            return ((GlobalSettings.getInstance().gs_RemoteCommandsEnabled & (int)cmd) == 0);
        }

        /// <summary>
        /// Checks to see if the command is disabled because the service is disabled
        /// </summary>
        /// <param name="comm">The command.</param>
        /// <returns></returns>       
        public bool IsServiceDisabled(CommandType comm)
        {
            // When a Service is DISABLED we need to "say we did it".

            GlobalSettings gset = GlobalSettings.getInstance();
            if (comm.GetType() == typeof(RunDiscoveryCommandType))
            { 

                // The disabled check here needs every bit of the flag to be set, so with a
                // single-bit flag it matches the same cases as the "> 0" test in
                // RemoveDisabledCommands. A disabled discovery command is reported back as
                // Success, not refused, so the central service treats it as done and stops
                // resending it.
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_DISCOVERY &
                    gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_DISCOVERY)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    RunDiscoveryCommandReturnType cmdRet = new RunDiscoveryCommandReturnType();

                    // ReportCommandResults reads the status from the database, so both status
                    // updates must come before this call or the reported status would be stale.
                    ReportCommandResults(comm.id, cmdRet);
                    // Returning true tells HandleCommandSychronously not to run the handler,
                    // because the result has already been reported.
                    return true;
                }
            }
            else if (comm.GetType() == typeof(StopDiscoveryCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_DISCOVERY &
                    gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_DISCOVERY)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    StopDiscoveryCommandReturnType cmdRet = new StopDiscoveryCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(ExportDataCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_EXPORT_DATA &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_EXPORT_DATA)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    ExportDataCommandReturnType cmdRet = new ExportDataCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(GetSettingsCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_GET_SETTINGS &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_GET_SETTINGS)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    GetSettingsReturnType cmdRet = new GetSettingsReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(UpdateFirmwareCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_UPDATE_FIRMWARE &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_UPDATE_FIRMWARE)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    UpdateFirmwareCommandReturnType cmdRet = new UpdateFirmwareCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(GetUpdatedStatusCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_GET_UPDATE_STATUS &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_GET_UPDATE_STATUS)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    GetUpdatedStatusCommandReturnType cmdRet = new GetUpdatedStatusCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(RebootCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_REBOOT &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_REBOOT)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    RebootCommandReturnType cmdRet = new RebootCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(TroubleshootDeviceCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_TROUBLESHOOT_DEVICE &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_TROUBLESHOOT_DEVICE)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    TroubleshootDeviceCommandReturnType cmdRet = new TroubleshootDeviceCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(PrintTestPageCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_PRINT_TEST_PAGE &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_PRINT_TEST_PAGE)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    PrintTestPageCommandReturnType cmdRet = new PrintTestPageCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(ChangeManagedStatusCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_CHANGE_MANAGED_STATUS &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_CHANGE_MANAGED_STATUS)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    ChangeManagedStatusCommandReturnType cmdRet = new ChangeManagedStatusCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(DeleteDeviceCommandType))
            {
                if (((int)CommandHandler.EnableDisableRemoteCommands.DISABLE_UNMANAGE_DEVICE &
                     gset.gs_RemoteCommandsEnabled) == (int)CommandHandler.EnableDisableRemoteCommands.DISABLE_UNMANAGE_DEVICE)
                {
                    //Advance the command status to completed
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.InProgress);
                    CommandInterpreterDB.SetCommandTaskId(comm.id, 0);
                    CommandInterpreterDB.UpdateCommandStatus(comm.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Success);
                    DeleteDeviceCommandReturnType cmdRet = new DeleteDeviceCommandReturnType();

                    ReportCommandResults(comm.id, cmdRet);
                    return true;
                }
            }
            else if (comm.GetType() == typeof(SetLicenseCommandType))
            {
                // SetLicense is never treated as disabled here, so it always goes on to its
                // handler. Whether it is offered at all is decided in RemoveDisabledCommands from
                // the entitlement and the DISABLE_SET_LICENSE bit.
                return false;
            }
            else
            {
                // catch message so if new commands are added they can be added above
                try
                {
                    // Any command type not listed above gets this warning on every call and is
                    // then run as enabled. A new command type needs its own branch here to honour
                    // its disable bit.
                    ErrorLog.getInstance().logWarning(string.Format( "ADD command '{0}' to CommandIntrpreter.IsServiceDisabled()", comm.GetType()));
                }
                catch (FormatException e)
                {
                    ErrorLog.getInstance().logError(e.Message);
                }
                catch (ArgumentNullException e)
                {
                    ErrorLog.getInstance().logError(e.Message);
                }
                catch (AppDomainUnloadedException e)
                {
                    ErrorLog.getInstance().logError(e.Message);
                }
            }
            return false;

        }

        /// <returns>Whether the command was handled or not</returns>
        public bool HandleCommand(CommandType command, ActionSource source)
        {
            CommandHandler handler = null;
            // Commands handled here go to the shared async worker, so this call returns as soon as
            // the task is queued.
            AsyncWorkerObject taskObj = GlobalSettings.getInstance().asyncWorkerObject;

            if (commandHandlers.ContainsKey(command.GetType()))
                handler = (CommandHandler)commandHandlers[command.GetType()];

            if (handler != null)
            {
                int taskID = 0;
                AsyncWorkerObject.TaskStatus taskStatus = AsyncWorkerObject.TaskStatus.OK;
                AsyncTaskInfo taskInfo = new AsyncTaskInfo(command.id, GeneralUtils.getLangID(), "", true);
                object[] inputParams = new object[1];
                inputParams[0] = command;

                // The command is queued in the database before the task starts, so the task and
                // status lookups can find its row.
                CommandInterpreterDB.AddCommandToQueue(command, source, GetCommandDescForType(command.GetType().ToString()), "");

                // The returned taskStatus is not checked, so this method returns true even if the
                // worker refuses the task.
                taskStatus = taskObj.StartNewAsyncTask(handler, null, null, "ExecuteAsync", taskInfo, ref taskID, inputParams);
            }
            else
            {
                ErrorLog.getInstance().logError("Couldn't handle command type:" + command.GetType().ToString(), this);
                // Unknown types are still recorded, with status CommandNotSupported, so the
                // command can be tracked and reported.
                CommandInterpreterDB.AddCommandToQueue(command, source, "Unknown Command", "");
                CommandInterpreterDB.UpdateCommandStatus(command.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.CommandNotSupported);
                return false;
            }
            return true;

        }

        public bool HandleCommandSychronously(CommandType command, ActionSource source)
        {          
            CommandHandler handler = null;
            AsyncWorkerObject taskObj = GlobalSettings.getInstance().asyncWorkerObject;

            if (commandHandlers.ContainsKey(command.GetType()))
                handler = (CommandHandler)commandHandlers[command.GetType()];

            if (handler != null)
            {               
                // The command is queued before the disabled check because IsServiceDisabled
                // updates this same row's status.
                CommandInterpreterDB.AddCommandToQueue(command, source, GetCommandDescForType(command.GetType().ToString()), "");

                if (!IsServiceDisabled(command))
                {                   
                        // Task id 0 is passed because no worker task is created for a synchronous
                        // run.
                        handler.ExecuteAsync(command, 0, taskObj);                
                }
                else
                {
                    // Returning false here means the command was disabled, and its result has
                    // already been reported, not that it failed.
                    return false;
                }
              
                return true;
            }
            else
            {
                ErrorLog.getInstance().logError("Couldn't handle command type:" + command.GetType().ToString(), this);
                CommandInterpreterDB.AddCommandToQueue(command, source, "Unknown Command", "");
                CommandInterpreterDB.UpdateCommandStatus(command.id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.CommandNotSupported);
                return false;
            }               
        }

        public CommandStatusType GetCommandStatus(string commandId, out AsyncTaskInfo info)
        {
            // GetTaskInfo receives whatever task id is stored, which is 0 for synchronous or
            // disabled commands.
            info = GlobalSettings.getInstance().asyncWorkerObject.GetTaskInfo(CommandInterpreterDB.GetCommandTaskID(commandId));
            return CommandInterpreterDB.GetCommandStatus(commandId);
        }

        public AsyncTaskInfo CancelCommand(string commandId)
        {
            AsyncTaskInfo info = GlobalSettings.getInstance().asyncWorkerObject.GetTaskInfo(CommandInterpreterDB.GetCommandTaskID(commandId));
            // Cancelling only clears ContinueRunning, so the running handler has to check that
            // flag for the cancel to take effect.
            info.ContinueRunning = false;
            return info;
        }

        public static void ReportCommandResults(string id, CommandReturnType retType)
        {
            CommandReturnPkgType cmdPkg = new CommandReturnPkgType();
            CommandStatusType cmdStatus = CommandInterpreterDB.GetCommandStatus(id);

            //fill out the command return information
            retType.status = cmdStatus;
            // Each report wraps exactly one result in a package that gets a new GUID and the
            // current send time.
            cmdPkg.statusReturn = new CommandReturnType[1];
            cmdPkg.statusReturn[0] = retType;
            cmdPkg.id = System.Guid.NewGuid().ToString();
            cmdPkg.sendDate = System.DateTime.Now;

            string cmdRetXML = XMLSerializerUtils.SerializeObject(cmdPkg);

            try
            {
                // A false return from SendMessage marks the command UnableToSend without throwing.
                // An ApplicationException does the same and is then thrown again.
                if (!CommunicationManager.Instance().SendMessage("GALDELOR_XDM_RemoteCommandResults", cmdRetXML))
                {
                    CommandInterpreterDB.UpdateCommandStatus(id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.UnableToSend);
                }

            }
            catch (ApplicationException ex)
            {
                ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(id, Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.UnableToSend);
                throw ex;
            }
            finally
            {
                // The finally block always marks the command complete, even when sending fails, so
                // a failed send is not retried from here.
                CommandInterpreterDB.MarkCommandComplete(id);
                // Only commands from the asset manager have their finished worker task removed at
                // this point.
                if (CommandInterpreterDB.GetCommandSource(id) == ActionSource.AssetManager)
                {
                    //The asset manager queues commands, other commands that are processed
                    //Get removed at the time they complete
                    RemoveCommandWorker(id);
                }
            }
        }

        public static void RemoveCommandWorker(string commandID)
        {
            GlobalSettings.getInstance().asyncWorkerObject.RemoveFinishedTask(CommandInterpreterDB.GetCommandTaskID(commandID));
        }

        /// <summary>
        /// Any exception that leaks out of CheckForCommands is logged here and then thrown again to
        /// the caller.
        /// </summary>
        public void wakeUp()
        {
            try
            {
                CheckForCommands();
            }
            catch (Exception e)
            {
                ErrorLog.getInstance().logError(e);
                throw e;
            }
        }
    }
}
