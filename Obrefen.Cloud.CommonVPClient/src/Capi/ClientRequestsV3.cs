using System;
using System.Linq;
using Obrefen.Cloud.CommonVPClient.ServiceClient;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// VirtualPrintClientConfiguration.
    /// </summary>
    [DataContract(Name = "VirtualPrintClientConfiguration", Namespace = "http://service.example/contract")]
    public class VirtualPrintClientConfiguration
    {
        /// <summary>
        /// All three members share Order 1, so the data contract serializer orders them by name
        /// within that group.
        /// </summary>
        [DataMember(Name = "HWConfiguration", Order = 1)]
        public AccountHomeWorker HWConfiguration { get; set; }

        [DataMember(Name = "PrintQueueInstallMetaData", Order = 1)]
        public DeviceInstallMetaData PrintQueueInstallMetaData { get; set; }

        [DataMember(Name = "MyAnalyticsEnabled", Order = 1)]
        public bool MyAnalyticsEnabled { get; set; }
    }

    /// <summary>
    /// Represent a Account level HW configuration, that indicates if the any of these features needs to be ebabled in client devices.
    /// </summary>
    [DataContract(Name = "AccountHomeWorker", Namespace = "http://service.example/contract")]
    public class AccountHomeWorker
    {
        /// <summary>
        /// Unique Identifier of an account.
        /// </summary>
        [DataMember]
        public Guid AccountId { get; set; }

        /// <summary>
        /// Flag to indicate if home worker mode is enabled or not.
        /// </summary>
        [DataMember]
        public bool EnableHomeWorkerMode { get; set; }

        /// <summary>
        /// Flag to indicate if the client device has to show Prompt For User Id or not.
        /// </summary>
        [DataMember]
        public bool EnablePromptForUserId { get; set; }

        /// <summary>
        /// Flag to indicate if the Prompt For User Id is Mandatory or not
        /// </summary>
        [DataMember]
        public bool IsUserIdPromptMandatory { get; set; }

        /// <summary>
        /// Flag to indicate if the client device has to show Prompt For Account Id or not
        /// </summary>
        [DataMember]
        public bool EnablePromptForAccountId { get; set; }

        /// <summary>
        /// Flag to indicate if the Prompt For Account Id is Mandatory or not
        /// </summary>
        [DataMember]
        public bool IsAccountIdPromptMandatory { get; set; }

        /// <summary>
        /// Identifies User Account who modified the entity.
        /// </summary>
        [DataMember]
        public string LastModifiedBy { get; set; }
    }

    /// <summary>
    /// VirtualPrintClientReleaseJobMessage.
    /// </summary>
    [DataContract(Name = "VirtualPrintClientReleaseJobMessage", Namespace = "http://service.example/contract")]
    public class VirtualPrintClientReleaseJobMessage
    {
        /// <summary>
        /// Gets or sets the job id.
        /// </summary>
        /// <value>
        /// The job id.
        /// </value>
        [DataMember(Name = "jobId")]
        public Guid JobId { get; set; }
        /// <summary>
        /// Gets or sets the job session id.
        /// </summary>
        /// <value>
        /// The job session id.
        /// </value>
        [DataMember(Name = "jobSessionId")]
        public Guid JobSessionId { get; set; }

        /// <summary>
        /// Gets or sets the job part id.
        /// </summary>
        /// <value>
        /// The job part id.
        /// </value>
        [DataMember(Name = "jobPartId")]
        public Guid JobPartId { get; set; }

        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        /// <value>
        /// The device id.
        /// </value>
        [DataMember(Name = "deviceId")]
        public string DeviceId { get; set; }

        /// <summary>
        /// Gets or sets the device address.
        /// </summary>
        /// <value>
        /// The device address.
        /// </value>
        [DataMember(Name = "deviceAddress")]
        public string DeviceAddress { get; set; }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        /// <value>
        /// The client id.
        /// </value>
        [DataMember(Name = "ClientId")]
        public Guid ClientId { get; set; }

        /// <summary>
        /// Gets or sets the job conversion session id.
        /// </summary>
        /// <value>
        /// The job conversion session id.
        /// </value>
        [DataMember(Name = "jobConversionSessionId")]
        public Guid JobConversionSessionId { get; set; }

        /// <summary>
        /// Gets or sets the accounting info.
        /// </summary>
        /// <value>
        /// The accounting info.
        /// </value>
        [DataMember(Name = "Accounting")]
        public string Accounting { get; set; }

        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>
        /// The token.
        /// </value>
        [DataMember(Name = "Token")]
        public string Token { get; set; }

        /// <summary>
        /// Gets or sets the device definition
        /// </summary>
        /// <value>
        /// The virtual print device information
        /// </value>
        [DataMember(Name = "VirtualPrintDeviceInformation")]
        public VirtualPrintDeviceInformation VirtualPrintDeviceInformation { get; set; }

        /// <summary>
        /// Gets or sets the account id.
        /// </summary>
        /// <value>
        /// The account id.
        /// </value>
        [DataMember(Name = "AccountId")]
        public Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the FX mode access ticket.
        /// </summary>
        /// <value>
        /// The FX access ticket.
        /// </value>
        [DataMember(Name = "FXAccessTicket")]
        public string FXAccessTicket { get; set; }

        /// <summary>
        /// Gets or sets the FX mode job mode.
        /// </summary>
        /// <value>
        /// The FX device job mode.
        /// </value>
        [DataMember(Name = "FXJobMode")]
        public string FXJobMode { get; set; }

        /// <summary>
        /// Gets or sets the print result.
        /// </summary>
        /// <value>
        /// The print result.
        /// </value>
        [DataMember(Name = "PrintResult")]
        public JobPartPrintResult PrintResult { get; set; }

        /// <summary>
        /// Gets or sets the expiration.
        /// </summary>
        /// <value>
        /// The expiration.
        /// </value>
        [Newtonsoft.Json.JsonProperty("Expiration")]
        public ulong Expiration { get; set; }

        /// <summary>
        /// Gets or sets the release rstrictions.
        /// </summary>
        /// <value>
        /// The print restrictions.
        /// </value>
        [Newtonsoft.Json.JsonProperty("PrintRestrictions")]
        public AppliedRestrictions PrintRestrictions { get; set; }

        /// <summary>
        /// Gets or sets the IsNonObrefenIPPPrint flag.
        /// </summary>
        /// <value>
        /// The IsNonObrefenIPPPrint.
        /// </value>
        [Newtonsoft.Json.JsonProperty("IsNonObrefenIPPPrint")]
        public bool IsNonObrefenIPPPrint { get; set; }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid()
        {
            // A message is usable only with a job id, a device id and a device address; the
            // session, part and token fields are not checked here.
            return Guid.Empty != this.JobId && !string.IsNullOrEmpty(this.DeviceId) && !string.IsNullOrEmpty(this.DeviceAddress);
        }

        /// <summary>
        /// Serializes to log.
        /// </summary>
        /// <returns></returns>
        public string SerializeToLog()
        {
            // The token is logged only as a flag for whether it is empty, never its value; preauth
            // logs empty when no device information is attached.
            return string.Format("[job={0}][device={1}][ip={2}][session={3}][conversion={4}][notoken={5}][printResult={6}][expiration={7}][preauth={8}]", this.JobId, this.DeviceId, this.DeviceAddress, this.JobSessionId, this.JobConversionSessionId, string.IsNullOrEmpty(this.Token), this.PrintResult, this.Expiration, this.VirtualPrintDeviceInformation?.PreAuthorizationEnabled);
        }

        /// <summary>
        /// Folder exists.
        /// </summary>
        /// <returns></returns>
        public bool JobFolderExists(Func<string, bool> folderExists)
        {
            // The job folder is keyed by the job id in its default hyphenated string form.
            return folderExists(this.JobId.ToString());
        }

        /// <summary>
        /// Convert to job release context.
        /// </summary>
        /// <returns></returns>
        public Task.JobReleaseContext ToJobReleaseContext(string cloudServiceUrl, VirtualPrintDeviceInformation virtuaDeviceInfo, bool isBatchJob, Task.IotHubRawMessage timestamp)
        {
            // Accounting travels as a JSON string inside the message; an empty or whitespace value
            // gives a null accounting detail.
            var accountingDetail = AccountingDetail.Deserialize(this.Accounting);
            // The device information passed in is used instead of the one carried by this message,
            // which may already have been nullified.
            return new Task.JobReleaseContext() { CloudServiceUrl = cloudServiceUrl, DeviceId = this.DeviceId, JobId = this.JobId.ToString(), JobPartId = this.JobPartId.ToString(), JobSessionId = this.JobSessionId.ToString(), Token = this.Token, VirtualPrintDeviceInformation = virtuaDeviceInfo, AccountingDetail = accountingDetail, FXAccessTicket = this.FXAccessTicket, FXJobMode = this.FXJobMode, IsBatchJob = isBatchJob, Timestamp = timestamp, PrintRestrictions = this.PrintRestrictions };
        }

        /// <summary>
        /// Assigns the print result.
        /// </summary>
        /// <param name="result">The result.</param>
        public void AssignPrintResult(Task.PrintCompletedResult result)
        {
            // A null result leaves any earlier print result in place.
            if (result == null) return;

            // The notification time is stored as ticks, and the session and part ids come from
            // this message rather than from the result.
            this.PrintResult = new JobPartPrintResult()
            {
                AgentNotificationTime = result.NotifiedDateTime.Ticks,
                JobPartId = this.JobPartId,
                JobSessionId = this.JobSessionId,
                PrintMode = result.PrintMode,
                Result = result.Error,
                WriteContentToDeviceTime = result.DeviceWriteTime
            };
        }

        /// <summary>
        /// Nullifys the device.
        /// </summary>
        public void NullifyDevice()
        {
            this.VirtualPrintDeviceInformation = null;
        }

        /// <summary>
        /// Deserializes the specified json string.
        /// </summary>
        /// <param name="jsonString">The json string.</param>
        /// <returns></returns>
        public static VirtualPrintClientReleaseJobMessage Deserialize(string jsonString)
        {
            // Returns null for a null or empty string and throws on malformed JSON.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<VirtualPrintClientReleaseJobMessage>(jsonString);
        }
    }

    /// <summary>
    /// AccountingDetail.
    /// </summary>
    public class AccountingDetail
    {
        /// <summary>
        /// Gets or sets the accounting ID.
        /// </summary>
        /// <value>
        /// The accounting ID.
        /// </value>
        [Newtonsoft.Json.JsonProperty("accountingId")]
        public string AccountingID { get; set; }

        /// <summary>
        /// Gets or sets the accounting mode.
        /// </summary>
        /// <value>
        /// The accountingMode.
        /// </value>
        [Newtonsoft.Json.JsonProperty("accountingMode")]
        public string AccountingMode { get; set; }

        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>
        /// The user ID.
        /// </value>
        [Newtonsoft.Json.JsonProperty("userId")]
        public string UserID { get; set; }

        /// <summary>
        /// Deserializes the specified json string.
        /// </summary>
        /// <param name="jsonString">The json string.</param>
        /// <returns></returns>
        public static AccountingDetail Deserialize(string jsonString)
        {
            // Empty accounting means no accounting detail, not an error.
            if (string.IsNullOrWhiteSpace(jsonString)) return null;
            // Strips surrounding quotes so a JSON string literal that wraps the object, for
            // example "{...}" in quotes, parses as the object itself.
            jsonString = jsonString.Trim('\"');
            return Newtonsoft.Json.JsonConvert.DeserializeObject<AccountingDetail>(jsonString);
        }
    }

    /// <summary>
    /// Batch Job Release Message
    /// </summary>
    [DataContract(Name = "VirtualPrintClientReleaseJobMessage", Namespace = "http://service.example/contract")]
    public class BatchJobReleaseMessage
    {
        /// <summary>
        /// Gets or sets the client version.
        /// </summary>
        /// <value>
        /// The client version.
        /// </value>
        [DataMember(Name = "ClientVersion")]
        public string ClientVersion { get; set; }

        /// <summary>
        /// Gets or sets the job release message.
        /// </summary>
        /// <value>
        /// The job release message.
        /// </value>
        [DataMember(Name = "Jobs")]
        public VirtualPrintClientReleaseJobMessage[] Jobs { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>
        /// The Time Stamp.
        /// </value>
        public Task.IotHubRawMessage Timestamp { get; set; }

        /// <summary>
        /// Check the mandatory fields in payload are valid or not
        /// </summary>
        /// <returns></returns>
        public bool IsValid(){
            // An empty or missing job list is invalid; one bad job makes the whole batch invalid.
            if (Jobs == null || Jobs.Length == 0) return false;
            return Jobs.All(j => j.IsValid());
        }

        /// <summary>
        /// Nullifys the devices.
        /// </summary>
        public void NullifyDevices()
        {
            // With no jobs there is nothing to clear.
            if (Jobs == null || Jobs.Length == 0) return;

            for (int i = 0; i < Jobs.Length; i++)
            {
                // A null entry in the array would throw here.
                Jobs[i].NullifyDevice();
            }
        }

        /// <summary>
        /// The batch token is taken from the first job only, so all jobs are expected to share it;
        /// an empty batch gives an empty string.
        /// </summary>
        public string GetUserToken()
        {
            if (Jobs == null || Jobs.Length == 0) return string.Empty;

            return Jobs[0].Token;
        }

        /// <summary>
        /// The expiration is taken from the first job only; an empty batch gives zero.
        /// </summary>
        public ulong GetExpiration()
        {
            if (Jobs == null || Jobs.Length == 0) return 0;

            return Jobs[0].Expiration;
        }

        /// <summary>
        /// Deserializes the specified json string.
        /// </summary>
        /// <param name="jsonString">The json string.</param>
        /// <returns></returns>
        public static BatchJobReleaseMessage Deserialize(string jsonString)
        {
            // The timestamp has no data member attribute, so it is normally set by the caller
            // after deserializing.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<BatchJobReleaseMessage>(jsonString);
        }
    }
}
