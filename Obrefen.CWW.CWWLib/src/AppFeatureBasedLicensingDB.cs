using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade that forwards licence calls to the SQL or SQL CE implementation picked by
    /// CreateDatabaseObject.
    /// </summary>
    public class AppFeatureBasedLicensingDB : BaseDB, IAppFeatureBasedLicensingDB
    {
        private IAppFeatureBasedLicensingDB appFeatureBasedLicensingDB;
        public AppFeatureBasedLicensingDB(string Dsn)
            : base(Dsn)
        {
            // A failed 'as' cast leaves the delegate null, so every method would then throw.
            appFeatureBasedLicensingDB =  CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.AppFeatureBasedLicensingDB),typeof(Obrefen.CWW.CWWLib.SqlCe.AppFeatureBasedLicensingDB),null)as IAppFeatureBasedLicensingDB;
        }

        public string GetLicenseGuidByID(int FeatureID)
        {
            return appFeatureBasedLicensingDB.GetLicenseGuidByID(FeatureID);
        }

        public void ApplyLicense(int FeatureID, string FeatureLicenseKey)
        {
            appFeatureBasedLicensingDB.ApplyLicense(FeatureID, FeatureLicenseKey);
        }

        public int CheckCertManagementFeatureLicense()
        {
            return appFeatureBasedLicensingDB.CheckCertManagementFeatureLicense();
        }

        public string GetLicenseKey(int FeatureID)
        {
            return appFeatureBasedLicensingDB.GetLicenseKey(FeatureID);
        }


        public int CheckSecurityMonitoringFeatureLicense()
        {
            return appFeatureBasedLicensingDB.CheckSecurityMonitoringFeatureLicense();
        }

        public int GetFeatureIDByName(string featureName)
        {
            return appFeatureBasedLicensingDB.GetFeatureIDByName(featureName);
        }
    }
}
