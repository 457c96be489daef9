// CopySetupColorService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CopySetupColorService
    {
        public Obrefen.CWW.Discovery.ConfigSet.TRiState4 CopyPresetsScreen { get; set; }

        public Obrefen.CWW.CWWLib.CopyOutputColorMode DefaultOutputColor { get; set; }

        public bool IsCopyPresetsScreenSupported { get; set; }

        public bool IsDefaultColorOutputSupported { get; set; }
    }
}
