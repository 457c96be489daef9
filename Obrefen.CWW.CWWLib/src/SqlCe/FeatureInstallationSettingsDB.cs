namespace Obrefen.CWW.CWWLib.SqlCe
{
    internal partial class FeatureInstallationSettingsDB: Sql.FeatureInstallationSettingsDB, IFeatureInstallationSettingsDB
    {
        public FeatureInstallationSettingsDB( string Dsn ) : 
            base( Dsn )
        {
        }
    }
}
