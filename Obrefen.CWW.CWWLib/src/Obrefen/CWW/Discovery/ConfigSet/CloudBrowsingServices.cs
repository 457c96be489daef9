// CloudBrowsingServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CloudBrowsingServices
    {
        public int AllowUsertoSave { get; set; }

        public bool AllowUsertoSaveIsReadOnly { get; set; }

        public bool AllowUsertoSaveIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public bool PrintfromCloudEnabled { get; set; }

        public bool PrintfromCloudEnabledIsReadOnly { get; set; }

        public bool PrintfromCloudEnabledIsSupported { get; set; }

        public bool PrintfromDropBoxEnabled { get; set; }

        public bool PrintfromDropBoxEnabledIsReadOnly { get; set; }

        public bool PrintfromDropBoxEnabledIsSupported { get; set; }

        public bool PrintfromGoogleEnabled { get; set; }

        public bool PrintfromGoogleEnabledIsReadOnly { get; set; }

        public bool PrintfromGoogleEnabledIsSupported { get; set; }

        public bool PrintfromMicrosoftEnabled { get; set; }

        public bool PrintfromMicrosoftEnabledIsReadOnly { get; set; }

        public bool PrintfromMicrosoftEnabledIsSupported { get; set; }

        public bool ScantoCloudEnabled { get; set; }

        public bool ScantoCloudEnabledIsReadOnly { get; set; }

        public bool ScantoCloudEnabledIsSupported { get; set; }

        public bool ScantoDropBoxEnabled { get; set; }

        public bool ScantoDropBoxEnabledIsReadOnly { get; set; }

        public bool ScantoDropBoxEnabledIsSupported { get; set; }

        public bool ScantoGoogleEnabled { get; set; }

        public bool ScantoGoogleEnabledIsReadOnly { get; set; }

        public bool ScantoGoogleEnabledIsSupported { get; set; }

        public bool ScantoMicrosoftEnabled { get; set; }

        public bool ScantoMicrosoftEnabledIsReadOnly { get; set; }

        public bool ScantoMicrosoftEnabledIsSupported { get; set; }
    }
}
