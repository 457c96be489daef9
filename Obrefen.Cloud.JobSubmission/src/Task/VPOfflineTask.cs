using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Cloud.JobSubmission.Notification;
using Obrefen.Logging;

namespace Obrefen.Cloud.JobSubmission.Task
{
	public class VPOfflineTask : VPOfflineTaskBase, IVPOfflineDataContext, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance, so OnStart and ShowDialog on any instance exclude each other:
		/// 1 while one of them runs, 0 otherwise.
		/// </summary>
		private static long usingTask = 0;

		/// <summary>
		/// Returns a new instance on every call; only the static flag above coordinates them.
		/// </summary>
		public static VPOfflineTask GetInstance()
		{
			return new VPOfflineTask();
		}

		protected VPOfflineTask()
		{
		}

		private List<VirtualPrintDeviceInformation> _Printers;
		private VirtualPrintDeviceInformation _selectedPrinter;
		private string _PrintStatusImage;
		private string _PrintStatusMessage;
		private VPOfflinePrintingStatus _PrintingStatus;
		private JobOfflineActionResult _PrintResult;

		public Obrefen.Cloud.CommonVPClient.XmlFile.ConvertedJob Job { get; protected set; }
		public string JobDocumentName
		{
			get
			{
				if (Job == null) return string.Empty;
				return Job.GetDocumentName();
			}
		}

		public override bool IsAuthenticationRequired
		{
			get
			{
				return false;
			}
		}

		protected override void OnStart(string authenticationToken)
		{
			// A second caller while the flag is 1 only logs and returns, so it raises no completed
			// event.
			if (Interlocked.Exchange(ref usingTask, 1) == 0)
			{
				try
				{
					// Cleared at the start of each run so nothing from a previous run carries
					// over.
					base._lastChangedEventArgs = null;
					base._lastCompletedEventArgs = null;
					var uploadResult = new JobOfflineActionResult();

					if (base.TaskData != null)
					{
						try
						{
							switch (base.TaskData.Action)
							{
								case VPNotificationAction.Upload:
									uploadResult = new JobOfflineActionResult() { Action = JobOfflineActionEnum.Upload };
									break;
								// The result starts as Upload, so if the dialog throws or is
								// closed without printing, the job is still uploaded later.
								case VPNotificationAction.Show:
									ClientLogger.Log("Offline dialog is being invoked.", "JobSubmission", ClientLogLevel.Debug);
									uploadResult = new JobOfflineActionResult() { Action = JobOfflineActionEnum.Upload };
									// Must run before the form opens: it loads the job and
									// printers and resets PrintingStatus to PrintingIgnored, which
									// is the marker for "no print started".
									InitializeBinding();
									IOfflineForm form = new OfflineForm(null, Guid.Empty);
									form.ShowDialog(this);
									break;
								default:
									break;
							}
						}
						catch (Exception ex)
						{
							ClientLogger.Log(string.Format("Offline dialog has failed default to upload: {0}", ex.Message), "JobSubmission", ClientLogLevel.Debug);
							uploadResult = new JobOfflineActionResult() { Action = JobOfflineActionEnum.Upload };
						}
					}
					ClientLogger.Log(string.Format("Offline task completing with result: {0}", uploadResult.Action), "JobSubmission", ClientLogLevel.Debug);
					// Any status other than PrintingIgnored means StartPrinting was called, so
					// Print replaces Upload. A print still running when the dialog closes
					// (PrintingProcessing) also counts as Print.
					if (this.PrintingStatus != VPOfflinePrintingStatus.PrintingIgnored)
					{
						uploadResult = new JobOfflineActionResult() { Action = JobOfflineActionEnum.DirectPrint };
					}
					// Succeed is always true; a dialog failure only shows up as the Upload
					// fallback above.
					base.RaiseCompletedEvent(new OfflineTaskEventAgrs() { UserState = uploadResult, Succeed = true });
				}
				finally
				{
					Interlocked.Exchange(ref usingTask, 0);
				}
			}
			else
			{
				ClientLogger.Log(string.Format("Offline task already running: "), "JobSubmission", ClientLogLevel.Debug);
			}
		}

