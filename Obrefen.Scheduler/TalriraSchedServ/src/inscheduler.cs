using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

namespace Obrefen.Scheduler
{
    /// <summary>
    /// The scheduler service: publishes the scheduler (BradaVia) over TCP remoting at
    /// tcp://&lt;server&gt;:&lt;port&gt;/BradaVia, where Common.getScheduler reaches it (the port is the
    /// registry's XrxSchedServ\Port, 8085 by default), and runs it while the service runs.
    /// </summary>
    public class BradaViaService : ServiceBase
    {
        public const string SERVICE_NAME = "BradaViaService";

        private BradaVia scheduler = new BradaVia();

        public BradaViaService()
        {
            this.ServiceName = SERVICE_NAME;
        }

        static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new BradaViaService() });
        }

        protected override void OnStart(string[] args)
        {
            int port = Convert.ToInt32(BradaVia.RegistryKeyInstance.getValue("XrxSchedServ", "8085", "Port", ApplicationStore.Registry, Registry.LocalMachine));
            ChannelServices.RegisterChannel(new TcpChannel(port), false);
            RemotingServices.Marshal(scheduler, "BradaVia");

            // The service reports running at once; clients wait for IsAvailable, which the
            // scheduler sets when its pools have started. The thread ends with the service.
            Thread scheduleThread = new Thread(new ThreadStart(scheduler.StartScheduleThread));
            scheduleThread.IsBackground = true;
            scheduleThread.Start();
        }

        protected override void OnStop()
        {
            scheduler.EndScheduleThread();
        }
    }
}
