using System;
using System.Collections.Generic;

namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// One printer per print job, created through the IPrintDriverPlugin factory methods. Dispose
    /// it when the job ends.
    /// </summary>
    public interface IPrinter : IDisposable
    {
        #region properties

        /// <summary>
        /// Name of the print queue that should be associated with this printer
        /// </summary>
        string PrintQueueName { get; }

        /// <summary>
        /// Printer model name selected by the job
        /// </summary>
        string ModelName { get; }

        /// <summary>
        /// Printcap version field.
        /// </summary>
        string Version { get; }
        #region Banner Page
        /// <summary>
        /// Banner page values and information.
        /// </summary>
        PrintDriverBannerPage BannerPage { get; set; }
        #endregion

        #region Paper Scaling Interface
        /// <summary>
        /// Paper scaling values and status.
        /// </summary>
        PrintDriverPaperScaling PaperScaling { get; set; }
        #endregion

        /// <summary>
        /// Print job color.
        /// </summary>
        string Color { get; set; }

        /// <summary>
        /// Output staple option.
        /// </summary>
        string Staple { get; set; }

        /// <summary>
        /// Duplex option.
        /// </summary>
        string Duplex { get; set; }

        /// <summary>
        /// Number of desired copies.
        /// </summary>
        int Copies { get; set; }

        /// <summary>
        /// Embedded font settings.
        /// </summary>
        bool EmbedFonts { get; set; }
        #endregion

        #region methods

        /// <summary>
        /// A generic set value based on a named string for any custom properties
        /// </summary>
        /// <param name="propName">The string name of the custom property.</param>
        /// <param name="propValue">New value for the custom property.</param>
        void SetCustomProperty(string propName, Object propValue);

        /// <summary>
        /// A generic retrieval value based on a named string for any custom properties
        /// </summary>
        /// <param name="propName">The string name of the custom property.</param>
        /// <returns>Value of custom property as a generic object.</returns>
        Object GetCustomProperty(string propName);


        /// <summary>
        /// Returns property names under IntegrationPrintSettings &amp; PrintTimingSettings node which supports setting custom properties
        /// </summary>
        /// <returns></returns>
        IList<string> GetSupportedCustomPropertyNames();

        /// <summary>
        /// Ability retrieve a copy of the list of accounting systems supported by the driver
        /// </summary>
        /// <returns></returns>
        IList<PrintDriverAccountingSystem> GetAccountingSystems();

        /// <summary>
        /// Ability set the selected accounting system and user code for this particular job
        /// If the accounting system passed in is null, the accounting system will be disabled
        /// </summary>
        /// <param name="account">Accountin system to use for job</param>
        void SetAccounting(PrintDriverAccountingSystem account);

        /// <summary>
        /// Get a new instance of a fully parametrized accounting object pulled from the set of available accounting objects.
        /// </summary>
        /// <param name="name">name of param to retrieve</param>
        /// <returns></returns>
        PrintDriverAccountingSystem GetAccounting(string name);

        /// <summary>
        /// Verify that the blob represents an accounting system in the printer driver and create the accounting string
        /// </summary>
        /// <param name="blob">base64 accounting blob</param>
        /// <returns></returns>
        PrintDriverAccountingSystem GenerateAccountingSystem(string blob);

        /// <summary>
        /// Apply any updated printer configuration settings to the print queue stub
        /// </summary>
        /// <param name="commitedPropertyCollection">Contains com.obrefen.cps.cpss.PrintTimingSettings properties that are successfully committed.</param>
        /// <param name="failedPropertyCollection">Contains com.obrefen.cps.cpss.PrintTimingSettings properties that fail to get committed.</param>
        void Commit(out IList<string> commitedPropertyCollection, out IList<KeyValuePair<string, Exception>> failedPropertyCollection);

        /// <summary>
        /// Reset all defaults
        /// </summary>
        void ResetDefaults();

        /// <summary>
        /// Apply an action property.  Actions are considered "one shot" type changes to be performed.
        /// </summary>
        /// <param name="actionName">Name of the action.</param>
        /// <param name="actionValue">Action Parameter.</param>
        /// <returns>Return value if any, if no return value, should return null or empty string.</returns>
        object ApplyAction(string actionName, object actionValue);
        #endregion
    }

    /// <summary>
    /// Printers that support the extended settings implement this as well. Callers test for it with
    /// a type check before they use Extended.
    /// </summary>
    public interface IPrinterExtended : IPrinter, IDisposable
    {
        /// <summary>
        /// May be null if the driver offers no extended settings.
        /// </summary>
        PrintDriverExtended Extended { get; set; }   
    }
}
