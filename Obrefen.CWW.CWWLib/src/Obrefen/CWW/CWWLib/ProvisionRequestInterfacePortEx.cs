using System.CodeDom.Compiler;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System;
using System.ServiceModel;
namespace Obrefen.CWW.CWWLib {
    /// <summary>
    /// Typed client for the provisioning service. Every operation forwards to the channel that
    /// ClientBase builds from the ProvisionRequestInterfacePort contract, so the message shapes on
    /// the wire come from that interface's declarations. Calls are synchronous and block until a
    /// reply arrives or the binding's SendTimeout runs out, which raises TimeoutException. One
    /// instance holds one channel: once it faults, later calls through the same instance throw
    /// CommunicationObjectFaultedException, so a fresh instance is needed.
    /// </summary>
    public class ProvisionRequestInterfacePortEx : System.ServiceModel.ClientBase<Obrefen.CWW.CWWLib.ProvisionRequestInterfacePort>, ProvisionRequestInterfacePort {
        
        /// <summary>
        /// Reads the endpoint from the application configuration. This works only when exactly one
        /// client endpoint is configured for this contract; with none, or with more than one, WCF
        /// throws InvalidOperationException.
        /// </summary>
        public ProvisionRequestInterfacePortEx() {
        }
        
        /// <summary>
        /// endpointConfigurationName has to match the name attribute of a client endpoint element
        /// in the configuration file. Binding, address and behaviors all come from that entry.
        /// </summary>
        public ProvisionRequestInterfacePortEx(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The string address replaces the configured address, while binding and behaviors still
        /// come from the named endpoint. The string is turned into an EndpointAddress, so a
        /// malformed URI throws UriFormatException here rather than at call time.
        /// </summary>
        public ProvisionRequestInterfacePortEx(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but a prebuilt EndpointAddress can also carry identity and
        /// address headers.
        /// </summary>
        public ProvisionRequestInterfacePortEx(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Nothing is read from configuration. The caller's binding alone has to match the SOAP
        /// version, transport and security the service expects.
        /// </summary>
        public ProvisionRequestInterfacePortEx(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// This attribute block is repeated unchanged on every operation. Rpc style with Encoded
        /// use serializes parameters through XmlSerializer using SOAP section 5 encoding. That
        /// serializer must know in advance every type that can appear at runtime, which is why the
        /// same known-type list sits on each call. A type missing from the list fails to serialize
        /// or deserialize when it shows up. Action is empty, so no SOAP action value is sent. The
        /// return part is named "result".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB[] deRegisterProxyDevice(string proxyLoginID, string[] deviceSerialNumber) {
            return base.Channel.deRegisterProxyDevice(proxyLoginID, deviceSerialNumber);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public bool processSubscribedServices(string hostControllerID, string iOTSerialNumber) {
            return base.Channel.processSubscribedServices(hostControllerID, iOTSerialNumber);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public string updateServiceArgs(Obrefen.CWW.CWWLib.ServiceArgsJB svcArgsJB) {
            return base.Channel.updateServiceArgs(svcArgsJB);
        }
        
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationEventJB[] getRegistrationEvent(string sourceSystemID) {
            return base.Channel.getRegistrationEvent(sourceSystemID);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.OrderEventJB[] getOrderEvent(string sourceSystemID, string orderID) {
            return base.Channel.getOrderEvent(sourceSystemID, orderID);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB deRegisterProxy(string proxyLoginID) {
            return base.Channel.deRegisterProxy(proxyLoginID);
        }

        /// <summary>
        /// bundleId is a long, the same width that submitBundle returns and submitPolicy takes.
        /// Narrowing it to int would cut off ids above 2,147,483,647. orderId and orderItemId are
        /// plain ints here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public string getPlatformDownload(long bundleId, int orderId, int orderItemId, string deviceSerialNumber) {
            return base.Channel.getPlatformDownload(bundleId, orderId, orderItemId, deviceSerialNumber);
        }

        /// <summary>
        /// Registers a single device by serial number. registerDeviceV2 sends a PhysicalDeviceInfo
        /// record instead of a bare serial.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB registerDevice(string deviceSerialNumber) {
            return base.Channel.registerDevice(deviceSerialNumber);
        }
        
        /// <summary>
        /// Takes the same four arguments as deRegisterSponsorHost, in the same order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB registerSponsorHost(string srcSysID, string hostName, string desc, string org) {
            return base.Channel.registerSponsorHost(srcSysID, hostName, desc, org);
        }
        
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.SyncResponseJB syncDeviceRequest(string deviceSerialNumber) {
            return base.Channel.syncDeviceRequest(deviceSerialNumber);
        }

        /// <summary>
        /// Batch form taking PhysicalDeviceInfo records instead of bare serials. The whole array
        /// travels in one request, and the reply comes back as one array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB[] registerProxyDeviceV2(string proxyLoginID, Obrefen.CWW.CWWLib.PhysicalDeviceInfo[] physicalDeviceInfo) {
            return base.Channel.registerProxyDeviceV2(proxyLoginID, physicalDeviceInfo);
        }

        /// <summary>
        /// Restores one device by serial number. restoreProxyDevices does the same keyed by a proxy
        /// login instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.SyncResponseJB restoreDevice(string deviceSerialNumber) {
            return base.Channel.restoreDevice(deviceSerialNumber);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.SyncResponseJB restoreProxyDevices(string proxyLoginID) {
            return base.Channel.restoreProxyDevices(proxyLoginID);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB deRegisterDevice(string deviceSerialNumber) {
            return base.Channel.deRegisterDevice(deviceSerialNumber);
        }

        /// <summary>
        /// All serial numbers go in one request and come back in one response. A long array can
        /// push the reply past the binding's MaxReceivedMessageSize. That surfaces as a
        /// CommunicationException rather than a partial result. The same limit applies to the other
        /// calls that take string[] serial lists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.ReturnStatusInfoJB[] isDeviceDCSRegistered(string[] deviceSerialNumber) {
            return base.Channel.isDeviceDCSRegistered(deviceSerialNumber);
        }

        /// <summary>
        /// Sets the user name and password that the channel factory attaches to calls. Macaddress
        /// becomes the user name and strcode the password. This must run before the first operation
        /// call. The first use of Channel opens the channel factory, and after that its credentials
        /// are read-only, so assigning them throws InvalidOperationException. Whether these values
        /// are actually sent depends on the security mode of the binding in use.
        /// </summary>
        public void SetUserDetails(string Macaddress, string strcode)
        {
            this.ChannelFactory.Credentials.UserName.UserName = Macaddress;
            this.ChannelFactory.Credentials.UserName.Password = strcode;
            this.ClientCredentials.UserName.Password = strcode; this.ClientCredentials.UserName.UserName = Macaddress;
        }
        /// <summary>
        /// Single-device form of registerProxyDeviceV2 that needs no proxy login.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB registerDeviceV2(Obrefen.CWW.CWWLib.PhysicalDeviceInfo physicalDeviceInfo) {
            return base.Channel.registerDeviceV2(physicalDeviceInfo);
        }
        
        /// <summary>
        /// The reply is parsed as xsd:dateTime. When the service includes an offset, XmlSerializer
        /// converts the value to local time with DateTimeKind.Local. Compare it with other DateTime
        /// values only after normalising the kind.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public System.DateTime getLastSyncTime(string deviceSerialNumber) {
            return base.Channel.getLastSyncTime(deviceSerialNumber);
        }

        /// <summary>
        /// Cancels a whole order and returns an array of status entries. cancelOrderItem cancels a
        /// single item and returns a single entry.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.ReturnStatusInfoJB[] cancelOrder(int orderId, string sourceSystemId) {
            return base.Channel.cancelOrder(orderId, sourceSystemId);
        }

