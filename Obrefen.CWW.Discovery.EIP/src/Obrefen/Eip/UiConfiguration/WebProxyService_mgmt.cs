namespace Obrefen.EIP.UiConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetDADHDefaultApplicationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDADHDefaultApplicationResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public GetDADHDefaultApplicationResponseType GetDADHDefaultApplicationResponse1;
        
        public GetDADHDefaultApplicationResponse() {
        }
        
        public GetDADHDefaultApplicationResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, GetDADHDefaultApplicationResponseType GetDADHDefaultApplicationResponse1) {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.GetDADHDefaultApplicationResponse1 = GetDADHDefaultApplicationResponse1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetDADHDefaultApplicationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDADHDefaultApplicationResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public SetDADHDefaultApplicationResponseType SetDADHDefaultApplicationResponse1;
        
        public SetDADHDefaultApplicationResponse() {
        }
        
        public SetDADHDefaultApplicationResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, SetDADHDefaultApplicationResponseType SetDADHDefaultApplicationResponse1) {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.SetDADHDefaultApplicationResponse1 = SetDADHDefaultApplicationResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetInterfaceVersionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ReplyToType ReplyTo;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionRequest", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public GetInterfaceVersionRequestType GetInterfaceVersionRequest1;
        
        public GetInterfaceVersionRequest() {
        }
        
        public GetInterfaceVersionRequest(ToType To, ReplyToType ReplyTo, ActionType Action, MessageIdType MessageID, GetInterfaceVersionRequestType GetInterfaceVersionRequest1) {
            this.To = To;
            this.ReplyTo = ReplyTo;
            this.Action = Action;
            this.MessageID = MessageID;
            this.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetInterfaceVersionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInterfaceVersionResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public GetInterfaceVersionResponseType GetInterfaceVersionResponse1;
        
        public GetInterfaceVersionResponse() {
        }
        
        public GetInterfaceVersionResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, GetInterfaceVersionResponseType GetInterfaceVersionResponse1) {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.GetInterfaceVersionResponse1 = GetInterfaceVersionResponse1;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class XConfigUITypeClient : System.ServiceModel.ClientBase<XConfigUIType>, XConfigUIType {
        
    public XConfigUITypeClient() {
        }
        
    public XConfigUITypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public XConfigUITypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XConfigUITypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XConfigUITypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.EnumeratePathwayListResponse Obrefen.EIP.UiConfiguration.XConfigUIType.EnumeratePathwayList(Obrefen.EIP.UiConfiguration.EnumeratePathwayListRequest request) {
            return base.Channel.EnumeratePathwayList(request);
        }
        
        public Relationship EnumeratePathwayList(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, EnumeratePathwayListRequestType EnumeratePathwayListRequest1, out PathwayType[] EnumeratePathwayListResponse1) {
            Obrefen.EIP.UiConfiguration.EnumeratePathwayListRequest inValue = new Obrefen.EIP.UiConfiguration.EnumeratePathwayListRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.EnumeratePathwayListRequest1 = EnumeratePathwayListRequest1;
            Obrefen.EIP.UiConfiguration.EnumeratePathwayListResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).EnumeratePathwayList(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            EnumeratePathwayListResponse1 = retVal.EnumeratePathwayListResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.EnumeratePathwayListResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.EnumeratePathwayListAsync(Obrefen.EIP.UiConfiguration.EnumeratePathwayListRequest request) {
            return base.Channel.EnumeratePathwayListAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnumeratePathwayListResponse> EnumeratePathwayListAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, EnumeratePathwayListRequestType EnumeratePathwayListRequest1) {
            Obrefen.EIP.UiConfiguration.EnumeratePathwayListRequest inValue = new Obrefen.EIP.UiConfiguration.EnumeratePathwayListRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.EnumeratePathwayListRequest1 = EnumeratePathwayListRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).EnumeratePathwayListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.EnumerateApplicationListResponse Obrefen.EIP.UiConfiguration.XConfigUIType.EnumerateApplicationList(Obrefen.EIP.UiConfiguration.EnumerateApplicationListRequest request) {
            return base.Channel.EnumerateApplicationList(request);
        }
        
        public Relationship EnumerateApplicationList(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, EnumerateApplicationListRequestType EnumerateApplicationListRequest1, out ApplicationType[] EnumerateApplicationListResponse1) {
            Obrefen.EIP.UiConfiguration.EnumerateApplicationListRequest inValue = new Obrefen.EIP.UiConfiguration.EnumerateApplicationListRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.EnumerateApplicationListRequest1 = EnumerateApplicationListRequest1;
            Obrefen.EIP.UiConfiguration.EnumerateApplicationListResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).EnumerateApplicationList(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            EnumerateApplicationListResponse1 = retVal.EnumerateApplicationListResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.EnumerateApplicationListResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.EnumerateApplicationListAsync(Obrefen.EIP.UiConfiguration.EnumerateApplicationListRequest request) {
            return base.Channel.EnumerateApplicationListAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnumerateApplicationListResponse> EnumerateApplicationListAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, EnumerateApplicationListRequestType EnumerateApplicationListRequest1) {
            Obrefen.EIP.UiConfiguration.EnumerateApplicationListRequest inValue = new Obrefen.EIP.UiConfiguration.EnumerateApplicationListRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.EnumerateApplicationListRequest1 = EnumerateApplicationListRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).EnumerateApplicationListAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.GetDefaultPathwayResponse Obrefen.EIP.UiConfiguration.XConfigUIType.GetDefaultPathway(Obrefen.EIP.UiConfiguration.GetDefaultPathwayRequest request) {
            return base.Channel.GetDefaultPathway(request);
        }
        
        public Relationship GetDefaultPathway(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, GetDefaultPathwayRequestType GetDefaultPathwayRequest1, out GetDefaultPathwayResponseType GetDefaultPathwayResponse1) {
            Obrefen.EIP.UiConfiguration.GetDefaultPathwayRequest inValue = new Obrefen.EIP.UiConfiguration.GetDefaultPathwayRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetDefaultPathwayRequest1 = GetDefaultPathwayRequest1;
            Obrefen.EIP.UiConfiguration.GetDefaultPathwayResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetDefaultPathway(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            GetDefaultPathwayResponse1 = retVal.GetDefaultPathwayResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.GetDefaultPathwayResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.GetDefaultPathwayAsync(Obrefen.EIP.UiConfiguration.GetDefaultPathwayRequest request) {
            return base.Channel.GetDefaultPathwayAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDefaultPathwayResponse> GetDefaultPathwayAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, GetDefaultPathwayRequestType GetDefaultPathwayRequest1) {
            Obrefen.EIP.UiConfiguration.GetDefaultPathwayRequest inValue = new Obrefen.EIP.UiConfiguration.GetDefaultPathwayRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetDefaultPathwayRequest1 = GetDefaultPathwayRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetDefaultPathwayAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.SetDefaultPathwayResponse Obrefen.EIP.UiConfiguration.XConfigUIType.SetDefaultPathway(Obrefen.EIP.UiConfiguration.SetDefaultPathwayRequest request) {
            return base.Channel.SetDefaultPathway(request);
        }
        
        public Relationship SetDefaultPathway(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, SetDefaultPathwayRequestType SetDefaultPathwayRequest1, out SetDefaultPathwayResponseType SetDefaultPathwayResponse1) {
            Obrefen.EIP.UiConfiguration.SetDefaultPathwayRequest inValue = new Obrefen.EIP.UiConfiguration.SetDefaultPathwayRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.SetDefaultPathwayRequest1 = SetDefaultPathwayRequest1;
            Obrefen.EIP.UiConfiguration.SetDefaultPathwayResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).SetDefaultPathway(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            SetDefaultPathwayResponse1 = retVal.SetDefaultPathwayResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.SetDefaultPathwayResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.SetDefaultPathwayAsync(Obrefen.EIP.UiConfiguration.SetDefaultPathwayRequest request) {
            return base.Channel.SetDefaultPathwayAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDefaultPathwayResponse> SetDefaultPathwayAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, SetDefaultPathwayRequestType SetDefaultPathwayRequest1) {
            Obrefen.EIP.UiConfiguration.SetDefaultPathwayRequest inValue = new Obrefen.EIP.UiConfiguration.SetDefaultPathwayRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.SetDefaultPathwayRequest1 = SetDefaultPathwayRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).SetDefaultPathwayAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationResponse Obrefen.EIP.UiConfiguration.XConfigUIType.GetPathwayDefaultApplication(Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationRequest request) {
            return base.Channel.GetPathwayDefaultApplication(request);
        }
        
        public Relationship GetPathwayDefaultApplication(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, GetPathwayDefaultApplicationRequestType GetPathwayDefaultApplicationRequest1, out GetPathwayDefaultApplicationResponseType GetPathwayDefaultApplicationResponse1) {
            Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetPathwayDefaultApplicationRequest1 = GetPathwayDefaultApplicationRequest1;
            Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetPathwayDefaultApplication(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            GetPathwayDefaultApplicationResponse1 = retVal.GetPathwayDefaultApplicationResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.GetPathwayDefaultApplicationAsync(Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationRequest request) {
            return base.Channel.GetPathwayDefaultApplicationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPathwayDefaultApplicationResponse> GetPathwayDefaultApplicationAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, GetPathwayDefaultApplicationRequestType GetPathwayDefaultApplicationRequest1) {
            Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.GetPathwayDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetPathwayDefaultApplicationRequest1 = GetPathwayDefaultApplicationRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetPathwayDefaultApplicationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationResponse Obrefen.EIP.UiConfiguration.XConfigUIType.SetPathwayDefaultApplication(Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationRequest request) {
            return base.Channel.SetPathwayDefaultApplication(request);
        }
        
        public Relationship SetPathwayDefaultApplication(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, SetPathwayDefaultApplicationRequestType SetPathwayDefaultApplicationRequest1, out SetPathwayDefaultApplicationResponseType SetPathwayDefaultApplicationResponse1) {
            Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.SetPathwayDefaultApplicationRequest1 = SetPathwayDefaultApplicationRequest1;
            Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).SetPathwayDefaultApplication(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            SetPathwayDefaultApplicationResponse1 = retVal.SetPathwayDefaultApplicationResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.SetPathwayDefaultApplicationAsync(Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationRequest request) {
            return base.Channel.SetPathwayDefaultApplicationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetPathwayDefaultApplicationResponse> SetPathwayDefaultApplicationAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, SetPathwayDefaultApplicationRequestType SetPathwayDefaultApplicationRequest1) {
            Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.SetPathwayDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.SetPathwayDefaultApplicationRequest1 = SetPathwayDefaultApplicationRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).SetPathwayDefaultApplicationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationResponse Obrefen.EIP.UiConfiguration.XConfigUIType.GetDADHDefaultApplication(Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationRequest request) {
            return base.Channel.GetDADHDefaultApplication(request);
        }
        
        public Relationship GetDADHDefaultApplication(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, GetDADHDefaultApplicationRequestType GetDADHDefaultApplicationRequest1, out GetDADHDefaultApplicationResponseType GetDADHDefaultApplicationResponse1) {
            Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetDADHDefaultApplicationRequest1 = GetDADHDefaultApplicationRequest1;
            Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetDADHDefaultApplication(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            GetDADHDefaultApplicationResponse1 = retVal.GetDADHDefaultApplicationResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.GetDADHDefaultApplicationAsync(Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationRequest request) {
            return base.Channel.GetDADHDefaultApplicationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDADHDefaultApplicationResponse> GetDADHDefaultApplicationAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, GetDADHDefaultApplicationRequestType GetDADHDefaultApplicationRequest1) {
            Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.GetDADHDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetDADHDefaultApplicationRequest1 = GetDADHDefaultApplicationRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetDADHDefaultApplicationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationResponse Obrefen.EIP.UiConfiguration.XConfigUIType.SetDADHDefaultApplication(Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationRequest request) {
            return base.Channel.SetDADHDefaultApplication(request);
        }
        
        public Relationship SetDADHDefaultApplication(SecurityHeaderType Security, ref ToType To, ref ActionType Action, ref MessageIdType MessageID, SetDADHDefaultApplicationRequestType SetDADHDefaultApplicationRequest1, out SetDADHDefaultApplicationResponseType SetDADHDefaultApplicationResponse1) {
            Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.SetDADHDefaultApplicationRequest1 = SetDADHDefaultApplicationRequest1;
            Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).SetDADHDefaultApplication(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            SetDADHDefaultApplicationResponse1 = retVal.SetDADHDefaultApplicationResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.SetDADHDefaultApplicationAsync(Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationRequest request) {
            return base.Channel.SetDADHDefaultApplicationAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDADHDefaultApplicationResponse> SetDADHDefaultApplicationAsync(SecurityHeaderType Security, ToType To, ActionType Action, MessageIdType MessageID, SetDADHDefaultApplicationRequestType SetDADHDefaultApplicationRequest1) {
            Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationRequest inValue = new Obrefen.EIP.UiConfiguration.SetDADHDefaultApplicationRequest();
            inValue.Security = Security;
            inValue.To = To;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.SetDADHDefaultApplicationRequest1 = SetDADHDefaultApplicationRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).SetDADHDefaultApplicationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.UiConfiguration.GetInterfaceVersionResponse Obrefen.EIP.UiConfiguration.XConfigUIType.GetInterfaceVersion(Obrefen.EIP.UiConfiguration.GetInterfaceVersionRequest request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        public Relationship GetInterfaceVersion(ref ToType To, ReplyToType ReplyTo, ref ActionType Action, ref MessageIdType MessageID, GetInterfaceVersionRequestType GetInterfaceVersionRequest1, out GetInterfaceVersionResponseType GetInterfaceVersionResponse1) {
            Obrefen.EIP.UiConfiguration.GetInterfaceVersionRequest inValue = new Obrefen.EIP.UiConfiguration.GetInterfaceVersionRequest();
            inValue.To = To;
            inValue.ReplyTo = ReplyTo;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
            Obrefen.EIP.UiConfiguration.GetInterfaceVersionResponse retVal = ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetInterfaceVersion(inValue);
            To = retVal.To;
            Action = retVal.Action;
            MessageID = retVal.MessageID;
            GetInterfaceVersionResponse1 = retVal.GetInterfaceVersionResponse1;
            return retVal.RelatesTo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.UiConfiguration.GetInterfaceVersionResponse> Obrefen.EIP.UiConfiguration.XConfigUIType.GetInterfaceVersionAsync(Obrefen.EIP.UiConfiguration.GetInterfaceVersionRequest request) {
            return base.Channel.GetInterfaceVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(ToType To, ReplyToType ReplyTo, ActionType Action, MessageIdType MessageID, GetInterfaceVersionRequestType GetInterfaceVersionRequest1) {
            Obrefen.EIP.UiConfiguration.GetInterfaceVersionRequest inValue = new Obrefen.EIP.UiConfiguration.GetInterfaceVersionRequest();
            inValue.To = To;
            inValue.ReplyTo = ReplyTo;
            inValue.Action = Action;
            inValue.MessageID = MessageID;
            inValue.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
            return ((Obrefen.EIP.UiConfiguration.XConfigUIType)(this)).GetInterfaceVersionAsync(inValue);
        }
    }
}
