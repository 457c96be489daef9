using System;
using System.Data.SqlClient;
using DM = MimeZo;
using DataAccess = MimeZo.SecurityProvider;
using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    //**********************************************************
    // Device Implementation
    //**********************************************************
    public class SystemTimeOut : SystemTimeOutBase
    {
        #region member variables...
        private Obrefen.CWW.Discovery.ConfigSet.SecurityService _SecurityService = null;
        #endregion

        #region contructors...
        public SystemTimeOut(Guid systimeOutID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base(systimeOutID)
        {
            mCommunicationSystem = comm;
        }

        public SystemTimeOut(int policyId, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base(policyId)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Uses the supplied security service and reads the printer at once; a null service leaves
        /// defaults.
        /// </summary>
        public SystemTimeOut(long printerid, Obrefen.CWW.Discovery.ConfigSet.SecurityService securityService, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerid;
            _SecurityService = securityService;
            LoadFromDevice();
        }
        #endregion

        #region interface methods...
        public override void Copy()
        {
            this.SystemTimeOutID = Guid.NewGuid();
            base.Copy();
        }

        #endregion

        #region helper methods...
        protected override void LoadFromDevice()
        {
            // Unlike UserPermissions, this never falls back to the inherited service when loading.
            if (_SecurityService == null) return;
           
            _WebSystemTimeOutEnabled = _SecurityService.SystemTimeOutService.WebSystemTimeOutMinutesIsSupported;
            if (_WebSystemTimeOutEnabled)
                _WebSystemTimeOutValue = _SecurityService.SystemTimeOutService.WebSystemTimeOutMinutes;

            _TouchUserTimeOutEnabled = _SecurityService.SystemTimeOutService.TouchSystemTimeOutSecondsIsSupported;
            if (_TouchUserTimeOutEnabled)
            {
                // Whole minutes of the touch timeout, for example 135 seconds gives 2.
                _TouchUserTimeOutValueMinutes = _SecurityService.SystemTimeOutService.TouchSystemTimeOutSeconds / 60;
                
                // The leftover seconds are rounded up to a 15-second step: 135 leaves 15 and stays
                // 15, 140 leaves 20 and becomes 30, 0 stays 0.
                int remainSec = _SecurityService.SystemTimeOutService.TouchSystemTimeOutSeconds % 60;
                if ((remainSec % 15) == 0)
                    _TouchUserTimeOutValueSeconds = (remainSec / 15) * 15;
                else
                    _TouchUserTimeOutValueSeconds = (remainSec / 15 + 1) * 15;
            }

            _WarningScreenEnabled = _SecurityService.SystemTimeOutService.TouchSystemWarningIsSupported;
            if (_WarningScreenEnabled)
                _WarningScreenValue = _SecurityService.SystemTimeOutService.TouchSystemWarning;

            // These go through the public properties, so they may mark the set as changed, unlike
            // the direct field writes above.
            AutoResumeEnabled = _SecurityService.SystemTimeOutService.AutoResumeEnabledIsSupported;
            if (AutoResumeEnabled)
            {
                AutoResumeValue = (int)_SecurityService.SystemTimeOutService.AutoResumeEnabled;
            }

            AutoResumeTimeOutEnabled = _SecurityService.SystemTimeOutService.AutoResumeTimeOutSecondsIsSupported;
            if (AutoResumeTimeOutEnabled)
            {
                AutoResumeTimeOutValueSeconds = _SecurityService.SystemTimeOutService.AutoResumeTimeOutSeconds;
            }
        }

        /// <summary>
        /// Falls back to the inherited security service when none was supplied, then stores the
        /// device update result.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (_SecurityService == null) _SecurityService = this.SecurityService;
            ConfigSetApplyResult = SecurityManager.SystemTimeOutUpdateDevice(this, ref _SecurityService, false, false);
        }
        #endregion
    }
}
