/*
 * Exposes the Sql printer feature-installation store under the SqlCe namespace, passing the DSN to
 * its base constructor.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    internal partial class FeatureInstallationPrintersDB : Sql.FeatureInstallationPrintersDB, IFeatureInstallationPrintersDB
    {
        public FeatureInstallationPrintersDB(string Dsn)
            : base(Dsn)
        {
        }
    }
}
