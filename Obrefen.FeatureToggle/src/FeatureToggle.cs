namespace Obrefen.FeatureToggle
{
    /// <summary>
    /// Public entry point that hands every call to the SQL Server implementation.
    /// </summary>
    public class FeatureToggle : Base , IFeatureToggle
    {
        IFeatureToggle iFeatureToggle = null;
       
       /// <summary>
       /// FeatureToggle
       /// </summary>
       public FeatureToggle(string Dsn):base(Dsn)
        {
            // Always the SQL Server class; the compact-database class is never chosen here.
            iFeatureToggle = new Sql.FeatureToggleDB(Dsn);
        }
       public FeatureModel GetFeatureToggleDetailsByCode(System.Guid featureCode)
       {
           return iFeatureToggle.GetFeatureToggleDetailsByCode(featureCode);
       }
       public System.Data.DataTable GetFeatureList(int productVariant)
       {
           return iFeatureToggle.GetFeatureList(productVariant);
       }
       public void SaveFeatureToggle(FeatureModel featureModel)
       {
           iFeatureToggle.SaveFeatureToggle(featureModel);
       }
       public bool GetFeatureToggleStatus(System.Guid featureCode, int productVariant)
       {
           return iFeatureToggle.GetFeatureToggleStatus(featureCode, productVariant);
       }
    }
}
