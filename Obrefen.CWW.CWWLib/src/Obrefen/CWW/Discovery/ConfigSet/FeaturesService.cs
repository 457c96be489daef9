// FeaturesService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class FeaturesService
    {
        public string DriverCustomLink { get; set; }

        public bool DriverCustomLinkIsReadOnly { get; set; }

        public bool DriverCustomLinkIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DriverInstallShowLink DriverInstallShowLink { get; set; }

        public bool DriverInstallShowLinkIsReadOnly { get; set; }

        public bool DriverInstallShowLinkIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PCLBlankPageSuppression PCLBlankPageSuppression { get; set; }

        public bool PCLBlankPageSuppressionIsReadOnly { get; set; }

        public bool PCLBlankPageSuppressionIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultPrintMode PSDefaultPrintMode { get; set; }

        public bool PSDefaultPrintModeIsReadOnly { get; set; }

        public bool PSDefaultPrintModeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PaperFeedEdge PaperFeedEdge { get; set; }

        public bool PaperFeedEdgeIsReadOnly { get; set; }

        public bool PaperFeedEdgeIsSupported { get; set; }

        public bool PrintErrorSheet { get; set; }

        public bool PrintErrorSheetIsReadOnly { get; set; }

        public bool PrintErrorSheetIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.DefaultPrintMode XPSDefaultPrintMode { get; set; }

        public bool XPSDefaultPrintModeIsReadOnly { get; set; }

        public bool XPSDefaultPrintModeIsSupported { get; set; }
    }
}
