using System;

namespace Obrefen.GALDELOR.RemoteDeviceManagement.Constants
{
    /// <summary>
    /// Column names used when setting column filters
    /// </summary>
    public class PrinterColumnFilterConstants
    {
        /// <summary>
        /// PrinterID column filter name - This column contains the Printer ID (unique ID) assigned by the XDM database for this MFP or Printer.
        /// </summary>
        public const string PRINTERID_COLUMN_FILTER_NAME = "PrinterID";

        /// <summary>
        /// AssetID column filter name - This column contains the XDM database Asset ID assigned to the device. This database id is used as foriegn key in several tables.
        /// </summary>
        public const string ASSETID_COLUMN_FILTER_NAME = "AssetID";

        /// <summary>
        /// AssociationID column filter name - This column contains the XDM database Association ID for the device. This database id is used as foriegn key in several tables.
        /// </summary>
        public const string ASSOCIATIONID_COLUMN_FILTER_NAME = "AssociationID";

        /// <summary>
        /// UniqueId column filter name - This column contains the XDM database Unique Id for the device. This Unique Id is used to manage the device by Obrefen products.
        /// </summary>
        public const string UNIQUEID_COLUMN_FILTER_NAME = "UniqueId";

        /// <summary>
        /// XDMSiteID column filter name - This column contains the XDM Registered Device ID(RDID) for the device. This RDID is assigned to this device once it's 'Managed'.
        /// </summary>
        public const string XDMSITEID_COLUMN_FILTER_NAME = "XDMSiteID";

        /// <summary>
        /// Type column filter name - This column contains the 'Type' of device. Type value 0 for "Printer", 30 for "Mailbox", 2 for "In-line Finishers" and 8 for "Copier" etc.
        /// </summary>
        public const string TYPE_COLUMN_FILTER_NAME = "Type";

        /// <summary>
        /// CanManage column filter name - This column contains information about the devices 'Manageability'. 
        /// </summary>
        public const string CANMANAGE_COLUMN_FILTER_NAME = "CanManage";

        /// <summary>
        /// ComplianceLevel column filter name - This column contains the device 'Compliance Level' information. It says that a device is 'Printer Compliant' or 'MFP Compliant' based on the configuration changes made to it.
        /// </summary>
        public const string COMPLIANCELEVEL_COLUMN_FILTER_NAME = "ComplianceLevel";

        /// <summary>
        /// ManagedState column filter name - This column contains the device 'Manage State' information. It says managed state, not managed state and managed state unknown.
        /// </summary>
        public const string MANAGEDSTATE_COLUMN_FILTER_NAME = "ManagedState";

        /// <summary>
        /// ManageRequestDate column filter name - This column contains the date when device has been attempted to be managed.
        /// </summary>
        public const string MANAGEREQUESTDATE_COLUMN_FILTER_NAME = "ManageRequestDate";

        /// <summary>
        /// LastComm column filter name - This column contains Last Communicated date, date of last advanced status call for the device by XDM server.
        /// </summary>
        public const string LASTCOMM_COLUMN_FILTER_NAME = "LastComm";

        /// <summary>
        /// LastCommAttempt column filter name - This column contains the last comm attempt date for the device by the XDM server.
        /// </summary>
        public const string LASTCOMMATTEMPT_COLUMN_FILTER_NAME = "LastCommAttempt";

        /// <summary>
        /// UpdateDate column filter name - This column contains the update date for this device in the XDM database.
        /// </summary>
        public const string UPDATEDATE_COLUMN_FILTER_NAME = "UpdateDate";

        /// <summary>
        /// AdvStatusUpdateDate column filter name - This column contains the update date for 'Advnaced Status Update' for this device in the XDM database.
        /// </summary>
        public const string ADVSTATUSUPDATEDATE_COLUMN_FILTER_NAME = "AdvStatusUpdateDate";

        /// <summary>
        /// DiscoveryDate column filter name - This column contains the date when device has been 'Discovered' by the XDM server.
        /// </summary>
        public const string DISCOVERYDATE_COLUMN_FILTER_NAME = "DiscoveryDate";

        /// <summary>
        /// DiscoveryMethod column filter name - This column contains the method used to 'DISCOVER' this device by XDM server. It could be SNMP or PDL or IPP protocol.
        /// </summary>
        public const string DISCOVERYMETHOD_COLUMN_FILTER_NAME = "DiscoveryMethod";

        /// <summary>
        /// ProtocolVersion column filter name - This column contains the 'Protocol Version (SNMP version)' used by the discovery engine for device communication.
        /// </summary>
        public const string PROTOCOLVERSION_COLUMN_FILTER_NAME = "ProtocolVersion";

        /// <summary>
        /// DiscoveryType column filter name - This column contains the discovery type whether the device has been 'Discovered' by network discovery or using manual discovery.
        /// </summary>
        public const string DISCOVERYTYPE_COLUMN_FILTER_NAME = "DiscoveryType";

        /// <summary>
        /// CustomerAssetNumber colomn filter name - This column contains the Asset Number assigned by the customer for this device. The 'Customer Asset Number' could be assigned from the 'Obrefen Device Manager' website or 'XDM API Server' or from the device front panel.
        /// </summary>
        public const string CUSTOMERASSETNUMBER_COLUMN_FILTER_NAME = "CustomerAssetNumber";

        /// <summary>
        /// Obrefen Asset Number colomn filter name - This column contains the Asset Number assigned by Obrefen for this device. The 'Obrefen Asset Number' could be assigned from the 'Obrefen Device Manager' website or 'XDM API Server'.
        /// </summary>
        public const string XEROXASSETNUMBER_COLUMN_FILTER_NAME = "ObrefenAssetNumber";

        /// <summary>
        /// SerialNumber column filter name - This column contains the 'Serial Number' of the device returned from device advanced status or SNMP.
        /// </summary>
        public const string SERIALNUMBER_COLUMN_FILTER_NAME = "SerialNumber";

        /// <summary>
        /// SerialNumberScrubbed column filter name - This column contains the scrubbed (without special characters like '-' and '/') Serial Number of the device.
        /// </summary>
        public const string SERIALNUMBERSCRUBBED_COLUMN_FILTER_NAME = "SerialNumberScrubbed";

        /// <summary>
        /// Description column filter name - This column contains the 'Description' of the device returned by either SNMP or Advanced Status.
        /// </summary>
        public const string DESCRIPTION_COLUMN_FILTER_NAME = "Description";

