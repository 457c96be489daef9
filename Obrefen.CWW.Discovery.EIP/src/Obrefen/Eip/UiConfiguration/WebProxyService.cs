namespace Obrefen.EIP.UiConfiguration
{
    using System.ServiceModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class EnumeratePathwayListResponse
    {
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [MessageBodyMemberAttribute(Name="EnumeratePathwayListResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Pathway", IsNullable=false)]
        public PathwayType[] EnumeratePathwayListResponse1;
        
        public EnumeratePathwayListResponse()
        {
        }
        
        public EnumeratePathwayListResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, PathwayType[] EnumeratePathwayListResponse1)
        {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.EnumeratePathwayListResponse1 = EnumeratePathwayListResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class EnumerateApplicationListResponse
    {
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [MessageBodyMemberAttribute(Name="EnumerateApplicationListResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Application", IsNullable=false)]
        public ApplicationType[] EnumerateApplicationListResponse1;
        
        public EnumerateApplicationListResponse()
        {
        }
        
        public EnumerateApplicationListResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, ApplicationType[] EnumerateApplicationListResponse1)
        {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.EnumerateApplicationListResponse1 = EnumerateApplicationListResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetDefaultPathwayResponse
    {
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [MessageBodyMemberAttribute(Name="GetDefaultPathwayResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public GetDefaultPathwayResponseType GetDefaultPathwayResponse1;
        
        public GetDefaultPathwayResponse()
        {
        }
        
        public GetDefaultPathwayResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, GetDefaultPathwayResponseType GetDefaultPathwayResponse1)
        {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.GetDefaultPathwayResponse1 = GetDefaultPathwayResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class SetDefaultPathwayResponse
    {
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [MessageBodyMemberAttribute(Name="SetDefaultPathwayResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public SetDefaultPathwayResponseType SetDefaultPathwayResponse1;
        
        public SetDefaultPathwayResponse()
        {
        }
        
        public SetDefaultPathwayResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, SetDefaultPathwayResponseType SetDefaultPathwayResponse1)
        {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.SetDefaultPathwayResponse1 = SetDefaultPathwayResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetPathwayDefaultApplicationResponse
    {
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [MessageBodyMemberAttribute(Name="GetPathwayDefaultApplicationResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public GetPathwayDefaultApplicationResponseType GetPathwayDefaultApplicationResponse1;
        
        public GetPathwayDefaultApplicationResponse()
        {
        }
        
        public GetPathwayDefaultApplicationResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, GetPathwayDefaultApplicationResponseType GetPathwayDefaultApplicationResponse1)
        {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.GetPathwayDefaultApplicationResponse1 = GetPathwayDefaultApplicationResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class SetPathwayDefaultApplicationResponse
    {
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ToType To;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public ActionType Action;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public MessageIdType MessageID;
        
        [MessageHeaderAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
        public Relationship RelatesTo;
        
        [MessageBodyMemberAttribute(Name="SetPathwayDefaultApplicationResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-UI/1", Order=0)]
        public SetPathwayDefaultApplicationResponseType SetPathwayDefaultApplicationResponse1;
        
        public SetPathwayDefaultApplicationResponse()
        {
        }
        
        public SetPathwayDefaultApplicationResponse(ToType To, ActionType Action, MessageIdType MessageID, Relationship RelatesTo, SetPathwayDefaultApplicationResponseType SetPathwayDefaultApplicationResponse1)
        {
            this.To = To;
            this.Action = Action;
            this.MessageID = MessageID;
            this.RelatesTo = RelatesTo;
            this.SetPathwayDefaultApplicationResponse1 = SetPathwayDefaultApplicationResponse1;
        }
    }
}
