using System;
using System.Linq;
using System.Text;

namespace Obrefen.Workplace.JobContentModifier
{
    /// <summary>
    /// Rewrites only the leading header of a job: the first INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE
    /// bytes are read once, edited as UTF-8 text and kept as the modified header, so tags that lie
    /// beyond that window are never seen or changed.
    /// </summary>
    public class JobContentStream : JobContentModifierBaseStream
    {
        #region Private Constants  
        private const string XPIF_END_TAG = "</xpif>";
        private const string JOB_ACCOUNT_ID_OPENING_TAG = "<job-account-id syntax=\"name\" xml:space=\"preserve\">";
        private const string JOB_ACCOUNT_ID_CLOSING_TAG = "</job-account-id>";
        private const string JOB_ACCOUNTING_USER_ID_OPENING_TAG = "<job-accounting-user-id syntax=\"name\" xml:space=\"preserve\">";
        private const string JOB_ACCOUNTING_USER_ID_CLOSING_TAG = "</job-accounting-user-id>";
        private const string CLIENT_DEFAULT_ATTRIBUTE_COL_OPENING_TAG = "<client-default-attributes-col syntax=\"collection\">\r\n";
        private const string CLIENT_DEFAULT_ATTRIBUTE_COL_CLOSING_TAG = "</client-default-attributes-col>";
        private const string JOB_TEMPLATE_ATTRIBUTE_CLOSING_TAG = "@PJL XCPT \t</job-template-attributes>";
        private const string GENERIC_ACCOUNT_ID = "__GenericAccountId__";
        private const string GENERIC_USER_ID = "__GenericUserId__";
        private const string PJLSETSTRING = "@PJL";
        private const string JOB_MODE_TEMPLATE = "@PJL JOB MODE=\"{0}\"";
        private const string ACCESS_TICKET_TEMPLATE = "@PJL SET JOBATTR=\"@JOET={0}\"";
        private const string HAS_ACCESS_TICKET = "@PJL SET JOBATTR=\"@JOET";
        private const string HAS_JOB_MODE = "@PJL JOB MODE=";
        private const string BASIC_MODE_PCL6_XJAFILENAME_TAG = "@PJL XJAFILENAME";
        private const string BASIC_MODE_PS_PAGES_TAG = "%%Pages:";
        private const string GPD_BASIC_MODE_PCL6_XJAUSERNAME_OPEN_TAG = "@PJL XJAUSERNAME = ";
        private const string GPD_BASIC_MODE_PCL6_XJAUSERNAME_TAG = "@PJL XJAUSERNAME = \"{0}\"\r\n";
        private const string GPD_BASIC_MODE_PS_FOR_OPEN_TAG = "%%For: ";
        private const string GPD_BASIC_MODE_PS_FOR_TAG = "%%For: {0}\r\n";
        private const string LINE_FEED_CHAR = "\n";
        private const int HEADER_BYTES_LENGTH = 500;
        #endregion

        #region Private Variables
        /// <summary>
        /// Job Accounting Id
        /// </summary>
        private string _jobAccountingID;

        /// <summary>
        /// Job Accounting User Id
        /// </summary>
        private string _jobAccountingUserID;

        /// <summary>
        /// XCPT header Metadata
        /// </summary>
        private XCPTHeaderMetaData _xcptHeaderMetaData;

        /// <summary>
        /// FxAccessTicket
        /// </summary>
        private string _fxAccessTicket;

