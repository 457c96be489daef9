// TimeService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class TimeService
    {
        public object DevDateTime { get; set; }

        public bool DevDateTimeIsReadOnly { get; set; }

        public bool DevDateTimeIsSupported { get; set; }

        public static object GetCalculatedTime(object p0, object p1, object p2)
        {
            throw new NotImplementedException();
        }

        public string Host { get; set; }

        public string HostAlternative { get; set; }

        public bool HostAlternativeIsReadOnly { get; set; }

        public bool HostIsReadOnly { get; set; }

        public bool IsNtpSupported { get; set; }

        public bool LegacyMode { get; set; }

        public bool LegacyModeIsReadOnly { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TimeSource TimeSource { get; set; }
    }
}
