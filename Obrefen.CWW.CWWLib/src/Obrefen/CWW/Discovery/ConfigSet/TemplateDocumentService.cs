// TemplateDocumentService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TemplateDocumentService
    {
        public Obrefen.CWW.Discovery.ConfigSet.OutputDocumentFormat DocumentFormat { get; set; }

        public string DocumentName { get; set; }

        public string DocumentObjectName { get; set; }

        public bool FilingFormatIsReadOnly { get; set; }

        public bool FilingPageOptionIsReadOnly { get; set; }

        public bool FilingRotationMethodIsReadOnly { get; set; }

        public bool FilingSearchableOptionIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FilingPageOption PageOption { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanResolution Resolution { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FilingRotationMethod RotationMethod { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FilingSearchableOption SearchableOption { get; set; }
    }
}
