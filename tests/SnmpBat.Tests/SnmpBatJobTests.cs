using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SnmpAgent;
using Xunit;

namespace SnmpBat.Tests
{
    /// <summary>
    /// Runs SnmpBat's Main as the command line does, against the stand-in agent on a free
    /// loopback port; the port reaches Infra.Snmp through the SnmpPort setting of SnmpBat.exe.config.
    /// </summary>
    public class SnmpBatJobTests : IDisposable
    {
        private readonly Agent m_agent;
        private readonly string m_dir;

        public SnmpBatJobTests()
        {
            m_agent = new Agent(0, "public", "private");
            m_agent.Start();
            m_dir = Path.Combine(Path.GetTempPath(), "snmpbat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            m_agent.Dispose();
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Runs SnmpBat.exe's Main with the given /in= command in an application domain of its
        /// own, whose configuration file sets SnmpPort, and returns the lines of its CSV output.
        /// </summary>
        private string[] Run(string command, int port, params string[] switches)
        {
            string configFile = Path.Combine(m_dir, "SnmpBat.exe.config");
            File.WriteAllText(configFile,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n" +
                "    <add key=\"SnmpPort\" value=\"" + port + "\" />\n  </appSettings>\n</configuration>\n");
            string outFile = Path.Combine(m_dir, "out.csv");
            string[] args = new string[switches.Length + 4];
            args[0] = "/in=" + command;
            args[1] = "/out=" + outFile;
            args[2] = "/timeOut=1";
            args[3] = "/retries=0";
            switches.CopyTo(args, 4);

            // CodeBase, not Location: the test runner may run a shadow copy of the assemblies.
            string exe = new Uri(typeof(CSnmpBat).Assembly.CodeBase).LocalPath;
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = Path.GetDirectoryName(exe);
            setup.ConfigurationFile = configFile;
            AppDomain domain = AppDomain.CreateDomain("SnmpBat", null, setup);
            try
            {
                domain.ExecuteAssembly(exe, args);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            return File.ReadAllLines(outFile);
        }

        private string[] Run(string command, params string[] switches)
        {
            return Run(command, m_agent.Port, switches);
        }

        [Fact]
        public void GetReadsTheRequestedValues()
        {
            string[] lines = Run("address=127.0.0.1,getCommunityNameString=public,request=get,oid=1.3.6.1.2.1.1.5.0,oid=prtMarkerLifeCount.1.1");

            Assert.Equal(new[] { "127.0.0.1,public,ErrStat=0,ErrIndex=0,SnmpGet,sysName.0,standin-printer,prtMarkerLifeCount.1.1,12345," }, lines);
        }

        [Fact]
        public void GetNextReadsTheFollowingOid()
        {
            string[] lines = Run("address=127.0.0.1,getCommunityNameString=public,request=getnext,oid=sysContact", "/rawOids=true");

            Assert.Equal(new[] { "127.0.0.1,public,ErrStat=0,ErrIndex=0,SnmpGetNext,1.3.6.1.2.1.1.4.0,admin@localhost," }, lines);
        }

        [Fact]
        public void GetTableWalksTheSubtreeIntoTheCsvFile()
        {
            string[] lines = Run("address=127.0.0.1,getCommunityNameString=public,request=gettable,oid=1.3.6.1.2.1.43.5.1.1", "/oneOidPerLine=true");

            string csv = string.Join("\n", lines);
            Assert.Equal("127.0.0.1", lines[0]);
            Assert.Contains("prtGeneralConfigChanges.1\n4", csv);
            Assert.Contains("prtGeneralCurrentLocalization.1\n1", csv);
            Assert.Contains("prtConsoleLocalization.1\n1", csv);
            Assert.Contains("prtGeneralPrinterName.1\nStand-in Printer", csv);
            Assert.Contains("prtGeneralSerialNumber.1\nSN-0001", csv);
            // the root OID asked for is no row of its own
            Assert.DoesNotContain("<<Null>>", csv);
        }

        // A walk ends at the last OID of its subtree: the first OID past it is no row, and the
        // subtree is counted by whole arcs (ipAdEntAddr, .4.20, is not under ipDefaultTTL, .4.2).
        [Theory]
        [InlineData("1.3.6.1.2.1.1", ",sysLocation.0,Lab,sysServices.0,72,")]
        [InlineData("1.3.6.1.2.1.4.2", ",snmpGetTableV1,")]
        public void GetTableEndsAtTheLastOidOfTheSubtree(string root, string end)
        {
            string[] lines = Run("address=127.0.0.1,getCommunityNameString=public,request=gettable,oid=" + root);

            Assert.EndsWith(end, Assert.Single(lines));
        }

        [Fact]
        public void SetWritesTheValuesOnTheAgent()
        {
            string[] lines = Run("address=127.0.0.1,setCommunityNameString=private,request=set," +
                "oid=1.3.6.1.2.1.1.6.0,value=Room 101,type=OctetString,oid=1.3.6.1.2.1.43.5.1.1.2.1,value=2,type=Integer");

            Assert.StartsWith("127.0.0.1,private,ErrStat=0,ErrIndex=0,SnmpSet,", lines[0]);
            Assert.Equal("Room 101", m_agent.Read("1.3.6.1.2.1.1.6.0"));
            Assert.Equal("2", m_agent.Read("1.3.6.1.2.1.43.5.1.1.2.1"));
        }

        [Fact]
        public void SetOfAReadOnlyValueReportsTheAgentsError()
        {
            string[] lines = Run("address=127.0.0.1,setCommunityNameString=private,request=set,oid=1.3.6.1.2.1.1.1.0,value=x,type=OctetString");

            Assert.StartsWith("127.0.0.1,private,ErrStat=2,ErrIndex=1,", lines[0]);
            Assert.Equal("Stand-in network printer, SNMP agent for tests", m_agent.Read("1.3.6.1.2.1.1.1.0"));
        }

        [Theory]
        [InlineData("wrong", false)]
        [InlineData("public", true)]
        public void NoAnswerIsReportedAsErrStatMinusOne(string community, bool closedPort)
        {
            int port = m_agent.Port;
            if (closedPort)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }

            string[] lines = Run("address=127.0.0.1,getCommunityNameString=" + community + ",request=get,oid=1.3.6.1.2.1.1.1.0", port);

            Assert.Equal(new[] { "127.0.0.1," + community + ",ErrStat=-1,ErrIndex=-1," }, lines);
        }
    }
}
