// BannerPageInfoService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class BannerPageInfoService
    {
        public bool BannerPage { get; set; }

        public bool BannerPageIsReadOnly { get; set; }

        public bool BannerPageIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public bool StartUpSheet { get; set; }

        public bool StartUpSheetIsReadOnly { get; set; }

        public bool StartUpSheetIsSupported { get; set; }
    }
}
