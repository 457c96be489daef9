/*
 * Turns a parsed request into an IPP status code stored in ValidationStatusCode, and does this
 * within the constructor. Parser failures map directly to bad request, unsupported document format
 * or internal error. For Print-Job or Send-Document, the matching job history entry is then marked
 * Aborted with a reason and committed, together with its document sub-item when the entry is a
 * Create-Job. When the parser succeeded, ValidateRequest runs a fixed sequence of checks and
 * returns the first failing status, or OK. The response builder later writes this code into the
 * response and chooses its attribute content from it.
 */
using Obrefen.Workplace.IPP.Interfaces;
using System;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Validates a request prior to processing.  This allows us to separate the responsibilities of Validation,
    /// Processing, and Building the response.  All Validation is done here.
    /// </summary>
    public class RequestValidator
    {
        /// <summary>
        /// Log service for the printer
        /// </summary>
        private readonly IIPPLogger _logger;
        /// <summary>
        /// Take an already parsed request, and validate it.  
        /// </summary>
        public RequestValidator(IPPRequest ippRequest, JobHistoryList jobHistoryList, IIPPLogger logger)
        {
            _logger = logger;
            // Refers to the same list; only this local name is used for the lookups and commits in
            // the branches below.
            JobHistoryList jobHistoryLocal = jobHistoryList;
            // assume everything will be ok.
            ippRequest.ValidationStatusCode = (short)StatusCode.OK;


            // validate the request.
            if (ippRequest.ParserStatusCode == RequestParser.PARSER_STATUS_CLIENT_ERROR_BAD_REQUEST)
            {
                // the parser rejected the request
                ippRequest.ValidationStatusCode = (short)StatusCode.ClientErrorBadRequest;

                // Do some bookkeeping here on the jobHistoryList
                if ((ippRequest.Operation == Operation.PrintJob) ||
                    (ippRequest.Operation == Operation.SendDocument))
                {
                    // A missing entry is not an error here, because the status code is already
                    // set; it only means no bookkeeping is done.
                    JobHistoryItem jhItem = jobHistoryLocal.FindItem(ippRequest.JobId);
                    if (jhItem != null)
                    {
                        // The parent is always aborted; for a Create-Job entry, the sub-item for
                        // this request's document is aborted as well when GetSubItem finds one.
                        jhItem.JobState = JobStateCode.Aborted;
                        jhItem.JobStateReason = "aborted-by-system";
                        JobHistoryItem subItem = null;
                        if (jhItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                        {
                            subItem = jhItem.GetSubItem(ippRequest.SendDocumentItem);
                        }
                        // Only the parent is passed to CommitChanges, including when the sub-item
                        // was changed too.
                        if (subItem != null)
                        {
                            subItem.JobState = JobStateCode.Aborted;
                            subItem.JobStateReason = "aborted-by-system";
                        }

                        // commit changes
                        jobHistoryLocal.CommitChanges(jhItem);
                    }
                }
            }
            else if (ippRequest.ParserStatusCode == RequestParser.PARSER_STATUS_UNSUPPORTED_DOCUMENT_TYPE)
            {
                // document format not supported
                ippRequest.ValidationStatusCode = (short)StatusCode.ClientErrorDocumentFormatNotSupported;

                // Do some bookkeeping here on the jobHistoryList
                if ((ippRequest.Operation == Operation.PrintJob) ||
                    (ippRequest.Operation == Operation.SendDocument))
                {
                    JobHistoryItem jhItem = jobHistoryLocal.FindItem(ippRequest.JobId);
                    if (jhItem != null)
                    {
                        // Same bookkeeping as the bad-request branch, except that both parent and
                        // sub-item get the unsupported-document-format reason.
                        jhItem.JobState = JobStateCode.Aborted;
                        // reason code: unsupported-document-format
                        jhItem.JobStateReason = "unsupported-document-format";

                        // if this was a 'create job', then find the subitem for this
                        // 'send document' operation and mark that as aborted-unsupported-format
                        JobHistoryItem subItem = null;
                        if (jhItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                        {
                            subItem = jhItem.GetSubItem(ippRequest.SendDocumentItem);
                        }
                        if (subItem != null)
                        {
                            subItem.JobState = JobStateCode.Aborted;
                            // reason code: unsupported-document-format
                            subItem.JobStateReason = "unsupported-document-format";
                        }


                        // commit changes
                        jobHistoryLocal.CommitChanges(jhItem);
                    }
                }
            }
            else if (ippRequest.ParserStatusCode == RequestParser.PARSER_STATUS_INTERNAL_ERROR)
            {
                // We ran out of memory or hit some other infrastructure error
                ippRequest.ValidationStatusCode = (short)StatusCode.ServerErrorInternalError;

                // Do some bookkeeping here on the jobHistoryList
                if ((ippRequest.Operation == Operation.PrintJob) ||
                     (ippRequest.Operation == Operation.SendDocument))
                {
                    // Infrastructure failures get the same aborted-by-system bookkeeping as a bad
                    // request; only the status code differs.
                    JobHistoryItem jhItem = jobHistoryLocal.FindItem(ippRequest.JobId);
                    if (jhItem != null)
                    {
                        jhItem.JobState = JobStateCode.Aborted;
                        jhItem.JobStateReason = "aborted-by-system";
                        JobHistoryItem subItem = null;
                        if (jhItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                        {
                            subItem = jhItem.GetSubItem(ippRequest.SendDocumentItem);
                        }
                        if (subItem != null)
                        {
                            subItem.JobState = JobStateCode.Aborted;
                            subItem.JobStateReason = "aborted-by-system";
                        }

                        // commit changes
                        jobHistoryLocal.CommitChanges(jhItem);
                    }
                }

            }
            else
            {
                // do the validation here.
                ippRequest.ValidationStatusCode = ValidateRequest(ippRequest, jobHistoryList);
            }
        }

        /// <summary>
        /// Validate the request
        /// </summary>
        /// <param name="ippRequest"></param>
        /// <param name="jobHistoryList"></param>
        /// <returns></returns>
        private short ValidateRequest(IPPRequest ippRequest, JobHistoryList jobHistoryList)
        {
            // Checks run in a fixed order and the first failure returns at once, so a request with
            // several problems reports only the earliest; exceptions raised by any check end in
            // the catch below.
            try
            {
                // cache the history list for quick access
                JobHistoryList jobHistoryLocal = jobHistoryList;
                JobHistoryItem jhItem = null;

                // check version
                if (ippRequest.IPPVersion[0] != 0x01 && ippRequest.IPPVersion[0] != 0x02)
                {
                    return (short)StatusCode.ServerErrorVersionNotSupported;
                }

                else if (ippRequest.IPPVersion[0] == 0x01 && ippRequest.IPPVersion[1] != 0x01)
                {
                    return (short)StatusCode.ServerErrorVersionNotSupported;
                }

                else if(ippRequest.IPPVersion[0] == 0x02 && ippRequest.IPPVersion[1] != 0x00)
                {
                    return (short)StatusCode.ServerErrorVersionNotSupported;
                }

                // check request ID greater than zero
                if (ippRequest.RequestId <= 0)
                {
                    return (short)StatusCode.ClientErrorBadRequest;
                }



                // check for presence of the following two attributes as the
                // beginning of the operation attribute group
                if (ippRequest.OperationAttrCount <= 0)
                {
                    // An empty operation group is rejected before the positional checks below read
                    // its entries.
                    return (short)StatusCode.ClientErrorBadRequest;
                }
                // Charset and natural language are checked by position: the charset must be the
                // first operation attribute and the natural language the second, otherwise the
                // request is a bad request.
                if (!ippRequest.OperationAttributes[0].Name.Equals("attributes-charset"))
                {
                    return (short)StatusCode.ClientErrorBadRequest;
                }
                if (!ippRequest.OperationAttributes[1].Name.Equals("attributes-natural-language"))
                {
                    return (short)StatusCode.ClientErrorBadRequest;
                }

                // check for valid operations queries
                bool operationSupported = false;
                // An operation counts as supported only if its numeric code appears in the
                // printer's OperationsSupported list; the scan stops at the first match.
                foreach (int thisOperation in ippRequest.PrinterInfo.Capabilities.OperationsSupported)
                {
                    if (thisOperation == (int)ippRequest.Operation)
                    {
                        operationSupported = true;
                        break;
                    }
                }

                if (operationSupported == false)
                {
                    return (short)StatusCode.ServerErrorOperationNotSupported;
                }

                // now perform validation specific selectively to each operation
                if (ippRequest.Operation == Operation.GetPrinterAttributes)
                {
                    // verify that we have a target that exists - in this case, by checking the
                    // printer-uri attribute.
                    if (ippRequest.PrinterUri == null)
                    {
                        // Get-Printer-Attributes only needs a printer-uri to be present; its value
                        // is not looked up any further.
                        return (short)StatusCode.ClientErrorBadRequest;
                    }

                }
                else if (ippRequest.Operation == Operation.CancelJob)
                {
                    // Cancel-Job for an unknown job id is reported as not possible rather than not
                    // found; a job that is found passes, whatever its state.
                    jhItem = jobHistoryLocal.FindItem(ippRequest.JobId);
                    if (jhItem == null)
                    {
                        // couldn't find the job.
                        return (short)StatusCode.ClientErrorNotPosssible;
                    }
                }
                else if (ippRequest.Operation == Operation.SendDocument)
                {
                    // make sure we have the last document - and fail if we don't.
                    bool lastDocument = false;
                    // verify the job-id points to a pending job.

                    jhItem = jobHistoryLocal.FindItem(ippRequest.JobId);
                    // Send-Document checks run in this order: the job exists, last-document is
                    // present, the entry type is allowed, the job is not canceled, and then the
                    // multi-document rule.
                    if (jhItem == null)
                    {
                        _logger.LogInfo($@"ValidateRequest:[jobid={ippRequest.JobId}] cannot be found.");
                        return (short)StatusCode.ClientErrorNotFound;
                    }

                    // The last-document attribute must be present, and its absence is a bad
                    // request; its value only matters for the multi-document rule below.
                    if (ippRequest.LastDocumentExists)
                    {
                        lastDocument = ippRequest.LastDocument;
                    }
                    else
                    {
                        return (short)StatusCode.ClientErrorBadRequest;
                    }

                    if ((jhItem.mItemType == JobHistoryItem.ItemType.CreateJob) ||
                        (jhItem.mItemType == JobHistoryItem.ItemType.SendDocument))
                    {
                        // A job that Cancel-Job has flagged as canceled accepts no more documents.
                        if (jhItem.JobCanceled)
                        {
                            return (short)StatusCode.ClientErrorNotPosssible;
                        }

                        // With more than one sub-item, the request is refused when last-document
                        // is false, or when it is true and a job name was submitted. Only a true
                        // last-document with an empty or missing job name passes. For example, two
                        // sub-items, last-document true and job name "report" lead to the abort.
                        if (jhItem.GetSubItemCount() > 1)
                        {
                            // this means we have more than one document for this job - if the last-document
                            // attribute is not true abort.
                            bool abort = false;
                            if (lastDocument)
                            {
                                // last document, need to check to make sure that the job-name is set.
                                if ((ippRequest.JobSubmittedName != null) && (ippRequest.JobSubmittedName.Length > 0))
                                {
                                    // job name is set
                                    abort = true;
                                }
                            }
                            else
                            {
                                // abort
                                abort = true;
                            }

                            if (abort)
                            {
                                // The document's sub-item is marked aborted and the parent
                                // committed before the multi-document status is returned.
                                JobHistoryItem subItem = jhItem.GetSubItem(ippRequest.SendDocumentItem);
                                // abort this job for our purposes
                                subItem.JobState = JobStateCode.Aborted;
                                // reason code: aborted-by-system
                                subItem.JobStateReason = "aborted-by-system";
                                jobHistoryLocal.CommitChanges(jhItem);
                                return (short)StatusCode.ServerErrorMultipleDocumentJobsNotSupported;
                            }

                        }
                    }
                    else
                    {
                        // Entries of any other type are reported as not found, as if the job did
                        // not exist.
                        _logger.LogInfo($@"Job item is not CreateJob or SendDocument:[jobId={ippRequest.JobId}][type={jhItem.mItemType}]");
                        return (short)StatusCode.ClientErrorNotFound;
                    }


                }
            }
            catch (Exception ex)
            {
                // Exceptions from the checks are logged and turned into a bad-request status
                // instead of propagating to the constructor.
                _logger.LogInfo($@"ValidateRequest error:[reqid={ippRequest?.RequestId}][ex={ex}]");
                // if we get an error - report a bad request.
                ex.HelpLink = "";
                return (short)StatusCode.ClientErrorBadRequest;
            }
            // Operations without their own branch, such as Get-Jobs, pass once the general checks
            // succeed.
            return (short)StatusCode.OK;
        }
    }
}
