// AuthAccessMethodService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuthAccessMethodService
    {
        public Obrefen.CWW.Discovery.ConfigSet.AlertWalkupUserCardReader AlertWalkupUserCardReader { get; set; }

        public bool AlertWalkupUserCardReaderIsReadOnly { get; set; }

        public bool AlertWalkupUserCardReaderIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AlternateAuthMethodTypes AlternateAuthentication { get; set; }

        public bool AlternateAuthenticationIsReadOnly { get; set; }

        public bool AlternateAuthenticationIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceAuthMethodTypes AuthenticationMethod { get; set; }

        public bool AuthenticationMethodIsReadOnly { get; set; }

        public bool AuthenticationMethodIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.AutoPopulateIdPLogin AutoPopulateIdPLogin { get; set; }

        public bool AutoPopulateIdPLoginIsReadOnly { get; set; }

        public bool AutoPopulateIdPLoginIsSupported { get; set; }

        public bool PersonalizedTouchUI { get; set; }

        public bool PersonalizedTouchUIIsReadOnly { get; set; }

        public bool PersonalizedTouchUIIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceAuthMethodTypes ToolAutherizationMethod { get; set; }

        public bool ToolAutherizationMethodIsReadOnly { get; set; }

        public bool ToolAutherizationMethodIsSupported { get; set; }

        public bool USBCardReaderDetectionPolicy { get; set; }

        public bool USBCardReaderDetectionPolicyIsReadOnly { get; set; }

        public bool USBCardReaderDetectionPolicyIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DeviceAuthMethodTypes WebUIAuthenticationMethod { get; set; }

        public bool WebUIAuthenticationMethodIsReadOnly { get; set; }

        public bool WebUIAuthenticationMethodIsSupported { get; set; }
    }
}
