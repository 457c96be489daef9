/*
 * Looks up and extracts embedded manifest resources from an assembly, using the executing assembly
 * when none is given. Each overload without an Assembly forwards to the one that takes one. All
 * name lookups end in GetResourceNames, which matches names by substring, ignoring case, and turns
 * any exception into a logged empty list. GetFullResourceName narrows that list to exactly one
 * name, and ExtractFileResource uses it to resolve a partial name before copying the resource
 * stream to a file. Failures are logged and reported through an empty string or empty list rather
 * than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Only static members, so it is never instantiated for its behaviour; it inherits LoggingClass
    /// to reach the static logger. Assembly.GetExecutingAssembly() in the forwarding overloads is
    /// the assembly that contains this class, not the caller's assembly.
    /// </summary>
    public class AssemblyHelper : LoggingClass
    {
        #region Load Resource Names

        // GetFullResourceName                           : Return the full resource name of the single embedded resource that contains the specified nameContains argument

        // GetResourceNames                  ()          : Get a list of the names of the embedded resources included with the executing Assembly
        // GetResourceNames      (assembly)              : Get a list of the names of the embedded resources included with the specified Assembly
        // GetResourceNames                  (nameContains) : Get a list of the names of the embedded resources included with the executing Assembly that contain the nameContains argument
        // GetResourceNames      (assembly,  nameContains) : Get a list of the names of the embedded resources included with the specified Assembly that contain the nameContains argument

        /// <summary>
        /// Return the full resource name of the single embedded resource that contains the specified nameContains argument
        /// </summary>
        public static string GetFullResourceName(string nameContains)
        {
            // argument checking and exception handling handled by called method
            return AssemblyHelper.GetFullResourceName(Assembly.GetExecutingAssembly(), nameContains);
        }

        /// <summary>
        /// Return the full resource name of the single embedded resource that contains the specified nameContains argument
        /// </summary>
        public static string GetFullResourceName(Assembly assembly, string nameContains)
        {
            // argument checking and exception handling handled by called method
            List<string> matchingResources = AssemblyHelper.GetResourceNames(assembly, nameContains);

            // An empty list means either no name matched or GetResourceNames caught an exception,
            // and both cases are reported the same way.
            if (!matchingResources.Any())
            {
                // Verbosity 3 is used for every message in this class, so these warnings appear
                // only at that logging level or above.
                LoggingClass.logger.OutputWarning(string.Format("GetFullResourceName: No embedded resources of Assembly '{0}' have a name that contains '{1}'. Return empty string.", assembly.FullName, nameContains), verbosity: 3);
                return string.Empty;
            }

            // A search term must be unique. For example, "config" against "App.config.xml" and
            // "App.Config.json" gives two matches, because matching ignores case, so the method
            // returns empty.
            if (matchingResources.Count > 1)
            {
                LoggingClass.logger.OutputWarning(string.Format("GetFullResourceName: Multiple embedded resources of Assembly '{0}' have names that contain '{1}'. Return empty string.", assembly.FullName, nameContains), verbosity: 3);
                return string.Empty;
            }

            // The list holds exactly one name here, so First cannot throw.
            return matchingResources.First();
        }

        /// <summary>
        /// Get a list of the names of the embedded resources included with the executing Assembly
        /// </summary>
        public static List<string> GetResourceNames()
        {
            // argument checking and exception handling handled by called method
            return AssemblyHelper.GetResourceNames(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Get a list of the names of the embedded resources included with the specified Assembly
        /// </summary>
        public static List<string> GetResourceNames(Assembly assembly)
        {
            // A null assembly throws inside the try and is caught, so callers get an empty list
            // instead of an exception.
            try
            {
                // Returns full manifest names, which are the names GetManifestResourceStream
                // needs.
                return assembly.GetManifestResourceNames().ToList();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; only its message is logged.
                LoggingClass.logger.OutputError("[AssemblyHelper.GetResourceNames] Return empty list due to Exception: " + ex.Message, verbosity: 3);
                return new List<string>();
            }
        }

        /// <summary>
        /// Get a list of the names of the embedded resources included with the executing Assembly that contain the nameContains argument
        /// </summary>
        public static List<string> GetResourceNames(string nameContains)
        {
            // argument checking and exception handling handled by called method
            return AssemblyHelper.GetResourceNames(Assembly.GetExecutingAssembly(), nameContains);
        }

        /// <summary>
        /// Get a list of the names of the embedded resources included with the specified Assembly that contain the nameContains argument
        /// </summary>
        public static List<string> GetResourceNames(Assembly assembly, string nameContains)
        {
            try
            {
                // Both sides are upper-cased with the invariant culture so the match ignores case:
                // "logo" matches "App.Resources.Logo.png". A null nameContains throws here and
                // yields an empty list. An empty nameContains matches every name.
                return assembly.GetManifestResourceNames().Where(name => name.ToUpperInvariant().Contains(nameContains.ToUpperInvariant())).ToList();
            }
            catch (Exception ex)
            {
                // Same handling as the unfiltered overload, so the caller cannot tell a failed
                // search from one with no hits.
                LoggingClass.logger.OutputError("[AssemblyHelper.GetResourceNames] Return empty list due to Exception: " + ex.Message, verbosity: 3);
                return new List<string>();
            }
        }

        /// <summary>
        /// Return a boolean indicating whether the specified resourceName exists in the executing Assembly
        /// </summary>
        public static bool ResourceNameExists(string resourceName)
        {
            // argument checking and exception handling handled by called method
            return AssemblyHelper.ResourceNameExists(Assembly.GetExecutingAssembly(), resourceName);
        }

        /// <summary>
        /// Return a boolean indicating whether the specified resourceName exists in the specified Assembly
        /// </summary>
        public static bool ResourceNameExists(Assembly assembly, string resourceName)
        {
            // argument checking and exception handling handled by called method
            return AssemblyHelper.GetResourceNames(assembly, resourceName).Any();
        }
        #endregion

        #region Extract Resources

        // ExtractFileResource: Extract an embedded file resource given presence of resource name string (no assembly specified)
        // ExtractFileResource: Extract an embedded file resource given presence of resource name string and specified assembly

        /// <summary>
        /// Extract an embedded file resource given presence of resource name string (no assembly specified)
        /// </summary>
        public static string ExtractFileResource(string resourceNameContains, string targetDirectory, string targetFileName)
        {
            // argument checking and exception handling handled by called method
            return AssemblyHelper.ExtractFileResource(Assembly.GetExecutingAssembly(), resourceNameContains, targetDirectory, targetFileName);
        }

        /// <summary>
        /// Extract an embedded file resource given presence of resource name string and specified assembly
        /// </summary>
        public static string ExtractFileResource(Assembly assembly, string resourceNameContains, string targetDirectory, string targetFileName)
        {
            // The arguments are logged before validation, so a call that fails still shows what it
            // was given.
            LoggingClass.logger.Output("[AssemblyHelper.ExtractResource]", verbosity: 3);
            // Guards against null here because the null check on assembly comes after this log
            // line.
            LoggingClass.logger.Output(string.Format("{0} = {1}", nameof(assembly), assembly == null ? string.Empty : assembly.FullName), verbosity: 3);
            LoggingClass.logger.Output(string.Format("{0} = {1}", nameof(resourceNameContains), resourceNameContains), verbosity: 3);
            LoggingClass.logger.Output(string.Format("{0} = {1}", nameof(targetDirectory), targetDirectory), verbosity: 3);
            LoggingClass.logger.Output(string.Format("{0} = {1}", nameof(targetFileName), targetFileName), verbosity: 3);

            // expected scenario, event has not been raised so returned file path should be empty
            string resourceFilePath = string.Empty;

            #region arguments check

            // Every guard returns the still-empty resourceFilePath, so an empty return always
            // means nothing was written.
            if (assembly == null)
            {
                LoggingClass.logger.OutputWarning("Cannot extract resource: Assembly not specified.", verbosity: 3);
                return resourceFilePath;
            }

            // IsNullOrWhiteSpace also rejects a term such as "  ", which would otherwise match any
            // name containing two spaces.
            if (string.IsNullOrWhiteSpace(resourceNameContains))
            {
                LoggingClass.logger.OutputWarning(string.Format("Cannot extract resource from assembly '{0}': Resource name not specified.", assembly.FullName), verbosity: 3);
                return resourceFilePath;
            }

            if (string.IsNullOrWhiteSpace(targetDirectory))
            {
                LoggingClass.logger.OutputWarning(string.Format("Cannot extract resource from assembly '{0}': Target directory not specified.", assembly.FullName), verbosity: 3);
                return resourceFilePath;
            }

            if (string.IsNullOrWhiteSpace(targetFileName))
            {
                LoggingClass.logger.OutputWarning(string.Format("Cannot extract resource from assembly '{0}': Target Filename not specified.", assembly.FullName), verbosity: 3);
                return resourceFilePath;
            }
            #endregion

            // full resource name is required to extract it
            string resourceName = AssemblyHelper.GetFullResourceName(assembly, resourceNameContains);

            // GetFullResourceName returns empty for both zero and several matches, so "invalid"
            // covers an ambiguous term as well as a missing one.
            if (string.IsNullOrWhiteSpace(resourceName))
            {
                LoggingClass.logger.OutputWarning(string.Format("Cannot extract resource from assembly '{0}': Invalid search term '{1}'.", assembly.FullName, resourceNameContains), verbosity: 3);
                return resourceFilePath;
            }

            #region create target directory if it doesn't exist
            // CreateDirectory also creates any missing parent directories.
            if (!Directory.Exists(targetDirectory))
            {
                // The directory is created before the stream is opened, so it remains even if the
                // copy later fails.
                Directory.CreateDirectory(targetDirectory);
                LoggingClass.logger.Output("Target extraction directory did not exist, was created: " + targetDirectory, verbosity: 3);
            }
            #endregion

            // Combine the target directory and filename: FileStream is FIRST CHANCE exception if this step is not done first.
            string targetFilePath = Path.Combine(targetDirectory, targetFileName);

            // stream the embedded assembly resource to the specified file, in the specified directory
            try
            {
                // The full name from GetFullResourceName is required here, because
                // GetManifestResourceStream does not match partial names.
                using (Stream resource = assembly.GetManifestResourceStream(resourceName))
                {
                    // A null stream is turned into an exception so that it takes the same logged,
                    // empty-return path as any other failure below.
                    if (resource == null)
                    {
                        LoggingClass.logger.OutputWarning(string.Format("Failed to stream embedded Embedded Assembly Resource '{0}'", resourceName), verbosity: 3);
                        throw new FileNotFoundException("Embedded Assembly Resource not found: " + resourceName);
                    }

                    // FileMode.Create overwrites an existing file of the same name.
                    using (var stream = new FileStream(targetFilePath, FileMode.Create, FileAccess.Write))
                    {
                        // The path is returned only after the whole stream has been copied.
                        resource.CopyTo(stream);
                        LoggingClass.logger.Output(string.Format("Successfully extracted embedded resource '{0}' to: {1}", resourceName, targetFilePath), verbosity: 3);
                        return targetFilePath;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any I/O or access error ends here. A partly written file may remain at
                // targetFilePath.
                LoggingClass.logger.OutputWarning(string.Format("Failed to extract embedded resource '{0}' from Assembly '{1}' to '{2}'. Exception =  {3}", resourceName, assembly.FullName, targetFilePath, ex.Message), verbosity: 3);
                return string.Empty;
            }
        }
        #endregion
    }
}
