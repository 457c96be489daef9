namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Internal, so only code in this assembly can change the application list.
    /// </summary>
    internal interface IEIPApplicationListDB
    {
        /// <summary>
        /// The list is tracked per device, by device ID.
        /// </summary>
        void AddEIPApplication(int deviceID, string applicationName, bool isWeblet);

        /// <summary>
        /// Removes every entry for one device at once.
        /// </summary>
        void DeleteAllEIPApplications(int deviceID);
    }
}
