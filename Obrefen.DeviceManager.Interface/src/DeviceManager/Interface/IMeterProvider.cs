using System;
using System.Collections.Generic;

namespace Obrefen.DeviceManager.Interface
{
    /// <summary>
    /// The interface for accessing the monthly meter read provider.
    /// </summary>
    public interface IMeterProvider
    {

        /// <summary>
        /// Initializes this provider with the specified path for its data file.
        /// This method needs to be called prior to using any other method of this
        /// interface.
        /// </summary>
        /// <param name="fileLocation">The location of the template file.</param>
        void init(string fileLocation);

        /// <summary>
        /// Frees any memory objects allocated in this library.
        /// </summary>
        void uninit();

        /// <summary>
        /// Get list of data files needed by the provider.
        /// </summary>
        /// <returns>The data file names.</returns>
        string[] getDataFileNames();

        /// <summary>
        /// Get all known counter values for the given device.
        /// </summary>
            /// <param name="printer">The printer object to query.</param>
        /// <param name="EndDate">The last day of the month for the meter read being invoked.</param>
        /// <returns>List of values per counter.</returns>
		MeterRead[] getMeterReads(PrinterObject printer, DateTime EndDate);
    }
}
