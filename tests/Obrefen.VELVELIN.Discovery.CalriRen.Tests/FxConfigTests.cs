using System;
using System.IO;
using Obrefen.VELVELIN.Discovery.CalriRen;
using Xunit;

namespace CalriRenTests
{
    public class FxConfigTests
    {
        public FxConfigTests()
        {
            Environment.SetEnvironmentVariable("CONFIGKIT_STORE", Path.Combine(Path.GetTempPath(), "calriren-" + Guid.NewGuid().ToString("N")));
        }

        // A setting written to the device through SetConfig is read back by GetConfig; every log
        // line says OK, so LogOK holds, and the temporary request and log files are removed.
        [Fact]
        public void SetThenGetConfig()
        {
            FxConfig fx = new FxConfig();
            string log;
            fx.SetConfig("127.0.0.1", "admin", "pw", "<Config><Snmp><Community>office</Community></Snmp></Config>", out log);
            Assert.True(fx.LogOK, log);

            string xmlOut;
            fx.GetConfig("127.0.0.1", "admin", "pw", "<Config><Snmp><Community/></Snmp></Config>", out xmlOut, out log);

            Assert.True(fx.LogOK, log);
            Assert.Contains("<Community>office</Community>", xmlOut);
            Assert.False(File.Exists(fx.XmlFile.FullName));
            Assert.False(File.Exists(fx.LogFile.FullName));
        }

        // One log line without "OK" makes the whole operation fail.
        [Fact]
        public void AnyLogLineWithoutOkFails()
        {
            FxConfig fx = new FxConfig();
            string log, xmlOut;
            fx.SetConfig("127.0.0.2", "admin", "pw", "<Config><A>1</A></Config>", out log);
            fx.GetConfig("127.0.0.2", "admin", "pw", "<Config><A/><B/></Config>", out xmlOut, out log);
            Assert.False(fx.LogOK);
            Assert.Contains("A OK", log);
        }
    }
}
