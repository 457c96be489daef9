namespace Obrefen.CWW.CWWLib.SecurityPolicy
{
    /// <summary>
    /// Represents information about the security log event that generated as a result of add /edit / delete the security policy.
    /// </summary>
    public class SecurityAuditLogEvent
    {
        /// <summary>
        /// Gets or sets the event type of the event that was generated.
        /// </summary>
        /// <value>The type of the event.</value>
        public string EventType { get; set; }

        /// <summary>
        /// Gets or sets the audit date of the Event that was generated.
        /// </summary>
        /// <value>The audit date.</value>
        public string AuditDate { get; set; }

        /// <summary>
        /// Gets or sets the username of the Event that was generated.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the description of the event that was generated.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the status of the event.
        /// </summary>
        /// <value>The status.</value>
        public string status { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether or not the event has additional information.
        /// </summary>
        /// <value><c>true</c> if there is additional information; otherwise, <c>false</c>.</value>
        public bool additionalInfo { get; set; }

        /// <summary>
        /// Gets or sets the printer id of the device that was added while creating the security policy.
        /// </summary>
        /// <value>The printer id.</value>
        public int PrinterId { get; set; }
    }
}
