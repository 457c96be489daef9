using System.Collections.Generic;

namespace Obrefen.Installer.Platform.InfoLogging
{
    public static class ILoggerFactory
    {
        /// <summary>
        /// Picks a logger by the "LoggerType" value. A missing key, an unrecognised type or a
        /// constructor that throws all give null rather than an exception.
        /// </summary>
        public static ILogger GetLogger(Dictionary<string, string> parameters)
        {
            try
            {
                if (parameters["LoggerType"] == "HTMLLogger")
                {
                    return new HTMLLogger(parameters["LogFile"]);
                }
                else if (parameters["LoggerType"] == "LDHTMLLogger")
                {
                    // The "LDHTMLLogger" type maps to RawEntryLogger and needs "LogFile" set.
                    return new RawEntryLogger(parameters["LogFile"]);
                }
                else if (parameters["LoggerType"] == "ConsoleLogger")
                {
                    return new ConsoleLogger();
                }
                else { return null; }
            }
            catch { return null; }
        }
    }
}
