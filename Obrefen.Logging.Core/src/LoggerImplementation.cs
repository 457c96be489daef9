/*
 * Implements ILogger by reducing every public overload to one of two private paths. Format-style
 * calls fill in the instance defaults for activity id, source, category, extended properties and
 * exception severity wherever the overload does not take them, then go straight to LogToTargets.
 * PII calls go through LogPii first, which hands the message and exception to the PiiScrubber
 * along with the caller's PII strings, then calls LogToTargets with no format arguments.
 * LogToTargets formats the message, applies the scrubber's regex pass when SecurePiiEnabled is
 * set, and sends the result to each configured target in list order, swallowing exceptions so a
 * failing target never throws back to the caller.
 */
using System;
using System.Collections.Generic;

namespace Obrefen.Logging.Core
{
   public class LoggerImplementation : ILogger
   {
      /// <summary>
      /// Holds the target list, fixed at construction; this class offers no way to add or remove
      /// targets on a live instance.
      /// </summary>
      private readonly LoggingConfig _loggingConfig;
      /// <summary>
      /// Empty rather than null, so overloads that take no activity id pass targets a non-null
      /// value unless the property is set otherwise.
      /// </summary>
      public String DefaultActivityId { get; set; } = String.Empty;
      public String DefaultSource { get; set; } = String.Empty;
      /// <summary>
      /// Used by every overload that takes no category, including exception and activity logging.
      /// </summary>
      public String DefaultCategory { get; set; } = Core.LogCategory.General;
      /// <summary>
      /// One empty dictionary instance shared by every call that takes no properties; targets
      /// receive this same object each time.
      /// </summary>
      public IReadOnlyCollection<KeyValuePair<string, string>> DefaultExtendedProperties { get; set; } = new Dictionary<string, string>();
      /// <summary>
      /// Severity applied to every LogException* call, since none of them take a severity
      /// parameter.
      /// </summary>
      public LogSeverity DefaultExceptionSeverity { get; set; } = LogSeverity.Error;
	   /// <summary>
	   /// Controls both scrubbing stages: when false, messages and exceptions reach targets exactly
	   /// as formatted.
	   /// </summary>
	   public Boolean SecurePiiEnabled { get; set; } = true;
      /// <summary>
      /// Per-instance scrubber; the salt and regex properties below read and write it directly.
      /// </summary>
      private readonly PiiScrubber _piiScrubber = new PiiScrubber();
      /// <summary>
      /// With null, a new LoggingConfig loads targets from application configuration, which throws
      /// if a configured type cannot be loaded; passing a config built with an explicit list skips
      /// that lookup.
      /// </summary>
      public LoggerImplementation(LoggingConfig loggingConfig = null)
      {
         _loggingConfig = loggingConfig ?? new LoggingConfig();
      }

      public String SaltForHashingPii
      {
         get { return _piiScrubber.SaltForHashing; }
         set { _piiScrubber.SaltForHashing = value; }
      }

      public IEnumerable<String> RegexForPii
      {
         get { return _piiScrubber.RegexForPii; }
         set { _piiScrubber.RegexForPii = value; }
      }

      #region Logging Interface

      /// <summary>
      /// Each level's public methods differ only in severity; they map to the private Log,
      /// LogCategory, LogPii, LogSource or LogSourcePii below, which fill in the remaining
      /// defaults.
      /// </summary>
      public void LogVerbose(String message)
      {
         Log(LogSeverity.Verbose, message);
      }

      public void LogVerbose(String messageFormat, params Object[] formatArgs)
      {
         Log(LogSeverity.Verbose, messageFormat, formatArgs);
      }

      public void LogVerboseCategory(String category, String messageFormat, params Object[] formatArgs)
      {
         LogCategory(LogSeverity.Verbose, category, messageFormat, formatArgs);
      }


      public void LogVerbosePii(String message, IEnumerable<String> pii)
      {
         LogPii(LogSeverity.Verbose, message, pii);
      }

      public void LogVerboseSource(String source, String messageFormat, params Object[] formatArgs)
      {
         LogSource(LogSeverity.Verbose, source, messageFormat, formatArgs);
      }