        /// <summary>
        /// ManufacturerName column filter name - This column contains the manufacturer name for this device.
        /// </summary>
        public const string MANUFACTURERNAME_COLUMN_FILTER_NAME = "ManufacturerName";

        /// <summary>
        /// Model column filter name - This column contains the 'Model' name for this device. It's a unique name for this device  manufacturer.
        /// </summary>
        public const string MODEL_COLUMN_FILTER_NAME = "Model";

        /// <summary>
        /// SysObjectID column filter name - This column contains the 'System Object ID' for this device. It's a unique OID which identifies the device by device vendors.
        /// </summary>
        public const string SYSOBJECTID_COLUMN_FILTER_NAME = "SysObjectID";

        /// <summary>
        /// PrinterName column filter name - This column contains the name of this device also known as device node name.
        /// </summary>
        public const string PRINTERNAME_COLUMN_FILTER_NAME = "PrinterName";

        /// <summary>
        /// QueueName column filter name - This column contains the device queue name.
        /// </summary>
        public const string QUEUENAME_COLUMN_FILTER_NAME = "QueueName";

        /// <summary>
        /// Location column filter name - This column contains the location of this device, fetched by device SNMP.
        /// </summary>
        public const string LOCATION_COLUMN_FILTER_NAME = "Location";

        /// <summary>
        /// SysContact column filter name - This column contains device system contact information, fetched by SNMP.
        /// </summary>
        public const string SYSCONTACT_COLUMN_FILTER_NAME = "SysContact";

        /// <summary>
        /// SysUpTime column filter name - This column contains the Up Time value of the device fetched using SNMP.
        /// </summary>
        public const string SYSUPTIME_COLUMN_FILTER_NAME = "SysUpTime";

        /// <summary>
        /// StatusID column filter name - This column contains the 'Status ID' for device.
        /// </summary>
        public const string STATUSID_COLUMN_FILTER_NAME = "StatusID";
        
        /// <summary>
        /// StatusMain column filter name - This column contains the 'Status Main' information for device. The value of this column is same as 'Status ID' if there is no custmoization done from XDM website.
        /// </summary>
        public const string STATUSMAIN_COLUMN_FILTER_NAME = "StatusMain";

        /// <summary>
        /// Icon column filter name - This column contains the 'Icon' for device. The XDM website uses the image file names to display Green Check, Yellow Triangle and Red X icons for a device.
        /// </summary>
        public const string ICON_COLUMN_FILTER_NAME = "Icon";

        /// <summary>
        /// StatusIcon column filter name - This column contains the 'Status Icon' for device. The value of this column is same as 'Icon' if there is no custmoization done from XDM website. The XDM website uses the image file names to display Green Check, Yellow Triangle and Red X icons for a device.
        /// </summary>
        public const string STATUSICON_COLUMN_FILTER_NAME = "StatusIcon";

        /// <summary>
        /// MacAddress column filter name - This column contains the 'MAC Address' for the device.
        /// </summary>
        public const string MACADDRESS_COLUMN_FILTER_NAME = "MACAddress";

        /// <summary>
        /// DNSName column filter name - This column contains the DNS Name of this device.
        /// </summary>
        public const string DNSNAME_COLUMN_FILTER_NAME = "DNSName";

        /// <summary>
        /// IPAddress column filter name - This column contains the IP address of this device.
        /// </summary>
        public const string IPADDRESS_COLUMN_FILTER_NAME = "IPAddress";

        /// <summary>
        /// IPAddressChanged column filter name - This column contains the flag which indicates that device IP Address has changed.
        /// </summary>
        public const string IPADDRESSCHANGED_COLUMN_FILTER_NAME = "IPAddressChanged";

        /// <summary>
        /// IPGateway column filter name - This column contains the 'IP GateWay' for the device.
        /// </summary>
        public const string IPGATEWAY_COLUMN_FILTER_NAME = "IPGateway";

        /// <summary>
        /// SubnetMask column filter name - This column contains the 'Subnet Mask' for the device.
        /// </summary>
        public const string SUBNETMASK_COLUMN_FILTER_NAME = "SubnetMask";

        /// <summary>
        /// LastIPAddress column filter name - This column contains the 'IP Address Last' or previous IP Address for the device.
        /// </summary>
        public const string LASTIPADDRESS_COLUMN_FILTER_NAME = "LastIPAddress";

        /// <summary>
        /// SubnetAddress column filter name - This column contains the 'Subnet Address' for the device.
        /// </summary>
        public const string SUBNETADDRESS_COLUMN_FILTER_NAME = "SubnetAddress";

        /// <summary>
        /// IPv4Address column filter name - This column contains the IPV4 Address for this device.
        /// </summary>
        public const string IPV4ADDRESS_COLUMN_FILTER_NAME = "IPv4Address";

        /// <summary>
        /// IPv6Address column filter name - This column contains the 'IPV6 Address' for the device.
        /// </summary>
        public const string IPV6ADDRESS_COLUMN_FILTER_NAME = "IPv6Address";

        /// <summary>
        /// IPv6AddressChanged column filter name - This column contains the IPv6AddressChanged for this device.
        /// </summary>
        public const string IPV6ADDRESSCHANGED_COLUMN_FILTER_NAME = "IPv6AddressChanged";

        /// <summary>
        /// IPv6Gateway column filter name - This column contains the 'IPV6 Gateway' of the device.
        /// </summary>
        public const string IPV6GATEWAY_COLUMN_FILTER_NAME = "IPv6Gateway";

        /// <summary>
        /// LastIPv6Address column filter name - This column contains the 'Last IPV6' or previous ipv6 address of this device.
        /// </summary>
        public const string LASTIPV6ADDRESS_COLUMN_FILTER_NAME = "LastIPv6Address";

        /// <summary>
        /// IPv6PrefixLength column filter name - This column contains the 'IPV6 Prefix Length' for this device. 
        /// </summary>
        public const string IPV6PREFIXLENGTH_COLUMN_FILTER_NAME = "IPv6PrefixLength";

        /// <summary>
        /// IPXAddress column filter name - This column contains the 'IPX Address' of the device. IPX address is used by Novell NetWare protocols.
        /// </summary>
        public const string IPXADDRESS_COLUMN_FILTER_NAME = "IPXAddress";

        /// <summary>
        /// IPXNetwork column filter name - This column contains the 'IPX Network' value for the device. IPX network is used by Novell NetWare protocols.
        /// </summary>
        public const string IPXNETWORK_COLUMN_FILTER_NAME = "IPXNetwork";

