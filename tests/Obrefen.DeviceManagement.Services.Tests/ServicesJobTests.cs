using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using Obrefen.DeviceManagement.Entities.MailServers;
using Obrefen.DeviceManagement.Services;
using Obrefen.DeviceManagement.Services.Admin;
using Obrefen.DeviceManagement.Services.ConvenienceAuthentication;
using Obrefen.DeviceManagement.Services.CWWLibService;
using Obrefen.DeviceManagement.Services.ErrorHandling;
using Obrefen.DeviceManagement.Services.Interfaces;
using Obrefen.DeviceManagement.Services.Interfaces.Admin;
using Xunit;

namespace DeviceManagementServices.Tests
{
    /// <summary>
    /// Each service of the device management services hosted on 127.0.0.1 and called once through
    /// its contract. The services' data lives in SQL Server, which is not here: a call that reaches
    /// the data layer comes back as the fault of that failure.
    /// </summary>
    public class ServicesJobTests
    {
        /// <summary>Test stand-in for the library's device service: tray data from its own table.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class LibraryDeviceServiceStandIn : ICWWLibDeviceService
        {
            public readonly Dictionary<string, TrayInfo> Trays = new Dictionary<string, TrayInfo>();

            public TrayInfo GetTrayInfoByIP(string ipaddress)
            {
                TrayInfo info;
                return Trays.TryGetValue(ipaddress, out info) ? info : new TrayInfo { IsValid = false, Message = "unknown device" };
            }
        }

        /// <summary>
        /// Hosts the Device service in an application domain of its own, whose configuration
        /// points the library client endpoints at the address given (the test's stand-in).
        /// </summary>
        public class DeviceServiceDomainHost : MarshalByRefObject
        {
            private ServiceHost host;

            public void Start(string address)
            {
                host = new ServiceHost(typeof(Device));
                host.AddServiceEndpoint(typeof(IDeviceService), new BasicHttpBinding(), new Uri(address));
                host.Description.Behaviors.Find<System.ServiceModel.Description.ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                host.Open();
            }

            public void Stop()
            {
                host.Close();
            }

            public static AppDomain CreateDomain(Uri libraryAddress, out string config)
            {
                config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "device-service-" + Guid.NewGuid().ToString("N") + ".config");
                System.IO.File.WriteAllText(config,
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><system.serviceModel><client>" +
                    "<endpoint name=\"XDM_DeviceServiceEndpoint\" address=\"" + libraryAddress + "\" binding=\"basicHttpBinding\" contract=\"CWWLibService.ICWWLibDeviceService\" />" +
                    "<endpoint name=\"CWW_DeviceServiceEndpoint\" address=\"" + libraryAddress + "\" binding=\"basicHttpBinding\" contract=\"CWWLibService.ICWWLibDeviceService\" />" +
                    "</client></system.serviceModel></configuration>");
                AppDomainSetup setup = new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = config
                };
                return AppDomain.CreateDomain("DeviceService", null, setup);
            }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static Uri Address(string name)
        {
            return new Uri("http://127.0.0.1:" + FreePort() + "/" + name);
        }

