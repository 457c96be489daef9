// Stand-in for Unity's XML configuration block (Microsoft.Practices.Unity.Configuration), which is
// not served for the Unity 5.11 container that is: the <unity> section with its <container>
// elements, each holding <register type="..." mapTo="..." [name="..."] [lifetime="singleton"]/>
// entries, applied to a Unity 5.11 container by Configure.
using System;
using System.Configuration;
using Unity;
using Unity.Lifetime;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public ContainerElementCollection Containers
        {
            get { return (ContainerElementCollection)base[""]; }
        }

        protected override bool OnDeserializeUnrecognizedAttribute(string name, string value)
        {
            // The schema namespace attribute the configuration files carry.
            return name == "xmlns";
        }
    }

    [ConfigurationCollection(typeof(ContainerElement), AddItemName = "container")]
    public class ContainerElementCollection : ConfigurationElementCollection
    {
        /// <summary>The container with no name, or null when the section has none.</summary>
        public ContainerElement Default
        {
            get { return this[string.Empty]; }
        }

        /// <summary>The container of that name, or null when the section has none.</summary>
        public new ContainerElement this[string name]
        {
            get { return (ContainerElement)BaseGet(name ?? string.Empty); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ContainerElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ContainerElement)element).Name;
        }
    }

    public class ContainerElement : ConfigurationElement
    {
        [ConfigurationProperty("name", DefaultValue = "")]
        public string Name
        {
            get { return (string)base["name"]; }
        }

        [ConfigurationProperty("", IsDefaultCollection = true)]
        public RegisterElementCollection Registrations
        {
            get { return (RegisterElementCollection)base[""]; }
        }

        /// <summary>
        /// Registers each mapping with the container. A type name that does not resolve throws
        /// ConfigurationErrorsException naming it.
        /// </summary>
        public void Configure(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            foreach (RegisterElement registration in Registrations)
            {
                Type from = ResolveType(registration.TypeName);
                Type to = string.IsNullOrEmpty(registration.MapToName) ? from : ResolveType(registration.MapToName);
                ITypeLifetimeManager lifetime = string.Equals(registration.Lifetime, "singleton", StringComparison.OrdinalIgnoreCase)
                    ? new ContainerControlledLifetimeManager()
                    : (ITypeLifetimeManager)new TransientLifetimeManager();
                container.RegisterType(from, to, string.IsNullOrEmpty(registration.Name) ? null : registration.Name, lifetime);
            }
        }

        private static Type ResolveType(string typeName)
        {
            Type type = Type.GetType(typeName, false);
            if (type == null)
            {
                throw new ConfigurationErrorsException("The type name could not be resolved: " + typeName);
            }
            return type;
        }
    }

    [ConfigurationCollection(typeof(RegisterElement), AddItemName = "register")]
    public class RegisterElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new RegisterElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            RegisterElement registration = (RegisterElement)element;
            return registration.TypeName + "|" + registration.Name;
        }
    }

    public class RegisterElement : ConfigurationElement
    {
        [ConfigurationProperty("type", IsRequired = true)]
        public string TypeName
        {
            get { return (string)base["type"]; }
        }

        [ConfigurationProperty("mapTo", DefaultValue = "")]
        public string MapToName
        {
            get { return (string)base["mapTo"]; }
        }

        [ConfigurationProperty("name", DefaultValue = "")]
        public string Name
        {
            get { return (string)base["name"]; }
        }

        [ConfigurationProperty("lifetime", DefaultValue = "")]
        public string Lifetime
        {
            get { return (string)base["lifetime"]; }
        }
    }
}
