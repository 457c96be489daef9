namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Data;

    /// <summary>
    /// Interface for accessing the FeatureInstallationSettings.
    /// </summary>
    internal interface IFeatureInstallationSettingsDB
    {
        /// <summary>
        /// Returns the fis_id of the new row, which the other members take as their key.
        /// </summary>
        int saveFeatureInstallationSettings(string sfileName, string sfilePath, int totalPrinters, int appliedPrinters, DateTime duploadTime, int status);

        /// <summary>
        /// Rewrites all fields of the row named by fis_id.
        /// </summary>
        void updateFeatureInstallationSettings(int fis_id, string sfileName, string sfilePath, int totalPrinters, int appliedPrinters, DateTime duploadTime, int status);

        /// <summary>
        /// Changes only the status, leaving the other fields as they stand.
        /// </summary>
        void setStatus(int fis_id, int status);

        /// <summary>
        /// The caller owns the returned reader.
        /// </summary>
        IDataReader getFeatureInstallationSettingById(int fis_id);

        /// <summary>
        /// The printers recorded under this fis_id live in a separate store and are removed with
        /// removePrinterBySettingId.
        /// </summary>
        void deleteFeatureInstallationSettingById(int fis_id);

        /// <summary>
        /// Returns the file path stored for the row.
        /// </summary>
        string getFilePathById(int fis_id);
    }
}
