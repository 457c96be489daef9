/*
 * Routes formatted messages to one of two caller-owned StringBuilders. The overload without a
 * category, and any category other than Error, go to the info builder, while LoggingCategory.Error
 * goes to the error builder. Both paths use string.Format, so literal braces in a message must be
 * escaped or form valid placeholders.
 */
using System.Text;


namespace Obrefen.MobilePrint.IPPLib
{
    public class IPPLogger
    {
        private readonly StringBuilder info;
        private readonly StringBuilder error;

        public IPPLogger(StringBuilder inf, StringBuilder err)
        {
            info = inf;
            error = err;
        }

        public void Log(string message, params object[] args)
        {
            info.AppendLine(string.Format(message, args));
        }
        public void Log(LoggingCategory category, string message, params object[] args)
        {
            if (category == LoggingCategory.Error)
            {
                error.AppendLine(string.Format(message, args));
            }
            else
            {
                Log(message, args);
            }
        }
    }
}
