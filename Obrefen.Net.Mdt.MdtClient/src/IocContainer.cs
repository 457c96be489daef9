using Unity;
using Microsoft.Practices.Unity.Configuration;
using System.Configuration;
using Obrefen.Net.Mdt.MdtClientInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// Initializes container and provides a configured default and specific container for a domain context within context application
    /// </summary>
    public static class IocContainer
    {
        private static IUnityContainer _defaultContainer;
        private static IUnityContainer _mdtContainer;
        private static readonly object DefaultContainerLockObject = new object();
        private static readonly object MdtContainersLockObject = new object();
        public static IUnityContainer DefaultContainer
        {
            get
            {
                // Lazy creation runs under a lock so concurrent first reads configure only one
                // container.
                lock (DefaultContainerLockObject)
                {
                    if (_defaultContainer == null)
                    {
                        _defaultContainer = new UnityContainer();

                        // The section must be named "unity"; a missing section makes the cast
                        // result null and the next line throws.
                        var configSection = (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
                        configSection.Containers.Default.Configure(_defaultContainer);
                    }
                }
                return _defaultContainer;
            }
        }

        public static IUnityContainer MdtContainer
        {
            get
            {
                lock (MdtContainersLockObject)
                {
                    if (_mdtContainer == null)
                    {
                        _mdtContainer = new UnityContainer();

                        UnityConfigurationSection configSection =
                            (UnityConfigurationSection)ConfigurationManager.GetSection("unity");
                        // The named container "MdtIocContainer" must exist in the unity section.
                        configSection.Containers["MdtIocContainer"].Configure(_mdtContainer);

                    }
                }
                return _mdtContainer;
            }
        }


    }
}
