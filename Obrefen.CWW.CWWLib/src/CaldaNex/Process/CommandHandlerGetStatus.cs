using System;
using System.Collections;
using System.Data.SqlClient;
using CaldaNex.Utilities;
using System.Web.Services.Protocols;
using System.Net;
using System.Net.Sockets;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using CaldaNex.Process.DeviceManager;

namespace CaldaNex.Process
{
	/// <summary>
	/// Summary description for CommandHandlerGetStatus.
	/// </summary>
	[Serializable]
	public class CommandHandlerGetStatus : CommandHandler
	{
		
		/// <summary>
		/// Returns the localized label for this command type, for display.
		/// </summary>
		public override string GetCommandTypeDesc ()
		{
			return LanguageUtil.GetString ( "SDE_GET_DEVICE_STATUS" );
		}//GetCommandTypeDesc

		/// <summary>
		/// Returns the fixed resource key rather than the localized text, so log entries read the
		/// same in any UI language.
		/// </summary>
		public override string GetCommandTypeDescForLog ()
		{
			return ( "SDE_GET_PRINTER_STATUS" );
		}//GetCommandTypeDescForLog		
		
		/// <summary>
		/// Tells the dispatcher which incoming command type this handler accepts; ExecuteAsync
		/// casts to it.
		/// </summary>
		public override Type GetCommandType ()
		{
			return typeof( Obrefen.GALDELOR.RemoteDeviceManagement.GetUpdatedStatusCommandType );
		}//GetCommandType

		/// <summary>
		/// Refreshes every listed printer, records a status per device and overall, updates task
		/// progress and reports the result back. Any exception type not caught below still reaches
		/// the finally block, which reports UNKNOWN_ERROR.
		/// </summary>
		public override void ExecuteAsync ( CommandType _command, int iTaskID, AsyncWorkerObject awoObj )
		{
			// Marking the command IN_PROGRESS and linking the task id before any device work lets
			// the command be traced to its task even if a later step throws.
			CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.IN_PROGRESS );
			CommandInterpreterDB.SetCommandTaskId ( _command.id, iTaskID );

			CommunicationSystem pcsConfig = new CommunicationSystem ( );
			GetUpdatedStatusCommandType command = ( GetUpdatedStatusCommandType ) _command;
			bool finishedSuccessfully = false;
			
			try
			{
				Device deviceRef =  new Device( (IGlobalSettings) GS );

				AsyncTaskInfo ati = awoObj.GetTaskInfo ( iTaskID );
				// Task info can be null; every progress update below is guarded for that case.
				if ( ati != null )
					ati.TotalDevices = command.commandParameters.devicePassport.Length;

				// statusDesc is reused across both loops, so a device's recorded status is
				// whatever the last branch set it to.
				CommandStatusDesc statusDesc = CommandStatusDesc.PENDING;
				ArrayList alBadDevices = new ArrayList ( );
				ArrayList alValidDevices = new ArrayList ( );

				//make sure each device is valid and in the db (finds its id)
				foreach ( Obrefen.GALDELOR.RemoteDeviceManagement.DevicePassportType devicePassport in command.commandParameters.devicePassport )
				{

					// A negative id means the passport did not resolve to a known printer.
					int iPrinter= GetPrinterID ( devicePassport );
					
					// The association is written even for a negative id, so invalid devices still
					// appear in the per-command device list read back later.
					CommandInterpreterDB.AddCommandDeviceAssocEntry ( _command.id, iPrinter );
					if ( iPrinter < 0 )
					{
						alBadDevices.Add ( devicePassport.uniqueId );
						CommandInterpreterDB.SetStatusForDevice ( _command.id, iPrinter, ( int )CommandStatusDesc.INVALID_DEVICE );
						statusDesc = CommandStatusDesc.INVALID_DEVICE;
					}//if
					else
					{
						alValidDevices.Add ( iPrinter );
					}//else
				}//foreach

				//do the actual updating
				bool addedMeters = false;
				// Only resolved printers are refreshed, so invalid devices never count toward
				// progress. With 4 passports and 1 invalid, progress stops at 75.
				foreach( int iPrinter in alValidDevices )
				{
					try
					{
						deviceRef.updateDeviceStatusNow( iPrinter, false, pcsConfig, true );
						// One successful device is enough for the whole command to be reported as
						// successful.
						statusDesc = CommandStatusDesc.SUCCESSFULLY_COMPLETED;
						addedMeters = true;
					}//try
					catch ( SqlException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}//catch
					catch ( System.ArgumentNullException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}//catch
					catch ( System.ArgumentException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}//catch
					catch ( NotSupportedException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}//catch

					// Written after every attempt, whether it succeeded or failed, so each valid
					// device has a final status.
					CommandInterpreterDB.SetStatusForDevice ( _command.id, iPrinter, ( int ) statusDesc );

					//THREADED Operation
					if ( ati != null )
					{
						ati.CurrentDevicesComplete += 1;
						// Integer division rounds down. With 3 devices the steps are 33, 66, 100.
						// The divisor is the full passport count, including invalid devices.
						ati.PercentComplete = ati.CurrentDevicesComplete * 100 / command.commandParameters.devicePassport.Length ;
					}//if

				}//foreach

				//populate the results with the statuses
				GetUpdatedStatusCommandReturnType result = ( GetUpdatedStatusCommandReturnType ) GetCommandReturn ( _command.id );
				// Invalid devices are passed in by unique id, because they have no database id to
				// look up.
				result.returnParameters.deviceStatus = GetDeviceStatuses ( _command.id, alBadDevices );

				// Overall success needs at least one device refreshed without an exception, even
				// if others failed or were invalid.
				if ( addedMeters )
				{
					CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.SUCCESSFULLY_COMPLETED );
					GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_SUCCESS ;
					// Transmitted meter entries are written only on the DSC platform family, and
					// for every valid device, including ones whose refresh threw.
					if ( ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC )
					{
						Obrefen.CWW.CWWLib.DeviceDB deviceDb = new Obrefen.CWW.CWWLib.DeviceDB(GS.Dsn);
						deviceDb.addTransmittedMeterEntries ( alValidDevices );
					}
				}//if
				else
				{
					CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.FAILED );
					GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				}//else


