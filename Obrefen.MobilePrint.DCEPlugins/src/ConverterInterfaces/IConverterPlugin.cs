using System;

namespace Obrefen.MobilePrint.DCEPlugins.ConverterInterfaces
{
    /// <summary>
    /// A single converter plugin is created each time the AppDomain for the converter is created (E.g. DCEService started/reloaded)
    /// </summary>
    public interface IConverterPlugin : IPluginBase
    {
        /// <summary>
        /// Create a new IConverterProcessor object for a single print job based on the JobContext
        /// </summary>
        /// <param name="JobContext">Contains relevant job information certain conversion options.</param>
        /// <returns></returns>
        IConverterProcessor CreateProcessor(ConverterJobContext JobContext);

        /// <summary>
        /// Cleanup this plugins thread and associated resources for those thread with no active jobs
        /// </summary>
        /// <param name="activeThreshold">Time to consider a thread stale</param>
        void CleanupResources(TimeSpan activeThreshold);

        /// <summary>
        /// Confirms that shared resources are available
        /// </summary>
        /// <returns>True if resources are functional, false if not</returns>
        bool VerifyResources();
    }

    /// <summary>
    /// Processor is responsible for managing the conversion of a single print job.  It is directly tied to the
    /// job context.
    /// </summary>
    public interface IConverterProcessor : IDisposable
    {
        /// <summary>
        /// Parameters passed to the processor by the DCE for the print job.
        /// </summary>
        ConverterJobContext JobContext { get; }

        /// <summary>
        /// Returns generic document information about the print job.
        /// </summary>
        /// <returns></returns>
        DocumentInfo GetInputDocumentInfo();

        /// <summary>
        /// Start the conversion process which converts the input file to an intermediate format for usage by the DCE.
        /// </summary>
        void Convert();

        /// <summary>
        /// Notifies the process that the job has been cancelled.  
        /// </summary>
        void Cancel();

        /// <summary>
        /// Notifies the process of paper scaling related information.  The process can make decisions on how the converter
        /// should scale the job based on the information provided.
        /// </summary>
        /// <param name="paperTray">Paper tray selected by the print driver.</param>
        /// <param name="paperScaling">Information from the print driver about their native scaling settings.</param>
        /// <returns></returns>
        ScalingOutput SetPaperScaling(PaperTrayInfo paperTray, DocumentInfo inputDocumentInformation, ScalingOutput paperScaling);
    }
}