      public void LogVerboseSourcePii(String source, String message, IEnumerable<String> pii)
      {
         LogSourcePii(LogSeverity.Verbose, source, message, pii);
      }

      public void LogInfo(String message)
      {
         Log(LogSeverity.Information, message);
      }

      public void LogInfo(String messageFormat, params Object[] formatArgs)
      {
         Log(LogSeverity.Information, messageFormat, formatArgs);
      }

      public void LogInfoCategory(String category, String messageFormat, params Object[] formatArgs)
      {
         LogCategory(LogSeverity.Information, category, messageFormat, formatArgs);
      }

      public void LogInfoPii(String message, IEnumerable<String> pii)
      {
         LogPii(LogSeverity.Information, message, pii);
      }

      public void LogInfoSource(String source, String messageFormat, params Object[] formatArgs)
      {
         LogSource(LogSeverity.Information, source, messageFormat, formatArgs);
      }

      public void LogInfoSourcePii(String source, String message, IEnumerable<String> pii)
      {
         LogSourcePii(LogSeverity.Information, source, message, pii);
      }

      public void LogWarning(String message)
      {
         Log(LogSeverity.Warning, message);
      }

      public void LogWarning(String messageFormat, params Object[] formatArgs)
      {
         Log(LogSeverity.Warning, messageFormat, formatArgs);
      }

      public void LogWarningCategory(String category, String messageFormat, params Object[] formatArgs)
      {
         LogCategory(LogSeverity.Warning, category, messageFormat, formatArgs);
      }

      public void LogWarningPii(String message, IEnumerable<String> pii)
      {
         LogPii(LogSeverity.Warning, message, pii);
      }

      public void LogWarningSource(String source, String messageFormat, params Object[] formatArgs)
      {
         LogSource(LogSeverity.Warning, source, messageFormat, formatArgs);
      }

      public void LogWarningSourcePii(String source, String message, IEnumerable<String> pii)
      {
         LogSourcePii(LogSeverity.Warning, source, message, pii);
      }

      public void LogError(String message)
      {
         Log(LogSeverity.Error, message);
      }

      public void LogError(String messageFormat, params Object[] formatArgs)
      {
         Log(LogSeverity.Error, messageFormat, formatArgs);
      }

      public void LogErrorCategory(String category, String messageFormat, params Object[] formatArgs)
      {
         LogCategory(LogSeverity.Error, category, messageFormat, formatArgs);
      }

      public void LogErrorPii(String message, IEnumerable<String> pii)
      {
         LogPii(LogSeverity.Error, message, pii);
      }

      public void LogErrorSource(String source, String messageFormat, params Object[] formatArgs)
      {
         LogSource(LogSeverity.Error, source, messageFormat, formatArgs);
      }

      public void LogErrorSourcePii(String source, String message, IEnumerable<String> pii)
      {
         LogSourcePii(LogSeverity.Error, source, message, pii);
      }

      public void LogCritical(String message)
      {
         Log(LogSeverity.Critical, message);
      }

      public void LogCritical(String messageFormat, params Object[] formatArgs)
      {
         Log(LogSeverity.Critical, messageFormat, formatArgs);
      }

      public void LogCriticalCategory(String category, String messageFormat, params Object[] formatArgs)
      {
         LogCategory(LogSeverity.Critical, category, messageFormat, formatArgs);
      }

      public void LogCriticalPii(String message, IEnumerable<String> pii)
      {
         LogPii(LogSeverity.Critical, message, pii);
      }

      public void LogCriticalSource(String source, String messageFormat, params Object[] formatArgs)
      {
         LogSource(LogSeverity.Critical, source, messageFormat, formatArgs);
      }

      public void LogCriticalSourcePii(String source, String message, IEnumerable<String> pii)
      {
         LogSourcePii(LogSeverity.Critical, source, message, pii);
      }

      /// <summary>
      /// Passes a null message at the default exception severity; the exception is still
      /// regex-scrubbed when SecurePiiEnabled is on.
      /// </summary>
      public void LogException(Exception exception)
      {
         LogToTargets(DefaultExceptionSeverity, DefaultActivityId, DefaultSource, DefaultCategory, DefaultExtendedProperties,  exception, null);
      }

