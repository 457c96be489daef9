/*
 * Base class for logging targets: subclasses implement Log and use the protected helpers to find
 * the calling method, build a standard property set, and merge caller properties into it. The
 * version of this assembly and of the subclass's own assembly are attached to every standard
 * property set.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Obrefen.Logging.Core
{
   public abstract class LoggingTargetBase : ILoggingTarget
   {
      /// <summary>
      /// Version of the assembly holding this base class, read once per process; the subclass's
      /// assembly version is resolved lazily per instance in the constructor.
      /// </summary>
      private static readonly String _coreVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
      private readonly Lazy<String> _targetVersion;

      public LoggingTargetBase()
      {
         _targetVersion = new Lazy<String>(() => GetType().Assembly.GetName().Version.ToString());
      }

      public abstract void Log(LogSeverity severity, String activityId, String source,String category,  IReadOnlyCollection<KeyValuePair<String, String>> extendedProperties, Exception exception,
         String message);

      /// <summary>
      /// Walks the stack from the innermost frame outward and returns Type::Method for the first
      /// frame whose type is not compiler-generated and is either a test type or not a logging
      /// type. Example: frames for a target, LoggerImplementation, Logger, then
      /// MyApp.OrderService.Save give "MyApp.OrderService::Save". A target type outside
      /// Obrefen.Logging whose name lacks Logger is returned itself.
      /// </summary>
      protected static String GetCallingMethod()
      {
			try
			{
				var stackTrace = new StackTrace();

				var frames = stackTrace.GetFrames();

				if (frames != null)
				{
					foreach (var stackFrame in frames)
					{
						var methodInfo = stackFrame.GetMethod();

						var typeName = methodInfo?.ReflectedType?.FullName;

						if (!String.IsNullOrWhiteSpace(typeName))
						{
							var isCompale = Attribute.GetCustomAttribute(methodInfo.ReflectedType, typeof(CompilerGeneratedAttribute)) != null ;
							var isTest = methodInfo.ReflectedType.FullName.Contains("Test");
							var isLogger = (methodInfo.ReflectedType.FullName.StartsWith("Obrefen.Logging") || methodInfo.ReflectedType.FullName.Contains("Logger") || methodInfo.ReflectedType.FullName.Contains("EventSource"));
							
							// isTest overrides isLogger, so a type such as FooLoggerTests is
							// reported as the caller.
							if (!isCompale && (isTest || !isLogger))
								return methodInfo.ReflectedType.FullName + @"::" + methodInfo.Name;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Failures go to Trace rather than being thrown, and fall through to the fallback
				// name.
				Trace.WriteLine($"Exception in {nameof(LoggingTargetBase)}::{nameof(GetCallingMethod)} - {ex}");
			}

			return "Unknown Method";

		}

      /// <summary>
      /// Builds a new dictionary on every call; ThreadId is taken from whichever thread calls this
      /// method.
      /// </summary>
      protected Dictionary<string, string> GetStandardProperties(string  methodName,string activityId, string source, string category )
      {
            return new Dictionary<string, string>
            {
                {"xl_MethodName", methodName},
                {"xl_LogActivityId", activityId},
                {"xl_LogSource", source},
                {"xl_LogCategory", category},
                {"xl_ThreadId", Thread.CurrentThread.ManagedThreadId.ToString()},
                {"xl_LogCoreVersion", _coreVersion},
                {"xl_LogTargetVersion", _targetVersion.Value}
            };
      }

      /// <summary>
      /// Existing keys win: if target already holds xl_LogSource, a source entry with that key is
      /// skipped, so merging after GetStandardProperties cannot overwrite the standard values. Null
      /// or empty keys are dropped, and nothing happens if either argument is null.
      /// </summary>
      protected void CopyProperties(IReadOnlyCollection<KeyValuePair<String,String>> source, IDictionary<String,String> target)
      {
         if (source != null && target != null)
         {
            foreach (var keyValuePair in source)
            {
               if (!String.IsNullOrEmpty(keyValuePair.Key) && !target.ContainsKey(keyValuePair.Key))
                  target[keyValuePair.Key] = (keyValuePair.Value)?.ToString();
            }
         }
      }
   }
}
