using System;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using CaldaNex.Utilities;
using System.Web.Services.Protocols;
using System.Net;
using System.Net.Sockets;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using CaldaNex.Process.DeviceManager;

namespace CaldaNex.Process
{
	/// <summary>
	/// Summary description for CommandHandlerPrintTestPage.
	/// </summary>
	[Serializable]
	public class CommandHandlerPrintTestPage : CommandHandler
	{
		/// <summary>
		/// Returns the localized label for this command type, for display.
		/// </summary>
		public override string GetCommandTypeDesc ( )
		{
			return ( LanguageUtil.GetString ( "SDE_PRINT_TEST_PAGE3" ) );
		}//GetCommandTypeDesc

		/// <summary>
		/// Returns the fixed resource key rather than the localized text, so log entries read the
		/// same in any UI language.
		/// </summary>
		public override string GetCommandTypeDescForLog ( )
		{
			return ( "SDE_PRINT_TEST_PAGE3" );
		}//GetCommandTypeDescForLog		
		
		/// <summary>
		/// Tells the dispatcher which incoming command type this handler accepts; ExecuteAsync
		/// casts to it.
		/// </summary>
		public override Type GetCommandType ( )
		{
			return typeof( Obrefen.GALDELOR.RemoteDeviceManagement.PrintTestPageCommandType );
		}//GetCommandType

		/// <summary>
		/// Prints a test page on each listed printer, records a status per device and overall, and
		/// reports the result back. The loop stops early if the task is canceled.
		/// </summary>
		public override void ExecuteAsync ( CommandType _command, int iTaskID, AsyncWorkerObject awoObj )
		{
			// Marking the command IN_PROGRESS and linking the task id first lets the command be
			// traced to its task even if a later step throws.
			CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.IN_PROGRESS );

			
			CommandInterpreterDB.SetCommandTaskId ( _command.id, iTaskID ); 

			PrintTestPageCommandType command = ( PrintTestPageCommandType ) _command;
			bool finishedSuccessfully = false;
			
			try
			{
				CommandStatusDesc statusDesc = CommandStatusDesc.PENDING;
				ArrayList alBadDevices = new ArrayList ( );
				ArrayList alValidDevices = new ArrayList ( );

				//make sure each device is valid and in the db (finds its id)
				foreach ( Obrefen.GALDELOR.RemoteDeviceManagement.DevicePassportType devicePassport in command.commandParameters.devicePassport )
				{

					// A negative id means the passport did not resolve to a known printer.
					int iPrinter = GetPrinterID ( devicePassport );
					
					// The association is written even for a negative id, so invalid devices still
					// appear in the per-command device list.
					CommandInterpreterDB.AddCommandDeviceAssocEntry ( _command.id, iPrinter );
					if ( iPrinter < 0 )
					{
						alBadDevices.Add ( devicePassport.uniqueId );
						CommandInterpreterDB.SetStatusForDevice ( _command.id, iPrinter, ( int ) CommandStatusDesc.INVALID_DEVICE );
						statusDesc = CommandStatusDesc.INVALID_DEVICE;
					}//if
					else
					{
						alValidDevices.Add ( iPrinter );
					}//else
				}//foreach

				// Task info is fetched after validation here, unlike the status handler. Without
				// it, cancellation is never checked.
				AsyncTaskInfo ati = awoObj.GetTaskInfo ( iTaskID );
				if ( ati != null )
					ati.TotalDevices = command.commandParameters.devicePassport.Length ;

				//do the actual updating
				bool passFlag = false;
				bool canceled = false;
				// Only resolved printers get a page, so invalid devices never count toward
				// progress.
				foreach( int iPrinter in alValidDevices )
				{

					//THREADED Operation
					if ( ati != null && !awoObj.ContinueTask ( iTaskID ) )
					{
						// After a cancel, the overall status set below keeps CANCELED rather than
						// replacing it with SUCCESSFULLY_COMPLETED or FAILED.
						CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.CANCELED );
						canceled = true;
						break;
					}//if
					try
					{
						// A false result is recorded as FAILED rather than as an error, because
						// the call completed without throwing.
						bool pagePrinted = DeviceFacade.TroubleShootPrintTestPage ( iPrinter, command.commandParameters.languageIdentifier );
						if ( pagePrinted )
						{
							statusDesc = CommandStatusDesc.SUCCESSFULLY_COMPLETED;
							passFlag = true;
						}//if
						else
						{
							statusDesc = CommandStatusDesc.FAILED;
						}
					}//try
					catch( System.ArgumentOutOfRangeException e )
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
					catch ( NotSupportedException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}//catch
					catch ( System.Text.EncoderFallbackException e )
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
					catch ( SqlException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}
					catch ( System.FormatException e )
					{
						/* Bug 610, changed code to catch the exception through ErrorLog */ 
						ErrorLog.getInstance().logError(e);				
						statusDesc = CommandStatusDesc.UNKNOWN_ERROR;
					}
				
					// Written after every attempt, so each processed device has a final status.
					// Devices skipped by cancellation get no status here.
					CommandInterpreterDB.SetStatusForDevice ( _command.id, iPrinter, ( int ) statusDesc );


					//THREADED Operation
					if ( ati != null )
					{
						ati.CurrentDevicesComplete += 1;
					// Integer division rounds down. With 4 passports, progress moves by 25 per
					// device, and the divisor includes invalid devices.
					ati.PercentComplete = ati.CurrentDevicesComplete * 100 / command.commandParameters.devicePassport.Length ;
					}//if
				}//foreach
				PrintTestPageCommandReturnType result = ( PrintTestPageCommandReturnType ) GetCommandReturn ( _command.id );
				// Invalid devices are passed in by unique id, because they have no database id to
				// look up.
				result.returnParameters.deviceStatus = GetDeviceStatuses ( _command.id, alBadDevices );