        /// <summary>
        /// IPXServerName column filter name - This column contains the 'IPX Server Name' value for the device. IPX Server Name is uded by Novell NetWare protocols.
        /// </summary>
        public const string IPXSERVERNAME_COLUMN_FILTER_NAME = "IPXServerName";

        /// <summary>
        /// Firmware column filter name - This column contains the 'Firmware' version installed on the device.
        /// </summary>
        public const string FIRMWARE_COLUMN_FILTER_NAME = "Firmware";

        /// <summary>
        /// TrapsInstalled column filter name - This column contains the 'Traps Installed' value for the device.
        /// </summary>
        public const string TRAPSINSTALLED_COLUMN_FILTER_NAME = "TrapsInstalled";

        /// <summary>
        /// TrapsCapable column filter name - This column contains the 'Traps Capable' value for the device.
        /// </summary>
        public const string TRAPSCAPABLE_COLUMN_FILTER_NAME = "TrapsCapable";

        /// <summary>
        /// WebEnabled column filter name - This column contains the 'Web Enabled' value for the device. A device is 'Web Enabled' if it contains an internal HTTP server.
        /// </summary>
        public const string WEBENABLED_COLUMN_FILTER_NAME = "WebEnabled";

        /// <summary>
        /// ColorCapable column filter name - This column contains the 'Color Capable' value for the device. A device is 'Color Capable' if it's 'MFP' or 'Printer' is also 'Color'.
        /// </summary>
        public const string COLORCAPABLE_COLUMN_FILTER_NAME = "ColorCapable";

        /// <summary>
        /// DuplexCapable column filter name - This column contains the 'Duplex Capable' value for the device. 
        /// </summary>
        public const string DUPLEXCAPABLE_COLUMN_FILTER_NAME = "DuplexCapable";

        /// <summary>
        /// FixedDiskPresent column filter name - This column contains the 'Fixed Disk Present' value for the device.
        /// </summary>
        public const string FIXEDDISKPRESENT_COLUMN_FILTER_NAME = "FixedDiskPresent";

        /// <summary>
        /// FaxInstalled column filter name - This column contains the 'Fax Installed' value for the device.
        /// </summary>
        public const string FAXINSTALLED_COLUMN_FILTER_NAME = "FaxInstalled";

        /// <summary>
        /// FaxCapable column filter name - This column contains the 'Fax Capable' value for the device.
        /// </summary>
        public const string FAXCAPABLE_COLUMN_FILTER_NAME = "FaxCapable";

        /// <summary>
        /// FaxDescription column filter name - This column contains the 'Fax Description' value for the device.
        /// </summary>
        public const string FAXDESCRIPTION_COLUMN_FILTER_NAME = "FaxDescription";

        /// <summary>
        /// FaxPhoneNumber column filter name - This column contains the 'Fax Phone Number' value for the device.
        /// </summary>
        public const string FAXPHONENUMBER_COLUMN_FILTER_NAME = "FaxPhoneNumber";

        /// <summary>
        /// FaxStatusID column filter name - This column contains the 'Fax Status ID' value for the device.
        /// </summary>
        public const string FAXSTATUSID_COLUMN_FILTER_NAME = "FaxStatusID";

        /// <summary>
        /// ScanInstalled column filter name - This column contains the value for the device about the installation of 'Scan Features'.
        /// </summary>
        public const string SCANINSTALLED_COLUMN_FILTER_NAME = "ScanInstalled";

        /// <summary>
        /// ScanFileCapable column filter name - This column has the value to indicate that device has 'Scan to File' feature or not.
        /// </summary>
        public const string SCANFILECAPABLE_COLUMN_FILTER_NAME = "ScanFileCapable";

        /// <summary>
        /// ScanEmailCapable column filter name - This column has the value to indicate that device has 'Scan to E-mail' feature or not.
        /// </summary>
        public const string SCANEMAILCAPABLE_COLUMN_FILTER_NAME = "ScanEmailCapable";

        /// <summary>
        /// ScanLanFaxCapable column filter name - This column has the value to indicate that device has 'Scan to LAN Fax' feature or not.
        /// </summary>
        public const string SCANLANFAXCAPABLE_COLUMN_FILTER_NAME = "ScanLanFaxCapable";

        /// <summary>
        /// ScanIFaxCapable column filter name - This column has the value to indicate that device has 'Scan to IFax' feature or not.
        /// </summary>
        public const string SCANIFAXCAPABLE_COLUMN_FILTER_NAME = "ScanIFaxCapable";

        /// <summary>
        /// ScanDescription column filter name - This column holds the description of device 'Scan' installation and configuration status.
        /// </summary>
        public const string SCANDESCRIPTION_COLUMN_FILTER_NAME = "ScanDescription";
        
        /// <summary>
        /// ScanStatusID column filter name - This column holds 'Scan Status ID' of the device.
        /// </summary>
        public const string SCANSTATUSID_COLUMN_FILTER_NAME = "ScanStatusID";

        /// <summary>
        /// AdvFinisherInstalled column filter name - This column holds the value to indicate if advanced finisher is installed or not.
        /// </summary>
        public const string ADVFINISHERINSTALLED_COLUMN_FILTER_NAME = "AdvFinisherInstalled";

        /// <summary>
        /// FinishingCap column filter name - This widely used column has the information about device Finishing Capabilities. Using this column filter user can know whether a device has Stapling, Folding, Binding, Hole-punching or Booklet Making finishing capability or not.
        /// </summary>
        public const string FINISHINGCAP_COLUMN_FILTER_NAME = "FinishingCap";

        /// <summary>
        /// AdvertisedPPM column filter name - This column has the information about the advertised PPM (copies per minute) value for this device.
        /// </summary>
        public const string ADVERTISEDPPM_COLUMN_FILTER_NAME = "AdvertisedPPM";

        /// <summary>
        /// UtilizationRate column filter name - This column has the information about this device's utilization rate. The utilization rate shows how globally and how permanently a system or a service is being used without considering the unused capacities. It is classed as an utilization efficiency measure and measured as percentage.
        /// </summary>
        public const string UTILIZATIONRATE_COLUMN_FILTER_NAME = "UtilizationRate";

        /// <summary>
        /// TargetVolume column filter name - This column has the information about the Device's Target Volume.
        /// </summary>
        public const string TARGETVOLUME_COLUMN_FILTER_NAME = "TargetVolume";

