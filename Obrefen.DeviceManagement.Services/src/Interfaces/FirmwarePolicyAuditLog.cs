using System;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Runtime.Serialization;
using Obrefen.DeviceManagement.Entities;
namespace Obrefen.DeviceManagement.Services.Interfaces
{
    /// <summary>
    /// Audit log class for Create new’/’edit existing’ Firmware Policy action, includes all of the Policy specific parameters
    /// </summary>
    [DataContractAttribute]
    public class FirmwarePolicyAuditLog
    {
        #region "-- Variables --"

        /// <summary>
        /// Only the public properties marked DataMember are serialized, because DataContract is
        /// opt-in. These private fields are never written directly, so renaming a field is
        /// harmless, but renaming a property changes the wire name.
        /// </summary>
        private string _actionDescription;
        private string _policyName;
        private string _taskName;
        private string _policyStatusText;
        private string _taskStatusText;
        private bool _policyEnabled;
        /// <summary>
        /// The numeric policy type travels next to PolicyTypeText. Both are set independently, and
        /// nothing here keeps them consistent.
        /// </summary>
        private int _policyType;
        private string _policyTypeText;
        private string _matchTypeText;
        private string _targetComplianceVersion;
        private bool _modelSelectExact;
        private bool _bindPolicyWithGroups;
        /// <summary>
        /// This field backs the property named Description, not PolicyDescription. The wire element
        /// is therefore "Description", unlike the password policy log.
        /// </summary>
        private string _policyDescription;
        private string _modelSelectString;
        /// <summary>
        /// Groups and printers are carried as single strings. Any list format is up to the code
        /// that fills them, since no parsing happens here.
        /// </summary>
        private string _assignedGroups;
        private bool _holdAutoUpgrade; 
        private string _selectedPrinters;
        private string _fileName;
        private bool _upgradeNow;
        /// <summary>
        /// DateTime fields that are never set serialize as DateTime.MinValue. Readers should treat
        /// that value as "not set" rather than as a real schedule.
        /// </summary>
        private DateTime _scheduleDateTime;
        private DateTime _monitorStartTime;
        private int _pollInterval;
        private int _pollDuration;
        private bool _retryEnabled;
        private int _noOfRetries;
        private int _hoursBetweenRetries;
        private string _userName;
        private bool _retryWindowEnabled;
        private string _remoteAddress;
        private DateTime _retryWindowStartTime;
        private DateTime _retryWindowEndTime;
        /// <summary>
        /// This field is declared late, but the serialized order does not follow declaration order.
        /// Without an Order value, the DataContractSerializer writes members alphabetically.
        /// </summary>
        private bool _isNewPolicy;
        private bool _useDFDMethod;
        private bool _useHubandSpokeMode;
        private bool _advancedScheduling;
        private int _randomizeDownloadCheckIn;
        private string _installCheckFrequency;
        private int _installFrequencyInterval;
        private DateTime _installTime;
        private bool _repeatInstall;

        #endregion
        #region "-- Properties --"

