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
    public class BaseFirmwarePolicyAuditLog
    {
        #region "-- Variables --"

        /// <summary>
        /// FirmwarePolicyAuditLog does not derive from this class. Changes here do not affect that
        /// contract, and the two must be kept aligned by hand.
        /// </summary>
        private string _actionDescription;
        private bool _policyEnabled;
        private string _assignedGroups;
        /// <summary>
        /// This class carries model families, where FirmwarePolicyAuditLog carries a model select
        /// string instead.
        /// </summary>
        private string _selectedModelFamilies;
        /// <summary>
        /// When unset, the value serializes as DateTime.MinValue.
        /// </summary>
        private DateTime _scheduleDateTime;
        private string _userName;
        private string _remoteAddress;

        #endregion

        #region "-- Properties --"
        /// <summary>
        /// The property names are the element names, written in alphabetical order. Renaming one
        /// breaks existing readers.
        /// </summary>
        [DataMemberAttribute]
        public string ActionDescription
        {
            get { return _actionDescription; }
            set { _actionDescription = value; }
        }
        
        [DataMemberAttribute]
        public bool PolicyEnabled
        {
            get { return _policyEnabled; }
            set { _policyEnabled = value; }
        }
        [DataMemberAttribute]
        public string AssignedGroups
        {
            get { return _assignedGroups; }
            set { _assignedGroups = value; }
        }
        [DataMemberAttribute]
        public string SelectedModelFamilies
        {
            get { return _selectedModelFamilies; }
            set { _selectedModelFamilies = value; }
        }
        [DataMemberAttribute]
        public DateTime ScheduleDateTime
        {
            get { return _scheduleDateTime; }
            set { _scheduleDateTime = value; }
        }
       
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

        #endregion
    }
}
