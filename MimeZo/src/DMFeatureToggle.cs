using System;
using System.Collections.Generic;
using Obrefen.FeatureToggle;

namespace MimeZo
{
    /// <summary>
    /// Single shared instance; it holds no state, so every call depends only on its arguments.
    /// </summary>
    public sealed class DMFeatureToggle
    {

        #region Singleton implementation

        static readonly DMFeatureToggle instance;

        /// <summary>
        /// An explicit static constructor means the instance is created on first use of the type,
        /// and the runtime makes that creation thread-safe.
        /// </summary>
        static DMFeatureToggle()
        {
            instance = new DMFeatureToggle();
        }
        private DMFeatureToggle()
        {
        }

        public static DMFeatureToggle Instance
        {
            get
            {
                return instance;
            }
        }

        #endregion

        public bool GetFeatureToggleStatus(string Dsn, Feature FeatureCode, int productVariant)
        {
            // Throws KeyNotFoundException if a Feature value has no entry in Attribute, so any new
            // enum member needs a matching identifier.
            Guid FeatureGuid = Attributes.Attribute[FeatureCode];
            // A fresh data-access object is built per call, so each call can target a different
            // store by connection string.
            FeatureToggleDataAccess Dsl = new FeatureToggleDataAccess(Dsn);
            return Dsl.GetFeatureToggleStatus(FeatureGuid, productVariant);
        }

        /// <summary>
        /// These numeric values are separate from the stored identifiers; only the Guid mapping is
        /// sent to the store.
        /// </summary>
        public enum Feature
        {
            SecurityMonitoring = 1,
            CertificateManagement = 2,
            BasePasswordPolicy = 3,
            CALawWorkflow = 4,
            BaseFirmwarePolicy = 5,
            DirectFileDistribution = 6,
            PW_SEEDFILE_RESETTABLEDEVICE = 7,
            // the menu's toggle for the security (password) policy pages
            SecurityPolicy = BasePasswordPolicy
        }

        /// <summary>The productVariant numbers the callers pass: 0 for the standard product, 1 for the Pro edition.</summary>
        public static class ProductType
        {
            public const int CWW = 0;
            public const int CWWPRO = 1;
        }
        public bool GetFeatureToggleStatusSecurityMonitoring(string dsn, int productVariant)
        {
            return GetFeatureToggleStatus(dsn, Feature.SecurityMonitoring, productVariant);
        }

        public bool GetFeatureToggleStatusCertificateManagement(string dsn, int productVariant)
        {
            return GetFeatureToggleStatus(dsn, Feature.CertificateManagement, productVariant);
        }
        public bool GetFeatureToggleStatusBasePasswordPolicy(string dsn, int productVariant)
        {
            return GetFeatureToggleStatus(dsn, Feature.BasePasswordPolicy, productVariant);
        }
        public bool GetFeatureToggleStatusCALawWorkflow(string dsn, int productVariant)
        {
            return GetFeatureToggleStatus(dsn, Feature.CALawWorkflow, productVariant);
        }

        public class Attributes
        {
            /// <summary>
            /// Public and mutable, so entries changed at run time alter every later lookup.
            /// </summary>
            public static Dictionary<Feature, Guid> Attribute = new Dictionary<Feature, Guid>
            {
                {Feature.SecurityMonitoring,Guid.Parse("0D3B2284-1C97-44B4-8FCF-8046133E0592")},
                {Feature.CertificateManagement,Guid.Parse("8A94E634-EC98-490B-8C5E-F108874DFE8C")},
                {Feature.BasePasswordPolicy,Guid.Parse("87F2D516-48ED-4D10-B98E-FC652D4AA964")},
                {Feature.CALawWorkflow,Guid.Parse("34AD015A-0F55-4BCD-A510-AE5C4A421E38")},
                {Feature.BaseFirmwarePolicy,Guid.Parse("A2A55093-7307-4F2E-8E34-F620E832B070")},
                // The stored codes of these two toggles are not among the files: new codes, so they read as
                // off until a feature row carries them.
                {Feature.DirectFileDistribution,Guid.Parse("4FD7858B-76F4-485A-92F9-781ECDF9A5E1")},
                {Feature.PW_SEEDFILE_RESETTABLEDEVICE,Guid.Parse("BF0EF456-58E2-4E96-9304-98E8B9B66AD2")}
            };
        }
    }
}
