using Obrefen.DeviceManagement.Business.Devices.MobilePrint;
using Obrefen.DeviceManagement.Business.Logging;
using Obrefen.DeviceManagement.Entities.MobilePrinting;
using Obrefen.DeviceManagement.Services.Interfaces.Admin;
using System;
using System.Collections.Generic;

namespace Obrefen.DeviceManagement.Services.Admin
{
    /// <summary>
    /// Service class that exposes the MPS interfaces to the devices
    /// </summary>
    public class MobilePrint : IMobilePrintService
    {
        public MobilePrintAdmin GetSettings()
        {
            return Obrefen.DeviceManagement.Business.MobilePrinting.MobilePrintManager.GetAdminSettings();
        }

        /// <summary>
        /// No exception handling here, so errors reach WCF as they are.
        /// </summary>
        public void AddUpdateDocumentConversionEngines(List<DocumentConversionEngine> documentConversionEngineList)
        {
            MobilePrintManager.AddUpdateDocumentConversionEngineList(documentConversionEngineList);
        }

        /// <summary>
        /// Imports a batch of mobile print jobs. A failure is logged here and then thrown again, so
        /// the caller still sees the error.
        /// </summary>
        public void ImportMobilePrintJobs(List<MobilePrintJob> jobList)
        {
            try
            {
                MobilePrintManager.ImportMobilePrintJobs(jobList);
            }
            catch (Exception ex)
            {
                LogAppMessage.LogError(ex);
                throw ex;
            }
        }
    }
}
