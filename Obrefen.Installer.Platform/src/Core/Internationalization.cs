using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Internationalization : LoggingClass
    {
        /// <summary>
        /// Marks text that is only the key because no translation was found, so callers can tell a
        /// lookup failure from a real string.
        /// </summary>
        public static readonly string FailPrefix = "{Ter}";
        public static string GetStringFromEnum(string enumString, int cultureCode)
        {
            return GetStringFromEnum(enumString, Cultures.CultureCodeToInstallerCulture(cultureCode));
        }

        public static string GetStringFromEnum(string enumString, string cultureString)
        {
            return GetStringFromEnum(enumString, Cultures.CultureStringToInstallerCulture(cultureString));
        }

        public static string GetStringFromEnum(string enumString, CultureInfo cultureInfo)
        {
            return GetStringFromEnum(enumString, Cultures.CultureCodeToInstallerCulture(cultureInfo.LCID));
        }

        public static string GetStringFromEnum(string enumString, Cultures.InstallerCulture installerCulture)
        {
            string returnString = FailPrefix + enumString;

            try
            {
                if ((Obrefen.Installer.Platform.Core.Internationalization.Product.IsAvailable))
                {
                    returnString = Obrefen.Installer.Platform.Core.Internationalization.Product.GetStringFromEnum(enumString, installerCulture.CultureCode);
                }
            }
            catch (Exception)
            { }

            // The product lookup counts as a hit only when it returned something other than the
            // key itself or the prefixed key; otherwise the core resources are tried next.
            if (returnString != (FailPrefix + enumString) && returnString != enumString)
            {
                return returnString;
            }
            try
            {
                // If the core lookup also throws, the prefixed key set at the start is returned
                // unchanged.
                returnString = Internationalization.Core.GetStringFromEnum(enumString, installerCulture.CultureCode);
            }
            catch (Exception)
            { }

            return returnString;
        }
        public static string GetStringFromEnum(string enumString, ResourceManager resourceManager)
        {
            return GetStringFromEnum(enumString, null, resourceManager);
        }
        /// <summary>
        /// Returns the resource, or the key unchanged when the resource is missing or empty;
        /// exceptions, including a null resourceManager, yield the prefixed key instead.
        /// </summary>
        public static string GetStringFromEnum(string enumString, CultureInfo cultureInfo, ResourceManager resourceManager)
        {
            try
            {
                string resource = null;
                if (cultureInfo != null)
                {
                    // The key is trimmed before lookup, but the untrimmed key is what comes back
                    // on a miss.
                    resource = resourceManager.GetString(enumString.Trim(), cultureInfo);
                }
                else
                {
                    resource = resourceManager.GetString(enumString.Trim());
                }

                if ((!String.IsNullOrEmpty(resource)))
                {
                    return resource;
                }
                return enumString;
            }
            catch (Exception ex)
            {
                logger.OutputError("[Internationalization]Exception" + ex.Message);
                // The null check comes first so an empty key yields a fixed text rather than a
                // bare prefix.
                if ((String.IsNullOrEmpty(enumString) || String.IsNullOrWhiteSpace(enumString)))
                {
                    return FailPrefix + " enumString provided was null or empty";
                }
                return FailPrefix + enumString;
            }
        }

        #region "Product"
        public static class Product
        {
            private static ResourceManager _ProductResourceManager;

            public static ResourceManager GetStringResourceManager(int CultureCode)
            {
                ResourceManager returnValue = null;

                try
                {
                    var cultureString = Cultures.CultureCodeToCultureString(CultureCode);
                    // The base name is the fixed prefix plus the culture string, and the assembly
                    // must already be loaded under the name "CustomActions"; First throws when it
                    // is not, and the catch returns null.
                    returnValue = new ResourceManager(
                        "CustomActionDll.StringResources.InstallerLibrary" + cultureString,
                        AppDomain.CurrentDomain.GetAssemblies().First(assembly => (assembly.GetName().Name == "CustomActions")));
                }
                catch (Exception Ex)
                {
                    logger.OutputError(Ex.Message);
                    returnValue = null;
                }

                return returnValue;
            }

            public static bool SetDefaultCulture(int CultureCode)
            {
                _ProductResourceManager = GetStringResourceManager(CultureCode);
                if (_ProductResourceManager == null)
                {
                    logger.OutputWarning("The default ResourceManager for Internationalization.Product was set to null");
                    return false;
                }

                return true;
            }

            public static string GetStringFromEnum(string enumString)
            {
                return  Internationalization.GetStringFromEnum(enumString, ProductResourceManager);
            }
            public static string GetStringFromEnum(string enumString, int cultureCode)
            {
                return  Internationalization.GetStringFromEnum(enumString, GetStringResourceManager(cultureCode));
            }
            public static string GetStringFromEnum(string enumString, CultureInfo cultureInfo)
            {
                return  Internationalization.GetStringFromEnum(enumString, GetStringResourceManager(cultureInfo.LCID));
            }

            public static ResourceManager ProductResourceManager
            {
                get
                {
                    // The manager is built lazily from the current thread culture on first use; if
                    // creation fails it stays null and is retried on every access.
                    if ((_ProductResourceManager == null))
                    {
                        SetDefaultCulture(Thread.CurrentThread.CurrentCulture.LCID);
                    }
                    return _ProductResourceManager;
                }
            }

            /// <summary>
            /// checks if this class has been setup by the host executable.  If it is setup then we are setup to use this class for our String Resources
            /// </summary>
            public static bool IsAvailable
            {
                get
                {
                    try
                    {
                        var oDomain = AppDomain.CurrentDomain;
                        if ((oDomain == null))
                        {
                            return false;
                        }

                        var listOfAssemblies = new List<Assembly>(oDomain.GetAssemblies());
                        if ((listOfAssemblies == null || listOfAssemblies.Count == 0))
                        {
                            return false;
                        }

                        var customActionsAssembly = listOfAssemblies.FirstOrDefault(assembly => (assembly.GetName().Name == "CustomActions"));
                        if ((customActionsAssembly == null))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }
            }
        }
        #endregion

        #region "Core"
        public static class Core
        {
            private static ResourceManager _CoreResourceManager;

            public static ResourceManager GetStringResourceManager(int CultureCode)
            {
                ResourceManager returnValue = null;

                try
                {
                    var cultureString = Cultures.CultureCodeToCultureString(CultureCode);
                    // Core resources live in this assembly, under the same base-name pattern as
                    // the product resources.
                    returnValue = new ResourceManager(
                        "Obrefen.Installer.Platform.Core.StringResources.InstallerLibrary" + cultureString,
                        Assembly.GetExecutingAssembly());
                }
                catch (Exception Ex)
                {
                    logger.OutputError(Ex.Message);
                    returnValue = null;
                }

                return returnValue;
            }

            public static bool SetDefaultCulture(int CultureCode)
            {
                _CoreResourceManager = GetStringResourceManager(CultureCode);
                if (_CoreResourceManager == null)
                {
                    logger.OutputWarning("The default ResourceManager for Internationalization.Core was set to null");
                    return false;
                }

                return true;
            }

            public static string GetStringFromEnum(string enumString)
            {
                return  Internationalization.GetStringFromEnum(enumString, CoreResourceManager);
            }
            public static string GetStringFromEnum(string enumString, int cultureCode)
            {
                return  Internationalization.GetStringFromEnum(enumString, GetStringResourceManager(cultureCode));
            }
            public static string GetStringFromEnum(string enumString, CultureInfo cultureInfo)
            {
                return  Internationalization.GetStringFromEnum(enumString, GetStringResourceManager(cultureInfo.LCID));
            }

            public static ResourceManager CoreResourceManager
            {
                get
                {
                    if ((_CoreResourceManager == null))
                    {
                        SetDefaultCulture(Thread.CurrentThread.CurrentCulture.LCID);
                    }
                    return _CoreResourceManager;
                }
            }
        }
        #endregion
    }
}
