// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.WebProxyService.Security {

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
}
