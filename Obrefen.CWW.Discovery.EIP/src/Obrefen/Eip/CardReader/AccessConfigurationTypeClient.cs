namespace Obrefen.EIP.CardReader {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CardReaderTypeClient : System.ServiceModel.ClientBase<CardReaderType>, CardReaderType {

        public CardReaderTypeClient() {
        }

        public CardReaderTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public CardReaderTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public CardReaderTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public CardReaderTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInterfaceVersionResponse CardReaderType.GetInterfaceVersion(GetInterfaceVersionRequest request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        public GetInterfaceVersionResponseType GetInterfaceVersion(GetInterfaceVersionRequestType GetInterfaceVersionRequest1) {
            GetInterfaceVersionRequest inValue = new GetInterfaceVersionRequest();
            inValue.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
            GetInterfaceVersionResponse retVal = ((CardReaderType)(this)).GetInterfaceVersion(inValue);
            return retVal.GetInterfaceVersionResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetInterfaceVersionResponse> CardReaderType.GetInterfaceVersionAsync(GetInterfaceVersionRequest request) {
            return base.Channel.GetInterfaceVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetInterfaceVersionResponse> GetInterfaceVersionAsync(GetInterfaceVersionRequestType GetInterfaceVersionRequest1) {
            GetInterfaceVersionRequest inValue = new GetInterfaceVersionRequest();
            inValue.GetInterfaceVersionRequest1 = GetInterfaceVersionRequest1;
            return ((CardReaderType)(this)).GetInterfaceVersionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPeripheralsInfoResponse CardReaderType.GetPeripheralsInfo(GetPeripheralsInfoRequest request) {
            return base.Channel.GetPeripheralsInfo(request);
        }
        
        public GetPeripheralsInfoResponseType GetPeripheralsInfo(GetPeripheralsInfoRequestType GetPeripheralsInfoRequestArgs) {
            GetPeripheralsInfoRequest inValue = new GetPeripheralsInfoRequest();
            inValue.GetPeripheralsInfoRequestArgs = GetPeripheralsInfoRequestArgs;
            GetPeripheralsInfoResponse retVal = ((CardReaderType)(this)).GetPeripheralsInfo(inValue);
            return retVal.GetPeripheralsInfoResponseArgs;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPeripheralsInfoResponse> CardReaderType.GetPeripheralsInfoAsync(GetPeripheralsInfoRequest request) {
            return base.Channel.GetPeripheralsInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPeripheralsInfoResponse> GetPeripheralsInfoAsync(GetPeripheralsInfoRequestType GetPeripheralsInfoRequestArgs) {
            GetPeripheralsInfoRequest inValue = new GetPeripheralsInfoRequest();
            inValue.GetPeripheralsInfoRequestArgs = GetPeripheralsInfoRequestArgs;
            return ((CardReaderType)(this)).GetPeripheralsInfoAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardDataClientResponse CardReaderType.SetCardDataClient(SetCardDataClientRequest request) {
            return base.Channel.SetCardDataClient(request);
        }
        
        public VoidResponseType SetCardDataClient(string SetCardDataClientRequestArgs) {
            SetCardDataClientRequest inValue = new SetCardDataClientRequest();
            inValue.SetCardDataClientRequestArgs = SetCardDataClientRequestArgs;
            SetCardDataClientResponse retVal = ((CardReaderType)(this)).SetCardDataClient(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetCardDataClientResponse> CardReaderType.SetCardDataClientAsync(SetCardDataClientRequest request) {
            return base.Channel.SetCardDataClientAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetCardDataClientResponse> SetCardDataClientAsync(string SetCardDataClientRequestArgs) {
            SetCardDataClientRequest inValue = new SetCardDataClientRequest();
            inValue.SetCardDataClientRequestArgs = SetCardDataClientRequestArgs;
            return ((CardReaderType)(this)).SetCardDataClientAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetCardDataClientExtResponse CardReaderType.SetCardDataClientExt(SetCardDataClientExtRequest request) {
            return base.Channel.SetCardDataClientExt(request);
        }
        
        public VoidResponseType SetCardDataClientExt(SetCardDataClientExtRequestType SetCardDataClientExtRequestArgs) {
            SetCardDataClientExtRequest inValue = new SetCardDataClientExtRequest();
            inValue.SetCardDataClientExtRequestArgs = SetCardDataClientExtRequestArgs;
            SetCardDataClientExtResponse retVal = ((CardReaderType)(this)).SetCardDataClientExt(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetCardDataClientExtResponse> CardReaderType.SetCardDataClientExtAsync(SetCardDataClientExtRequest request) {
            return base.Channel.SetCardDataClientExtAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetCardDataClientExtResponse> SetCardDataClientExtAsync(SetCardDataClientExtRequestType SetCardDataClientExtRequestArgs) {
            SetCardDataClientExtRequest inValue = new SetCardDataClientExtRequest();
            inValue.SetCardDataClientExtRequestArgs = SetCardDataClientExtRequestArgs;
            return ((CardReaderType)(this)).SetCardDataClientExtAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearCardDataClientResponse CardReaderType.ClearCardDataClient(ClearCardDataClientRequest request) {
            return base.Channel.ClearCardDataClient(request);
        }
        
        public VoidResponseType ClearCardDataClient(string ClearCardDataClientRequestArgs) {
            ClearCardDataClientRequest inValue = new ClearCardDataClientRequest();
            inValue.ClearCardDataClientRequestArgs = ClearCardDataClientRequestArgs;
            ClearCardDataClientResponse retVal = ((CardReaderType)(this)).ClearCardDataClient(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ClearCardDataClientResponse> CardReaderType.ClearCardDataClientAsync(ClearCardDataClientRequest request) {
            return base.Channel.ClearCardDataClientAsync(request);
        }
        
        public System.Threading.Tasks.Task<ClearCardDataClientResponse> ClearCardDataClientAsync(string ClearCardDataClientRequestArgs) {
            ClearCardDataClientRequest inValue = new ClearCardDataClientRequest();
            inValue.ClearCardDataClientRequestArgs = ClearCardDataClientRequestArgs;
            return ((CardReaderType)(this)).ClearCardDataClientAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearCardDataClientExtResponse CardReaderType.ClearCardDataClientExt(ClearCardDataClientExtRequest request) {
            return base.Channel.ClearCardDataClientExt(request);
        }
        
        public VoidResponseType ClearCardDataClientExt(ClearCardDataClientExtRequestType ClearCardDataClientExtRequestArgs) {
            ClearCardDataClientExtRequest inValue = new ClearCardDataClientExtRequest();
            inValue.ClearCardDataClientExtRequestArgs = ClearCardDataClientExtRequestArgs;
            ClearCardDataClientExtResponse retVal = ((CardReaderType)(this)).ClearCardDataClientExt(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ClearCardDataClientExtResponse> CardReaderType.ClearCardDataClientExtAsync(ClearCardDataClientExtRequest request) {
            return base.Channel.ClearCardDataClientExtAsync(request);
        }
        
        public System.Threading.Tasks.Task<ClearCardDataClientExtResponse> ClearCardDataClientExtAsync(ClearCardDataClientExtRequestType ClearCardDataClientExtRequestArgs) {
            ClearCardDataClientExtRequest inValue = new ClearCardDataClientExtRequest();
            inValue.ClearCardDataClientExtRequestArgs = ClearCardDataClientExtRequestArgs;
            return ((CardReaderType)(this)).ClearCardDataClientExtAsync(inValue);
        }
    }
    
    /// This helper class is provided to make using EIP web services easy.
    public class CardReaderServiceHelper : Obrefen.EIP.WebServices.EipWcfWebServiceHelper { 
        private CardReaderTypeClient ServiceProxy;

        public string ApplicationLabel
        { 
            get { return "EIP WCF Card Reader Client"; }
        } 

       public CardReaderServiceHelper()
           : base()
       {
           WebserviceLocation = "webservices/CardReader/1";
           SoapVersion = System.ServiceModel.Channels.MessageVersion.Soap12;
       }

       public override void SetupService()
       {
           base.SetupService();

           if (Device == "")
           {         
               return;
           }

           if (ServiceProxy != null)
           {
               if (ServiceProxy.State == System.ServiceModel.CommunicationState.Faulted)
               {
                   ServiceProxy.Abort();
               }
               else
               {
                   ServiceProxy.Close();
               }
           }

           ServiceProxy = CreateClient<CardReaderTypeClient>(false);
       }

       public GetInterfaceVersionResponseType GetInterfaceVersion()
       {
           try
           {
               return ServiceProxy.GetInterfaceVersion(new GetInterfaceVersionRequestType());              
           }
           catch (System.Exception e)
           {
               throw HandleExceptions(e);
           }
       }

       public GetPeripheralsInfoResponseType GetHardwarePeripheralInfo()
       {
           try
           {
               return ServiceProxy.GetPeripheralsInfo(new GetPeripheralsInfoRequestType());
           }
           catch (System.Exception e)
           {
               throw HandleExceptions(e);
           }
       }

       public void SetCardDataClient(string iisServer)
       {
           try
           {
               ServiceProxy.SetCardDataClient(iisServer);
           }
           catch (System.Exception e)
           {
               throw HandleExceptions(e);
           }
       }

       public void SetCardDataClientExt( SetCardDataClientExtRequestType ClientRequest )
       {
           try
           {
               ServiceProxy.SetCardDataClientExt(ClientRequest);
           }
           catch (System.Exception e)
           {
               throw HandleExceptions(e);
           }
       }

       public void ClearCardData(string ipAddress)
       {
           try
           {
               ServiceProxy.ClearCardDataClient(ipAddress);
           }
           catch (System.Exception e)
           {
               throw HandleExceptions(e);
           }
       }

       public void ClearCardDataExt( ClearCardDataClientExtRequestType ClientRequest )
       {
            try
            {
                ServiceProxy.ClearCardDataClientExt(ClientRequest);
            }
            catch (System.Exception e)
            {
                throw HandleExceptions(e);
            }
       }
    }
}
