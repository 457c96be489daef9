namespace Obrefen.EIP.CardReader {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/CardReader/1", ConfigurationName="CardReaderType")]
    public interface CardReaderType {
        
        // CODEGEN: Generating message contract since the operation GetInterfaceVersion is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/GetInterfaceVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetInterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/GetInterfaceVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPeripheralsInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/GetPeripheralsInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetPeripheralsInfoResponse GetPeripheralsInfo(GetPeripheralsInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/GetPeripheralsInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPeripheralsInfoResponse> GetPeripheralsInfoAsync(GetPeripheralsInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation SetCardDataClient is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/SetCardDataClient", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SetCardDataClientResponse SetCardDataClient(SetCardDataClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/SetCardDataClient", ReplyAction="*")]
        System.Threading.Tasks.Task<SetCardDataClientResponse> SetCardDataClientAsync(SetCardDataClientRequest request);
        
        // CODEGEN: Generating message contract since the operation SetCardDataClientExt is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/SetCardDataClientExt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SetCardDataClientExtResponse SetCardDataClientExt(SetCardDataClientExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/SetCardDataClientExt", ReplyAction="*")]
        System.Threading.Tasks.Task<SetCardDataClientExtResponse> SetCardDataClientExtAsync(SetCardDataClientExtRequest request);
        
        // CODEGEN: Generating message contract since the operation ClearCardDataClient is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/ClearCardDataClient", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ClearCardDataClientResponse ClearCardDataClient(ClearCardDataClientRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/ClearCardDataClient", ReplyAction="*")]
        System.Threading.Tasks.Task<ClearCardDataClientResponse> ClearCardDataClientAsync(ClearCardDataClientRequest request);
        
        // CODEGEN: Generating message contract since the operation ClearCardDataClientExt is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/ClearCardDataClientExt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ClearCardDataClientExtResponse ClearCardDataClientExt(ClearCardDataClientExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://xml.namespaces.obrefen.com/enterprise/CardReader/1/ClearCardDataClientExt", ReplyAction="*")]
        System.Threading.Tasks.Task<ClearCardDataClientExtResponse> ClearCardDataClientExtAsync(ClearCardDataClientExtRequest request);
    }
}
