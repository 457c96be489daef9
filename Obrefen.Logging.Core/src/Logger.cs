/*
 * Static entry point to one shared LoggerImplementation, created on first use of this class with a
 * default LoggingConfig, so the logging targets are read from the application configuration at
 * that moment. Every method and property is a one-line pass-through. Settings such as the PII salt
 * and regexes therefore change that single instance for all callers in the process. Each call then
 * goes through the same formatting, scrubbing and fan-out to targets. Because the instance is
 * built in a static field initializer, a configuration that names a target type that cannot be
 * loaded makes the first use of Logger fail with a TypeInitializationException.
 */
using System;
using System.Collections.Generic;

namespace Obrefen.Logging.Core
{
   public static class Logger
   {
		/// <summary>
		/// Built with no config argument, so the constructor falls back to new LoggingConfig(),
		/// which loads targets from the obrefenLoggingConfig section; this class offers no way to
		/// replace the instance or its targets later.
		/// </summary>
		private static readonly LoggerImplementation Singleton = new LoggerImplementation();

		/// <summary>
		/// Turns on or off both the explicit-list scrubbing of the *Pii methods and the regex
		/// scrubbing applied to every message; it starts as true in LoggerImplementation.
		/// </summary>
		public static Boolean SecurePiiEnabled
		{
			get { return Singleton.SecurePiiEnabled; }
			set { Singleton.SecurePiiEnabled = value; }
		}

		/// <summary>
		/// Forwarded to the shared PiiScrubber; a change affects all later calls from every thread,
		/// since there is only one instance.
		/// </summary>
		public static String SaltForHashingPii
		{
			get { return Singleton.SaltForHashingPii; }
			set { Singleton.SaltForHashingPii = value; }
		}

		/// <summary>
		/// Regex patterns the scrubber applies to every formatted message and exception while
		/// SecurePiiEnabled is true, not only to the *Pii calls.
		/// </summary>
		public static IEnumerable<String> RegexForPii
		{
			get { return Singleton.RegexForPii; }
			set { Singleton.RegexForPii = value; }
		}

		/// <summary>
		/// Uses the default activity id, source and category; the single string still passes
		/// through FormatMessage, which returns it unchanged because no arguments are given.
		/// </summary>
		public static void LogVerbose(String message)
		{
			Singleton.LogVerbose(message);
		}

		/// <summary>
		/// Arguments go to String.Format; if formatting throws, the unformatted template is logged
		/// and no exception reaches the caller.
		/// </summary>
		public static void LogVerbose(String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogVerbose(messageFormat, formatArgs);
		}

		/// <summary>
		/// Only the category differs from the plain overload; source and activity id stay at the
		/// instance defaults.
		/// </summary>
		public static void LogVerboseCategory(String category, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogVerboseCategory(category, messageFormat, formatArgs);
		}

		/// <summary>
		/// When SecurePiiEnabled is true, the message and the pii strings go to the scrubber first;
		/// the message is never used as a format string, so braces in it are logged as written.
		/// </summary>
		public static void LogVerbosePii(String message, IEnumerable<String> pii)
		{
			Singleton.LogVerbosePii(message, pii);
		}

		/// <summary>
		/// Overrides only the source; category and activity id keep their defaults.
		/// </summary>
		public static void LogVerboseSource(String source, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogVerboseSource(source, messageFormat, formatArgs);
		}

		public static void LogVerboseSourcePii(String source, String message, IEnumerable<String> pii)
		{
			Singleton.LogVerboseSourcePii(source, message, pii);
		}

		/// <summary>
		/// The LogInfo family mirrors the Verbose overloads above, with Information as the
		/// severity.
		/// </summary>
		public static void LogInfo(String message)
		{
			Singleton.LogInfo(message);
		}

		public static void LogInfo(String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogInfo(messageFormat, formatArgs);
		}

		public static void LogInfoCategory(String category, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogInfoCategory(category, messageFormat, formatArgs);
		}

		public static void LogInfoPii(String message, IEnumerable<String> pii)
		{
			Singleton.LogInfoPii(message, pii);
		}

		public static void LogInfoSource(String source, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogInfoSource(source, messageFormat, formatArgs);
		}

		public static void LogInfoSourcePii(String source, String message, IEnumerable<String> pii)
		{
			Singleton.LogInfoSourcePii(source, message, pii);
		}

		public static void LogWarning(String message)
		{
			Singleton.LogWarning(message);
		}

		public static void LogWarning(String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogWarning(messageFormat, formatArgs);
		}

		public static void LogWarningCategory(String category, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogWarningCategory(category, messageFormat, formatArgs);
		}

		public static void LogWarningPii(String message, IEnumerable<String> pii)
		{
			Singleton.LogWarningPii(message, pii);
		}

		public static void LogWarningSource(String source, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogWarningSource(source, messageFormat, formatArgs);
		}