        /// <summary>
        /// Takes the same four arguments, in the same order, as registerSponsorHost.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB deRegisterSponsorHost(string srcSysID, string hostName, string desc, string org) {
            return base.Channel.deRegisterSponsorHost(srcSysID, hostName, desc, org);
        }

        /// <summary>
        /// Sends the same SyncStatusJB payload type as syncDeviceStatus, but through a separate
        /// operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public string syncProxyStatus(Obrefen.CWW.CWWLib.SyncStatusJB[] syncStatusJB) {
            return base.Channel.syncProxyStatus(syncStatusJB);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.ReturnStatusInfoJB[] getConnectionType(string[] deviceSerialNumber) {
            return base.Channel.getConnectionType(deviceSerialNumber);
        }

        /// <summary>
        /// The DateTime kind of beginDatetime and endDatetime decides what is written. Utc adds
        /// "Z", Local adds the machine's offset, and Unspecified adds no offset. A window built
        /// from Unspecified values is read in whatever zone the service assumes. orderId and
        /// orderItemId are strings in this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.OrderEventJB[] getOrderEventQuery(string orderId, string orderItemId, System.DateTime beginDatetime, System.DateTime endDatetime, string svcName, string svcAction) {
            return base.Channel.getOrderEventQuery(orderId, orderItemId, beginDatetime, endDatetime, svcName, svcAction);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB registerProxy(string proxyLoginID) {
            return base.Channel.registerProxy(proxyLoginID);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public string syncDeviceStatus(Obrefen.CWW.CWWLib.SyncStatusJB[] syncStatusJB) {
            return base.Channel.syncDeviceStatus(syncStatusJB);
        }
        
        /// <summary>
        /// Takes bare serial numbers. registerProxyDeviceV2 is the variant that carries
        /// PhysicalDeviceInfo records.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationRespJB[] registerProxyDevice(string proxyLoginID, string[] deviceSerialNumber) {
            return base.Channel.registerProxyDevice(proxyLoginID, deviceSerialNumber);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.ReturnStatusInfoJB[] getRawSerialNumbers(string[] deviceSerialNumber) {
            return base.Channel.getRawSerialNumbers(deviceSerialNumber);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.ServiceListResponseJB[] getCurrentServiceList(string[] deviceSerialNumber) {
            return base.Channel.getCurrentServiceList(deviceSerialNumber);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.ReturnStatusInfoJB cancelOrderItem(int orderId, int orderItemId, string sourceSystemId) {
            return base.Channel.cancelOrderItem(orderId, orderItemId, sourceSystemId);
        }

        /// <summary>
        /// bundleId is a long to match the value submitBundle returns. All device serials go in one
        /// request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public int submitPolicy(long bundleId, string[] deviceSerialNos) {
            return base.Channel.submitPolicy(bundleId, deviceSerialNos);
        }

        /// <summary>
        /// The whole OrderJB graph is serialized with encoded rules. Every derived type reachable
        /// from it must be in the known-type list above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.OrderItemSummaryJB[] createOrder(Obrefen.CWW.CWWLib.OrderJB orderJB) {
            return base.Channel.createOrder(orderJB);
        }

        /// <summary>
        /// Same DateTimeKind rule as getOrderEventQuery. Build both ends of the window with the
        /// same kind, or the window shifts by the local offset.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.RegistrationEventJB[] getRegistrationEventQuery(System.DateTime beginDatetime, System.DateTime endDatetime, string deviceSerialNumber) {
            return base.Channel.getRegistrationEventQuery(beginDatetime, endDatetime, deviceSerialNumber);
        }

        /// <summary>
        /// submitDateTime is written with an offset that depends on its DateTimeKind, as in the
        /// event queries. The long returned is what getPlatformDownload and submitPolicy take as
        /// bundleId. All locales go in one array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public long submitBundle(string fileName, string bundleType, string bundleDesc, string version, string submitter, System.DateTime submitDateTime, string serviceName, string[] locales) {
            return base.Channel.submitBundle(fileName, bundleType, bundleDesc, version, submitter, submitDateTime, serviceName, locales);
        }

        [System.ServiceModel.OperationContractAttribute(Action="")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemSummaryJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.Property))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderItemJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceListResponseJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncStatusJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.ServiceActionParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.BundleParmsProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.SyncResponseTransactionJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.OrderEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.RegistrationEventJB))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrefen.CWW.CWWLib.DeviceServiceArgs))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="result")]
        public Obrefen.CWW.CWWLib.SyncResponseJB syncProxyRequest(string proxyLoginID) {
            return base.Channel.syncProxyRequest(proxyLoginID);
        }
    }
}
