using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Task
{
    using System;

    /// <summary>
    /// Job release message from Cloud.
    /// </summary>
    public class JobReleaseContext
    {
        public JobReleaseContext()
        {
            // Starts non-null, but the setter accepts null, which the expiry check handles.
            this.Timestamp = new IotHubRawMessage();
        }

        /// <summary>
        /// Gets or sets JobToken.
        /// </summary>
        public string Token;

        /// <summary>
        /// Gets or sets CloudServiceUrl.
        /// </summary>
        public string CloudServiceUrl;
        
        /// <summary>
        /// Gets or sets JobId.
        /// </summary>
        public string JobId;

        /// <summary>
        /// Gets or sets JobSessionId.
        /// </summary>
        public string JobSessionId;

        /// <summary>
        /// Gets or sets JobPartId.
        /// </summary>
        public string JobPartId;

        /// <summary>
        /// Gets or sets User DeviceId.
        /// </summary>
        public string DeviceId;

        /// <summary>
        /// Gets or sets the virtual printer device information.
        /// </summary>
        public VirtualPrintDeviceInformation VirtualPrintDeviceInformation;

        /// <summary>
        /// Gets or sets the Accounting Detail information.
        /// </summary>
        public AccountingDetail AccountingDetail;
        
        /// <summary>
        /// Gets or sets the Print Restrictions information.
        /// </summary>
        public AppliedRestrictions PrintRestrictions { get; set; }

        /// <summary>
        /// FX Access Ticket.
        /// </summary>
        public string FXAccessTicket;

        /// <summary>
        /// FX Job Mode.
        /// </summary>
        public string FXJobMode;

        /// <summary>
        /// Gets or sets a value indicating whether the job is a batch job.
        /// </summary>
        public bool IsBatchJob;

        /// <summary>
        /// Gets or sets a value indicating whether to flag if the job is a non-Obrefen IPP job. Applicable only to standalone server scenarios.
        /// </summary>
        public bool IsNonObrefenIPPPrint { get; set; }

        /// <summary>
        /// returns the job message timestamp.
        /// </summary>
        public IotHubRawMessage Timestamp { get; set; }

        /// <summary>
        /// return true if the job need notify print starting syne
        /// </summary>
        public bool NeedNotifyPrintStartingSync()
        {
            // Pre-authorization always forces a synchronous notification and skips the timestamp
            // checks; a null device info counts as disabled.
            if (VirtualPrintDeviceInformation?.PreAuthorizationEnabled ?? false)
            {
                return true;
            }

            // A zero Expiration is treated as missing, so the message age cannot be judged and no
            // synchronous notification is requested.
            if (this.Timestamp == null || this.Timestamp.Expiration == 0)
            {
                Logger.LogError("Cannot check timestamp:[job=" + this.JobId + "][jobsession=" + this.JobSessionId + "]");
                return false;
            }

            // Positive when the server clock is ahead of the client. The cast to int truncates.
            var timeClockSkew = (int)(this.Timestamp.ServerTimestamp - this.Timestamp.ClientTimestamp);
            // A skew beyond 3600 either way (over an hour, as the log says) makes the timestamps
            // unreliable, so the job takes the synchronous path.
            if (-3600 > timeClockSkew || timeClockSkew > 3600)
            {
                Logger.LogError("There is more than an hour timeclockskew:[job=" + this.JobId + "][jobsession=" + this.JobSessionId + "][timestamp=" + this.Timestamp + "]");
                return true;
            }

            var nowUnixTS = AuthenticationToken.ConvertToUnixTimestamp(DateTime.UtcNow, DateTimeKind.Utc);
            // Adding the skew moves local now onto the server clock before comparing with
            // Expiration. Example: now 1000, Expiration 990, skew 5 gives age 15, so the message
            // has expired.
            var messageAge = (int)(nowUnixTS - this.Timestamp.Expiration) + timeClockSkew;
            // An age of exactly zero still counts as not expired.
            if (messageAge > 0)
            {
                Logger.LogError("Iot Hub Message has expired:[job=" + this.JobId + "][jobsession=" + this.JobSessionId + "][timestamp=" + this.Timestamp + "][messageAge=" + messageAge + "]");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a one-line summary for logs. Only whether the token is empty is written, never
        /// its value.
        /// </summary>
        public string SerializeToLog()
        {
            return string.Format("JobId:{0},JobSessionId:{1},JobPartId:{2},DeviceId:{3},Token:{4},VirtualPrintDeviceInformation:{5},timestamp:{6}",
                this.JobId,
                this.JobSessionId,
                this.JobPartId,
                this.DeviceId,
                string.IsNullOrEmpty(this.Token),
                this.VirtualPrintDeviceInformation != null ? this.VirtualPrintDeviceInformation.Serialize() : string.Empty,
                this.Timestamp
                );
        }
    }
}
