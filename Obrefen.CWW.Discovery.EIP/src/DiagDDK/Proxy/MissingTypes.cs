// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace DiagDDK.Proxy {

    [System.SerializableAttribute()]
    public partial class ExecutionContext {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceCommunicationHistoryResponse {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class ProxyConfiguration {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceUsageHistorySynchMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceUsageHistorySynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceUsageHistoryResponseMessage QueryDeviceUsageHistoryResponseMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchDeviceStatusSynch {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.SearchDeviceStatusMessage SearchDeviceStatusSynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchDeviceStatusSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.SearchDeviceStatusResponseMessage SearchDeviceStatusResponseMessage;

    }

    [System.ServiceModel.ServiceContractAttribute()]
    public interface ManageDevice_v20 {
        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceSynchResponse QueryDeviceSynch(DiagDDK.Proxy.QueryDeviceSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceSynchResponse> QueryDeviceSynchAsync(DiagDDK.Proxy.QueryDeviceSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceUsageSynchResponse QueryDeviceUsageSynch(DiagDDK.Proxy.QueryDeviceUsageSynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceUsageSynchResponse> QueryDeviceUsageSynchAsync(DiagDDK.Proxy.QueryDeviceUsageSynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceUsageHistorySynchResponse QueryDeviceUsageHistorySynch(DiagDDK.Proxy.QueryDeviceUsageHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceUsageHistorySynchResponse> QueryDeviceUsageHistorySynchAsync(DiagDDK.Proxy.QueryDeviceUsageHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.SearchDeviceStatusSynchResponse SearchDeviceStatusSynch(DiagDDK.Proxy.SearchDeviceStatusSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.SearchDeviceStatusSynchResponse> SearchDeviceStatusSynchAsync(DiagDDK.Proxy.SearchDeviceStatusSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.PingSynchResponse PingSynch(DiagDDK.Proxy.PingSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.PingSynchResponse> PingSynchAsync(DiagDDK.Proxy.PingSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceEventSynchResponse QueryDeviceEventSynch(DiagDDK.Proxy.QueryDeviceEventSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceEventSynchResponse> QueryDeviceEventSynchAsync(DiagDDK.Proxy.QueryDeviceEventSynch request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceEventHistorySynchResponse QueryDeviceEventHistorySynch(DiagDDK.Proxy.QueryDeviceEventHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceEventHistorySynchResponse> QueryDeviceEventHistorySynchAsync(DiagDDK.Proxy.QueryDeviceEventHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceInstanceSynchResponse QueryDeviceInstanceSynch(DiagDDK.Proxy.QueryDeviceInstanceSynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceInstanceSynchResponse> QueryDeviceInstanceSynchAsync(DiagDDK.Proxy.QueryDeviceInstanceSynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceInstanceHistorySynchResponse QueryDeviceInstanceHistorySynch(DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceInstanceHistorySynchResponse> QueryDeviceInstanceHistorySynchAsync(DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceCommunicationSynchResponse QueryDeviceCommunicationSynch(DiagDDK.Proxy.QueryDeviceCommunicationSynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceCommunicationSynchResponse> QueryDeviceCommunicationSynchAsync(DiagDDK.Proxy.QueryDeviceCommunicationSynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchResponse QueryDeviceCommunicationHistorySynch(DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1 request);

        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchResponse> QueryDeviceCommunicationHistorySynchAsync(DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1 request);

    }

    [System.SerializableAttribute()]
    public partial class SearchDeviceStatusMessage {
    }

    [System.SerializableAttribute()]
    public partial class SearchDeviceStatusResponseMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.PingResponseMessage PingResponseMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PingSynch {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.PingMessage PingSynchMessage;

    }

    [System.SerializableAttribute()]
    public partial class PingResponseMessage {
    }

    [System.SerializableAttribute()]
    public partial class PingMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceEventSynch {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceEventMessage QueryDeviceEventSynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceEventSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceEventResponseMessage QueryDeviceEventResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceEventResponseMessage {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceEventMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceEventHistorySynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceEventHistorySynchMessage QueryDeviceEventHistorySynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceEventHistorySynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceEventHistoryResponseMessage QueryDeviceEventHistoryResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceEventHistorySynchMessage {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceEventHistoryResponseMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceInstanceSynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceInstanceSynchMessage QueryDeviceInstanceSynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceInstanceSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceInstanceResponseMessage QueryDeviceInstanceResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceInstanceSynchMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceInstanceHistorySynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceInstanceHistorySynchMessage QueryDeviceInstanceHistorySynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceInstanceHistorySynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceInstanceHistoryResponseMessage QueryDeviceInstanceHistoryResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceInstanceHistoryResponseMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceCommunicationSynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceCommunicationSynchMessage QueryDeviceCommunicationSynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceCommunicationSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceCommunicationResponseMessage QueryDeviceCommunicationResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceCommunicationSynchMessage {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceCommunicationResponseMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceCommunicationHistorySynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchMessage QueryDeviceCommunicationHistorySynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceCommunicationHistorySynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceCommunicationHistoryResponseMessage QueryDeviceCommunicationHistoryResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceCommunicationHistorySynchMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceSynch {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceMessage QueryDeviceSynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceResponseMessage QueryDeviceResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceResponseMessage {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceUsageSynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceUsageSynchMessage QueryDeviceUsageSynchMessage;

    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceUsageSynchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceUsageResponseMessage QueryDeviceUsageResponseMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceUsageResponseMessage {
    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceUsageSynchMessage {
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class QueryDeviceUsageHistorySynch1 {
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public DiagDDK.Proxy.QueryDeviceUsageHistorySynchMessage QueryDeviceUsageHistorySynchMessage;

    }

    [System.SerializableAttribute()]
    public partial class QueryDeviceUsageHistoryResponseMessage {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPrinterConsoleCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPrinterResourceDetailCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryLicenseCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistorySystemCapabilityCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryMachineModuleConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPlatformInformationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPrinterSoftwareCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryDeviceNetworkConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistorySystemSettingCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPolicyCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryGenericSettingCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryInstalledComponentCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryEnvironmentCriteria {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryJobCriteria {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryLogCriteria {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryHostSystemCriteria {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class DeviceInstanceHistoryAggregatorOptionEnum {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceProxySoftwareConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceProxyHardwareConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceProxyNetworkConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceProxyIdentityCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceEventLogCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceJamLogCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceConfiguration {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryCRUUsageCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryTotalUsageCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryProxyConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryCounterCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryOutputBinLevelCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPaperTrayLevelCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryFinisherSupplyCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPrintHeadCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryAreaCoverageCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryMediaSizeHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryMediaSourceHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryMediaTypeHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPowerOnHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryTrayInsertHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistorySupplyCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPrinterStateCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryFeatureStateCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryNVMCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryLocationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryFaultHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryAlertCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryProductivityCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryFaultCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryLockOutCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryMachineEventCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryHFSICriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryPartReplacementCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceJobLengthByPagesDistributionCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceProductivityCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHFSICriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstancePartReplacementCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceJobQuantityBySetDistributionCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceCRUUsageCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceTotalUsageCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceCounterCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceOutputBinLevelCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstancePaperTrayLevelCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceFinisherSupplyCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstancePrintHeadCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceAreaCoverageCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceMediaSizeHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceMediaSourceHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceRunLengthDistributionCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceMediaTypeHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstancePowerOnHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceTrayInsertHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceSupplyCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceScanJobDistributionCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstancePrinterStateCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceFeatureStateCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceNVMCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceLocationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceFaultHistogramCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceOperatingConditionCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceProxyConfigurationCriterion {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceCapabilityList {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public partial class DeviceConfigurationList {
    }
}
