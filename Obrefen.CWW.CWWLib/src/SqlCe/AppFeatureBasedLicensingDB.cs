using System;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Licence lookups always throw on this edition, so no feature can be licensed here.
    /// </summary>
    class AppFeatureBasedLicensingDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.IAppFeatureBasedLicensingDB
    {
        public AppFeatureBasedLicensingDB(string Dsn) : base(Dsn)
        {
        }

        #region IAppFeatureBasedLicensingDB Members

        public string GetLicenseGuidByID(int FeatureID)
        {
            // Throws a plain Exception, except GetFeatureIDByName, which throws
            // NotImplementedException.
            throw new Exception("The method or operation is not implemented.");
        }

        public void ApplyLicense(int FeatureID, string FeatureLicenseKey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int CheckCertManagementFeatureLicense()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string GetLicenseKey(int FeatureID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int CheckSecurityMonitoringFeatureLicense()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetFeatureIDByName(string featureName)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
