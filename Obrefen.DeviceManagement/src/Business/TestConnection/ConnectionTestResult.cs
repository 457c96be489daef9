using System;

namespace Obrefen.DeviceManagement.Business.TestConnection
{
    /// <summary>
    /// Defaults are Passed false, ConnectionSuccess true, and empty label and error strings.
    /// </summary>
    public class ConnectionTestResult
    {
        public bool Passed;
        public String LabelStringValue = "";
        public bool ConnectionSuccess = true;
        public String ErrorString = "";
    }
}
