// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.EIP.Security {

    public partial class GetInterfaceVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetInterfaceVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetInterfaceVersionResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetInterfaceVersionResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetInterfaceVersionClientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetInterfaceVersionClientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetInterfaceVersionResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetInterfaceVersionResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetSSLStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetSSLStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetSSLStatusResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetSSLStatusResponseType)(this.results[0]));
            }
        }
    }

    public partial class SetSSLStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetSSLStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SetSSLStatusResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SetSSLStatusResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetFIPSCapabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFIPSCapabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetFIPSCapabilityResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetFIPSCapabilityResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetFIPSModeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFIPSModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetFIPSModeResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetFIPSModeResponseType)(this.results[0]));
            }
        }
    }

    public partial class SetEmbeddedSecurityConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetEmbeddedSecurityConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetEmbeddedSecurityConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetEmbeddedSecurityConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetEmbeddedSecurityConfigResponseArgs Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetEmbeddedSecurityConfigResponseArgs)(this.results[0]));
            }
        }
    }

    public partial class GetTrustedHostListByHostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetTrustedHostListByHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TrustedHostsByHostType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TrustedHostsByHostType[])(this.results[0]));
            }
        }
    }

    public partial class GetTrustedHostListByServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetTrustedHostListByServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TrustedHostsByServiceType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TrustedHostsByServiceType[])(this.results[0]));
            }
        }
    }

    public partial class ClearTrustedHostListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ClearTrustedHostListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetTrustedHostConfigCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetTrustedHostConfigCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetTrustedHostConfigResponseArgsType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetTrustedHostConfigResponseArgsType)(this.results[0]));
            }
        }
    }

    public partial class AddTrustedHostsByHostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddTrustedHostsByHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponseType)(this.results[0]));
            }
        }
    }

    public partial class AddTrustedHostsByServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddTrustedHostsByServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponseType)(this.results[0]));
            }
        }
    }

    public partial class RemoveTrustedHostsByHostCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RemoveTrustedHostsByHostCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponseType)(this.results[0]));
            }
        }
    }

    public partial class RemoveTrustedHostsByServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RemoveTrustedHostsByServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetAuditLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetAuditLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetAuditLogResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAuditLogResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetCORSStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetCORSStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetCORSStatusResponseArgsType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetCORSStatusResponseArgsType)(this.results[0]));
            }
        }
    }

    public partial class SetCORSStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetCORSStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SetCORSStatusResponseArgsType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SetCORSStatusResponseArgsType)(this.results[0]));
            }
        }
    }

    public partial class GetCORSTrustedDomainsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetCORSTrustedDomainsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetCORSTrustedDomainsResponseArgsType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetCORSTrustedDomainsResponseArgsType)(this.results[0]));
            }
        }
    }

    public partial class SetCORSTrustedDomainsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetCORSTrustedDomainsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SetCORSTrustedDomainsResponseArgsType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SetCORSTrustedDomainsResponseArgsType)(this.results[0]));
            }
        }
    }

    public partial class CreateSelfSignedCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal CreateSelfSignedCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CreateSelfSignedCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateSelfSignedCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class CreateCSRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal CreateCSRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CreateCSRResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateCSRResponseType)(this.results[0]));
            }
        }
    }

    public partial class RetrieveCurrentCSRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RetrieveCurrentCSRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetrieveCSRResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetrieveCSRResponseType)(this.results[0]));
            }
        }
    }

    public partial class UploadSignedServerCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UploadSignedServerCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public UploadSignedServerCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UploadSignedServerCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetServerCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetServerCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetServerCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetServerCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class AddRootCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddRootCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AddRootCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AddRootCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class AddCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AddCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AddCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class ListRootCertificatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListRootCertificatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ListRootCertificatesResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListRootCertificatesResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetRootCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetRootCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetRootCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetRootCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class RemoveRootCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RemoveRootCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RemoveRootCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RemoveRootCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class ListCertificatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListCertificatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CertificateInfoResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CertificateInfoResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[][] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[][])(this.results[0]));
            }
        }
    }

    public partial class RemoveCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RemoveCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RemoveCertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RemoveCertificateResponseType)(this.results[0]));
            }
        }
    }

    public partial class GetDeviceCACertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetDeviceCACertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetDeviceCACertificateResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetDeviceCACertificateResponseType)(this.results[0]));
            }
        }
    }
}
