using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// One clone send to one printer. Most state is read from and written through to the database
    /// rather than held in fields.
    /// </summary>
    public class PrinterClone : PrinterCloneBase
    {
        protected PrinterCloneDataAccess m_puda = null;
        protected int m_printerId = -1;
        protected int m_printerCloneId = -1;
        protected PrinterCloneTask m_parentTask = new PrinterCloneTask();
        protected bool m_finished = false;
        protected int m_attempts = 0;

        /// <summary>
        /// Cached from the database at construction. The setter writes both the cache and the
        /// database, but changes made elsewhere in the database are not seen here.
        /// </summary>
        private PrinterCloneEnums.PrinterCloneStatus m_operationStatus;

        // DTO
        public string Username { get; set; }
        public string Domain { get; set; }
        public string Description { get; set; }
        public string Codeword { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string CreatedBy { get; set; }

        /// <summary>
        /// printerCloneId keys every status read and write, so a wrong id updates another printer's
        /// record.
        /// </summary>
        public PrinterClone(int printerCloneId, int printerId)
		: base()
		{
            m_printerCloneId = printerCloneId;
            m_printerId = printerId;
            m_puda = new PrinterCloneDataAccess(printerCloneId, printerId);
            m_operationStatus = m_puda.OperationStatus;
        }

        public PrinterCloneTask Parent
        {
            get
            {
                return m_parentTask;
            }
            set
            {
                m_parentTask = value;
            }
        }

        public PrinterCloneEnums.PrinterCloneStatus OperationStatus
        {
            get
            {
                return m_operationStatus;
            }
            set
            {
                m_operationStatus = value;
                // Writes the new value straight to the database on every assignment.
                m_puda.OperationStatus = m_operationStatus;
            }
        }

        public PrinterCloneEnums.PrinterClonePreStatus PreStatus
        {
            // Write-only. The value goes to the database and is not kept in this object.
            set { m_puda.PreStatus = value; }
        }

        public PrinterCloneEnums.PrinterClonePostStatus GetPrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal)
        {
            return m_puda.GetPrinterUpgradePostStatusByCheckEveryTotal(checkEveryTotal);
        }

        public void UpdatePrinterClonePostStatusByCheckEveryTotal(int checkEveryTotal, PrinterCloneEnums.PrinterClonePostStatus postStatus)
        {
            m_puda.UpdatePrinterUpgradePostStatusByCheckEveryTotal(checkEveryTotal, postStatus);
        }

        public DataTable GetPrinterClonePostStatuses()
        {
            return m_puda.GetPrinterUpgradePostStatuses();
        }

        public DataTable GetFinalPrinterClonePostStatuses()
        {
            return m_puda.GetFinalPrinterUpgradePostStatuses();
        }

        /// <summary>
        /// Not cached. Every get runs a database query.
        /// </summary>
        public PrinterCloneEnums.PrinterCloneSendStatus SendStatus
        {
            get
            {
                return m_puda.SendStatus;
            }
            set
            {
                m_puda.SendStatus = value;
            }
        }

        public string IPAddress
        {
            get
            {
                return m_puda.IPAddress;
            }
        }

        /// <summary>
        /// The data access layer always returns true, so this never reports a printer offline.
        /// </summary>
        public bool isOnline
        {
            get
            {
                return m_puda.isOnline();
            }
        }

        public bool Finished
        {
            get
            {
                return m_finished;
            }
            set
            {
                m_finished = value;
            }
        }

        /// <summary>
        /// Reads and writes the database. The m_attempts field is not used by this property.
        /// </summary>
        public int Attempts
        {
            get
            {
                return m_puda.Attempts;
            }
            set
            {
                m_puda.Attempts = value;
            }
        }

        public int PrinterId
        {
            get
            {
                return m_printerId;
            }
        }

        public int PrinterCloneId
        {
            get
            {
                return m_printerCloneId;
            }
        }

        /// <summary>
        /// Queried on every get from the device's stored status flags.
        /// </summary>
        public bool DeviceCommunicating
        {
            get
            {
                return m_puda.DeviceCommunicating;
            }
        }

        // Make the cloning start
        public void clone()
        {
            List<LogEntryDetailChange> changes = new List<LogEntryDetailChange>();

            GlobalSettings gs = GlobalSettings.getInstance();

            // task.Result below blocks this thread until the device call finishes. Its faults
            // surface as an AggregateException.
            Task<string> task = PrinterCloneTask.SendSubmitCloneFile(this, Username, Codeword, Domain, Description, FileName, FilePath);

            // The status is saved to the database before logging, so the record holds the outcome
            // even if logging throws.
            SendStatus = GetSendStatus(task.Result);

            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_PRINTER_IP_ADDRESS", string.Empty, IPAddress));
            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CLONE_FILE", string.Empty, FileName));
            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DEVICE_USER", string.Empty, Username));
            // SendStatus is read back from the database here, so this logs the stored value.
            changes.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_STATUS", string.Empty, SendStatus.ToString()));

            // Only an exact Completed counts as success. Every other status, including Pending,
            // takes the failure branch.
            if (SendStatus == PrinterCloneEnums.PrinterCloneSendStatus.Completed)
            {
                OperationStatus = PrinterCloneEnums.PrinterCloneStatus.Passed;
                // The overall status and the parent task status are set before logging, so they
                // are already updated if the log call fails.
                Parent.Status = PrinterCloneEnums.TaskStatus.Completed;

                LogAnActivity.LogPrinterClone(
                   LogEntrySources.CWW,
                   CreatedBy,
                   changes,
                   gs.gs_localServerIPAddress,
                   "SDE_PRINTER_CLONE_FILE3",
                   2600,
                   string.Empty,
                   LogEntryTypes.Information
                   );
            }
            else
            {
                OperationStatus = PrinterCloneEnums.PrinterCloneStatus.Failed;
                Parent.Status = PrinterCloneEnums.TaskStatus.Error;

                // The failure case is also logged at Information level, just as success is. Only
                // the message key differs.
                LogAnActivity.LogPrinterClone(
                   LogEntrySources.CWW,
                   CreatedBy,
                   changes,
                   gs.gs_localServerIPAddress,
                   "SDE_PRINTER_CLONE_FILE4",
                   2600,
                   string.Empty,
                   LogEntryTypes.Information
                   );

                // Thrown after the status and log are written, so callers see the error with the
                // database already updated. The message carries the device's raw reply text.
                throw new Exception(string.Format("Printer Clone File submission failed on device {0}, with error: {1}", IPAddress, task.Result));
            }
        }

        /// <summary>
        /// Maps the device's reply text to a send status. Matching is exact, but case is ignored.
        /// Any unmatched reply, including null or empty, becomes GeneralError.
        /// </summary>
        private PrinterCloneEnums.PrinterCloneSendStatus GetSendStatus(string status)
        {
            PrinterCloneEnums.PrinterCloneSendStatus sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.GeneralError;

            // These strings must match the device's replies exactly, apart from case. Any change
            // in wording on the device side falls through to GeneralError.
            if (String.Equals(status, "login successful, upload file successful, submitted job", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.Completed;
            }
            else if (String.Equals(status, "Device web service call timedout", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.WebServiceRequestTimeout;
            }
            else if (String.Equals(status, "login failure: bad user data", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailBadUserData;
            }
            else if (String.Equals(status, "login failure: network problem", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailNetworkError;
            }
            else if (String.Equals(status, "login failure: protocol problem", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailProtocolError;
            }
            else if (String.Equals(status, "login failure: bad config data", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailConfigurationError;
            }
            else if (String.Equals(status, "login failure: internal error", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailInternalError;
            }
            else if (String.Equals(status, "login failure: no data to use", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailNoDataError;
            }
            else if (String.Equals(status, "login failure: clock skew time error", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailClockSkewTimeError;
            }
            else if (String.Equals(status, "login failure: kerberos protocol unavailable", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailKerberosProtocolUnavailable;
            }
            else if (String.Equals(status, "login failure: SMB protocol unavailable", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailSmbProtocolUnavailable;
            }
            else if (String.Equals(status, "login failure: LDAP protocol unavailable", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailLdapProtocolUnavailable;
            }
            else if (String.Equals(status, "login failure: UID database unavailable", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailUidDatabaseUnavailable;
            }
            else if (String.Equals(status, "login failure: PAM protocol unavailable", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailPamProtocolUnavailable;
            }
            else if (String.Equals(status, "login failure: Server Not Authorized", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailServerNotAuthorized;
            }
            else if (String.Equals(status, "login failure: Auth process auth protocol unavailable", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.LoginFailAuthorizationProcessUnavailable;
            }
            else if (String.Equals(status, "validation failure: username does meet required minimum of 1 character or maximum of 63 characters", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.ValidateFailUsernameLengthError;
            }
            else if (String.Equals(status, "validation failure: password is greater than maximum of 63 characters", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.ValidateFailPasswordTooLong;
            }
            else if (String.Equals(status, "validation failure: description is greater than maximum of 512 characters", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.ValidateFailDescriptionTooLong;
            }
            else if (String.Equals(status, "validation failure: domain is greater than maximum of 128 characters", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.ValidateFailDomainTooLong;
            }
            else if (String.Equals(status, "authorization failure: Restricted Area", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.AuthFailRestrictedArea;
            }
            else if (String.Equals(status, "validation failure: clone file name is either empty or greater than 32 characters", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.ValidateFailCloneFileNameEmptyLengthError;
            }
            else if (String.Equals(status, "validation failure: Problem uploading clone file", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.ValidateFailUploadCloneFileError;
            }
            else if (String.Equals(status, "authorization failure: invalid role name, not an admin, ra, or open access", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.AuthFailInvalidAuthorization;
            }
            else if (String.Equals(status, "submission failure: invalid clone file, dlm header incorrect", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.SubmitFailInvalidCloneFileError;
            }
            else if (String.Equals(status, "submission failure: Unable to submit clone file", StringComparison.OrdinalIgnoreCase))
            {
                sendStatus = PrinterCloneEnums.PrinterCloneSendStatus.SubmitFailSubmitCloneFileError;
            }

            return sendStatus;
        }
    }
}
