using System;
using System.Collections;
using System.ServiceProcess;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.EIP.Email;
using Unity;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Class that polls for EasyScan Jobs and sends an email once they complete.
    /// </summary>
    public class SchedEasyScanJobHandler : SchedulerEvent
    {
        // EIP - BEGIN
        #region CONSTANTS
        public const string EasyScanJobHandlerEventName = "EasyScanJobHandler";
        #endregion
        // EIP - END

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SchedEasyScanJobHandler()
            : base(false)
        {
            // set event name
            this.EventName = EasyScanJobHandlerEventName;
            // Without this subscription the scheduler would wake the task but no job processing
            // would run.
            this.WakeUpEvent += new SchedulerEvent.wakeUpDelegate(WakeUpEventHandler);
        }//SchedEasyScanJobHandler

        /// <summary>
        /// Overloaded constructor that takes a GlobalSettings object which specifies database and printer info
        /// </summary>
        /// <param name="GS">GlobalSettings object specifying database location, etc...</param>
        public SchedEasyScanJobHandler(GlobalSettings GS)
            : base(GS, EasyScanJobHandlerEventName, false)
        {
            // Same subscription as the default constructor; each constructor must register the
            // handler itself.
            this.WakeUpEvent += new SchedulerEvent.wakeUpDelegate(WakeUpEventHandler);
        }//SchedEasyScanJobHandler


        /// <summary>
        /// Event Handler for when this task gets executed
        /// </summary>
        /// <param name="strParam"></param>
        /// <param name="devicesAttempted"></param>
        /// <param name="devicesAnswered"></param>
        /// <param name="success"></param>
        private void WakeUpEventHandler(String strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            success = false;
            devicesAttempted = 0;
            devicesAnswered = 0;

            // initialize the easy scan job queue
            EasyScanJobs easyScanJobQueue = new EasyScanJobs(GS);

            // prepare comm system settings
            Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm = new Discovery.ConfigSet.CommunicationSystem();
            
            // get all the jobs from the queue
            ArrayList jobList = easyScanJobQueue.GetAllJobs();

            // iterate and handle each job as needed
            foreach (string job in jobList)
            {
                // A job record is six comma-separated fields; records with any other count are
                // skipped and stay in the queue. A comma inside the scan location or options
                // shifts the count and leaves that record unprocessed on every run.
                string[] jobData = job.Split(',');
                if (jobData.Length == 6)
                {
                    string userPK = jobData[0];
                    string printerPK = jobData[1];
                    string jobID = jobData[2];
                    string scanLocation = jobData[3];
                    string scanOptions = jobData[4];
                    string printBrowserLanguage = jobData[5];

                    if(IfJobCompleteSendEmail(GS, userPK, printerPK, jobID, scanLocation, scanOptions, printBrowserLanguage, comm))
                    {
                        // Only a job whose e-mail went out is removed. Jobs still running, or
                        // whose send failed, stay queued and are checked again on the next
                        // wake-up, so a failed send is retried.
                        easyScanJobQueue.RemoveJobData(userPK, printerPK, jobID);
                    }
                }
            }//foreach

            // Success is reported even when some jobs were skipped or not yet complete; those
            // outcomes just keep the job queued.
            success = true;
        }//WakeUpEventHandler


        /// <summary>
        /// Checks to make sure the job completed successfully then sends an email
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="userPK"></param>
        /// <param name="printerPK"></param>
        /// <param name="jobID"></param>
        /// <param name="scanLocation"></param>
        /// <param name="scanOptions"></param>
        /// <param name="printBrowserLanguage"></param>
        /// <param name="comm"></param>
        public bool IfJobCompleteSendEmail(IGlobalSettings gs, string userPK, string printerPK, string jobID, string scanLocation, string scanOptions, string printBrowserLanguage, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            bool result = false;

            // get printer objects
            DeviceDB deviceDB = new DeviceDB(gs.Dsn);
            // new Guid throws FormatException on a malformed printer key, which is not caught
            // here.
            int printerId = deviceDB.getPrinterIDByGUID(new Guid(printerPK));
            Printer printer = new Printer(printerId);
            string printerIp = deviceDB.getDeviceIPAddressByPrinterID(printerId);

            // get job status
            JobStatusLookup jsLooker = new JobStatusLookup(printerIp, jobID, comm);
            JobStatus status = (JobStatus)jsLooker.GetJobStatus();
            // Any other status, including still running or failed, returns false so the caller
            // keeps the job.
            if (status == JobStatus.COMPLETED || status == JobStatus.COMPLETED_WITH_WARNINGS)
            {
                // get user
                Customers c = new Customers(gs);
                // The customer record is a comma-separated string; SendEmail reads the address
                // from its fifth field.
                string customerData = c.GetCustomerDataById(userPK);

                // email the result!
                result = SendEmail(gs, customerData, printer, status, scanLocation, scanOptions, printBrowserLanguage);
            }//if

            return result;
        }//IfJobCompleteSendEmail


        /// <summary>
        /// Send the email to the user that the easy scan job has completed.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="customerData"></param>
        /// <param name="printer"></param>
        /// <param name="jobStatus"></param>
        /// <param name="scanLocation"></param>
        /// <param name="scanOptions"></param>
        /// <param name="printBrowserLanguage"></param>
        /// <returns></returns>
        public bool SendEmail(IGlobalSettings gs, string customerData, Printer printer, JobStatus jobStatus, 
            string scanLocation, string scanOptions, string printBrowserLanguage)
        {
            bool result = false;

                // Get email data
                string[] customerDataArray = customerData.Split(',');
                string emailAddress = "";
                // With fewer than five fields the address stays empty, so the send is attempted
                // with an empty recipient and its result decides whether the job is dequeued.
                if (customerDataArray.Length >= 5)
                {
                    emailAddress = customerDataArray[4];
                }
                
                // Repeats the caller's completion check so SendEmail returns false for any other
                // status when called directly.
                if (jobStatus == JobStatus.COMPLETED || jobStatus == JobStatus.COMPLETED_WITH_WARNINGS)
                {
                    LanguageDictionary ldictionary = LanguageDictionary.getInstance(GS);
                    string subjectText = ldictionary.getString(printBrowserLanguage, "SDE_SCAN_COMPLETE");
                    // Doubled backslashes in the stored path are collapsed for display, for
                    // example \\\\server\\scans becomes \\server\scans, so a UNC prefix also loses
                    // one backslash.
                    string emailbodyText = ldictionary.getString(printBrowserLanguage, "SDE_FILE_STORE") + " " + (scanLocation.Replace(@"\\",@"\")) + "\n\n";
                    string scanOptionsText = "";
                    // Options are joined by "*|*", not commas, so they survive the comma split of
                    // the job record. The order is colour, orientation, sides.
                    string[] options = scanOptions.Split(new string[] { "*|*" }, StringSplitOptions.None);
                    // Without exactly three options the settings section is left out and only the
                    // storage location is sent.
                    if (options.Length == 3)
                    {
                        scanOptionsText = ldictionary.getString(printBrowserLanguage, "SDE_SCAN_PROPERTIES") + "\n" +
                                ldictionary.getString(printBrowserLanguage, "SDE_OUTPUT_COLOR1") + " " +
                                EmailManager.GetTranslatedSelection(options[0],
                                                                    EIPCannedAppsAdmin.COLOR_OPTION_TEMPLATE_VALUES,
                                                                    EIPCannedAppsAdmin.COLOR_OPTION_ENUM_STRINGS,
                                                                    ldictionary,
                                                                    printBrowserLanguage) + "\n" +
                                ldictionary.getString(printBrowserLanguage, "SDE_ORIGINAL_ORIENTATION1") + " " +
                                EmailManager.GetTranslatedSelection(options[1],
                                                                    EIPCannedAppsAdmin.ORIENTATION_OPTION_TEMPLATE_VALUES,
                                                                    EIPCannedAppsAdmin.ORIENTATION_OPTION_ENUM_STRINGS,
                                                                    ldictionary,
                                                                    printBrowserLanguage) + "\n" +
                                ldictionary.getString(printBrowserLanguage, "SDE_2SIDED_SCANNING1") + " " +
                                EmailManager.GetTranslatedSelection(options[2],
                                                                    EIPCannedAppsAdmin.SIDES_OPTION_TEMPLATE_VALUES,
                                                                    EIPCannedAppsAdmin.SIDES_OPTION_ENUM_STRINGS,
                                                                    ldictionary,
                                                                    printBrowserLanguage) + "\n";
                    }

                    // Passed as the attachment list; this e-mail has no attachments.
                    string[] emptyList = new string[0];

                    IMail objSendMail = Common.UnityContainer.Resolve<IMail>();
                    // Sender language comes from global settings, while subject and body use the
                    // language stored with the job.
                    objSendMail.LangID = gs.gs_EmailAlertLangID;
                    objSendMail.FromAddress = "noreply@mailer.example";

                    try
                    {
                        Obrefen.CWW.CWWLib.SendMailError emailSendResult = objSendMail.SendMail(emailAddress, subjectText, emailbodyText + scanOptionsText, emptyList, false,
                                                Obrefen.CWW.CWWLib.Entities.LogEntryCategories.EIP,
                                                Obrefen.CWW.CWWLib.Entities.LogEntrySubCategories.EIP_SCAN_TEMPLATE,
                                                Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.EIP_SCAN_COMPLETION);

                        // Only OK counts as sent; other error codes leave result false and the job
                        // is retried.
                        if (emailSendResult == Obrefen.CWW.CWWLib.SendMailError.OK)
                        {
                            result = true;
                        }
                        else if (emailSendResult == SendMailError.MissingArgument)
                        {
                            result = false;
                        }
                    }
                    catch (ArgumentException)
                    {
                        result = false;
                    }
                    catch (FormatException)
                    {
                        result = false;
                    }
                    catch (NotSupportedException)
                    {
                        result = false;
                    }
                }//if

            return result;
        }//SendEmail
    }//SchedEasyScanJobHandler
}
