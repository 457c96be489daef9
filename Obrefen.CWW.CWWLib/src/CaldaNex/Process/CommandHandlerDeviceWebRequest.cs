using System;
using System.Net;
using System.Runtime.Remoting;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.logger;
using CaldaNex.Utilities;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace CaldaNex.Process
{
  /// <summary>
  /// Marked serializable so instances can be copied across process or remoting boundaries along
  /// with the base handler.
  /// </summary>
  [Serializable]
  public class CommandHandlerDeviceWebRequest : CommandHandler
  {
    #region CommandHandler implementation

    public override string GetCommandTypeDesc()
    {
        // This is the localized text shown to users. GetCommandTypeDescForLog returns the fixed
        // key so log entries stay the same in every language.
        return CaldaNex.Utilities.LanguageUtil.GetString("SDE_DEVICE_WEB_REQUEST");
    }

    public override string GetCommandTypeDescForLog()
    {
        // Keep this equal to the resource key used above so log entries can be matched to the
        // displayed description.
        return "SDE_DEVICE_WEB_REQUEST";
    }

    public override Type GetCommandType()
    {
        // Incoming commands are cast to this type in ExecuteAsync, so the two must stay in step.
        return typeof(DeviceWebRequestCommandType);
    }

    /// <summary>
    /// this decisive function executes commands that are asynchronous
    /// </summary>
    public override void ExecuteAsync(CommandType _command , int iTaskId, AsyncWorkerObject awoObj)
    {
        //Update the command status to "Task Initiated"
        CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Task_Initiated);
        
        // This cast runs outside the try block. A command of another type throws
        // InvalidCastException here, leaving the status at Task Initiated with nothing reported to
        // the server.
        DeviceWebRequestCommandType command = (DeviceWebRequestCommandType)_command;

            // Despite its name, this flag becomes true on every path that has already stored and
            // reported a final status, including normal success and failure. The finally block
            // relies on it to report only what the catch blocks did not handle.
            bool exThrown = false;

            try
            {
                bool success = false;
                // When remote web requests are disabled, success stays false, so the command is
                // reported as Failure rather than as an error.
                if (GS.gs_xsmRemoteWebRequestsEnabled)
                {
                  // Initiating the web request.
                  SchedXCGWebRequest xcgWebRequest = new SchedXCGWebRequest(GS);
                  // Its result alone decides between Successful and Failure. Exceptions it throws
                  // are sorted by the catch blocks below.
                  success = xcgWebRequest.RunOnce();
                }

                //Check if operation is successful
                if (success == true)
                {
                    // If this update or the report below throws one of the caught types, the
                    // matching catch block reports the command again with an error status.
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Successful);

                    // Return the results of the command execution back to the server
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                    // Setting exThrown here marks the command as already reported, so the finally
                    // block does not add an error status on top of the success result.
                    exThrown = true;
                }
                else
                {
                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Failure);
                    // Return the results of the command execution back to the server
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                    exThrown = true;
                }
            }
            catch (System.OverflowException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                // The finally block still runs after this return, but it skips its reporting
                // because exThrown is already true.
                return;
            }catch (System.NotSupportedException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (System.ArgumentException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (System.FormatException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (WebException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (SqlException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (SoapException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (System.Net.Sockets.SocketException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (ApplicationException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }catch (RemotingException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex);
                CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                // Return the results of the command execution back to the server
                CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                exThrown = true;

                return;
            }finally
            {
                // exThrown is false only when an exception type not caught above leaves the try
                // block. The status is then set to error and reported, and that exception keeps
                // propagating after this block.
                if (exThrown == false)
                {
                    // The exception object is not available in finally, so only a fixed message is
                    // logged here.
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerDeviceWebRequest.cs : ExecuteAsync Method");

                    CommandInterpreterDB.UpdateCommandStatus(_command.id, CommandStatusDesc.cxeCommandStatus_Fail_Error_Occurred);

                    // Return the results of the command execution back to the server
                    CommandInterpreter.ReportCommandResults(_command.id, GetCommandReturn(_command.id));
                }
            }
        }

    /// <summary>
    /// The returned object does not depend on commandId. Every report carries empty return
    /// parameters, and the outcome is conveyed only by the stored status.
    /// </summary>
    public override CommandReturnType GetCommandReturn(String commandId)
    {
        DeviceWebRequestReturnType command = new DeviceWebRequestReturnType();
        command.returnParameters = new DeviceWebRequestReturnParamType();
        return command;
    }

    #endregion CommandHandler implementation

  }

}
