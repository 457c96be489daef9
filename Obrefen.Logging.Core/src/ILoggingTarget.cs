using System;
using System.Collections.Generic;

namespace Obrefen.Logging.Core
{
    public interface ILoggingTarget
    {
        /// <summary>
        /// Receives a single finished message. No format arguments or PII list are passed to a
        /// target.
        /// </summary>
        void Log(
            LogSeverity severity,
            string activityId,
            string source,
            string category,
            IReadOnlyCollection<KeyValuePair<string, string>> extendedProperties,
            Exception exception,
            string message);
    }
}