		public static void LogWarningSourcePii(String source, String message, IEnumerable<String> pii)
		{
			Singleton.LogWarningSourcePii(source, message, pii);
		}

		/// <summary>
		/// Error is also the starting value of DefaultExceptionSeverity, so LogError and
		/// LogException land at the same level unless that default is changed.
		/// </summary>
		public static void LogError(String message)
		{
			Singleton.LogError(message);
		}

		public static void LogError(String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogError(messageFormat, formatArgs);
		}

		public static void LogErrorCategory(String category, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogErrorCategory(category, messageFormat, formatArgs);
		}

		public static void LogErrorPii(String message, IEnumerable<String> pii)
		{
			Singleton.LogErrorPii(message, pii);
		}

		public static void LogErrorSource(String source, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogErrorSource(source, messageFormat, formatArgs);
		}

		public static void LogErrorSourcePii(String source, String message, IEnumerable<String> pii)
		{
			Singleton.LogErrorSourcePii(source, message, pii);
		}

		public static void LogCritical(String message)
		{
			Singleton.LogCritical(message);
		}

		public static void LogCritical(String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogCritical(messageFormat, formatArgs);
		}

		public static void LogCriticalCategory(String category, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogCriticalCategory(category, messageFormat, formatArgs);
		}

		public static void LogCriticalPii(String message, IEnumerable<String> pii)
		{
			Singleton.LogCriticalPii(message, pii);
		}

		public static void LogCriticalSource(String source, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogCriticalSource(source, messageFormat, formatArgs);
		}

		public static void LogCriticalSourcePii(String source, String message, IEnumerable<String> pii)
		{
			Singleton.LogCriticalSourcePii(source, message, pii);
		}

		/// <summary>
		/// Passes a null message, so targets receive only the exception; severity comes from
		/// DefaultExceptionSeverity, not from the caller.
		/// </summary>
		public static void LogException(Exception exception)
		{
			Singleton.LogException(exception, null);
		}

		/// <summary>
		/// The message becomes a format template with no arguments, so it is logged verbatim.
		/// </summary>
		public static void LogException(Exception exception, String message)
		{
			Singleton.LogException(exception, message);
		}

		public static void LogException(Exception exception, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogException(exception, messageFormat, formatArgs);
		}

		public static void LogExceptionCategory(String category, Exception exception, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogExceptionCategory(category, exception, messageFormat, formatArgs);
		}

		/// <summary>
		/// Both the message and the exception go through explicit PII scrubbing before the usual
		/// regex pass.
		/// </summary>
		public static void LogExceptionPii(Exception exception, String message, IEnumerable<String> pii)
		{
			Singleton.LogExceptionPii(exception, message, pii);
		}

		public static void LogExceptionSource(String source, Exception exception, String messageFormat, params Object[] formatArgs)
		{
			Singleton.LogExceptionSource(source, exception, messageFormat, formatArgs);
		}

		public static void LogExceptionSourcePii(String source, Exception exception, String message, IEnumerable<String> pii)
		{
			Singleton.LogExceptionSourcePii(source, exception, message, pii);
		}

		/// <summary>
		/// The given activity id replaces the default; the caller chooses the severity, and no
		/// exception is attached.
		/// </summary>
		public static void LogActivity(LogSeverity severity, String activityId, String messageFormat, params Object[] formatArgs)
		{
            Singleton.LogActivity(severity, activityId, messageFormat, formatArgs);
        }

        /// <summary>
        /// A Guid id is turned into its default hyphenated string form before it reaches targets.
        /// </summary>
        public static void LogActivity(LogSeverity severity, Guid activityId, String messageFormat, params Object[] formatArgs)
			{
            Singleton.LogActivity(severity, activityId, messageFormat, formatArgs);
        }

        public static void LogActivityPii(LogSeverity severity, String activityId, String message, IEnumerable<String> pii)
        {
            Singleton.LogActivityPii(severity, activityId, message, pii);
        }

        public static void LogActivityPii(LogSeverity severity, Guid activityId, String message, IEnumerable<String> pii)
        {
            Singleton.LogActivityPii(severity, activityId, message, pii);
        }

        /// <summary>
        /// Most general PII entry point: the caller supplies every field except the activity id,
        /// which stays at the default.
        /// </summary>
        public static void LogPii(LogSeverity severity, String source, string category, IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties, Exception exception, String message, IEnumerable<String> pii)
		{
			Singleton.LogPii(severity, source, category, extendedProperties, exception, message, pii);
		}

		/// <summary>
		/// Like LogPii but with no explicit PII list: the message is formatted with formatArgs, and
		/// only regex scrubbing applies.
		/// </summary>
		public static void Log(LogSeverity severity, String source, string category, IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties, Exception exception, String messageFormat, params Object[] formatArgs)
		{
			Singleton.Log(severity, source,category, extendedProperties, exception, messageFormat, formatArgs);
		}
	}
}
