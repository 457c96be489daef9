using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Sql; 
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib{
    /// <summary>
    /// Class for manipulating system notify profiles from the database
    /// </summary>
    public class SystemNotifyProfilesDB : BaseDB, ISystemNotifyProfilesDB
    {
        /// <summary>
        /// The field name does not match its type. It holds the store-specific system notify
        /// profile implementation that every method here forwards to.
        /// </summary>
        private ISystemNotifyProfilesDB devDB;

        public SystemNotifyProfilesDB(string Dsn) : base(Dsn)
        {
            // A failed cast leaves devDB null, and every call below then throws
            // NullReferenceException.
            this.devDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.SystemNotifyProfilesDB), typeof(Obrefen.CWW.CWWLib.SqlCe.SystemNotifyProfilesDB), null) as ISystemNotifyProfilesDB;
        }

        /// <summary>
        /// get a specific notify profile base off the ID
        /// </summary>
        /// <param name="ProfileID">profile id</param>
        /// <returns>datareader</returns>
        public IDataReader GetByProfileID(int ProfileID)
        {
            // The caller must dispose the returned reader, since it keeps its connection open.
            return devDB.GetByProfileID( ProfileID );
        }

        /// <summary>
        /// Returns the string of comma seperated email addressed based off profile ID
        /// </summary>
        /// <param name="ProfileID">which profile to get email from</param>
        /// <returns>email address or empty string</returns>
        public string GetEmailByProfileID(int ProfileID)
        {
            // The summary says the result is either a comma-separated list or an empty string, so
            // callers should split on commas.
            return devDB.GetEmailByProfileID( ProfileID );
        }

        /// <summary>
        /// Returns all the profiles
        /// </summary>
        /// <returns></returns>
        public IDataReader GetAll()
        {
            return devDB.GetAll();
        }

        /// <summary>
        /// Returns true if email is enabled
        /// </summary>
        /// <returns></returns>
        public bool AnyEmailEnabled()
        {
            return devDB.AnyEmailEnabled();
        }

        /// <summary>
        /// Returns true if popups are enabled
        /// </summary>
        /// <returns></returns>
        public bool AnyPopupsEnabled()
        {
            return devDB.AnyPopupsEnabled();
        }

        /// <summary>
        /// Updates a profile to enable email
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="Enable"></param>
        public void EmailEnable(int ProfileID, bool Enable)
        {
            devDB.EmailEnable( ProfileID, Enable );
        }

        /// <summary>
        /// Update a profile to enable email
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="EmailAddress"></param>
        /// <param name="Enable"></param>
        public void EmailUpdate(int ProfileID, string EmailAddress, bool Enable)
        {
            // Sets the address and the enabled state in a single call.
            devDB.EmailUpdate( ProfileID, EmailAddress, Enable );
        }

        /// <summary>
        /// Update a profile to enable popups
        /// </summary>
        /// <param name="ProfileID"></param>
        /// <param name="Enable"></param>
        public void PopupEnable(int ProfileID, bool Enable)
        {
            devDB.PopupEnable( ProfileID, Enable );
        }
    };
}
