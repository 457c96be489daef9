using System;
namespace Obrefen.FeatureToggle.SqlCe
{
    /// <summary>
    /// Compact-database variant; every member throws until it is implemented.
    /// </summary>
    class FeatureToggleDB : Base, IFeatureToggle
    {
        public FeatureToggleDB(string dsn)
            : base(dsn)
        {

        }

        public FeatureModel GetFeatureToggleDetailsByCode(System.Guid featureCode)
        {
            // Callers of this class get a general Exception, not NotImplementedException, so they
            // cannot tell it apart by type.
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Data.DataTable GetFeatureList(int productVariant)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SaveFeatureToggle(FeatureModel featureModel)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool GetFeatureToggleStatus(System.Guid featureCode, int productVariant)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
