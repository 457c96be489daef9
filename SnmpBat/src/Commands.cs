namespace SnmpBat
{
    /// <summary>
    /// Command parameters from command line both in file and in command line
    /// </summary>
    public class Commands
    {
        /// <summary>
        /// input file name
        /// </summary>
        public string InFileName;
        /// <summary>
        /// output file name
        /// </summary>
        public string OutFileName;
        /// <summary>
        /// broadcast string
        /// </summary>
        public string BroadcastString;		// State broadcast address string
        /// <summary>
        /// timeout string
        /// </summary>
        public string TimeOutString;
        /// <summary>
        /// retries string
        /// </summary>
        public string RetriesString;
        /// <summary>
        /// unicode string
        /// </summary>
        public string UnicodeString;
        /// <summary>
        /// raw oids string
        /// </summary>
        public string RawOidsString;
        /// <summary>
        /// single address string
        /// </summary>
        public string SingleAddressString;
        /// <summary>
        /// string used to replace "," character in output values
        /// </summary>
        public string ConversionString;
        /// <summary>
        /// single oid per line string
        /// </summary>
        public string OneOidPerLine;
    }
}
