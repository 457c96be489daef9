using System;
using Obrefen.XDM.Logger.EventLogging;
using Obrefen.XDM.Logger.Interface;
using Obrefen.XDM.Logger.TextLogging;

namespace Obrefen.XDM.Logger
{
    /// <summary>
    /// Builds a logger by type name; the returned logger has no sink until CreateInstance is called
    /// on it.
    /// </summary>
    public class XDMLoggerFactory
    {
        public static ILoggerManager CreateLogger(string type, string Source, int eventLogtype)
        {
            switch (type)
            {
                case "text":
                    return new TextLogger();
                case "eventviewer":
                    return new EventViewerLogger(Source, eventLogtype);
                default:
                    // Matching is exact and case-sensitive, so "Text" or "EventViewer" land here.
                    throw new ArgumentException("Invalid logger type");
            }
        }
    }
}
