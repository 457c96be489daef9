using System.Collections.Generic;
using System.ServiceModel;
using MobilePrintingEntities = Obrefen.DeviceManagement.Entities.MobilePrinting;

namespace Obrefen.DeviceManagement.Services.Interfaces.Admin
{
    /// <summary>
    /// Sessions are allowed but not required; these operations declare no fault contract.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed)]
    public interface IMobilePrintService
    {
        [OperationContract]
        MobilePrintingEntities.MobilePrintAdmin GetSettings();

        /// <summary>
        /// Takes the whole engine list in one call.
        /// </summary>
        [OperationContract]
        void AddUpdateDocumentConversionEngines(List<MobilePrintingEntities.DocumentConversionEngine> documentConversionEngineList);

        /// <summary>
        /// Imports a batch of jobs in one call.
        /// </summary>
        [OperationContract]
        void ImportMobilePrintJobs(List<MobilePrintingEntities.MobilePrintJob> jobList);
    }

}
