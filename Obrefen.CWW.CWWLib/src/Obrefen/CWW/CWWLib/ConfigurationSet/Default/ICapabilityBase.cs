using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Rated speeds are Decimal so fractional pages per minute can be stored.
    /// </summary>
    public interface ICapabilityBase
    {
        Guid CapabilityID { get; set; }

        Boolean BlackRatedPPMEnabled { get; set; }

        Decimal BlackRatedPPMValue { get; set; }

        Boolean ColorRatedPPMEnabled { get; set; }

        Decimal ColorRatedPPMValue { get; set; }

        Boolean ColorCapableEnabled { get; set; }

        Boolean ColorCapableValue { get; set; }

        Boolean DuplexCapableEnabled { get; set; }

        Boolean DuplexCapableValue { get; set; }

        Boolean FinishingEnabled { get; set; }

        /// <summary>
        /// Finishing is an Int32 code, not a Boolean like the colour and duplex capabilities.
        /// </summary>
        Int32 FinishingValue { get; set; }
    }
}
