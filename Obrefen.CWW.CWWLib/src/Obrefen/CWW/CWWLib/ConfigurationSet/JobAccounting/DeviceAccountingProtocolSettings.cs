// CWWLib's device-accounting protocol choice (not among the files), written from its callers: DbaUtil.
// EvaluateDeviceAccountingProtocolSettings fills it, Device and PrinterJobs build the device's accounting URL from it.
namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    public class DeviceAccountingProtocolSettings
    {
        /// <summary>True when the device is reached over HTTPS.</summary>
        public bool useHttps;

        /// <summary>The device's HTTP or HTTPS port.</summary>
        public int serverPort;
    }
}
