namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Feature licences, looked up by feature ID or name.
    /// </summary>
    internal interface IAppFeatureBasedLicensingDB
    {
        string GetLicenseGuidByID(int FeatureID);
        void ApplyLicense(int FeatureID, string FeatureLicenseKey);
        /// <summary>
        /// Returns an int status rather than a bool.
        /// </summary>
        int CheckCertManagementFeatureLicense();
        string GetLicenseKey(int FeatureID);
        int CheckSecurityMonitoringFeatureLicense();
        int GetFeatureIDByName(string featureName);
    }
}
