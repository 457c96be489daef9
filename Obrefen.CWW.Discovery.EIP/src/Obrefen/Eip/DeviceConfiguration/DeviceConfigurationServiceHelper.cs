using System;
using Obrefen.EIP.WebServices;

namespace Obrefen.EIP.DeviceConfiguration {
    /// <summary>
    /// Helper for the device configuration EIP service: the device, login and address settings
    /// the factory hands it.
    /// </summary>
    public class DeviceConfigurationServiceHelper : EipWcfWebServiceHelper {
        public string ApplicationLabel {
            get { return "EIP WCF Device Configuration Client"; }
        }

        public DeviceConfigurationServiceHelper() : base() {
            WebserviceLocation = "webservices/office/device_configuration/1/";
            SoapVersion = System.ServiceModel.Channels.MessageVersion.Soap12;
        }
    }
}
