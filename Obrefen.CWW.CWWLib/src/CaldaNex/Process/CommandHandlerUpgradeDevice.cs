using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Text;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using CaldaNex.Process.CommunicationProxy;
using CaldaNex.Utilities;
using System.Reflection;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;

namespace CaldaNex.Process
{
	[Serializable]
	public class CommandHandlerUpgradeDevice : CommandHandler
	{
		public CommandHandlerUpgradeDevice() { }

		public override string GetCommandTypeDesc()
		{
			return LanguageUtil.GetString("SDE_UPGRADE_DEVICE");
		}

		public override string GetCommandTypeDescForLog()
		{
			return "SDE_UPGRADE_PRNTER";
		}

		public override System.Type GetCommandType()
		{
			return typeof(UpdateFirmwareCommandType);
		}

		public const int CommunicationErrorWithDevice = 101;

		public override void ExecuteAsync(CommandType cmdType, int iTaskID, AsyncWorkerObject awoObj)
		{
			UpdateFirmwareCommandType command = (UpdateFirmwareCommandType)cmdType;
			UpdateFirmwareCommandReturnType statReturn = (UpdateFirmwareCommandReturnType)GetCommandReturn(command.id);
			CommandStatusDesc res_stat = CommandStatusDesc.inprocess;
			System.Collections.ArrayList devicesNotFound = new System.Collections.ArrayList();
			List<int> upgradeDevList = new List<int>();
			string upgradeFilePath = null;
			Obrefen.CWW.CWWLib.ManfType manfType = Obrefen.CWW.CWWLib.ManfType.Other;
			string modelName = null;
			int fileId = -1;
			bool executedSuccessFully = false;

			try
			{
				CommandInterpreterDB.UpdateCommandStatus(command.id, res_stat);
				CommandInterpreterDB.SetCommandTaskId(command.id, iTaskID);
				UpgradePrinter.PrinterUpgradeType upgradeType = UpgradePrinter.PrinterUpgradeType.Unknown;
				FirmwareUpgradeEnums.PrinterUpgradeFileType upgradeFileType = FirmwareUpgradeEnums.PrinterUpgradeFileType.FirmwareFile;
				//Get the model and manufacturer type
				if (!(command.commandParameters.devicePassport.Length == 0))
				{
					int devId = this.GetPrinterID(command.commandParameters.devicePassport[0]);
					Obrefen.CWW.CWWLib.Device dev = new Obrefen.CWW.CWWLib.Device(this.GS);
					manfType = dev.getManufactureType(devId);
					modelName = Obrefen.CWW.CWWLib.Device.GetModelByMacAddress(command.commandParameters.devicePassport[0].macAddress);

					DeviceDB devDB;

					// The upgrade method is decided from the first device's manufacturer only. For
					// HP, the type comes from the command; if it is unspecified or another value,
					// the type stays Unknown but the command still proceeds.
					switch ((Obrefen.CWW.CWWLib.ManfType)manfType)
					{
						case Obrefen.CWW.CWWLib.ManfType.Obrefen:
							devDB = new DeviceDB(GS.Dsn);
							if (devDB.IsUpgradeSupported(devId))
							{
								upgradeType = (UpgradePrinter.PrinterUpgradeType) devDB.getPrinterUpgradeType(devId);
							}
							else
							{
								// This failure code is set even though the device loop below still
								// runs, so devices are registered but nothing is downloaded.
								res_stat = CommandStatusDesc.failtotalcommoff;
							}
							break;
						case Obrefen.CWW.CWWLib.ManfType.HP:
							if (command.commandParameters.typeSpecified)
							{
								if (command.commandParameters.type == FirmwareUpgradeType.dataSocket)
								{
									upgradeType = UpgradePrinter.PrinterUpgradeType.DirectConnection;
								}
								else if (command.commandParameters.type == FirmwareUpgradeType.tftp)
								{
									upgradeType = UpgradePrinter.PrinterUpgradeType.Tftp;
								}
							}
							break;
						case Obrefen.CWW.CWWLib.ManfType.Honeywell:
							devDB = new DeviceDB(GS.Dsn);
							if (devDB.IsUpgradeSupported(devId))
							{
								upgradeType = UpgradePrinter.PrinterUpgradeType.Ftp;
							}
							else
							{
								res_stat = CommandStatusDesc.failtotalcommoff;
							}
							break;
						case Obrefen.CWW.CWWLib.ManfType.Brivotix:
							upgradeType = UpgradePrinter.PrinterUpgradeType.DirectConnection;
							break;
					} //switch
					// Every passport gets an association entry, even when its lookup returns a
					// negative id. Those entries are marked devicenotfound and are kept out of the
					// upgrade list.
					foreach (DevicePassportType dev1 in command.commandParameters.devicePassport)
					{
						int devId1 = this.GetPrinterID(dev1);
						CommandInterpreterDB.AddCommandDeviceAssocEntry(command.id, devId1);
						if (devId1 < 0)
						{
							devicesNotFound.Add(dev1.uniqueId);
							CommandInterpreterDB.SetStatusForDevice(command.id, devId1, (int)CommandStatusDesc.devicenotfound);
						}
						else
						{
							upgradeDevList.Add(devId1);
							CommandInterpreterDB.SetStatusForDevice(command.id, devId1, (int)CommandStatusDesc.inprocess);
						}
					} //foreach
				}
				else
				{
					res_stat = CommandStatusDesc.commerr;
				}

				AsyncTaskInfo taskInfo = awoObj.GetTaskInfo(iTaskID);
				if (taskInfo != null)
					taskInfo.TotalDevices = command.commandParameters.devicePassport.Length;

				upgradeFilePath = command.commandParameters.firmwareLocation;
				bool download = false;

				// Each stage runs only while the status is still inprocess. The first stage that
				// fails sets a specific status, and the later stages are skipped.
				if (res_stat == CommandStatusDesc.inprocess)
				{
					// Only locations starting with "http" are downloaded; any other scheme is
					// rejected as a communication error.
					if (command.commandParameters.firmwareLocation.StartsWith("http"))
					{
						//check if the platform is XDM
						if (ApplicationEntitlement.getInstance().PlatformFamily == Obrefen.CWW.CWWLib.FamilyType.XDMCWW)
						{
							// The XDM platform stores upgrades under the install directory read
							// from the registry. Other platforms use the folder above the
							// executing assembly.
							string tempDir = Common.GetStringValueFromRegistry(CWWConstants.INSTALLDIR_REGKEY, "");
							// The separator is added only when missing, so the path never holds a
							// doubled separator.
							if (tempDir.EndsWith("\\") || tempDir.EndsWith("/"))
							{
								upgradeFilePath = tempDir + "upgrades" + Path.DirectorySeparatorChar;
							}
							else
							{
								upgradeFilePath = tempDir + Path.DirectorySeparatorChar + "upgrades" + Path.DirectorySeparatorChar;
							}
						}
						else
						{
							//get the current dir
							Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
							string tempDir = new FileInfo(new Uri(assembly.CodeBase).LocalPath).Directory.Parent.FullName;
							if (tempDir.EndsWith("\\") || tempDir.EndsWith("/"))
							{
								upgradeFilePath = tempDir + "DeviceUpgradesTemp" + Path.DirectorySeparatorChar;
							}
							else
							{
								upgradeFilePath = tempDir + Path.DirectorySeparatorChar + "DeviceUpgradesTemp" + Path.DirectorySeparatorChar;
							}
						}
						
						//validate path before proceeding
						if (Obrefen.CWW.CWWLib.ApplicationEntitlement.getInstance().PlatformFamily == Obrefen.CWW.CWWLib.FamilyType.DSC)
						{
							if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(upgradeFilePath, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.FIRMWARE_DIRECTORIES_DSC))
							{
							    throw new Exception("ExecuteAsync: Attempt to reference invalid path: " + upgradeFilePath);
							}
						}
						else
						{
							if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(upgradeFilePath, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.FIRMWARE_DIRECTORIES))
							{
							    throw new Exception("ExecuteAsync: Attempt to reference invalid path: " + upgradeFilePath);
							}
						}
						//check if the folder is there or not
						//if not create 
						if (!Directory.Exists(upgradeFilePath))
						{
							Directory.CreateDirectory(upgradeFilePath);
						}
						//generate a timestamped folder
						string prefix = "";
						// The folder name joins day, month, year and hour with no separators, then
						// a random number so concurrent commands get distinct folders.
						// DateTime.Today is midnight, so the hour part is always 0; for example 5
						// March 2024 gives "532024" + "0" + the random value.
						prefix = System.DateTime.Today.Day.ToString() + System.DateTime.Today.Month.ToString() + System.DateTime.Today.Year.ToString()+System.DateTime.Today.Hour.ToString() + new MimeZo.SecurityProvider.SecureRandomNumberGenerator().Next().ToString();
						upgradeFilePath += prefix;
						if (!Directory.Exists(upgradeFilePath))
						{
							Directory.CreateDirectory(upgradeFilePath);
						}
						// The downloaded file is named after the model of the first device only;
						// the whole command shares one file, so all devices in it are assumed to
						// be the same model.
						upgradeFilePath += Path.DirectorySeparatorChar + modelName;

						download = CommunicationManager.Instance().Download(command.commandParameters.firmwareLocation, upgradeFilePath);

						// A true result from Download is not taken on trust; the file must
						// actually exist at the expected path.
						if (download)
						{
							if (!System.IO.File.Exists(upgradeFilePath))
							{
								Logger.logWarning("downloaded firmware file does not exist on the disk. " + upgradeFilePath, this);
								res_stat = CommandStatusDesc.unexpectederr;
							}
						}
						else
						{
							Logger.logError("Communication error while downloading firmware upgrade file from location: " + command.commandParameters.firmwareLocation, this);
							res_stat = CommandStatusDesc.downloadfile;
						}
					}
					else
					{
						Logger.logError("Hosted site firware download URL is not in the correct format. URL is: " + command.commandParameters.firmwareLocation, this);
						res_stat = CommandStatusDesc.commerr;
					}
				}

