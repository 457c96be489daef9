using System;
using System.Linq;
using System.Reflection;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class AppDomainInfo:LoggingClass
    {
        // Log all assemblies from the current Appdomain Object Collection.
        public static void LogAssemblies()
        {
            logger.Output("LogAssemblies");
            try
            {
                // Only assemblies already loaded into this domain are listed; lazily loaded ones
                // appear only after they are first used.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    logger.Output(assembly.FullName);
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[LogAssemblies]exception: " + ex.Message.ToString());
            }
        }

        // Log Assembly from the current Appdomain collection that contains the assempbly you are looking for
        public static bool IsAssemblyContainedIn(string PartialAssemblyName)
        {
            logger.Output("IsAssemblyContainedIn");
            logger.Output("PartialAssemblyName: " + PartialAssemblyName);
            try
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    logger.Output("processing assembly: " + assembly.FullName);
                    // identify the 1st assembly that has the partial name you are trying to locate and log it
                    if (assembly.FullName.Contains(PartialAssemblyName))
                    {   
                        logger.OutputImportant("Found assembly: " + assembly.FullName);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[IsAssemblyContainedIn]exception: " + ex.Message.ToString());
            }
            return false;
        }

    }
}