		public void ShowDialog()
		{
			if (Interlocked.Exchange(ref usingTask, 1) == 0)
			{
				try
				{
					if (base.TaskData != null)
					{
						try
						{
							ClientLogger.Log("Offline dialog is being invoked.", "JobSubmission", ClientLogLevel.Debug);
							InitializeBinding();
							IOfflineForm form = new OfflineForm(null, Guid.Empty);
							form.ShowDialog(this);
						}
						catch (Exception ex)
						{
							ClientLogger.Log(string.Format("Offline dialog has failed default to upload: {0}", ex.Message), "JobSubmission", ClientLogLevel.Debug);
						}
					}
					ClientLogger.Log(string.Format("Offline dialog completing with PrintingStatus: {0}", this.PrintingStatus), "JobSubmission", ClientLogLevel.Debug);
					// When the user did not print, the job is marked for upload. The result is
					// saved before the offline lock file is removed. Nothing is written here when
					// a print was started.
					if (this.PrintingStatus == VPOfflinePrintingStatus.PrintingIgnored)
					{
						var convertedJob = new ConvertedJob(base.TaskData.JobFolder);
						convertedJob.SaveOfflineActionResult(new JobOfflineActionResult() { Action = JobOfflineActionEnum.Upload });
						convertedJob.RemoveOffLineLockfile();
					}
				}
				finally
				{
					Interlocked.Exchange(ref usingTask, 0);
				}
			}
			else
			{
				ClientLogger.Log(string.Format("Offline task already running: "), "JobSubmission", ClientLogLevel.Debug);
			}
		}

		private void InitializeBinding()
		{
			this.Job = new ConvertedJob(base.TaskData.JobFolder);
			this.Job.Load();
			// The printer choices come from DPDevices.json in the job folder.
			this.Printers = JSON.Read<List<VirtualPrintDeviceInformation>>(Path.Combine(base.TaskData.JobFolder, "DPDevices.json"), null, false);
			this.PrintingStatus = VPOfflinePrintingStatus.PrintingIgnored;
			// These are preset to the in-progress text and image, so they are already correct when
			// StartPrinting switches the status to processing.
			this.PrintStatusMessage = CommonVPClient.Properties.Strings.SDE_PRINTING;
			this.PrintStatusImage = "../Resources/loading-blue.gif";
		}

		public void StartPrinting(VirtualPrintDeviceInformation selectedItem)
		{
			// The status is set before the background print starts, so the form sees processing at
			// once.
			this.PrintingStatus = VPOfflinePrintingStatus.PrintingProcessing;
			System.Threading.Tasks.Task.Run(() =>
			{
				// This runs on a thread-pool thread, so the PrintResult setter and its
				// PropertyChanged events fire off the UI thread.
				try
				{
					this.PrintResult = JobPrintTask.OfflinePrintDirect(selectedItem, this.Job);
				}
				catch (Exception ex)
				{
					ClientLogger.Log(string.Format("Offline direct print has failed: {0}", ex.Message), "JobSubmission", ClientLogLevel.Debug);
					PrintStatusImage = "../Resources/icon_fault_48.png";
					PrintStatusMessage = CommonVPClient.Properties.Strings.SDE_PRINTING + " " + CommonVPClient.Properties.Strings.SDE_FAILED;
					PrintingStatus = VPOfflinePrintingStatus.PrintingFailed;
				}
			});
		}

		public override VirtualPrintTaskState GetState()
		{
			// Reads the shared flag, so this reports Busy while any instance is in OnStart or
			// ShowDialog.
			if (usingTask == 0)
			{
				return VirtualPrintTaskState.Ready;
			}

			return VirtualPrintTaskState.Running;
		}

		public override void Dispose()
		{

		}

		#region Interface Implementaion

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

		/* Label */
		public string UnableInternet
		{
			get
			{
				string unableInternet = string.Empty;
				// Job statuses other than the two offline ones give an empty label.
				switch (base.TaskData.JobStatus)
				{
					case JobSubmissionStatusType.OfflineCloud:
						unableInternet = $"{JobDocumentName} - {string.Format(CommonVPClient.Properties.Strings.SDE_UNABLE_SEND_DOCUMENT, MainApplicationContext.ObrefenCloudServicesName)}";
						break;
					case JobSubmissionStatusType.OfflineWeb:
						unableInternet = $"{JobDocumentName} - {CommonVPClient.Properties.Strings.SDE_UNABLE_SEND_DOCUMENT1}";
						break;
				}
				return unableInternet;
			}
		}
		public string IgnoreMessage { get { return string.Format(CommonVPClient.Properties.Strings.SDE_MAY_CHOOSE_IGNORE, CommonVPClient.Properties.Strings.SDE_OBREFEN_WORKPLACE_CLOUD8); } }
		public string DirectlyPrint { get { return $"{CommonVPClient.Properties.Strings.SDE_MAY_CHOOSE_BYPASS} {CommonVPClient.Properties.Strings.SDE_TO_PRINT_DOCUMENT3}"; } }
		public string SubmissionStatusLabel { get { return CommonVPClient.Properties.Strings.SDE_SUBMISSION_STATUS; } }
		public string JobDocumentLabel { get { return string.Format(JobDocumentName); } }
		public string PrintDirectionsLabel { get { return CommonVPClient.Properties.Strings.SDE_TO_PRINT_DOCUMENT3; } }
		public string PrintLabel { get { return CommonVPClient.Properties.Strings.SDE_PRINT; } }
		public string CloseLabel { get { return CommonVPClient.Properties.Strings.SDE_CLOSE; } }
		public string IgnoreLabel { get { return CommonVPClient.Properties.Strings.SDE_IGNORE; } }
		public string SelectedPrinterLabel { get { return $"{CommonVPClient.Properties.Strings.SDE_PRINTER}: {(SelectedPrinter != null ? SelectedPrinter.Name : string.Empty)}"; } }

