using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Per-profile system notifications. E-mail and popup delivery are switched on separately.
    /// </summary>
    internal interface ISystemNotifyProfilesDB
    {
        bool AnyEmailEnabled();

        bool AnyPopupsEnabled();

        void EmailEnable(int ProfileID, bool Enable);

        /// <summary>
        /// Sets the address and the enabled state in one call.
        /// </summary>
        void EmailUpdate(int ProfileID, string EmailAddress, bool Enable);

        IDataReader GetAll();

        IDataReader GetByProfileID(int ProfileID);

        string GetEmailByProfileID(int ProfileID);

        void PopupEnable(int ProfileID, bool Enable);
    }
}
