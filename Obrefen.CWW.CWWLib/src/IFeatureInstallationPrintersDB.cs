namespace Obrefen.CWW.CWWLib
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Collections.Generic;

    /// <summary>
    /// Interface for accessing the FeatureInstallationPrinters.
    /// </summary>
    internal interface IFeatureInstallationPrintersDB
    {
        /// <summary>
        /// A printer is recorded against one settings row (fis_id) with a send status.
        /// </summary>
        void addPrinter(int fis_id, int p_printerID, int fip_sendStatus);
        /// <summary>
        /// Changes the status of the printer already recorded for the given fis_id.
        /// </summary>
        void setPrinterStatus(int fis_id, int p_printerID, int fip_sendStatus);

        /// <summary>
        /// Returns the printer IDs recorded for one settings row.
        /// </summary>
        List<int> getPrinterListById(int fis_id);

        /// <summary>
        /// Removes every printer recorded for the settings row.
        /// </summary>
        void removePrinterBySettingId(int fis_id);

        /// <summary>
        /// Removes the printer from every settings row it appears in.
        /// </summary>
        void removePrinterByPrinterId(int p_printerID);

        /// <summary>
        /// Removes rows across all settings rows that hold the given send status.
        /// </summary>
        void removePrinterByStatus(int fip_sendStatus);

        /// <summary>
        /// Keyed by printer IP string, with the send status as the value.
        /// </summary>
        Dictionary<string, int> getPrinterIP_Stat_ById(int fis_id);

        /// <summary>
        /// Returns the send status of one printer within one settings row.
        /// </summary>
        int getPrinterFileSendStat(int fis_id, int p_printerID);
        /// <summary>
        /// Returns a count, not a list.
        /// </summary>
        int getCompletedPrinters(int fis_id);
    }
}