        /// <summary>
        /// MarkerMarkTech column filter name - This Marker Technology information for the device, returned by device SNMP or Advanced Status.
        /// </summary>
        public const string MARKERMARKTECH_COLUMN_FILTER_NAME = "MarkerMarkTech";

        /// <summary>
        /// MemorySize column filter name - This column has the information about the device 'Memory Size'.
        /// </summary>
        public const string MEMORYSIZE_COLUMN_FILTER_NAME = "MemorySize";

        /// <summary>
        /// ColorPPM column filter name - This column has the information about the device 'Color PPM' value.
        /// </summary>
        public const string COLORPPM_COLUMN_FILTER_NAME = "ColorPPM";

        /// <summary>
        /// DuplexPct column filter name - This column has the information about the device DuplexPct.
        /// </summary>
        public const string DUPLEXPCT_COLUMN_FILTER_NAME = "DuplexPct";

        /// <summary>
        /// FixedDiskSize column filter name - This column has the information about the device 'Hard Disk Drive (HDD) Size'.
        /// </summary>
        public const string FIXEDDISKSIZE_COLUMN_FILTER_NAME = "FixedDiskSize";

        /// <summary>
        /// DeviceLanguage colomn filter name - This column has the information about the language installed on the device.
        /// </summary>
        public const string DEVICELANGUAGE_COLUMN_FILTER_NAME = "DeviceLanguage";

        /// <summary>
        /// MIBLanguage column filter name - This column has the information about the language used by this device MIB.
        /// </summary>
        public const string MIBLANGUAGE_COLUMN_FILTER_NAME = "MIBLanguage";

        /// <summary>
        /// MibCountry column filter name - This cilumn has the information about the device country MIB.
        /// </summary>
        public const string MIBCOUNTRY_COLUMN_FILTER_NAME = "MIBCountry";

        /// <summary>
        /// ConsoleLanguage column filter name - This column has the information about the language used by this device user interface.
        /// </summary>
        public const string CONSOLELANGUAGE_COLUMN_FILTER_NAME = "ConsoleLanguage";

        /// <summary>
        /// ConsoleCountry column filter name - This column has the information about the country/region used by this device user interface.
        /// </summary>
        public const string CONSOLECOUNTRY_COLUMN_FILTER_NAME = "ConsoleCountry";

        /// <summary>
        /// DeviceTimeZone column filter name - This column has the information about the device configured time zone.
        /// </summary>
        public const string DEVICETIMEZONE_COLUMN_FILTER_NAME = "DeviceTimeZone";

        /// <summary>
        /// Cust1 column filter name - this column desirbes the value of  customer specific counter 1
        /// </summary>
        public const string CUST1_COLUMN_FILTER_NAME = "Cust1";

        /// <summary>
        /// Cust2 column filter name - this column desirbes the value of  customer specific counter 2
        /// </summary>
        public const string CUST2_COLUMN_FILTER_NAME = "Cust2";

        /// <summary>
        /// Cust3 column filter name - this column desirbes the value of  customer specific counter 3
        /// </summary>
        public const string CUST3_COLUMN_FILTER_NAME = "Cust3";

        /// <summary>
        /// Cust4 column filter name - this column desirbes the value of  customer specific counter 4
        /// </summary>
        public const string CUST4_COLUMN_FILTER_NAME = "Cust4";

        /// <summary>
        /// Cust5 column filter name - this column desirbes the value of  customer specific counter 5
        /// </summary>
        public const string CUST5_COLUMN_FILTER_NAME = "Cust5";

        /// <summary>
        /// PowerOnCount column filter name - This column has the information about the device Power-On counter value.
        /// </summary>
        public const string POWERONCOUNT_COLUMN_FILTER_NAME = "PowerOnCount";

        /// <summary>
        /// LargePageCount column filter name - This column has the information about the device 'A3 or Big' paper size usage count. Largesize U.S. and Metric paper includes 11" x 17", A3, and B4.
        /// </summary>
        public const string LARGEPAGECOUNT_COLUMN_FILTER_NAME = "LargePageCount";

        /// <summary>
        /// LargePageCountMono column filter name - This column has the information about the device LargePageCountMono.
        /// </summary>
        public const string LARGEPAGECOUNTMONO_COLUMN_FILTER_NAME = "LargePageCountMono";

        /// <summary>
        /// LargePageCountColor column filter name - This column has the information about the device LargePageCountColor.
        /// </summary>
        public const string LARGEPAGECOUNTCOLOR_COLUMN_FILTER_NAME = "LargePageCountColor";

        /// <summary>
        /// LargeCopyCountMono column filter name - This column has the information about the device LargeCopyCountMono.
        /// </summary>
        public const string LARGECOPYCOUNTMONO_COLUMN_FILTER_NAME = "LargeCopyCountMono";

        /// <summary>
        /// LargeCopyCountColor column filter name - This column has the information about the device LargeCopyCountColor.
        /// </summary>
        public const string LARGECOPYCOUNTCOLOR_COLUMN_FILTER_NAME = "LargeCopyCountColor";

        /// <summary>
        /// LargePrintCountMono column filter name - This column has the information about the device LargePrintCountMono.
        /// </summary>
        public const string LARGEPRINTCOUNTMONO_COLUMN_FILTER_NAME = "LargePrintCountMono";

        /// <summary>
        /// LargePrintCountColor column filter name - This column has the information about the device LargePrintCountColor.
        /// </summary>
        public const string LARGEPRINTCOUNTCOLOR_COLUMN_FILTER_NAME = "LargePrintCountColor";

        /// <summary>
        /// LargeAnalogFaxCount column filter name - This column has the information about the device LargeAnalogFaxCount.
        /// </summary>
        public const string LARGEANALOGFAXCOUNT_COLUMN_FILTER_NAME = "LargeAnalogFaxCount";

        /// <summary>
        /// PageCount column filter name - This column has the information about the device fetched Page count(Single sided pages) with both 'Mononcolor' and 'Color' usage.
        /// </summary>
        public const string PAGECOUNT_COLUMN_FILTER_NAME = "PageCount";

        /// <summary>
        /// PageCountMono column filter name - This column has the information about the device fetched 'Monochrome' pages used.
        /// </summary>
        public const string PAGECOUNTMONO_COLUMN_FILTER_NAME = "PageCountMono";

