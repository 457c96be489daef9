namespace Obrefen.CWW.CWWLib
{
    using System.Xml.Serialization;

    public class DevConfig
    {


        #region Class Constants

        /// <summary>
        /// Marks a setting with no value as the string "-1", matching the Invalid = -1 members of
        /// the enums below; a real value must never equal this string.
        /// </summary>
        public const string ValueNotSet = "-1";

        /// <summary>
        /// Levels 1 and 2 are both zero, so they give the same indent; only level 3 is indented, by
        /// 20 pixels.
        /// </summary>
        public const int IndentLevel1 = 0;

        public const int IndentLevel2 = 0;

        public const int IndentLevel3 = 20;

        /// <summary>
        /// Left column width equals PanelHeaderWidth1 (185), so panel headers line up with the
        /// label column.
        /// </summary>
        public const int LeftColumnWidth = 185;

        public const int RightColumnWidth = 350;

        public const int CheckBoxWidth = 15;

        public const int PanelHeaderWidth1 = 185;

        public const int PropertyCellSpacing = 5;

        /// <summary>
        /// Column counts set how wide a text box is drawn, and the MaxLength values below cap how
        /// many characters it takes; the two are set apart. Example: a port box is 6 columns wide
        /// but takes at most 5 digits.
        /// </summary>
        public const int PropertyColumnsStandard = 45;

        public const int PropertyColumnsServerName = 40;

        public const int PropertyColumnsServerAddress = 40;

        public const int PropertyColumnsPort = 6;

        public const int PropertyColumnsMinutes = 5;

        public const int PropertyColumnsHours = 5;

        public const int PropertyColumnsMB = 5;

        public const int PropertyColumnsFragments = 5;

        public const int PropertyMaxLengthStandard = 255;

        /// <summary>
        /// SMB names are capped at 15 characters, the same as NetBIOS names below.
        /// </summary>
        public const int PropertyMaxLengthSMB = 15;

        public const int PropertyMaxLengthPassword = 40;

        /// <summary>
        /// Five digits is enough for the largest port number, 65535.
        /// </summary>
        public const int PropertyMaxLengthPort = 5;

        public const int PropertyMaxLengthConnections = 2;

        public const int PropertyMaxLengthVolume = 40;

        public const int PropertyMaxLengthMinutes = 4;

        /// <summary>
        /// Polling minutes take at most two digits (up to 99), while other minute fields take four.
        /// </summary>
        public const int PropertyMaxLengthPollingMinutes = 2;

        public const int PropertyMaxLengthHours = 2;

        public const int PropertyMaxLengthMB = 4;

        public const int PropertyMaxLengthKB = 6;

        public const int PropertyMaxLengthFragments = 3;

        public const int PropertyMaxLengthSignature = 127;

        public const int PropertyMaxLengthAppleTalk = 32;

        public const int PropertyMaxLengthNetBios = 15;

        public const int PropertyMaxLengthNetware = 255;

        /// <summary>
        /// The name keeps the spelling "Bindary"; code that uses it must use this spelling.
        /// </summary>
        public const int PropertyMaxLengthBindary = 55;

        public const int PropertyMaxLengthSLP = 32;

        /// <summary>
        /// The name keeps the spelling "Propery"; code that uses it must use this spelling.
        /// </summary>
        public const int ProperyMaxLengthDisplayName = 50;

        public const string ModeDisplay = "display";

        public const string ModeEdit = "edit";

        public const string SourceConfigurationSet = "configurationset";

        public const string SourceDevice = "device";

        /// <summary>
        /// All-zero address used as the "empty" value for an IP field; compare against this string
        /// rather than against an empty string.
        /// </summary>
        public const string IPEmpty = "0.0.0.0";


        /// <summary>
        /// Placeholder text put into the password box in place of a stored password, so a real
        /// password is never shown; it is a fixed eight-character string.
        /// </summary>
        public const string DummyPassword = "11111111";


        /// <summary>
        /// Differs from DummyPassword, so the placeholder in the verify box is a separate, known
        /// value from the one in the password box.
        /// </summary>
        public const string DummyVerifyPassword = "22222222";


        public const int PhysicalConnectionEthernet = 0;

        public const int PhysicalConnectionTokenRing = 1;

        /// <summary>
        /// Job splitting values are whole "key=value" strings, not bare option names; compare them
        /// in full.
        /// </summary>
        public const string JobSplittingBoundary_Page = "method=imgbdry";

        public const string JobSplittingBoundary_Auto = "method=msgpart";

        public const string OutputColor_BlackAndWhite = "blkwht";

        public const string OutputColor_Color = "color";

        public const string OutputColor_Grayscale = "grayscale";

        /// <summary>
        /// The empty string stands for "no finisher", so an unset finisher value reads the same as
        /// choosing none.
        /// </summary>
        public const string FinisherSupport_None = "";

        public const string FinisherSupport_1Staple = "staple";

        public const string FinisherSupport_2Staples = "dual";

        public const string TwoSidedPrinting_1Sided = "one-sided";

        public const string TwoSidedPrinting_2SidedLongEdge = "two-sided-long-edge";

        public const string TwoSidedPrinting_2SidedShortEdge = "two-sided-short-edge";

        public const string SearchNameOrder_CommonName = "cn";

        public const string SearchNameOrder_SurnameAndGivenName = "sn";

        /// <summary>
        /// Keys that name stored settings sections. Each string must match its section name
        /// exactly, case included, since "HttpProxyConf" starts with a capital letter and the
        /// others do not.
        /// </summary>
        public const string SessionKey_appleTalkConf = "appleTalkConf";

        public const string SessionKey_dnsConf = "dnsConf";

        public const string SessionKey_httpConf = "httpConf";

        public const string SessionKey_lprConf = "lprConf";

        public const string SessionKey_netBiosConf = "netBiosConf";

        public const string SessionKey_netBiosApplicationConf = "netBiosApplicationConf";

        public const string SessionKey_netwareConf = "netwareConf";

        public const string SessionKey_netwareApplicationConf = "netwareApplicationConf";

        public const string SessionKey_npPOP3ServerConfig = "npPOP3ServerConfig";

        public const string SessionKey_port9100Conf = "port9100Conf";

        public const string SessionKey_slpConf = "slpConf";

        public const string SessionKey_npSMTPServerConfig = "npSMTPServerConfig";

        public const string SessionKey_ipSuiteConf = "ipSuiteConf";

        public const string SessionKey_upnpConf = "upnpConf";

        /// <summary>
        /// One default and five numbered repository keys; one more repository needs one more key
        /// here.
        /// </summary>
        public const string SessionKey_remoteDocRepConf_Default = "remoteDocRepConf_Default";

        public const string SessionKey_remoteDocRepConf_Repository1 = "remoteDocRepConf_Repository1";

        public const string SessionKey_remoteDocRepConf_Repository2 = "remoteDocRepConf_Repository2";

        public const string SessionKey_remoteDocRepConf_Repository3 = "remoteDocRepConf_Repository3";

        public const string SessionKey_remoteDocRepConf_Repository4 = "remoteDocRepConf_Repository4";

        public const string SessionKey_remoteDocRepConf_Repository5 = "remoteDocRepConf_Repository5";

        public const string SessionKey_ssSMTPServerConfig = "ssSMTPServerConfig";

        public const string SessionKey_ssPOP3ServerConfig = "ssPOP3ServerConfig";

        public const string SessionKey_serverFaxConfiguration = "serverFaxConfiguration";

        public const string SessionKey_remoteTemplateRepConf = "remoteTemplateRepConf";

        public const string SessionKey_ldapServerConf_Primary = "ldapServerConf_Primary";

        public const string SessionKey_ldapServerConf_Alternate = "ldapServerConf_Alternate";

        public const string SessionKey_ldapServerMappingsConf = "ldapServerMappingsConf";

        /// <summary>
        /// Kerberos and SMB each have a primary and eight alternate keys, but NDS has only two
        /// alternates.
        /// </summary>
        public const string SessionKey_authenticationSrvKerberosConf_Primary = "authenticationSrvKerberosConf_Primary";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate1 = "authenticationSrvKerberosConf_Alternate1";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate2 = "authenticationSrvKerberosConf_Alternate2";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate3 = "authenticationSrvKerberosConf_Alternate3";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate4 = "authenticationSrvKerberosConf_Alternate4";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate5 = "authenticationSrvKerberosConf_Alternate5";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate6 = "authenticationSrvKerberosConf_Alternate6";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate7 = "authenticationSrvKerberosConf_Alternate7";

        public const string SessionKey_authenticationSrvKerberosConf_Alternate8 = "authenticationSrvKerberosConf_Alternate8";

        public const string SessionKey_authenticationSrvSMBConf_Primary = "authenticationSrvSMBConf_Primary";

        public const string SessionKey_authenticationSrvSMBConf_Alternate1 = "authenticationSrvSMBConf_Alternate1";

        public const string SessionKey_authenticationSrvSMBConf_Alternate2 = "authenticationSrvSMBConf_Alternate2";

        public const string SessionKey_authenticationSrvSMBConf_Alternate3 = "authenticationSrvSMBConf_Alternate3";

        public const string SessionKey_authenticationSrvSMBConf_Alternate4 = "authenticationSrvSMBConf_Alternate4";

        public const string SessionKey_authenticationSrvSMBConf_Alternate5 = "authenticationSrvSMBConf_Alternate5";

        public const string SessionKey_authenticationSrvSMBConf_Alternate6 = "authenticationSrvSMBConf_Alternate6";

        public const string SessionKey_authenticationSrvSMBConf_Alternate7 = "authenticationSrvSMBConf_Alternate7";

        public const string SessionKey_authenticationSrvSMBConf_Alternate8 = "authenticationSrvSMBConf_Alternate8";

        public const string SessionKey_authenticationSrvNDSConf_Primary = "authenticationSrvNDSConf_Primary";

        public const string SessionKey_authenticationSrvNDSConf_Alternate1 = "authenticationSrvNDSConf_Alternate1";

        public const string SessionKey_authenticationSrvNDSConf_Alternate2 = "authenticationSrvNDSConf_Alternate2";

        public const string SessionKey_scanToEmailSrvConf = "scanToEmailSrvConf";

        public const string SessionKey_scanToIFaxSrvConf = "scanToIFaxSrvConf";

        public const string SessionKey_scanToIRecSrvConf = "scanToIRecSrvConf";

        public const string SessionKey_scanToIFaxAndRecSrvConf = "scanToIFaxAndRecSrvConf";

        public const string SessionKey_scanToFileDefaultConf = "scanToFileDefaultConf";

        public const string SessionKey_scanToEmailDefaultConf = "scanToEmailDefaultConf";

        public const string SessionKey_scanToServerFaxDefaultConf = "scanToServerFaxDefaultConf";

        public const string SessionKey_scanToInternetFaxDefaultConf = "scanToInternetFaxDefaultConf";

        public const string SessionKey_HttpProxyConf = "HttpProxyConf";

        /// <summary>
        /// Invalid = -1 matches ValueNotSet; the valid members run from 0 to 4.
        /// </summary>
        public enum AuthorizationType
        {
            Invalid             = -1,

            KerberosWindows2000 = 0,

            KerberosUnix        = 1,

            NDSNetware5         = 2,

            SMBWindows2000      = 3,

            SMBWindowsNT4       = 4
        }


        /// <summary>
        /// The valid members start at 1 and 0 is not used, so a zero value is neither Invalid nor a
        /// valid mode.
        /// </summary>
        public enum ConnectionMode
        {
            Invalid         = -1,

            Bindery         = 1,

            DirectoryServices = 2
        }


        /// <summary>
        /// The valid members run from 1 to 5; Auto is 5, the last one.
        /// </summary>
        public enum FrameType
        {
            Invalid                     = -1,

            Ethernet_802_2              = 1,

            Snap                        = 2,

            Ethernet_802_3              = 3,

            Ethernet_II                 = 4,

            Auto                        = 5
        }

        /// <summary>
        /// The valid members start at 1, as in ConnectionMode and FrameType; only AuthorizationType
        /// starts at 0.
        /// </summary>
        public enum Transport
        {
            Invalid                 = -1,

            TCPIP                   = 1,

            NETBIOSNETBEUI          = 2
        }

        #endregion Class Constants
    }
}
