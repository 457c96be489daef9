/*
 * Restores application settings from a remote file. It downloads the file into the local data
 * store under a new GUID name, passes it to SettingsManager, and records SUCCESS or FAILED for the
 * command. Unlike the reboot handler, it keeps no per-device rows, and deviceStatus holds the
 * single outcome. Every handled path replaces the starting RUNNING value, so the finally block can
 * detect an exception with no catch. The finally block then reports a result on every path, and a
 * listed error while reporting changes the stored status to COMMAND_FAILED.
 */
namespace CaldaNex.Process
{
    using Obrefen.GALDELOR.RemoteDeviceManagement;
    using Obrefen.CWW.CWWLib;
    using System;
    using System.IO;
    using CommunicationProxy;
    using CaldaNex.ConstantsLib;
    using CaldaNex.Utilities;

    [Serializable]
    public class CommandHandlerRestoreSettings : CommandHandler
    {
        /// <summary>
        /// The localized text is for display, while the log description below returns the resource
        /// key itself, so log entries do not depend on the current language.
        /// </summary>
        public override String GetCommandTypeDesc()
        {
            return LanguageUtil.GetString("SDE_RESTORE_APPLICATION_SETTTINGS");
        }

        public override String GetCommandTypeDescForLog()
        {
            return "SDE_RESTORE_APPLICATION_SETTTINGS";
        }
        /// <summary>
        /// This is the command class that ExecuteAsync casts its input to.
        /// </summary>
        public override Type GetCommandType()
        {
            return typeof(Obrefen.GALDELOR.RemoteDeviceManagement.RestoreCommandType);
        }

        /// <summary>
        /// RUNNING is written first and stays the stored status until one of the paths below
        /// replaces it.
        /// </summary>
        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.RUNNING);
            RestoreCommandType command = (RestoreCommandType)_command;
            // RUNNING works as a sentinel here. Each completed or caught path below overwrites it,
            // so a value still RUNNING in the finally block means an unlisted exception is
            // escaping.
            CommandStatusDesc deviceStatus = CommandStatusDesc.RUNNING;
            try
            {
                //create random file name.
                String fileName = RegistryUtils.GetKeyValue(RegistryConstants.ServiceKeyPath, RegistryConstants.DataStoreKeyName, "DataStore") + System.IO.Path.DirectorySeparatorChar + System.Guid.NewGuid().ToString();
                // The target path joins the data store folder, read through RegistryUtils, to a
                // new GUID, so each restore writes its own file.
                Boolean downloadSucceeded = CommunicationManager.Instance().Download(command.commandParameters.restoreFileLocation, fileName);
                // A failed download that does not throw skips the restore, and the command is
                // marked FAILED below.
                if (downloadSucceeded)
                {
                    //restore settings from the downloaded file.
                    SettingsManager manager = new SettingsManager();
                    // An exception thrown here that is not one of the listed types leaves
                    // deviceStatus at RUNNING, and the finally block handles it.
                    manager.RestoreSettingsFromFile(fileName);
                    // The file is deleted only after the restore succeeds. If the restore throws,
                    // the downloaded file stays in the data store.
                    File.Delete(fileName);
                    //EACH STEP IS COMPLETELY CORRECT WITHOUT AN EXCEPTION.
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.SUCCESS);
                    deviceStatus = CommandStatusDesc.SUCCESS;
                }
                else
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                    deviceStatus = CommandStatusDesc.FAILED;
                }
            }
            catch (ArgumentNullException nex)
            {
                // Each listed exception is logged and marks the command FAILED, unlike the
                // COMMAND_FAILED used for reporting errors in the finally block.
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (ArgumentOutOfRangeException nex)
            {
                // ArgumentNullException and ArgumentOutOfRangeException derive from
                // ArgumentException, so they must be caught before it. C# rejects a catch placed
                // after one for its base type.
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (ArgumentException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (FileNotFoundException nex)
            {
                // FileNotFoundException, DirectoryNotFoundException and PathTooLongException
                // derive from IOException, so they must come before the IOException handler.
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (DirectoryNotFoundException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (PathTooLongException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (IOException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (NotSupportedException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (UnauthorizedAccessException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            catch (ObjectDisposedException nex)
            {
                ErrorLog.getInstance().logError(nex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                deviceStatus = CommandStatusDesc.FAILED;
            }
            finally
            {
                // This inner try covers only the reporting step. Its handlers do not rethrow, so a
                // listed failure while reporting is logged instead of leaving the finally block.
                try
                {
                    //ALWAYS REPORT THE COMMAND RESULTS..
                    if (deviceStatus == CommandStatusDesc.RUNNING)
                    {
                        // An exception with no matching catch is in flight here. After the status,
                        // the log entry and the report are written, it still propagates to the
                        // caller.
                        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.FAILED);
                        ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerRestoreSettings.cs : ExecuteAsync Method");
                    }
                    // The result is reported on every path, including success. It carries no
                    // status, so the stored command status is the only record of the outcome.
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                }
                catch (System.Data.SqlClient.SqlException sqlex)
                {
                    // COMMAND_FAILED replaces whatever status was stored earlier, including
                    // SUCCESS, so a restore that worked but could not be reported shows as
                    // COMMAND_FAILED.
                    ErrorLog.getInstance().logError(sqlex);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                }
                catch (System.Net.WebException webex)
                {
                    ErrorLog.getInstance().logError(webex);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                }
                catch (System.Web.Services.Protocols.SoapException sex)
                {
                    ErrorLog.getInstance().logError(sex);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                }
                catch (System.Net.Sockets.SocketException socketex)
                {
                    ErrorLog.getInstance().logError(socketex);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                }
                catch (System.ApplicationException apex)
                {
                    ErrorLog.getInstance().logError(apex);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                }
                catch (System.Runtime.Remoting.RemotingException rex)
                {
                    ErrorLog.getInstance().logError(rex);
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.COMMAND_FAILED);
                }
            }
        }
        // Restore Settings doesnt go to Devices but accesses Local API
        public override CommandReturnType GetCommandReturn(String commandId)
        {
            // Each call builds a new RestoreCommandReturnType whose returnParameters is an empty
            // RestoreReturnParamType.
            RestoreCommandReturnType ct =
            new RestoreCommandReturnType
                        { returnParameters = new RestoreReturnParamType() };

            return ct;

        }

    }
}
