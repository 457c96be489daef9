/*
 * Handles one HTTP request that carries IPP. It checks the body stream, builds a fresh IPPRequest,
 * and passes it in turn to the parser, the validator, the processor when validation succeeds, and
 * the response builder. Those helper objects are not kept, so their work reaches later steps only
 * through the shared request, the job history and the HTTP context. Any exception is logged and
 * swallowed, and the partly filled request, or null, is returned.
 */
using System;
using System.IO;
using System.Net;
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class IppRequestProcessor
    {
        private PrinterInfo m_PrintQueueInfo;
        private IIPPConfiguration m_settings;
        private JobHistoryList m_JobHistoryList;

        private readonly IIPPLogger m_Logger;
        private readonly IPPServiceManager m_ServiceManager;

        public IppRequestProcessor(PrinterInfo printQueueInfo, JobHistoryList jobHistoryList, IPPServiceManager serviceManager,IIPPConfiguration iPPConfiguration, IIPPLogger logger)
        {
            this.m_JobHistoryList = jobHistoryList;
            this.m_PrintQueueInfo = printQueueInfo;
            this.m_settings = iPPConfiguration;
            this.m_Logger = logger;
            this.m_ServiceManager = serviceManager;
        }

        public IPPRequest ProcessRequest(
          HttpListenerContext context,
          HttpListenerBasicIdentity identity = null)
        {
            IPPRequest ippRequest = null;
            try
            {
                Stream inputStream = context.Request.InputStream;
                // Set before any early return, so every reply, including the 100 Continue one,
                // carries this header.
                context.Response.Headers[HttpResponseHeader.CacheControl] = "max-age=0, no-store";
                // A missing, unreadable or seekable stream ends the call here with status 100 and
                // a null result, without parsing.
                if (inputStream == null || !inputStream.CanRead || inputStream.CanSeek)
                {
                    context.Response.StatusCode = (int)HttpStatusCode.Continue;
                    return ippRequest;
                }
                ippRequest = new IPPRequest();
                ippRequest.UserCredentials = identity;
                ippRequest.IPPRequestStream = inputStream;
                string host = context.Request.Url.Host;
                int maxValue = int.MaxValue;
                RequestParser requestParser = new RequestParser(this.m_settings, this.m_PrintQueueInfo, ippRequest, this.m_JobHistoryList, m_Logger, m_ServiceManager, maxValue, host, null);
                // Close is called right after construction, before validation reads the request.
                requestParser.Close();
                new RequestValidator(ippRequest, this.m_JobHistoryList, m_Logger);
                // A not-authenticated result skips processing but still falls through to the
                // response builder, as do all other validation failures.
                if (ippRequest.ValidationStatusCode != (short)StatusCode.ClientErrorNotAuthenticated)
                {
                    if (ippRequest.ValidationStatusCode == (short)StatusCode.OK)
                    {
                        new RequestProcessor(ippRequest, this.m_JobHistoryList, m_ServiceManager, m_Logger);
                    }
                    else
                    {
                        if (ippRequest.Operation == Operation.PrintJob || ippRequest.Operation == Operation.SendDocument)
                        {
                            JobHistoryItem itemById = this.m_JobHistoryList.FindItem(ippRequest.JobId);
                            if (itemById != null && itemById.mItemType == JobHistoryItem.ItemType.CreateJob)
                                itemById = itemById.GetSubItem(ippRequest.SendDocumentItem);
                        }
                    }
                }

                // Runs for every parsed request, whatever its validation status, so error replies
                // are built here as well.
                new ResponseBuilder(ippRequest, context, this.m_JobHistoryList, this.m_ServiceManager, this.m_Logger);
                if (ippRequest != null)
                    ippRequest.targetPrinterUri = null;
            }
            catch (Exception ex)
            {
                this.m_Logger.LogInfo($"[ex={ex}]");
                ex.HelpLink = "";
            }
            return ippRequest;
        }
    }
}
