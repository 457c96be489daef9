// DeviceIdentification: part of the discovery engine (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers. Tells the maker of a device from its SNMP sysObjectID.
using System;

namespace Obrefen.CWW.Discovery
{
    public class DeviceIdentification
    {
        private const string EnterprisesPrefix = "1.3.6.1.4.1.";

        /// <summary>
        /// The maker named by the private-enterprise number in a sysObjectID ("1.3.6.1.4.1.N..."): the product's own
        /// prefix (253, as used throughout the core), the other printer makers the product knows, GENERIC for any other
        /// enterprise and Unknown when no enterprise OID is given.
        /// </summary>
        public static ManufacturerType GetDeviceType(string sysObjectID)
        {
            if (string.IsNullOrEmpty(sysObjectID))
                return ManufacturerType.Unknown;
            string oid = sysObjectID.Trim().TrimStart('.');
            if (!oid.StartsWith(EnterprisesPrefix, StringComparison.Ordinal))
                return ManufacturerType.Unknown;
            string rest = oid.Substring(EnterprisesPrefix.Length);
            int dot = rest.IndexOf('.');
            string enterprise = dot < 0 ? rest : rest.Substring(0, dot);
            switch (enterprise)
            {
                case "253":
                    return ManufacturerType.OBREFEN;
                case "11":
                    return ManufacturerType.HP;
                case "1602":
                    return ManufacturerType.CANON;
                case "1347":
                    return ManufacturerType.KYOCERA;
                case "42":
                    return ManufacturerType.SUN_MICRO;
                case "311":
                    return ManufacturerType.TALRIRA_WORKSTATION;
                case "":
                    return ManufacturerType.Unknown;
                default:
                    return ManufacturerType.GENERIC;
            }
        }
    }
}
