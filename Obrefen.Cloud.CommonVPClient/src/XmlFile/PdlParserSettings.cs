using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    [DataContract(Name = "PdlParserSettings", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class PdlParserSettings
    {
        [DataMember]
        public bool Disabled { get; set; }
        [DataMember]
        public bool UseTimeout { get; set; }
        [DataMember]
        public int TimeoutInMilliseconds { get; set; }
        [DataMember]
        public LocalPrintOptimizationOverride LocalPrintOptimizationOverride { get; set; }
        [DataMember]
        public HomeWorkerOverride HomeWorkerOverride { get; set; }
        [DataMember]
        public LdapDefaults LdapDefaults { get; set; }
        [DataMember]
        public CompanyLookup CompanyLookup { get; set; }
        [DataMember]
        public int RetentionDurationDaysOverride { get; set; }
        [DataMember]
        public List<string> ExtraCustomGenericPrintersToInclude { get; set; }
        [DataMember]
        public List<string> DefaultCustomGenericPrintersToExclude { get; set; }
        [DataMember]
        public string AzureAdPromtBehavior { get; set; }
        private string _xWCInstallsFolder = string.Empty;
        [DataMember]
        public string XWCInstallsFolder
        {
            // The stored value keeps any environment variable references. They are resolved on
            // every read, so serializing this property writes out the resolved path.
            get
            {
                //return the path string with environment variables resolved, if any
                return PathUtils.GetFromEnvironmentVariable(_xWCInstallsFolder);
            }
            set
            {
                _xWCInstallsFolder = value;
            }
        }
        [DataMember]
        public WebView2Environment WebView2Environment { get; set; }
        [DataMember]
        public bool UseSystemBrowserForAuthentication { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
        /// <summary>
        /// With DataContractJsonSerializer, deserialization does not run this constructor, so these
        /// defaults only hold for objects created in code.
        /// </summary>
        public PdlParserSettings()
        {
            AzureAdPromtBehavior = "RefreshSession";
            Disabled = false;
            UseTimeout = false;
            WebView2Environment = new WebView2Environment();
        }
    }

    [DataContract(Name = "LocalPrintOptimizationOverride", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class LocalPrintOptimizationOverride
    {
        [DataMember]
        public LocalPrintOptimizationSetting Setting { get; set; }

        [DataMember]
        public int PassThruUploadThreshold { get; set; }

        public override string ToString()
        {
            // The threshold is labelled in GB here, so the stored int is read as a count of
            // gigabytes.
            return $"Setting:[{Setting}] PassThruUploadThreshold:[{PassThruUploadThreshold}GB]";
        }
    }

    [DataContract(Name = "LdapDefaults", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class LdapDefaults
    {
        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string DomainFieldId { get; set; }

        public override string ToString()
        {
            return $"Domain:[{Domain}] DomainFieldId[{DomainFieldId}]";
        }
    }

    [DataContract(Name = "CompanyLookup", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class CompanyLookup
    {
        private string _configuredDomain;

        [DataMember]
        public string CompanyCode { get; set; }

        [DataMember]
        public string Domain
        {
            // The getter writes the resolved value back into the field. After the first read,
            // later reads see the resolved domain rather than the configured variable name.
            get { _configuredDomain = ResolveDomain(_configuredDomain); return _configuredDomain; }
            set { _configuredDomain = value; }
        }

        [DataMember]
        public int BrowserType { get; set; }

        /// <summary>
        /// Resolves a domain wrapped in % from the environment variables of any target.
        /// </summary>
        private string ResolveDomain(string domain)
        {
            var trimmedString = domain?.Trim();
            // Only a value fully wrapped in percent signs is treated as a variable name. Anything
            // else comes back trimmed but otherwise unchanged, and null stays null.
            if (string.IsNullOrEmpty(trimmedString) || !(trimmedString.StartsWith("%") && trimmedString.EndsWith("%")))
                return trimmedString;
            Logger.LogInfoSource("UserAuthentication", $"Configured domain for authentication: [{domain}].");
            // Drops the leading and trailing percent signs. A value that is just "%" also passes
            // the check above and yields an empty name here.
            var trimmedPercent = trimmedString.Substring(1, trimmedString.Length - 2);
            // Every target is checked in enum order, and a later non-empty value overwrites an
            // earlier one, so the last target that defines the variable wins.
            var variableTargets = Enum.GetValues(typeof(EnvironmentVariableTarget));
            foreach (EnvironmentVariableTarget target in variableTargets)
            {
                var varValue = Environment.GetEnvironmentVariable(trimmedPercent, target);
                if (string.IsNullOrEmpty(varValue))
                    continue;
                Logger.LogInfoSource("UserAuthentication", $"Domain from environment variable.[Configured={domain}][variable={varValue}][taget={target}]");
                trimmedPercent = varValue;
            }
            return trimmedPercent;
        }

        public override string ToString()
        {
            return String.Format($"CompanyCode=[{CompanyCode}], Domain=[{Domain}], [BrowserType={BrowserType}]");
        }

        public static bool IsLegacy(CompanyLookup instance)
        {
            // A null lookup, or a BrowserType of zero or less, counts as legacy. Only a positive
            // BrowserType does not.
            return (null == instance) || ! (0 < instance.BrowserType );
        }
    }

    [DataContract(Name = "HomeWorkerOverride", Namespace = "http://cloudprint.cloudapp.net/contract")]
    public class HomeWorkerOverride
    {
        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public bool NetworkAccountingUserIDPrompt { get; set; }

        [DataMember]
        public bool NetworkAccountingAccountIDPrompt { get; set; }
    }

}