      public void LogException(Exception exception, String message)
      {
         LogToTargets(DefaultExceptionSeverity, DefaultActivityId, DefaultSource, DefaultCategory, DefaultExtendedProperties, exception, message);
      }

      public void LogException(Exception exception, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(DefaultExceptionSeverity, DefaultActivityId, DefaultSource, DefaultCategory, DefaultExtendedProperties, exception, messageFormat, formatArgs);
      }

      public void LogExceptionCategory(String category, Exception exception, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(DefaultExceptionSeverity, DefaultActivityId, DefaultSource, category, DefaultExtendedProperties, exception, messageFormat, formatArgs);
      }

      /// <summary>
      /// Explicit PII scrubbing covers the exception as well as the message, through the scrubber's
      /// exception overload.
      /// </summary>
      public void LogExceptionPii(Exception exception, String message, IEnumerable<String> pii)
      {
         LogPii(DefaultExceptionSeverity, DefaultActivityId, DefaultSource, DefaultCategory, DefaultExtendedProperties, exception, message, pii);
      }

      public void LogExceptionSource(String source, Exception exception, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(DefaultExceptionSeverity, DefaultActivityId, source, DefaultCategory, DefaultExtendedProperties, exception, messageFormat, formatArgs);
      }

      public void LogExceptionSourcePii(String source, Exception exception, String message, IEnumerable<String> pii)
      {
         LogPii(DefaultExceptionSeverity, DefaultActivityId, source, DefaultCategory, DefaultExtendedProperties, exception, message, pii);
      }
      /// <summary>
      /// Guid.ToString() gives the hyphenated form, so a Guid and a string id match in target
      /// output only when the string is written the same way.
      /// </summary>
      public void LogActivity(LogSeverity severity, Guid activityId, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(severity, activityId.ToString(), DefaultSource, DefaultCategory, DefaultExtendedProperties,  null , messageFormat, formatArgs);
		}
		public void LogActivity(LogSeverity severity, String activityId, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(severity, activityId, DefaultSource, DefaultCategory, DefaultExtendedProperties,  null , messageFormat, formatArgs);
      }

      public void LogActivityPii(LogSeverity severity, String activityId, String message, IEnumerable<String> pii)
      {
         LogPii(severity, activityId, DefaultSource, DefaultCategory, DefaultExtendedProperties,  null, message, pii);
      }

      public void LogActivityPii(LogSeverity severity, Guid activityId, String message, IEnumerable<String> pii)
      {
         LogPii(severity, activityId.ToString(), DefaultSource, DefaultCategory, DefaultExtendedProperties, null , message, pii);
      }

      /// <summary>
      /// Public PII form used by Logger.LogPii; it adds only the default activity id, then joins
      /// the private LogPii path.
      /// </summary>
      public void LogPii(LogSeverity severity, String source, String category, IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties, Exception exception, String message, IEnumerable<String> pii)
      {
         LogPii(severity, DefaultActivityId,  source, category, extendedProperties, exception, message, pii);
      }

      /// <summary>
      /// Public general form; extendedProperties is passed through as given, null included.
      /// </summary>
      public void Log(LogSeverity severity, String source,String category, IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties, Exception exception, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(severity, DefaultActivityId,  source, category, extendedProperties, exception, messageFormat, formatArgs);
      }

      #endregion Logging Interface

      #region Supporting methods
      /// <summary>
      /// Fills every default; callers such as LogInfo(String) reach it with an empty formatArgs
      /// array, which FormatMessage treats as nothing to format.
      /// </summary>
      private void Log(LogSeverity severity, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(severity, DefaultActivityId, DefaultSource, DefaultCategory, DefaultExtendedProperties, null , messageFormat, formatArgs);
      }

      private void LogCategory(LogSeverity severity,String category, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(severity, DefaultActivityId, DefaultSource, category, DefaultExtendedProperties, null , messageFormat, formatArgs);
      }


      /// <summary>
      /// Routes to the full private LogPii with every default and no exception.
      /// </summary>
      private void LogPii(LogSeverity severity, String message, IEnumerable<String> pii)
      {
         LogPii(severity, DefaultActivityId, DefaultSource, DefaultCategory, DefaultExtendedProperties, null , message, pii);
      }

