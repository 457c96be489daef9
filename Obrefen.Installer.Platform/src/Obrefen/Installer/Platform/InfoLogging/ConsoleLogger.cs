using System;
using System.Collections.Generic;

namespace Obrefen.Installer.Platform.InfoLogging
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("ConsoleLogger")]
    public class ConsoleLogger : ILogger
    {

        // by default we write every verbosity level to the console stream
        public int Verbosity = 5;

        /// <summary>
        /// Empty constructor for serialization / deserialization of this logger. Default output verbosity will be '5'
        /// </summary>
        public ConsoleLogger() { }

        public ConsoleLogger(int verbosity)
        {
            // Only 1 through 5 is accepted here, but the public field can be set to any value,
            // including by deserialization.
            if (verbosity < 1 || verbosity > 5)
                throw new Exception("Verbosity must be between 1 and 5");

            this.Verbosity = verbosity;
        }

        public Dictionary<String,String> GetParameters()
        {
            Dictionary<String, String> parameters = new Dictionary<String, String>();
            parameters["LoggerType"] = "ConsoleLogger";
            return parameters;
        }

        public bool OutputEntry(LogEntry logEntry)
        {
            try
            {
                // A filtered entry still returns true, because it is a deliberate skip and not a
                // failure.
                if (logEntry.Verbosity > this.Verbosity) return true;

                // write the formatem log entry text to the console stream
                Console.WriteLine(logEntry.LogObject.ToString());
                return true;
            }
            catch (Exception)
            {
                // Any failure while writing is reported as false instead of being thrown to the
                // caller.
                return false;
            }
        }
    }
}