        /// <summary>
        /// PageCountColor column filter name- This column has the information about the device fetched 'Color' pages used.
        /// </summary>
        public const string PAGECOUNTCOLOR_COLUMN_FILTER_NAME = "PageCountColor";

        /// <summary>
        /// CopyCount column filter name- This column has the information about device fetched 'All Copy' count.
        /// </summary>
        public const string COPYCOUNT_COLUMN_FILTER_NAME = "CopyCount";

        /// <summary>
        /// CopyCountMono column filter name - This column has the information about device fetched 'Monochrome Copy' count.
        /// </summary>
        public const string COPYCOUNTMONO_COLUMN_FILTER_NAME = "CopyCountMono";

        /// <summary>
        /// CopyCountColor column filter name - This column has the information about device fetched 'Color copy' count.
        /// </summary>
        public const string COPYCOUNTCOLOR_COLUMN_FILTER_NAME = "CopyCountColor";

        /// <summary>
        /// PrintCount column filter name - This column has the information about device fetched 'All Printed Pages' count.
        /// </summary>
        public const string PRINTCOUNT_COLUMN_FILTER_NAME = "PrintCount";

        /// <summary>
        /// PrintCountMono column filter name - This column has the information about device fetched Monochrome/B&W Printed Pages count.
        /// </summary>
        public const string PRINTCOUNTMONO_COLUMN_FILTER_NAME = "PrintCountMono";

        /// <summary>
        /// PrintCountColor column filter name - This column has the information about device fetched 'Color printed pages' count.
        /// </summary>
        public const string PRINTCOUNTCOLOR_COLUMN_FILTER_NAME = "PrintCountColor";

        /// <summary>
        /// ScanCount column filter name - This column has the information about device fetched 'All Scanned' pages count.
        /// </summary>
        public const string SCANCOUNT_COLUMN_FILTER_NAME = "ScanCount";

        /// <summary>
        /// ScanToFileCount column filter name - This column has the information about device fetched 'Scanned To File' page count.
        /// </summary>
        public const string SCANTOFILECOUNT_COLUMN_FILTER_NAME = "ScanToFileCount";

        /// <summary>
        /// ScanToEmailCount column filter name - This column has the information about device fetched 'Scanned To Email' page count.
        /// </summary>
        public const string SCANTOEMAILCOUNT_COLUMN_FILTER_NAME = "ScanToEmailCount";

        /// <summary>
        /// ScanToFaxCount column filter name - This column has the information about device fetched 'Scanned Sent As LAN Fax' page count.
        /// </summary>
        public const string SCANTOFAXCOUNT_COLUMN_FILTER_NAME = "ScanToFaxCount";

        /// <summary>
        /// ScanToIFaxCount column filter name - This column has the information about device fetched 'Scanned Sent As IFax' page count.
        /// </summary>
        public const string SCANTOIFAXCOUNT_COLUMN_FILTER_NAME = "ScanToIFaxCount";

        /// <summary>
        /// FaxCount column filter name - This column has the information about device fetched 'All Fax' pages count.
        /// </summary>
        public const string FAXCOUNT_COLUMN_FILTER_NAME = "FaxCount";

        /// <summary>
        /// FaxSentCount column filter name - This column has the information about device fetched 'Fax Sent' page count.
        /// </summary>
        public const string FAXSENTCOUNT_COLUMN_FILTER_NAME = "FaxSentCount";

        /// <summary>
        /// FaxRecvCount column filter name - This column has the information about device fetched Fax Received' pages count
        /// </summary>
        public const string FAXRECVCOUNT_COLUMN_FILTER_NAME = "FaxRecvCount";

        /// <summary>
        /// PrintCountDuplex column filter name - This column has the information about device fetched 'All Duplex Printed Pages' count.
        /// </summary>
        public const string PRINTCOUNTDUPLEX_COLUMN_FILTER_NAME = "PrintCountDuplex";

        /// <summary>
        /// PageCountDuplex column filter name - This column has the information about device fetched 'Duplex Pages' count.
        /// </summary>
        public const string PAGECOUNTDUPLEX_COLUMN_FILTER_NAME = "PageCountDuplex";

        /// <summary>
        /// CopyCountDuplex column filter name - This column has the information about device fetched 'Duplex Copies' count.
        /// </summary>
        public const string COPYCOUNTDUPLEX_COLUMN_FILTER_NAME = "CopyCountDuplex";

        /// <summary>
        /// TotalImpressions column filter name - This column has the information about device 'TotalImpressions' count.
        /// </summary>
        public const string TOTALIMPRESSIONS_COLUMN_FILTER_NAME = "TotalImpressions";

        /// <summary>
        /// InkStickBlackCount column filter name - This column has the information about device fetched 'Black Ink Stick Count', same as 'TotalImpressions' but counts the pages printed by ink device using 'Black' sticks.
        /// </summary>
        public const string INKSTICKBLACKCOUNT_COLUMN_FILTER_NAME = "InkStickBlackCount";

        /// <summary>
        /// InkStickCyanCount column filter name - This column has the information about device fetched 'Cyan Ink Stick Count', same as 'TotalImpressions' but counts the pages printed by ink device using 'Cyan' sticks.
        /// </summary>
        public const string INKSTICKCYANCOUNT_COLUMN_FILTER_NAME = "InkStickCyanCount";

        /// <summary>
        /// InkStickMagentaCount column filter name - This column has the information about device fetched 'Magenta Ink Stick Count', same as 'TotalImpressions' but counts the pages printed by ink device using 'Magenta' sticks.
        /// </summary>
        public const string INKSTICKMAGENTACOUNT_COLUMN_FILTER_NAME = "InkStickMagentaCount";

        /// <summary>
        /// InkStickYellowCount column filter name - This column has the information about device fetched 'Yellow Ink Stick Count', same as 'TotalImpressions' but counts the pages printed by ink device using 'Yellow' sticks.
        /// </summary>
        public const string INKSTICKYELLOWCOUNT_COLUMN_FILTER_NAME = "InkStickYellowCount";
        
        /// <summary>
        /// ColorLevel2Impressions column filter name - This column indiacted the impressions in active page sleep mode.  Measured in unit defined by ColorLevel2ImpressionsUnit field.
        /// </summary>
        public const string COLORLEVEL2IMPRESSIONS_COLUMN_FILTER_NAME = "ColorLevel2Impressions";

