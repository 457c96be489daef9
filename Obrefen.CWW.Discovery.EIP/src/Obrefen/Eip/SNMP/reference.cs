namespace Obrefen.EIP.SNMP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Name="WS-SNMPPort", Namespace="http://www.obrefen.com/webservices/SNMP/1", ConfigurationName="Obrefen.EIP.SNMP.WSSNMPPort")]
    public interface WSSNMPPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetInterfaceVersion", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetInterfaceVersion", Name="ServiceDisabled")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetInterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetInterfaceVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPGenErrorFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="SNMPGenErrorFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPNoSuchNameFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="SNMPNoSuchNameFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", Name="SNMPTimeOutFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetResponse Get(GetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Get", ReplyAction="*")]
        System.Threading.Tasks.Task<GetResponse> GetAsync(GetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPGenErrorFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="SNMPGenErrorFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPNoSuchNameFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="SNMPNoSuchNameFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", Name="SNMPTimeOutFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetNextResponse GetNext(GetNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetNext", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNextResponse> GetNextAsync(GetNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.FailedAuthentication), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPGenErrorFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="SNMPGenErrorFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPBadValueFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="SNMPBadValueFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPReadOnlyFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="SNMPReadOnlyFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPNoSuchNameFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="SNMPNoSuchNameFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="SNMPTimeOutFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", Name="InternalServerError")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SetResponse Set(SetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/Set", ReplyAction="*")]
        System.Threading.Tasks.Task<SetResponse> SetAsync(SetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="SNMPTimeOutFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidXML), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ValidationFailed), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", Name="ValidationFailed")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetMultipleResponse GetMultiple(GetMultipleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultiple", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMultipleResponse> GetMultipleAsync(GetMultipleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="SNMPTimeOutFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidXML), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ValidationFailed), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", Name="ValidationFailed")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetMultipleNextResponse GetMultipleNext(GetMultipleNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/GetMultipleNext", ReplyAction="*")]
        System.Threading.Tasks.Task<GetMultipleNextResponse> GetMultipleNextAsync(GetMultipleNextRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="SNMPTimeOutFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidXML), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ValidationFailed), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", Name="ValidationFailed")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SetMultipleResponse SetMultiple(SetMultipleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/SetMultiple", ReplyAction="*")]
        System.Threading.Tasks.Task<SetMultipleResponse> SetMultipleAsync(SetMultipleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InternalServerError), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidArgument), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="InvalidArgument")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPGenErrorFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="SNMPGenErrorFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPNoSuchNameFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="SNMPNoSuchNameFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ServiceDisabled), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="ServiceDisabled")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPInvalidCommunityString), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="SNMPInvalidCommunityString")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.SNMPTimeOutFault), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="SNMPTimeOutFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.InvalidXML), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.SNMP.ValidationFailed), Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", Name="ValidationFailed")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SNMPWalkResponse SNMPWalk(SNMPWalkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/SNMP/1/snmpwalk", ReplyAction="*")]
        System.Threading.Tasks.Task<SNMPWalkResponse> SNMPWalkAsync(SNMPWalkRequest request);
    }
}

