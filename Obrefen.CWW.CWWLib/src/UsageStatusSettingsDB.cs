using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for name/value usage status settings.
    /// </summary>
    public class UsageStatusSettingsDB :
        BaseDB, IUsageStatusSettingsDB
    {
        #region PRIVATE FIELDS

        private IUsageStatusSettingsDB devDB;

        #endregion

        #region CONSTRUCTORS

        public UsageStatusSettingsDB( string Dsn )
            : base( Dsn )
        {
            devDB = CreateDatabaseObject(
                typeof( CWWLib.Sql.UsageStatusSettingsDB ),
                typeof( CWWLib.SqlCe.UsageStatusSettingsDB ),
                null ) as IUsageStatusSettingsDB;
        }



        /// <summary>
        /// The bool result comes straight from the backend; this wrapper adds no check of its own.
        /// </summary>
        public bool UpdateValue( string name, string value )
        {
            return devDB.UpdateValue( name, value );
        }

        /// <summary>
        /// Returns object, so the caller must cast it and handle a null or DBNull value for an
        /// unknown name.
        /// </summary>
        public object GetValueByName( string name )
        {
            return devDB.GetValueByName( name );
        }
        #endregion

    }
}
