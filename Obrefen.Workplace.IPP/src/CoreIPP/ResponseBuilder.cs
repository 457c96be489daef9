/*
 * Writes the HTTP response for one IPP request, all inside the constructor. The HTTP status comes
 * from the request's validation status: an authentication failure gets 401 with a Basic challenge
 * and no body, and anything else gets 200 with an IPP body. Build picks an attribute builder by
 * operation. CreateResponse then serialises version, status, request id and attribute groups into
 * a byte array, which LogResponse reads back through a RequestParser for the log. The response is
 * closed at the end even when building throws.
 */
using Obrefen.Workplace.IPP.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Builds the response.
    /// </summary>
    public class ResponseBuilder
    {
        /// <summary>
        /// Job history list maintains list of all the jobs from IPP
        /// </summary>
        private readonly JobHistoryList _jobHistoryList;

        /// <summary>
        /// Log service for the printer
        /// </summary>
        private readonly IIPPLogger _logger;

        /// <summary>
        /// Ipp Server manager
        /// </summary>
        private readonly IPPServiceManager _serviceManager;

        /// <summary>
        /// Constructor for IPP Response builder
        /// </summary>
        /// <param name="ippRequest"></param>
        /// <param name="context"></param>
        /// <param name="jobHistoryList"></param>
        /// <param name="serviceManager"></param>
        /// <param name="logger"></param>
        public ResponseBuilder(
            IPPRequest ippRequest, 
            HttpListenerContext context,
            JobHistoryList jobHistoryList,
            IPPServiceManager serviceManager,
            IIPPLogger logger)
        {
            // The finally block closes the response even when the status lookup or Build throws;
            // the exception itself still propagates to the caller.
            try
            {
                _jobHistoryList = jobHistoryList;
                _serviceManager = serviceManager;
                _logger = logger;

                int httpStatusCode = GetHTTPStatusCode(ippRequest);
                context.Response.StatusCode = httpStatusCode;
                context.Response.KeepAlive = true;    // true by default
                context.Response.SendChunked = true;  // false by default

                // A 401 carries only the WWW-Authenticate challenge header, and Build is skipped,
                // so no IPP body is written.
                if ((int)HttpStatusCode.Unauthorized == httpStatusCode)
                {
                    string authenticateHeaderValues = @"Basic realm=""Obrefen Workplace""";
                    context.Response.AddHeader("WWW-Authenticate", authenticateHeaderValues);
                    _logger.LogInfo("Add http header:[WWW-Authenticate="+ authenticateHeaderValues + "]");
                }
                else
                {
                    Build(ippRequest, context);
                }
            }
            finally
            {
                context.Response.Close();
            }
        }

        private int GetHTTPStatusCode(IPPRequest ippRequest)
        {
            // Only the two authentication-related IPP statuses change the HTTP status; every other
            // IPP error, including bad request, goes out as HTTP 200 with the error inside the IPP
            // body.
            if ((ippRequest.ValidationStatusCode == (short)StatusCode.ClientErrorNotAuthenticated)
                ||
                (ippRequest.ValidationStatusCode == (short)StatusCode.ClientErrorNotAuthorized))
            {
                return (int)HttpStatusCode.Unauthorized;
            }


            return (int)HttpStatusCode.OK;
        }

        /// <summary>
        /// Generate a response.
        /// </summary>
        /// <param name="ippRequest"></param>
        /// <param name="context"></param>
        /// <param name="includeHeaders"></param>
        private void Build(IPPRequest ippRequest, HttpListenerContext context, bool includeHeaders = false)
        {
            Stream output = context.Response.OutputStream;
            AttributesBuilderBase content = null;

            // Client errors.
            if (ippRequest.ValidationStatusCode != (short)StatusCode.OK)
            {
                // Any non-OK validation status gets an empty attribute set whatever the operation,
                // so the operation-specific builders below only run for requests that passed
                // validation.
                content = new EmptyAttributesBuilder(ippRequest);
            }
            // This where we look at the ippRequest.Operation  and decide on which content Attribute Builders to insert here
            // All stuff goes into this class somewhere as long as it goes through the parser.
            else if ((ippRequest.Operation == Operation.PrintJob) || (ippRequest.Operation == Operation.CreateJob) || (ippRequest.Operation == Operation.SendDocument))
            {
                // Print-Job, Create-Job and Send-Document share JobAttributesBuilder with
                // Get-Job-Attributes below.
                content = new JobAttributesBuilder(ippRequest, _jobHistoryList, _serviceManager);
            }
            else if (ippRequest.Operation == Operation.GetPrinterAttributes)
            {
                content = new PrinterAttributesBuilder(ippRequest);
            }
            else if (ippRequest.Operation == Operation.GetJobs)
            {
                content = new GetJobsBuilder(ippRequest, _jobHistoryList, _serviceManager);
            }
            else if (ippRequest.Operation == Operation.GetJobAttributes)
            {
                content = new JobAttributesBuilder(ippRequest, _jobHistoryList, _serviceManager);
            }
            else if (ippRequest.Operation == Operation.CUPSGetPrinters)
            {
                // CUPS Request for getting the list of CUPS printers supported 
                content = new CUPSGetPrinterBuilder(ippRequest, _serviceManager);
            }
            else if (ippRequest.Operation == Operation.CancelJob)
            {
                // Build an empty response, but check the status code first.  The builder will handle this.
                content = new CancelJobBuilder(ippRequest, _jobHistoryList);
                // Cancel-Job's status is decided by its builder and written back to the request
                // before CreateResponse, which writes that field as the response status.
                ippRequest.ValidationStatusCode = ((CancelJobBuilder)content).GetStatusCode();
            }
            else if (ippRequest.Operation == Operation.ValidateJob)
            {
                content = new ValidateJobBuilder(ippRequest, _jobHistoryList, _serviceManager);
            }
            else
            {
                // Operations not listed above get an empty attribute set carrying the status
                // already on the request.
                content = new EmptyAttributesBuilder(ippRequest);
            }
            // call the builder - get an array of bytes back from the builder.
            try
            {
                byte[] ippResponse = CreateResponse(content, ippRequest);
                // The constructor calls Build without includeHeaders, so this hand-written HTTP
                // header block is only sent when a caller passes true.
                if (includeHeaders)
                {
                    byte[] httpResponseHeader = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nServer: CUPS/1.6\r\nConnection: Keep-Alive\r\nKeep-Alive: timeout=30\r\nContent-Language: en_US\r\nContent-Type: application/ipp\r\nContent-Length: " +
                        ippResponse.Length.ToString() + "\r\n\r\n");
                    output.Write(httpResponseHeader, 0, httpResponseHeader.Length);
                }
                // Content type and length are set from the finished byte array before any body
                // byte is written.
                context.Response.ContentType = "application/ipp";
                context.Response.ContentLength64 = ippResponse.Length;
                // write bytes to the output
                output.Write(ippResponse, 0, ippResponse.Length);
                output.Flush();
            }
            catch (Exception ex)
            {
                // Write failures, such as the client disconnecting mid-response, are logged and
                // swallowed; the constructor's finally block still closes the response.
                _logger.LogInfo($@"[ex={ex}]");
                // Catch the IOException that is raised if the HTTP client
                // disconnects before we finish responding.
                ex.HelpLink = "";
                output.Flush();
            }
        }

        /// <summary>
        /// Get short bytes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private byte[] GetShort(int value)
        {
            // Big-endian encoding of the low 16 bits: 0x1234 gives {0x12, 0x34}, and any higher
            // bits are dropped.
            return new byte[] { (byte)((value >> 8) & 0xFF), (byte)(value & 0xFF) };
        }

        /// <summary>
        /// Creates an IPP response from an attributesBuilder and an IPP request.
        /// </summary>
        /// <param name="attributesBuilder"></param>
        /// <param name="ippRequest"></param>
        /// <returns></returns>
        public byte[] CreateResponse(AttributesBuilderBase attributesBuilder, IPPRequest ippRequest)
        {
            // use a memory stream - more efficient downstream.
            using (var memoryStream = new MemoryStream())
            using (var binaryWriter = new BinaryWriter(memoryStream))
            {
                // Write version 2 bytes
                if (ippRequest.IPPVersion != null)
                {
                    // The response echoes the request's version bytes; when the request has no
                    // version, 2.0 is written.
                    memoryStream.WriteByte(ippRequest.IPPVersion[0]);
                    memoryStream.WriteByte(ippRequest.IPPVersion[1]);
                }
                else
                {
                    // default to version 2.0.
                    memoryStream.WriteByte(0x02);
                    memoryStream.WriteByte(0x00);
                }

                // Write status code 2 bytes
                if (ippRequest.ValidationStatusCode != (short)StatusCode.OK)
                {
                    _logger.LogInfo("\tValidationStatusCode [{0}]", (StatusCode)ippRequest.ValidationStatusCode);
                }
                else if (ippRequest.UnsupportedJobAttributes.Count > 0 || ippRequest.UnsupportedOperationAttributes.Count > 0)
                {
                    // When the request is otherwise OK but unsupported job or operation attributes
                    // were recorded, the status becomes OK_IgnoredSubAttributes, and that change
                    // stays on the request.
                    ippRequest.ValidationStatusCode = (short)StatusCode.OK_IgnoredSubAttributes;
                }
                // The fixed header is 2 version bytes, 2 status bytes and the 4-byte request id, 8
                // bytes in total before any attribute group.
                byte[] twoBytes = GetShort(ippRequest.ValidationStatusCode);
                binaryWriter.Write(twoBytes[0]);
                binaryWriter.Write(twoBytes[1]);

                // Write request-id of request - 4 bytes
                binaryWriter.Write(ByteReadHelper.GetInt(ippRequest.RequestId));

                // Write the operation attributes group - we always want the charset and natural language 
                // attributes
                if (attributesBuilder != null)
                {
                    // With no builder, the response ends after the 8-byte header, with no
                    // attribute group and no end tag.
                    binaryWriter.Write((byte)AttributeDelimiter.OperationAttributesTag);
                    // Charset and natural language always open the operation group and come from
                    // the printer's defaults, not from the request's values.
                    attributesBuilder.WriteCharsetAttribute("attributes-charset", ippRequest.PrinterInfo.Capabilities.CharsetDefault, binaryWriter);
                    attributesBuilder.WriteNaturalLanguageAttribute("attributes-natural-language", ippRequest.PrinterInfo.Capabilities.NaturalLangDefault, binaryWriter);
                    try
                    {
                        // A builder exception is logged and swallowed so the end tag is still
                        // written, leaving a response that holds whatever the builder wrote before
                        // it failed.
                        attributesBuilder.Write(binaryWriter);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogInfo($@"CreateResponse Exception:[ex={ex}]");
                        // allows us to respond with atleast the operation-attributes-tag indicating
                        // a server error.
                        ex.HelpLink = "";
                    }
                    binaryWriter.Write((byte)AttributeDelimiter.EndOfAttributesTag);
                }

                // LogResponse reads through the stream but rewinds it to the start, and ToArray
                // copies the whole buffer regardless of position.
                LogResponse(memoryStream);

                // return the byte array.
                return memoryStream.ToArray();
            }


        }

        /// <summary>
        /// Log the response
        /// </summary>
        /// <param name="memoryStream"></param>
        private void LogResponse(MemoryStream memoryStream)
        {
            try
            {
                _logger.LogInfo("Logging response:");

                // Instantiate a new RequestParser to parse the response.
                RequestParser parser = new RequestParser(_serviceManager, _logger);

                // The fixed 9 bytes read below mirror what CreateResponse wrote: version, status,
                // request id, then the first group tag.
                int bytesRead = (int)memoryStream.Length;
                bool hasError = false;

                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

                byte[] version = new byte[2];
                bytesRead -= memoryStream.Read(version, 0, 2);

                byte[] status = new byte[2];
                bytesRead -= memoryStream.Read(status, 0, 2);
                StatusCode statusCode = (StatusCode)ByteReadHelper.GetShort(status);

                byte[] requestId = new byte[4];
                bytesRead -= memoryStream.Read(requestId, 0, 4);

                byte[] delimiter_c = new byte[1];
                bytesRead -= memoryStream.Read(delimiter_c, 0, 1);
                AttributeDelimiter curDelimiter = (AttributeDelimiter)delimiter_c[0];

                _logger.LogInfo("\tIPPVersion: Major 0x{0:X} Minor 0x{1:X}", version[0], version[1]);
                _logger.LogInfo("\tStatus:  {0}", statusCode);
                _logger.LogInfo("\tRequestId:  {0}", RequestParser.GetInt(requestId));
                _logger.LogInfo("\tDelimiter_c:  {0}", curDelimiter.ToString());

                // assuming that bytesReadout is correct.
                while (curDelimiter != AttributeDelimiter.EndOfAttributesTag)
                {
                    Dictionary<string, object> attributesGroup = new Dictionary<string, object>();
                    // The loop relies on ReadAttributes putting the next group tag into
                    // delimiter_c, and it ends only when that tag is end-of-attributes.
                    bytesRead -= parser.ReadAttributes(memoryStream, delimiter_c, attributesGroup, ref hasError, null, null);

                    curDelimiter = (AttributeDelimiter)delimiter_c[0];
                    _logger.LogInfo("\tDelimiter_d:  {0}", curDelimiter.ToString());
                }

                parser.Close();
                // Parse errors and exceptions are only logged; they never change the bytes that
                // are sent.
                if (hasError)
                {
                    _logger.LogInfo("***** We got a parsing error!! ****");
                }

            }
            catch (Exception ex)
            {
                _logger.LogInfo("***** Exception occured:  {0}", ex.ToString());
            }
            finally
            {
                // Rewinding here leaves the stream at the start whether or not logging succeeded.
                memoryStream.Seek(0, SeekOrigin.Begin);
            }
        }

    }
}
