// ConfigSetResults: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on,
// which is not among the files; written from its callers. The results of applying a configuration set to a device,
// one per device property, with the overall outcome and the history entries the apply produced.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigSetResults : List<ConfigSetResult>
    {
        private List<ConfigSetResult> _PrinterChangeHistory = new List<ConfigSetResult>();

        public ConfigSetResults()
        {
            ConfigurationResult = ConfigurationResult.Unknown;
        }

        /// <summary>The overall outcome the caller records for the whole set.</summary>
        public ConfigurationResult ConfigurationResult { get; set; }

        /// <summary>Changes to the printer record itself (name, location, contact ...) made while applying.</summary>
        public List<ConfigSetResult> PrinterChangeHistory
        {
            get { return _PrinterChangeHistory; }
            set { _PrinterChangeHistory = value ?? new List<ConfigSetResult>(); }
        }

        /// <summary>The results whose setting was applied or already matched.</summary>
        public List<ConfigSetResult> SuccessfulResults
        {
            get { return FindAll(r => r != null && r.IsSuccessful); }
        }

        /// <summary>The results whose setting was not applied (the complement of SuccessfulResults).</summary>
        public List<ConfigSetResult> FailedResults
        {
            get { return FindAll(r => r != null && !r.IsSuccessful); }
        }

        /// <summary>Adds one result, or every result of another set (a ConfigSetResults or any list of results).</summary>
        public void Add(object item)
        {
            if (item == null)
                return;
            ConfigSetResult one = item as ConfigSetResult;
            if (one != null)
            {
                base.Add(one);
                return;
            }
            IEnumerable<ConfigSetResult> many = item as IEnumerable<ConfigSetResult>;
            if (many != null)
            {
                foreach (ConfigSetResult r in new List<ConfigSetResult>(many))
                    base.Add(r);
                return;
            }
            throw new ArgumentException("Not a configuration set result: " + item.GetType().FullName, "item");
        }

        /// <summary>The first result for the given device property, or null.</summary>
        public ConfigSetResult FindByDeviceProperty(DeviceProperty deviceProperty)
        {
            return Find(r => r != null && r.DeviceProperty == deviceProperty);
        }

        public List<ConfigSetResult> ToList()
        {
            return new List<ConfigSetResult>(this);
        }

        internal static bool IsSuccess(ConfigurationResult result)
        {
            switch (result)
            {
                case ConfigurationResult.Success:
                case ConfigurationResult.SUCCESS:
                case ConfigurationResult.SUCCESS_MINOR:
                case ConfigurationResult.Successful:
                case ConfigurationResult.ConfigurationSuccessful:
                case ConfigurationResult.ApplySucceeded:
                case ConfigurationResult.Matches:
                case ConfigurationResult.Pass:
                case ConfigurationResult.Passed:
                case ConfigurationResult.DeployedAndVerified:
                    return true;
                default:
                    return false;
            }
        }
    }
}
