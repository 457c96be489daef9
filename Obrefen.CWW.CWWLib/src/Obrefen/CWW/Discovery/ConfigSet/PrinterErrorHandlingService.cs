// PrinterErrorHandlingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrinterErrorHandlingService
    {
        public bool AutoContinueAfterNonCriticalError { get; set; }

        public bool AutoContinueAfterNonCriticalErrorIsReadOnly { get; set; }

        public bool AutoContinueAfterNonCriticalErrorIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ErrorHandlingAutoContinueAction AutoContinueTimeOutAction { get; set; }

        public bool AutoContinueTimeOutActionIsReadOnly { get; set; }

        public bool AutoContinueTimeOutActionIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AutoContinueTimeOut AutoContinueTimeOutWaitInMinutes { get; set; }

        public bool AutoContinueTimeOutWaitInMinutesIsReadOnly { get; set; }

        public bool AutoContinueTimeOutWaitInMinutesIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ErrorHandlingAction CriticalErrorHandling { get; set; }

        public bool CriticalErrorHandlingIsReadOnly { get; set; }

        public bool CriticalErrorHandlingIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ErrorHandlingJamRecovery JamRecovery { get; set; }

        public bool JamRecoveryIsReadOnly { get; set; }

        public bool JamRecoveryIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.JobHoldHoldTimeout JobJoldHoldTimeoutInHours { get; set; }

        public bool JobJoldHoldTimeoutInHoursIsReadOnly { get; set; }

        public bool JobJoldHoldTimeoutInHoursIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ErrorHandlingSuppReplenishment SuppliesReplacementAction { get; set; }

        public bool SuppliesReplacementActionIsReadOnly { get; set; }

        public bool SuppliesReplacementActionIsSupported { get; set; }
    }
}
