// BannerSheetDetailsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class BannerSheetDetailsService
    {
        public Obrefen.CWW.Discovery.ConfigSet.BannerSheetID BannerSheetId { get; set; }

        public bool BannerSheetIdIsReadOnly { get; set; }

        public bool BannerSheetIdIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.TRiState1 BannerSheetPrinterDriverOverRide { get; set; }

        public bool BannerSheetPrinterDriverOverRideIsReadOnly { get; set; }

        public bool BannerSheetPrinterDriverOverRideIsSupported { get; set; }
    }
}
