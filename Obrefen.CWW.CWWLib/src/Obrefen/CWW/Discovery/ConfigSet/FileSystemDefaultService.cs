// FileSystemDefaultService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class FileSystemDefaultService
    {
        public Obrefen.CWW.Discovery.ConfigSet.FileSystemDefaultAccessMethod ExternalAccessMethod { get; set; }

        public bool ExternalAccessMethodIsReadOnly { get; set; }

        public bool ExternalAccessMethodIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.FileSystemSecureErase SecureFileEraseMode { get; set; }

        public bool SecureFileEraseModeIsReadOnly { get; set; }

        public bool SecureFileEraseModeIsSupported { get; set; }
    }
}
