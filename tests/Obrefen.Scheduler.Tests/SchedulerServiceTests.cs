using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Microsoft.Win32;
using Obrefen.Scheduler;
using Xunit;

namespace SchedulerTests
{
    /// <summary>
    /// The scheduler service (TalriraSchedServ.exe) hosted by mono-service, reached from this process
    /// as Common.getScheduler reaches it: tcp://&lt;server&gt;:&lt;XrxSchedServ\Port&gt;/BradaVia. Its
    /// registry is a temporary Mono registry; its database (newCwwDSN) is a listener here that
    /// counts the connections the scheduler opens to its event table and drops them, as SQL Server
    /// can't run here.
    /// </summary>
    public class SchedulerServiceTests
    {
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(SchedulerServiceTests).Assembly.CodeBase).LocalPath);
        private static readonly string RegistryDir = Path.Combine(Path.GetTempPath(), "sched-reg-" + Guid.NewGuid().ToString("N"));

        static SchedulerServiceTests()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", RegistryDir);
            ChannelServices.RegisterChannel(new TcpClientChannel(), false);
        }

        private sealed class Service : IDisposable
        {
            public readonly Process Host;
            public readonly string LockFile = Path.Combine(Path.GetTempPath(), "sched-" + Guid.NewGuid().ToString("N") + ".lock");
            public readonly string EventLogDir = Path.Combine(Path.GetTempPath(), "sched-evlog-" + Guid.NewGuid().ToString("N"));
            public readonly BradaVia Scheduler;
            private readonly TcpListener db = new TcpListener(IPAddress.Loopback, 0);
            private int dbConnections;
            private readonly System.Text.StringBuilder output = new System.Text.StringBuilder();

            public Service()
            {
                db.Start();
                db.BeginAcceptTcpClient(OnDbConnection, null);
                int port = FreePort();
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Obrefen\CentreWare Web"))
                {
                    key.SetValue("newCwwDSN", "server=127.0.0.1," + ((IPEndPoint)db.LocalEndpoint).Port + ";database=TalriraDBCWW;User ID=sa;Password=pw;Connect Timeout=2;Pooling=false");
                    using (RegistryKey sched = key.CreateSubKey("XrxSchedServ"))
                        sched.SetValue("Port", port.ToString());
                }
                var psi = new ProcessStartInfo("mono-service", "--debug -l:\"" + LockFile + "\" \"" + Path.Combine(Bin, "TalriraSchedServ.exe") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WorkingDirectory = Bin,
                };
                psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = RegistryDir;
                psi.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
                psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + EventLogDir;
                Host = Process.Start(psi);
                Host.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                Host.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                Host.BeginOutputReadLine();
                Host.BeginErrorReadLine();
                Scheduler = (BradaVia)Activator.GetObject(typeof(BradaVia), string.Format("tcp://{0}:{1}/BradaVia", "127.0.0.1", port));
            }

            public string Output { get { lock (output) return output.ToString(); } }

            public void WaitStarted()
            {
                Assert.True(SchedulerTests.WaitFor(() => Answers(Scheduler), 30), "the scheduler answers at its URL\n" + Output);
            }

            public int DbConnections { get { return Volatile.Read(ref dbConnections); } }

            /// <summary>True when an entry of the event log named holds the text.</summary>
            public bool EventLogHas(string log, string text)
            {
                string dir = Path.Combine(EventLogDir, log);
                return Directory.Exists(dir) && Array.Exists(Directory.GetFiles(dir, "*.log"), f => File.ReadAllText(f).Contains(text));
            }

            private void OnDbConnection(IAsyncResult ar)
            {
                try
                {
                    db.EndAcceptTcpClient(ar).Close();
                    Interlocked.Increment(ref dbConnections);
                    db.BeginAcceptTcpClient(OnDbConnection, null);
                }
                catch (ObjectDisposedException) { }
            }

            public void Stop()
            {
                Process.Start("kill", "-TERM " + File.ReadAllText(LockFile).Trim()).WaitForExit();
            }

            public void Dispose()
            {
                if (!Host.HasExited) { Host.Kill(); Host.WaitForExit(10000); }
                db.Stop();
                File.Delete(LockFile);
                if (Directory.Exists(EventLogDir)) Directory.Delete(EventLogDir, true);
            }
        }

        private static int FreePort()
        {
            for (int port = 28000 + new Random().Next(900); ; port++)
            {
                try
                {
                    var probe = new TcpListener(IPAddress.Any, port);
                    probe.Start();
                    probe.Stop();
                    return port;
                }
                catch (SocketException) { }
            }
        }

        private static bool Answers(BradaVia scheduler)
        {
            try { scheduler.GetNumEvents(); return true; }
            catch (Exception ex) when (ex is SocketException || ex is System.Runtime.Remoting.RemotingException) { return false; }
        }

        // The job: the service publishes the scheduler and starts it; its start reads the pools from
        // the config and the events from the database (event_GetAll), which is where it stops here.
        // The scheduler logs as SchedulerNonCOM (log type 4): to the Scheduler event log.
        [Fact]
        public void ServiceStartsScheduler()
        {
            using (var service = new Service())
            {
                service.WaitStarted();
                Assert.True(SchedulerTests.WaitFor(() => service.DbConnections > 0, 15), "the start reads the event table");
                Assert.True(SchedulerTests.WaitFor(() => service.EventLogHas("Scheduler", "Startup database connection attempt 1 failed"), 15), "the failed read is in the Scheduler log");
                Assert.False(service.Scheduler.IsAvailable);
                Assert.Equal(0, service.Scheduler.GetNumEvents());
            }
        }

        // The job: a client adds an event. The add goes to the event table (event_Insert), which is
        // where it stops here: the add reports false and the event, having no row, is not kept in the
        // scheduler's list, so adding it again goes to the event table again instead of being refused
        // as a duplicate.
        [Fact]
        public void ClientAddThatTheEventTableRefusesKeepsNoEvent()
        {
            using (var service = new Service())
            {
                service.WaitStarted();
                BradaVia scheduler = service.Scheduler;
                Assert.True(SchedulerTests.WaitFor(() => service.DbConnections > 0, 15));

                for (int attempt = 1; attempt <= 2; attempt++)
                {
                    int db = service.DbConnections;
                    Assert.False(scheduler.AddEvent("Nightly Export", 1, typeof(RecordingTask).FullName, typeof(RecordingTask).Assembly.GetName().Name,
                        "site one", IntervalEnum.Daily, 1, 2030, 1, 1, 2, 0, true, 10, false));
                    Assert.True(SchedulerTests.WaitFor(() => service.DbConnections > db, 10), "event_Insert reaches the database, attempt " + attempt);

                    Assert.False(scheduler.EventExists("Nightly Export"));
                    Assert.Equal(0, scheduler.GetNumEvents());
                    Assert.Null(scheduler.GetEvent("Nightly Export"));
                }
            }
        }

        // An event name the scheduler doesn't hold is refused.
        [Fact]
        public void UnknownEventRefused()
        {
            using (var service = new Service())
            {
                service.WaitStarted();
                Assert.False(service.Scheduler.SetEventParam("No Such Event", "x"));
                Assert.False(service.Scheduler.RunEventOnceWithoutSchedule("No Such Event"));
                Assert.False(service.Scheduler.DeleteEvent("No Such Event"));
                Assert.False(service.Scheduler.EventExists("No Such Event"));
            }
        }

        // The job: stopping the service (SIGTERM, as mono-service takes it) ends the scheduler
        // (EndScheduleThread) and the process; the URL answers no more. The stop comes once the
        // start has failed its first read of the event table and waits to try again, as a stop
        // finds a running service, not one still building its pools.
        [Fact]
        public void ServiceStops()
        {
            using (var service = new Service())
            {
                service.WaitStarted();
                Assert.True(SchedulerTests.WaitFor(() => service.EventLogHas("Scheduler", "Startup database connection attempt 1 failed"), 30), "the start reads the event table");
                service.Stop();
                Assert.True(service.Host.WaitForExit(30000), "the service ends\n" + service.Output);
                Assert.False(File.Exists(service.LockFile));
                Assert.False(Answers(service.Scheduler));
            }
        }
    }
}
