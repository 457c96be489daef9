using System;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Detailed status and usage reads: the unit lookups that turn the number a device reports
    /// (or the last digits of a unit OID) into the unit enums.
    /// </summary>
    public partial class DetailedStatusAndUsage
    {
        /// <summary>
        /// A prtMarkerCounterUnit number as text ("7") to its eMarkerCounterUnit; a number that is
        /// no known unit, or text that is no number, gives Unknown.
        /// </summary>
        public static eMarkerCounterUnit GeteMarkerCounterUnitFromDigitString(string digits)
        {
            int value;
            if (digits != null && int.TryParse(digits.Trim(), out value) && Enum.IsDefined(typeof(eMarkerCounterUnit), value))
            {
                return (eMarkerCounterUnit)value;
            }
            return eMarkerCounterUnit.Unknown;
        }

        /// <summary>
        /// A device detail unit number as text ("27") to its eDevDetailUnit; a number that is no
        /// known unit, or text that is no number, gives Unknown.
        /// </summary>
        public static eDevDetailUnit GeteDevDetailUnitFromDigitString(string digits)
        {
            int value;
            if (digits != null && int.TryParse(digits.Trim(), out value) && Enum.IsDefined(typeof(eDevDetailUnit), value))
            {
                return (eDevDetailUnit)value;
            }
            return eDevDetailUnit.Unknown;
        }
    }
}