      private void LogSource(LogSeverity severity, String source, String messageFormat, params Object[] formatArgs)
      {
         LogToTargets(severity, DefaultActivityId,  source,DefaultCategory, DefaultExtendedProperties, null , messageFormat, formatArgs);
      }

      private void LogSourcePii(LogSeverity severity, String source, String message, IEnumerable<String> pii)
      {
         LogPii(severity, DefaultActivityId,  source,DefaultCategory, DefaultExtendedProperties, null , message, pii);
      }

      /// <summary>
      /// First stage of PII handling: the caller's strings are scrubbed from both the message and
      /// the exception, then LogToTargets applies the regex stage; with SecurePiiEnabled false,
      /// both stages are skipped.
      /// </summary>
      private void LogPii(LogSeverity severity, String activityId, String source, string category, IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties, Exception exception, String message, IEnumerable<String> pii)
      {
        
         // Starts from the raw inputs, so the disabled path forwards them unchanged.
         String cleanedMessage = message;
         Exception cleanedException = exception;
 
         if (SecurePiiEnabled)
         {
            // Explicit list first; the regex pass in LogToTargets then runs over the already
            // scrubbed text.
            cleanedMessage = _piiScrubber.ScrubPii(message, pii);
            cleanedException = _piiScrubber.ScrubPii(exception, pii);
         }
         // No format arguments are passed, so FormatMessage returns the scrubbed message as is and
         // braces inside it are not treated as placeholders.
         LogToTargets(severity, activityId,  source,category, extendedProperties, cleanedException, cleanedMessage);
      }

      /// <summary>
      /// Single exit to the targets. Formatting happens before regex scrubbing, so values
      /// substituted from formatArgs are scrubbed as well; scrubbing the template alone would miss
      /// PII carried in the arguments.
      /// </summary>
      private void LogToTargets(LogSeverity severity, String activityId, String source,string category, IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties,Exception exception, String messageFormat, params Object[] formatArgs)
      {
         try
         {
            // Example: template "Order {0} failed" with formatArgs [42] yields "Order 42 failed",
            // and that full string is what the regex pass sees.
            var formattedMessage = FormatMessage(messageFormat, formatArgs);

            String typeCastMessage = formattedMessage;
            Exception typeCastException = exception;
            // Checked here independently of LogPii, so regex scrubbing also covers calls made
            // without a PII list.
            if(SecurePiiEnabled)
            {
               typeCastMessage = _piiScrubber.ScrubPiiRegex(formattedMessage);
               typeCastException = _piiScrubber.ScrubPiiRegex(exception);
            }
          
				// Targets are called one after another on the caller's thread, so a slow target
				// delays the caller and every target after it.
				foreach (var loggingTarget in _loggingConfig.LoggingTargets)
				{
					// The inner try keeps one failing target from stopping the rest; every target
					// receives the same message and exception objects.
					try
					{
						loggingTarget.Log(severity, activityId,  source,category, extendedProperties, typeCastException, typeCastMessage);
					}
					catch (Exception)
					{
						//Supress exceptions from individual targets loggers
					}
				}
         }
         catch (Exception)
         {
				//Supress all logging exceptions, logger should never throw back to the caller
         }
      }
      /// <summary>
      /// Returns the template untouched when it is null or empty, or when the args array is empty.
      /// Example: "a {0}" with no args returns "a {0}", and with args [5] returns "a 5". With a
      /// null args array, or "a {1}" with only one arg, String.Format throws and the catch returns
      /// the raw template.
      /// </summary>
      private String FormatMessage(String messageFormat, params Object[] formartArgs)
      {
         // && binds before ||, so this reads: empty template, or a non-null args array of length
         // zero.
         if (String.IsNullOrEmpty(messageFormat) || formartArgs != null && formartArgs.Length < 1)
            return messageFormat;
         try
         {
            return String.Format(messageFormat, formartArgs); 
         }
			catch
			{
				return messageFormat;
			}
		}
      #endregion Supporting methods
   }
}
