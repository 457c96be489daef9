using System;
using DM = MimeZo;
using DataAccess = MimeZo.SecurityProvider;
using Obrefen.Security.Cryptography;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Device-backed user permission set: built from a stored id or policy, or read live from a
    /// printer when given a printer id.
    /// </summary>
    public class UserPermissions : UserPermissionsBase
    {
        #region member variables...
        private Obrefen.CWW.Discovery.ConfigSet.SecurityService _SecurityService;
        #endregion

        #region contructors...
        public UserPermissions(Guid UserPermissionID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base(UserPermissionID)
        {
            mCommunicationSystem = comm;
        }

        public UserPermissions(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public UserPermissions(long printerid, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerid;
            // Reads the printer at construction, so this constructor needs a reachable device;
            // with no security service the fields keep their defaults.
            LoadFromDevice();
        }
        #endregion

        #region interface methods...
        public override void Copy()
        {
            // A fresh id makes the copy save as a new row instead of overwriting the source row.
            this.UserPermissionID = Guid.NewGuid();
            base.Copy();
        }

        #endregion

        #region helper methods...
        protected override void LoadFromDevice()
        {
            // Caches the inherited service on first use; if none is available the load is skipped
            // and defaults (-1 values, false flags) stay in place.
            if (_SecurityService == null) _SecurityService = this.SecurityService;
            if (_SecurityService == null)
                return;

            _UserEmailEnabled = SecurityService.AuthenticationServiceManagerService.UserEmailSupported;
            // The value is only read when the device reports support; otherwise it stays -1.
            if (_UserEmailEnabled)
                _UserEmailValue = (int)SecurityService.AuthenticationServiceManagerService.UserEmailEnabled;

            _JobDeletionEnabled = SecurityService.AuthenticationServiceManagerService.JobDeletionSupported;
            if (_JobDeletionEnabled)
                _JobDeletionValue = (int)SecurityService.AuthenticationServiceManagerService.JobDeletionEnabled;
        }

        /// <summary>
        /// Machine status tools are never read from the device here, so those fields keep their
        /// defaults on a device load.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (_SecurityService == null) _SecurityService = this.SecurityService;
            // The result of the device update is kept in ConfigSetApplyResult for the caller to
            // inspect.
            ConfigSetApplyResult = SecurityManager.UserPermissionUpdateDevice(this, ref _SecurityService, false, false);
        }
        #endregion
    }
}
