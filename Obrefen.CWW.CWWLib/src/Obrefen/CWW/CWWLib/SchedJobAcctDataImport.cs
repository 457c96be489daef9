using System;
using System.Collections.Generic;

using Obrefen.CWW.Discovery;
using Obrefen.Scheduler;
using Obrefen.CWW.Discovery.IxdeLix;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using MimeZo.SecurityProvider;
using TalriraFile = Obrefen.CWW.Discovery.IxdeLix.NonComPlus.TalriraFile;

namespace Obrefen.CWW.CWWLib
{
	/// SchedJobAcctDataImport.cs
	public class SchedJobAcctDataImport : SchedulerEvent, IAutoFileImport
	{
		public const string SchedJobAcctDataImportEventName = "JobAcctImport";
		public static string IMPORT_TYPE_NAME = "Jobs";
		public static string IMPORT_DIR_NAME = "ImportJobs";

		private readonly List<string> filePatternList = new List<string>(new string[] { "*.csv", "*.txt" });

		#region CTs
		/// <summary>Normal constructor</summary>
		public SchedJobAcctDataImport() : base(false) 
		{
			EventName=SchedJobAcctDataImportEventName;

			// Start of a new thread...
			WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
		}

		/// <summary>Secondary Constructor</summary>
		public SchedJobAcctDataImport(GlobalSettings GS)
			: base(GS, SchedJobAcctDataImportEventName, false)
		{
			// Start of a new thread...
			WakeUpEvent += new wakeUpDelegate(WakeUpEventHandler);
		}
		#endregion

		#region	Methods
		/// <summary>
		/// Sets the import event to NEVER in the scheduler only while auto import is off; otherwise
		/// it leaves the event unchanged.
		/// </summary>
		public void DisableScheduledEvent()
		{
			//disable JobAccounting scheduled task if auto import is disabled.
			if (!GS.gs_JobAccountingAutoImportEnabled)
			{
				//change also the interval type in the db
				BradaVia scheduler = Common.getScheduler(GS);
				scheduler.SetEventIntervalType(SchedJobAcctDataImportEventName, IntervalEnum.NEVER);
			}
		}

		/// <summary>
		/// Update the option to Default if the configured job import directory is the Network share path
		/// So that we will not import the job if the config dir is the network's path.
		/// </summary>
		public void UpdateJobImportDirectoryStatus()
		{
			//set the option as default
			GS.gs_CustomJobImportDirectory = false;
			GS.gs_JobAccountingAutoImportEnabled = false;
		}

		#region WakeUpEventHandler
		/// <summary>
		/// WakeUpEventHandler called when JobAccounting scheduled event task is trigger.
		/// It will start the job importing either in the default or configured directory.
		/// </summary>
		/// <param name="strParam"></param>
		/// <param name="devicesAttempted"></param>
		/// <param name="devicesAnswered"></param>
		/// <param name="success"></param>
		public void WakeUpEventHandler(String strParam, out int devicesAttempted, out int devicesAnswered, out bool success) 
		{
			success					= false;
			devicesAttempted		= 0;
			devicesAnswered			= 0;

			// If we are here then we know CWWPro exists, but just in case.
			if	( !CWWPro )
			{
				return;
			}
			
			try
			{
				string dir = GS.gs_JobImportDirectory;
				bool isDriveAvailable = false;

				//Allow import if its directory is Removable.
				if(string.IsNullOrEmpty(dir))
				{
					//do not import anything if the directory is either null or empty.
					return;
				}

				// For a path with no drive, only the drive presence is checked; the network share
				// test applies only to paths with a drive.
				if(Common.IsDirectoryOnly(dir))  //path is not having drive info.
				{
					isDriveAvailable = Common.IsDrivePresent(dir);
					if(!isDriveAvailable)
					{
						//set the import directory as default storing import result
						RestrictJobImport(dir);
						return;
					}
				}
				else
				{
					isDriveAvailable = Common.IsDrivePresent(dir);
					if(isDriveAvailable)
					{
						bool IsNetworkPath = Common.IsNetworkSharedPath(dir); //it can be removable or mounted local directory

						if(IsNetworkPath)
						{
							//set the import directory as default storing import result
							RestrictJobImport(dir);
							return;
						}
					}
					else
					{
						RestrictJobImport(dir);
						return;
					}
				}
				

				// Reached only when the directory passed the checks above; it imports *.csv and
				// *.txt files through ImportFile.
				AutoFileImport jobAccountingDataImport = new AutoFileImport(IMPORT_TYPE_NAME, IMPORT_DIR_NAME, filePatternList, this, GS);
				jobAccountingDataImport.ImportFiles();
			}
			catch(System.IO.IOException ioe)
			{
				this.Logger.logError("Error during job accounting data monitoring.", ioe);
			}
			catch(System.FormatException fe)
			{
				this.Logger.logError("Error during job accounting data monitoring.", fe);
			}
			catch(System.ArgumentException ae)
			{
				this.Logger.logError("Error during job accounting data monitoring.", ae);
			}
			catch(System.Exception e)
			{
				this.Logger.logError("Error during job accounting data monitoring.", e);
			}
		}