        /// <summary>
        /// ColorLevel2ImpressionsUnit column filter name - This column determines the unit measuring ColorLevel2Impressions.
        /// </summary>
        public const string COLORLEVEL2IMPRESSIONSUNIT_COLUMN_FILTER_NAME = "ColorLevel2ImpressionsUnit";

        /// <summary>
        /// ColorLevel3Impressions column filter name - This column indiacted the impressions in InActive sleep mode.  Measured in unit defined by ColorLevel3ImpressionsUnit field.
        /// </summary>
        public const string COLORLEVEL3IMPRESSIONS_COLUMN_FILTER_NAME = "ColorLevel3Impressions";

        /// <summary>
        /// ColorLevel3ImpressionsUnit column filter name - This column determines the unit measuring ColorLevel3Impressions.
        /// </summary>
        public const string COLORLEVEL3IMPRESSIONSUNIT_COLUMN_FILTER_NAME = "ColorLevel3ImpressionsUnit";

        /// <summary>
        /// Level1Impressions column filter name - This column indiacted the impressions for Machine is in off mode (using normal operators Level 1 ROM setting panel setting - level 2 RAM setting).  Measured in unit defined by Level1ImpressionsUnit field.
        /// </summary>
        public const string LEVEL1IMPRESSIONS_COLUMN_FILTER_NAME = "Level1Impressions";

        /// <summary>
        /// Level1ImpressionsUnit column filter name - This column determines the unit measuring Level1Impressions.
        /// </summary>
        public const string LEVEL1IMPRESSIONSUNIT_COLUMN_FILTER_NAME = "Level1ImpressionsUnit";

        /// <summary>
        /// Level2Impressions column filter name - This column indiacted the impressions for Machine is in off mode (using Obrefen Representative Level 2 ROM setting - level 3 Internal NVM settings).  Measured in unit defined by Level2ImpressionsUnit field.
        /// </summary>
        public const string LEVEL2IMPRESSIONS_COLUMN_FILTER_NAME = "Level2Impressions";

        /// <summary>
        /// Level2ImpressionsUnit column filter name - This column determines the unit measuring Level2Impressions.
        /// </summary>
        public const string LEVEL2IMPRESSIONSUNIT_COLUMN_FILTER_NAME = "Level2ImpressionsUnit";

        /// <summary>
        /// Level3Impressions column filter name - This column indiacted the impressions related to Internal engine workings (only DOCUTECH engines).  Measured in unit defined by Level3ImpressionsUnit field.
        /// </summary>
        public const string LEVEL3IMPRESSIONS_COLUMN_FILTER_NAME = "Level3Impressions";

        /// <summary>
        /// Level3ImpressionsUnit column filter name - This column determines the unit measuring Level3Impressions.
        /// </summary>
        public const string LEVEL3IMPRESSIONSUNIT_COLUMN_FILTER_NAME = "Level3ImpressionsUnit";

        /// <summary>
        /// BlackPlusColorLevel1Impressions column filter name - This column indiacted the impressions for Activation of Black Engine when color engine is present.  Measured in unit defined by BlackPlusColorLevel1ImpressionsUnit field.
        /// </summary>
        public const string BLACKPLUSCOLORLEVEL1IMPRESSIONS_COLUMN_FILTER_NAME = "BlackPlusColorLevel1Impressions";

        /// <summary>
        /// BlackPlusColorLevel1ImpressionsUnit column filter name - This column determines the unit measuring BlackPlusColorLevel1Impressions.
        /// </summary>
        public const string BLACKPLUSCOLORLEVEL1IMPRESSIONSUNIT_COLUMN_FILTER_NAME = "BlackPlusColorLevel1ImpressionsUnit";
        
        /// <summary>
        /// CustomCount1 column filter name - This column has the information about device fetched 'Customer Specific Page Counter 2' count.
        /// </summary>
        public const string CUSTOMCOUNT1_COLUMN_FILTER_NAME = "CustomCount1";

        /// <summary>
        /// CustomCount1Unit column filter name - This column has the information about unit in which 'Customer Specific Page Counter 2' count is being calculated.
        /// </summary>
        public const string CUSTOMCOUNT1UNIT_COLUMN_FILTER_NAME = "CustomCount1Unit";

        /// <summary>
        /// CustomCount2 column filter name - This column has the information about device fetched 'Customer Specific Page Counter 3' count.
        /// </summary>
        public const string CUSTOMCOUNT2_COLUMN_FILTER_NAME = "CustomCount2";

        /// <summary>
        /// CustomCount2Unit column filter name - This column has the information about unit in which 'Customer Specific Page Counter 3' count is being calculated.
        /// </summary>
        public const string CUSTOMCOUNT2UNIT_COLUMN_FILTER_NAME = "CustomCount2Unit";

        /// <summary>
        /// CustomCount3 column filter name - This column has the information about device fetched 'Customer Specific Page Counter 4' count.
        /// </summary>
        public const string CUSTOMCOUNT3_COLUMN_FILTER_NAME = "CustomCount3";

        /// <summary>
        /// CustomCount3Unit column filter name - This column has the information about unit in which 'Customer Specific Page Counter 4' count is being calculated.
        /// </summary>
        public const string CUSTOMCOUNT3UNIT_COLUMN_FILTER_NAME = "CustomCount3Unit";

        /// <summary>
        /// CustomCount4 column filter name - This column has the information about device fetched 'Customer Specific Page Counter 5' count.
        /// </summary>
        public const string CUSTOMCOUNT4_COLUMN_FILTER_NAME = "CustomCount4";

        /// <summary>
        /// CustomCount4Unit column filter name - This column has the information about unit in which 'Customer Specific Page Counter 5' count is being calculated.
        /// </summary>
        public const string CUSTOMCOUNT4UNIT_COLUMN_FILTER_NAME = "CustomCount4Unit";
        
        /// <summary>
        /// CopyCountDuplexMono column filter name - This column has the information about device fetched 'Duplex Monochrome Copies' count.
        /// </summary>
        public const string COPYCOUNTDUPLEXMONO_COLUMN_FILTER_NAME = "CopyCountDuplexMono";

        /// <summary>
        /// CopyCountDuplexMonoUnit column filter name - This column has the information about unit in which 'Duplex Monochrome Copies' are being calculated.
        /// </summary>
        public const string COPYCOUNTDUPLEXMONOUNIT_COLUMN_FILTER_NAME = "CopyCountDuplexMonoUnit";

