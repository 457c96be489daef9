// Types the generated proxies beside this file exchange, written from their callers: the generated originals are not in the tree.
namespace Obrefen.CWW.Discovery.EIP.Security {

    public partial class ListTemplatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListTemplatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TemplateEntry[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TemplateEntry[])(this.results[0]));
            }
        }
    }

    public partial class GetTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetTemplateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetTemplateResponse)(this.results[0]));
            }
        }
    }

    public partial class PutTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal PutTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ChecksumResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChecksumResponse)(this.results[0]));
            }
        }
    }

    public partial class ReplaceTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReplaceTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ChecksumResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChecksumResponse)(this.results[0]));
            }
        }
    }

    public partial class DeleteTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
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

    public partial class GetDefaultTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetDefaultTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetTemplateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetTemplateResponse)(this.results[0]));
            }
        }
    }

    public partial class ReplaceDefaultTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReplaceDefaultTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ChecksumResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChecksumResponse)(this.results[0]));
            }
        }
    }

    public partial class RestoreDefaultTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RestoreDefaultTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ChecksumResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChecksumResponse)(this.results[0]));
            }
        }
    }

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
}
