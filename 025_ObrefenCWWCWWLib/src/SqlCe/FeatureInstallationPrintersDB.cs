namespace Obrefen.CWW.CWWLib.SqlCe
{
    internal partial class FeatureInstallationPrintersDB : BaseDB, IFeatureInstallationPrintersDB
    {
        public FeatureInstallationPrintersDB(string Dsn)
            : base(Dsn)
        {
        }
    }
}
