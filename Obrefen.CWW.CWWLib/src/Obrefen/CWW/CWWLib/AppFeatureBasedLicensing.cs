using System;
using System.Collections.Generic;
using MimeZo.FeatureLicensing.Lib;
using XLM = Obrefen.CWW.CWWLib.Entities;
using LicFeature = MimeZo.FeatureLicensing.Lib.Feature;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class has ability to license product with the help of license key
    /// </summary>
    public class AppFeatureBasedLicensing: Base
    {
        /// <summary>
        /// Set by every constructor and shared by the static methods. Those methods use the
        /// settings of the most recently constructed instance.
        /// </summary>
        private static IGlobalSettings gs;
        public AppFeatureBasedLicensing( IGlobalSettings GS )
            :base( GS )
        {
            gs = GS;
        }

        public string GetLicenseGuidByID( int FeatureID )
        {
            AppFeatureBasedLicensingDB licenseDB = new AppFeatureBasedLicensingDB( GS.Dsn );
            return licenseDB.GetLicenseGuidByID(FeatureID);
        }

        public void ApplyLicense(int FeatureID, string FeatureLicenseKey)
        {
            AppFeatureBasedLicensingDB licenseDB = new AppFeatureBasedLicensingDB( GS.Dsn );
            licenseDB.ApplyLicense(FeatureID,FeatureLicenseKey);
        }

        public int CheckCertManagementFeatureLicense()
        {
            AppFeatureBasedLicensingDB licenseDB = new AppFeatureBasedLicensingDB( GS.Dsn );
            return licenseDB.CheckCertManagementFeatureLicense();
        }

        public string GetLicenseKey(int FeatureID)
        {
            AppFeatureBasedLicensingDB licenseDB = new AppFeatureBasedLicensingDB( GS.Dsn );
            return licenseDB.GetLicenseKey(FeatureID);
        }

        public static int GetLicensedCertProvider()
        {
            // A free license for add-on 1 returns CertificateManagement without checking the
            // database.
            bool isFreeLicensed = License.AreFeatureAddonsLicensed( new List<int> { 1 } );
            if ( isFreeLicensed )
                return Convert.ToInt32( LicFeature.CertificateManagement ); // 5
            AppFeatureBasedLicensing certmanageLicensing = new AppFeatureBasedLicensing( gs );
            int featureID = certmanageLicensing.CheckCertManagementFeatureLicense();
            // Only feature IDs greater than InvalidFeature count as licensable add-ons. Anything
            // else returns 0.
            if (featureID > Convert.ToInt32(LicFeature.InvalidFeature))
            {
                string licSoftKey = certmanageLicensing.GetLicenseKey( featureID );
                LicenseStatus licenseStatus = certmanageLicensing.ValidateLicense( licSoftKey, featureID, LicFeature.CertificateManagement ); // Certificate management
                // Returns the feature ID on success and 0 when the key fails validation.
                if (licenseStatus.IsLicenceValid)
                    return featureID;
                return 0;
            }
            else
            {
                return 0;
            }
        }

        private LicenseStatus ValidateLicense( string LicenseKey, int featureID, LicFeature feature)
        {
            string LicenseGuid = GetLicenseGuidByID( featureID );
            LicenseInfo licInfo = new LicenseInfo();
            Guid licKey;
            // A GUID that does not parse leaves the default Guid value as the license identifier.
            Guid.TryParse( LicenseGuid, out licKey );
            licInfo.LicenseIdentifier = licKey;
            licInfo.FeatureName = feature; // Certificate management 
            MimeZo.FeatureLicensing.Lib.License lic = new MimeZo.FeatureLicensing.Lib.License( licInfo );
            LicenseStatus LicenseStatus = lic.ValidateLicenseKey( LicenseKey );
            return LicenseStatus;
        }

        public int CheckSecurityMonitoringFeatureLicense()
        {
            AppFeatureBasedLicensingDB licenseDB = new AppFeatureBasedLicensingDB( GS.Dsn );
            return licenseDB.CheckSecurityMonitoringFeatureLicense();
        }

        public int GetFeatureIDByName(string featureName)
        {
            AppFeatureBasedLicensingDB licenseDB = new AppFeatureBasedLicensingDB( GS.Dsn );
            return licenseDB.GetFeatureIDByName(featureName);
        }

        /// <summary>
        /// Retrieves the License details of the named feature add-on
        /// </summary>
        public XLM.XLMFeatureAddOnDetails GetFeatureLicenseDetails( string featureName )
        {
            XLM.XLMFeatureAddOnDetails featureAddonDet = null;

            int featureID = GetFeatureIDByName( featureName );

            // Returns null for unknown or non-add-on features, so callers must check for null.
            if ( featureID > Convert.ToInt32( LicFeature.InvalidFeature ) )
            {
                string licSoftKey = GetLicenseKey( featureID );
                // An unknown feature name maps to the default Feature value.
                LicenseStatus licenseStatus = ValidateLicense( licSoftKey, featureID, GetFeatureNameEnum( featureName ) );

                featureAddonDet = new XLM.XLMFeatureAddOnDetails()
                {
                    FeatureAddOnId = featureID,
                    AddOnName = featureName,
                    LicenseKey = licSoftKey,
                    IsActive = licenseStatus.IsLicenceValid,
                    ExpirationDate = licenseStatus.ExpirationDate ?? DateTime.MinValue
                };
            }

            return featureAddonDet;
        }

        public static bool IsLicensedForSecurityMonitoring()
        {
            bool bLicensed = false;
            // A free license for add-on 2 is enough, and no key lookup is done.
            bool isFreeLicensed = License.AreFeatureAddonsLicensed( new List<int> { 2 } );
            if ( isFreeLicensed )
                bLicensed = true;
            else
            {
                AppFeatureBasedLicensing appLicensing = new AppFeatureBasedLicensing( gs );
                int featureID = appLicensing.CheckSecurityMonitoringFeatureLicense();
                if ( featureID > Convert.ToInt32( LicFeature.InvalidFeature ) )
                {
                    string licSoftKey = appLicensing.GetLicenseKey( featureID );
                    LicenseStatus licenseStatus = appLicensing.ValidateLicense( licSoftKey, featureID, LicFeature.SecurityMonitoring ); // Fleet Security
                    if ( licenseStatus.IsLicenceValid )
                        bLicensed = true;
                }
            }
            return bLicensed;
        }

        private LicFeature GetFeatureNameEnum(string featureName)
        {
            LicFeature featureEnum;
            // The result of TryGetValue is ignored, so unmapped names give default(Feature).
            FeaturesMapping.TryGetValue( featureName, out featureEnum );

            return featureEnum;
        }

        protected static Dictionary<string, LicFeature> FeaturesMapping = new Dictionary<string, LicFeature>()
        {
            {"SDE_CERTIFICATE_MANAGEMENT", LicFeature.CertificateManagement},
            {"SDE_SECURITY_MONITORING", LicFeature.SecurityMonitoring}
        };
    }
}