namespace Obrefen.EIP.ScanTemplateManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/template_management/1/", ConfigurationName="Obrefen.EIP.ScanTemplateManagement.TalriraTemplateRepositoryPort")]
    public interface TalriraTemplateRepositoryPort {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ListTemplates", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#ListTemplates", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#ListTemplates", Name="NoSuchServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ListTemplatesResponse ListTemplates(ListTemplatesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ListTemplates", ReplyAction="*")]
        System.Threading.Tasks.Task<ListTemplatesResponse> ListTemplatesAsync(ListTemplatesRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchTemplateException), Action="urn:#GetTemplate", Name="NoSuchTemplateException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#GetTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#GetTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateName), Action="urn:#GetTemplate", Name="InvalidTemplateName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#GetTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#GetTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#GetTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#GetTemplate", Name="IPLockoutException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetTemplateResponse1 GetTemplate(GetTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTemplateResponse1> GetTemplateAsync(GetTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#PutTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.TemplateExistsException), Action="urn:#PutTemplate", Name="TemplateExistsException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateException), Action="urn:#PutTemplate", Name="InvalidTemplateException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.RepositoryFullException), Action="urn:#PutTemplate", Name="RepositoryFullException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#PutTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateName), Action="urn:#PutTemplate", Name="InvalidTemplateName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#PutTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#PutTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#PutTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#PutTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#PutTemplate", Name="IPLockoutException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        PutTemplateResponse PutTemplate(PutTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#PutTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<PutTemplateResponse> PutTemplateAsync(PutTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ReplaceTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchTemplateException), Action="urn:#ReplaceTemplate", Name="NoSuchTemplateException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidChecksumException), Action="urn:#ReplaceTemplate", Name="InvalidChecksumException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateException), Action="urn:#ReplaceTemplate", Name="InvalidTemplateException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#ReplaceTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateName), Action="urn:#ReplaceTemplate", Name="InvalidTemplateName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#ReplaceTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#ReplaceTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#ReplaceTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#ReplaceTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#ReplaceTemplate", Name="IPLockoutException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReplaceTemplateResponse ReplaceTemplate(ReplaceTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ReplaceTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<ReplaceTemplateResponse> ReplaceTemplateAsync(ReplaceTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#DeleteTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchTemplateException), Action="urn:#DeleteTemplate", Name="NoSuchTemplateException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidChecksumException), Action="urn:#DeleteTemplate", Name="InvalidChecksumException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#DeleteTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateName), Action="urn:#DeleteTemplate", Name="InvalidTemplateName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#DeleteTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#DeleteTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#DeleteTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#DeleteTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#DeleteTemplate", Name="IPLockoutException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeleteTemplateResponse DeleteTemplate(DeleteTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#DeleteTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteTemplateResponse> DeleteTemplateAsync(DeleteTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetDefaultTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#GetDefaultTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#GetDefaultTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#GetDefaultTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#GetDefaultTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#GetDefaultTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#GetDefaultTemplate", Name="IPLockoutException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetDefaultTemplateResponse GetDefaultTemplate(GetDefaultTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetDefaultTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDefaultTemplateResponse> GetDefaultTemplateAsync(GetDefaultTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ReplaceDefaultTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#ReplaceDefaultTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidChecksumException), Action="urn:#ReplaceDefaultTemplate", Name="InvalidChecksumException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidTemplateException), Action="urn:#ReplaceDefaultTemplate", Name="InvalidTemplateException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#ReplaceDefaultTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#ReplaceDefaultTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#ReplaceDefaultTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#ReplaceDefaultTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#ReplaceDefaultTemplate", Name="IPLockoutException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.ArgumentNotSupportedException), Action="urn:#ReplaceDefaultTemplate", Name="ArgumentNotSupportedException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReplaceDefaultTemplateResponse ReplaceDefaultTemplate(ReplaceDefaultTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#ReplaceDefaultTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<ReplaceDefaultTemplateResponse> ReplaceDefaultTemplateAsync(ReplaceDefaultTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#RestoreDefaultTemplate", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InvalidChecksumException), Action="urn:#RestoreDefaultTemplate", Name="InvalidChecksumException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.UnauthorizedException), Action="urn:#RestoreDefaultTemplate", Name="UnauthorizedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.NoSuchServiceException), Action="urn:#RestoreDefaultTemplate", Name="NoSuchServiceException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.InternalServerError), Action="urn:#RestoreDefaultTemplate", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedNoAuthenticationProvided), Action="urn:#RestoreDefaultTemplate", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.FailedAuthentication), Action="urn:#RestoreDefaultTemplate", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.IPLockoutException), Action="urn:#RestoreDefaultTemplate", Name="IPLockoutException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.ScanTemplateManagement.ArgumentNotSupportedException), Action="urn:#RestoreDefaultTemplate", Name="ArgumentNotSupportedException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RestoreDefaultTemplateResponse RestoreDefaultTemplate(RestoreDefaultTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#RestoreDefaultTemplate", ReplyAction="*")]
        System.Threading.Tasks.Task<RestoreDefaultTemplateResponse> RestoreDefaultTemplateAsync(RestoreDefaultTemplateRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetInterfaceVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetInterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetInterfaceVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest1 request);
    }
}
