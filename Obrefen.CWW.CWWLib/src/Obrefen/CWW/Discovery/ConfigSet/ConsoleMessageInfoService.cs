// ConsoleMessageInfoService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConsoleMessageInfoService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string ConsoleMessage { get; set; }

        public bool ConsoleMessageIsReadOnly { get; set; }

        public bool ConsoleMessageIsSupported { get; set; }

        public string ConsoleMessageOverride { get; set; }

        public bool ConsoleMessageOverrideIsReadOnly { get; set; }

        public bool ConsoleMessageOverrideIsSupported { get; set; }

        public string CustomKeyBoardButton { get; set; }

        public bool CustomKeyBoardButtonIsSupported { get; set; }

        public string CustomText1Field { get; set; }

        public bool CustomText1IsSupported { get; set; }

        public string CustomText2Field { get; set; }

        public bool CustomText2IsSupported { get; set; }

        public string DisplayInfoContactName { get; set; }

        public bool DisplayInfoContactNameIsSupported { get; set; }

        public bool DisplayInfoIsSupported { get; set; }

        public string DisplayInfoSecurityMsg { get; set; }

        public bool DisplayInfoSecurityMsgIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisplayFieldSedona DisplayText1Field { get; set; }

        public bool DisplayText1IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisplayFieldSedona DisplayText2Field { get; set; }

        public bool DisplayText2IsSupported { get; set; }

        public bool IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DisplayInformationField NetworkInfoField { get; set; }
    }
}
