using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Globalization;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;


namespace Obrefen.CWW
{
    public class ConfigSetDeviceProperties
    {
        public const string DiscoveryAssemblyName = "Obrefen.CWW.Discovery.XrxDiscovery.dll";

        private Assembly _discoveryAssembly;

        /// <summary>
        /// Reads the stored values for the set first, then pushes them to the device; an unknown
        /// set ID yields an empty dictionary and nothing is written.
        /// </summary>
        public ConfigSetResult ApplyConfigSetToDevice(string ipAddress, int configSetID)
        {
            //Load Device Property Dictionary from the Config Set
            Dictionary<DeviceProperty, String> propsToSave = this.LoadFromConfigSet(configSetID);
            //save the Configuration Set Properties to the Device
            return this.SaveToDevice(ipAddress, propsToSave);
        }

        public Dictionary<DeviceProperty, String> LoadFromConfigSet(int configSetID)
        {
            ConfigSetDevicePropertiesDB cfgSetDevPropDB =
                new ConfigSetDevicePropertiesDB(Common.getDSN());

            return cfgSetDevPropDB.LoadFromConfigSet(configSetID);
        }

        public Dictionary<DeviceProperty, String> LoadFromDevice(
            string ipAddress, List<DeviceProperty> propertiesToLoad)
        {
            Dictionary<DeviceProperty, String> devProps = 
                new Dictionary<DeviceProperty,string>();
            return devProps;
        }


        /// <summary>
        /// Each property is written only when it has metadata, its composite class was created, and
        /// the named sub-object is non-null; the rest are passed over without error, and the result
        /// is always a new ConfigSetResult.
        /// </summary>
        public ConfigSetResult SaveToDevice(string ipAddress, Dictionary<DeviceProperty, String> props)
        {
            ConfigSetDevicePropertiesDB cfgSetDevPropDB =
                new ConfigSetDevicePropertiesDB(Common.getDSN());
            Dictionary<DeviceProperty, DevicePropertyMetadata> devicePropertyMetadataDictionary =
                cfgSetDevPropDB.GetDevicePropertyMetadata();
            // Loads the discovery assembly by path under the application's bin folder; the
            // returned assembly is not kept, and instances come from DiscoveryAssembly.
            Assembly.LoadFrom(
                    AppDomain.CurrentDomain.BaseDirectory +
                    "bin\\" + DiscoveryAssemblyName);

            // Copies the keys so the composite objects are built once for the whole set of
            // properties.
            List<DeviceProperty> discoveryProps = new List<DeviceProperty>();
            foreach (DeviceProperty prop in props.Keys)
            {
                discoveryProps.Add(prop);
            }
            Dictionary<string, object> discoveryCompositeList =
                CreateDiscoveryCompositeClasses(ipAddress, discoveryProps);

            foreach (DeviceProperty prop in discoveryProps)
            {
                if (devicePropertyMetadataDictionary.ContainsKey(prop))
                {
                    DevicePropertyMetadata meta =
                        devicePropertyMetadataDictionary[prop];

                    if (discoveryCompositeList.ContainsKey(meta.DiscoveryCompositeClass))
                    {
                        object compositeDiscoveryClass =
                            discoveryCompositeList[meta.DiscoveryCompositeClass];
                        // GetProperty returns null when the metadata names no such property, so a
                        // mismatched class name throws here.
                        object discoveryObject = compositeDiscoveryClass.GetType().GetProperty(
                            meta.DiscoveryClass).GetValue(compositeDiscoveryClass, null);

                        if (discoveryObject != null)
                        {
                            // The IsSupported flag is set to true before the value is assigned,
                            // for every property written.
                            discoveryObject.GetType()
                                .GetProperty(meta.DiscoveryIsSupportedProperty)
                                .SetValue(discoveryObject, true, null);
                            // The value goes in as the stored string, so the target property must
                            // accept a string.
                            discoveryObject.GetType()
                                .GetProperty( meta.DiscoveryProperty)
                                .SetValue(discoveryObject, props[prop], null);
                                
                        }
                    }
                }
            }
            return new ConfigSetResult();
        }

        /// <summary>
        /// Loaded once per instance on first use and reused for every CreateInstance call.
        /// </summary>
        protected Assembly DiscoveryAssembly
        {
            get
            {
                if (this._discoveryAssembly == null)
                {
                    this._discoveryAssembly = Assembly.LoadFrom(
                            AppDomain.CurrentDomain.BaseDirectory +
                            "bin\\" + DiscoveryAssemblyName
                        );                                                                                    
                }
                return _discoveryAssembly;
            }
        }

        /// <summary>
        /// Builds at most one composite object per distinct DiscoveryCompositeClass, keyed by that
        /// class name; several properties sharing a class share the object.
        /// </summary>
        protected Dictionary<String, Object> CreateDiscoveryCompositeClasses(String ipAddress, List<DeviceProperty> propTypes)
        {
            Dictionary<String, Object> results =
                new Dictionary<string, object>();

            // Null or empty input returns an empty dictionary without touching the database.
            if ((propTypes == null) || (propTypes.Count == 0))
            {
                return results;
            }
            ConfigSetDevicePropertiesDB cfgSetDevPropDB =
                new ConfigSetDevicePropertiesDB(Common.getDSN());

            Dictionary<DeviceProperty, DevicePropertyMetadata> devicePropertyMetadataDictionary =
                cfgSetDevPropDB.GetDevicePropertyMetadata();

            foreach (DeviceProperty prop in propTypes)
            {
                if (devicePropertyMetadataDictionary.ContainsKey(prop))
                {
                    DevicePropertyMetadata meta = 
                        devicePropertyMetadataDictionary[prop];
                    
                    if (!results.ContainsKey(meta.DiscoveryCompositeClass))
                    {
                        // Case-insensitive lookup that passes the IP address as the only
                        // constructor argument.
                        object tmpObj = 
                            this.DiscoveryAssembly.CreateInstance(
                                meta.DiscoveryCompositeClass,
                                true,
                                BindingFlags.CreateInstance,
                                null,
                                new object[] { ipAddress },
                                CultureInfo.CurrentCulture,
                                null);

                        // A null result leaves the class out, so its properties are later skipped.
                        if (tmpObj != null)
                        {
                            results.Add(
                                meta.DiscoveryCompositeClass, tmpObj);
                        }
                    }
                }
            }
            return results;
        }
    }
}
