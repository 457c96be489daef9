/*
 * Reads the obrefenLoggingConfig section of the application configuration to build the logging
 * target list and the encrypted-lookup settings. The target list belongs to each instance and is
 * read at construction unless one is passed in. The encrypted-lookup element is read once per
 * process, on first use of the type, and is shared.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Obrefen.Logging.Core.Configuration;

namespace Obrefen.Logging.Core
{
   public class LoggingConfig
   {
      /// <summary>
      /// Static, so its value is fixed on first use of LoggingConfig; later configuration changes
      /// are not picked up.
      /// </summary>
      private static readonly EncryptedLookupConfigElement _encryptedLookupConfig = LoadEncryptedLookupConfig();
		public IReadOnlyList<ILoggingTarget> LoggingTargets
		{
			get { return _loggingTargets; }
		}

	    public static Boolean IsEncryptedLookupEnabled
	    {
		    get { return _encryptedLookupConfig?.Enabled ?? false; }
	    }

	    public static String EncryptedLookupOuputDirectory
	    {
		    get { return _encryptedLookupConfig?.OutputDirectory; }
	    }
        private readonly List<ILoggingTarget> _loggingTargets;
		public LoggingConfig(List<ILoggingTarget> loggingTargets = null)
		{
			// An explicit list, even an empty one, skips reading configuration altogether.
			_loggingTargets = loggingTargets ?? LoadLoggingTargets();
		}

		private static List<ILoggingTarget> LoadLoggingTargets()
		{
			var loggingTargets = new List<ILoggingTarget>();
			var configSection = ConfigurationManager.GetSection("obrefenLoggingConfig") as LoggingConfigSection;
			if (configSection?.LoggingTargets != null)
			{
				foreach (TargetConfigElement loggingTargetConfig in configSection.LoggingTargets)
				{
					// A type that cannot be resolved or does not implement ILoggingTarget throws
					// inside this call, and the exception leaves the constructor.
					var loggerTarget = CreateTargetFromType(loggingTargetConfig.LoggingTargetTypeName);
					if (loggerTarget == null)
					{
						throw new Exception("Failed to load logging target: " + loggingTargetConfig.LoggingTargetTypeName);
					}

					loggingTargets.Add(loggerTarget);
				}
			}
			return loggingTargets;
		}

		private static ILoggingTarget CreateTargetFromType(String typeName)
		{
			// throwOnError and ignoreCase are both true; Activator.CreateInstance then needs a
			// public parameterless constructor.
			Type type = Type.GetType(typeName, true, true);
			return (ILoggingTarget) Activator.CreateInstance(type);
		}

		private static EncryptedLookupConfigElement LoadEncryptedLookupConfig()
		{
			var configSection = ConfigurationManager.GetSection("obrefenLoggingConfig") as LoggingConfigSection;
			// A missing section or element yields a disabled element, so IsEncryptedLookupEnabled
			// reports false.
			return configSection?.EncryptedLookupConfig ?? new EncryptedLookupConfigElement {Enabled = false};
		}
   }
}
