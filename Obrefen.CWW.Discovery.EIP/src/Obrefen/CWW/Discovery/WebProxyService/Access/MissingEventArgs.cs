// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.WebProxyService.Access {

    public partial class GetInterfaceVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetInterfaceVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public InterfaceVersion Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InterfaceVersion)(this.results[0]));
            }
        }
    }

    public partial class GetAccessConfigInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetAccessConfigInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetAccessConfigInfoResponseElement[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAccessConfigInfoResponseElement[])(this.results[0]));
            }
        }
    }

    public partial class SetAccessConfigInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetAccessConfigInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }

    public partial class GetAccountingMethodConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetAccountingMethodConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetAccountingMethodConfigurationResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAccountingMethodConfigurationResponseType)(this.results[0]));
            }
        }
    }

    public partial class SetAccountingMethodConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetAccountingMethodConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }

    public partial class GetAccessConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetAccessConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetAccessConfigurationResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAccessConfigurationResponseType)(this.results[0]));
            }
        }
    }

    public partial class SetAccessConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetAccessConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }

    public partial class GetApplicationFeatureAccessConfigInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetApplicationFeatureAccessConfigInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetApplicationFeatureAccessConfigInfoResponseElement[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetApplicationFeatureAccessConfigInfoResponseElement[])(this.results[0]));
            }
        }
    }

    public partial class SetApplicationFeatureAccessConfigInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetApplicationFeatureAccessConfigInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }
}
