using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Config_Utility.Tests
{
    /// <summary>
    /// One machine for the whole run: Mono's registry in a temporary folder with the values the
    /// installer leaves under the product keys, a COM+ catalog (the COMAdmin stand-in's file) with
    /// the product's application, and a database DSN that points at a closed port on 127.0.0.1, so
    /// every SQL Server call fails at once as it does on a machine whose server is down.
    /// </summary>
    internal static class TestHost
    {
        internal const string KeyPathCww = @"Software\Obrefen\CentreWare Web";
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "configutility-tests-" + Guid.NewGuid().ToString("N"));
        internal static string Dsn;

        static TestHost()
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("COMADMIN_STANDIN_CATALOG", Path.Combine(Root, "complus.xml"));
            File.WriteAllText(Path.Combine(Root, "complus.xml"),
                "<catalog><collection name=\"Applications\">" +
                "<object Name=\"Obrefen CentreWare Web\" Identity=\"TESTDOM\\cwwrun\" Password=\"\" />" +
                "</collection></catalog>");

            int closedPort = FreePort();
            // In the form the product writes ("server=...;database=..."), which the core's data
            // layer takes for SQL Server.
            Dsn = "server=127.0.0.1," + closedPort + ";database=TalriraDBCWW;User ID=sa;Password=pw;Connect Timeout=2";

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPathCww))
            {
                key.SetValue("newCwwDSN", Dsn);
                key.SetValue("productVersion", "9.9.0");
                key.SetValue("InstallType", "2");
                key.SetValue("installDir", Root + Path.DirectorySeparatorChar);
                key.SetValue("curIISVirDirName", "ObrefenDeviceManager");
                // Written to the registry's files now, for the service API host's process.
                key.Flush();
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Obrefen\{6C94B4B0-D286-495E-AE99-15EC13AC3F23}"))
            {
                key.SetValue("ProductName", "Obrefen Device Manager");
            }

            // The core reads the DSN through the service API.
            StartServiceApi(Path.Combine(Root, "xdmapi.log"));

            // What Program.Main and AppSettings set up before the main form is built.
            AppContext.setLang("Config_Utility.language");
            AppContext.ProductName = AppContext.XDM;
            AppContext.DefaultRunAsAccount = "CentreWare Web";
            AppContext.SchedulerService = "TalriraSchedServ";
            AppContext.DiscoveryService = "ElreTra";
            AppContext.SDKService = "TalriraSDKService";
            AppContext.ComComponentName = "Obrefen CentreWare Web";
        }

        internal static void Init()
        {
        }

        /// <summary>
        /// Starts the service API host (MimeZo.Services.WebAPI.Controllers.Shared's program, from its own output folder: its ASP.NET Core
        /// libraries are older than those this program's SQL Server tools bring) on a free port, its
        /// text log at logFile, and points the client's XDM.API.config.json (read from the working
        /// directory, the host's too) at it; nothing listens on the https port given, so the client
        /// falls back to http. The host ends with this process.
        /// </summary>
        private static void StartServiceApi(string logFile)
        {
            int port = FreePort();
            string path = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
            var config = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path));
            config["xdm.api"]["httpsPort"] = FreePort().ToString();
            config["xdm.api"]["httpPort"] = port.ToString();
            config["xdm.logger.logfilepath"] = logFile;
            File.WriteAllText(path, config.ToString());

            Process host = ServiceApiHost.Start(port);
            EventHandler stop = delegate { try { host.Kill(); } catch (InvalidOperationException) { } };
            AppDomain.CurrentDomain.DomainUnload += stop;
            AppDomain.CurrentDomain.ProcessExit += stop;
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.True(found.Length == 1, "no control " + name);
            return (T)found[0];
        }
    }

    /// <summary>
    /// Closes every modal window the code under test opens (its dialogs and message boxes) and
    /// records what it saw. A WinForms timer ticks inside the modal loop of the test's own thread.
    /// </summary>
    internal sealed class ModalWatcher : IDisposable
    {
        internal readonly List<Form> Seen = new List<Form>();
        internal readonly List<string> Texts = new List<string>();
        private readonly Timer m_timer = new Timer();

        internal ModalWatcher()
        {
            m_timer.Interval = 50;
            m_timer.Tick += delegate
            {
                // Only the window on top is closed, as a user would: a message box raised while a
                // dialog loads goes first, and the dialog itself on a later tick.
                Form top = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && !form.IsDisposed)
                        top = form;
                }
                if (top == null)
                    return;
                if (!Seen.Contains(top))
                {
                    Seen.Add(top);
                    FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Texts.Add(text != null ? (string)text.GetValue(top) : top.Text);
                }
                top.DialogResult = DialogResult.Cancel;
                top.Close();
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }
    }

}