        /// <summary>
        /// CopyCountDuplexColor column filter name - This column has the information about device fetched 'Duplex Color Copies' count.
        /// </summary>
        public const string COPYCOUNTDUPLEXCOLOR_COLUMN_FILTER_NAME = "CopyCountDuplexColor";

        /// <summary>
        /// CopyCountDuplexColorUnit column filter name - This column has the information about unit in which 'Duplex Color Copies' are being calculated.
        /// </summary>
        public const string COPYCOUNTDUPLEXCOLORUNIT_COLUMN_FILTER_NAME = "CopyCountDuplexColorUnit";

        /// <summary>
        /// PrintCountDuplexMono column filter name - This column has the information about device fetched 'Duplex Printed Monochrome Copies' count.
        /// </summary>
        public const string PRINTCOUNTDUPLEXMONO_COLUMN_FILTER_NAME = "PrintCountDuplexMono";

        /// <summary>
        /// PrintCountDuplexMonoUnit column filter name - This column has the information about unit in which 'Duplex Printed Monochrome Copies' are being calculated.
        /// </summary>
        public const string PRINTCOUNTDUPLEXMONOUNIT_COLUMN_FILTER_NAME = "PrintCountDuplexMonoUnit";

        /// <summary>
        /// PrintCountDuplexColor column filter name - This column has the information about device fetched 'Duplex Printed Color Copies' count.
        /// </summary>
        public const string PRINTCOUNTDUPLEXCOLOR_COLUMN_FILTER_NAME = "PrintCountDuplexColor";

        /// <summary>
        /// PrintCountDuplexColorUnit column filter name - This column has the information about unit in which 'Duplex Printed Color Copies' are being calculated.
        /// </summary>
        public const string PRINTCOUNTDUPLEXCOLORUNIT_COLUMN_FILTER_NAME = "PrintCountDuplexColorUnit";

        /// <summary>
        /// FaxCountDuplex column filter name - This column has the information about device fetched 'Duplex Fax' pages count.
        /// </summary>
        public const string FAXCOUNTDUPLEX_COLUMN_FILTER_NAME = "FaxCountDuplex";
        
        /// <summary>
        /// FaxCountDuplexUnit column filter name - This column has the information about unit in which 'Duplex Faxed' pages are being calculated.
        /// </summary>
        public const string FAXCOUNTDUPLEXUNIT_COLUMN_FILTER_NAME = "FaxCountDuplexUnit";
        
        /// <summary>
        /// BlackSmallImpressions column filter name - This column has the information about the device fetched small Black impressions in A6, Quarter, Edger or Double A5 sized papers.
        /// </summary>
        public const string BLACKSMALLIMPRESSIONS_COLUMN_FILTER_NAME = "BlackSmallImpressions";

        /// <summary>
        /// BlackSmallImpressionsUnit column filter name - This column has the information about unit in which 'Black Small Impressions' are being calculated.
        /// </summary>
        public const string BLACKSMALLIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "BlackSmallImpressionsUnit";

        /// <summary>
        /// ColorSmallImpressions column filter name - This column has the information about the device fetched small Color impressions in A6, Quarter, Edger or Double A5 sized papers.
        /// </summary>
        public const string COLORSMALLIMPRESSIONS_COLUMN_FILTER_NAME = "ColorSmallImpressions";

        /// <summary>
        /// ColorSmallImpressionsUnit column filter name - This column has the information about unit in which 'Color Small Impressions' are being calculated.
        /// </summary>
        public const string COLORSMALLIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "ColorSmallImpressionsUnit";

        /// <summary>
        /// ColorImpressions2 column filter name - This column has the information specific to a few Obrefen devices indicates the number of A3 images printed using color stock.  This impression includes both duplex and large simplex impressions.
        /// </summary>
        public const string COLORIMPRESSIONS2_COLUMN_FILTER_NAME = "ColorImpressions2";

        /// <summary>
        /// ColorImpressions2Unit column filter name - This column has the information about unit in which 'ColorImpressions2' are being calculated.
        /// </summary>
        public const string COLORIMPRESSIONS2UNIT_COLUMN_FILTER_NAME = "ColorImpressions2Unit";

        /// <summary>
        /// BlackImpressions2 column filter name - This column has the information specific to a few Obrefen devices indicates the equivalent number of A3 images printed using a monochrome stock.  This value must not include Computation if the device is a multi mode device and is using color ink this attribute can only be populated with the equivalent unit of monochrome impressions.  This impression includes both duplex and large simplex impressions.
        /// </summary>
        public const string BLACKIMPRESSIONS2_COLUMN_FILTER_NAME = "BlackImpressions2";

        /// <summary>
        /// BlackImpressions2Unit column filter name - This column has the information about unit in which 'BlackImpressions2' are being calculated.
        /// </summary>
        public const string BLACKIMPRESSIONS2UNIT_COLUMN_FILTER_NAME = "BlackImpressions2Unit";

        /// <summary>
        /// TotalImpressions2 column filter name - This column has the information specific to a few Obrefen devices indicates the total number of equivalent A3 images printed.  This value must not include Computation if the device is a multi mode device and is using color ink this attribute can only be populated with the equivalent unit of monochrome impressions.  This impression includes both duplex and large simplex impressions.
        /// </summary>
        public const string TOTALIMPRESSIONS2_COLUMN_FILTER_NAME = "TotalImpressions2";

        /// <summary>
        /// TotalImpressions2Unit column filter name - This column has the information about unit in which 'TotalImpressions2' are being calculated.
        /// </summary>
        public const string TOTALIMPRESSIONS2UNIT_COLUMN_FILTER_NAME = "TotalImpressions2Unit";

        /// <summary>
        /// ExtraLongImpressions column filter name - This column specific to DC8000 devices indicates the number of extra long images printed.
        /// </summary>
        public const string EXTRALONGIMPRESSIONS_COLUMN_FILTER_NAME = "ExtraLongImpressions";

        /// <summary>
        /// ExtraLongImpressionsUnit column filter name - This column has the information about unit in which 'Extra Long Impressions' are being calculated.
        /// </summary>
        public const string EXTRALONGIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "ExtraLongImpressionsUnit";

        /// <summary>
        /// ColorExtraLongImpressions column filter name - This column specific to DC8000 devices indicates the number of extra long color images printed.
        /// </summary>
        public const string COLOREXTRALONGIMPRESSIONS_COLUMN_FILTER_NAME = "ColorExtraLongImpressions";

