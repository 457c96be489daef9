namespace MimeZo.Repository
{
    using Repository.Interfaces;
    using MimeZo.Models;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// Repository for named global settings.
    /// </summary>
    public class GlobalSettingsDB : BaseDB
    {
        private IGlobalSettingsDB gsDB;

        public GlobalSettingsDB()
        {
            gsDB = GetDataAccessObject<IGlobalSettingsDB>();
        }

        /// <summary>
        /// Always returns a string despite the object return type; if validation fails, the result
        /// is whatever ValidateDatabaseValue assigns to the out value.
        /// </summary>
        public object GetValueByName(string name)
        {
            string valueString;
            CommonDB.ValidateDatabaseValue(out valueString, (object)gsDB.GetValueByName(name));
            return valueString;
        }
    }
}