				// The command counts as successful if at least one page printed, even if other
				// devices failed or were invalid.
				if ( passFlag )
				{
					if ( !canceled )
						CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.SUCCESSFULLY_COMPLETED );
					GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_SUCCESS ;
				}//if
				else
				{
					if ( !canceled )
						CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.FAILED );
					GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				}//else


				//report the status to the WEB and clients
				//THREADED operation
				CommandInterpreter.ReportCommandResults ( _command.id, result );
				
				// Set once results have been reported, so a later failure in logging does not
				// report the command a second time from finally.
				finishedSuccessfully = true;

				LogCommandActivity ( passFlag, GetIPAddressListForProcessedDevices ( _command.id ) );

				GS.gs_assetMgrRemoteCmdLastCmdDate = System.DateTime.Now;

			}//try
			catch( System.ArgumentNullException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.ArgumentException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.OverflowException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.NotSupportedException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Data.SqlClient.SqlException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Net.WebException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Web.Services.Protocols.SoapException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}
			catch( System.Net.Sockets.SocketException e ) 
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(e);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, e.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.ApplicationException ae )
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(ae);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, ae.Message ) );
				finishedSuccessfully = true;
			}//catch
			catch( System.Runtime.Remoting.RemotingException re )
			{
				/* Bug 610, changed code to catch the exception through ErrorLog */ 
				ErrorLog.getInstance().logError(re);				
				CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
				GS.gs_assetMgrRemoteCmdLastStatus = ( int ) CommandManager.CommandStatus.LASTCMD_PRINTTESTPAGE_FAILURE ;
				CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, re.Message ) );
				finishedSuccessfully = true;
			}//catch
	
			finally
			{
				// Covers exceptions with no catch clause above. The exception still propagates
				// after this block.
				if ( !finishedSuccessfully )
				{
					ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerPrintTestPage.cs : ExecuteAsync Method");
					CommandInterpreterDB.UpdateCommandStatus ( _command.id, CommandStatusDesc.UNKNOWN_ERROR );
					CommandInterpreter.ReportCommandResults ( _command.id, GetCommandReturnForFailure ( _command.id, "Unhandled Exception Occurred" ) );
				}
			}// finally
		}//ExecuteAsync

		/// <summary>
		/// The success return carries no per-printer data. Callers fill in deviceStatus afterward.
		/// </summary>
		public override CommandReturnType GetCommandReturn ( string commandId )
		{
			
			PrintTestPageCommandReturnType returnCommand = new PrintTestPageCommandReturnType();

			returnCommand.returnParameters = new PrintTestPageReturnParamType();

			return returnCommand;
		}//GetCommandReturn


		/// <summary>
		/// Hides the base method with new. Unlike the status handler, this failure return reports
		/// FAILED rather than COMMUNICATION_ERROR.
		/// </summary>
		public new CommandReturnType GetCommandReturnForFailure ( string commandId, string message )
		{
			
			PrintTestPageCommandReturnType returnCommand = new PrintTestPageCommandReturnType();
			returnCommand.status = new CommandStatusType();
			returnCommand.status.statusDesc = CommandStatusDesc.FAILED;
			returnCommand.status.message = message;
			returnCommand.status.timeFinished = System.DateTime.Now;
			returnCommand.status.timeFinishedSpecified = true;
			returnCommand.status.commandId = commandId;
			returnCommand.returnParameters = new PrintTestPageReturnParamType();
			return returnCommand;
		}//GetCommandReturnForFailure
	}//class
}//namespace
