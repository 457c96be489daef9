using System.Collections;
using System.Diagnostics;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;

using Obrefen.Services;

namespace Obrefen.VELVELIN.Discovery
{
    //
    // This is the auto referenced project installer
    //
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// The process installer sets the account the service runs under; the service installer
        /// sets its name, start mode, dependency on RpcSs and restart after failure.
        /// </summary>
        private ServiceProcessInstaller DiscoveryServiceProcessInstaller1;
        private ServiceInstallerEx DiscoveryServiceInstaller1;

        //
        // The standard ctor
        //
        public ProjectInstaller()
        {
            // The service name given here must match the ServiceName the service sets for itself,
            // or the installed entry will not match the running service.
            InitializeComponent() ;
        }

        //
        // Installer component initialization
        //
        private void InitializeComponent()
        {
            this.DiscoveryServiceProcessInstaller1 = new ServiceProcessInstaller();
            this.DiscoveryServiceInstaller1 = new ServiceInstallerEx();

            this.DiscoveryServiceProcessInstaller1.Account = ServiceAccount.NetworkService;
            this.DiscoveryServiceProcessInstaller1.Password = null;
            this.DiscoveryServiceProcessInstaller1.Username = null;

            this.DiscoveryServiceInstaller1.ServiceName = "ElreTra";
            this.DiscoveryServiceInstaller1.DisplayName = "Obrefen Discovery Service";
            this.DiscoveryServiceInstaller1.StartType = ServiceStartMode.Automatic ;
            this.DiscoveryServiceInstaller1.ServicesDependedOn = new string[] { "RpcSs" };
            this.DiscoveryServiceInstaller1.FailCountResetTime = 60*60*24 ;    // One day in seconds
            this.DiscoveryServiceInstaller1.FailureActions.Add(new FailureAction(RecoverAction.Restart, 1000*60));   // One minute in milliseconds

            this.Installers.AddRange(new System.Configuration.Install.Installer[] {	this.DiscoveryServiceProcessInstaller1,
                                                                                       this.DiscoveryServiceInstaller1 });
        }

        /// <summary>Installs the service</summary>
        /// <param name="stateServer">Installation state</param>
        public override void Install(IDictionary stateServer)
        {
            base.Install(stateServer);
        }

        ///<summary>Level used by trace and debug switches</summary>
        public System.Diagnostics.TraceLevel TraceLevelProperty
        {
            get
            {
                return m_traceLevel.Level;
            }
            set
            {
                // The switch is static, so the new level applies to every instance of this class.
                m_traceLevel.Level = value;
                Log.Info(" set m_traceLevel.Level=" + m_traceLevel.Level, this);
            }
        }

        ///<summary>Trace switch</summary>
        protected static System.Diagnostics.TraceSwitch m_traceLevel =
            new System.Diagnostics.TraceSwitch("DiscoveryTraceSwitch",
                                               "Controls trace logging levels for all discovery classes");
    }
}
