/*
 * Logger that discards every message, for use where no logging is wanted.
 */
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class EmptyLogger : IIPPLogger
    {
        public void LogInfo(string messageFormat, params object[] arg)
        { }
    }
}
