namespace Obrefen.EIP.ScanTemplateManagement {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class XrxTemplateRepositoryPortClient : System.ServiceModel.ClientBase<Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort>, Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort {
        
        public XrxTemplateRepositoryPortClient() {
        }
        
        public XrxTemplateRepositoryPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public XrxTemplateRepositoryPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XrxTemplateRepositoryPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XrxTemplateRepositoryPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.ListTemplatesResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.ListTemplates(Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1 request) {
            return base.Channel.ListTemplates(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.TemplateEntry[] ListTemplates(Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest ListTemplatesRequest) {
            Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1();
            inValue.ListTemplatesRequest = ListTemplatesRequest;
            Obrefen.EIP.ScanTemplateManagement.ListTemplatesResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).ListTemplates(inValue);
            return retVal.TemplateEntries;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ListTemplatesResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.ListTemplatesAsync(Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1 request) {
            return base.Channel.ListTemplatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ListTemplatesResponse> ListTemplatesAsync(Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest ListTemplatesRequest) {
            Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.ListTemplatesRequest1();
            inValue.ListTemplatesRequest = ListTemplatesRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).ListTemplatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse1 Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.GetTemplate(Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1 request) {
            return base.Channel.GetTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse GetTemplate(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest GetTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1();
            inValue.Security = Security;
            inValue.GetTemplateRequest = GetTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse1 retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).GetTemplate(inValue);
            return retVal.GetTemplateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse1> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.GetTemplateAsync(Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1 request) {
            return base.Channel.GetTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse1> GetTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest GetTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.GetTemplateRequest1();
            inValue.Security = Security;
            inValue.GetTemplateRequest = GetTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).GetTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.PutTemplateResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.PutTemplate(Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1 request) {
            return base.Channel.PutTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse PutTemplate(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest PutTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1();
            inValue.Security = Security;
            inValue.PutTemplateRequest = PutTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.PutTemplateResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).PutTemplate(inValue);
            return retVal.ChecksumResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.PutTemplateResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.PutTemplateAsync(Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1 request) {
            return base.Channel.PutTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.PutTemplateResponse> PutTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest PutTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.PutTemplateRequest1();
            inValue.Security = Security;
            inValue.PutTemplateRequest = PutTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).PutTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.ReplaceTemplate(Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1 request) {
            return base.Channel.ReplaceTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse ReplaceTemplate(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest ReplaceTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1();
            inValue.Security = Security;
            inValue.ReplaceTemplateRequest = ReplaceTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).ReplaceTemplate(inValue);
            return retVal.ChecksumResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.ReplaceTemplateAsync(Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1 request) {
            return base.Channel.ReplaceTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateResponse> ReplaceTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest ReplaceTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.ReplaceTemplateRequest1();
            inValue.Security = Security;
            inValue.ReplaceTemplateRequest = ReplaceTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).ReplaceTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.DeleteTemplateResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.DeleteTemplate(Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1 request) {
            return base.Channel.DeleteTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.VoidResponse DeleteTemplate(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest DeleteTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1();
            inValue.Security = Security;
            inValue.DeleteTemplateRequest = DeleteTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.DeleteTemplateResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).DeleteTemplate(inValue);
            return retVal.VoidResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.DeleteTemplateResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.DeleteTemplateAsync(Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1 request) {
            return base.Channel.DeleteTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.DeleteTemplateResponse> DeleteTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest DeleteTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.DeleteTemplateRequest1();
            inValue.Security = Security;
            inValue.DeleteTemplateRequest = DeleteTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).DeleteTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.GetDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1 request) {
            return base.Channel.GetDefaultTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.GetTemplateResponse GetDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest GetDefaultTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1();
            inValue.Security = Security;
            inValue.GetDefaultTemplateRequest = GetDefaultTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).GetDefaultTemplate(inValue);
            return retVal.GetTemplateResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.GetDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1 request) {
            return base.Channel.GetDefaultTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateResponse> GetDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest GetDefaultTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.GetDefaultTemplateRequest1();
            inValue.Security = Security;
            inValue.GetDefaultTemplateRequest = GetDefaultTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).GetDefaultTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.ReplaceDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1 request) {
            return base.Channel.ReplaceDefaultTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse ReplaceDefaultTemplate(ref Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest ReplaceDefaultTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1();
            inValue.Security = Security;
            inValue.ReplaceDefaultTemplateRequest = ReplaceDefaultTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).ReplaceDefaultTemplate(inValue);
            Security = retVal.Security;
            return retVal.ChecksumResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.ReplaceDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1 request) {
            return base.Channel.ReplaceDefaultTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateResponse> ReplaceDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest ReplaceDefaultTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.ReplaceDefaultTemplateRequest1();
            inValue.Security = Security;
            inValue.ReplaceDefaultTemplateRequest = ReplaceDefaultTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).ReplaceDefaultTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.RestoreDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1 request) {
            return base.Channel.RestoreDefaultTemplate(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.ChecksumResponse RestoreDefaultTemplate(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest RestoreDefaultTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1();
            inValue.Security = Security;
            inValue.RestoreDefaultTemplateRequest = RestoreDefaultTemplateRequest;
            Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).RestoreDefaultTemplate(inValue);
            return retVal.ChecksumResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.RestoreDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1 request) {
            return base.Channel.RestoreDefaultTemplateAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateResponse> RestoreDefaultTemplateAsync(Obrefen.EIP.ScanTemplateManagement.SecurityHeaderType Security, Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest RestoreDefaultTemplateRequest) {
            Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.RestoreDefaultTemplateRequest1();
            inValue.Security = Security;
            inValue.RestoreDefaultTemplateRequest = RestoreDefaultTemplateRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).RestoreDefaultTemplateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionResponse Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.GetInterfaceVersion(Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersion(request);
        }
        
        public Obrefen.EIP.ScanTemplateManagement.InterfaceVersion GetInterfaceVersion(Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionResponse retVal = ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).GetInterfaceVersion(inValue);
            return retVal.InterfaceVersion;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionResponse> Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort.GetInterfaceVersionAsync(Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1 request) {
            return base.Channel.GetInterfaceVersionAsync(request);
        }
        
        public System.Threading.Tasks.Task<Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionResponse> GetInterfaceVersionAsync(Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1 inValue = new Obrefen.EIP.ScanTemplateManagement.GetInterfaceVersionRequest1();
            inValue.GetInterfaceVersionRequest = GetInterfaceVersionRequest;
            return ((Obrefen.EIP.ScanTemplateManagement.XrxTemplateRepositoryPort)(this)).GetInterfaceVersionAsync(inValue);
        }
    }
}