		/// <summary>
		/// Order matters: UpdateJobImportDirectoryStatus clears the auto import flag, and
		/// DisableScheduledEvent acts only when that flag is false.
		/// </summary>
		private void RestrictJobImport(string dirPath)
		{
			ErrorLog.getInstance().logInfo("Auto Job runs stops because the previously defined path was a network path."
																						+"Previous Path="+ dirPath); 
				
			// The parameter is reused to hold the new default directory; the old path has already
			// been logged.
			dirPath = AutoFileImport.CreateDefaultImportDirectory(SchedJobAcctDataImport.IMPORT_DIR_NAME);

			//update the custom option to false, enforcing to use forcibly default.
			UpdateJobImportDirectoryStatus();

           	// The path is HTML-encoded before it is stored, and a null default leaves the stored
           	// directory unchanged.
           	if(dirPath != null)
				GS.gs_JobImportDirectory = SecurityCommon.HttpUtilityHtmlEncode(dirPath);

			//Remove this scheduled task because default job import path is provided.
			DisableScheduledEvent();
		}
		#endregion

		#endregion

		#region Properties
		public string ImportDirectoryFullPath 
		{
			get 
			{
				return GS.gs_JobImportDirectory;
			}

			set 
			{
				GS.gs_JobImportDirectory = value;
			}
		}
		#endregion

		/// <summary>
		/// Imports one file, which is always reported 100% complete.
		/// </summary>
		public FileImportStats ImportFile(string fileName)
		{
			FileImportStats fileImportStats = new FileImportStats();

			TalriraFile talriraFile = new TalriraFile();
			ImportJobAccountingData importJobAccountingData = new ImportJobAccountingData(talriraFile.FileGetPath(fileName), talriraFile.FileGetName(fileName));
			importJobAccountingData.importData();
			fileImportStats.PercentCompleted = 100; //we are just done with file importing.
			fileImportStats.RecordsAdded = importJobAccountingData.numOfSuccesses;
			fileImportStats.RecordsErrorCount = importJobAccountingData.numOfFailures;

			// The status is Successful when all records succeeded or the file had no records and
			// no errors. It is PartiallySuccessful when some failed, and Failed when none
			// succeeded and any error occurred.
			if (importJobAccountingData.numOfSuccesses > 0)
			{
				fileImportStats.Status = (importJobAccountingData.numOfFailures > 0 ? FileImportStatus.SuccessfulWithErrors : FileImportStatus.Successful);
			}
			else if (importJobAccountingData.numOfFailures > 0 || importJobAccountingData.AnyDatabaseInsertError || importJobAccountingData.AnyErrorRecordInsertError)
			{
				fileImportStats.Status = FileImportStatus.Failed;
			} 
			else 
			{
				fileImportStats.Status = FileImportStatus.Successful;
			}
			return fileImportStats;
		}
	}
}
