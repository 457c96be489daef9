using Obrefen.FeatureToggle;

namespace Config_Utility.DataAccess
{
    /// <summary>
    /// Binds the shared feature toggle logic to a given connection string.
    /// </summary>
    public class FeatureToggleDataAccess : FeatureToggle
    {
        public FeatureToggleDataAccess(string Dsn)
            :base(Dsn)
        {            
        }
    }
}
