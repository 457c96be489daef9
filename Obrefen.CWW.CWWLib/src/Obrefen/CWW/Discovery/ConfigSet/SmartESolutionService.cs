// SmartESolutionService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SmartESolutionService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 AutoSendDiagnosticInfo { get; set; }

        public bool AutoSendDiagnosticInfoIsReadOnly { get; set; }

        public bool AutoSendDiagnosticInfoIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public int DailyTransmissionTime { get; set; }

        public bool DailyTransmissionTimeIsReadOnly { get; set; }

        public bool DailyTransmissionTimeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 ESolutionsEnrollment { get; set; }

        public bool ESolutionsEnrollmentIsReadOnly { get; set; }

        public bool ESolutionsEnrollmentIsSupported { get; set; }

        public int InstallScheduleDayOfWeek { get; set; }

        public int InstallScheduleFrequency { get; set; }

        public bool InstallScheduleIsReadOnly { get; set; }

        public bool InstallScheduleIsSupported { get; set; }

        public int InstallScheduleTimeOfDay { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 RemoteFeatureActivation { get; set; }

        public bool RemoteFeatureActivationIsReadOnly { get; set; }

        public bool RemoteFeatureActivationIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 RemoteNVMWrite { get; set; }

        public bool RemoteNVMWriteIsReadOnly { get; set; }

        public bool RemoteNVMWriteIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 RemoteSoftwareDownloadEnabled { get; set; }

        public bool RemoteSoftwareDownloadIsReadOnly { get; set; }

        public bool RemoteSoftwareDownloadIsSupported { get; set; }
    }
}
