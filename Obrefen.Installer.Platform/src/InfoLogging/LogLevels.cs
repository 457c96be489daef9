using System;

namespace Obrefen.Installer.Platform.InfoLogging
{
    // The level names the platform's callers pass to the logger. Each maps onto a LogEntry
    // verbosity (1 most important .. 5 least), which is what the loggers filter on.

    public enum LogLevel
    {
        Important = 1,
        Standard = 3,
        Verbose = 4,
        DEBUG = 5
    }

    public enum LoggingLevel
    {
        Important = 1,
        Standard = 3,
        Debug = 5
    }

    public enum OutputPriorityType
    {
        Important = 1,
        Normal = 3,
        Detail = 4
    }

    public enum OutputType
    {
        INFO = 3,
        DEBUG = 5
    }

    public static class Logger
    {
        public enum LogLevel
        {
            Important = 1,
            Standard = 3,
            Verbose = 4,
            DEBUG = 5
        }
    }

    public static class ILoggerLevelExtension
    {
        public static bool Output(this ILogger logger, object output_object, LogLevel level)
        {
            return logger.Output(output_object, (int)level);
        }

        public static bool Output(this ILogger logger, object output_object, DateTime? timestamp, LogLevel level)
        {
            return logger.Output(output_object, timestamp, (int)level);
        }

        public static bool Output(this ILogger logger, object output_object, DateTime? timestamp, Logger.LogLevel level)
        {
            return logger.Output(output_object, timestamp, (int)level);
        }

        public static bool Output(this ILogger logger, object output_object, DateTime? timestamp, LoggingLevel level)
        {
            return logger.Output(output_object, timestamp, (int)level);
        }

        public static bool Output(this ILogger logger, object output_object, OutputPriorityType priority)
        {
            return logger.Output(output_object, (int)priority);
        }

        public static bool Output(this ILogger logger, object output_object, OutputType type)
        {
            return logger.Output(output_object, (int)type);
        }

        public static bool OutputImportant(this ILogger logger, object output_object, DateTime? timestamp, LogLevel level)
        {
            return logger.OutputImportant(output_object, timestamp, (int)level);
        }

        public static bool OutputImportant(this ILogger logger, object output_object, DateTime? timestamp, Logger.LogLevel level)
        {
            return logger.OutputImportant(output_object, timestamp, (int)level);
        }

        public static bool OutputImportant(this ILogger logger, object output_object, DateTime? timestamp, LoggingLevel level)
        {
            return logger.OutputImportant(output_object, timestamp, (int)level);
        }

        public static bool OutputImportant(this ILogger logger, object output_object, OutputPriorityType priority)
        {
            return logger.OutputImportant(output_object, (int)priority);
        }

        public static bool OutputWarning(this ILogger logger, object output_object, DateTime? timestamp, LogLevel level)
        {
            return logger.OutputWarning(output_object, timestamp, (int)level);
        }

        public static bool OutputWarning(this ILogger logger, object output_object, DateTime? timestamp, Logger.LogLevel level)
        {
            return logger.OutputWarning(output_object, timestamp, (int)level);
        }

        public static bool OutputWarning(this ILogger logger, object output_object, DateTime? timestamp, LoggingLevel level)
        {
            return logger.OutputWarning(output_object, timestamp, (int)level);
        }

        public static bool OutputWarning(this ILogger logger, object output_object, OutputPriorityType priority)
        {
            return logger.OutputWarning(output_object, (int)priority);
        }

        public static bool OutputError(this ILogger logger, object output_object, DateTime? timestamp, LogLevel level)
        {
            return logger.OutputError(output_object, timestamp, (int)level);
        }

        public static bool OutputError(this ILogger logger, object output_object, DateTime? timestamp, Logger.LogLevel level)
        {
            return logger.OutputError(output_object, timestamp, (int)level);
        }

        public static bool OutputError(this ILogger logger, object output_object, DateTime? timestamp, LoggingLevel level)
        {
            return logger.OutputError(output_object, timestamp, (int)level);
        }

        public static bool OutputError(this ILogger logger, object output_object, OutputPriorityType priority)
        {
            return logger.OutputError(output_object, (int)priority);
        }

        public static bool OutputHeader(this ILogger logger, object output_object, DateTime? timestamp, LogLevel level)
        {
            return logger.OutputHeader(output_object, timestamp, (int)level);
        }

        public static bool OutputHeader(this ILogger logger, object output_object, DateTime? timestamp, Logger.LogLevel level)
        {
            return logger.OutputHeader(output_object, timestamp, (int)level);
        }

        public static bool OutputHeader(this ILogger logger, object output_object, DateTime? timestamp, LoggingLevel level)
        {
            return logger.OutputHeader(output_object, timestamp, (int)level);
        }

        public static bool OutputHeader(this ILogger logger, object output_object, OutputPriorityType priority)
        {
            return logger.OutputHeader(output_object, (int)priority);
        }
    }
}