				//THREADED
				CommandInterpreter.ReportCommandResults ( _command.id, result );
				
				// Set once results have been reported, so a later failure in logging does not
				// report the command a second time from finally.
				finishedSuccessfully = true;

				LogCommandActivity ( addedMeters, GetIPAddressListForProcessedDevices ( _command.id ) );

                GS.gs_assetMgrRemoteCmdLastCmdDate = System.DateTime.Now;
                

			}//try
			catch( System.NotSupportedException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				// Each handler below records UNKNOWN_ERROR locally but reports a failure return
				// whose status is COMMUNICATION_ERROR.
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.Data.SqlClient.SqlException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Net.WebException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Web.Services.Protocols.SoapException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Net.Sockets.SocketException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.ApplicationException ae )
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(ae);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, ae.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.Runtime.Remoting.RemotingException re )
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(re);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_GETSTATUS_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, re.Message ) );
				finishedSuccessfully = true;
			}//catch
	
			finally
			{
				// Covers exceptions with no catch clause above. The exception still propagates
				// after this block.
				if ( !finishedSuccessfully )
				{
					ErrorLog.getInstance().logError ("Unhandled Exception Occurred in CommandHandlerGetStatus.cs : ExecuteAsync Method");
					CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
					CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, "Unhandled Exception Occurred" ) );
				}
			}// finally

		}//ExecuteAsync

		/// <summary>
		/// Builds the success return with printer data for every device id linked to the command,
		/// including the negative ids of invalid devices.
		/// </summary>
		public override CommandReturnType GetCommandReturn ( string commandId )
		{
			GetUpdatedStatusCommandReturnType returnCommand = new GetUpdatedStatusCommandReturnType();
			returnCommand.returnParameters = new GetUpdatedStatusReturnParamType();
			
			ArrayList deviceIdList = CommandInterpreterDB.GetDeviceIdsForCommandId( commandId);
			returnCommand.returnParameters.printer = DeviceFacade.GetAllPrinterDataForIds( deviceIdList, true );
            

			return returnCommand;
		}//GetCommandReturn


		/// <summary>
		/// Hides the base method with new, so only calls made through this class type reach this
		/// version.
		/// </summary>
		public new CommandReturnType GetCommandReturnForFailure ( string commandId, string message )
		{
			GetUpdatedStatusCommandReturnType returnCommand = new GetUpdatedStatusCommandReturnType();
			returnCommand.status = new CommandStatusType();
			returnCommand.status.statusDesc = CommandStatusDesc.COMMUNICATION_ERROR;
			returnCommand.status.message = message;
			returnCommand.status.timeFinished = System.DateTime.Now;
			returnCommand.status.timeFinishedSpecified = true;
			returnCommand.status.commandId = commandId;
			returnCommand.returnParameters = new GetUpdatedStatusReturnParamType();
			return returnCommand;
		}//GetCommandReturnForFailure

	}//class
}//namespace
