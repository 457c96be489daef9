namespace DiagDDK.Proxy {
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ManageDevice_v20Client : System.ServiceModel.ClientBase<DiagDDK.Proxy.ManageDevice_v20>, DiagDDK.Proxy.ManageDevice_v20 {
        
        /// <remarks/>
        public ManageDevice_v20Client() {
        }
        
        /// <remarks/>
        public ManageDevice_v20Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <remarks/>
        public ManageDevice_v20Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public ManageDevice_v20Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public ManageDevice_v20Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceSynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceSynch(DiagDDK.Proxy.QueryDeviceSynch request) {
            return base.Channel.QueryDeviceSynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceResponseMessage QueryDeviceSynch(DiagDDK.Proxy.QueryDeviceMessage QueryDeviceSynchMessage) {
            DiagDDK.Proxy.QueryDeviceSynch inValue = new DiagDDK.Proxy.QueryDeviceSynch();
            inValue.QueryDeviceSynchMessage = QueryDeviceSynchMessage;
            DiagDDK.Proxy.QueryDeviceSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceSynch(inValue);
            return retVal.QueryDeviceResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceSynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceSynchAsync(DiagDDK.Proxy.QueryDeviceSynch request) {
            return base.Channel.QueryDeviceSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceSynchResponse> QueryDeviceSynchAsync(DiagDDK.Proxy.QueryDeviceMessage QueryDeviceSynchMessage) {
            DiagDDK.Proxy.QueryDeviceSynch inValue = new DiagDDK.Proxy.QueryDeviceSynch();
            inValue.QueryDeviceSynchMessage = QueryDeviceSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceUsageSynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceUsageSynch(DiagDDK.Proxy.QueryDeviceUsageSynch1 request) {
            return base.Channel.QueryDeviceUsageSynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceUsageResponseMessage QueryDeviceUsageSynch(DiagDDK.Proxy.QueryDeviceUsageSynchMessage QueryDeviceUsageSynchMessage) {
            DiagDDK.Proxy.QueryDeviceUsageSynch1 inValue = new DiagDDK.Proxy.QueryDeviceUsageSynch1();
            inValue.QueryDeviceUsageSynchMessage = QueryDeviceUsageSynchMessage;
            DiagDDK.Proxy.QueryDeviceUsageSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceUsageSynch(inValue);
            return retVal.QueryDeviceUsageResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceUsageSynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceUsageSynchAsync(DiagDDK.Proxy.QueryDeviceUsageSynch1 request) {
            return base.Channel.QueryDeviceUsageSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceUsageSynchResponse> QueryDeviceUsageSynchAsync(DiagDDK.Proxy.QueryDeviceUsageSynchMessage QueryDeviceUsageSynchMessage) {
            DiagDDK.Proxy.QueryDeviceUsageSynch1 inValue = new DiagDDK.Proxy.QueryDeviceUsageSynch1();
            inValue.QueryDeviceUsageSynchMessage = QueryDeviceUsageSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceUsageSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceUsageHistorySynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceUsageHistorySynch(DiagDDK.Proxy.QueryDeviceUsageHistorySynch1 request) {
            return base.Channel.QueryDeviceUsageHistorySynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceUsageHistoryResponseMessage QueryDeviceUsageHistorySynch(DiagDDK.Proxy.QueryDeviceUsageHistorySynchMessage QueryDeviceUsageHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceUsageHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceUsageHistorySynch1();
            inValue.QueryDeviceUsageHistorySynchMessage = QueryDeviceUsageHistorySynchMessage;
            DiagDDK.Proxy.QueryDeviceUsageHistorySynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceUsageHistorySynch(inValue);
            return retVal.QueryDeviceUsageHistoryResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceUsageHistorySynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceUsageHistorySynchAsync(DiagDDK.Proxy.QueryDeviceUsageHistorySynch1 request) {
            return base.Channel.QueryDeviceUsageHistorySynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceUsageHistorySynchResponse> QueryDeviceUsageHistorySynchAsync(DiagDDK.Proxy.QueryDeviceUsageHistorySynchMessage QueryDeviceUsageHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceUsageHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceUsageHistorySynch1();
            inValue.QueryDeviceUsageHistorySynchMessage = QueryDeviceUsageHistorySynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceUsageHistorySynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.SearchDeviceStatusSynchResponse DiagDDK.Proxy.ManageDevice_v20.SearchDeviceStatusSynch(DiagDDK.Proxy.SearchDeviceStatusSynch request) {
            return base.Channel.SearchDeviceStatusSynch(request);
        }
        
        public DiagDDK.Proxy.SearchDeviceStatusResponseMessage SearchDeviceStatusSynch(DiagDDK.Proxy.SearchDeviceStatusMessage SearchDeviceStatusSynchMessage) {
            DiagDDK.Proxy.SearchDeviceStatusSynch inValue = new DiagDDK.Proxy.SearchDeviceStatusSynch();
            inValue.SearchDeviceStatusSynchMessage = SearchDeviceStatusSynchMessage;
            DiagDDK.Proxy.SearchDeviceStatusSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).SearchDeviceStatusSynch(inValue);
            return retVal.SearchDeviceStatusResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.SearchDeviceStatusSynchResponse> DiagDDK.Proxy.ManageDevice_v20.SearchDeviceStatusSynchAsync(DiagDDK.Proxy.SearchDeviceStatusSynch request) {
            return base.Channel.SearchDeviceStatusSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.SearchDeviceStatusSynchResponse> SearchDeviceStatusSynchAsync(DiagDDK.Proxy.SearchDeviceStatusMessage SearchDeviceStatusSynchMessage) {
            DiagDDK.Proxy.SearchDeviceStatusSynch inValue = new DiagDDK.Proxy.SearchDeviceStatusSynch();
            inValue.SearchDeviceStatusSynchMessage = SearchDeviceStatusSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).SearchDeviceStatusSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.PingSynchResponse DiagDDK.Proxy.ManageDevice_v20.PingSynch(DiagDDK.Proxy.PingSynch request) {
            return base.Channel.PingSynch(request);
        }
        
        public DiagDDK.Proxy.PingResponseMessage PingSynch(DiagDDK.Proxy.PingMessage PingSynchMessage) {
            DiagDDK.Proxy.PingSynch inValue = new DiagDDK.Proxy.PingSynch();
            inValue.PingSynchMessage = PingSynchMessage;
            DiagDDK.Proxy.PingSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).PingSynch(inValue);
            return retVal.PingResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.PingSynchResponse> DiagDDK.Proxy.ManageDevice_v20.PingSynchAsync(DiagDDK.Proxy.PingSynch request) {
            return base.Channel.PingSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.PingSynchResponse> PingSynchAsync(DiagDDK.Proxy.PingMessage PingSynchMessage) {
            DiagDDK.Proxy.PingSynch inValue = new DiagDDK.Proxy.PingSynch();
            inValue.PingSynchMessage = PingSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).PingSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceEventSynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceEventSynch(DiagDDK.Proxy.QueryDeviceEventSynch request) {
            return base.Channel.QueryDeviceEventSynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceEventResponseMessage QueryDeviceEventSynch(DiagDDK.Proxy.QueryDeviceEventMessage QueryDeviceEventSynchMessage) {
            DiagDDK.Proxy.QueryDeviceEventSynch inValue = new DiagDDK.Proxy.QueryDeviceEventSynch();
            inValue.QueryDeviceEventSynchMessage = QueryDeviceEventSynchMessage;
            DiagDDK.Proxy.QueryDeviceEventSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceEventSynch(inValue);
            return retVal.QueryDeviceEventResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceEventSynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceEventSynchAsync(DiagDDK.Proxy.QueryDeviceEventSynch request) {
            return base.Channel.QueryDeviceEventSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceEventSynchResponse> QueryDeviceEventSynchAsync(DiagDDK.Proxy.QueryDeviceEventMessage QueryDeviceEventSynchMessage) {
            DiagDDK.Proxy.QueryDeviceEventSynch inValue = new DiagDDK.Proxy.QueryDeviceEventSynch();
            inValue.QueryDeviceEventSynchMessage = QueryDeviceEventSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceEventSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceEventHistorySynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceEventHistorySynch(DiagDDK.Proxy.QueryDeviceEventHistorySynch1 request) {
            return base.Channel.QueryDeviceEventHistorySynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceEventHistoryResponseMessage QueryDeviceEventHistorySynch(DiagDDK.Proxy.QueryDeviceEventHistorySynchMessage QueryDeviceEventHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceEventHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceEventHistorySynch1();
            inValue.QueryDeviceEventHistorySynchMessage = QueryDeviceEventHistorySynchMessage;
            DiagDDK.Proxy.QueryDeviceEventHistorySynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceEventHistorySynch(inValue);
            return retVal.QueryDeviceEventHistoryResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceEventHistorySynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceEventHistorySynchAsync(DiagDDK.Proxy.QueryDeviceEventHistorySynch1 request) {
            return base.Channel.QueryDeviceEventHistorySynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceEventHistorySynchResponse> QueryDeviceEventHistorySynchAsync(DiagDDK.Proxy.QueryDeviceEventHistorySynchMessage QueryDeviceEventHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceEventHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceEventHistorySynch1();
            inValue.QueryDeviceEventHistorySynchMessage = QueryDeviceEventHistorySynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceEventHistorySynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceInstanceSynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceInstanceSynch(DiagDDK.Proxy.QueryDeviceInstanceSynch1 request) {
            return base.Channel.QueryDeviceInstanceSynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceInstanceResponseMessage QueryDeviceInstanceSynch(DiagDDK.Proxy.QueryDeviceInstanceSynchMessage QueryDeviceInstanceSynchMessage) {
            DiagDDK.Proxy.QueryDeviceInstanceSynch1 inValue = new DiagDDK.Proxy.QueryDeviceInstanceSynch1();
            inValue.QueryDeviceInstanceSynchMessage = QueryDeviceInstanceSynchMessage;
            DiagDDK.Proxy.QueryDeviceInstanceSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceInstanceSynch(inValue);
            return retVal.QueryDeviceInstanceResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceInstanceSynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceInstanceSynchAsync(DiagDDK.Proxy.QueryDeviceInstanceSynch1 request) {
            return base.Channel.QueryDeviceInstanceSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceInstanceSynchResponse> QueryDeviceInstanceSynchAsync(DiagDDK.Proxy.QueryDeviceInstanceSynchMessage QueryDeviceInstanceSynchMessage) {
            DiagDDK.Proxy.QueryDeviceInstanceSynch1 inValue = new DiagDDK.Proxy.QueryDeviceInstanceSynch1();
            inValue.QueryDeviceInstanceSynchMessage = QueryDeviceInstanceSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceInstanceSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceInstanceHistorySynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceInstanceHistorySynch(DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1 request) {
            return base.Channel.QueryDeviceInstanceHistorySynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceInstanceHistoryResponseMessage QueryDeviceInstanceHistorySynch(DiagDDK.Proxy.QueryDeviceInstanceHistorySynchMessage QueryDeviceInstanceHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1();
            inValue.QueryDeviceInstanceHistorySynchMessage = QueryDeviceInstanceHistorySynchMessage;
            DiagDDK.Proxy.QueryDeviceInstanceHistorySynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceInstanceHistorySynch(inValue);
            return retVal.QueryDeviceInstanceHistoryResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceInstanceHistorySynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceInstanceHistorySynchAsync(DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1 request) {
            return base.Channel.QueryDeviceInstanceHistorySynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceInstanceHistorySynchResponse> QueryDeviceInstanceHistorySynchAsync(DiagDDK.Proxy.QueryDeviceInstanceHistorySynchMessage QueryDeviceInstanceHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceInstanceHistorySynch1();
            inValue.QueryDeviceInstanceHistorySynchMessage = QueryDeviceInstanceHistorySynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceInstanceHistorySynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceCommunicationSynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceCommunicationSynch(DiagDDK.Proxy.QueryDeviceCommunicationSynch1 request) {
            return base.Channel.QueryDeviceCommunicationSynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceCommunicationResponseMessage QueryDeviceCommunicationSynch(DiagDDK.Proxy.QueryDeviceCommunicationSynchMessage QueryDeviceCommunicationSynchMessage) {
            DiagDDK.Proxy.QueryDeviceCommunicationSynch1 inValue = new DiagDDK.Proxy.QueryDeviceCommunicationSynch1();
            inValue.QueryDeviceCommunicationSynchMessage = QueryDeviceCommunicationSynchMessage;
            DiagDDK.Proxy.QueryDeviceCommunicationSynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceCommunicationSynch(inValue);
            return retVal.QueryDeviceCommunicationResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceCommunicationSynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceCommunicationSynchAsync(DiagDDK.Proxy.QueryDeviceCommunicationSynch1 request) {
            return base.Channel.QueryDeviceCommunicationSynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceCommunicationSynchResponse> QueryDeviceCommunicationSynchAsync(DiagDDK.Proxy.QueryDeviceCommunicationSynchMessage QueryDeviceCommunicationSynchMessage) {
            DiagDDK.Proxy.QueryDeviceCommunicationSynch1 inValue = new DiagDDK.Proxy.QueryDeviceCommunicationSynch1();
            inValue.QueryDeviceCommunicationSynchMessage = QueryDeviceCommunicationSynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceCommunicationSynchAsync(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchResponse DiagDDK.Proxy.ManageDevice_v20.QueryDeviceCommunicationHistorySynch(DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1 request) {
            return base.Channel.QueryDeviceCommunicationHistorySynch(request);
        }
        
        public DiagDDK.Proxy.QueryDeviceCommunicationHistoryResponseMessage QueryDeviceCommunicationHistorySynch(DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchMessage QueryDeviceCommunicationHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1();
            inValue.QueryDeviceCommunicationHistorySynchMessage = QueryDeviceCommunicationHistorySynchMessage;
            DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchResponse retVal = ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceCommunicationHistorySynch(inValue);
            return retVal.QueryDeviceCommunicationHistoryResponseMessage;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchResponse> DiagDDK.Proxy.ManageDevice_v20.QueryDeviceCommunicationHistorySynchAsync(DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1 request) {
            return base.Channel.QueryDeviceCommunicationHistorySynchAsync(request);
        }
        
        public System.Threading.Tasks.Task<DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchResponse> QueryDeviceCommunicationHistorySynchAsync(DiagDDK.Proxy.QueryDeviceCommunicationHistorySynchMessage QueryDeviceCommunicationHistorySynchMessage) {
            DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1 inValue = new DiagDDK.Proxy.QueryDeviceCommunicationHistorySynch1();
            inValue.QueryDeviceCommunicationHistorySynchMessage = QueryDeviceCommunicationHistorySynchMessage;
            return ((DiagDDK.Proxy.ManageDevice_v20)(this)).QueryDeviceCommunicationHistorySynchAsync(inValue);
        }
    }
}
