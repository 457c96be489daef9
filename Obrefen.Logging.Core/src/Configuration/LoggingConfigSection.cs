using System.Collections;
using System.Collections.Generic;
using System.Configuration;

namespace Obrefen.Logging.Core.Configuration
{
    public class TargetConfigCollection : ConfigurationElementCollection, IEnumerable<TargetConfigElement>
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new TargetConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Only Name is used as the collection key, even though type is also marked IsKey. Two
            // targets with the same name therefore share one key.
            return ((TargetConfigElement)element).Name;
        }

        /// <summary>
        /// Hides the base non-generic enumerator. foreach over a TargetConfigCollection-typed
        /// variable uses this method. Enumerating through the non-generic IEnumerable uses the base
        /// enumerator instead. Elements are yielded in configuration order.
        /// </summary>
        public new IEnumerator<TargetConfigElement> GetEnumerator()
        {
            var count = this.Count;

            for (var i = 0; i < count; i++)
            {
                yield return BaseGet(i) as TargetConfigElement;
            }
        }
    }

    public class EncryptedLookupConfigElement : ConfigurationElement
    {
        private const string EnabledPropertyName = "enabled";
        private const string OutputDirectoryPropertyName = "outputDirectory";

        /// <summary>
        /// A required attribute that is missing from a present element makes loading the section
        /// throw ConfigurationErrorsException.
        /// </summary>
        [ConfigurationProperty(EnabledPropertyName, IsRequired = true)]
        public bool Enabled
        {
            get => (bool)this[EnabledPropertyName];
            set { this[EnabledPropertyName] = value; }
        }

        [ConfigurationProperty(OutputDirectoryPropertyName, IsRequired = true)]
        public string OutputDirectory
        {
            get => (string)this[OutputDirectoryPropertyName];
            set { this[OutputDirectoryPropertyName] = value; }
        }

        /// <summary>Returns the string value of this instance.</summary>
        /// <returns>The string value of this instance.</returns>
        public override string ToString()
        {
            return $"{EnabledPropertyName}: {Enabled}, {OutputDirectoryPropertyName}: {OutputDirectory}";
        }
    }

    public class TargetConfigElement : ConfigurationElement
    {
        private const string NamePropertyName = "name";
        private const string TypePropertyName = "type";

        [ConfigurationProperty(NamePropertyName, IsRequired = true, IsKey = true)]
        public string Name
        {
            get => (string)this[NamePropertyName];
            set { this[NamePropertyName] = value; }
        }

        [ConfigurationProperty(TypePropertyName, IsRequired = true, IsKey = true)]
        public string LoggingTargetTypeName
        {
            get => (string)this[TypePropertyName];
            set { this[TypePropertyName] = value; }
        }

        public override string ToString()
        {
            return "name: " + this.Name + ", type: " + this.LoggingTargetTypeName;
        }
    }

    public class LoggingConfigSection : ConfigurationSection
    {
        /// <summary>
        /// This must match the section name declared under configSections in the application
        /// configuration file.
        /// </summary>
        public const string SectionName = "obrefenLoggingConfig";

        private const string EncryptedLookupPropertyName = "encryptedLookup";
        private const string TargetsPropertyName = "targets";

        [ConfigurationProperty(EncryptedLookupPropertyName)]
        [ConfigurationCollection(typeof(TargetConfigElement))]
        public EncryptedLookupConfigElement EncryptedLookupConfig => (EncryptedLookupConfigElement)this[EncryptedLookupPropertyName];

        [ConfigurationProperty(TargetsPropertyName)]
        [ConfigurationCollection(typeof(TargetConfigElement))]
        public TargetConfigCollection LoggingTargets => (TargetConfigCollection)this[TargetsPropertyName];
    }
}
