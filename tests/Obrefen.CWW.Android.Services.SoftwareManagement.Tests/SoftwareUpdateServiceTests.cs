using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Obrefen.CWW.Android.Services.Entities;
using Obrefen.CWW.Android.Services.SoftwareManagement;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AndroidSoftwareServices.Tests
{
    /// <summary>
    /// The Android software update service hosted on 127.0.0.1 and called over SOAP as a device
    /// calls it. The message goes out through the service's own message contracts; the reply is read
    /// as the raw message, since the service answers a rejected request with one of several typed
    /// faults and the fault's detail element tells which. SQL Server is not here, so a request that
    /// passes the checks reaches the data layer and comes back as InternalServerError.
    /// </summary>
    public class SoftwareUpdateServiceTests
    {
        private const string Ns = "http://www.obrefen.com/webservices/office/2015/06/26/CWWSoftwareUpdateService";

        private static Uri Address(string name)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new Uri("http://127.0.0.1:" + port + "/" + name);
        }

        private static MultiFunctionDeviceSignatureType Signature()
        {
            return new MultiFunctionDeviceSignatureType { MacAddress = "00:00:AA:BB:CC:DD", SerialNumber = "SN1", ModelName = "Model", IpAddress = "127.0.0.5" };
        }

        /// <summary>Sends one request message to the service and returns the detail element name of the fault it answers with.</summary>
        private static string FaultDetailOf(object request, string action)
        {
            Uri address = Address("CWWSoftwareUpdateService");
            using (ServiceHost host = new ServiceHost(typeof(CWWSoftwareUpdateService)))
            {
                host.AddServiceEndpoint(typeof(ICWWSoftwareUpdateService), new BasicHttpBinding(), address);
                host.Open();
                IChannelFactory<IRequestChannel> factory = new BasicHttpBinding().BuildChannelFactory<IRequestChannel>(new BindingParameterCollection());
                factory.Open();
                IRequestChannel channel = factory.CreateChannel(new EndpointAddress(address));
                channel.Open();
                Message reply = channel.Request(TypedMessageConverter.Create(request.GetType(), Ns + ":" + action).ToMessage(request, MessageVersion.Soap11));
                Assert.True(reply.IsFault);
                MessageFault fault = MessageFault.CreateFault(reply, 65536);
                string detail = fault.HasDetail ? fault.GetReaderAtDetailContents().LocalName : null;
                factory.Close();
                return detail;
            }
        }

        [Theory]
        // Only a final outcome may be reported: an intermediate status is rejected before anything is recorded.
        [InlineData("InProgress", "ANDROID", "InvalidDeviceUpgradeStatus")]
        [InlineData("ReadyToSchedule", "ANDROID", "InvalidDeviceUpgradeStatus")]
        [InlineData("Downloading", "ANDROID", "InvalidDeviceUpgradeStatus")]
        // A final outcome passes the checks; the device kind is checked next.
        [InlineData("Completed", "TOASTER", "InvalidUpgradeDeviceType")]
        [InlineData("Completed", "android", "InternalServerError")]
        public void ReportSoftwareUpdateStatusChecksTheReportedOutcome(string status, string deviceType, string expectedFault)
        {
            ReportSoftwareUpdateStatusRequest request = new ReportSoftwareUpdateStatusRequest(new ReportSoftwareUpdateStatusRequestType
            {
                PackageFileName = "app.aup",
                MultiFunctionDeviceSignature = Signature(),
                UpgradeStatus = new UpgradeStatusType { DeviceUpgradeStatus = status, UpgradeDeviceType = deviceType, StatusDateTimeInGMT = DateTime.UtcNow }
            });

            Assert.Equal(expectedFault, FaultDetailOf(request, "reportSoftwareUpdateStatusIn"));
        }

        [Theory]
        [InlineData("TOASTER", "InvalidUpgradeDeviceType")]
        [InlineData("PRINTER", "InternalServerError")]
        public void GetUpdateStatusAcceptsOnlyAndroidAndPrinterDevices(string deviceType, string expectedFault)
        {
            GetUpdateStatusRequest request = new GetUpdateStatusRequest(new GetUpdateStatusRequestType { UpgradeDeviceType = deviceType, MultiFunctionDeviceSignature = Signature() });

            Assert.Equal(expectedFault, FaultDetailOf(request, "getUpdateStatusIn"));
        }

        /// <summary>
        /// An Android device asks for its update: the service looks the device up by MAC address and
        /// serial number in the database the installer stored (read through the service API, started
        /// here on 127.0.0.1) and, with no SQL Server here, fails at the connection; the error it logs
        /// to its event log shows the lookup reached SQL Server.
        /// </summary>
        [Fact]
        public void GetUpdateStatusForAnAndroidDeviceLooksTheDeviceUpOnSqlServer()
        {
            string root = Path.Combine(Path.GetTempPath(), "android-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(root, "eventlog"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Obrefen\CentreWare Web"))
            {
                key.SetValue("newCwwDSN", "server=127.0.0.1,24002;database=TalriraDBCWW;User ID=cww;Password=pw;Connect Timeout=2");
                key.Flush();
            }
            int port = Address("api").Port;
            JObject config = JObject.Parse(File.ReadAllText("XDM.API.config.json"));
            config["xdm.api"]["httpsPort"] = Address("api").Port.ToString();
            config["xdm.api"]["httpPort"] = port.ToString();
            File.WriteAllText("XDM.API.config.json", config.ToString());
            Process host = ServiceApiHost.Start(port);
            try
            {
                GetUpdateStatusRequest request = new GetUpdateStatusRequest(new GetUpdateStatusRequestType { UpgradeDeviceType = "ANDROID", MultiFunctionDeviceSignature = Signature() });

                Assert.Equal("InternalServerError", FaultDetailOf(request, "getUpdateStatusIn"));
            }
            finally
            {
                host.Kill();
                host.WaitForExit();
            }

            EventLogEntryCollection entries = new EventLog("CWW-Android").Entries;
            string logged = entries[entries.Count - 1].Message;
            Assert.Contains("System.Data.SqlClient.SqlConnection.Open", logged);
            Assert.Contains("Obrefen.CWW.CWWLib.Sql.DeviceDB.GetDeviceID", logged);
        }
    }
}
