using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Remote-service settings read from a live printer through PrinterDefaultService, or loaded
    /// from the database through the base constructors.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(SmartESolutionsBase))]
    public class SmartESolutions : SmartESolutionsBase
    {
        private PrinterDefaultService _PrinterDefaultService = null;

        #region Constructors

        /// <summary>
        /// Both of these constructors load from the database in the base class. The communication
        /// system is assigned only after that load has finished.
        /// </summary>
        public SmartESolutions(Guid SmartESolutionsID, CommunicationSystem comm)
            : base(SmartESolutionsID)
        {
            mCommunicationSystem = comm;
        }

        public SmartESolutions(int PolicyID, CommunicationSystem comm)
            : base(PolicyID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Reads the device's settings at construction time. The service passed in is kept so that
        /// SaveToDevice can reuse it.
        /// </summary>
        public SmartESolutions(long printerID, PrinterDefaultService printerDefaultservice, CommunicationSystem comm)
        {
            PrinterID = printerID;
            _PrinterDefaultService = printerDefaultservice;
            mCommunicationSystem = comm;
            LoadFromDevice();
        }
        #endregion

        #region Load Save Methods

        protected override void LoadFromDevice()
        {
            // Falls back to the inherited service property when none was passed. If both are null,
            // every field keeps its default.
            if (_PrinterDefaultService == null)
                _PrinterDefaultService = PrinterDefaultService;

            if (_PrinterDefaultService != null)
            {
                // Each "Enabled" flag records whether the device supports the feature. The
                // matching value is read only when it is supported; otherwise the value keeps its
                // default, for example AutoSendDiagnosticInfoValue stays true.
                _EnrolledEnabled = _PrinterDefaultService.SmartESolutionService.ESolutionsEnrollmentIsSupported;
                if (_EnrolledEnabled)
                    _EnrolledValue = _PrinterDefaultService.SmartESolutionService.ESolutionsEnrollment == TRiState1.On;
                _RemoteSoftwareDownloadEnabled = _PrinterDefaultService.SmartESolutionService.RemoteSoftwareDownloadIsSupported;
                if (_RemoteSoftwareDownloadEnabled)
                    _RemoteSoftwareDownloadValue = _PrinterDefaultService.SmartESolutionService.RemoteSoftwareDownloadEnabled == TRiState1.On;
                _RemoteNVMWriteEnabled = _PrinterDefaultService.SmartESolutionService.RemoteNVMWriteIsSupported;
                if (_RemoteNVMWriteEnabled)
                    _RemoteNVMWriteValue = _PrinterDefaultService.SmartESolutionService.RemoteNVMWrite == TRiState1.On;
                _RemoteFeatureActivationEnabled = _PrinterDefaultService.SmartESolutionService.RemoteFeatureActivationIsSupported;
                if (_RemoteFeatureActivationEnabled)
                    _RemoteFeatureActivationValue = _PrinterDefaultService.SmartESolutionService.RemoteFeatureActivation == TRiState1.On;
                _AutoSendDiagnosticInfoEnabled = _PrinterDefaultService.SmartESolutionService.AutoSendDiagnosticInfoIsSupported;
                if (_AutoSendDiagnosticInfoEnabled)
                    _AutoSendDiagnosticInfoValue = _PrinterDefaultService.SmartESolutionService.AutoSendDiagnosticInfo == TRiState1.On;
                _DailyTransmissionTimeEnabled = _PrinterDefaultService.SmartESolutionService.DailyTransmissionTimeIsSupported;
                if (_DailyTransmissionTimeEnabled)
                    _DailyTransmissionTimeValue = _PrinterDefaultService.SmartESolutionService.DailyTransmissionTime;
                _InstallScheduleEnabled = _PrinterDefaultService.SmartESolutionService.InstallScheduleIsSupported;
                if (_InstallScheduleEnabled)
                {
                    _InstallScheduleFrequency = _PrinterDefaultService.SmartESolutionService.InstallScheduleFrequency;
                    _InstallScheduleTimeOfDay = _PrinterDefaultService.SmartESolutionService.InstallScheduleTimeOfDay;
                    _InstallScheduleDayOfWeek = _PrinterDefaultService.SmartESolutionService.InstallScheduleDayOfWeek;
                }
            }
        }

        protected override void SaveToDevice()
        {
            // The service is passed by ref, so the update call may replace the cached instance. A
            // printer id above Int32.MaxValue makes Convert.ToInt32 throw OverflowException.
            ConfigSetApplyResult = PrinterDefaultManager.SmartESolutionUpdateDevice(this, Convert.ToInt32(PrinterID), ref _PrinterDefaultService, false, false);
        }

        #endregion

        #region Overridden methods

        public override void Copy()
        {
            // A new id makes a later database save insert a separate row instead of updating the
            // source row.
            SmartESolutionsID = Guid.NewGuid();
            base.Copy();
        }

        #endregion
    }
}