        private static ServiceHost Host(object singletonOrNull, Type serviceType, Type contract, Uri address)
        {
            ServiceHost host = singletonOrNull != null ? new ServiceHost(singletonOrNull) : new ServiceHost(serviceType);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), address);
            host.Description.Behaviors.Find<System.ServiceModel.Description.ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Open();
            return host;
        }

        private static TContract Client<TContract>(Uri address)
        {
            return new ChannelFactory<TContract>(new BasicHttpBinding(), new EndpointAddress(address)).CreateChannel();
        }

        [Fact]
        public void DeviceServiceAnswersTrayDataFromTheLibraryService()
        {
            LibraryDeviceServiceStandIn library = new LibraryDeviceServiceStandIn();
            library.Trays["127.0.0.4"] = new TrayInfo
            {
                IsValid = true,
                TrayEntries = new[] { new TrayEntry { TrayName = "Tray 1", MediaType = "Plain", PaperLevel = EPaperLevel.Full, xSize = 8.5f, ySize = 11f, MediaUnit = EMediaUnit.Inches } }
            };
            Uri libraryAddress = Address("CWWLibDeviceService");
            Uri deviceAddress = Address("DeviceService");
            string config;
            AppDomain domain = DeviceServiceDomainHost.CreateDomain(libraryAddress, out config);
            try
            {
                using (ServiceHost libraryHost = Host(library, null, typeof(ICWWLibDeviceService), libraryAddress))
                {
                    DeviceServiceDomainHost deviceHost = (DeviceServiceDomainHost)domain.CreateInstanceAndUnwrap(
                        typeof(DeviceServiceDomainHost).Assembly.FullName, typeof(DeviceServiceDomainHost).FullName);
                    deviceHost.Start(deviceAddress.ToString());
                    IDeviceService devices = Client<IDeviceService>(deviceAddress);

                    TrayInfo trays = devices.GetTrayInfoByIP("127.0.0.4");
                    TrayInfo unknown = devices.GetTrayInfoByIP("127.0.0.9");
                    TrayInfo notAnAddress = devices.GetTrayInfoByIP("not an address");
                    deviceHost.Stop();

                    Assert.True(trays.IsValid);
                    Assert.Equal("Tray 1", trays.TrayEntries[0].TrayName);
                    Assert.Equal(EPaperLevel.Full, trays.TrayEntries[0].PaperLevel);
                    Assert.False(unknown.IsValid);
                    Assert.Null(notAnAddress);
                }
            }
            finally
            {
                AppDomain.Unload(domain);
                System.IO.File.Delete(config);
            }
        }

        [Fact]
        public void SmartAuthenticationServerAnswersAndGivesAnUnknownSessionNoPrompt()
        {
            Uri address = Address("SmartAuthentication");
            using (ServiceHost host = Host(null, typeof(ConvenienceAuthentication), typeof(SmartAuthenticationServerPort), address))
            {
                SmartAuthenticationServerPortClient client = new SmartAuthenticationServerPortClient(new BasicHttpBinding(), new EndpointAddress(address));

                Assert.Equal("Hello device", client.SayHello("device"));
                // A session the server never opened gets neither a prompt nor access: the
                // server's abort fault reaches the device (Mono's client names it while failing to
                // read its detail).
                Exception fault = Record.Exception(() => client.ValidateAndContinue(new ValidateAndContinueRequest
                {
                    SessionID = Guid.NewGuid().ToString(),
                    LastFieldID = "UserName",
                    LastFieldValue = "DOMAIN\\user"
                }));
                Assert.NotNull(fault);
                Assert.Contains("AbortException", fault.Message);
            }
        }

        [Fact]
        public void DataServicesAnswerThroughTheirContractsWithTheDataLayersFault()
        {
            Uri users = Address("UserService");
            Uri mail = Address("MailServerService");
            Uri messages = Address("MessageService");
            Uri eip = Address("EIPService");
            Uri mobilePrint = Address("MobilePrintService");
            using (Host(null, typeof(User), typeof(IUserService), users))
            using (Host(null, typeof(MailServer), typeof(IMailServerService), mail))
            using (Host(null, typeof(MessageService), typeof(IMessageService), messages))
            using (Host(null, typeof(EIPService), typeof(IEIPService), eip))
            using (Host(null, typeof(MobilePrint), typeof(IMobilePrintService), mobilePrint))
            {
                // Without the caller's ServiceContext header the external-service check refuses.
                Assert.ThrowsAny<FaultException>(() => Client<IUserService>(users).GetUserByEmail("user@example.com"));
                Assert.ThrowsAny<FaultException>(() => Client<IMessageService>(messages).UnSubscribe(Guid.NewGuid()));
                Assert.ThrowsAny<FaultException>(() => Client<IEIPService>(eip).AddUpdateEIPCannedApp(new Obrefen.DeviceManagement.Entities.EIP.EIPCannedApp { Name = "Scan" }));
                // These go to the database.
                Assert.ThrowsAny<FaultException>(() => Client<IMailServerService>(mail).GetIncomingMailServer(MailServerOwnerType.MobilePrint));
                Assert.ThrowsAny<FaultException>(() => Client<IMobilePrintService>(mobilePrint).GetSettings());
            }
        }

        // The shared library service reads its database through the service API's registry call;
        // no service API runs here, so the answer is the fault of that call.
        [Fact]
        public void LibCommonServiceAnswersThroughItsContract()
        {
            Uri lib = Address("LibCommonService");
            using (Host(null, typeof(LibCommonService), typeof(Obrefen.DeviceManagement.Services.Interfaces.ILibCommonService), lib))
            {
                Assert.ThrowsAny<FaultException>(() => Client<Obrefen.DeviceManagement.Services.Interfaces.ILibCommonService>(lib).GetDSN());
            }
        }
    }
}
