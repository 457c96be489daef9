using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Contains data about devices.
    /// </summary>
    public class DeviceData
    {
        #region Chargeback Pricing Data

        /// <summary>
        /// Types of chargeback prices.
        /// </summary>
        public enum ChargebackPriceType
        {
            /// <summary>undefined</summary>
            UNDEFINED_TYPE = -1,
            /// <summary>color price</summary>
            COLOR = 0,
            /// <summary>black price</summary>
            BLACK = 1,
            /// <summary>number of types of chargebacks</summary>
            NUM_TYPES = 2,
            // the same types under the names the print-control service uses
            Color = COLOR,
            Black = BLACK
        }

        /// <summary>
        /// Retrieves the chargeback price for the specified chargeback price type.
        /// </summary>
        /// <param name="type">Type of chargeback price.</param>
        /// <param name="price">Output: The price per impression.</param>
        /// <returns>True if the price was set, false if it has not been set.</returns>
        public bool GetPricePerImpression(ChargebackPriceType type, ref double price)
        {
            // The cast indexes the arrays directly, so only COLOR (0) and BLACK (1) are valid;
            // UNDEFINED_TYPE (-1) or NUM_TYPES (2) throws IndexOutOfRangeException.
            price = this.m_ChargebackPrice[(int)type];
            // When this returns false, price is the array default of 0.0, or whatever value was
            // last stored, and not a real price.
            return this.m_ChargebackPriceSet[(int)type];
        }

        /// <summary>
        /// Both arrays are sized by NUM_TYPES, so a new price type must go in before NUM_TYPES to
        /// get a slot in each.
        /// </summary>
        private bool[] m_ChargebackPriceSet = new bool[(int)ChargebackPriceType.NUM_TYPES];
        private double[] m_ChargebackPrice = new double[(int)ChargebackPriceType.NUM_TYPES];

        #endregion

        #region Recommendation Data

        /// <summary>
        /// True if recommended printer option is enabled on the workstation, false if not.
        /// </summary>
        public bool RecommendationEnabled
        {
            get { return this.mPrinterRecValue; }
        }

        /// <summary>
        /// True if we always default to the recommend printer, false if not.
        /// If false then the user can select the queue they wish to default to,
        /// and the recommended printer is the backup.
        /// </summary>
        public bool RecommendAlways
        {
            get { return this.mPrinterRecAlwaysValue; }
        }

        /// <summary>
        /// Recommendation defaults to on when the row has no value or the object is built with the
        /// default constructor.
        /// </summary>
        private bool mPrinterRecValue = true;
        /// <summary>
        /// Stays true in "DSC" installs, because the row value is read only when FamilyType is not
        /// "DSC".
        /// </summary>
        private bool mPrinterRecAlwaysValue = true;
        #endregion

        #region Instance Variables
        /// <summary>
        /// Left null by the default constructor; the reader constructor always assigns it, even
        /// when p_location is null.
        /// </summary>
        private PrinterLocation m_Location;
        private string mLocationFull = "";
        private System.Guid m_UniqueID = System.Guid.Empty;
        private System.Guid m_AssociationID = System.Guid.Empty;
        private int m_ID = 0;
        private string m_Name = "";
        private string m_Model = "";
        private string m_DNSName = "";
        private string m_IPV4Address = "";
        private string m_IPV6Address = "";
        private string m_MACAddress = "";
        /// <summary>
        /// Stays UNKNOWN when the column is null or negative; only 0 and values of 1 or more are
        /// mapped.
        /// </summary>
        private DeviceData.TriStateValue m_ColorCapable = DeviceData.TriStateValue.UNKNOWN;
        private DeviceData.TriStateValue m_DuplexCapable = DeviceData.TriStateValue.UNKNOWN;
        private int m_BlackPPM = 0;
        private int m_ColorPPM = 0;
        private int m_PrinterType = 0;
        // Print Exception Policy
        private int mValidateWalkUpUsersOnly = 0;
        private int mPrintActype = 0;
        // Print Job Authentication Policy
        private int m_pCLCommand = 0;
        private int m_postScriptCommand = 0;
        private int m_requestChargebackCode = 0;
        private bool m_UseDefaultPolicyPlan = false;
        private bool m_dbaConfigured = false;
        private string m_printPolicyPlanName = "";

        /// <summary>
        /// ServerName, PortName and DriverName together decide IsDirectPrinter, which is true only
        /// when all three are non-empty.
        /// </summary>
        private string m_server_name = "";
        private string m_port_name = "";
        private string m_driver_name = "";

        private string m_printer_status_string = "";

        // XDM2 items
        private bool m_XDMDataSourceInConnectedMode = false;

        private bool m_IsProductionPrinter = false;
        #endregion

        #region Tri-State Value
        /// <summary>
        /// This enum defines the tri-state possibilities.
        /// </summary>
        public enum TriStateValue
        {
            /// <summary>Unknown state value</summary>
            UNKNOWN = (-1),
            /// <summary>State value is false</summary>
            FALSE = 0,
            /// <summary>State value is true</summary>
            TRUE = 1,
            /// <summary>the same values under the names the print-control service uses</summary>
            Unknown = UNKNOWN, False = FALSE, True = TRUE
        };
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor: everything uninitialized.
        /// </summary>
        public DeviceData() { }

        /// <summary>
        /// Constructor for initialization from a database reader.
        /// Technically this functionality could appear in a database object
        /// rather than in the DeviceData object, but it's much simpler to
        /// have it here.
        /// </summary>
        /// <param name="dReader">DataReader used to initialize value of DataReader</param>
        public DeviceData(IDataReader dReader)
        {
            // of the discovery fields, the ID and name are required;
            // we do not check up on those however. we assume that the sql query
            // that we're using to get the stuff is correct.

            # region p fields
            if (dReader.IsDBNull(dReader.GetOrdinal("p_uniqueID")) == false)
            {
                this.m_UniqueID = dReader.GetGuid(dReader.GetOrdinal("p_uniqueID"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_associationID")) == false)
            {
                // The association ID is stored as text and parsed, so a value that is not in GUID
                // format throws FormatException here.
                this.m_AssociationID = new System.Guid(dReader.GetString(dReader.GetOrdinal("p_associationID")));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_printerID")) == false)
            {
                this.m_ID = dReader.GetInt32(dReader.GetOrdinal("p_printerID"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_printerName")) == false)
            {
                this.m_Name = dReader.GetString(dReader.GetOrdinal("p_printerName"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_model")) == false)
            {
                this.m_Model = dReader.GetString(dReader.GetOrdinal("p_model"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_dnsName")) == false)
            {
                this.m_DNSName = dReader.GetString(dReader.GetOrdinal("p_dnsName"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p2_IPv4")) == false)
            {
                this.m_IPV4Address = dReader.GetString(dReader.GetOrdinal("p2_IPv4"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p2_IPv6")) == false)
            {
                this.m_IPV6Address = dReader.GetString(dReader.GetOrdinal("p2_IPv6"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_macAddress")) == false)
            {
                this.m_MACAddress = dReader.GetString(dReader.GetOrdinal("p_macAddress"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_type")) == false)
            {
                this.m_PrinterType = dReader.GetInt32(dReader.GetOrdinal("p_type"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_ColorCapable")) == false)
            {
                int colorCapable = dReader.GetInt32(dReader.GetOrdinal("p_ColorCapable"));
                // A value of 2 or more also maps to TRUE, and a negative value leaves UNKNOWN in
                // place.
                if (0 == colorCapable)
                {
                    this.m_ColorCapable = TriStateValue.FALSE;
                }
                else if (colorCapable >= 1)
                {
                    this.m_ColorCapable = TriStateValue.TRUE;
                }
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_DuplexCapable")) == false)
            {
                int duplexCapable = dReader.GetInt32(dReader.GetOrdinal("p_DuplexCapable"));
                if (0 == duplexCapable)
                {
                    this.m_DuplexCapable = TriStateValue.FALSE;
                }
                else if (duplexCapable >= 1)
                {
                    this.m_DuplexCapable = TriStateValue.TRUE;
                }
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_advertisedPPM")) == false)
            {
                this.m_BlackPPM = dReader.GetInt32(dReader.GetOrdinal("p_advertisedPPM"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_colorPPM")) == false)
            {
                this.m_ColorPPM = dReader.GetInt32(dReader.GetOrdinal("p_colorPPM"));
            }

            // The location object is created before the null check, so Location is never null
            // after this constructor, even without a location string.
            this.m_Location = new PrinterLocation();
            if (dReader.IsDBNull(dReader.GetOrdinal("p_location")) == false)
            {
                this.mLocationFull = dReader.GetString(dReader.GetOrdinal("p_location"));
                // The raw string is kept in mLocationFull so LocationFull still returns it after
                // it has been split into fields.
                this.m_Location.SetFieldsFromLocationString(this.mLocationFull);
            }
            #endregion

            // ChargebackPrice_Mono/Color should always be in the select,
            // but is allowed to be null
            this.m_ChargebackPriceSet[(int)ChargebackPriceType.BLACK] = false;
            // The Set flag tells a null price apart from a real price of 0.0;
            // GetPricePerImpression reports this flag.
            if (dReader.IsDBNull(dReader.GetOrdinal("p2_ChargebackPriceMono")) == false)
            {
                this.m_ChargebackPriceSet[(int)ChargebackPriceType.BLACK] = true;
                this.m_ChargebackPrice[(int)ChargebackPriceType.BLACK] = dReader.GetDouble(dReader.GetOrdinal("p2_ChargebackPriceMono"));
            }

            this.m_ChargebackPriceSet[(int)ChargebackPriceType.COLOR] = false;
            if (dReader.IsDBNull(dReader.GetOrdinal("p2_ChargebackPriceColor")) == false)
            {
                this.m_ChargebackPriceSet[(int)ChargebackPriceType.COLOR] = true;
                this.m_ChargebackPrice[(int)ChargebackPriceType.COLOR] = dReader.GetDouble(dReader.GetOrdinal("p2_ChargebackPriceColor"));
            }

            if (dReader.IsDBNull(dReader.GetOrdinal("p2_PrinterRecValue")) == false)
            {
                this.mPrinterRecValue = dReader.GetBoolean(dReader.GetOrdinal("p2_PrinterRecValue"));
            }

            // Every column in this block is read only outside "DSC" installs, so those queries may
            // leave these columns out. A missing FamilyType setting counts as not "DSC".
            if (CommonConfigFileManager.GetConfiguration().AppSettings.Settings["FamilyType"]?.Value != "DSC")
            {
                // The indexer with "as int?" turns DBNull, or a value that is not an int, into 0
                // instead of throwing.
                this.mValidateWalkUpUsersOnly = dReader["da_ValidateWalkUpUsersOnly"] as int? ?? 0;
                this.mPrintActype = dReader["da_PrintActype"] as int? ?? 0;
                if (dReader.IsDBNull(dReader.GetOrdinal("p2_AllwaysRecommendPrinter")) == false)
                {
                    this.mPrinterRecAlwaysValue = dReader.GetBoolean(dReader.GetOrdinal("p2_AllwaysRecommendPrinter"));
                }
                if (dReader.IsDBNull(dReader.GetOrdinal("PCLCommand")) == false)
                {
                    this.m_pCLCommand = dReader.GetInt32(dReader.GetOrdinal("PCLCommand"));
                }
                if (dReader.IsDBNull(dReader.GetOrdinal("PostScriptCommand")) == false)
                {
                    this.m_postScriptCommand = dReader.GetInt32(dReader.GetOrdinal("PostScriptCommand"));
                }
                if (dReader.IsDBNull(dReader.GetOrdinal("p2_PrintPolicyPlanUseDefault")) == false)
                {
                    this.m_UseDefaultPolicyPlan = dReader.GetBoolean(dReader.GetOrdinal("p2_PrintPolicyPlanUseDefault"));
                }
                if (dReader.IsDBNull(dReader.GetOrdinal("RequestChargebackCode")) == false)
                {
                    this.m_requestChargebackCode = dReader.GetInt32(dReader.GetOrdinal("RequestChargebackCode"));
                }
                if (dReader.IsDBNull(dReader.GetOrdinal("Name")) == false)
                {
                    this.m_printPolicyPlanName = dReader.GetString(dReader.GetOrdinal("Name"));
                }
            }

            // These sharing columns are read in every family type, so every query used with this
            // constructor must select them.
            if (dReader.IsDBNull(dReader.GetOrdinal("q_portName")) == false)
            {
                this.m_port_name = dReader.GetString(dReader.GetOrdinal("q_portName"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("q_driverName")) == false)
            {
                this.m_driver_name = dReader.GetString(dReader.GetOrdinal("q_driverName"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("c_Name")) == false)
            {
                this.m_server_name = dReader.GetString(dReader.GetOrdinal("c_Name"));
            }

            // Left null when the column is null, because these properties have no initial value,
            // unlike the string fields above, which default to "".
            if (dReader.IsDBNull(dReader.GetOrdinal("p_serialNumberScrubbed")) == false)
            {
                this.SerialNumberScrubbed = dReader.GetString(dReader.GetOrdinal("p_serialNumberScrubbed"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_serialNumber")) == false) // XDM already converted to null, no need to check for empty string
            {
                this.SerialNumber = dReader.GetString(dReader.GetOrdinal("p_serialNumber"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_serviceTag")) == false) // XDM already converted to null, no need to check for empty string
            {
                this.ServiceTag = dReader.GetString(dReader.GetOrdinal("p_serviceTag"));
            }
            if (dReader.IsDBNull(dReader.GetOrdinal("p_obrefenAssetNumber")) == false) // XDM already converted to null, no need to check for empty string
            {
                this.ObrefenAssetNumber = dReader.GetString(dReader.GetOrdinal("p_obrefenAssetNumber"));
            }
        }
        #endregion

        #region South Asset support
        /// <summary>
        /// Service Tag of the device.
        /// Service tags identify unique computer models, such as Dells.
        /// Unlike a serial number service tags typically do not contain information that identifies the vendor or distributor,
        /// such as manufacturer name.
        /// </summary>
        public String ServiceTag { get; set; }

        /// <summary>
        /// Serial number of the device.
        /// Serial numbers uniquely identify a device or the manufacure maybe.
        /// Serial numbers typically contain information that identifies the vendor or distributor.
        /// </summary>
        public String SerialNumber { get; set; }

        /// <summary>
        /// SerialNumberScrubbed of the device.
        /// This can mean to shorten the serial number by removing the prefix or it may mean to
        /// remove the random characters in the serial number.
        /// </summary>
        public String SerialNumberScrubbed { get; set; }

        /// <summary>
        /// Obrefen Asset Number of the device.
        /// This is a user-assigned number that Obrefen uses with some MPS customers. Other customers may need custom code.
        /// </summary>
        public String ObrefenAssetNumber { get; set; }
        #endregion

        #region Accessors
        /// <summary>
        /// The database ID for this device.  ID is unique for each device within DirectoryPlus.
        /// </summary>
        public int ID { get { return (this.m_ID); } }
        /// <summary>
        /// The unique ID for this device.  ID is unique across all installations of DirectoryPlus.
        /// </summary>
        public System.Guid UniqueID { get { return (this.m_UniqueID); } }
        /// <summary>
        /// The unique association ID between this device and the CentreWare Web database.
        /// </summary>
        public System.Guid AssociationID { get { return (this.m_AssociationID); } }
        /// <summary>
        /// DirectoryPlus name of the printer.
        /// </summary>
        public string Name { get { return (this.m_Name); } }
        /// <summary>
        /// DirectoryPlus model of the printer.
        /// </summary>
        public string Model { get { return (this.m_Model); } }
        /// <summary>
        /// Device's network DNS name.  This may be an empty string ("").
        /// </summary>
        public string DNSName { get { return (this.m_DNSName); } }
        /// <summary>
        /// Device's network IP v4 address.  This may be an empty string ("").
        /// Either this or the IPv6 address should be filled;
        ///  earlier versions had this as the only one.
        /// </summary>
        public string IPV4Address { get { return (this.m_IPV4Address); } }
        /// <summary>
        /// Device's network IP v6 address.  This may be an empty string ("").
        /// Either this or the IPv4 address should be filled;
        /// later versions not have this option but won't over-write this one.
        /// </summary>
        public string IPV6Address { get { return (this.m_IPV6Address); } }
        /// <summary>
        /// Device's network MAC address.  This may be an empty string ("").
        /// </summary>
        public string MACAddress { get { return (this.m_MACAddress); } }
        /// <summary>
        /// True if the printer is known to be capable of color output.
        /// </summary>
        public DeviceData.TriStateValue ColorCapable { get { return (this.m_ColorCapable); } }
        /// <summary>
        /// True if the printer is known to be capable of duplex (double-sided) pritning.
        /// </summary>
        public DeviceData.TriStateValue DuplexCapable { get { return (this.m_DuplexCapable); } }
        /// <summary>
        /// Pages per minute rating for black printing on device.  0 if not set or unknown.
        /// </summary>
        public int BlackPPM { get { return (this.m_BlackPPM); } }
        /// <summary>
        /// Pages per minute rating for color printing on device.  0 if not set or unknown.
        /// </summary>
        public int ColorPPM { get { return (this.m_ColorPPM); } }
        /// <summary>
        /// Location for this printer.
        /// </summary>
        public PrinterLocation Location { get { return (this.m_Location); } }
        /// <summary>
        /// Location string for this printer before formatting.
        /// </summary>
        public string LocationFull { get { return mLocationFull; } }
        /// <summary>
        /// Type of device: 1 is a black and white printer, 2 is a color printer, 3 is a copier.
        /// </summary>
        public int PrinterType { get { return this.m_PrinterType; } }

        /// <summary>
        /// Printer authorization configure (1 - walkup user (anonymous); 2 - all</summary>
        public Objects.Accounting.DeviceAccountingConf.ePrintAuthorizationBypass ValidateWalkUpUsersOnly { get { return (Objects.Accounting.DeviceAccountingConf.ePrintAuthorizationBypass)this.mValidateWalkUpUsersOnly; } }

        /// <summary>
        /// Accounting type (1 - standard (authenticated users); 2 - anonymous (walkup users))
        /// </summary>
        public Objects.Accounting.DeviceAccountingConf.ePrintAccouningType PrintActype { get { return (Objects.Accounting.DeviceAccountingConf.ePrintAccouningType)this.mPrintActype; } }

        /// <summary>
        /// PDL command code for the device (0 -> None; 1 -> PCL5e/6; 2 -> PCL; 3 -> PostScript
        /// </summary>
        public int PCLCommand { get { return m_pCLCommand; } set { this.m_pCLCommand = value; } }

        /// <summary>
        /// Post Script command code for the devide (0 -> None; 1 -> PS2; 2 -> PS3
        /// </summary>
        public int PostScriptCommand { get { return m_postScriptCommand; } set { this.m_postScriptCommand = value; } }

        /// <summary>
        /// Set the chargeback code modility </summary>
        public int RequestChargebackCode { get { return m_requestChargebackCode; } set { this.m_requestChargebackCode = value; } }

        /// <summary>
        /// Use the print policy plan default flag value </summary>
        public bool UseDefaultPolicyPlan { get { return m_UseDefaultPolicyPlan; } }

        /// <summary>
        /// Get the Dba Configured </summary>
        public bool DbaConfigured { get { return m_dbaConfigured; } }

        /// <summary>
        /// Name of the assigned print policy plan (HPS only)
        /// </summary>
        public String PrintPolicyPlanName { get { return m_printPolicyPlanName; } set { this.m_printPolicyPlanName = value; } }

        /// <summary>
        /// host name the printer is shared from (if printer is not shared, both server and port name are both empty)
        /// </summary>
        public string ServerName { get { return m_server_name; } set { this.m_server_name = value; } }

        /// <summary>
        /// port name this printer is connected to (if printer is not shared, both server and port name are both empty)
        /// </summary>
        public string PortName { get { return m_port_name; } set { this.m_port_name = value; } }

        /// <summary>
        /// driver name for this printer (both server and port name are empty but driver name has value if printer is a device directly connected printer)
        /// </summary>
        public string DriverName { get { return m_driver_name; } set { this.m_driver_name = value; } }

        /// <summary>
        /// XDM2 CASE #15072: Where XDM datasource is connected back to CWW
        /// </summary>
        public bool XDMDataSourceInConnectedMode { get { return m_XDMDataSourceInConnectedMode; } set { this.m_XDMDataSourceInConnectedMode = value; } }
        /// <summary>
        /// XDM2 CASE #15072: Check if datasource is connected back to CWW
        /// </summary>
        /// <returns></returns>
        public bool IsXDMDataSourceInConnected() { return m_XDMDataSourceInConnectedMode; }

        /// <summary>
        /// true if this printer is a direct printer
        /// </summary>
        /// <returns>true or false</returns>
        public bool IsDirectPrinter() { return this.ServerName.Length > 0 && this.PortName.Length > 0 && this.DriverName.Length > 0; }
        #endregion

        #region Impression Billing
        /// <summary>
        /// This device is an impression billing printer
        /// </summary>
        public bool IsProductionPrinter { get { return m_IsProductionPrinter; } set { m_IsProductionPrinter = value; } }
        #endregion Impression Billing

        #region Color Color Printer Status (LPM)
        /// <summary>
        /// String explaining the current status of the printer
        /// </summary>
        public string PrinterStatusString { get { return m_printer_status_string; } set { this.m_printer_status_string = value; } }
        /// <summary>
        /// Printer status icons to display on DeviceList when the device is scanned
        /// </summary>
        public enum PrinterStatusIcon
        {
            /// <summary>Display in the Device List it is unknown if the printer has warnings or not</summary>
            UNKNOWN = (-1),

            /// <summary>Display in the Device List the printer has error condition</summary>
            ERROR = 0,

            /// <summary>Display in the Device List the printer has a warning</summary>
            WARNING = 1,

            /// <summary>Display in the Device List the printer has no warnings or errors</summary>
            OK = 2,

            /// <summary>Display in the Device List that this printer was not scanned, probably CWW was chosen as the manager not LPM</summary>
            UNSUPPORTED = 3,

            /// <summary>
            /// NUM_PRINTER_STATUS_ICONS counts only the values 0 to 3, so UNKNOWN (-1) is not
            /// included in the count.
            /// </summary>
            NUM_PRINTER_STATUS_ICONS = 4,
            DEFAULT_PRINTER_STATUS_ICON = UNKNOWN
        };

        #endregion Color Color Printer Status (LPM)

    }

}
