using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// This is the interface between the PrintDriver and DCE
    /// A new instance of this is created for each print job
    /// </summary>
    public interface IPrintDriverIntf : IDisposable
    {
        #region properties
        /// <summary>
        /// Name of the print queue that has been selected
        /// </summary>
        string PrintQueueName { get; }

        /// <summary>
        /// Printer model name selected by the job
        /// </summary>
        string ModelName { get; }

        /// <summary>
        /// Printer Sys OID selected by the job
        /// </summary>
        string SysObjectID { get; }

        /// <summary>
        /// All the Accounting options for this PrintQueue
        /// </summary>
        ReadOnlyCollection<KeyValuePair<string, Object>> Accounting { get; }

        /// <summary>
        /// All the banner page properties for this print queue
        /// </summary>
        ReadOnlyCollection<KeyValuePair<string, Object>> BannerPage { get; }

        /// <summary>
        /// All the paper scaling options for this print queue
        /// </summary>
        ReadOnlyCollection<KeyValuePair<string, Object>> PaperScaling { get; }

        /// <summary>
        /// All the general options configurations on this print queue
        /// </summary>
        ReadOnlyCollection<KeyValuePair<string, Object>> General { get; }
        #endregion

        #region methods
        /// <summary>
        /// Generic method to Set the selected printer properties.
        /// </summary>
        /// <param name="propName"></param>
        /// <param name="propValue"></param>
        void SetProperty(string propName, Object propValue);

        /// <summary>
        /// Generic method to retrieve any valid printer property currently selected
        /// </summary>
        /// <returns></returns>
        Object GetProperty(string propName);

        /// <summary>
        /// Commits any changes to the print queue stubs, as well as the job stub
        /// </summary>
        void Commit();

        /// <summary>
        /// Calls the Print Driver object to update the JobInformationElementV2.xml in FRDP and external-resources-v2.xml
        /// in GDP and let the Print Driver handle the XML updation
        /// </summary>
        /// 
        /// <param name="ContentPath">Text representing the file with the external resources XML</param>
        void UpdateModels(string ContentPath);
        #endregion
    }
}
