using System;

namespace Obrefen.DeviceManager.Interface
{
    /// <summary>
    /// The struct encapsulating meter read details to be processed. 
    /// </summary>
    [Serializable()]
    public struct MeterRead
    {
        /// <summary>
        /// The device identifier. Typically the serial number of the printer. 
        /// The documentation of the meter read provider must indicate what form of ID is
        /// returned, and how it relates to printer identifiers used by this library.
        /// </summary>
        public string PrinterID;

        /// <summary>
        /// The requested meter name.
        /// See <see cref="MeterNames"/> enumeration.
        /// </summary>
        public MeterNames MeterName;

        /// <summary>
        /// The meter value.
        /// </summary>
        public long MeterValue;

        /// <summary>
        /// The unit in this the record is measured.
        /// See <see cref="MeterUnits"/> enumeration.
        /// </summary>
        public MeterUnits MeterUnit;

    }
}
