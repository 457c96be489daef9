// ScanToHomeService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanToHomeService
    {
        public bool AppendPrivateDirToPath { get; set; }

        public bool AppendPrivateDirToPathIsReadOnly { get; set; }

        public bool AppendPrivateDirToPathIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public bool AutoCreateSubDir { get; set; }

        public bool AutoCreateSubDirIsReadOnly { get; set; }

        public bool AutoCreateSubDirIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool CreateUserPrivateDir { get; set; }

        public bool CreateUserPrivateDirIsReadOnly { get; set; }

        public bool CreateUserPrivateDirIsSupported { get; set; }

        public bool DirectoryDetermination { get; set; }

        public bool DirectoryDeterminationIsReadOnly { get; set; }

        public bool DirectoryDeterminationIsSupported { get; set; }

        public bool DisableUIDAfterDir { get; set; }

        public bool DisableUIDAfterDirIsReadOnly { get; set; }

        public bool DisableUIDAfterDirIsSupported { get; set; }

        public bool Enabled { get; set; }

        public bool EnabledIsReadOnly { get; set; }

        public bool EnabledIsSupported { get; set; }

        public string FriendlyName { get; set; }

        public bool FriendlyNameIsReadOnly { get; set; }

        public bool FriendlyNameIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public string NetworkHomePath { get; set; }

        public bool NetworkHomePathIsReadOnly { get; set; }

        public bool NetworkHomePathIsSupported { get; set; }

        public string TemplateName { get; set; }

        public bool TemplateNameIsReadOnly { get; set; }

        public bool TemplateNameIsSupported { get; set; }

        public string subDirectoryName { get; set; }

        public bool subDirectoryNameIsReadOnly { get; set; }

        public bool subDirectoryNameIsSupported { get; set; }
    }
}