				// Registering the file and queuing the job happen only after a successful
				// download. Any failure here is reduced to unexpectederr, but it still reaches the
				// per-device and overall reporting below rather than the outer handler.
				if (res_stat == CommandStatusDesc.inprocess)
				{
					try
					{
						PrinterUpgradeFileDB fileDB = new PrinterUpgradeFileDB(GS.Dsn);
						FileInfo upgradeFileInfo = new FileInfo(upgradeFilePath);
						fileId = fileDB.addUpdateFile(modelName, ((int)manfType).ToString(),
										   upgradeFileInfo.DirectoryName, upgradeFileInfo.Name,
										   LanguageUtil.GetString("SDE_UPGRADE_FILE"), (int)upgradeFileInfo.Length, string.Empty, 0, (int)upgradeType, (int)upgradeFileType, (string)null);

						//convert the list of upgrade devices to string of ids separated by ','  
						StringBuilder builder = new StringBuilder();
						foreach (int printerId in upgradeDevList)
							builder.AppendFormat("{0},", printerId);

						// Example: devices 3, 7, 9 give "3,7,9". An empty list gives an empty
						// string.
						string strPrinterIDs = builder.ToString().TrimEnd(',');
						bool willScheduleNow = true;
						DateTime dteScheduled = System.DateTime.Now;

						// With no schedule given, the job is queued to run now using the current
						// time.
						if (command.commandParameters.scheduleDateTimeSpecified)
						{
							willScheduleNow = false;
							dteScheduled = command.commandParameters.scheduleDateTime;

						}

						TaskManager updateMgr = new TaskManager();

						int jobID = updateMgr.AddToUpgradeQueue((fileId).ToString(),
						   willScheduleNow,
						   dteScheduled,
						   "SDE_REMOTE_UPGRADE|" + fileId,
						    PrinterUpgradeTask.getEncrypted(command.commandParameters.userName),
							PrinterUpgradeTask.getEncrypted(command.commandParameters.password),
						   strPrinterIDs,
						   FirmwareUpgradeGlobals.XsmUpgradePollEveryMinutes, FirmwareUpgradeGlobals.XsmUpgradePollDurationMinutes,
						    new Guid(command.id), false, "Obrefen Services Manager",false,
						    0,
						    0,
						    GS.gs_FirmwareUpgradeWindowEnabled,
						    GS.gs_FirmwareUpgradeWindowStartTime,
						    GS.gs_FirmwareUpgradeWindowEndTime);

						if (taskInfo != null)
						{
							// The whole command is counted as one device; for example, with 4
							// passports PercentComplete becomes 1 * 100 / 4 = 25 even though the
							// job covers all four.
							taskInfo.CurrentDevicesComplete += 1;
							taskInfo.PercentComplete = taskInfo.CurrentDevicesComplete * 100 /
								command.commandParameters.devicePassport.Length;
						}

						res_stat = CommandStatusDesc.remotejobstarted;
					}
					catch (System.UnauthorizedAccessException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.Security.SecurityException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.ArgumentOutOfRangeException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.ArgumentNullException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.ArgumentException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.IO.PathTooLongException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.NotSupportedException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.FormatException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.ObjectDisposedException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
                    catch (System.InvalidOperationException e)
                    {
						Logger.logError(e);
                        res_stat = CommandStatusDesc.unexpectederr;
                    }
                    catch (SqlException e)
                    {
						Logger.logError(e);
                        res_stat = CommandStatusDesc.unexpectederr;
                    }
					catch (System.Configuration.ConfigurationErrorsException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.InvalidCastException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch (System.IO.IOException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
					catch(System.OverflowException e)
					{
						Logger.logError(e);
						res_stat = CommandStatusDesc.unexpectederr;
					}
				}

				// Every found device receives the same final status, whether remotejobstarted or a
				// failure code. Devices that were not found keep their devicenotfound status.
				foreach (int devId in upgradeDevList)
					CommandInterpreterDB.SetStatusForDevice(command.id, devId, (int) res_stat);

				statReturn.returnParameters.deviceStatus = this.GetDeviceStatuses(command.id, devicesNotFound);

				// remotejobstarted means the job was only queued. Completion is reported later
				// through ReportCommandStatusToXsm; any other status closes the command here as
				// complete.
				if (res_stat == CommandStatusDesc.remotejobstarted)
				{
					CommandInterpreterDB.UpdateCommandStatus(command.id, CommandStatusDesc.remotejobstarted);
					GS.gs_assetMgrRemoteCmdLastStatus = (int)ServicesAgentStatusType.SuccessfullyCompleted;
					LogCommandActivity(true, this.GetIPAddressListForProcessedDevices(command.id));
				}
				else
				{
					CommandInterpreterDB.UpdateCommandStatus(command.id, CommandStatusDesc.complete);
					GS.gs_assetMgrRemoteCmdLastStatus = (int)ServicesAgentStatusType.UnSuccessfullyCompleted;
					LogCommandActivity(false, this.GetIPAddressListForProcessedDevices(command.id));
				}
				CommandInterpreter.ReportCommandResults(command.id, statReturn);
				executedSuccessFully = true;
				GS.gs_assetMgrRemoteCmdLastCmdDate = System.DateTime.Now;
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.UnauthorizedAccessException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.Security.SecurityException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.ArgumentOutOfRangeException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.ArgumentNullException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.ArgumentException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.IO.PathTooLongException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.NotSupportedException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.FormatException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.ObjectDisposedException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
            catch (System.InvalidOperationException e)
            {
                res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
            }
            catch (SqlException e)
            {
                res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
            }
			catch (System.Configuration.ConfigurationErrorsException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.InvalidCastException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.IO.IOException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch(System.OverflowException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.Net.Sockets.SocketException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (System.ApplicationException e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, e);
				executedSuccessFully = true;
			}
			catch (Exception e)
			{
				res_stat = this.HandleExceptionInExecuteAsync(command, statReturn, res_stat, upgradeFilePath, fileId, (System.Exception)e);
				executedSuccessFully = true;
			}
			finally
			{
				// Every catch above sets executedSuccessfully, so this runs only when an exception
				// escapes a handler itself, such as one thrown inside
				// HandleExceptionInExecuteAsync, or when the try body exits some other way.
				if (!executedSuccessFully)
				{
                    ErrorLog.getInstance().logError("Unhandled Exception Occurred in CommandHandlerUpgradeDevice.cs : ExecuteAsync Method");
					CommandInterpreterDB.UpdateCommandStatus(command.id, CommandStatusDesc.unexpectederr);
					CommandInterpreter.ReportCommandResults(command.id, this.GetCommandReturnForFailure(command.id, "Unhandled exception occurred"));
				}
			}
		}

		/// <summary>
		/// Marks the command unexpectederr, reports it, then removes the downloaded file and its
		/// database row. The status is persisted before cleanup, so a cleanup failure cannot leave
		/// the command in process; cleanup errors are only logged.
		/// </summary>
		private CommandStatusDesc HandleExceptionInExecuteAsync(UpdateFirmwareCommandType command, UpdateFirmwareCommandReturnType statReturn, CommandStatusDesc res_stat, string upgradeFilePath, int fileID, System.Exception ex)
		{
			res_stat = statReturn.status.statusDesc = CommandStatusDesc.unexpectederr;
			CommandInterpreterDB.UpdateCommandStatus(command.id, res_stat);
			System.Collections.ArrayList devicesNotFound = new System.Collections.ArrayList();
			foreach (DevicePassportType dev in command.commandParameters.devicePassport)
			{
				int devId = this.GetPrinterID(dev);
				if (devId >= 0)
					CommandInterpreterDB.SetStatusForDevice(command.id, devId, (int)res_stat);
				else
					devicesNotFound.Add(dev.uniqueId);
			}
			statReturn.returnParameters.deviceStatus = this.GetDeviceStatuses(command.id, devicesNotFound);
			CommandInterpreter.ReportCommandResults(command.id, statReturn);
			Logger.logError(ex);
			//Removes the file from file system and database.
			GS.gs_assetMgrRemoteCmdLastStatus = (int)ServicesAgentStatusType.UnSuccessfullyCompleted;
			try
			{
				// File.Delete does nothing when the file is absent, but throws
				// ArgumentNullException when the path is null, which happens if the command failed
				// before firmwareLocation was read. That case lands in the ArgumentNullException
				// catch below.
				System.IO.File.Delete(upgradeFilePath);
				//removes the row in DB as well only when the file is inserted into DB 
				if (fileID != -1)
				{
					PrinterUpgradeFileDB fileDB = new PrinterUpgradeFileDB(GS.Dsn);
					fileDB.deleteFileById(fileID);
				}
			}
			catch (System.UnauthorizedAccessException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.ArgumentNullException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.ArgumentException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.IO.PathTooLongException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.NotSupportedException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.ObjectDisposedException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
            catch (System.InvalidOperationException e)
            {
                Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
            }
            catch (SqlException e)
            {
                Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
            }
			catch (System.Configuration.ConfigurationErrorsException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.InvalidCastException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.IO.IOException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch(System.OverflowException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.Web.Services.Protocols.SoapException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.ApplicationException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.Runtime.Remoting.RemotingException e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			catch (System.Exception e)
			{
				Logger.logError(string.Format("Error deleting upgrade file '{0}':", upgradeFilePath), e);
			}
			return res_stat;
		}

		public override CommandReturnType GetCommandReturn(string commandId)
		{
			UpdateFirmwareCommandReturnType statReturn = new UpdateFirmwareCommandReturnType();
			statReturn.status = new CommandStatusType();
			statReturn.status.commandId = commandId;
			statReturn.status.timeFinished = System.DateTime.Now;
			statReturn.status.timeFinishedSpecified = true;
			statReturn.returnParameters = new UpdateFirmwareReturnParamType();
			return statReturn;
		}

		public CommandReturnType GetCommandReturnForFailure(string commandId, string message)
		{
			UpdateFirmwareCommandReturnType result = (UpdateFirmwareCommandReturnType)this.GetCommandReturn(commandId);
			result.status.statusDesc = CommandStatusDesc.unexpectederr;
			result.status.message = message;
			return result;
		}

		/// <summary>
		/// Rebuilds the return from the stored command and device statuses. This lets it report
		/// after the handler instance that ran the command is gone.
		/// </summary>
		public static void ReportCommandStatusToXsm(Guid RemoteCommandID)
		{
			CommandHandlerUpgradeDevice declCmdHndlr = new CommandHandlerUpgradeDevice();
			UpdateFirmwareCommandReturnType returnCmdType = (UpdateFirmwareCommandReturnType)declCmdHndlr.GetCommandReturn(RemoteCommandID.ToString());
			returnCmdType.status = CommandInterpreterDB.GetCommandStatus(RemoteCommandID.ToString());
			returnCmdType.returnParameters.deviceStatus = GetDeviceStatuses(RemoteCommandID.ToString(), new List<string>());
			// Send it to the XSM

			CommandInterpreter.ReportCommandResults(RemoteCommandID.ToString(), returnCmdType);
		}

		/// <summary>
		/// nonExistantDevices is not used; statuses come from the instance method for the command
		/// id alone.
		/// </summary>
		public static DeviceCommandStatusType[] GetDeviceStatuses(string commandId, List<string> nonExistantDevices)
		{
			CommandHandlerUpgradeDevice declCmdHndlr = new CommandHandlerUpgradeDevice();
			return declCmdHndlr.GetDeviceStatuses(commandId);
		}

		/// <summary>
		/// Only the finished states are localized; any other status falls back to its enum name.
		/// </summary>
		public static string ConvertStatusToLocalizedString(FirmwareUpgradeEnums.TaskStatus status)
		{
			switch (status)
			{
				case Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Completed:
					return LanguageUtil.GetString("SDE_COMPLETED");
				case Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopped:
					return LanguageUtil.GetString("SDE_CANCELLED");
				case Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Error:
					return LanguageUtil.GetString("SDE_FAILED");
				default:
					return status.ToString();
			}
		}

		/// <summary>
		/// Null or completed tasks are left alone. For remote commands, both the command and each
		/// of its devices are marked cancelled before the status is reported.
		/// </summary>
		public static void CancelUpgrade(Task task)
		{
			if (task != null && task.Status != FirmwareUpgradeEnums.TaskStatus.Completed)
			{
				PrinterUpgradeTaskDB dbObj = new PrinterUpgradeTaskDB(GlobalSettings.getInstance().Dsn);

				dbObj.setStatus((int)Obrefen.CWW.CWWLib.PrinterUpgradeTask.UserStatus.Cancelled, task.TaskID);
				if (task.IsRemoteCommand)
				{
					
					CommandInterpreterDB.UpdateCommandStatus(task.RemoteCommandID.ToString(), CommandStatusDesc.cancelled);
					DeviceCommandStatusType[] devCmds = CommandHandlerUpgradeDevice.GetDeviceStatuses(task.RemoteCommandID.ToString(), new List<string>());

					foreach (DeviceCommandStatusType devCmd in devCmds)
					{
						DeviceDB _deviceDB = new DeviceDB(GlobalSettings.getInstance().Dsn);
						// Per-device statuses are keyed by device GUID, so each one is converted
						// back to the internal printer id before updating.
						int deviceId = _deviceDB.GetPrinterIDByGUID(new Guid(devCmd.deviceId));
						CommandInterpreterDB.SetStatusForDevice(task.RemoteCommandID.ToString(), deviceId, (int)CommandStatusDesc.cancelled);
					}
					CommandHandlerUpgradeDevice.ReportCommandStatusToXsm(task.RemoteCommandID);
				}
			}
		}
	}
}
