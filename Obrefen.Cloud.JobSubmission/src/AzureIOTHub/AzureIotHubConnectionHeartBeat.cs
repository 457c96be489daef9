using System;
using System.Text;
using Microsoft.Azure.Devices.Client;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.JobSubmission.AzureIOTHub
{
    /// <summary>
    /// Tracks the settings and UTC time of the last established connection so it can decide when
    /// the hub connection should be rebuilt.
    /// </summary>
    public class AzureIotHubConnectionHeartBeat
    {
        /// <summary>
        /// Starts with default settings and the construction time, so the first check compares
        /// against empty settings until ConnectionEstablished is called.
        /// </summary>
        private Tuple<DateTime, VPUserSettings> _iotHubEstablished = new Tuple<DateTime, VPUserSettings>(DateTime.UtcNow, new VPUserSettings());

        private const string LOG_SOURCE = "AzureIoTHub";
        private const string LOG_CATEGORY = "IoTHub";

        public VPUserSettings GetVPUserSettings()
        {
            return _iotHubEstablished.Item2;
        }

        public AzureIotHubConnectionHeartBeat()
        {
        }

        public bool ShallReset(DeviceClient deviceClient, VPUserSettings userSettings)
        {
            // With no client, hub use turned off, or a blank connection string there is nothing to
            // rebuild, so no reset is requested.
            if (deviceClient == null || userSettings == null ||
                !userSettings.ConnectToAzureIOTHub ||
                 string.IsNullOrWhiteSpace(userSettings.AzureIOTHubConnectionString))
            {
                return false;
            }

            // The connection string is compared ignoring case, so a change in case alone does not
            // force a reset.
            var sameConnection = string.Compare(_iotHubEstablished.Item2.AzureIOTHubConnectionString,
                userSettings.AzureIOTHubConnectionString, StringComparison.InvariantCultureIgnoreCase) == 0;


            if (!sameConnection)
            {
                ClientLogger.Log(
                    $"ShallReset with different connection: [connectionsame={sameConnection}]",
                    LOG_SOURCE, ClientLogLevel.Debug, LOG_CATEGORY);
                return true;
            }

            // Once more than one hour has passed since the connection was set up, a reset is
            // requested. The ping result is ignored, so even a successful ping does not prevent
            // the reset.
            if (TimeSpan.FromHours(1) < DateTime.UtcNow - _iotHubEstablished.Item1)
            {
                Ping(deviceClient, userSettings);
                
                return true;
            }


            return false;
        }

        public void ConnectionEstablished(VPUserSettings userSettings)
        {
            if (userSettings == null)
            {
                return;
            }

            // Stores a clone so later edits to the caller's settings object don't change what is
            // compared.
            _iotHubEstablished = new Tuple<DateTime, VPUserSettings>(DateTime.UtcNow, userSettings.Clone());
        }


        private bool Ping(DeviceClient deviceClient, VPUserSettings userSettings)
        {
            bool pingresult = false;
            try
            {
                var client = deviceClient;
                if (client == null)
                {
                    ClientLogger.Log("Ping: there is no client", LOG_SOURCE, ClientLogLevel.Debug,
                        LOG_CATEGORY);
                    return true;
                }

                using (var ping = new global::Microsoft.Azure.Devices.Client.Message(Encoding.ASCII.GetBytes("ping")))
                {
                    // Waits at most 10 seconds; a timeout is logged as a warning and returns
                    // false, but the send is not cancelled.
                    if (client.SendEventAsync(ping).Wait(TimeSpan.FromSeconds(10)))
                    {
                        pingresult = true;
                        ClientLogger.Log("Ping successfully", LOG_SOURCE,
                            ClientLogLevel.Debug, LOG_CATEGORY);
                    }
                    else
                    {
                        ClientLogger.Log("Ping didn't finish within 10 seconds", LOG_SOURCE,
                            ClientLogLevel.Warning, LOG_CATEGORY);
                    }
                }
            }
            catch (Exception e)
            {
                ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.en, e,
                    "Ping failed with exception", LOG_CATEGORY);
            }

            return pingresult;
        }
    }

}
