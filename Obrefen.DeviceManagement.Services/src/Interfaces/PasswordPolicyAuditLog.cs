namespace Obrefen.DeviceManagement.Services.Interfaces {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel.Web;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Runtime.Serialization;
}

namespace Obrefen.DeviceManagement.Services.Interfaces {
    using System;
    using System.Runtime.Serialization;
    using Obrefen.DeviceManagement.Entities;

    /// <summary>
    /// Audit log class for Create new’/’edit existing’ Password Policy action, includes all of the Policy specific parameters
    /// </summary>
    [DataContractAttribute]
    public class PasswordPolicyAuditLog {

        
        #region "-- Variables --"

        /// <summary>
        /// Only the properties marked DataMember are serialized. These backing fields can be
        /// renamed freely, but the property names form the wire contract.
        /// </summary>
        private string _actionDescription;
        private string _policyName;
        private bool _policyEnabled;       
        /// <summary>
        /// In this class the description is exposed as PolicyDescription. The firmware log exposes
        /// it as Description, so the two contracts do not share an element name.
        /// </summary>
        private string _policyDescription;
        private string _policyStatusText;

        private bool _emailNotificationEnabled;
        private string _emailAddresses;
        /// <summary>
        /// EmailSubjectText, EmailContent, EmailBodyText and EmailBodyContent are four independent
        /// members. Setting one does not fill another.
        /// </summary>
        private string _emailSubjectText;
        private string _emailContent;
        private string _emailBodyText;
        private string _emailBodyContent;
        private string _emailResultTypeInclusion;
        
        private bool _emailSendAuditResult;
        private string _emailAttachmentFormat;
                
        private bool _includeSuccess;
        private bool _includeOldNewValue;        
        private bool _includeTurnaroundTime;
        private bool _includeLastAttempt;       
        private bool _includeComplianceChart;

        /// <summary>
        /// Create and edit dates default to DateTime.MinValue when unset. A new policy may carry
        /// MinValue as its edit date.
        /// </summary>
        private System.DateTime _policyCreateDate;
        private System.DateTime _policyEditDate;


        private string _userName;
        private string _remoteAddress;
        private bool _isNewPolicy;

        /// <summary>
        /// The frequency and day counts are plain ints with no range check. Zero is both the
        /// default and an accepted value.
        /// </summary>
        private int _auditFrequency;
        private int _auditDays;
        private DateTime _nextAuditSchedule;
        private int _updateFrequency;
        private int _updateDays;
        private DateTime _nextUpdateSchedule;

        private bool _enableDefaultPasswordAttempt;
        private bool _enableOldPasswordRetry;
        private bool _enableWorkingPasswordSwap;
        private bool _incrementPasswordNextUpdate;
        /// <summary>
        /// IncrementPasswordInteger is stored even when IncrementPasswordNextUpdate is false.
        /// Readers should consult the flag first.
        /// </summary>
        private int _incrementPasswordInteger;
        private bool _randomPasswordEachDevice;
        private string _assignedGroups;
        private string _selectedPrinters;

        #endregion

        #region "-- Properties --"

        /// <summary>
        /// Without an Order value, serialization is alphabetical, not in the order shown here.
        /// Adding a member changes the element order but not the existing names.
        /// </summary>
        [DataMemberAttribute]
        public bool IsNewPolicy
        {
            get { return _isNewPolicy; }
            set { _isNewPolicy = value; }
        }

        [DataMemberAttribute]
        public string ActionDescription {
            get{ return _actionDescription;}
            set{ _actionDescription = value;}
        }

        /// <summary>
        /// Null strings are still emitted as nil elements, because EmitDefaultValue keeps its
        /// default of true.
        /// </summary>
        [DataMemberAttribute]
        public string PolicyName {
            get { return _policyName; }
            set { _policyName = value; }
        }
        [DataMemberAttribute]
        public string PolicyDescription
        {
            get { return _policyDescription; }
            set { _policyDescription = value; }
        }

        [DataMemberAttribute]
        public string PolicyStatusText {
            get { return _policyStatusText; }
            set { _policyStatusText = value; }
        }

        [DataMemberAttribute]
        public bool EmailNotificationEnabled {
            get { return _emailNotificationEnabled; }
            set { _emailNotificationEnabled = value; }
        }

        [DataMemberAttribute]
        public bool PolicyEnabled {
            get { return _policyEnabled; }
            set { _policyEnabled = value; }
        }
        [DataMemberAttribute]
        public string EmailAddresses {
            get { return _emailAddresses; }
            set { _emailAddresses = value; }
        }
        [DataMemberAttribute]
        public string EmailSubjectText {
            get { return _emailSubjectText; }
            set { _emailSubjectText = value; }
        }
        [DataMemberAttribute]
        public string EmailContent {
            get { return _emailContent; }
            set { _emailContent = value; }
        }
        [DataMemberAttribute]
        public string EmailBodyText {
            get { return _emailBodyText; }
            set { _emailBodyText = value; }
        }
        [DataMemberAttribute]
        public string EmailBodyContent {
            get { return _emailBodyContent; }
            set { _emailBodyContent = value; }
        }
        [DataMemberAttribute]
        public string EmailResultTypeInclusion {
            get { return _emailResultTypeInclusion; }
            set { _emailResultTypeInclusion = value; }
        }


