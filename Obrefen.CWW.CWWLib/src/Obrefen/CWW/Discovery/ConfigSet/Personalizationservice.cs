// Personalizationservice: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class Personalizationservice
    {
        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 AllowPersonalWorkflow { get; set; }

        public bool AllowPersonalWorkflowIsEnabled { get; set; }

        public bool AllowPersonalWorkflowIsReadOnly { get; set; }

        public bool AllowPersonalWorkflowIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 EmailScanDefaults { get; set; }

        public bool EmailScanDefaultsIsEnabled { get; set; }

        public bool EmailScanDefaultsIsSupported { get; set; }

        public bool EmailScanDefaultsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 MakePersSuggestion { get; set; }

        public bool MakePersSuggestionIsEnabled { get; set; }

        public bool MakePersSuggestionIsReadOnly { get; set; }

        public bool MakePersSuggestionIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 OriginalsDetected { get; set; }

        public bool OriginalsDetectedIsEnabled { get; set; }

        public bool OriginalsDetectedIsSupported { get; set; }

        public bool OriginalsDetectedReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 WalkupPathway { get; set; }

        public bool WalkupPathwayIsEnabled { get; set; }

        public bool WalkupPathwayIsReadOnly { get; set; }

        public bool WalkupPathwayIsSupported { get; set; }
    }
}
