namespace Obrefen.EIP.AccessConfiguration {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1", ConfigurationName="AccessConfigPort")]
    public interface AccessConfigPort
    {
        
        // CODEGEN: Generating message contract since the operation GetInterfaceVersion is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetInterfaceVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        InterfaceVersionResponse GetInterfaceVersion(GetInterfaceVersionRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetInterfaceVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<InterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetAccessConfigInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccessConfigInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetAccessConfigInfoResponse GetAccessConfigInfo(GetAccessConfigInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccessConfigInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAccessConfigInfoResponse> GetAccessConfigInfoAsync(GetAccessConfigInfoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetAccessConfigInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfigInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidArgumentException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfigInfo", Name="InvalidArgumentException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.RegistrationNotFoundException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfigInfo", Name="RegistrationNotFoundException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedNoAuthenticationProvided), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfigInfo", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedAuthentication), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfigInfo", Name="FailedAuthentication")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        VoidResponse1 SetAccessConfigInfo(SetAccessConfigInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfigInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<VoidResponse1> SetAccessConfigInfoAsync(SetAccessConfigInfoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation GetAccountingMethodConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccountingMethodConfigura" +
            "tion", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.IPLockoutException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccountingMethodConfigura" +
            "tion", Name="IPLockoutException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetAccountingMethodConfigurationResponse GetAccountingMethodConfiguration(GetAccountingMethodConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccountingMethodConfigura" +
            "tion", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAccountingMethodConfigurationResponse> GetAccountingMethodConfigurationAsync(GetAccountingMethodConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the operation SetAccountingMethodConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.AccountingMethodNotFoundException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="AccountingMethodNotFoundException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.ArgumentNotSupportedException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="ArgumentNotSupportedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.MultipleAccountingMethodsNotAllowedException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="MultipleAccountingMethodsNotAllowedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidXML), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.ValidationFailed), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="ValidationFailed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InternalServerError), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedNoAuthenticationProvided), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedAuthentication), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.IPLockoutException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="IPLockoutException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.NotSupportedAuthorizationValueException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="NotSupportedAuthorizationValueException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.CopyAndPrintNotAllowedException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="CopyAndPrintNotAllowedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.NotSupportedPromptOptionValueException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="NotSupportedPromptOptionValueException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidArgumentException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", Name="InvalidArgumentException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SetAccountingMethodConfigurationResponse SetAccountingMethodConfiguration(SetAccountingMethodConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccountingMethodConfigura" +
            "tion", ReplyAction="*")]
        System.Threading.Tasks.Task<SetAccountingMethodConfigurationResponse> SetAccountingMethodConfigurationAsync(SetAccountingMethodConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the operation GetAccessConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccessConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InternalServerError), Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccessConfiguration", Name="InternalServerError")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetAccessConfigurationResponse GetAccessConfiguration(GetAccessConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetAccessConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAccessConfigurationResponse> GetAccessConfigurationAsync(GetAccessConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the operation SetAccessConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidXML), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="InvalidXML")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.ValidationFailed), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="ValidationFailed")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InternalServerError), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="InternalServerError")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedNoAuthenticationProvided), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedAuthentication), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.NotSupportedRemoteUIEnabledException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="NotSupportedRemoteUIEnabledException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.ArgumentNotSupportedException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="ArgumentNotSupportedException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidArgumentException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", Name="InvalidArgumentException")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SetAccessConfigurationResponse SetAccessConfiguration(SetAccessConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetAccessConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task<SetAccessConfigurationResponse> SetAccessConfigurationAsync(SetAccessConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the operation GetApplicationFeatureAccessConfigInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetApplicationFeatureAccess" +
            "ConfigInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetApplicationFeatureAccessConfigInfoResponse GetApplicationFeatureAccessConfigInfo(GetApplicationFeatureAccessConfigInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/GetApplicationFeatureAccess" +
            "ConfigInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetApplicationFeatureAccessConfigInfoResponse> GetApplicationFeatureAccessConfigInfoAsync(GetApplicationFeatureAccessConfigInfoRequest1 request);
        
        // CODEGEN: Generating message contract since the operation SetApplicationFeatureAccessConfigInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidArgumentException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", Name="InvalidArgumentException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.RegistrationNotFoundException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", Name="RegistrationNotFoundException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedNoAuthenticationProvided), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", Name="FailedNoAuthenticationProvided")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.FailedAuthentication), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", Name="FailedAuthentication")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.ApplicationFeatureNotFoundException), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", Name="ApplicationFeatureNotFoundException")]
        [System.ServiceModel.FaultContractAttribute(typeof(Obrefen.EIP.AccessConfiguration.www.obrefen.com.webservices.office.accessconfig._1.InvalidAction), Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", Name="InvalidAction")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        VoidResponse1 SetApplicationFeatureAccessConfigInfo(SetApplicationFeatureAccessConfigInfoRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obrefen.com/webservices/office/accessconfig/1/SetApplicationFeatureAccess" +
            "ConfigInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<VoidResponse1> SetApplicationFeatureAccessConfigInfoAsync(SetApplicationFeatureAccessConfigInfoRequest1 request);
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/accessconfig/1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    public enum AccessDisplayType {
        
        /// <remarks/>
        xeOPEN,
        
        /// <remarks/>
        xeLOCKED,
        
        /// <remarks/>
        xeHIDDEN,
    }
}
