namespace Obrefen.EIP.SNMP {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.CodeDom.Compiler;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WSSNMPPortClient : System.ServiceModel.ClientBase<Obrefen.EIP.SNMP.WSSNMPPort>, Obrefen.EIP.SNMP.WSSNMPPort {
        
        public WSSNMPPortClient() {
        }
        
        public WSSNMPPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSSNMPPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSSNMPPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSSNMPPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.GetInterfaceVersionResponse Obrefen.EIP.SNMP.WSSNMPPort.GetInterfaceVersion(Obrefen.EIP.SNMP.GetInterfaceVersionRequest request) {
            return base.Channel.GetInterfaceVersion(request);
        }

        public Obrefen.EIP.SNMP.GetInterfaceVersionResponseType GetInterfaceVersion(Obrefen.EIP.SNMP.GetInterfaceVersionRequestType GetInterfaceVersionRequest1) {
            Obrefen.EIP.SNMP.GetInterfaceVersionRequest inValue = new Obrefen.EIP.SNMP.GetInterfaceVersionRequest();
            inValue.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
            Obrefen.EIP.SNMP.GetInterfaceVersionResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetInterfaceVersion(inValue);
            return retVal.GetInterfaceVersionResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetInterfaceVersionResponse> Obrefen.EIP.SNMP.WSSNMPPort.GetInterfaceVersionAsync(Obrefen.EIP.SNMP.GetInterfaceVersionRequest request) {
            return base.Channel.GetInterfaceVersionAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetInterfaceVersionResponse> GetInterfaceVersionAsync(Obrefen.EIP.SNMP.GetInterfaceVersionRequestType GetInterfaceVersionRequest1) {
            Obrefen.EIP.SNMP.GetInterfaceVersionRequest inValue = new Obrefen.EIP.SNMP.GetInterfaceVersionRequest();
            inValue.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetInterfaceVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.GetResponse Obrefen.EIP.SNMP.WSSNMPPort.Get(Obrefen.EIP.SNMP.GetRequest request) {
            return base.Channel.Get(request);
        }

        public Obrefen.EIP.SNMP.GetResponseType Get(Obrefen.EIP.SNMP.GetRequestType GetRequest1) {
            Obrefen.EIP.SNMP.GetRequest inValue = new Obrefen.EIP.SNMP.GetRequest();
            inValue.GetRequest1 = GetRequest1;
            Obrefen.EIP.SNMP.GetResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).Get(inValue);
            return retVal.GetResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetResponse> Obrefen.EIP.SNMP.WSSNMPPort.GetAsync(Obrefen.EIP.SNMP.GetRequest request) {
            return base.Channel.GetAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetResponse> GetAsync(Obrefen.EIP.SNMP.GetRequestType GetRequest1) {
            Obrefen.EIP.SNMP.GetRequest inValue = new Obrefen.EIP.SNMP.GetRequest();
            inValue.GetRequest1 = GetRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.GetNextResponse Obrefen.EIP.SNMP.WSSNMPPort.GetNext(Obrefen.EIP.SNMP.GetNextRequest request) {
            return base.Channel.GetNext(request);
        }

        public Obrefen.EIP.SNMP.GetResponseType GetNext(Obrefen.EIP.SNMP.GetRequestType GetNextRequest1) {
            Obrefen.EIP.SNMP.GetNextRequest inValue = new Obrefen.EIP.SNMP.GetNextRequest();
            inValue.GetNextRequest1 = GetNextRequest1;
            Obrefen.EIP.SNMP.GetNextResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetNext(inValue);
            return retVal.GetNextResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetNextResponse> Obrefen.EIP.SNMP.WSSNMPPort.GetNextAsync(Obrefen.EIP.SNMP.GetNextRequest request) {
            return base.Channel.GetNextAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetNextResponse> GetNextAsync(Obrefen.EIP.SNMP.GetRequestType GetNextRequest1) {
            Obrefen.EIP.SNMP.GetNextRequest inValue = new Obrefen.EIP.SNMP.GetNextRequest();
            inValue.GetNextRequest1 = GetNextRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetNextAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.SetResponse Obrefen.EIP.SNMP.WSSNMPPort.Set(Obrefen.EIP.SNMP.SetRequest request) {
            return base.Channel.Set(request);
        }

        public Obrefen.EIP.SNMP.SetResponseType Set(Obrefen.EIP.SNMP.SetRequestType SetRequest1) {
            Obrefen.EIP.SNMP.SetRequest inValue = new Obrefen.EIP.SNMP.SetRequest();
            inValue.SetRequest1 = SetRequest1;
            Obrefen.EIP.SNMP.SetResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).Set(inValue);
            return retVal.SetResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.SetResponse> Obrefen.EIP.SNMP.WSSNMPPort.SetAsync(Obrefen.EIP.SNMP.SetRequest request) {
            return base.Channel.SetAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.SetResponse> SetAsync(Obrefen.EIP.SNMP.SetRequestType SetRequest1) {
            Obrefen.EIP.SNMP.SetRequest inValue = new Obrefen.EIP.SNMP.SetRequest();
            inValue.SetRequest1 = SetRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).SetAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.GetMultipleResponse Obrefen.EIP.SNMP.WSSNMPPort.GetMultiple(Obrefen.EIP.SNMP.GetMultipleRequest request) {
            return base.Channel.GetMultiple(request);
        }

        public Obrefen.EIP.SNMP.GetMultipleResponseType GetMultiple(Obrefen.EIP.SNMP.GetMultipleRequestType GetMultipleRequest1) {
            Obrefen.EIP.SNMP.GetMultipleRequest inValue = new Obrefen.EIP.SNMP.GetMultipleRequest();
            inValue.GetMultipleRequest1 = GetMultipleRequest1;
            Obrefen.EIP.SNMP.GetMultipleResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetMultiple(inValue);
            return retVal.GetMultipleResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetMultipleResponse> Obrefen.EIP.SNMP.WSSNMPPort.GetMultipleAsync(Obrefen.EIP.SNMP.GetMultipleRequest request) {
            return base.Channel.GetMultipleAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetMultipleResponse> GetMultipleAsync(Obrefen.EIP.SNMP.GetMultipleRequestType GetMultipleRequest1) {
            Obrefen.EIP.SNMP.GetMultipleRequest inValue = new Obrefen.EIP.SNMP.GetMultipleRequest();
            inValue.GetMultipleRequest1 = GetMultipleRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetMultipleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.GetMultipleNextResponse Obrefen.EIP.SNMP.WSSNMPPort.GetMultipleNext(Obrefen.EIP.SNMP.GetMultipleNextRequest request) {
            return base.Channel.GetMultipleNext(request);
        }

        public Obrefen.EIP.SNMP.GetMultipleResponseType GetMultipleNext(Obrefen.EIP.SNMP.GetMultipleRequestType GetMultipleNextRequest1) {
            Obrefen.EIP.SNMP.GetMultipleNextRequest inValue = new Obrefen.EIP.SNMP.GetMultipleNextRequest();
            inValue.GetMultipleNextRequest1 = GetMultipleNextRequest1;
            Obrefen.EIP.SNMP.GetMultipleNextResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetMultipleNext(inValue);
            return retVal.GetMultipleNextResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetMultipleNextResponse> Obrefen.EIP.SNMP.WSSNMPPort.GetMultipleNextAsync(Obrefen.EIP.SNMP.GetMultipleNextRequest request) {
            return base.Channel.GetMultipleNextAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.GetMultipleNextResponse> GetMultipleNextAsync(Obrefen.EIP.SNMP.GetMultipleRequestType GetMultipleNextRequest1) {
            Obrefen.EIP.SNMP.GetMultipleNextRequest inValue = new Obrefen.EIP.SNMP.GetMultipleNextRequest();
            inValue.GetMultipleNextRequest1 = GetMultipleNextRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).GetMultipleNextAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.SetMultipleResponse Obrefen.EIP.SNMP.WSSNMPPort.SetMultiple(Obrefen.EIP.SNMP.SetMultipleRequest request) {
            return base.Channel.SetMultiple(request);
        }

        public Obrefen.EIP.SNMP.SetMultipleResponseType SetMultiple(Obrefen.EIP.SNMP.SetMultipleRequestType SetMultipleRequest1) {
            Obrefen.EIP.SNMP.SetMultipleRequest inValue = new Obrefen.EIP.SNMP.SetMultipleRequest();
            inValue.SetMultipleRequest1 = SetMultipleRequest1;
            Obrefen.EIP.SNMP.SetMultipleResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).SetMultiple(inValue);
            return retVal.SetMultipleResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.SetMultipleResponse> Obrefen.EIP.SNMP.WSSNMPPort.SetMultipleAsync(Obrefen.EIP.SNMP.SetMultipleRequest request) {
            return base.Channel.SetMultipleAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.SetMultipleResponse> SetMultipleAsync(Obrefen.EIP.SNMP.SetMultipleRequestType SetMultipleRequest1) {
            Obrefen.EIP.SNMP.SetMultipleRequest inValue = new Obrefen.EIP.SNMP.SetMultipleRequest();
            inValue.SetMultipleRequest1 = SetMultipleRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).SetMultipleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.SNMP.SNMPWalkResponse Obrefen.EIP.SNMP.WSSNMPPort.SNMPWalk(Obrefen.EIP.SNMP.SNMPWalkRequest request) {
            return base.Channel.SNMPWalk(request);
        }

        public Obrefen.EIP.SNMP.SNMPWalkResponseType SNMPWalk(Obrefen.EIP.SNMP.SNMPWalkRequestType SNMPWalkRequest1) {
            Obrefen.EIP.SNMP.SNMPWalkRequest inValue = new Obrefen.EIP.SNMP.SNMPWalkRequest();
            inValue.SNMPWalkRequest1 = SNMPWalkRequest1;
            Obrefen.EIP.SNMP.SNMPWalkResponse retVal = ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).SNMPWalk(inValue);
            return retVal.SNMPWalkResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.SNMP.SNMPWalkResponse> Obrefen.EIP.SNMP.WSSNMPPort.SNMPWalkAsync(Obrefen.EIP.SNMP.SNMPWalkRequest request) {
            return base.Channel.SNMPWalkAsync(request);
        }

        public System.Threading.Tasks.Task<Obrefen.EIP.SNMP.SNMPWalkResponse> SNMPWalkAsync(Obrefen.EIP.SNMP.SNMPWalkRequestType SNMPWalkRequest1) {
            Obrefen.EIP.SNMP.SNMPWalkRequest inValue = new Obrefen.EIP.SNMP.SNMPWalkRequest();
            inValue.SNMPWalkRequest1 = SNMPWalkRequest1;
            return ((Obrefen.EIP.SNMP.WSSNMPPort)(this)).SNMPWalkAsync(inValue);
        }
    }
}