        /// <summary>
        /// DataMember has no Name, Order or IsRequired here. The property name is the element name,
        /// and a member missing on read keeps its default: false, 0, null or DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute]
        public bool IsNewPolicy
        {
            get { return _isNewPolicy; }
            set { _isNewPolicy = value; }
        }
        [DataMemberAttribute]
        public string ActionDescription
        {
            get { return _actionDescription; }
            set { _actionDescription = value; }
        }
        [DataMemberAttribute]
        public string PolicyName
        {
            get { return _policyName; }
            set { _policyName = value; }
        }
        [DataMemberAttribute]
        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }
        [DataMemberAttribute]
        public string PolicyStatusText
        {
            get { return _policyStatusText; }
            set { _policyStatusText = value; }
        }
        [DataMemberAttribute]
        public string TaskStatusText
        {
            get { return _taskStatusText; }
            set { _taskStatusText = value; }
        }
        [DataMemberAttribute]
        public bool PolicyEnabled
        {
            get { return _policyEnabled; }
            set { _policyEnabled = value; }
        }
        [DataMemberAttribute]
        public int PolicyType
        {
            get { return _policyType; }
            set { _policyType = value; }
        }
        [DataMemberAttribute]
        public string PolicyTypeText
        {
            get { return _policyTypeText; }
            set { _policyTypeText = value; }
        }
        [DataMemberAttribute]
        public string MatchTypeText
        {
            get { return _matchTypeText; }
            set { _matchTypeText = value; }
        }
        [DataMemberAttribute]
        public string TargetComplianceVersion
        {
            get { return _targetComplianceVersion; }
            set { _targetComplianceVersion = value; }
        }
        /// <summary>
        /// The wire name comes from this property, so renaming it to PolicyDescription would break
        /// existing readers of the audit contract.
        /// </summary>
        [DataMemberAttribute]
        public string Description
        {
            get { return _policyDescription; }
            set { _policyDescription = value; }
        }
        [DataMemberAttribute]
        public bool ModelSelectExact
        {
            get { return _modelSelectExact; }
            set { _modelSelectExact = value; }
        }
        [DataMemberAttribute]
        public string ModelSelectString
        {
            get { return _modelSelectString; }
            set { _modelSelectString = value; }
        }
        [DataMemberAttribute]
        public bool BindPolicyWithGroups
        {
            get { return _bindPolicyWithGroups; }
            set { _bindPolicyWithGroups = value; }
        }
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
        [DataMemberAttribute]
        public bool HoldAutoUpgrade
        {
            get { return _holdAutoUpgrade; }
            set { _holdAutoUpgrade = value; }
        }
        [DataMemberAttribute]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        [DataMemberAttribute]
        public bool UpgradeNow
        {
            get { return _upgradeNow; }
            set { _upgradeNow = value; }
        }
        /// <summary>
        /// ScheduleDateTime keeps its DateTimeKind on serialization. A Local or Unspecified value
        /// can shift meaning when it is read on another machine.
        /// </summary>
        [DataMemberAttribute]
        public DateTime ScheduleDateTime
        {
            get { return _scheduleDateTime; }
            set { _scheduleDateTime = value; }
        }
        [DataMemberAttribute]
        public DateTime MonitorStartTime
        {
            get { return _monitorStartTime; }
            set { _monitorStartTime = value; }
        }
        [DataMemberAttribute]
        public int PollInterval
        {
            get { return _pollInterval; }
            set { _pollInterval = value; }
        }
        [DataMemberAttribute]
        public int PollDuration
        {
            get { return _pollDuration; }
            set { _pollDuration = value; }
        }
        [DataMemberAttribute]
        public bool RetryEnabled
        {
            get { return _retryEnabled; }
            set { _retryEnabled = value; }
        }
        /// <summary>
        /// NoOfRetries and HoursBetweenRetries are stored as given, with no range check. Zero or
        /// negative values pass through unchanged, even when RetryEnabled is false.
        /// </summary>
        [DataMemberAttribute]
        public int NoOfRetries
        {
            get { return _noOfRetries; }
            set { _noOfRetries = value; }
        }
        [DataMemberAttribute]
        public int HoursBetweenRetries
        {
            get { return _hoursBetweenRetries; }
            set { _hoursBetweenRetries = value; }
        }
        [DataMemberAttribute]
        public bool RetryWindowEnabled
        {
            get { return _retryWindowEnabled; }
            set { _retryWindowEnabled = value; }
        }
        /// <summary>
        /// The window start and end are not checked against each other. An end earlier than the
        /// start is recorded as is.
        /// </summary>
        [DataMemberAttribute]
        public DateTime RetryWindowStartTime
        {
            get { return _retryWindowStartTime; }
            set { _retryWindowStartTime = value; }
        }
        [DataMemberAttribute]
        public DateTime RetryWindowEndTime
        {
            get { return _retryWindowEndTime; }
            set { _retryWindowEndTime = value; }
        }
        /// <summary>
        /// UserName and RemoteAddress identify who made the change. They are only copied into the
        /// log, and no validation happens here.
        /// </summary>
        [DataMemberAttribute]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        [DataMemberAttribute]
        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }
        [DataMemberAttribute]
        public bool UseDFDMethod
        {
            get { return _useDFDMethod; }
            set { _useDFDMethod = value; }
        }
        [DataMemberAttribute]
        public bool UseHubandSpokeMode
        {
            get { return _useHubandSpokeMode; }
            set { _useHubandSpokeMode = value; }
        }
        [DataMemberAttribute]
        public bool AdvancedScheduling
        {
            get { return _advancedScheduling; }
            set { _advancedScheduling = value; }
        }
        /// <summary>
        /// RandomizeDownloadCheckIn is a plain int with no unit stated in this contract. Keep it in
        /// the same unit that the writer uses.
        /// </summary>
        [DataMemberAttribute]
        public int RandomizeDownloadCheckIn
        {
            get { return _randomizeDownloadCheckIn; }
            set { _randomizeDownloadCheckIn = value; }
        }
        /// <summary>
        /// The install frequency is a free string paired with a separate int interval. Both must be
        /// read together, and no combination is enforced.
        /// </summary>
        [DataMemberAttribute]
        public string InstallCheckFrequency
        {
            get { return _installCheckFrequency; }
            set { _installCheckFrequency = value; }
        }
        [DataMemberAttribute]
        public int InstallFrequencyInterval
        {
            get { return _installFrequencyInterval; }
            set { _installFrequencyInterval = value; }
        }
        [DataMemberAttribute]
        public DateTime InstallTime
        {
            get { return _installTime; }
            set { _installTime = value; }
        }
        [DataMemberAttribute]
        public bool RepeatInstall
        {
            get { return _repeatInstall; }
            set { _repeatInstall = value; }
        }
        #endregion
    }
}
