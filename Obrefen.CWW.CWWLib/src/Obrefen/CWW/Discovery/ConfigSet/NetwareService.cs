// NetwareService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class NetwareService
    {
        public Obrefen.CWW.Discovery.ConfigSet.NetwareConnectionMode ConnectionMode { get; set; }

        public bool ConnectionModeIsReadOnly { get; set; }

        public bool ConnectionModeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.NetwareOverIpMode EnableNetwareOverIP { get; set; }

        public bool EnableNetwareOverIPIsReadOnly { get; set; }

        public bool EnableNetwareOverIPIsSupported { get; set; }

        public int FrameOverride { get; set; }

        public bool FrameOverrideIsReadOnly { get; set; }

        public bool FrameOverrideIsSupported { get; set; }

        public bool IsNetwareEnabled { get; set; }

        public bool IsNetwareEnabledIsReadOnly { get; set; }

        public bool IsNetwareEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int Length { get; set; }

        public string NetwareNDSIPAddress { get; set; }

        public bool NetwareNDSIPAddressIsSupported { get; set; }

        public string NetwareNDSIPHostName { get; set; }

        public bool NetwareNDSIPHostNameIsSupported { get; set; }

        public string ServerName { get; set; }

        public bool ServerNameIsReadOnly { get; set; }

        public bool ServerNameIsSupported { get; set; }

        public string ServerPassword { get; set; }

        public bool ServerPasswordIsReadOnly { get; set; }

        public bool ServerPasswordIsSupported { get; set; }

        public int ServerPollInterval { get; set; }

        public bool ServerPollIntervalIsReadOnly { get; set; }

        public bool ServerPollIntervalIsSupported { get; set; }
    }
}