		#region Properties to Binding VPOfflineTask
		public List<VirtualPrintDeviceInformation> Printers
		{
			get { return _Printers; }
			protected set
			{
				this._Printers = value;
				this.OnPropertyChanged("Printers");
			}
		}
		public VirtualPrintDeviceInformation SelectedPrinter
		{
			get { return _selectedPrinter; }
			set
			{
				this._selectedPrinter = value;
				this.OnPropertyChanged("SelectedPrinter");
				// SelectedPrinterLabel is derived from SelectedPrinter, so it is refreshed with
				// it.
				this.OnPropertyChanged("SelectedPrinterLabel");
			}
		}
		public string PrintStatusImage
		{
			get { return _PrintStatusImage; }
			protected set
			{
				this._PrintStatusImage = value;
				this.OnPropertyChanged("PrintStatusImage");
			}
		}
		public string PrintStatusMessage
		{
			get { return _PrintStatusMessage; }
			protected set
			{
				this._PrintStatusMessage = value;
				this.OnPropertyChanged("PrintStatusMessage");
			}
		}
		public VPOfflinePrintingStatus PrintingStatus
		{
			get { return _PrintingStatus; }
			protected set
			{
				this._PrintingStatus = value;
				this.OnPropertyChanged("PrintingStatus");
			}
		}
		public JobOfflineActionResult PrintResult
		{
			get { return _PrintResult; }
			protected set
			{
				// Image, message and status are updated before the value is stored and PrintResult
				// is raised. Listeners of PrintResult therefore already see the final status. Any
				// code other than Success counts as failed.
				if (value.PrintCode == PrintDirectError.OK)
				{
					PrintStatusImage = "../Resources/icon_success_48.png";
					PrintStatusMessage = CommonVPClient.Properties.Strings.SDE_PRINTING + " " + CommonVPClient.Properties.Strings.SDE_COMPLETE2;
					PrintingStatus = VPOfflinePrintingStatus.PrintingSuccess;
				}
				else
				{
					PrintStatusImage = "../Resources/icon_fault_48.png";
					PrintStatusMessage = CommonVPClient.Properties.Strings.SDE_PRINTING + " " + CommonVPClient.Properties.Strings.SDE_FAILED;
					PrintingStatus = VPOfflinePrintingStatus.PrintingFailed;
				}
				_PrintResult = value;
				this.OnPropertyChanged("PrintResult");
			}
		}
		public bool VisibilityFlag
		{
			get
			{
				// False only while a print is processing.
				if (PrintingStatus == VPOfflinePrintingStatus.PrintingProcessing)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		#endregion

		#region Properties to Binding VPOfflineForm
		public string OfflineLabel
		{
			get
			{
				return string.Format(CommonVPClient.Properties.Strings.SDE_UNABLE_SUBMIT_PRINT);
			}
		}
		public string OfflineNoteLabel
		{
			get
			{
				return string.Format(CommonVPClient.Properties.Strings.SDE_CHECK_INTERNET_CONNECTION);
			}
		}
		public string NoteLabel
		{
			get
			{
				return string.Format(CommonVPClient.Properties.Strings.SDE_MAY_IGNORE_ERROR);
			}
		}
		public string CancelButtonLabel
		{
			get
			{
				return CommonVPClient.Properties.Strings.SDE_CANCEL;
			}
		}
		public string PrintNowLabel
		{
			get
			{
				return CommonVPClient.Properties.Strings.SDE_PRINT_NOW;
			}
		}
		public string PrintLaterLabel
		{
			get
			{
				return CommonVPClient.Properties.Strings.SDE_PRINT_LATER;
			}
		}
		public string JobNameLabel
		{
			get
			{
				return $"{CommonVPClient.Properties.Strings.SDE_JOB_NAME11} {this.JobDocumentName}";
			}
		}
		public string PrintNowToolTip
		{
			get
			{
				return string.Format(CommonVPClient.Properties.Strings.SDE_SELECT_PRINTER_FROM);
			}
		}

		#endregion
		#endregion
	}
}
