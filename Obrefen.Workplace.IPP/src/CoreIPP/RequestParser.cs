/*
 * Parses one binary IPP request from ippRequest.IPPRequestStream and fills the IPPRequest with
 * what it finds. The parsing constructor reads the fixed header, then reads each attribute group
 * with ReadAttributes. Every byte read is copied into _ippRawAttributes, and each value is kept as
 * a string that starts with its tag character. The parsed attributes then drive the job history: a
 * new item is made, or a SendDocument is linked to its CreateJob. For job-creating operations, raw
 * attributes, metadata and a JSON PdlParser summary go to the print job callbacks and the service
 * manager. If body bytes remain, GetDocumentData stores the document and a job spec is written,
 * with results reported through ippRequest.ParserStatusCode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Obrefen.Workplace.IPP.Interfaces;
using Obrefen.Workplace.IPP.Util;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// One instance handles one request: the parsing constructor does all the work, and the public
    /// dictionaries and mFidelity keep its results for the caller afterwards.
    /// </summary>
    public class RequestParser
    {
        /// <summary>
        /// Keyed by attribute name. The first value is stored as the tag byte as a character, a
        /// comma, then the decoded value, so a name with tag T and value "report" gives "T,report".
        /// Later values of the same attribute are appended after another comma.
        /// </summary>
        public IDictionary<string, object> mOperationAttributes { get; private set; }
        /// <summary>
        /// Filled from both the job attributes group and the printer attributes group, so a name
        /// present in both groups ends up with the values of both appended.
        /// </summary>
        public IDictionary<string, object> mAdditionalAttributes { get; private set; }
        /// <summary>
        /// Operation attributes whose names are not in KnownOperationKeywords; ReadAttributes
        /// copies each entry with its full stored string.
        /// </summary>
        public IDictionary<string, object> mUnsupportedOperationAttributes { get; private set; }
        /// <summary>
        /// Job or printer group attributes whose names are not in KnownJobKeywords; both of those
        /// groups report into this one dictionary.
        /// </summary>
        public IDictionary<string, object> mUnsupportedJobAttributes { get; private set; }
        /// <summary>
        /// Set to true by ValidateOperationAttributes when ipp-attribute-fidelity parses as true;
        /// nothing in this class sets it back to false.
        /// </summary>
        public bool mFidelity = false;
        /// <summary>
        /// Used by ReadAttributes only for sorting: a name read in a job or printer group that is
        /// missing here is copied to mUnsupportedJobAttributes, but it is still kept in
        /// mAdditionalAttributes.
        /// </summary>
        public static readonly IList<string> KnownJobKeywords = new ReadOnlyCollection<string>(new List<string>
        {
            "copies",
            "media",
            "media-col",
            "multiple-document-handling",
            "orientation-requested",
            "output-mode",
            "print-color-mode",
            "print-scaling",
            "print-scaling",
            "printer-resolution",
            "sides",
            "smi253-estimated-page-counts"
        });

        /// <summary>
        /// Same sorting role for the operation group: names missing here go to
        /// mUnsupportedOperationAttributes as well as staying in mOperationAttributes.
        /// </summary>
        public static readonly IList<string> KnownOperationKeywords = new ReadOnlyCollection<string>(new List<string>
        {
            "attributes-charset",
            "attributes-natural-language",
            "compression",
            "document-format",
            "document-name",
            "document-uri",
            "ipp-attribute-fidelity",
            "job-id",
            "job-name",
            "job-uri",
            "last-document",
            "my-jobs",
            "printer-uri",
            "requested-attributes",
            "requesting-user-name",
            "which-jobs"
        });

        /// <summary>
        /// Static, so it is shared by all parsers. It is read and incremented only inside the lock
        /// on m_JobFileNameLock, which gives fallback job names PrintBackJob_1, PrintBackJob_2 and
        /// so on across requests.
        /// </summary>
        private static int jobNameIndex = 1;
        private JobHistoryList m_JobHistoryList;
        private PrinterInfo m_PrintQueueInfo;
        /// <summary>
        /// Error flag for the attribute group being read; it is cleared at the start of every group
        /// and passed by ref into ReadAttributes.
        /// </summary>
        private bool m_ParsingError = false;
        private IIPPConfiguration m_settings = null;

        private readonly IIPPLogger m_Logger;

        /// <summary>
        /// Holds, in stream order, every header and attribute byte that was read; its contents
        /// become ippRequest.IppRawAttributes and are passed to StoreCreateJobAttributes.
        /// </summary>
        private readonly MemoryStream _ippRawAttributes = new MemoryStream();
        private readonly IPPServiceManager m_IppServiceManager;

        /// <summary>
        /// Static lock object, so file name generation and the jobNameIndex counter are serialised
        /// across every RequestParser instance.
        /// </summary>
        private static Object m_JobFileNameLock = new Object();

        /// <summary>
        /// Media names that ValidateJobAttributes compares against the media attribute value.
        /// </summary>
        private List<string> m_MediaReady = new List<string> { "na_letter_8.5x11in", "na_legal_8.5x14in" };

        #region Parser ResultCodes
        //ParserResultCode Values
        public const short PARSER_STATUS_OK = 0;
        /// <summary>
        /// Written to ippRequest.ParserStatusCode. Later steps overwrite earlier ones: for example,
        /// GetDocumentData can replace CLIENT_ERROR_BAD_REQUEST with INTERNAL_ERROR or
        /// NO_DOCUMENT_DATA.
        /// </summary>
        public const short PARSER_STATUS_INTERNAL_ERROR = 1;
        public const short PARSER_STATUS_UNSUPPORTED_DOCUMENT_TYPE = 2;
        public const short PARSER_STATUS_NO_DOCUMENT_DATA = 3;
        public const short PARSER_STATUS_CLIENT_ERROR_BAD_REQUEST = 4;
        #endregion Parser ResultCodes

        /// <summary>
        /// Sets only the logger and service manager. The dictionaries, m_PrintQueueInfo and
        /// m_settings stay null, so GetJobMetaData needs an instance built by the parsing
        /// constructor.
        /// </summary>
        public RequestParser(IPPServiceManager serviceManager,  IIPPLogger logger)
        {
            m_Logger = logger;
            m_IppServiceManager = serviceManager;
        }

        /// <summary>
        /// Releases the raw attribute buffer; call it once the IppRawAttributes snapshot has been
        /// taken.
        /// </summary>
        public void Close()
        {
            _ippRawAttributes.Close();
        }

        /// <summary>
        /// Does the whole parse. contentLength counts down the body bytes still unread; its default
        /// of Int32.MaxValue means an unknown length is treated as having a document body left
        /// over. httpRequestTarget is copied into targetPrinterUri.
        /// </summary>
        public RequestParser(IIPPConfiguration settings, PrinterInfo printQueueInfo, IPPRequest ippRequest, JobHistoryList jobHistoryList, IIPPLogger logger, IPPServiceManager serviceManager, int contentLength = Int32.MaxValue, String httpRequestTarget = null, String outputDirectoryFullPath = null)
            : this(serviceManager, logger)
        {
            m_Logger.LogInfo("Parsing request...");
            m_settings = settings;
            m_PrintQueueInfo = printQueueInfo;
            m_JobHistoryList = jobHistoryList;
            mOperationAttributes = new Dictionary<string, object>();
            mAdditionalAttributes = new Dictionary<string, object>();
            mUnsupportedOperationAttributes = new Dictionary<string, object>();
            mUnsupportedJobAttributes = new Dictionary<string, object>();

            // Starts as OK; the later steps only ever replace it with an error code.
            ippRequest.ParserStatusCode = PARSER_STATUS_OK;

            // IPP version
            byte[] buffer = new byte[2];
            // The count returned by Read is subtracted, not the size asked for, so a short read
            // lowers contentLength only by the bytes actually read.
            contentLength -= ippRequest.IPPRequestStream.Read(buffer, 0, 2);
            ippRequest.IPPVersion = buffer;
            _ippRawAttributes.Write(buffer, 0, buffer.Length);


            // Operation
            byte[] buffer2 = new byte[2];
            contentLength -= ippRequest.IPPRequestStream.Read(buffer2, 0, 2);
            // The 2-byte operation code is decoded by ByteReadHelper.GetShort and cast to the
            // Operation enum.
            ippRequest.Operation = (Operation)ByteReadHelper.GetShort(buffer2);
            _ippRawAttributes.Write(buffer2, 0, buffer2.Length);

            // RequestId
            byte[] buffer3 = new byte[4];
            contentLength -= ippRequest.IPPRequestStream.Read(buffer3, 0, 4);
            // Four bytes, decoded big-endian by GetInt; bytes 00 00 00 05 give request id 5.
            ippRequest.RequestId = GetInt(buffer3);
            _ippRawAttributes.Write(buffer3, 0, buffer3.Length);

            // Get the first delimiter
            byte[] delimiter = new byte[1];
            // This one-byte buffer is reused as the tag buffer in every ReadAttributes call, so
            // after each call it holds the byte that ended the group.
            contentLength -= ippRequest.IPPRequestStream.Read(delimiter, 0, 1);
            AttributeDelimiter ippAttributeDelimiter = (AttributeDelimiter)delimiter[0];
            _ippRawAttributes.Write(delimiter, 0, delimiter.Length);

            m_Logger.LogInfo("\tIPPVersion: Major 0x{0:X} Minor 0x{1:X}", ippRequest.IPPVersion[0], ippRequest.IPPVersion[1]);
            m_Logger.LogInfo("\tOperation:  {0}", ippRequest.Operation);
            m_Logger.LogInfo("\tRequestId:  {0}", ippRequest.RequestId);
            m_Logger.LogInfo("\tDelimiter_a:  {0}", ippAttributeDelimiter.ToString());

            // Each pass handles one group: ReadAttributes stops at a byte below 0x10 and leaves it
            // in delimiter[0], which picks the next group or ends the loop.
            while (ippAttributeDelimiter != AttributeDelimiter.EndOfAttributesTag)
            {
                // Clearing the flag lets each group's validation run even after an earlier group
                // failed; the earlier failure is still held in ParserStatusCode.
                m_ParsingError = false;
                // Any byte not defined in AttributeDelimiter stops parsing at once. This includes
                // a value tag left in the buffer when the stream ended inside a group.
                if (!Enum.IsDefined(typeof(AttributeDelimiter), ippAttributeDelimiter))
                {
                    m_ParsingError = true;
                    ippRequest.ParserStatusCode = PARSER_STATUS_CLIENT_ERROR_BAD_REQUEST;
                    m_Logger.LogInfo("\tDetected invalid Delimiter:  {0}", (int)ippAttributeDelimiter);
                    ippRequest.PrinterInfo = m_PrintQueueInfo;
                    // This early return leaves IppRawAttributes, the attribute lists and the job
                    // history untouched; only PrinterInfo is set.
                    return;
                }

                if (ippAttributeDelimiter == AttributeDelimiter.OperationAttributesTag)
                {
                    // ReadAttributes returns the bytes it consumed, counting 2 for every length
                    // field, whether or not both bytes arrived.
                    contentLength -= ReadAttributes(ippRequest.IPPRequestStream, delimiter, mOperationAttributes,
                                                            ref m_ParsingError,
                                                            mUnsupportedOperationAttributes,
                                                            KnownOperationKeywords);
                    // Validation runs only if reading this group raised no error, and it then
                    // replaces m_ParsingError with its own result.
                    ValidateOperationAttributes();
                }
                else if (ippAttributeDelimiter == AttributeDelimiter.JobAttributesTag)
                {
                    contentLength -= ReadAttributes(ippRequest.IPPRequestStream, delimiter, mAdditionalAttributes,
                        ref m_ParsingError,
                        mUnsupportedJobAttributes,
                        KnownJobKeywords);
                    ValidateJobAttributes();
                }
                else if (ippAttributeDelimiter == AttributeDelimiter.PrinterAttributesTag)
                {
                    // Printer group attributes are read into the job dictionaries with the job
                    // keyword list, and no validation step follows.
                    contentLength -= ReadAttributes(ippRequest.IPPRequestStream, delimiter, mAdditionalAttributes,
                        ref m_ParsingError,
                        mUnsupportedJobAttributes,
                        KnownJobKeywords);
                }
                ippAttributeDelimiter = (AttributeDelimiter)delimiter[0];
                m_Logger.LogInfo("\tDelimiter_b:  {0}", ippAttributeDelimiter.ToString());

                // Marks bad request but does not stop; later groups are still read, and the job
                // steps below still run.
                if (m_ParsingError)
                {
                    ippRequest.ParserStatusCode = PARSER_STATUS_CLIENT_ERROR_BAD_REQUEST;
                }
            }

            // Snapshot of the header and all attribute bytes read so far; the document body is not
            // part of it.
            ippRequest.IppRawAttributes = _ippRawAttributes.ToArray();

            ippRequest.PrinterInfo = m_PrintQueueInfo;

            // PrinterInfo must be non-null here; this URI is used later as each history item's
            // JobURI.
            ippRequest.BonjourPrinterURI = serviceManager.GetDefaultHostAddress() + @"/" + ippRequest.PrinterInfo.Identity.PrintQueueName;

            ippRequest.targetPrinterUri = httpRequestTarget;
            
            // Counts attribute names, not values: a name with several appended values counts once.
            ippRequest.OperationAttrCount = mOperationAttributes.Count;

            foreach (var item in mOperationAttributes)
            {
                // The cast holds because ReadAttributes only ever stores strings. Each value keeps
                // its tag-character prefix.
                ippRequest.OperationAttributes.Add(new IPPRequest.IPPAttribute(item.Key, (string)item.Value));
            }
            foreach (var item in mAdditionalAttributes)
            {
                ippRequest.AdditionalAttributes.Add(new IPPRequest.IPPAttribute(item.Key, (string)item.Value));
            }
            foreach (var item in mUnsupportedOperationAttributes)
            {
                ippRequest.UnsupportedOperationAttributes.Add(new IPPRequest.IPPAttribute(item.Key, (string)item.Value));
            }
            foreach (var item in mUnsupportedJobAttributes)
            {
                ippRequest.UnsupportedJobAttributes.Add(new IPPRequest.IPPAttribute(item.Key, (string)item.Value));
            }

            // Perform database operations for certain queries
            JobHistoryItem newItem = null;

            // Only these three operations touch the job history; any other operation skips
            // straight to the document check below.
            if (ippRequest.Operation == Operation.PrintJob)
            {
                newItem = m_JobHistoryList.CreateNewItem(JobHistoryItem.ItemType.PrintJob);
            }
            else if (ippRequest.Operation == Operation.CreateJob)
            {
                newItem = m_JobHistoryList.CreateNewItem(JobHistoryItem.ItemType.CreateJob);
            }
            else if (ippRequest.Operation == Operation.SendDocument)
            {
                newItem = m_JobHistoryList.CreateNewItem(JobHistoryItem.ItemType.SendDocument);
            }

            if (newItem != null)
            {
                // Gives the new item a fresh JobUUID and applies the user intent from this
                // request's attributes.
                SetHistoryItemInfo(newItem, ippRequest);

                if (newItem.mItemType == JobHistoryItem.ItemType.SendDocument)
                {
                    // Looks up the job this document belongs to, using the request's JobId.
                    JobHistoryItem createJobItem = m_JobHistoryList.FindItem(ippRequest.JobId);
                    if (createJobItem != null && createJobItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                    {
                        newItem.IppJobId = createJobItem.IppJobId;
                        newItem.JobUUID = createJobItem.JobUUID;
                        // The CreateJob ticket replaces whatever was on the new item; the items
                        // are the same attribute objects, added to newItem's list.
                        newItem.PrintTicketAttributes.Clear();
                        foreach (var item in createJobItem.PrintTicketAttributes)
                        {
                            newItem.PrintTicketAttributes.Add(item);
                        }

                        // Override the existed userIntent copy from createJob item.
                        setJobUserIntent(createJobItem, newItem);

                        // Override job state with the attribues of the last request (SendDocument operation).
                        setUserIntent(newItem, ippRequest.AdditionalAttributes);

                        // The SendDocument is stored only as a sub-item of its CreateJob and never
                        // added to the list on its own.
                        createJobItem.AddSubItem(newItem);
                        m_JobHistoryList.CommitChanges(createJobItem);
                        // Index of the sub-item just added; GetDocumentData later uses it to
                        // record the submitted file name on that same sub-item.
                        ippRequest.SendDocumentItem = createJobItem.GetSubItemCount() - 1;
                    }

                    // If no CreateJob was found, the request takes the new item's own id and fresh
                    // UUID, and that item is not stored anywhere.
                    ippRequest.JobId = newItem.IppJobId;
                    ippRequest.JobUUID = newItem.JobUUID;
                }
                else if (newItem.mItemType == JobHistoryItem.ItemType.CreateJob)
                {
                    // A new list is made from the request's attributes, so later changes to
                    // ippRequest.AdditionalAttributes do not reach the ticket.
                    newItem.PrintTicketAttributes = new List<IPPRequest.IPPAttribute>(ippRequest.AdditionalAttributes);
                    ippRequest.JobId = newItem.IppJobId;
                    ippRequest.JobUUID = newItem.JobUUID;
                    m_JobHistoryList.AddItem(newItem);
                }
                else
                {
                    // PrintJob follows the same path as CreateJob: it keeps its own ticket and is
                    // added to the history as a top-level item.
                    newItem.PrintTicketAttributes = new List<IPPRequest.IPPAttribute>(ippRequest.AdditionalAttributes);
                    ippRequest.JobId = newItem.IppJobId;
                    ippRequest.JobUUID = newItem.JobUUID;
                    m_JobHistoryList.AddItem(newItem);
                }
            }

            // newItem is never null here, because both of these operations created one above.
            if (ippRequest.Operation == Operation.CreateJob || ippRequest.Operation == Operation.PrintJob)
            {
                //StoreCreateJobAttributes
                ippRequest.PrinterInfo.PrintJobCallbacks.StoreCreateJobAttributes(ippRequest.IppRawAttributes, ippRequest.JobUUID);

                // Built from mOperationAttributes and m_PrintQueueInfo, and stamped with the
                // current UTC time when operation attributes exist.
                JobMetaData jobMetaData = GetJobMetaData();
                //StoreJobMetaData
                ippRequest.PrinterInfo.PrintJobCallbacks.StoreJobMetaData(jobMetaData, ippRequest.JobUUID);

                JobFolder jObFolder = new JobFolder(JobFolder.GetRootFolder(m_settings.ServiceConfiguration));
                string jobFolder = jObFolder.GetJobFolder(ippRequest.JobUUID);
                // Besides building the summary, setPdlParserResult also writes the colour mode
                // onto newItem.
                PdlParser parseResult = setPdlParserResult(newItem, ippRequest.AdditionalAttributes);
                // The service manager receives the PdlParser serialised to JSON by
                // Newtonsoft.Json, together with the job's folder path.
                m_IppServiceManager.DocumentParser(JsonConvert.SerializeObject(parseResult), jobFolder);
            }

            // A request id of 0 or less skips document handling, even when body bytes remain.
            if (contentLength > 0 &&
            ippRequest.RequestId > 0)
            {
                // Runs for every operation, but stores data only for PrintJob and SendDocument;
                // for any other operation it returns 0.
                long bytesStoredAmount = GetDocumentData(ippRequest);

                if (ippRequest.Operation == Operation.PrintJob || ippRequest.Operation == Operation.SendDocument)
                {
                    if (ippRequest.IPPRequestStream.CanRead)
                    {
                        JobFolder jObFolder = new JobFolder(JobFolder.GetRootFolder(m_settings.ServiceConfiguration));
                        string jobFolder = jObFolder.GetJobFolder(ippRequest.JobUUID);
                        JobMetaData jobMetaData = GetJobMetaData();
                        m_Logger.LogInfo(string.Format("[{0}]-[{1}]-[{2}]", ippRequest.Operation, ippRequest.JobId, ippRequest.OriginalJobName));
                        // bytesStoredAmount is whatever StorePrintJob returned; it is 0 if storing
                        // was skipped or failed.
                        SupportFiles.GenerateJobSpec(jobFolder, ippRequest, jobMetaData, bytesStoredAmount);
                    }
                }
            }
        }
        /// <summary>
        /// Copies colour, copies, finishing options and sides from the CreateJob item; the
        /// finishing options list is shared by reference, not cloned. Null on either side does
        /// nothing.
        /// </summary>
        private void setJobUserIntent(JobHistoryItem createJobItem,  JobHistoryItem item)
        {
            if (createJobItem == null || item == null )
            {
                return;
            }
            item.Color = createJobItem.Color;
            item.Copies = createJobItem.Copies;
            item.FinishingOptions = createJobItem.FinishingOptions;
            item.Sides = createJobItem.Sides;
        }
        /// <summary>
        /// Fills a new history item from the parsed request; it must run after PrinterInfo and
        /// BonjourPrinterURI are set on ippRequest.
        /// </summary>
        private void SetHistoryItemInfo(JobHistoryItem item, IPPRequest ippRequest)
        {
            item.PrintQueueName = ippRequest.PrinterInfo.Identity.PrintQueueName;
            // A new UUID is made on every call; for a SendDocument linked to a CreateJob it is
            // then replaced by the CreateJob's UUID.
            item.JobUUID = System.Guid.NewGuid().ToString();
            item.JobPrinterURI = ippRequest.PrinterUri;
            item.JobName = ippRequest.JobName;
            item.JobOriginatingUserName = ippRequest.RequestingUserName;
            item.JobSubmittedToPrinter = false;
            item.JobImpressions = Convert.ToInt32(1);
            item.JobImpressionsCompleted = Convert.ToInt32(0);
            // Creation time is the service uptime reported by the service manager, not a clock
            // time.
            item.TimeAtCreation = m_IppServiceManager.GetServiceUpTime();
            item.RequestId = ippRequest.RequestId;
            item.JobURI = ippRequest.BonjourPrinterURI;
            if (item.mItemType == JobHistoryItem.ItemType.CreateJob || item.mItemType == JobHistoryItem.ItemType.PrintJob
                || item.mItemType == JobHistoryItem.ItemType.SendDocument)
            {
                setUserIntent(item,ippRequest.AdditionalAttributes);
            }
        }
        /// <summary>
        /// Applies copies, sides, colour and finishings in list order, so a later attribute with
        /// the same name wins. print-color-mode and output-mode both write Color, so whichever
        /// comes last is kept.
        /// </summary>
        private void setUserIntent(JobHistoryItem item, List<IPPRequest.IPPAttribute> attributes)
        {
            if (attributes == null || attributes.Count == 0)
            {
                return;
            }
            foreach (var key in attributes)
            {
                if (key.Name.Equals("copies"))
                {
                    // int.Parse throws on text that isn't a plain integer, and nothing in the
                    // constructor catches it.
                    item.Copies = int.Parse(key.Value);
                }
                else if (key.Name.Equals("sides"))
                {
                    item.Sides = key.Value;
                }
                else if (key.Name.Equals("print-color-mode") || key.Name.Equals("output-mode"))
                {
                    item.Color = key.Value;
                }
                else if (key.Name.Equals("finishings"))
                {
                    if (key.Value != null && key.Value.Length >= 0)
                    {
                        // Non-numeric parts are skipped silently: "3,4,x" gives [3, 4], and "x"
                        // gives an empty list that still replaces the previous options.
                        List<string> finishingList = key.Value.Split(',').ToList();
                        List<int> result = new List<int>();
                        foreach (string finishing in finishingList)
                        {
                            try
                            {
                                int f = int.Parse(finishing);
                                result.Add(f);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        item.FinishingOptions = result;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the summary sent to DocumentParser from the request's attributes. An empty or
        /// null list gives a default PdlParser.
        /// </summary>
        private PdlParser setPdlParserResult(JobHistoryItem item, List<IPPRequest.IPPAttribute> attributes )
        {
            PdlParser result = new PdlParser();
            if (attributes == null || attributes.Count == 0)
            {
                return result;
            }
            foreach (var key in attributes)
            {
                if (key.Name.Equals("copies"))
                {
                    result.CopiesPrinted = int.Parse(key.Value);
                }
                else if (key.Name.Equals("sides"))
                {
                    // Only the exact text "one-sided" gives Duplex 0; any other sides value,
                    // including a prefixed one, gives 1.
                    if (key.Value.Equals("one-sided"))
                        result.Duplex = 0;
                    else result.Duplex = 1;
                }
                else if (key.Name.Equals("print-color-mode") || key.Name.Equals("output-mode"))
                {
                    item.Color = key.Value;
                    result.PrintColorMode = key.Value;
                }
                else if (key.Name.Equals("smi253-estimated-page-counts"))
                {
                    // Here is the key string look like: "'smi253-estimated-page-counts' %04x %07u %-7s %04x %04u %-15s %04x"
                    if (key.Value != null && key.Value.Length >= 0)
                    {
                        string[] labelsAndValues = key.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        Dictionary<string, int> pairs = new Dictionary<string, int>();
                        // Reads the entries as label/value pairs, stepping by two; an odd trailing
                        // entry is ignored. "a,1,b,2,c" gives a=1 and b=2. short.Parse throws
                        // above 32767.
                        for (int i = 0; i < labelsAndValues.Count()-1; i=i+2)
                        {
                            string labelName = labelsAndValues[i];
                            string value = labelsAndValues[i + 1];

                            pairs[labelName] = (int)short.Parse(value);
                        }
                        if (pairs != null)
                        {
                            // Only these two labels are used; any other labels are parsed but then
                            // dropped.
                            if (pairs.ContainsKey("estimated-color-pages"))
                            {
                                result.ColorPages = pairs["estimated-color-pages"];
                            }
                            if (pairs.ContainsKey("estimated-mono-pages"))
                            {
                                result.BlackWhitePages = pairs["estimated-mono-pages"];
                            }
                        }
                        result.PrinterDescLanguageType = 3; //PDL TYPE = "PDF"
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Checks only ipp-attribute-fidelity beyond the listed names; every other name, known or
        /// not, passes.
        /// </summary>
        private void ValidateOperationAttributes()
        {
            if (m_ParsingError)
                return;

            bool paresingError = false;
            foreach (KeyValuePair<string, object> pair in mOperationAttributes)
            {
                string key = pair.Key;
                switch (key)
                {
                    case "attributes-charset":
                    case "attributes-natural-language":
                    case "printer-uri":
                    case "job-uri":
                    case "job-id":
                    case "requesting-user-name":
                    case "job-name":
                    case "document-name":
                    case "compression":
                    case "document-format":
                    case "document-uri":
                    case "last-document":
                    case "my-jobs":
                    case "which-jobs":
                    case "requested-attributes":
                        {
                            break; //no additional validation is needed for these values
                        }
                    case "ipp-attribute-fidelity":
                        {
                            if (pair.Value == null)
                            {
                                paresingError = true;
                                break;
                            }
                            try
                            {
                                // Substring(2) drops the one-character tag and comma, so "T,True"
                                // parses "True" and sets mFidelity. A "False" value leaves
                                // mFidelity as it was without an error.
                                if (Boolean.Parse(pair.Value.ToString().Substring(2)))
                                {
                                    mFidelity = true;
                                    break;
                                }
                            }
                            catch (Exception)
                            { //this is a string
                                // A value Boolean.Parse rejects, or one shorter than two
                                // characters, marks the operation group as a bad request.
                                paresingError = true;
                                break;
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            // Overwrites the flag that ReadAttributes set; this is reached only when that flag was
            // false.
            m_ParsingError = paresingError;
        }

        private List<string> m_OutputMode = new List<string>() { "monochrome", "color" };
        private List<string> m_Sides = new List<string>() { "one-sided", "two-sided-long-edge", "two-sided-short-edge" };
        private List<string> m_PrintScaling = new List<string>() { "auto", "auto-fit", "fill", "fit", "none" };

        /// <summary>
        /// Runs only if reading the group raised no error, then stores its own result in
        /// m_ParsingError.
        /// </summary>
        private void ValidateJobAttributes()
        {
            if (m_ParsingError)
                return;

            bool paresingError = false;
            foreach (KeyValuePair<string, object> pair in mAdditionalAttributes)
            {
                string key = pair.Key;
                switch (key)
                {
                    case "media":
                        {
                            foreach (var item in m_MediaReady)
                            {
                                // The two-character tag prefix is stripped before comparing with
                                // the ready media names.
                                if (pair.Value.ToString().Substring(2).Equals(item))
                                {
                                    paresingError = false;
                                    break;
                                }
                            }
                            break;
                        }
                    case "copies":
                        {
                            break;
                        }
                    case "printer-resolution":
                        {
                            break;
                        }
                    case "print-quality":
                        {
                            break;
                        }
                    case "print-scaling":
                        {
                            break;
                        }
                    case "print-color-mode":
                        {
                            break;
                        }
                    case "orientation-requested":
                        {
                            break;
                        }
                    case "output-mode":
                        {
                            break;
                        }
                    case "page-ranges":
                        {
                            break;
                        }
                    case "sides":
                        {
                            break;
                        }
                    case "media-col":
                        {
                            break;
                        }
                    case "multiple-document-handling":
                        {
                            break;
                        }
                }
            }
            m_ParsingError = paresingError;
        }

        /// <summary>
        /// Stores the document body for PrintJob and SendDocument only, and returns the bytes
        /// stored; it returns 0 when nothing was stored.
        /// </summary>
        private long GetDocumentData(IPPRequest ippRequest)
        {
            long bytesStored = 0L;
            try
            {
                if (ippRequest.Operation == Operation.PrintJob || ippRequest.Operation == Operation.SendDocument)
                {
                    if ((ippRequest.IPPRequestStream.CanRead))
                    {
                        // A null name means the document format had no known file suffix; in that
                        // case the body is not read.
                        string jobName = GetJobFileName(ippRequest, mOperationAttributes);
                        if (jobName != null)
                        {
                            ippRequest.JobSubmittedName = jobName;
                            // The request stream is passed on as it stands, positioned just after
                            // the attributes, so the callback reads the body from there.
                            bytesStored = ippRequest.PrinterInfo.PrintJobCallbacks.StorePrintJob(ippRequest.IPPRequestStream, ippRequest.JobUUID);
                        }
                        else
                        {
                            ippRequest.ParserStatusCode = PARSER_STATUS_UNSUPPORTED_DOCUMENT_TYPE;
                            ippRequest.JobSubmittedName = null;
                        }
                    }
                    else
                    {
                        // Reached when the stream is not readable, even if contentLength said body
                        // bytes were left.
                        ippRequest.ParserStatusCode = PARSER_STATUS_NO_DOCUMENT_DATA;
                        ippRequest.JobSubmittedName = null;
                    }
                }

            }
            catch (Exception ex)
            {
                ex.HelpLink = "";
                // Any exception during name lookup or storing is reported as an internal error,
                // not rethrown.
                ippRequest.ParserStatusCode = PARSER_STATUS_INTERNAL_ERROR;
                ippRequest.JobSubmittedName = null;
            }
            finally
            {
                // Runs on success and on failure, so the history always records the submitted
                // name, or null when storing did not happen.
                if (ippRequest.Operation == Operation.PrintJob || ippRequest.Operation == Operation.SendDocument)
                {
                    JobHistoryItem item = m_JobHistoryList.FindItem(ippRequest.JobId);
                    if (item != null)
                    {
                        // need to update sub-item for CreateJob opertation.
                        if (item.mItemType == JobHistoryItem.ItemType.CreateJob)
                        {
                            // For a SendDocument, FindItem returns its CreateJob, and the sub-item
                            // chosen by SendDocumentItem receives the name.
                            item.GetSubItem(ippRequest.SendDocumentItem).JobSubmittedName = ippRequest.JobSubmittedName;
                            m_JobHistoryList.CommitChanges(item);
                        }
                        else
                        {
                            item.JobSubmittedName = ippRequest.JobSubmittedName;
                            m_JobHistoryList.CommitChanges(item);
                        }
                    }
                }
            }
            return bytesStored;
        }

        /// <summary>
        /// Returns the job name joined to a suffix chosen by document format, or null when the
        /// format is missing or not one of the four listed.
        /// </summary>
        private string GetJobFileName(IPPRequest ippRequest, IDictionary<string, object> OperationAttributes)
        {
            //Generation of the File Name must be thread safe
            lock (m_JobFileNameLock)
            {
                string resultJobName = null;
                string reqDocFormat = null;
                string reqDocSuffix = null;
                object pair;
                string jobFileName = null;

                // For a SendDocument this finds the CreateJob item, so the name comes from that
                // job.
                JobHistoryItem item = m_JobHistoryList.FindItem(ippRequest.JobId);
                if (item != null)
                {
                    resultJobName = item.JobName;
                    ippRequest.OriginalJobName = resultJobName;
                }
                if (resultJobName == null || resultJobName.Length == 0)
                {
                    // Fallback when there is no history item or its name is empty; the counter
                    // goes up even if the format later turns out unsupported.
                    resultJobName = "PrintBackJob" + "_" + jobNameIndex++.ToString();
                }

                // Text from the last dot on is cut first, then anything up to the last slash:
                // "docs/report.pdf" becomes "docs/report" and then "report".
                if (resultJobName.Contains("."))
                {
                    resultJobName = resultJobName.Substring(0, resultJobName.LastIndexOf("."));
                }
                if (resultJobName.Contains("/"))
                {
                    resultJobName = resultJobName.Substring(resultJobName.LastIndexOf("/") + 1);
                }
                if (OperationAttributes.TryGetValue("document-format", out pair))
                {
                    reqDocFormat = (string)pair;
                    // Element 0 is the tag character, so element 1 is the first format value:
                    // "T,application/pdf" gives "application/pdf" and the suffix ".pdf".
                    reqDocFormat = reqDocFormat.Split(',')[1];
                    if (reqDocFormat.Equals("application/pdf"))
                    {
                        reqDocSuffix = ".pdf";
                    }
                    else if (reqDocFormat.Equals("application/PCLm"))
                    {
                        reqDocSuffix = ".pdf";
                    }
                    else if (reqDocFormat.Equals("image/jpeg"))
                    {
                        reqDocSuffix = ".jpg";
                    }
                    else if (reqDocFormat.Equals("image/urf"))
                    {
                        reqDocSuffix = ".urf";
                    }
                }
                if (resultJobName != null && reqDocSuffix != null)
                {
                    jobFileName = resultJobName + reqDocSuffix;
                }
                return jobFileName;
            }
        }

        /// <summary>
        /// Returns false when a listed attribute name arrives with a tag type other than the one
        /// expected for it; names not listed always return true.
        /// </summary>
        private static bool IsValidAttribute(string name, AttributeType tagValue)
        {
            bool paresingError = true;
            // Doesn't usually change. PWGeeks created the names. Names, but not value ranges, are fixed.

            switch (name)
            {
                case "my-jobs":
                case "ipp-attribute-fidelity":
                case "last-document":
                    if (tagValue != AttributeType.Boolean) { paresingError = false; }
                    break;

                case "attributes-charset":
                    if (tagValue != AttributeType.Charset) { paresingError = false; }
                    break;

                case "media-col":
                    if (tagValue != AttributeType.Collection) { paresingError = false; }
                    break;

                case "print - quality":
                    if (tagValue != AttributeType.Enum) { paresingError = false; }
                    break;

                case "job-id":
                case "copies":
                    if (tagValue != AttributeType.Integer) { paresingError = false; }
                    break;

                case "compression":
                case "print-color-mode":
                case "requested-attributes":
                case "sides":
                case "which-jobs":
                    if (tagValue != AttributeType.Keyword) { paresingError = false; }
                    break;

                case "document-name":
                case "requesting-user-name":
                case "job-name":
                    // Names are accepted with or without a language, so either name tag type
                    // passes.
                    if (tagValue != AttributeType.NameWithoutLanguage && tagValue != AttributeType.NameWithLanguage) { paresingError = false; }
                    break;

                case "attributes-natural-language":
                    if (tagValue != AttributeType.NaturalLanguage) { paresingError = false; }
                    break;

                case "document-format":
                    if (tagValue != AttributeType.MimeMediaType) { paresingError = false; }
                    break;

                case "printer-resolution":
                    if (tagValue != AttributeType.Resolution) { paresingError = false; }
                    break;

                case "job-uri":
                case "printer-uri":
                case "document-uri":
                    if (tagValue != AttributeType.Uri) { paresingError = false; }
                    break;
                default:
                    break;
            }
            return paresingError;
        }

        /// <summary>
        /// Reads the attributes of one group, starting at the stream's current position, until a
        /// byte below 0x10 appears. That byte is left in tag for the caller. Each read byte is also
        /// appended to _ippRawAttributes.
        /// </summary>
        internal int ReadAttributes(Stream s, byte[] tag, IDictionary<string, object> outputattributes, ref bool parsingError,
            IDictionary<string, object> unsupportedattributes = null, IList<string> knownAttributes = null)
        {
            if (null == outputattributes)
            {
                // The only case that throws; every other problem is reported through parsingError.
                throw new ArgumentNullException("initialize output attributes");
            }

            int bytesread = 0;
            int filled = s.Read(tag, 0, 1);
            bytesread += filled;
            _ippRawAttributes.Write(tag, 0, filled);

            AttributeType ippAttributeValueType = (AttributeType)tag[0];

            string ippAttributeName = "";
            // Bytes 0x10 and above are value tags; lower bytes are group delimiters that end this
            // group.
            while (tag[0] >= 0x10)
            {
                // Big-endian length; missing bytes stay zero, so a stream that ends here reads as
                // length 0.
                int nameLength = GetLength(s);
                bytesread += 2;
                // A zero name length marks another value of the previous attribute, so
                // ippAttributeName keeps its last value and the new value is appended below.
                if (nameLength > 0)
                {
                    byte[] buffer = new byte[nameLength];
                    filled = s.Read(buffer, 0, nameLength);
                    bytesread += filled;
                    _ippRawAttributes.Write(buffer, 0, filled);

                    ippAttributeName = System.Text.Encoding.UTF8.GetString(buffer);
                    // A mismatch only sets the flag; the attribute is still stored.
                    if (!IsValidAttribute(ippAttributeName, ippAttributeValueType)) { parsingError = true; }
                }
                //get the attribute value 
                int ippAttributeValueLength = GetLength(s);
                bytesread += 2;

                // The array has the declared length, but only `filled` bytes may have arrived; the
                // size checks below use `filled`.
                byte[] ippAttributeValueByteArray = new byte[ippAttributeValueLength];
                filled = s.Read(ippAttributeValueByteArray, 0, ippAttributeValueLength);
                bytesread += filled;
                _ippRawAttributes.Write(ippAttributeValueByteArray, 0, filled);
                string ippAttributeValue = "";
                // Range values become "lower, upper"; 8 bytes holding 1 and 5 give "1, 5".
                if (ippAttributeValueType == AttributeType.IntegerRange)
                {
                    if (filled < 8)
                    {
                        parsingError = true;
                    }
                    else
                    {
                        byte[] lowerInt = { ippAttributeValueByteArray[0], ippAttributeValueByteArray[1], ippAttributeValueByteArray[2], ippAttributeValueByteArray[3] };
                        byte[] upperInt = { ippAttributeValueByteArray[4], ippAttributeValueByteArray[5], ippAttributeValueByteArray[6], ippAttributeValueByteArray[7] };
                        ippAttributeValue = String.Format("{0}, {1}",
                            Convert.ToString(GetInt(lowerInt)),
                            Convert.ToString(GetInt(upperInt)));
                    }
                }
                else if (ippAttributeValueType == AttributeType.Integer)
                {
                    if (filled < 4)
                    {
                        parsingError = true;
                    }
                    else
                    {
                        ippAttributeValue = Convert.ToString(GetInt(ippAttributeValueByteArray));
                    }
                }
                else if (ippAttributeValueType == AttributeType.Boolean)
                {
                    if (filled < 1)
                    {
                        parsingError = true;
                    }
                    else
                    {
                        // Only the byte 1 counts as true; any other value gives "False".
                        ippAttributeValue = (ippAttributeValueByteArray[0] == 1).ToString();
                    }
                }
                else if (ippAttributeValueType == AttributeType.Enum)
                {
                    if (filled < 4)
                    {
                        parsingError = true;
                    }
                    else
                    {
                        ippAttributeValue = Convert.ToString(GetInt(ippAttributeValueByteArray));
                    }
                }
                else
                {
                    // Every other tag type is decoded as UTF-8 text.
                    ippAttributeValue = System.Text.Encoding.UTF8.GetString(ippAttributeValueByteArray);
                }

                if (outputattributes.ContainsKey(ippAttributeName))
                {
                    // Extra values keep only the first tag prefix: "T,a" plus a second value "b"
                    // gives "T,a,b".
                    outputattributes[ippAttributeName] = outputattributes[ippAttributeName] + "," + ippAttributeValue;
                }
                else
                {
                    outputattributes[ippAttributeName] = Convert.ToChar(tag[0]) + "," + ippAttributeValue;
                }


                // Reads the next tag, which is either the next attribute's value tag or the
                // delimiter that ends the group.
                filled = s.Read(tag, 0, 1);
                bytesread += filled;
                _ippRawAttributes.Write(tag, 0, filled);
                // At the end of the data the last tag is left in place; the caller then finds no
                // valid delimiter.
                if (filled == 0) break;
                ippAttributeValueType = (AttributeType)tag[0];
            }

            // Looks at every entry in outputattributes, including any left by an earlier call, and
            // logs each. The unsupported check runs only when both lists are given.
            foreach (var item in outputattributes)
            {
                m_Logger.LogInfo("\tAttribute:  key [{0}], value [{1}]", item.Key, item.Value);
                if (unsupportedattributes != null
                    && knownAttributes != null
                    && !knownAttributes.Contains(item.Key))
                {
                    unsupportedattributes.Add(item);
                }
            }

            return bytesread;
        }

        /// <summary>
        /// Reads a 2-byte big-endian length and copies what was read to the raw buffer: bytes 01 02
        /// give 258.
        /// </summary>
        private int GetLength(Stream buffer)
        {
            byte[] bytes = new byte[2];
            int filled = buffer.Read(bytes, 0, 2);
            _ippRawAttributes.Write(bytes, 0, filled);
            return bytes[1] | (bytes[0] << 8);
        }

        /// <summary>
        /// Big-endian 32-bit read of the first four bytes; the caller must pass at least four. 00
        /// 00 01 00 gives 256.
        /// </summary>
        internal static int GetInt(byte[] integer)
        {
            return integer[3] | (integer[2] << 8) | (integer[1] << 16) | (integer[0] << 24);
        }

        /// <summary>
        /// Only an exact "B," prefix is removed: "B,abc" gives "abc", while other prefixes and null
        /// or empty values come back unchanged.
        /// </summary>
        private static string RemoveTypeFromValue(string ippAttributeValue)
        {
            // Value format may start with a 1-byte type, followed by a comma.
            // Case sensitive because meta-data coming from Print objects is "B" for Boolean.
            if (String.IsNullOrEmpty(ippAttributeValue) || !ippAttributeValue.StartsWith("B,")) return ippAttributeValue;
            return ippAttributeValue.Remove(0, 2);
        }

        /// <summary>
        /// Builds job metadata from the printer identity and the operation attributes. It needs
        /// m_PrintQueueInfo, which only the parsing constructor sets.
        /// </summary>
        public JobMetaData GetJobMetaData()
        {
            JobMetaData metaData = new JobMetaData();

            PrinterInfo printerInfo = m_PrintQueueInfo;

            metaData.PrinterId = printerInfo.Identity.UUID.ToString();
            metaData.PrinterUri = printerInfo.Identity.PrinterUri;

            if ((mOperationAttributes != null) && (0 < mOperationAttributes.Keys.Count))
            {
                if (mOperationAttributes.ContainsKey("job-name"))
                    metaData.DocumentDisplayName = RemoveTypeFromValue((String)mOperationAttributes["job-name"]);

                if (mOperationAttributes.ContainsKey("requesting-user-name"))
                {
                    metaData.Owner = RemoveTypeFromValue((String)mOperationAttributes["requesting-user-name"]);
                    string[] names = metaData.Owner.Split('\\');
                    if (1 < names.Length)
                    {
                        metaData.DomainName = names[0];
                        metaData.Owner = names[1];
                    }
                }
            }
            else
            {
                m_Logger.LogInfo("There are no mOperationAttributes to populate meta data");
                // This early return leaves SubmittedDateTime unset.
                return metaData;
            }
            // The submission time is taken when this method runs, so the constructor's two calls
            // can stamp different times.
            metaData.SubmittedDateTime = System.DateTime.UtcNow;
            return metaData;
        }
    }
}
