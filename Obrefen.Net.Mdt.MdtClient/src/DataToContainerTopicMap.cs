namespace Obrefen.Net.Mdt.MdtClient
{
    using System.Collections.Generic;
    using MdtClientInterfaces;

    /// <summary>
    /// A static class containing a map between data topics and container topics and
    /// a method for creating a list of containers based on a publisher Id.
    /// </summary>
    internal static class DataToContainerTopicMap
    {
        /// <summary>
        /// Gets a dictionary of Data Topic keys and Container Topic values.
        /// </summary>
        public static Dictionary<DataTopic, ContainerTopic> Map = new Dictionary<DataTopic, ContainerTopic>
		                                                         	{
		                                                         		{DataTopic.EngineeringCounter, ContainerTopic.Engineering},
		                                                         		{DataTopic.UsageCounterFileItt, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileJm, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileMisc, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileMrf, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileMrx, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileMtx, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileMw, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileRt, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileRx, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileTd, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileTx, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileSm, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileLastBilled, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileSnmp, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileX, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileModuleSchedule, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileV, ContainerTopic.Usage},
		                                                         		{DataTopic.UsageCounterFileEventStart, ContainerTopic.Usage},
		                                                         													  		{DataTopic.DeviceState, ContainerTopic.State},
		                                                         		{DataTopic.EngineState, ContainerTopic.State},
		                                                         		{DataTopic.DriverState, ContainerTopic.State},
		                                                         		{DataTopic.ContainerState, ContainerTopic.State},
		                                                         		{DataTopic.ModuleState, ContainerTopic.State},
		                                                         		{DataTopic.MdtPublisherState, ContainerTopic.State},
		                                                         		{DataTopic.MdtProxyState, ContainerTopic.State},
		                                                         		{DataTopic.MdtManifestState, ContainerTopic.State},
		                                                         													  		{DataTopic.EventForAccounting, ContainerTopic.Event},
		                                                         		{DataTopic.EventForNPA, ContainerTopic.Event},
		                                                         		{DataTopic.EventForStateInfoSharing, ContainerTopic.Event},
		                                                         													  		{DataTopic.ConfigurationActivated, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationRequested, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationEffective, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationRejection, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationMigration, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationDeviceConfigurationFile, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationInternalUpgradedConfigurationFile, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationInternalRequestFile, ContainerTopic.Configuration},
		                                                         		{DataTopic.ConfigurationInternalActivatedFile, ContainerTopic.Configuration},
		                                                         													  		{DataTopic.Engine, ContainerTopic.Capability},
		                                                         		{DataTopic.AvailableContainers, ContainerTopic.Capability},
		                                                         		{DataTopic.AvailableModules, ContainerTopic.Capability},
		                                                         		{DataTopic.ApplicationIntegrationSettings, ContainerTopic.Capability},
		                                                         													  		{DataTopic.JobStart, ContainerTopic.Job},
		                                                         		{DataTopic.JobEnd, ContainerTopic.Job},
		                                                         		{DataTopic.JobModification, ContainerTopic.Job},
		                                                         		{DataTopic.JobCreation, ContainerTopic.Job},
		                                                         		{DataTopic.JobHostSummaryFile, ContainerTopic.Job},
		                                                         													  		{DataTopic.ClearLog, ContainerTopic.Log},
		                                                         		{DataTopic.InformationalLog, ContainerTopic.Log},
		                                                         		{DataTopic.DiagnosticLog, ContainerTopic.Log},
		                                                         													  		{DataTopic.EnvironmentVariableInformation, ContainerTopic.Environment},
		                                                         													  		{DataTopic.UserCertificates, ContainerTopic.User},
		                                                         													  		{DataTopic.ApplicationData, ContainerTopic.ApplicationData}
		                                                         	};

        /// <summary>
        /// Creates a list of containers based on ID.
        /// </summary>
        /// <param name="id"> A container ID. </param>
        /// <returns> A list of containers. </returns>
        public static IEnumerable<Container> CreateContainers(string id)
        {
            // One container per ContainerTopic used as a value in Map, all sharing the same id; if
            // a topic is added to Map, a container for it must be added here too, or data for that
            // topic has no container.
            var containers = new List<Container>
                                 {
                                     new Container(ContainerTopic.Capability, id),
                                     new Container(ContainerTopic.Configuration, id),
                                     new Container(ContainerTopic.Engineering, id),
                                     new Container(ContainerTopic.Environment, id),
                                     new Container(ContainerTopic.Event, id),
                                     new Container(ContainerTopic.Job, id),
                                     new Container(ContainerTopic.Log, id),
                                     new Container(ContainerTopic.State, id),
                                     new Container(ContainerTopic.Usage, id),
                                     new Container(ContainerTopic.User, id),
                                     new Container(ContainerTopic.ApplicationData, id)
                                 };

            // A new list is built on each call, so callers can change it without affecting other
            // calls.
            return containers;
        }
    }
}
