namespace SnmpBat
{
    using System.Collections.Specialized;

    /// <summary>
    /// The oid-to-name table: dotted decimal OIDs and their MIB names (MIB-II, Host Resources
    /// MIB, Printer MIB). CConv names reply OIDs from it and turns named OIDs on the command line
    /// into decimal; "/dump" writes it out as "oid,name" lines.
    /// </summary>
    public partial class COidStringConv
    {
        private static readonly string[,] s_oidNames =
        {
            { "1.3.6.1.2.1", "mib-2" },
            { "1.3.6.1.2.1.1", "system" },
            { "1.3.6.1.2.1.1.1", "sysDescr" },
            { "1.3.6.1.2.1.1.2", "sysObjectID" },
            { "1.3.6.1.2.1.1.3", "sysUpTime" },
            { "1.3.6.1.2.1.1.4", "sysContact" },
            { "1.3.6.1.2.1.1.5", "sysName" },
            { "1.3.6.1.2.1.1.6", "sysLocation" },
            { "1.3.6.1.2.1.1.7", "sysServices" },
            { "1.3.6.1.2.1.2", "interfaces" },
            { "1.3.6.1.2.1.2.1", "ifNumber" },
            { "1.3.6.1.2.1.2.2", "ifTable" },
            { "1.3.6.1.2.1.4", "ip" },
            { "1.3.6.1.2.1.4.20", "ipAddrTable" },
            { "1.3.6.1.2.1.4.20.1.1", "ipAdEntAddr" },
            { "1.3.6.1.2.1.7", "udp" },
            { "1.3.6.1.2.1.7.5", "udpTable" },
            { "1.3.6.1.2.1.25", "host" },
            { "1.3.6.1.2.1.25.1.2", "hrSystemDate" },
            { "1.3.6.1.2.1.25.3.2.1.2", "hrDeviceType" },
            { "1.3.6.1.2.1.25.3.2.1.3", "hrDeviceDescr" },
            { "1.3.6.1.2.1.25.3.2.1.5", "hrDeviceStatus" },
            { "1.3.6.1.2.1.25.3.5.1.1", "hrPrinterStatus" },
            { "1.3.6.1.2.1.43", "printmib" },
            { "1.3.6.1.2.1.43.5.1.1.1", "prtGeneralConfigChanges" },
            { "1.3.6.1.2.1.43.5.1.1.2", "prtGeneralCurrentLocalization" },
            { "1.3.6.1.2.1.43.5.1.1.3", "prtGeneralReset" },
            { "1.3.6.1.2.1.43.5.1.1.10", "prtConsoleLocalization" },
            { "1.3.6.1.2.1.43.5.1.1.16", "prtGeneralPrinterName" },
            { "1.3.6.1.2.1.43.5.1.1.17", "prtGeneralSerialNumber" },
            { "1.3.6.1.2.1.43.7.1.1.2", "prtLocalizationLanguage" },
            { "1.3.6.1.2.1.43.7.1.1.3", "prtLocalizationCountry" },
            { "1.3.6.1.2.1.43.7.1.1.4", "prtLocalizationCharacterSet" },
            { "1.3.6.1.2.1.43.10.2.1.4", "prtMarkerLifeCount" },
            { "1.3.6.1.2.1.43.11.1.1.6", "prtMarkerSuppliesDescription" },
            { "1.3.6.1.2.1.43.11.1.1.8", "prtMarkerSuppliesMaxCapacity" },
            { "1.3.6.1.2.1.43.11.1.1.9", "prtMarkerSuppliesLevel" },
            { "1.3.6.1.2.1.43.16.5.1.2", "prtConsoleDisplayBufferText" },
        };

        public COidStringConv()
        {
            m_oidToStringDictionary = new StringDictionary();
            for (int i = 0; i < s_oidNames.GetLength(0); i++)
            {
                m_oidToStringDictionary.Add(s_oidNames[i, 0], s_oidNames[i, 1]);
            }
        }
    }
}
