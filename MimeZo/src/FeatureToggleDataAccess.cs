using Obrefen.FeatureToggle;

namespace MimeZo
{
    /// <summary>
    /// Adds no behaviour; it only exposes the base toggle store under this namespace.
    /// </summary>
    public class FeatureToggleDataAccess : Obrefen.FeatureToggle.FeatureToggle
    {
        public FeatureToggleDataAccess(string Dsn) : base(Dsn) { }
    }
}
