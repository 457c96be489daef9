using System.Collections.Generic;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// This is the main interface between the Print Driver and DCE
    /// </summary>
    public interface IPrintDriverMgr
    {
        /// <summary>
        /// Gets the version of the Printer Driver
        /// </summary>
        /// <returns></returns>
        string GetDriverVersion();
        /// <summary>
        /// Returns TRUE if the ModelName has a directory with a valid printcap.xml file
        /// </summary>
        /// <param name="ModelName"></param>
        /// <returns></returns>
        bool IsPrinterModelValid(string ModelName);

        /// <summary>
        /// Returns TRUE if the SysObjectID has a printcap.xml file in the printcap directory.
        /// </summary>
        /// <param name="SysObjectID"></param>
        /// <returns></returns>
        bool IsPrinterSysObjectIDValid(string SysObjectID);

        /// <summary>
        /// Get the mapping between SysOId &amp; Printer DisplayNames
        /// </summary>
        /// <returns></returns>
        IList<KeyValuePair<string, string>> GetSysObjectIDModelMap();

        /// <summary>
        /// Updates installed print queues.  Only run when upgrading DCE.
        /// </summary>
        /// <param name="numberOfQueues">printQueueCount - 1</param>
        void SetupPrintQueues(int numberOfQueues);

        /// <summary>
        /// Get a list of the installed print queue names.
        /// </summary>
        /// <returns></returns>
        IList<string> GetPrintQueueNames();

        /// <summary>
        /// Calls the Print Driver object to update the JobInformationElementV2.xml in FRDP 
        /// and external-resources-v2.xml in GDP and let the Print Driver handle the XML updation
        /// </summary>
        /// <param name="path">Text representing the file with the external resources XML</param>
        /// <returns>List of printer models whose printcaps were updated.</returns>
        List<string> UpdateModels(string path);
    }
}
