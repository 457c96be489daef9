namespace Obrefen.CWW.CWWLib.SqlCe
{
    internal partial class FeatureInstallationSettingsDB: BaseDB, IFeatureInstallationSettingsDB
    {
        public FeatureInstallationSettingsDB( string Dsn ) : 
            base( Dsn )
        {
        }
    }
}
