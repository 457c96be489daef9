// ConfigSetService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigSetService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly string _ctorArg2_0;

        public ConfigSetService() { }

        public ConfigSetService(string p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public Obrefen.CWW.Discovery.ConfigSet.DisabledServices DisabledServices { get; set; }

        public Obrefen.CWW.Discovery.ManufacturerType ManufacturerType { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService PrinterDefaultService { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScanTemplateService ScanTemplateService { get; set; }

        private bool? _communicationAvailable;

        /// <summary>
        /// Whether the device at this service's address answers (one ping, read once per service); the web
        /// pages show a communication error in place of the device's settings when it does not.
        /// </summary>
        public bool IsCommunicationAvailable
        {
            get
            {
                if (_communicationAvailable == null)
                {
                    try
                    {
                        _communicationAvailable = !string.IsNullOrEmpty(_ctorArg2_0) &&
                            new System.Net.NetworkInformation.Ping().Send(_ctorArg2_0, 2000).Status == System.Net.NetworkInformation.IPStatus.Success;
                    }
                    catch (Exception)
                    {
                        _communicationAvailable = false;
                    }
                }
                return _communicationAvailable.Value;
            }
        }
    }
}
