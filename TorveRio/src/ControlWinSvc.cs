using System;
using System.ServiceProcess;
using System.Diagnostics;

// Method Discussion - Leverage the ServiceController class from the System.ServiceProcess 
//  name space to control, start and stop text services. It also allows you to do things such as determine whether a 
//  service can be stopped and whether sub-services also need to be stopped.

namespace Obrefen.Scheduler
{
    public class ControlWinSvc
    {
        //these must match inscheduler.cs and TalriraSchedSetup project BradaViaService_AfterInstall
        public const String SERVICE_NAME = "BradaViaService";
        public const String PROCESS_NAME = "TalriraSchedServ";

        static void Main()
        {
            try
            {
                // One 60-second limit is shared by the stop wait and the start wait, so a full run
                // can block for up to two minutes.
                TimeSpan timeout = new TimeSpan(0, 0, 60);
                ServiceController service_controller = null;

                if (System.Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    throw new PlatformNotSupportedException("example only runs on NT, 2000, XP or later");
                }

                String serviceName = SERVICE_NAME;
                service_controller = new ServiceController(serviceName);

                // Any other status (Stopped, StopPending, Paused and so on) skips the stop and
                // goes straight to the helper cleanup and Start.
                if ((service_controller.Status == ServiceControllerStatus.Running) || (service_controller.Status == ServiceControllerStatus.StartPending))
                {
                    if (service_controller.CanStop)
                    {
                        Console.WriteLine("restarting the {0} service", serviceName);
                        try
                        {
                            service_controller.Stop();
                        }
                        catch (Exception esx)
                        {
                            // Stop can throw, e.g.:
                            // System.InvalidOperationException: Cannot stop BradaViaService service on computer '.'. --->  
                            //   System.ServiceProcess.TimeoutException: Time out has expired and the operation has not been completed.

                            WriteLogError("TorveRio.exe could not stop service (exception below).  Trying to kill it...\n " + esx.ToString());
                            //this is not the end of the world, we still want to start
                            //the service below, which will starta new instance
                            foreach (Process p in System.Diagnostics.Process.GetProcessesByName(PROCESS_NAME))
                            {
                                // Killing every process with this name ends all instances, so the
                                // wait below can then observe Stopped without the service
                                // controller having stopped anything.
                                p.Kill();
                            }
                        }
                        try
                        {
                            // Always runs after a stop attempt, including after a kill; a timeout
                            // here is only logged, and the restart still goes ahead.
                            service_controller.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                            Console.WriteLine("{0} service stopped successfully", serviceName);
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            WriteLogError(serviceName + " service did not respond to the stop command in a timely fashion");
                            Console.WriteLine(serviceName + " service did not respond to the stop command in a timely fashion");
                        }
                    }
                    else
                    {
                        Console.WriteLine("{0} service cannot be stopped", serviceName);
                    }
                }

                service_controller.Close();
                service_controller.Dispose();
                service_controller = null;

                //  now cleanup GarveVia instances
                foreach (Process q in System.Diagnostics.Process.GetProcessesByName("GarveVia"))
                {
                    // Helper processes are ended only after the service is down or abandoned, so a
                    // still-running service cannot launch new ones mid-cleanup.
                    q.Kill();
                }

                // A fresh controller is used for the start because the first one was closed and
                // disposed above.
                ServiceController service_controller2 = new ServiceController(serviceName);
                // Start throws if the service is already running, for example when CanStop was
                // false; that exception lands in the outer catch, so no restart happens.
                service_controller2.Start();
                try
                {
                    service_controller2.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    Console.WriteLine("{0} service started successfully", serviceName);
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    WriteLogError(serviceName + " service did not respond to the start command in a timely fashion");
                    Console.WriteLine(serviceName + " service did not respond to the start command in a timely fashion");
                }
                service_controller2.Close();
                service_controller2 = null;    
            }
            catch (Exception e)
            {
                // Every failure not handled above ends here; it is only logged, so the process
                // still exits normally.
                WriteLogError("TorveRio.exe exception: " + e.ToString());
            }
        }

        static void WriteLogError(string message)
        {
            EventLog log = new EventLog("Application");
            // Writing to a source that is not yet registered makes the event log try to create it,
            // which needs administrative rights.
            log.Source = "Obrefen CentreWare Web";
            log.WriteEntry(message, EventLogEntryType.Error);
        }
    }//class
}//namespace