        /// <summary>
        /// FxJobMode
        /// </summary>
        private string _fxJobMode;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public JobContentStream()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="jobContentOption">Job Content Options</param>
        /// <param name="logger">NUll or ILogger instance</param>
        public JobContentStream(JobContentOption jobContentOption, ILogger logger)
        {
            _logger = logger ?? new EmtpyLogger();
            _jobAccountingID = jobContentOption.AccountingId;
            _jobAccountingUserID = jobContentOption.AccountingUserId;
            _inputStream = jobContentOption.InputStream;
            _fxAccessTicket = jobContentOption.FXAccessTicket;
            _fxJobMode = jobContentOption.FXJobMode;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// To generate the input byte stream for the header file
        /// </summary>
        public static JobContentStream Create(JobContentOption jobContentOption, ILogger logger)
        {
            //Add PJL header to site conatent file
            var stream = new JobContentStream(jobContentOption, logger);

            // These checks only log; Create still builds the stream and calls GenerateHeader even
            // when the input stream is null or every value is empty, so a null stream surfaces as
            // an exception from the Read in GenerateHeader.
            if (jobContentOption.InputStream == null)
            {
                stream._logger.LogInfo("Failed to update JobStream - Source JobContent stream is null.");
            }
            if (string.IsNullOrEmpty(jobContentOption.AccountingId) && string.IsNullOrEmpty(jobContentOption.AccountingUserId))
            {
                stream._logger.LogInfo("Failed to update JobStream - Skipped applying accounting data as AccountId and Account UserId are null or empty.");
            }
            // A generic account or user ID is logged here but not filtered out, so GenerateHeader
            // still writes it into the header if it is non-empty.
            if (!string.IsNullOrEmpty(jobContentOption.AccountingId) && jobContentOption.AccountingId.Equals(GENERIC_ACCOUNT_ID))
            {
                stream._logger.LogInfo("Failed to update JobStream - Skipped applying of accounting data as AccountId is generic.");
            }
            if (!string.IsNullOrEmpty(jobContentOption.AccountingUserId) && jobContentOption.AccountingUserId.Equals(GENERIC_USER_ID))
            {
                stream._logger.LogInfo("Failed to update JobStream - Skipped applying of accounting data as Account UserId is generic.");
            }
            if (string.IsNullOrEmpty(jobContentOption.FXAccessTicket))
            {
                stream._logger.LogInfo("Failed to update JobStream - Skipped applying FXAccessTicket as it is null or empty.");
            }
            if (string.IsNullOrEmpty(jobContentOption.FXJobMode))
            {
                stream._logger.LogInfo("Failed to update JobStream - Skipped applying FXJobMode as it is null or empty.");
            }

            stream._logger.LogInfo("Create or update JobContent stream started.");
            // The header is built eagerly, so the input stream has already been advanced past the
            // header window when Create returns.
            stream.GenerateHeader();
            stream._logger.LogInfo("Create or update JobContent stream completed.");
            return stream;
        }

        /// <summary>
        /// To get the job accounting data from the input stream
        /// </summary>
        public static JobAccountingData GetJobAccountingFromStream(JobContentOption jobContentOption, ILogger logger)
        {
            //Extract accounting data from job content
            var jobAccountingData = new JobAccountingData();
            // Reads the header through the same constructor as Create, so the input stream is
            // consumed by GetJobAccounting and must not be reused from its start afterwards
            // without seeking.
            var stream = new JobContentStream(jobContentOption, logger);

            if (jobContentOption.InputStream == null)
            {
                stream._logger.LogInfo("Source Job Content Stream is null");
            }
            else
            {
                stream._logger.LogInfo("Get the accounting information from Stream.");
                jobAccountingData = stream.GetJobAccounting();
                // The logger is only attached when a stream was read; on a null stream the caller
                // gets an empty JobAccountingData without a logger.
                jobAccountingData.logger = stream._logger;
            }
            return jobAccountingData;
        }
        #endregion

        #region Private & Protected Methods
        /// <summary>
        /// To generate the input byte stream for the header file
        /// </summary>
        protected override void GenerateHeader()
        {
            byte[] modifiedHeaderWithPJLSetJobAttr = null;
            byte[] modifiedHeaderWithPJLSetJobAttrAccTicketAccntng = null;
            int modifiedHeaderWithPJLSetJobAttrLength = 0;

            _inputHeader = new byte[INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE];
            // A single Read call may return fewer bytes than asked even when more data follows;
            // the header is then just the shorter array and nothing past it is examined.
            int realByteCount = _inputStream.Read(_inputHeader, 0, INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE);
            if (realByteCount < INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE)
            {
                // Trims the buffer so trailing zero bytes from a short read are not decoded into
                // the text or copied into the output.
                _inputHeader = _inputHeader.Take(realByteCount).ToArray();
            }

            try
            {
                string initialXPIFContent = Encoding.UTF8.GetString(_inputHeader);
                _xcptHeaderMetaData = GetXCPTHeaderMetaDataFromXPIFContentHeader(initialXPIFContent);

                // SourceXPIFHeaderByteArraySize comes from a character index in the decoded string
                // but is used here as a byte count, so the two agree only while every character
                // before it is one byte in UTF-8.
                byte[] initialInputHeader = _inputHeader.Take(_xcptHeaderMetaData.SourceXPIFHeaderByteArraySize).ToArray();
                initialXPIFContent = Encoding.UTF8.GetString(initialInputHeader);

                if (!string.IsNullOrEmpty(_fxAccessTicket) || !string.IsNullOrEmpty(_fxJobMode))
                {
                    _logger.LogInfo("Insert or update the FX job options to the JobContent started.");

                    // The value is not used afterwards; insertion points are recomputed inside
                    // InsertAccessTicket and InsertJobMode.
                    var pjlSetJobAttribute = initialXPIFContent.GetIndexIgnoreCase(PJLSETSTRING);
                    // Access ticket goes first and job mode second; each insert lands in front of
                    // the first "@PJL", so with both inserted the job mode line ends up above the
                    // access ticket line.
                    initialXPIFContent = AddAccessTicket(initialXPIFContent);
                    initialXPIFContent = AddJobMode(initialXPIFContent);

                    modifiedHeaderWithPJLSetJobAttr = Encoding.UTF8.GetBytes(initialXPIFContent);
                    modifiedHeaderWithPJLSetJobAttrLength = modifiedHeaderWithPJLSetJobAttr.Length;
                    // Re-attaches the bytes after the header window unchanged; the edited part's
                    // length is kept separately so the accounting step can take back only the
                    // edited text.
                    modifiedHeaderWithPJLSetJobAttr = modifiedHeaderWithPJLSetJobAttr.Concat(_inputHeader.Skip(_xcptHeaderMetaData.SourceXPIFHeaderByteArraySize)).ToArray();
                    modifiedHeaderWithPJLSetJobAttrAccTicketAccntng = modifiedHeaderWithPJLSetJobAttr;
                    _logger.LogInfo("Insert or update the FX job options to the JobContent completed.");
                }

                // Accounting data is written only for headers ending in "</xpif>"; GPD basic
                // PCL6/PS headers can still get the access ticket and job mode but never
                // accounting tags.
                if (_xcptHeaderMetaData.IsCustomDriverContent && (!string.IsNullOrEmpty(_jobAccountingID) || !string.IsNullOrEmpty(_jobAccountingUserID)))
                {
                    _logger.LogInfo("Insert or update the accounting data to the Job Content started.");


                    byte[] initialInputHeaderWithPJLSetJobAttr = null;
                    if (modifiedHeaderWithPJLSetJobAttr == null)
                    {
                        initialInputHeaderWithPJLSetJobAttr = _inputHeader.Take(_xcptHeaderMetaData.SourceXPIFHeaderByteArraySize).ToArray();
                    }
                    else
                    {
                        // Takes only the edited header text, dropping the tail that was appended
                        // at line 188, because the tail is appended again after the accounting
                        // edit.
                        initialInputHeaderWithPJLSetJobAttr = modifiedHeaderWithPJLSetJobAttr.Take(modifiedHeaderWithPJLSetJobAttrLength).ToArray();
                    }
                    initialXPIFContent = Encoding.UTF8.GetString(initialInputHeaderWithPJLSetJobAttr);

                    string xpifContent = string.Empty;
                    if (_xcptHeaderMetaData.JobAccountingApplyMode == JobAccountingApplyMode.UpdateJobAccountingData)
                    {
                        // XCPT header contains accounting data so just update the the accounting data from _jobAccountingID and _jobAccountingUserID
                        _logger.LogInfo("Updating Job Accounting Data in Print Stream, Account ID: {0}, User ID: {1}", _jobAccountingID, _jobAccountingUserID);
                        xpifContent = UpdateJobContentWithJobAccountingData(initialXPIFContent, _jobAccountingID, _jobAccountingUserID);
                    }
                    else if (_xcptHeaderMetaData.JobAccountingApplyMode == JobAccountingApplyMode.InsertJobAccountingDataWhenClientDefaultAttributeExist)
                    {
                        // XCPT header doesn't contain accounting data but containt client-default-attribute. So Insert the accounting data from _jobAccountingID 
                        // and _jobAccountingUserID inside client-default-attribute tag
                        _logger.LogInfo("Inserting Job Accounting Data When Client-Default-Attribute Exist in Print Stream, Account ID: {0}, User ID: {1}", _jobAccountingID, _jobAccountingUserID);
                        xpifContent = InsertJobContentWithJobAccoutningDataWithClientDefaultAttributeColExist(initialXPIFContent, _jobAccountingID, _jobAccountingUserID);
                    }
                    else
                    {
                        // XCPT header doesn't contain accounting data and client-default-attribute. So Insert the client-default-attribute tag followed by  
                        // accounting data from _jobAccountingID and _jobAccountingUserID inside client-default-attribute tag
                        // before close of job template attribute tag
                        _logger.LogInfo("Inserting Job Accounting Data When Client-Default-Attribute Doest Exist in Print Stream, Account ID: {0}, User ID: {1}", _jobAccountingID, _jobAccountingUserID);
                        xpifContent = InsertJobContentWithJobAccoutningDataWithClientDefaultAttributeColDoesnotExist(initialXPIFContent, _jobAccountingID, _jobAccountingUserID);
                    }

                    var xpifBytes = Encoding.UTF8.GetBytes(xpifContent);

                    // Append remaining portion of actual stream
                    modifiedHeaderWithPJLSetJobAttrAccTicketAccntng = xpifBytes.Concat(_inputHeader.Skip(_xcptHeaderMetaData.SourceXPIFHeaderByteArraySize)).ToArray();
                    _logger.LogInfo("Insert or update the accounting data to the Job Content completed.");
                }
                else
                {
                    if (modifiedHeaderWithPJLSetJobAttr == null)
                    {
                        // Skip(INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE) on an array no longer than that
                        // yields nothing, so this leaves _inputHeader with the same content.
                        _inputHeader = _inputHeader.Concat(_inputHeader.Skip(INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE)).ToArray();
                    }
                    _logger.LogInfo("IsCustomDriverContent is false,");
                }
            }
            catch (Exception ex)
            {
                // Any exception discards both edits, including a completed access ticket or job
                // mode change, and the job goes out with its original header.
                modifiedHeaderWithPJLSetJobAttrAccTicketAccntng = null;

                _logger.LogInfo("GenerateHeader exception trying to modify the header, using input header: {0}", ex.ToString());
            }
            finally
            {
                // Runs on every path, so _modifiedHeader is always set: to the edited bytes when
                // an edit finished, otherwise to the bytes read.
                _modifiedHeader = modifiedHeaderWithPJLSetJobAttrAccTicketAccntng == null ? _inputHeader : modifiedHeaderWithPJLSetJobAttrAccTicketAccntng;
            }
        }

        /// <summary>
        /// Dispose on Stream closed, release all memory
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base class is released first; the fields are cleared afterwards so that later
            // use of this instance finds null rather than stale buffers.
            base.Dispose(disposing);
            _inputStream = null;
            _modifiedHeader = null;
            _inputHeader = null;
        }

