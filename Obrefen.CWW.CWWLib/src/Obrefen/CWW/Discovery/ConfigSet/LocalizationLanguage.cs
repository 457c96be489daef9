// LocalizationLanguage: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class LocalizationLanguage
    {
        private readonly string _ctorArg2_1;

        private readonly string _ctorArg2_0;

        public LocalizationLanguage() { }

        public LocalizationLanguage(string p0, string p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }
    }
}
