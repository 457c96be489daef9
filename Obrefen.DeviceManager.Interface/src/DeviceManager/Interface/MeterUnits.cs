namespace Obrefen.DeviceManager.Interface
{
    /// <summary>
    ///	Enumeration for the units of meter types.
    /// </summary>
    public enum MeterUnits
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Ten thousands of inches.
        /// </summary>
        TenThousandsOfInches = 23,

        /// <summary>
        /// Micrometers.
        /// </summary>
        Micrometers = 24,

        /// <summary>
        /// Characters.
        /// </summary>
        Characters = 25,

        /// <summary>
        /// Images scanned electronically.
        /// </summary>
        Images = 26,

        /// <summary>
        /// Output of printed media.
        /// </summary>
        Impressions = 27,

        /// <summary>
        /// Input of fed media or output of printed media.
        /// </summary>
        Sheets = 28,

        /// <summary>
        /// Resolution of printed media, in 0.0001 m or 0.0001 in.
        /// </summary>
        DotRow = 29,

        /// <summary>
        /// Hours.
        /// </summary>
        Hours = 31,

        /// <summary>
        /// Feet.
        /// </summary>
        Feet = 36,

        /// <summary>
        /// Meters.
        /// </summary>
        Meters = 37,

        /// <summary>
        /// Number of physically distinguishable documents containing information 
        /// or instructions pertaining to the machine.
        /// </summary>
        Documents = 68,

        /// <summary>
        /// Lines.
        /// </summary>
        Lines = 69
    }
}
