using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Configuration;
using MdtReferenceServer;
using Obrefen.Net.Mdt.MdtClient;
using Obrefen.Net.Mdt.MdtClientInterfaces;
using Xunit;

namespace MdtClient.Tests
{
    /// <summary>
    /// The MDT client as its callers use it: requests built and executed through MdtRequestManager,
    /// the service proxy resolved from the Unity configuration, the endpoint and binding read from
    /// this assembly's configuration, talking to the MDT reference server stand-in on 127.0.0.1.
    /// </summary>
    public class MdtClientJobTests : IDisposable
    {
        private readonly MdtReferenceHost server;

        public MdtClientJobTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new MdtReferenceHost(port);

            // The configured endpoint is pointed at the stand-in's port.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ServiceModelSectionGroup serviceModel = ServiceModelSectionGroup.GetSectionGroup(configuration);
            foreach (ChannelEndpointElement endpoint in serviceModel.Client.Endpoints)
            {
                endpoint.Address = server.Address;
            }
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        public void Dispose()
        {
            server.Dispose();
        }

        private static IDataToSendItem Item(DataTopic topic, string xml)
        {
            DataToSendItem item = new DataToSendItem();
            item.Initialize(topic, "EIP7", "1.0", xml);
            return item;
        }

        private static IMdtResponse Export(params IDataToSend[] data)
        {
            MdtExportRequest request = new MdtExportRequest();
            request.Initialize("MdtEndpoint", "PLATFORM1", "SN12345", new[] { "service-1" }, data);
            MdtRequestManager manager = new MdtRequestManager();
            manager.Initialize(request);
            return manager.Execute();
        }

        private static IDataToSend Device(string id, params IDataToSendItem[] items)
        {
            DataToSend data = new DataToSend();
            data.Initialize(id, items);
            return data;
        }

        [Fact]
        public void ClientExportsADevicesDataAsContainersInOneSession()
        {
            MdtPingRequest ping = new MdtPingRequest();
            ping.Initialize("MdtEndpoint", "SN12345");
            MdtRequestManager pingManager = new MdtRequestManager();
            pingManager.Initialize(ping);
            Assert.Equal(MdtClientStatus.Success, pingManager.Execute().Status);

            IMdtResponse response = Export(Device("SN12345",
                Item(DataTopic.DeviceState, "<State>ready</State>"),
                Item(DataTopic.JobStart, "<Job id=\"7\"/>")));

            Assert.Null(response.Exception);
            Assert.Equal(MdtClientStatus.Success, response.Status);
            MdtReferenceService.Session session = server.Service.Sessions.Values.Single();
            Assert.Equal("SN12345", session.DeviceSerialNumber);
            Assert.Equal("PLATFORM1", session.PlatformCode);
            Assert.True(session.Closed);
            Assert.Equal(new[] { "Job.zip", "State.zip" }, session.Containers.Keys.OrderBy(k => k).ToArray());
            using (ZipArchive zip = new ZipArchive(new MemoryStream(session.Containers["State.zip"].ToArray())))
            {
                ZipArchiveEntry entry = zip.Entries.Single();
                Assert.Equal("EIP7_DeviceState.xml", entry.Name);
                Assert.Equal("<State>ready</State>", new StreamReader(entry.Open()).ReadToEnd());
            }
            Assert.Equal("SN12345", session.Manifests["State.zip"].DeviceID);
            Assert.Equal("EIP7_DeviceState", session.Manifests["State.zip"].ManifestEntryCollection.Single().Type);
        }

        [Fact]
        public void ContainersOfTheSameTopicGetUniqueNamesAndUnmappedTopicsAreLeftOut()
        {
            IMdtResponse response = Export(
                Device("SN1", Item(DataTopic.DeviceState, "<State>1</State>"), Item(DataTopic.Usage_Counter, "<Counter/>")),
                Device("SN2", Item(DataTopic.DeviceState, "<State>2</State>")));

            Assert.Equal(MdtClientStatus.Success, response.Status);
            MdtReferenceService.Session session = server.Service.Sessions.Values.Single();
            Assert.Equal(new[] { "State.zip", "State1.zip" }, session.Containers.Keys.OrderBy(k => k).ToArray());
        }

        [Fact]
        public void AnUnreachableServiceFailsThePing()
        {
            server.Dispose();
            MdtPingRequest ping = new MdtPingRequest();
            ping.Initialize("MdtEndpoint", "SN12345");
            MdtRequestManager manager = new MdtRequestManager();
            manager.Initialize(ping);

            IMdtResponse response = manager.Execute();

            Assert.Equal(MdtClientStatus.PingFailed, response.Status);
            Assert.NotNull(response.Exception);
        }
    }
}
