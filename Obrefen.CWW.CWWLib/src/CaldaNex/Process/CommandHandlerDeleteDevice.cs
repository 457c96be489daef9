using System;
using System.Collections;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CommandType = Obrefen.GALDELOR.RemoteDeviceManagement.CommandType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Handles the remote command that deletes managed devices, given as a list of device
    /// passports.
    /// </summary>
    [Serializable()]
    public class CommandHandlerDeleteDevice : CommandHandler
    {
        /// <summary>
        /// This key is used untranslated in logs; GetCommandTypeDesc returns the localized text for
        /// the same key.
        /// </summary>
        public static string CommandTypeDescription { get { return "SDE_DELETE_DEVICE"; } }

        public override string GetCommandTypeDesc()
        {
            return CaldaNex.Utilities.LanguageUtil.GetString("SDE_DELETE_DEVICE");
        }

        public override string GetCommandTypeDescForLog()
        {
            return("SDE_DELETE_DEVICE");
        }

        //retrieve the delete device command type
        public override System.Type GetCommandType()
        {
            return typeof(DeleteDeviceCommandType);
        }

        public override void ExecuteAsync(CommandType _command, int iTaskID, AsyncWorkerObject awoObj)
        {
            CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.Processing);
            // Links the command to the async task so deletePrinters can report its progress under
            // the same task ID.
            CommandInterpreterDB.SetCommandTaskId(_command.id, iTaskID);

            DeleteDeviceCommandType deleteCommand = (DeleteDeviceCommandType)_command;
            bool bNormalStatus = false;
            String errorMessage = null;

            // Default value if there is an unhandled exception
            CommandStatusDesc returnStatus = CommandStatusDesc.Processing;

            ArrayList printerIds = new ArrayList();
            string ipAddresses = "";
            try
            {

                DeviceDB deviceDB = new DeviceDB(GS.Dsn);
               
                // All IDs are resolved before anything is deleted, so a lookup failure deletes no
                // devices at all.
                foreach (DevicePassportType device in deleteCommand.commandParameters.devicePassport)
                {
                    Int32 printerId = GetPrinterID(device);
                    printerIds.Add(printerId);
                    String devIP =  deviceDB.GetDeviceIPAddressByPrinterID(printerId);
                    if (string.IsNullOrEmpty(ipAddresses))
                        ipAddresses += devIP;
                    else
                        ipAddresses += ", " + devIP;
                }

                Device deviceMgr = new Device(GS);
                deviceMgr.deletePrinters(printerIds, GS, GS.LangObject, null, null, iTaskID, null);
                bNormalStatus = true;
                returnStatus = CommandStatusDesc.Ok;
            }

            catch ( ArgumentNullException e )
            {
                bNormalStatus = false;
                errorMessage = e.ToString();
                returnStatus = CommandStatusDesc.Exception;
                ErrorLog.getInstance().logError(e);
            }
            catch ( FormatException e )
            {
                bNormalStatus = false;
                errorMessage = e.ToString();
                returnStatus = CommandStatusDesc.Exception;
                ErrorLog.getInstance().logError(e);
            }
            catch ( OverflowException e )
            {
                bNormalStatus = false;
                errorMessage = e.ToString();
                returnStatus = CommandStatusDesc.Exception;
                ErrorLog.getInstance().logError(e);
            }
            catch ( NotSupportedException e )
            {
                bNormalStatus = false;
                errorMessage = e.ToString();
                returnStatus = CommandStatusDesc.Exception;
                ErrorLog.getInstance().logError(e);
            }
            catch ( SqlException e )
            {
                bNormalStatus = false;
                errorMessage = e.ToString();
                returnStatus = CommandStatusDesc.Exception;
                ErrorLog.getInstance().logError(e);
            }

            finally
            {
                // Reporting stays in the finally block so that every path, including an exception
                // not handled above, updates the database and the server exactly once.
                if ( returnStatus == CommandStatusDesc.Processing ) // Unhandled exception occurred
                {
                    returnStatus = CommandStatusDesc.Exception;
                    errorMessage = "Exception Occurred in CommandHandlerDeleteDevice.cs : ExecuteAsync Method";
                    ErrorLog.getInstance().logError(errorMessage);
                }
                CommandInterpreterDB.UpdateCommandStatus(_command.id, returnStatus);
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id, returnStatus,
                    errorMessage));
                // 32 means the delete succeeded and 31 means it failed.
                GS.gs_assetMgrRemoteCmdLastStatus = (bNormalStatus ? 32 : 31);
                LogCommandActivity(bNormalStatus, ipAddresses);
            }
        }

        /// <summary>
        /// Builds the common return shell with the finish time set and no status.
        /// </summary>
        public override CommandReturnType GetCommandReturn(string commandId)
        {
            DeleteDeviceCommandReturnType deleteCommandReturn = new DeleteDeviceCommandReturnType();
            deleteCommandReturn.status = new CommandStatusType();
            deleteCommandReturn.status.commandId = commandId;
            deleteCommandReturn.status.timeFinished = System.DateTime.Now;
            deleteCommandReturn.status.timeFinishedSpecified = true;
            deleteCommandReturn.returnParameters = new DeleteDeviceReturnParamType();
            return deleteCommandReturn;
        }


        public CommandReturnType GetCommandReturn(string commandId, CommandStatusDesc statusDesc, string message)
        {
            DeleteDeviceCommandReturnType deleteReturnCommand =
                (DeleteDeviceCommandReturnType)GetCommandReturn(commandId);
            deleteReturnCommand.status.statusDesc = statusDesc;
            // The message is set only when not empty, so a successful result carries no message
            // field.
            if (!string.IsNullOrEmpty(message))
                deleteReturnCommand.status.message = message;
            return deleteReturnCommand;
        }
    }
}
