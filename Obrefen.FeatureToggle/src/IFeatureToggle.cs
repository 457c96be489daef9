using System;
namespace Obrefen.FeatureToggle
{
    /// <summary>
    /// Contract shared by the SQL Server and compact-database implementations.
    /// </summary>
    interface IFeatureToggle
    {
        void SaveFeatureToggle(FeatureModel featureModel);
        System.Data.DataTable GetFeatureList(int productVariant);
        /// <summary>
        /// Returns an empty model, not null, when no feature matches.
        /// </summary>
        FeatureModel GetFeatureToggleDetailsByCode(System.Guid featureCode);
        bool GetFeatureToggleStatus(System.Guid featureCode, int productVariant);
    }
}
