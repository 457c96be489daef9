using System.Collections.Generic;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Code-to-keyword tables for protocol enum values; each code pairs with its keyword, so both
    /// must change together.
    /// </summary>
    public class Enumerations
    {
        public static readonly KeyValuePair<int, string>[] DocumentStates = new KeyValuePair<int, string>[]
        {
                new KeyValuePair< int, string>(3, "pending"),
                new KeyValuePair< int, string>(4, "pending-held"),
                new KeyValuePair< int, string>(5, "processing"),
                new KeyValuePair< int, string>(6, "processing-stopped"),
                new KeyValuePair< int, string>(7, "canceled"),
                new KeyValuePair< int, string>(8, "aborted"),
                new KeyValuePair< int, string>(9, "completed")
        };

        public static readonly KeyValuePair<int, string>[] Finishings = new KeyValuePair<int, string>[]
        {
                new KeyValuePair< int, string>(3, "none"),
                new KeyValuePair< int, string>(4, "staple"),
                new KeyValuePair< int, string>(20, "staple-top-left"),
                new KeyValuePair< int, string>(21, "staple-bottom-left"),
                new KeyValuePair< int, string>(22, "staple-top-right"),
                new KeyValuePair< int, string>(23, "staple-bottom-right"),
                new KeyValuePair< int, string>(28, "staple-dual-left"),
                new KeyValuePair< int, string>(29, "staple-dual-top"),
                new KeyValuePair< int, string>(30, "staple-dual-right"),
                new KeyValuePair< int, string>(31, "staple-dual-bottom")
        };

        /// <summary>
        /// Operation ids are not contiguous; gaps are operations not listed here.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] OperationsSupported = new KeyValuePair<int, string>[]
        {
                new KeyValuePair< int, string>(2, "Print-Job"),
                new KeyValuePair< int, string>(3, "Print-URI"),
                new KeyValuePair< int, string>(4, "Validate-Job"),
                new KeyValuePair< int, string>(5, "Create-Job"),
                new KeyValuePair< int, string>(9, "Get-Job-Attributes"),
                new KeyValuePair< int, string>(10, "Get-Jobs"),
                new KeyValuePair< int, string>(11, "Get-Printer-Attributes"),
                new KeyValuePair< int, string>(63, "Acknowledge-Document"),
                new KeyValuePair< int, string>(65, "Acknowledge-Job"),
                new KeyValuePair< int, string>(66, "Fetch-Document"),
                new KeyValuePair< int, string>(67, "Fetch-Job"),
                new KeyValuePair< int, string>(68, "Get-Output-Device-Attributes"),
                new KeyValuePair< int, string>(69, "Update-Active-Jobs"),
                new KeyValuePair< int, string>(70, "Deregister-Output-Device"),
                new KeyValuePair< int, string>(71, "Update-Document-Status"),
                new KeyValuePair< int, string>(72, "Update-Job-Status"),
                new KeyValuePair< int, string>(73, "Update-Output-Device-Attributes"),
        };

        public static readonly KeyValuePair<int, string>[] PrinterStates = new KeyValuePair<int, string>[]
        {
                new KeyValuePair< int, string>(3, "idle"),
                new KeyValuePair< int, string>(4, "processing"),
                new KeyValuePair< int, string>(5, "stopped"),
        };

        public static readonly KeyValuePair<int, string>[] OrientationRequested = new KeyValuePair<int, string>[]
        {
                new KeyValuePair< int, string>(3, "portrait"),
                new KeyValuePair< int, string>(4, "landscape"),
        };

        public static readonly KeyValuePair<int, string>[] PrintQualities = new KeyValuePair<int, string>[]
        {
                new KeyValuePair< int, string>(3, "draft"),
                new KeyValuePair< int, string>(4, "normal"),
                new KeyValuePair< int, string>(5, "high"),
        };
    }
}
