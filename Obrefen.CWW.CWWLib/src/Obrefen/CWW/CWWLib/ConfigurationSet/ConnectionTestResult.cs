namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// This class instantiated to manage connection test resule
    /// </summary>
    public class ConnectionTestResult
    {
        /// <summary>
        /// Label string value
        /// </summary>
        public string LabelStringValue = "";

        /// <summary>
        /// Whether the test passed
        /// </summary>
        public bool Passed = false;

        /// <summary>
        /// Whether the connection succeeded
        /// </summary>
        public bool ConnectionSuccess = true;

        /// <summary>
        /// Error string
        /// </summary>
        public string ErrorString = "";
    }
}
