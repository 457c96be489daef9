/*
 * Carries out the server-side effects of a parsed IPP request against a job history list, and does
 * it all inside the constructor, so creating a RequestProcessor processes the request.
 * ProcessRequest first collects the request's charset and language. It then branches on the
 * operation. Print-Job and Send-Document go through the nested PrintThread. Cancel-Job updates the
 * job entry and may notify the print callbacks. Get-Job-Attributes and Get-Jobs refresh stored job
 * state from the job status callback, and Get-Printer-Attributes stores the printer status on the
 * request. Every change to a job entry is saved by passing it back to CommitChanges on the same
 * list.
 */
using Obrefen.Workplace.IPP.Interfaces;
using System;
using Obrefen.Workplace.IPP.DataTypes;
using Newtonsoft.Json;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Ipp request processor
    /// </summary>
    internal class RequestProcessor
    {
        #region Private members

        /// <summary>
        /// Job history list passed in by the caller; entries found here are changed in place and
        /// then handed back through CommitChanges.
        /// </summary>
        private JobHistoryList m_JobHistoryList;

        /// <summary>
        /// Log service for the printer
        /// </summary>
        private readonly IIPPLogger _logger;

        /// <summary>
        /// Ipp Server manager
        /// </summary>
        private readonly IPPServiceManager _serviceManager;

        #endregion private members

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ippRequest"></param>
        /// <param name="jobHistoryList"></param>
        /// <param name="serviceManager"></param>
        /// <param name="logger"></param>
        public RequestProcessor(IPPRequest ippRequest, JobHistoryList jobHistoryList, IPPServiceManager serviceManager, IIPPLogger logger)
        {
            _logger = logger;
            _serviceManager = serviceManager;
            m_JobHistoryList = jobHistoryList;
            // Processing runs here, so all three fields above must be assigned first, since
            // ProcessRequest and PrintJob read them.
            ProcessRequest(ippRequest);
        }
        #endregion constructor

        #region public Functions
        /// <summary>
        /// Process the Ipp Request.
        /// </summary>
        /// <param name="ippRequest"></param>
        private void ProcessRequest(IPPRequest ippRequest)
        {
            _logger.LogInfo($@"ProcessRequest [reqid={ippRequest.RequestId}][op={ippRequest.Operation}][numattr={ippRequest.OperationAttrCount}]");

            // Both stay null when the request lacks the attribute, and null is then what the
            // status callbacks receive; if an attribute appears twice, the later value wins.
            string charset = null;
            string lang = null;
            foreach (IPPRequest.IPPAttribute attr in ippRequest.OperationAttributes)
            {
                _logger.LogInfo("Attr Name:" + attr.Name + " Value:" + attr.Value);
                if (attr.Name.Equals("attributes-charset"))
                    charset = attr.Value;
                else if (attr.Name.Equals("attributes-natural-language"))
                    lang = attr.Value;
            }
            // Send-Document takes the same path as Print-Job; PrintThread chooses the Create-Job
            // sub-item for the document when one exists.
            if ((ippRequest.Operation == Operation.PrintJob) || (ippRequest.Operation == Operation.SendDocument))
            {
                PrintJob(ippRequest);
            }
            else if (ippRequest.Operation == Operation.CancelJob)
            {
                JobHistoryItem jhItem = this.m_JobHistoryList.FindItem(ippRequest.JobId);

                // The cancel flag is set whatever the current state, so a job in any other state
                // keeps its state and reason but is still flagged as canceled.
                jhItem.JobCanceled = true;
                // A job that has not started becomes Canceled at once. A processing job keeps the
                // Processing state and only gets a reason saying it is running to a stop point.
                if ((jhItem.JobState == JobStateCode.Pending) || (jhItem.JobState == JobStateCode.PendingHeld))
                {
                    jhItem.JobState = JobStateCode.Canceled;
                    // reason code: job-canceled-by-user
                    jhItem.JobStateReason = "job-canceled-by-user";
                }
                else if (jhItem.JobState == JobStateCode.Processing)
                {
                    jhItem.JobState = JobStateCode.Processing;
                    // job-state-reason code: processing-to-stop-point
                    jhItem.JobStateReason = "processing-to-stop-point";
                }
                // Only jobs that ProcessPrintJob has already marked as submitted are cancelled
                // through the printer's print job callbacks, keyed by the job UUID; the callback's
                // bool result is not used.
                if (jhItem.JobSubmittedToPrinter)
                {
                    ippRequest.PrinterInfo.PrintJobCallbacks.CancelPrintJob(jhItem.JobUUID);
                }
                m_JobHistoryList.CommitChanges(jhItem);
            }

            else if (ippRequest.Operation == Operation.GetJobAttributes)
            {
                // Do GetReasons from callback                
                JobHistoryItem jobHistoryItem = this.m_JobHistoryList.FindItem(ippRequest.JobId);
                // An unknown job id ends processing with a not-found status and skips the status
                // callback; the response builder then sees a non-OK validation status and builds
                // an empty response.
                if (jobHistoryItem == null)
                {
                    _logger.LogInfo($@"GetJobAttributes: job not found [reqid={ippRequest.RequestId}][jobid={ippRequest.JobId}]");
                    ippRequest.ValidationStatusCode = (short)StatusCode.ClientErrorNotFound;
                    return;
                }

                // if this is a CreateJob item, then search for the matching sub-item for this 
                // SendDocument request
                JobHistoryItem subItem = null;
                // For a Create-Job entry, the status of the sub-item for this request's document
                // is queried instead, falling back to the parent when no such sub-item exists.
                if (jobHistoryItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                {
                    subItem = jobHistoryItem.GetSubItem(ippRequest.SendDocumentItem);
                    if (subItem != null)
                    {
                        jobHistoryItem = subItem;
                    }
                }



                // The callback's state and reason overwrite whatever was stored, so the history
                // holds the external status as of this query.
                JobStatus resultJobStatus = ippRequest.PrinterInfo.JobSatusCallbacks.GetJobStatus(jobHistoryItem.JobUUID, charset, lang);

                jobHistoryItem.JobState = resultJobStatus.JobState;
                jobHistoryItem.JobStateReason = resultJobStatus.JobStateReason;

                // commit changes
                m_JobHistoryList.CommitChanges(jobHistoryItem);
            }
            else if (ippRequest.Operation == Operation.GetJobs)
            {
                // Iterate through the JobHistoryList to get the status of all jobs
                int maxItems = m_JobHistoryList.GetItemCount();
                // Every entry is refreshed by index, with one status callback and one commit per
                // job; an empty list does nothing.
                for (int i = 0; i < maxItems; i++)
                {
                    JobHistoryItem jobHistoryItem = m_JobHistoryList.GetItem(i);

                    // if this is a CreateJob item, then search for the matching sub-item
                    // for this SendDocument request
                    JobHistoryItem subItem = null;
                    // Each Create-Job entry is swapped for its sub-item the same way as in
                    // Get-Job-Attributes, using this one request's SendDocumentItem for every
                    // entry.
                    if (jobHistoryItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                    {
                        subItem = jobHistoryItem.GetSubItem(ippRequest.SendDocumentItem);
                        if (subItem != null)
                        {
                            jobHistoryItem = subItem;
                        }
                    }

                    JobStatus resultJobStatus = ippRequest.PrinterInfo.JobSatusCallbacks.GetJobStatus(jobHistoryItem.JobUUID, charset, lang);

                    jobHistoryItem.JobState = resultJobStatus.JobState;
                    jobHistoryItem.JobStateReason = resultJobStatus.JobStateReason;

                    // commit changes
                    m_JobHistoryList.CommitChanges(jobHistoryItem);
                }
            }
            else if (ippRequest.Operation == Operation.GetPrinterAttributes)
            {
                // Do GetReasons from callback                
                ippRequest.PrinterStatus = ippRequest.PrinterInfo.PrinterStatusCallbacks.GetPrinterStatus(ippRequest.PrinterInfo.Identity.Id, charset, lang);
            }
        }


        /// <summary>
        /// Process a print job and related documents.
        /// </summary>
        public void PrintJob(IPPRequest ippRequest)
        {
            // Any exception from building or running the PrintThread is logged and swallowed, so a
            // failure here never reaches the caller of the constructor.
            try
            {
                // PrintThread runs on the caller's thread, because ProcessPrintJob is called
                // directly and no thread is started.
                PrintThread pt = new PrintThread(ippRequest, m_JobHistoryList, _serviceManager, _logger);
                pt.ProcessPrintJob();
            }
            catch (Exception ex)
            {
                _logger.LogInfo($@"[req={ippRequest.RequestId}][ex={ex}]");
            }
        }
        #endregion public functions

        #region Private classes
        /// <summary>
        /// Print thread
        /// </summary>
        private class PrintThread
        {
            /// <summary>
            /// State captured at construction: m_Item is the entry, or document sub-item, that
            /// ProcessPrintJob updates and commits.
            /// </summary>
            private IPPRequest m_IppRequest;
            private PrinterInfo m_Printer;
            private JobHistoryItem m_Item;
            private JobHistoryList m_JobHistoryList;

            /// <summary>
            /// Log service
            /// </summary>
            private readonly IIPPLogger m_Logger;

            /// <summary>
            /// Ipp Server Manager
            /// </summary>
            private readonly IPPServiceManager m_IppServiceManager;
            
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="ippRequest"></param>
            /// <param name="jobHistoryList"></param>
            /// <param name="serviceManager"></param>
            /// <param name="logger"></param>
            public PrintThread(IPPRequest ippRequest, JobHistoryList jobHistoryList, IPPServiceManager serviceManager, IIPPLogger logger)
            {
                m_IppRequest = ippRequest;
                m_Printer = ippRequest.PrinterInfo;
                m_Logger = logger;
                m_IppServiceManager = serviceManager;
                m_JobHistoryList = jobHistoryList;
                // find the job item in the history list
                m_Item = m_JobHistoryList.FindItem(ippRequest.JobId);

                JobHistoryItem subItem = null;
                // If the job id names a Create-Job entry, m_Item becomes the sub-item for this
                // request's document when one exists; otherwise the entry itself is updated.
                if (m_Item.mItemType == JobHistoryItem.ItemType.CreateJob)
                {
                    subItem = m_Item.GetSubItem(ippRequest.SendDocumentItem);
                    if (subItem != null)
                    {
                        m_Item = subItem;
                    }
                }
            }
            /// <summary>
            /// Get print ticket
            /// </summary>
            /// <param name="ippRequest"></param>
            /// <returns></returns>
            private PrintTicket GetPrintTicket(IPPRequest ippRequest)
            {
                PrintTicket printTicket = new PrintTicket();
                // The ticket reads its attributes from the entry found by job id, which is the
                // parent, not the document sub-item the constructor may have chosen.
                JobHistoryItem thisItem = m_JobHistoryList.FindItem(ippRequest.JobId);
                printTicket.JobName = ippRequest.JobSubmittedName;

                // Attributes are applied in list order, so a repeated name overwrites the earlier
                // value, and unrecognised names are skipped; copies and print-quality go through
                // int.Parse, which throws on non-numeric text.
                foreach (IPPRequest.IPPAttribute attr in thisItem.PrintTicketAttributes)
                {
                    // set the printTicket members
                    if (attr.Name.Equals("copies"))
                    {
                        // set copies
                        printTicket.numCopies = int.Parse(attr.Value);
                    }
                    else if (attr.Name.Equals("sides"))
                    {
                        // set sides
                        printTicket.Sides = attr.Value;
                    }
                    else if (attr.Name.Equals("print-color-mode") ||
                     attr.Name.Equals("output-mode"))
                    {
                        // set color/mono.
                        if (attr.Value.Equals("monochrome") ||
                           attr.Value.Equals("auto-monochrome"))
                        {
                            // Only monochrome and auto-monochrome turn colour off; any other value
                            // of print-color-mode or output-mode, for example "color" or "auto",
                            // turns it on.
                            printTicket.Color = false;
                        }
                        else
                        {
                            printTicket.Color = true;
                        }
                    }
                    else if (attr.Name.Equals("print-quality"))
                    {
                        // set quality
                        int attrInInt = int.Parse(attr.Value);
                        printTicket.PrintQuality = attrInInt;
                    }
                    else if (attr.Name.Equals("printer-resolution"))
                    {
                        string resValue = attr.Value;
                    }
                }
                // Members with no matching attribute keep PrintTicket's own defaults, apart from
                // JobName, which is always copied from the request.
                return printTicket;
            }
            /// <summary>
            /// Process print job
            /// </summary>
            public void ProcessPrintJob()
            {
                // Failures are logged and swallowed; the entry then keeps whatever fields were set
                // before the exception and is not committed.
                try
                {
                    // Update update time and state information
                    m_Item.TimeAtProcessing = m_IppServiceManager.GetServiceUpTime();

                    // user credentials
                    if (m_IppRequest.UserCredentials != null)
                    {
                        AuthenticationInfo authInfo = new AuthenticationInfo();
                        authInfo.UserName = m_IppRequest.UserCredentials.Name;
                        authInfo.Password = m_IppRequest.UserCredentials.Password;
                        
                    }

                    // The request's UUID becomes the key that ProcessRequest later passes to the
                    // status and cancel callbacks.
                    m_Item.JobUUID = m_IppRequest.JobUUID;

                    // Processing and completion times are both taken from service uptime within
                    // this one call. Setting JobSubmittedToPrinter is what later lets Cancel-Job
                    // forward to the print callbacks.
                    m_Item.TimeAtCompleted = m_IppServiceManager.GetServiceUpTime();
                    m_Item.JobSubmittedToPrinter = true;
                    m_JobHistoryList.CommitChanges(m_Item);
                }
                catch (Exception ex)
                {
                    m_Logger.LogInfo($@"ProcessPrintJob failed:[reqid={m_IppRequest.RequestId}][ex={ex}]");
                }
            }


        }
        #endregion private classes
    }
}