        [DataMemberAttribute]
        public bool EmailSendAuditResult {
            get { return _emailSendAuditResult; }
            set { _emailSendAuditResult = value; }
        }
        [DataMemberAttribute]
        public string EmailAttachmentFormat {
            get { return _emailAttachmentFormat; }
            set { _emailAttachmentFormat = value; }
        }
        [DataMemberAttribute]
        public bool IncludeSuccess {
            get { return _includeSuccess; }
            set { _includeSuccess = value; }
        }
        [DataMemberAttribute]
        public bool IncludeOldNewValue {
            get { return _includeOldNewValue; }
            set { _includeOldNewValue = value; }
        }
        [DataMemberAttribute]
        public bool IncludeTurnaroundTime
        {
            get { return _includeTurnaroundTime; }
            set { _includeTurnaroundTime = value; }
        }
        [DataMemberAttribute]
        public bool IncludeLastAttempt
        {
            get { return _includeLastAttempt; }
            set { _includeLastAttempt = value; }
        }
        [DataMemberAttribute]
        public bool IncludeComplianceChart {
            get { return _includeComplianceChart; }
            set { _includeComplianceChart = value; }
        }


        /// <summary>
        /// The DateTime members keep their DateTimeKind when serialized. Mixing Local and Utc
        /// values across the create, edit and schedule dates makes comparisons unreliable.
        /// </summary>
        [DataMemberAttribute]
        public System.DateTime PolicyCreateDate {
            get { return _policyCreateDate; }
            set { _policyCreateDate = value; }
        }
        [DataMemberAttribute]
        public System.DateTime PolicyEditDate {
            get { return _policyEditDate; }
            set { _policyEditDate = value; }
        }


        [DataMemberAttribute]
        public int AuditFrequency
        {
            get { return _auditFrequency; }
            set { _auditFrequency = value; }
        }
        [DataMemberAttribute]
        public int AuditDays
        {
            get { return _auditDays; }
            set { _auditDays = value; }
        }
        [DataMemberAttribute]
        public int UpdateFrequency
        {
            get { return _updateFrequency; }
            set { _updateFrequency = value; }
        }
        [DataMemberAttribute]
        public int UpdateDays
        {
            get { return _updateDays; }
            set { _updateDays = value; }
        }

        /// <summary>
        /// The next audit schedule is stored as sent. It is not derived here from AuditFrequency or
        /// AuditDays.
        /// </summary>
        [DataMemberAttribute]
        public DateTime NextAuditSchedule
        {
            get { return _nextAuditSchedule; }
            set { _nextAuditSchedule = value; }
        }

        [DataMemberAttribute]
        public DateTime NextUpdateSchedule
        {
            get { return _nextUpdateSchedule; }
            set { _nextUpdateSchedule = value; }
        }
            
        /// <summary>
        /// UserName and RemoteAddress record who made the change. They are copied without
        /// validation.
        /// </summary>
        [DataMemberAttribute]
        public string UserName {
            get { return _userName; }
            set { _userName = value; }
        }
        [DataMemberAttribute]
        public string RemoteAddress {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }

        [DataMemberAttribute]
        public bool EnableDefaultPasswordAttempt {
            get { return _enableDefaultPasswordAttempt; }
            set { _enableDefaultPasswordAttempt = value; }
        }

        [DataMemberAttribute]
        public bool EnableOldPasswordRetry {
            get { return _enableOldPasswordRetry; }
            set { _enableOldPasswordRetry = value; }
        }

        [DataMemberAttribute]
        public bool EnableWorkingPasswordSwap {
            get { return _enableWorkingPasswordSwap; }
            set { _enableWorkingPasswordSwap = value; }
        }

        [DataMemberAttribute]
        public bool IncrementPasswordNextUpdate {
            get { return _incrementPasswordNextUpdate; }
            set { _incrementPasswordNextUpdate = value; }
        }

        [DataMemberAttribute]
        public int IncrementPasswordInteger {
            get { return _incrementPasswordInteger; }
            set { _incrementPasswordInteger = value; }
        }

        [DataMemberAttribute]
        public bool RandomPasswordEachDevice
        {
            get { return _randomPasswordEachDevice; }
            set { _randomPasswordEachDevice = value; }
        }
        /// <summary>
        /// Groups and printers are single strings. Any separator format belongs to the code that
        /// builds and reads them.
        /// </summary>
        [DataMemberAttribute]
        public string AssignedGroups
        {
            get { return _assignedGroups; }
            set { _assignedGroups = value; }
        }
        [DataMemberAttribute]
        public string SelectedPrinters
        {
            get { return _selectedPrinters; }
            set { _selectedPrinters = value; }
        }
        #endregion

    }


}