        /// <summary>
        /// ColorExtraLongImpressionsUnit column filter name - This column has the information about unit in which 'Color Extra Long Impressions' are being calculated.
        /// </summary>
        public const string COLOREXTRALONGIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "ColorExtraLongImpressionsUnit";

        /// <summary>
        /// BlackExtraLongImpressions column filter name - This column specific to DC8000 devices indicates the number of extra long black images printed.
        /// </summary>
        public const string BLACKEXTRALONGIMPRESSIONS_COLUMN_FILTER_NAME = "BlackExtraLongImpressions";

        /// <summary>
        /// BlackExtraLongImpressionsUnit column filter name - This column has the information about unit in which 'Black Extra Long Impressions' are being calculated.
        /// </summary>
        public const string BLACKEXTRALONGIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "BlackExtraLongImpressionsUnit";
        
        /// <summary>
        /// ExtraLongSheets column filter name - This specific UNID map provides the single sided impressions of pages that are larger than 3XA4.  This includes all paper sizes greater than 3A4.  Note that this counter does not refer to the length dimension of the printed sheet, but rather to its overall area.
        /// </summary>
        public const string EXTRALONGSHEETS_COLUMN_FILTER_NAME = "ExtraLongSheets";

        /// <summary>
        /// ExtraLongSheetsUnit column filter name - This column has the information about unit in which 'Extra Long Impressions' are being calculated.
        /// </summary>
        public const string EXTRALONGSHEETSUNIT_COLUMN_FILTER_NAME = "ExtraLongSheetsUnit";

        /// <summary>
        /// BlackExtraLongSheets column filter name - This specific UNID map provides the single sided black impressions of pages 3.25X4 and 4X6.
        /// </summary>
        public const string BLACKEXTRALONGSHEETS_COLUMN_FILTER_NAME = "BlackExtraLongSheets";

        /// <summary>
        /// BlackExtraLongSheetsUnit column filter name - This column has the information about unit in which 'Black Extra Long Sheets' are being calculated.
        /// </summary>
        public const string BLACKEXTRALONGSHEETSUNIT_COLUMN_FILTER_NAME = "BlackExtraLongSheetsUnit";

        /// <summary>
        /// ColorExtraLongSheets column filter name - This specific UNID map provides the single sided black impressions of pages 3.25X4 and 4X6.
        /// </summary>
        public const string COLOREXTRALONGSHEETS_COLUMN_FILTER_NAME = "ColorExtraLongSheets";

        /// <summary>
        /// ColorExtraLongSheetsUnit column filter name - This column has the information about unit in which 'Color Extra Long Sheets' are being calculated.
        /// </summary>
        public const string COLOREXTRALONGSHEETSUNIT_COLUMN_FILTER_NAME = "ColorExtraLongSheetsUnit";

        /// <summary>
        /// BlackPrintedExtraLongSheets column filter name - This specific UNID map provides the duplex black impressions of pages 3.25X4 and 4X6.
        /// </summary>
        public const string BLACKPRINTEDEXTRALONGSHEETS_COLUMN_FILTER_NAME = "BlackPrintedExtraLongSheets";

        /// <summary>
        /// BlackPrintedExtraLongSheetsUnit column filter name - This column has the information about unit in which 'Black Printed Extra Long Sheets' are being calculated.
        /// </summary>
        public const string BLACKPRINTEDEXTRALONGSHEETSUNIT_COLUMN_FILTER_NAME = "BlackPrintedExtraLongSheetsUnit";

        /// <summary>
        /// ColorPrintedExtraLongSheets column filter name - This specific UNID map provides the duplex black impressions of pages 3.25X4 and 4X6.
        /// </summary>
        public const string COLORPRINTEDEXTRALONGSHEETS_COLUMN_FILTER_NAME = "ColorPrintedExtraLongSheets";

        /// <summary>
        /// ColorPrintedExtraLongSheetsSUnit column filter name - This column has the information about unit in which 'Color Printed Extra Long Sheets' are being calculated.
        /// </summary>
        public const string COLORPRINTEDEXTRALONGSHEETSSUNIT_COLUMN_FILTER_NAME = "ColorPrintedExtraLongSheetsUnit";
        
        /// <summary>
        /// Item3xA4LongImpressions column filter name - This column indicates the number of images printed with a paper size that has the lenth that is 3 times larger then A4.
        /// </summary>
        public const string ITEM3XA4LONGIMPRESSIONS_COLUMN_FILTER_NAME = "Item3xA4LongImpressions";

        /// <summary>
        /// Item3xA4LongImpressionsUnit column filter name - This column has the information about unit in which 'Item3xA4 Long Impressions' are being calculated.
        /// </summary>
        public const string ITEM3XA4LONGIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "Item3xA4LongImpressionsUnit";

        /// <summary>
        /// Black3xA4LongImpressions column filter name - This column indicates the number of black image printed with a paper size that has the lenthe that is 3 times larger then A4.
        /// </summary>
        public const string BLACK3XA4LONGIMPRESSIONS_COLUMN_FILTER_NAME = "Black3xA4LongImpressions";

        /// <summary>
        /// Black3xA4LongImpressionsUnit column filter name - This column has the information about unit in which 'Black3xA4 Long Impressions' are being calculated.
        /// </summary>
        public const string BLACK3XA4LONGIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "Black3xA4LongImpressionsUnit";

        /// <summary>
        /// Color3xA4LongImpressions column filter name - This column indicates the number of color image printed with a paper size that has the length that is 3 times larger then A4.
        /// </summary>
        public const string COLOR3XA4LONGIMPRESSIONS_COLUMN_FILTER_NAME = "Color3xA4LongImpressions";

        /// <summary>
        /// Color3xA4LongImpressionsUnit column filter name - This column has the information about unit in which 'Color3xA4 Long Impressions' are being calculated.
        /// </summary>
        public const string COLOR3XA4LONGIMPRESSIONSUNIT_COLUMN_FILTER_NAME = "Color3xA4LongImpressionsUnit";

        /// <summary>
        /// ServicePlan column filter name - This column has the information about device 'Service Plan' status like 'Domestic', 'N/A' or 'Outside US'.
        /// </summary>
        public const string SERVICEPLAN_COLUMN_FILTER_NAME = "ServicePlan";

        /// <summary>
        /// LowSupplyWarning column filter name - This column has the information about any device 'LOW SUPPLY WARNING'.
        /// </summary>
        public const string LOWSUPPLYWARNING_COLUMN_FILTER_NAME = "LowSupplyWarning";
    }
}
