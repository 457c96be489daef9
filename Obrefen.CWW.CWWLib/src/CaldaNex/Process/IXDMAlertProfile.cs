namespace CaldaNex.Process
{
    /// <summary>
    /// Interface between Obrefen Device Client and Obrefen Device Manager to Store Alert Profiles in SQL Server
    /// </summary>
    public interface IXDMAlertProfile
    {
        #region Public Methods

        /// <summary>
        /// Stores the Alert Profiles in the SQL Server. 
        /// Storing Alert Profiles is used to Supported Events Notification
        /// </summary>
        /// <param name="aps"></param>
        void StoreAlerts(Obrefen.GALDELOR.RemoteDeviceManagement.AlertProfileType[] aps);

        #endregion Public Methods
    }
}