        /// <summary>
        /// To Insert Job content with XPIF acct id and acct user id when "client-default-attributes-col" tag exist in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="jobAccountingID">JobAccountingId</param>
        /// <param name="jobAccountingUserID">JobAccountingUserId</param>
        /// <returns>Modified string</returns>
        private string InsertJobContentWithJobAccoutningDataWithClientDefaultAttributeColExist(string jobContentString, string jobAccountingID, string jobAccountingUserID)
        {
            // If the opening tag is missing, IndexOf returns -1 and the insert position becomes
            // tag length minus one, a spot inside the first line; the caller only picks this path
            // after finding the tag at index 1 or later.
            int insertPosition = jobContentString.IndexOf(CLIENT_DEFAULT_ATTRIBUTE_COL_OPENING_TAG) + CLIENT_DEFAULT_ATTRIBUTE_COL_OPENING_TAG.Length;

            StringBuilder xcptJobAccountingSB = new StringBuilder();

            if (!string.IsNullOrEmpty(jobAccountingID))
            {
                // Every inserted line repeats the "@PJL XCPT" prefix with tab indentation to match
                // the neighbouring XCPT lines; lines end in Environment.NewLine, which is "\r\n"
                // on .NET Framework.
                xcptJobAccountingSB.Append("@PJL XCPT \t\t    ");
                xcptJobAccountingSB.Append(JOB_ACCOUNT_ID_OPENING_TAG);
                xcptJobAccountingSB.Append(jobAccountingID);
                xcptJobAccountingSB.Append(JOB_ACCOUNT_ID_CLOSING_TAG);
                xcptJobAccountingSB.Append(Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(jobAccountingUserID))
            {
                xcptJobAccountingSB.Append("@PJL XCPT \t\t    ");
                xcptJobAccountingSB.Append(JOB_ACCOUNTING_USER_ID_OPENING_TAG);
                xcptJobAccountingSB.Append(jobAccountingUserID);
                xcptJobAccountingSB.Append(JOB_ACCOUNTING_USER_ID_CLOSING_TAG);
                xcptJobAccountingSB.Append(Environment.NewLine);
            }

            jobContentString = jobContentString.Insert(insertPosition, xcptJobAccountingSB.ToString());
            return jobContentString;
        }

        /// <summary>
        /// To Insert Job content with XPIF acct id and acct user id when "client-default-attributes-col" tag does not exist in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="jobAccountingID">JobAccountingId</param>
        /// <param name="jobAccountingUserID">JobAccountingUserId</param>
        /// <returns>Modified string</returns>
        private string InsertJobContentWithJobAccoutningDataWithClientDefaultAttributeColDoesnotExist(string jobContentString, string jobAccountingID, string jobAccountingUserID)
        {
            // The new collection goes just before the closing job-template-attributes line; if
            // that exact text, tab included, is absent, IndexOf gives -1 and Insert throws, which
            // GenerateHeader catches, keeping the original header.
            int insertPosition = jobContentString.IndexOf(JOB_TEMPLATE_ATTRIBUTE_CLOSING_TAG);
            // The collection is written even when both IDs are empty, producing an empty
            // client-default-attributes-col; GenerateHeader only calls this when at least one ID
            // is set.
            var xcptJobAccountingSB = new StringBuilder("@PJL XCPT \t    ");
            xcptJobAccountingSB.Append(CLIENT_DEFAULT_ATTRIBUTE_COL_OPENING_TAG);

            if (!string.IsNullOrEmpty(jobAccountingID))
            {
                xcptJobAccountingSB.Append("@PJL XCPT \t\t    ");
                xcptJobAccountingSB.Append(JOB_ACCOUNT_ID_OPENING_TAG);
                xcptJobAccountingSB.Append(jobAccountingID);
                xcptJobAccountingSB.Append(JOB_ACCOUNT_ID_CLOSING_TAG);
                xcptJobAccountingSB.Append(Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(jobAccountingUserID))
            {
                xcptJobAccountingSB.Append("@PJL XCPT \t\t    ");
                xcptJobAccountingSB.Append(JOB_ACCOUNTING_USER_ID_OPENING_TAG);
                xcptJobAccountingSB.Append(jobAccountingUserID);
                xcptJobAccountingSB.Append(JOB_ACCOUNTING_USER_ID_CLOSING_TAG);
                xcptJobAccountingSB.Append(Environment.NewLine);
            }

            xcptJobAccountingSB.Append("@PJL XCPT \t    ");
            xcptJobAccountingSB.Append(CLIENT_DEFAULT_ATTRIBUTE_COL_CLOSING_TAG);
            xcptJobAccountingSB.Append(Environment.NewLine);
            jobContentString = jobContentString.Insert(insertPosition, xcptJobAccountingSB.ToString());
            return jobContentString;
        }

        /// <summary>
        /// To update Job content with XPIF acct id and acct user id when XPIF accounting data is there in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="jobAccountingID">JobAccountingId</param>
        /// <param name="jobAccountingUserID">JobAccountingUserId</param>
        /// <returns>Modified string</returns>
        private string UpdateJobContentWithJobAccountingData(string jobContentString, string jobAccountingID, string jobAccountingUserID)
        {
            // An ID is replaced only when its opening tag exists; the apply mode is chosen when
            // either tag exists, so a missing tag gives IndexOf -1 and Substring throws, which
            // GenerateHeader catches.
            if (!string.IsNullOrEmpty(jobAccountingID))
            {
                int accountIDOpenTagPosition = jobContentString.IndexOf(JOB_ACCOUNT_ID_OPENING_TAG);
                int accountIDEndTagPosition = jobContentString.IndexOf(JOB_ACCOUNT_ID_CLOSING_TAG) + JOB_ACCOUNT_ID_CLOSING_TAG.Length;
                String jobAccountIDTag = jobContentString.Substring(accountIDOpenTagPosition, accountIDEndTagPosition - accountIDOpenTagPosition);
                // String.Join uses the new ID as the separator between the two tags, giving
                // opening tag + ID + closing tag; an ID "A12" becomes "<job-account-id
                // ...>A12</job-account-id>".
                String updatedJobAccountID = String.Join(jobAccountingID, JOB_ACCOUNT_ID_OPENING_TAG, JOB_ACCOUNT_ID_CLOSING_TAG);

                // Replace changes every occurrence of the old element text, not just the first one
                // found.
                jobContentString = jobContentString.Replace(jobAccountIDTag, updatedJobAccountID);
            }

            if (!string.IsNullOrEmpty(jobAccountingUserID))
            {
                int accountingUserIDOpenTagPosition = jobContentString.IndexOf(JOB_ACCOUNTING_USER_ID_OPENING_TAG);
                int accountingUserIDEndTagPosition = jobContentString.IndexOf(JOB_ACCOUNTING_USER_ID_CLOSING_TAG) + JOB_ACCOUNTING_USER_ID_CLOSING_TAG.Length;
                String jobAccountingUserIDTag = jobContentString.Substring(accountingUserIDOpenTagPosition, accountingUserIDEndTagPosition - accountingUserIDOpenTagPosition);
                String updatedAccountingUserID = String.Join(jobAccountingUserID, JOB_ACCOUNTING_USER_ID_OPENING_TAG, JOB_ACCOUNTING_USER_ID_CLOSING_TAG);

                jobContentString = jobContentString.Replace(jobAccountingUserIDTag, updatedAccountingUserID);
            }

            return jobContentString;
        }

        /// <summary>
        /// Adds Access Ticket to the job
        /// </summary>
        /// <param name="initialJobContentString">Job Content string</param>
        /// <returns>modified job content</returns>
        private string AddAccessTicket(string initialJobContentString)
        {
            // The check ignores case, but UpdateAccessTicket also searches ignoring case and then
            // replaces the exact text found, so mixed-case lines are replaced as written.
            if (initialJobContentString.ContainsIgnoreCase(HAS_ACCESS_TICKET))
            {
                initialJobContentString = UpdateAccessTicket(initialJobContentString, _fxAccessTicket);
            }
            else
            {
                initialJobContentString = InsertAccessTicket(initialJobContentString, _fxAccessTicket);
            }

            return initialJobContentString;
        }

        /// <summary>
        /// Adds job mode to job
        /// </summary>
        /// <param name="initialJobContentString">Job Content string</param>
        /// <returns>modified job content</returns>
        private string AddJobMode(string initialJobContentString)
        {
            if (initialJobContentString.ContainsIgnoreCase(HAS_JOB_MODE))
            {
                initialJobContentString = UpdateJobMode(initialJobContentString, _fxJobMode);
            }
            else
            {
                initialJobContentString = InsertJobMode(initialJobContentString, _fxJobMode);
            }

            return initialJobContentString;
        }

        /// <summary>
        /// To Insert Job mode in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="fxJobMode">Job Mode</param>
        /// <returns>Modified string</returns>
        private string InsertJobMode(string jobContentString, string fxJobMode)
        {
            // An empty job mode leaves the content unchanged; it only runs because the access
            // ticket was set.
            if (!string.IsNullOrEmpty(fxJobMode))
            {
                var appendJobMode = new StringBuilder();
                var indexOfPJLSET = jobContentString.GetIndexIgnoreCase(PJLSETSTRING);
                appendJobMode.Append(string.Format(JOB_MODE_TEMPLATE, fxJobMode));
                appendJobMode.Append(Environment.NewLine);
                // Inserted in front of the first "@PJL" in the header; if there is none, the index
                // is presumably -1 and Insert throws, and the whole edit is dropped by the catch
                // in GenerateHeader.
                jobContentString = jobContentString.Insert(indexOfPJLSET, appendJobMode.ToString());
            }

            return jobContentString;
        }

        /// <summary>
        /// To Insert Access ticket in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="fxAccessTicket">Access ticket</param>
        /// <returns>Modified string</returns>
        private string InsertAccessTicket(string jobContentString, string fxAccessTicket)
        {
            if (!string.IsNullOrEmpty(fxAccessTicket))
            {
                var addAccessTicket = new StringBuilder();
                var indexOfPJLSET = jobContentString.GetIndexIgnoreCase(PJLSETSTRING);
                addAccessTicket.Append(string.Format(ACCESS_TICKET_TEMPLATE, fxAccessTicket));
                addAccessTicket.Append(Environment.NewLine);
                jobContentString = jobContentString.Insert(indexOfPJLSET, addAccessTicket.ToString());
            }

            return jobContentString;
        }

        /// <summary>
        /// To update Job mode in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="fxJobMode">Job mode</param>
        /// <returns>Modified string</returns>
        private string UpdateJobMode(string jobContentString, string fxJobMode)
        {
            if (!string.IsNullOrEmpty(fxJobMode))
            {
                var tagOpeningPosition = jobContentString.GetIndexIgnoreCase(HAS_JOB_MODE);
                // The line is cut at "\n" so any "\r" before it stays and the new value keeps the
                // original line ending; without a "\n" after the tag, IndexOf gives -1 and
                // Substring throws.
                int tagEndPosition = jobContentString.IndexOf(LINE_FEED_CHAR, tagOpeningPosition);
                string jobMode = jobContentString.Substring(tagOpeningPosition, tagEndPosition - tagOpeningPosition);
                // Replace swaps every copy of the old line, so repeated identical job mode lines
                // are all rewritten.
                jobContentString = jobContentString.Replace(jobMode, string.Format(JOB_MODE_TEMPLATE, fxJobMode));
            }

            return jobContentString;
        }

        /// <summary>
        /// To update Access ticket in job content
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <param name="fxAccessTicket">Access Ticket</param>
        /// <returns>Modified string</returns>
        private string UpdateAccessTicket(string jobContentString, string fxAccessTicket)
        {
            if (!string.IsNullOrEmpty(fxAccessTicket))
            {
                var tagOpeningPosition = jobContentString.GetIndexIgnoreCase(HAS_ACCESS_TICKET);
                int tagEndPosition = jobContentString.IndexOf(LINE_FEED_CHAR, tagOpeningPosition);
                string jobAccessTicket = jobContentString.Substring(tagOpeningPosition, tagEndPosition - tagOpeningPosition);
                jobContentString = jobContentString.Replace(jobAccessTicket, string.Format(ACCESS_TICKET_TEMPLATE, fxAccessTicket));
            }

            return jobContentString;
        }

        /// <summary>
        /// To Retrieve job content string from input string
        /// </summary>
        /// <param name="jobContentString">Job Content String</param>
        /// <returns>JobAccountingData object</returns>
        private JobAccountingData GetJobAccountingDataFromStream(string jobContentString)
        {
            var jobAccountingData = new JobAccountingData();

            // "> 0" rather than ">= 0": a tag at the very start of the text is treated as absent;
            // the same rule applies in GetXCPTHeaderMetaDataFromXPIFContentHeader.
            if (jobContentString.IndexOf(JOB_ACCOUNT_ID_OPENING_TAG) > 0)
            {
                int openTagLength = JOB_ACCOUNT_ID_OPENING_TAG.Length;
                int accountIDOpenTagPosition = jobContentString.IndexOf(JOB_ACCOUNT_ID_OPENING_TAG);
                // The closing tag is searched from the start, so it is assumed to follow the first
                // opening tag; an earlier stray closing tag gives a negative length and Substring
                // throws.
                int accountIDEndTagPosition = jobContentString.IndexOf(JOB_ACCOUNT_ID_CLOSING_TAG) + JOB_ACCOUNT_ID_CLOSING_TAG.Length;
                String jobAccountIDTag = jobContentString.Substring(accountIDOpenTagPosition, accountIDEndTagPosition - accountIDOpenTagPosition);
                // Cuts the text between the tags: element "<job-account-id
                // ...>A12</job-account-id>" yields "A12".
                jobAccountingData.AccountId = jobAccountIDTag.Substring(openTagLength, jobAccountIDTag.IndexOf(JOB_ACCOUNT_ID_CLOSING_TAG) - openTagLength);
            }

            if (jobContentString.IndexOf(JOB_ACCOUNTING_USER_ID_OPENING_TAG) > 0)
            {
                int openTagLength = JOB_ACCOUNTING_USER_ID_OPENING_TAG.Length;
                int accountingUserIDOpenTagPosition = jobContentString.IndexOf(JOB_ACCOUNTING_USER_ID_OPENING_TAG);
                int accountingUserIDEndTagPosition = jobContentString.IndexOf(JOB_ACCOUNTING_USER_ID_CLOSING_TAG) + JOB_ACCOUNTING_USER_ID_CLOSING_TAG.Length;
                String jobAccountingUserIDTag = jobContentString.Substring(accountingUserIDOpenTagPosition, accountingUserIDEndTagPosition - accountingUserIDOpenTagPosition);
                jobAccountingData.UserId = jobAccountingUserIDTag.Substring(openTagLength, jobAccountingUserIDTag.IndexOf(JOB_ACCOUNTING_USER_ID_CLOSING_TAG) - openTagLength);
            }
            return jobAccountingData;

        }

        /// <summary>
        /// Get the Job content from Input stream
        /// </summary>
        /// <returns>JobAccountingData object</returns>
        protected JobAccountingData GetJobAccounting()
        {
            var jobAccountingData = new JobAccountingData();

            _inputHeader = new byte[INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE];
            int realByteCount = _inputStream.Read(_inputHeader, 0, INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE);
            if (realByteCount < INITIAL_JOBCONTENT_BYTE_ARRAY_SIZE)
            {
                _inputHeader = _inputHeader.Take(realByteCount).ToArray();
            }
            try
            {
                string initialJobContentString = Encoding.UTF8.GetString(_inputHeader);
                _xcptHeaderMetaData = GetXCPTHeaderMetaDataFromXPIFContentHeader(initialJobContentString);
                // Values are returned only for "</xpif>" headers that already hold accounting
                // tags; every other case returns empty fields.
                if (_xcptHeaderMetaData.IsCustomDriverContent)
                {
                    byte[] initialInputHeader = _inputHeader.Take(_xcptHeaderMetaData.SourceXPIFHeaderByteArraySize).ToArray();
                    string initialJobContent = Encoding.UTF8.GetString(initialInputHeader);
                    string xpifContent = string.Empty;
                    if (_xcptHeaderMetaData.JobAccountingApplyMode == JobAccountingApplyMode.UpdateJobAccountingData)
                    {
                        jobAccountingData = GetJobAccountingDataFromStream(initialJobContent);
                        _logger.LogInfo("Job Accounting Data from Print Stream, Account ID: {0}, User ID: {1}", jobAccountingData.AccountId, jobAccountingData.UserId);
                    }
                }
                else
                {
                    _logger.LogInfo("IsCustomDriverContent is false,");
                }

                // Exceptions are logged and the empty or partly filled result is returned, so
                // callers cannot tell a failure from a job with no accounting data.
                return jobAccountingData;
            }
            catch (Exception ex)
            {
                _logger.LogInfo("Exception in GetJobAccounting : {0}", ex.ToString());
                return jobAccountingData;
            }
        }

        /// <summary>
        /// To Get The Metadata Information of XCPT header
        /// </summary>
        /// <param name="initialXPIFContent">Initial JobContent XML Content</param>
        /// <returns></returns>
        protected override XCPTHeaderMetaData GetXCPTHeaderMetaDataFromXPIFContentHeader(string initialXPIFContent)
        {
            XCPTHeaderMetaData xcptHeaderMetaData = new XCPTHeaderMetaData();

            // Detection ignores case but the position uses a case-sensitive IndexOf, so an
            // "</XPIF>" tag in other casing gives -1 and a size of 6.
            if (initialXPIFContent.ToLower().Contains(XPIF_END_TAG.ToLower()))
            {
                // The header ends right after "</xpif>": if the tag starts at character 300 the
                // size is 307.
                xcptHeaderMetaData.SourceXPIFHeaderByteArraySize = initialXPIFContent.IndexOf(XPIF_END_TAG) + XPIF_END_TAG.Length;
                xcptHeaderMetaData.DriverType = DriverType.CustomDriver;
                xcptHeaderMetaData.IsCustomDriverContent = true;
            }
            else if (initialXPIFContent.ToLower().Contains(GPD_BASIC_MODE_PCL6_XJAUSERNAME_OPEN_TAG.ToLower()))
            {
                int index = initialXPIFContent.ToLower().IndexOf(GPD_BASIC_MODE_PCL6_XJAUSERNAME_OPEN_TAG.ToLower());
                // The cut is right after the first "\n" following the user name tag; if there is
                // none, the size falls back to the start of "@PJL XJAFILENAME", which is -1 when
                // that is missing too.
                if (initialXPIFContent.IndexOf(LINE_FEED_CHAR, index) > 0)
                {
                    xcptHeaderMetaData.SourceXPIFHeaderByteArraySize = initialXPIFContent.IndexOf(LINE_FEED_CHAR, index) + LINE_FEED_CHAR.Length;
                }
                else
                {
                    xcptHeaderMetaData.SourceXPIFHeaderByteArraySize = initialXPIFContent.IndexOf(BASIC_MODE_PCL6_XJAFILENAME_TAG);
                }
                xcptHeaderMetaData.DriverType = DriverType.GPDBasicPCL6;
            }
            else if (initialXPIFContent.ToLower().Contains(GPD_BASIC_MODE_PS_FOR_OPEN_TAG.ToLower()))
            {
                int index = initialXPIFContent.ToLower().IndexOf(GPD_BASIC_MODE_PS_FOR_OPEN_TAG.ToLower());
                if (initialXPIFContent.IndexOf(LINE_FEED_CHAR, index) > 0)
                {
                    xcptHeaderMetaData.SourceXPIFHeaderByteArraySize = initialXPIFContent.IndexOf(LINE_FEED_CHAR, index) + LINE_FEED_CHAR.Length;
                }
                else
                {
                    xcptHeaderMetaData.SourceXPIFHeaderByteArraySize = initialXPIFContent.IndexOf(BASIC_MODE_PS_PAGES_TAG);
                }
                xcptHeaderMetaData.DriverType = DriverType.GPDBasicPS;
            }
            else
            {
                // Size 0 means no header text: edits then act on an empty string and the whole
                // buffer is appended unchanged.
                xcptHeaderMetaData.SourceXPIFHeaderByteArraySize = 0;
                xcptHeaderMetaData.DriverType = DriverType.Unidentified;
            }

            // Mode is decided from the whole buffer, not just the header part, so tags beyond the
            // header size still select Update.
            if (initialXPIFContent.IndexOf(JOB_ACCOUNT_ID_OPENING_TAG) > 0 || initialXPIFContent.IndexOf(JOB_ACCOUNTING_USER_ID_OPENING_TAG) > 0)
            {
                // Update accounting id and accounting user id
                xcptHeaderMetaData.JobAccountingApplyMode = JobAccountingApplyMode.UpdateJobAccountingData;
            }
            else if (initialXPIFContent.IndexOf(CLIENT_DEFAULT_ATTRIBUTE_COL_OPENING_TAG) > 0)
            {
                // No accounting id and accounting user id but client-default-attributes-col exist. So Insert accounting id and accounting user id from website to be excuted in XCPT header of job content
                xcptHeaderMetaData.JobAccountingApplyMode = JobAccountingApplyMode.InsertJobAccountingDataWhenClientDefaultAttributeExist;
            }
            else
            {
                // No accounting id,accounting user id and client-default-attributes-col exist. So first insert then client-default-attributes-col tag       
                // immediately after the last dependent xcpt option and then the accounting id and accounting user id from website to be excuted in XCPT header of job content
                xcptHeaderMetaData.JobAccountingApplyMode = JobAccountingApplyMode.InsertJobAccountingDataWhenClientDefaultAttributeDoesnotExist;
            }

            return xcptHeaderMetaData;
        }

        #endregion
    }
}
