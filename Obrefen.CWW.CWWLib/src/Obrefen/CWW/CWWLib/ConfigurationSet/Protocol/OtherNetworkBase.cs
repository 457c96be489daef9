/*
 * Keeps an in-memory copy of one NewCSProtocolOtherNetwork row and moves it between the object and
 * SQL Server through hand-written ADO.NET commands. A constructor fills the fields either from a
 * stored procedure keyed on the inherited PolicyID or from a text query keyed on the Guid, writing
 * the fields directly so the dirty flag stays down. Within this class only the property setters
 * write the shared _Changed flag, and Save reads it to decide whether anything runs at all. On the
 * database path SaveToDB sends one batch that inserts or updates the row under OtherNetworkID,
 * taking every saved field in one go. Each column's name has to be spelled the same in the reader
 * lookups, the INSERT column list, the value list, the UPDATE list and the parameter names.
 */
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Text;
  using System.Windows.Forms;
  using MimeZo.SecurityProvider;

  /// <summary>
  /// Holds one row of NewCSProtocolOtherNetwork as pairs of fields: an Enabled flag and a Value for
  /// each option. Property setters only touch fields and the dirty flag. Nothing reaches storage
  /// until Save is called. The (int) constructor loads by policy and the (Guid) constructor loads
  /// by record.
  /// </summary>
  public class OtherNetworkBase : ConfigSetBase
  {
    /// <summary>
    /// The NetWare settings' stored numbers (NetWareFrameTypeValue, NetWareConnectionModeValue,
    /// NetWareFilingTransportValue) as the NetWare control lists them; frame type and connection
    /// mode take the device's numbers (DevConfig.FrameType, DevConfig.ConnectionMode), and the
    /// filing transport counts from 1 like them.
    /// </summary>
    public enum FrameType { Ethernet_802_2 = 1, Ethernet_SNAP = 2, Ethernet_802_3 = 3, Ethernet_II = 4, Auto = 5 }
    /// <summary>
    /// NetWareConnectionModeValue is a plain int, so a caller stores
    /// (int)ConnectionType.DIRECTORY_SERVICE, which is 2. Casting a loaded int back with
    /// (ConnectionType) gives a named member only for 1 or 2. The field default of -1 casts to an
    /// unnamed enum value without any exception, so code that switches on the result needs a
    /// default branch.
    /// </summary>
    public enum ConnectionType { BINDERY = 1, DIRECTORY_SERVICE = 2 }
    /// <summary>
    /// FilingTransport numbers start at 1 like the other two enums, so (int)FilingTransport.IPvx is
    /// 2. The class stores only the int, so nothing here checks that a saved
    /// NetWareFilingTransportValue is 1 or 2. Enum.IsDefined on the -1 default returns false.
    /// </summary>
    public enum FilingTransport { IPX = 1, IPvx = 2 }

    /// <summary>
    /// Dirty flag for the whole object. Setters only ever raise it, and nothing in this class
    /// lowers it again. Once set, every later Save writes, even if each value is put back to what
    /// was loaded.
    /// </summary>
    protected bool _Changed;
    /// <summary>
    /// Key of the row for both the upsert and the load by record. Until a row is read or a caller
    /// sets it, it stays Guid.Empty. The upsert then matches or creates the row with that key.
    /// </summary>
    protected System.Guid _OtherNetworkID;
    /// <summary>
    /// Bool pairs start false, which is the same as the CLR default for bool. A fresh object that
    /// is saved without loading writes 0 to each of these Bit columns.
    /// </summary>
    protected bool _AppleTalkEnabled = false;
    /// <summary>
    /// An Enabled flag and its Value are independent fields. Nothing in the class forces Value back
    /// to false when Enabled is false, or the reverse, and both are loaded and saved as they stand.
    /// </summary>
    protected bool _AppleTalkValue = false;
    /// <summary>
    /// AppleTalk has three pairs: the on/off pair, the device type and the zone. The first pair's
    /// Value is bool, and the device type and zone Values are text read with ToString and bound as
    /// NVarChar.
    /// </summary>
    protected bool _AppleTalkDeviceTypeEnabled = false;
    /// <summary>
    /// String values start as String.Empty, not null. The setters call value.Equals, so they need a
    /// non-null current value to compare against.
    /// </summary>
    protected string _AppleTalkDeviceTypeValue = String.Empty;
    protected bool _AppleTalkZoneEnabled = false;
    protected string _AppleTalkZoneValue = String.Empty;
    /// <summary>
    /// The field pair is named for the property. The reader lookup, the INSERT column list, the
    /// value list, the UPDATE list and the parameters all use GoogleCloudAccess names instead, so a
    /// rename has to reach every one of those places and not only this field.
    /// </summary>
    protected bool _GoogleCloudPrintEnabled = false;
    protected bool _GoogleCloudPrintValue = false;
    protected bool _GoogleAccessToPrivetEnabled = false;
    protected bool _GoogleAccessToPrivetValue = false;
    protected bool _GoogleCloudJobConversionEnabled = false;
    protected bool _GoogleCloudJobConversionValue = false;
    protected bool _GoogleCloudPrinterIdEnabled = false;
    protected string _GoogleCloudPrinterIdValue = string.Empty;
    protected bool _DefaultPrinterNameEnabled = false;
    /// <summary>
    /// DefaultPrinterName and its flag are not in the load or the save below. Their values live
    /// only in this object.
    /// </summary>
    protected string _DefaultPrinterName = string.Empty;
    /// <summary>
    /// Declared beside the Google fields, but its column comes after
    /// RequireAuthenticationforScanning in the INSERT column list, the value list and the UPDATE
    /// list. The two positional INSERT lists must keep it at the same index as each other.
    /// </summary>
    protected bool _GoogleCloudRegistrationStatusEnabled = false;
    /// <summary>
    /// Int values start at -1. A load keeps -1 when there is no row or the column is NULL, and
    /// SaveToDB writes it back as it is.
    /// </summary>
    protected int _GoogleCloudRegistrationStatusValue = -1;
    protected bool _GoogleUserNameEnabled = false;
    protected string _GoogleUserNameValue = String.Empty;
    protected bool _MicrosoftNetworkingEnabled = false;
    protected bool _MicrosoftNetworkingValue = false;
    protected bool _MicrosoftNetworkingConnectionModeEnabled = false;
    /// <summary>
    /// Unlike the NetWare connection mode, this int has no enum in the class, so its numbers are
    /// whatever callers and the table agree on. No conversion or range check is done on the way in
    /// or out.
    /// </summary>
    protected int _MicrosoftNetworkingConnectionModeValue = -1;
    protected bool _MicrosoftNetworkingWorkgroupEnabled = false;
    protected string _MicrosoftNetworkingWorkgroupValue = String.Empty;
    protected bool _MicrosoftNetworkingShareNameEnabled = false;
    protected string _MicrosoftNetworkingShareNameValue = String.Empty;
    /// <summary>
    /// The share name and the host name each have a separate comment pair, which gives four text
    /// Values in this group. All four are read with ToString and bound as NVarChar.
    /// </summary>
    protected bool _MicrosoftNetworkingShareNameCommentEnabled = false;
    protected string _MicrosoftNetworkingShareNameCommentValue = String.Empty;
    protected bool _MicrosoftNetworkingHostNameEnabled = false;
    protected string _MicrosoftNetworkingHostNameValue = String.Empty;
    protected bool _MicrosoftNetworkingHostNameCommentEnabled = false;
    protected string _MicrosoftNetworkingHostNameCommentValue = String.Empty;
    protected bool _MicrosoftNetworkingMaximumConnectionsEnabled = false;
    /// <summary>
    /// No upper or lower bound is applied. Zero, negative numbers and int.MaxValue are all kept by
    /// the setter and bound as SqlDbType.Int on save.
    /// </summary>
    protected int _MicrosoftNetworkingMaximumConnectionsValue = -1;
    protected bool _MicrosoftNetworkingConnectionTimeoutEnabled = false;
    /// <summary>
    /// The class sets no unit for this timeout. The number passes from the row to the property and
    /// back as a plain int, with no conversion.
    /// </summary>
    protected int _MicrosoftNetworkingConnectionTimeoutValue = -1;
    protected bool _WINSEnabled = false;
    protected bool _WINSValue = false;
    protected bool _WINSPrimaryServerEnabled = false;
    /// <summary>
    /// WINS server addresses are held as text with no parsing, so any string is stored and written
    /// exactly as entered.
    /// </summary>
    protected string _WINSPrimaryServerValue = String.Empty;
    protected bool _WINSSecondaryServerEnabled = false;
    protected string _WINSSecondaryServerValue = String.Empty;
    protected bool _NetWareEnabled = false;
    protected bool _NetWareValue = false;
    protected bool _NetWareFrameTypeEnabled = false;
    /// <summary>
    /// Meant to hold a FrameType number from 1 to 5, but the setter accepts any int, and LoadFromDB
    /// copies whatever int the column holds.
    /// </summary>
    protected int _NetWareFrameTypeValue = -1;
    protected bool _NetWarePollingIntervalEnabled = false;
    /// <summary>
    /// The polling interval is an int with no bound. Only the (int) cast in the load and the Int
    /// parameter in the save touch it.
    /// </summary>
    protected int _NetWarePollingIntervalValue = -1;
    protected bool _NetWarePrintServerEnabled = false;
    protected string _NetWarePrintServerValue = String.Empty;
    protected bool _NetWareCodewordEnabled = false;
    protected string _NetWareCodewordValue = String.Empty;
    protected bool _NetWareConnectionModeEnabled = false;
    /// <summary>
    /// Holds a ConnectionType number. With no row or a NULL column it keeps -1, which matches no
    /// member of that enum.
    /// </summary>
    protected int _NetWareConnectionModeValue = -1;
    protected bool _NetWareSapEnabled = false;
    protected bool _NetWareSapValue = false;
    protected bool _NetWareSapFrequencyEnabled = false;
    /// <summary>
    /// SAP frequency has its own Enabled/Value pair next to the NetWareSap on/off pair. The four
    /// fields are read, bound and saved separately.
    /// </summary>
    protected int _NetWareSapFrequencyValue = -1;
    /// <summary>
    /// The four bindery servers are four separate pairs, not a collection. Adding a fifth means a
    /// new field pair and properties, plus two reader lookups, two INSERT columns, two values, two
    /// UPDATE assignments and two parameters.
    /// </summary>
    protected bool _NetWareBinderyFileServer1Enabled = false;
    protected string _NetWareBinderyFileServer1Value = String.Empty;
    protected bool _NetWareBinderyFileServer2Enabled = false;
    protected string _NetWareBinderyFileServer2Value = String.Empty;
    protected bool _NetWareBinderyFileServer3Enabled = false;
    protected string _NetWareBinderyFileServer3Value = String.Empty;
    protected bool _NetWareBinderyFileServer4Enabled = false;
    protected string _NetWareBinderyFileServer4Value = String.Empty;
    protected bool _NetWareNDSTreeEnabled = false;
    protected string _NetWareNDSTreeValue = String.Empty;
    protected bool _NetWareNDSContextEnabled = false;
    protected string _NetWareNDSContextValue = String.Empty;
    protected bool _NetWareFilingTransportEnabled = false;
    /// <summary>
    /// Holds a FilingTransport number. The -1 default stays when nothing was loaded or set.
    /// </summary>
    protected int _NetWareFilingTransportValue = -1;
    protected bool _NetWareServerNameOrIPAddressEnabled = false;
    protected string _NetWareServerNameOrIPAddressValue = String.Empty;
    /// <summary>
    /// The NFC pair is read from the row after the scanning options. In all three SQL lists it sits
    /// between the ServerFax and Mopria columns, and that position must match in the two INSERT
    /// lists.
    /// </summary>
    protected bool _NFCEnabled = false;
    protected bool _NFCValue = false;
    /// <summary>
    /// NFCHardwareInstalled is not read or written by LoadFromDB or SaveToDB, although its setter
    /// still raises the dirty flag.
    /// </summary>
    protected bool _NFCHardwareInstalled = false;
    /// <summary>
    /// Workflow scanning, scan to home and server fax each pair a bool Enabled flag with an int
    /// Value, unlike the bool Values of the cloud pairs. The load casts these three Values with
    /// (int), and the save binds them as Int.
    /// </summary>
    protected bool _WorkflowScanningEnabled = false;
    protected int _WorkflowScanningValue = -1;
    protected bool _ScanToHomeEnabled = false;
    protected int _ScanToHomeValue = -1;
    protected bool _ServerFaxEnabled = false;
    protected int _ServerFaxValue = -1;
    protected bool _AllowScanningfromMopriaAirprintEnabled = false;
    protected bool _AllowScanningfromMopriaAirprintValue = false;
    /// <summary>
    /// RequireAuthenticationforScanning pairs a bool flag with an int Value, while the Mopria
    /// scanning pair beside it holds a bool Value.
    /// </summary>
    protected bool _RequireAuthenticationforScanningEnabled = false;
    protected int _RequireAuthenticationforScanningValue = -1;
    protected bool _iBeaconEnabled = false;
    /// <summary>
    /// The Value field of the iBeacon pair ends in EnabledValue, but it is an ordinary bool Value,
    /// read with a bool cast and bound as Bit like its flag.
    /// </summary>
    protected bool _iBeaconEnabledValue = false;
    /// <summary>
    /// PrintFromCloud and ScantoCloud are plain bool pairs. Column names match field names, so no
    /// mapping is involved in the load or the save.
    /// </summary>
    protected bool _PrintFromCloudEnabled = false;
    protected bool _PrintFromCloudValue = false;
    protected bool _ScantoCloudEnabled = false;
    protected bool _ScantoCloudValue = false;
    protected bool _AllowUsertoSaveEnabled = false;
    /// <summary>
    /// The only int Value among the cloud and storage pairs. It is bound as Int, while its
    /// neighbours are bound as Bit.
    /// </summary>
    protected int _AllowUsertoSaveValue = -1;
    /// <summary>
    /// The Dropbox, Google and Microsoft print and scan options are six bool pairs, handled the
    /// same way in the load, the SQL lists and the parameters.
    /// </summary>
    protected bool _PrintfromDropboxEnabled = false;
    protected bool _PrintfromDropboxValue = false;
    protected bool _PrintfromGoogleEnabled = false;
    protected bool _PrintfromGoogleValue = false;
    protected bool _PrintfromMicrosoftEnabled = false;
    protected bool _PrintfromMicrosoftValue = false;
    protected bool _ScantoDropboxEnabled = false;
    protected bool _ScantoDropboxValue = false;
    protected bool _ScantoGoogleEnabled = false;
    protected bool _ScantoGoogleValue = false;
    protected bool _ScantoMicrosoftEnabled = false;
    /// <summary>
    /// Bound last in the parameter list as well as in each SQL list. Binding is by name, so only
    /// the SQL lists depend on this position.
    /// </summary>
    protected bool _ScantoMicrosoftValue = false;

    /// <summary>
    /// Leaves every field at its declared default and loads nothing. Fill the fields, including
    /// OtherNetworkID, through the setters before calling Save.
    /// </summary>
    public OtherNetworkBase()
      : base()
    {
    }

    /// <summary>
    /// Sets the key before loading because LoadFromDB binds _OtherNetworkID as its query parameter.
    /// The field is written directly, so the object starts clean and a Save right after
    /// construction writes nothing.
    /// </summary>
    public OtherNetworkBase(System.Guid id)
      : this()
    {
      // If no row has this key, every other field keeps its default and no error is raised.
      this._OtherNetworkID = id;
      // LoadFromDB is virtual, so a subclass override runs here before that subclass's constructor
      // body has executed. Such an override cannot rely on values the subclass constructor
      // assigns.
      this.LoadFromDB();
    }

    /// <summary>
    /// The policy path takes effect only for a PolicyID greater than zero. Zero or a negative id
    /// makes LoadFromDB query by _OtherNetworkID, which is still Guid.Empty here.
    /// </summary>
    public OtherNetworkBase(int policyID)
      : this()
    {
      // PolicyID has to be set before LoadFromDB, because that method reads it to choose between
      // the stored procedure and the text query.
      this.PolicyID = policyID;
      // The key comes from the row the procedure returns. With no row it stays Guid.Empty, and a
      // later SaveToDB would upsert under that empty key.
      this.LoadFromDB();
    }

    /// <summary>
    /// Assigning a different key after a load raises the dirty flag. The next Save then upserts
    /// under the new key. Because the existence check and the WHERE clause use only the current
    /// key, the row under the old key is left as it was, and a second row is inserted.
    /// </summary>
    public virtual System.Guid OtherNetworkID
    {
      get
      {
        // Returns the field as it stands, whether it came from a load, from a setter or from the
        // Guid constructor.
        return _OtherNetworkID;
      }
      set
      {
        // The dirty flag is raised only when the new value differs from the stored one, and it is
        // never lowered. Example: setting false to true gives _Changed = true, and setting true
        // back to false keeps _Changed = true.
        _Changed = (_Changed == false) ? (!value.Equals(_OtherNetworkID)) : _Changed;
        // The store comes after the flag is computed because the comparison needs the old value.
        // With the two lines swapped, every setter would compare the new value with itself and
        // never raise the flag.
        _OtherNetworkID = value;
      }
    }

    /// <summary>
    /// Read from the AppleTalkEnabled column with a bool cast and bound as Bit, so that column must
    /// be bit. The same holds for every bool pair below whose column name matches the property.
    /// </summary>
    public virtual bool AppleTalkEnabled
    {
      get
      {
        return _AppleTalkEnabled;
      }
      set
      {
        // Same rule for every setter below: setting a value equal to the current one leaves
        // _Changed as it was.
        _Changed = (_Changed == false) ? (!value.Equals(_AppleTalkEnabled)) : _Changed;
        _AppleTalkEnabled = value;
      }
    }

    public virtual bool AppleTalkValue
    {
      get
      {
        return _AppleTalkValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AppleTalkValue)) : _Changed;
        _AppleTalkValue = value;
      }
    }

    public virtual bool AppleTalkDeviceTypeEnabled
    {
      get
      {
        return _AppleTalkDeviceTypeEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AppleTalkDeviceTypeEnabled)) : _Changed;
        _AppleTalkDeviceTypeEnabled = value;
      }
    }

    /// <summary>
    /// The string comparison in the setter is ordinal and case-sensitive. Changing "Printer" to
    /// "printer" counts as a change and raises the dirty flag.
    /// </summary>
    public virtual string AppleTalkDeviceTypeValue
    {
      get
      {
        return _AppleTalkDeviceTypeValue;
      }
      set
      {
        // A null value throws NullReferenceException at value.Equals before anything is stored.
        // Pass String.Empty to clear the value. This holds for every string setter in this class.
        _Changed = (_Changed == false) ? (!value.Equals(_AppleTalkDeviceTypeValue)) : _Changed;
        _AppleTalkDeviceTypeValue = value;
      }
    }

    public virtual bool AppleTalkZoneEnabled
    {
      get
      {
        return _AppleTalkZoneEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AppleTalkZoneEnabled)) : _Changed;
        _AppleTalkZoneEnabled = value;
      }
    }

    /// <summary>
    /// Trailing spaces count as a difference in the setter, and nothing here trims them before they
    /// are bound as NVarChar.
    /// </summary>
    public virtual string AppleTalkZoneValue
    {
      get
      {
        return _AppleTalkZoneValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AppleTalkZoneValue)) : _Changed;
        _AppleTalkZoneValue = value;
      }
    }

    /// <summary>
    /// Backed by the GoogleCloudAccessEnabled column. The property name and the column name differ,
    /// so renaming either side breaks the mapping.
    /// </summary>
    public virtual bool GoogleCloudPrintEnabled
    {
      get
      {
        return _GoogleCloudPrintEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudPrintEnabled)) : _Changed;
        _GoogleCloudPrintEnabled = value;
      }
    }

    /// <summary>
    /// Backed by the GoogleCloudAccessValue column.
    /// </summary>
    public virtual bool GoogleCloudPrintValue
    {
      get
      {
        return _GoogleCloudPrintValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudPrintValue)) : _Changed;
        _GoogleCloudPrintValue = value;
      }
    }

    /// <summary>
    /// Backed by the EnableAccesstoPrivetEnabled column.
    /// </summary>
    public virtual bool GoogleAccessToPrivetEnabled
    {
      get
      {
        return _GoogleAccessToPrivetEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleAccessToPrivetEnabled)) : _Changed;
        _GoogleAccessToPrivetEnabled = value;
      }
    }

    /// <summary>
    /// Backed by the EnableAccesstoPrivetValue column.
    /// </summary>
    public virtual bool GoogleAccessToPrivetValue
    {
      get
      {
        return _GoogleAccessToPrivetValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleAccessToPrivetValue)) : _Changed;
        _GoogleAccessToPrivetValue = value;
      }
    }

    /// <summary>
    /// Backed by the EnableGoogleCloudJobConversionEnabled and EnableGoogleCloudJobConversionValue
    /// columns.
    /// </summary>
    public virtual bool GoogleCloudJobConversionEnabled
    {
      get
      {
        return _GoogleCloudJobConversionEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudJobConversionEnabled)) : _Changed;
        _GoogleCloudJobConversionEnabled = value;
      }
    }

    public virtual bool GoogleCloudJobConversionValue
    {
      get
      {
        return _GoogleCloudJobConversionValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudJobConversionValue)) : _Changed;
        _GoogleCloudJobConversionValue = value;
      }
    }

    public virtual bool GoogleCloudPrinterIdEnabled
    {
      get
      {
        return _GoogleCloudPrinterIdEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudPrinterIdEnabled)) : _Changed;
        _GoogleCloudPrinterIdEnabled = value;
      }
    }
    public virtual string GoogleCloudPrinterIdValue
    {
      get
      {
        return _GoogleCloudPrinterIdValue;
      }
      set
      {
        // This value is sent as VarChar, not NVarChar, so characters outside the server's code
        // page may not round-trip.
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudPrinterIdValue)) : _Changed;
        _GoogleCloudPrinterIdValue = value;
      }
    }

    public virtual bool GoogleCloudRegistrationStatusEnabled
    {
      get
      {
        return _GoogleCloudRegistrationStatusEnabled;
      }
      set
      {
        // Compares through the property getter instead of the field. The getter returns the same
        // field, so the result is the same as in the other setters.
        _Changed = (_Changed == false) ? (!value.Equals(this.GoogleCloudRegistrationStatusEnabled)) : _Changed;
        _GoogleCloudRegistrationStatusEnabled = value;
      }
    }
    /// <summary>
    /// On a fresh object, setting 0 raises the dirty flag because 0 differs from the -1 default,
    /// while setting -1 leaves the flag as it was.
    /// </summary>
    public virtual int GoogleCloudRegistrationStatusValue
    {
      get
      {
        return _GoogleCloudRegistrationStatusValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleCloudRegistrationStatusValue)) : _Changed;
        _GoogleCloudRegistrationStatusValue = value;
      }
    }

    public virtual bool DefaultPrinterNameEnabled
    {
      get
      {
        return _DefaultPrinterNameEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_DefaultPrinterNameEnabled)) : _Changed;
        _DefaultPrinterNameEnabled = value;
      }
    }
    /// <summary>
    /// Setting a new name raises the dirty flag, so Save writes the whole row, even though none of
    /// the written columns carries the name.
    /// </summary>
    public virtual string DefaultPrinterName
    {
      get
      {
        return _DefaultPrinterName;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_DefaultPrinterName)) : _Changed;
        _DefaultPrinterName = value;
      }
    }

    public virtual bool GoogleUserNameEnabled
    {
      get
      {
        return _GoogleUserNameEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleUserNameEnabled)) : _Changed;
        _GoogleUserNameEnabled = value;
      }
    }
    public virtual string GoogleUserNameValue
    {
      get
      {
        return _GoogleUserNameValue;
      }
      set
      {
        // Sent as VarChar like the printer id, unlike the other strings, which go as NVarChar.
        _Changed = (_Changed == false) ? (!value.Equals(_GoogleUserNameValue)) : _Changed;
        _GoogleUserNameValue = value;
      }
    }

    /// <summary>
    /// Holds the on/off choice for Microsoft networking. The detail settings below keep their own
    /// Enabled flags and are saved whether this value is true or false.
    /// </summary>
    public virtual bool MicrosoftNetworkingEnabled
    {
      get
      {
        return _MicrosoftNetworkingEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingEnabled)) : _Changed;
        _MicrosoftNetworkingEnabled = value;
      }
    }
    public virtual bool MicrosoftNetworkingValue
    {
      get
      {
        return _MicrosoftNetworkingValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingValue)) : _Changed;
        _MicrosoftNetworkingValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingConnectionModeEnabled
    {
      get
      {
        return _MicrosoftNetworkingConnectionModeEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingConnectionModeEnabled)) : _Changed;
        _MicrosoftNetworkingConnectionModeEnabled = value;
      }
    }
    public virtual int MicrosoftNetworkingConnectionModeValue
    {
      get
      {
        return _MicrosoftNetworkingConnectionModeValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingConnectionModeValue)) : _Changed;
        _MicrosoftNetworkingConnectionModeValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingWorkgroupEnabled
    {
      get
      {
        return _MicrosoftNetworkingWorkgroupEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingWorkgroupEnabled)) : _Changed;
        _MicrosoftNetworkingWorkgroupEnabled = value;
      }
    }
    /// <summary>
    /// The workgroup, share name, host name and both comments are bound as NVarChar, so their text
    /// is sent as Unicode.
    /// </summary>
    public virtual string MicrosoftNetworkingWorkgroupValue
    {
      get
      {
        return _MicrosoftNetworkingWorkgroupValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingWorkgroupValue)) : _Changed;
        _MicrosoftNetworkingWorkgroupValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingShareNameEnabled
    {
      get
      {
        return _MicrosoftNetworkingShareNameEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingShareNameEnabled)) : _Changed;
        _MicrosoftNetworkingShareNameEnabled = value;
      }
    }
    public virtual string MicrosoftNetworkingShareNameValue
    {
      get
      {
        return _MicrosoftNetworkingShareNameValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingShareNameValue)) : _Changed;
        _MicrosoftNetworkingShareNameValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingShareNameCommentEnabled
    {
      get
      {
        return _MicrosoftNetworkingShareNameCommentEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingShareNameCommentEnabled)) : _Changed;
        _MicrosoftNetworkingShareNameCommentEnabled = value;
      }
    }
    public virtual string MicrosoftNetworkingShareNameCommentValue
    {
      get
      {
        return _MicrosoftNetworkingShareNameCommentValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingShareNameCommentValue)) : _Changed;
        _MicrosoftNetworkingShareNameCommentValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingHostNameEnabled
    {
      get
      {
        return _MicrosoftNetworkingHostNameEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingHostNameEnabled)) : _Changed;
        _MicrosoftNetworkingHostNameEnabled = value;
      }
    }
    public virtual string MicrosoftNetworkingHostNameValue
    {
      get
      {
        return _MicrosoftNetworkingHostNameValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingHostNameValue)) : _Changed;
        _MicrosoftNetworkingHostNameValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingHostNameCommentEnabled
    {
      get
      {
        return _MicrosoftNetworkingHostNameCommentEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingHostNameCommentEnabled)) : _Changed;
        _MicrosoftNetworkingHostNameCommentEnabled = value;
      }
    }
    public virtual string MicrosoftNetworkingHostNameCommentValue
    {
      get
      {
        return _MicrosoftNetworkingHostNameCommentValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingHostNameCommentValue)) : _Changed;
        _MicrosoftNetworkingHostNameCommentValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingMaximumConnectionsEnabled
    {
      get
      {
        return _MicrosoftNetworkingMaximumConnectionsEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingMaximumConnectionsEnabled)) : _Changed;
        _MicrosoftNetworkingMaximumConnectionsEnabled = value;
      }
    }
    /// <summary>
    /// Example: setting 0 on a loaded object whose value is 10 raises the dirty flag, and SaveToDB
    /// then writes 0 to the column.
    /// </summary>
    public virtual int MicrosoftNetworkingMaximumConnectionsValue
    {
      get
      {
        return _MicrosoftNetworkingMaximumConnectionsValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingMaximumConnectionsValue)) : _Changed;
        _MicrosoftNetworkingMaximumConnectionsValue = value;
      }
    }

    public virtual bool MicrosoftNetworkingConnectionTimeoutEnabled
    {
      get
      {
        return _MicrosoftNetworkingConnectionTimeoutEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingConnectionTimeoutEnabled)) : _Changed;
        _MicrosoftNetworkingConnectionTimeoutEnabled = value;
      }
    }
    public virtual int MicrosoftNetworkingConnectionTimeoutValue
    {
      get
      {
        return _MicrosoftNetworkingConnectionTimeoutValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_MicrosoftNetworkingConnectionTimeoutValue)) : _Changed;
        _MicrosoftNetworkingConnectionTimeoutValue = value;
      }
    }

    /// <summary>
    /// WINS has a bool on/off pair plus separate primary and secondary server pairs. Each of the
    /// six fields maps to a column of the same name.
    /// </summary>
    public virtual bool WINSEnabled
    {
      get
      {
        return _WINSEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WINSEnabled)) : _Changed;
        _WINSEnabled = value;
      }
    }
    public virtual bool WINSValue
    {
      get
      {
        return _WINSValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WINSValue)) : _Changed;
        _WINSValue = value;
      }
    }

    public virtual bool WINSPrimaryServerEnabled
    {
      get
      {
        return _WINSPrimaryServerEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WINSPrimaryServerEnabled)) : _Changed;
        _WINSPrimaryServerEnabled = value;
      }
    }
    public virtual string WINSPrimaryServerValue
    {
      get
      {
        return _WINSPrimaryServerValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WINSPrimaryServerValue)) : _Changed;
        _WINSPrimaryServerValue = value;
      }
    }

    public virtual bool WINSSecondaryServerEnabled
    {
      get
      {
        return _WINSSecondaryServerEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WINSSecondaryServerEnabled)) : _Changed;
        _WINSSecondaryServerEnabled = value;
      }
    }
    public virtual string WINSSecondaryServerValue
    {
      get
      {
        return _WINSSecondaryServerValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WINSSecondaryServerValue)) : _Changed;
        _WINSSecondaryServerValue = value;
      }
    }

    public virtual bool NetWareEnabled
    {
      get
      {
        return _NetWareEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareEnabled)) : _Changed;
        _NetWareEnabled = value;
      }
    }
    public virtual bool NetWareValue
    {
      get
      {
        return _NetWareValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareValue)) : _Changed;
        _NetWareValue = value;
      }
    }

    public virtual bool NetWareFrameTypeEnabled
    {
      get
      {
        return _NetWareFrameTypeEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareFrameTypeEnabled)) : _Changed;
        _NetWareFrameTypeEnabled = value;
      }
    }
    /// <summary>
    /// (int)FrameType.Ethernet_II gives 4, the number to set here for that frame type. Reading the
    /// property back and casting it with (FrameType) returns the member again.
    /// </summary>
    public virtual int NetWareFrameTypeValue
    {
      get
      {
        return _NetWareFrameTypeValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareFrameTypeValue)) : _Changed;
        _NetWareFrameTypeValue = value;
      }
    }

    public virtual bool NetWarePollingIntervalEnabled
    {
      get
      {
        return _NetWarePollingIntervalEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWarePollingIntervalEnabled)) : _Changed;
        _NetWarePollingIntervalEnabled = value;
      }
    }
    public virtual int NetWarePollingIntervalValue
    {
      get
      {
        return _NetWarePollingIntervalValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWarePollingIntervalValue)) : _Changed;
        _NetWarePollingIntervalValue = value;
      }
    }

    public virtual bool NetWarePrintServerEnabled
    {
      get
      {
        return _NetWarePrintServerEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWarePrintServerEnabled)) : _Changed;
        _NetWarePrintServerEnabled = value;
      }
    }
    public virtual string NetWarePrintServerValue
    {
      get
      {
        return _NetWarePrintServerValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWarePrintServerValue)) : _Changed;
        _NetWarePrintServerValue = value;
      }
    }

    /// <summary>
    /// Backed by the NetWarePasswordEnabled column. The property name differs from the column name.
    /// </summary>
    public virtual bool NetWareCodewordEnabled
    {
      get
      {
        return _NetWareCodewordEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareCodewordEnabled)) : _Changed;
        _NetWareCodewordEnabled = value;
      }
    }
    /// <summary>
    /// Backed by the NetWarePasswordValue column. The value is stored as given, with no change made
    /// in this class.
    /// </summary>
    public virtual string NetWareCodewordValue
    {
      get
      {
        return _NetWareCodewordValue;
      }
      set
      {
        // A null value throws here too. Use String.Empty for "no value".
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareCodewordValue)) : _Changed;
        _NetWareCodewordValue = value;
      }
    }

    public virtual bool NetWareConnectionModeEnabled
    {
      get
      {
        return _NetWareConnectionModeEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareConnectionModeEnabled)) : _Changed;
        _NetWareConnectionModeEnabled = value;
      }
    }
    /// <summary>
    /// (int)ConnectionType.BINDERY gives 1 for this property. Values other than 1 and 2 are stored
    /// without complaint.
    /// </summary>
    public virtual int NetWareConnectionModeValue
    {
      get
      {
        return _NetWareConnectionModeValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareConnectionModeValue)) : _Changed;
        _NetWareConnectionModeValue = value;
      }
    }

    public virtual bool NetWareSapEnabled
    {
      get
      {
        return _NetWareSapEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareSapEnabled)) : _Changed;
        _NetWareSapEnabled = value;
      }
    }
    public virtual bool NetWareSapValue
    {
      get
      {
        return _NetWareSapValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareSapValue)) : _Changed;
        _NetWareSapValue = value;
      }
    }

    public virtual bool NetWareSapFrequencyEnabled
    {
      get
      {
        return _NetWareSapFrequencyEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareSapFrequencyEnabled)) : _Changed;
        _NetWareSapFrequencyEnabled = value;
      }
    }
    /// <summary>
    /// Any int is accepted. Nothing in this class reads 0 or any other number as a special value,
    /// and the on/off state lives in the NetWareSap pair.
    /// </summary>
    public virtual int NetWareSapFrequencyValue
    {
      get
      {
        return _NetWareSapFrequencyValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareSapFrequencyValue)) : _Changed;
        _NetWareSapFrequencyValue = value;
      }
    }

    public virtual bool NetWareBinderyFileServer1Enabled
    {
      get
      {
        return _NetWareBinderyFileServer1Enabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer1Enabled)) : _Changed;
        _NetWareBinderyFileServer1Enabled = value;
      }
    }
    /// <summary>
    /// Each numbered server is set on its own. Clearing server 2 with String.Empty leaves server 3
    /// in its slot, and all four are saved on every write.
    /// </summary>
    public virtual string NetWareBinderyFileServer1Value
    {
      get
      {
        return _NetWareBinderyFileServer1Value;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer1Value)) : _Changed;
        _NetWareBinderyFileServer1Value = value;
      }
    }

    public virtual bool NetWareBinderyFileServer2Enabled
    {
      get
      {
        return _NetWareBinderyFileServer2Enabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer2Enabled)) : _Changed;
        _NetWareBinderyFileServer2Enabled = value;
      }
    }
    public virtual string NetWareBinderyFileServer2Value
    {
      get
      {
        return _NetWareBinderyFileServer2Value;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer2Value)) : _Changed;
        _NetWareBinderyFileServer2Value = value;
      }
    }

    public virtual bool NetWareBinderyFileServer3Enabled
    {
      get
      {
        return _NetWareBinderyFileServer3Enabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer3Enabled)) : _Changed;
        _NetWareBinderyFileServer3Enabled = value;
      }
    }
    public virtual string NetWareBinderyFileServer3Value
    {
      get
      {
        return _NetWareBinderyFileServer3Value;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer3Value)) : _Changed;
        _NetWareBinderyFileServer3Value = value;
      }
    }

    public virtual bool NetWareBinderyFileServer4Enabled
    {
      get
      {
        return _NetWareBinderyFileServer4Enabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer4Enabled)) : _Changed;
        _NetWareBinderyFileServer4Enabled = value;
      }
    }
    public virtual string NetWareBinderyFileServer4Value
    {
      get
      {
        return _NetWareBinderyFileServer4Value;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareBinderyFileServer4Value)) : _Changed;
        _NetWareBinderyFileServer4Value = value;
      }
    }

    public virtual bool NetWareNDSTreeEnabled
    {
      get
      {
        return _NetWareNDSTreeEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareNDSTreeEnabled)) : _Changed;
        _NetWareNDSTreeEnabled = value;
      }
    }
    /// <summary>
    /// The NDS tree and context strings are pairs separate from the bindery servers. All of them
    /// are saved on each write, whatever connection mode is chosen.
    /// </summary>
    public virtual string NetWareNDSTreeValue
    {
      get
      {
        return _NetWareNDSTreeValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareNDSTreeValue)) : _Changed;
        _NetWareNDSTreeValue = value;
      }
    }

    public virtual bool NetWareNDSContextEnabled
    {
      get
      {
        return _NetWareNDSContextEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareNDSContextEnabled)) : _Changed;
        _NetWareNDSContextEnabled = value;
      }
    }
    public virtual string NetWareNDSContextValue
    {
      get
      {
        return _NetWareNDSContextValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareNDSContextValue)) : _Changed;
        _NetWareNDSContextValue = value;
      }
    }

    public virtual bool NetWareFilingTransportEnabled
    {
      get
      {
        return _NetWareFilingTransportEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareFilingTransportEnabled)) : _Changed;
        _NetWareFilingTransportEnabled = value;
      }
    }
    /// <summary>
    /// (int)FilingTransport.IPX gives 1. The property takes and returns the int, not the enum.
    /// </summary>
    public virtual int NetWareFilingTransportValue
    {
      get
      {
        return _NetWareFilingTransportValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareFilingTransportValue)) : _Changed;
        _NetWareFilingTransportValue = value;
      }
    }

    public virtual bool NetWareServerNameOrIPAddressEnabled
    {
      get
      {
        return _NetWareServerNameOrIPAddressEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareServerNameOrIPAddressEnabled)) : _Changed;
        _NetWareServerNameOrIPAddressEnabled = value;
      }
    }
    /// <summary>
    /// Holds a name or an address as free text. Nothing here decides which of the two it is.
    /// </summary>
    public virtual string NetWareServerNameOrIPAddressValue
    {
      get
      {
        return _NetWareServerNameOrIPAddressValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NetWareServerNameOrIPAddressValue)) : _Changed;
        _NetWareServerNameOrIPAddressValue = value;
      }
    }

    public virtual bool NFCEnabled
    {
      get
      {
        return _NFCEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NFCEnabled)) : _Changed;
        _NFCEnabled = value;
      }
    }
    public virtual bool NFCValue
    {
      get
      {
        return _NFCValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NFCValue)) : _Changed;
        _NFCValue = value;
      }
    }

    /// <summary>
    /// Raises the dirty flag like the other setters, but the value itself is never saved by
    /// SaveToDB.
    /// </summary>
    public virtual bool NFCHardwareInstalled
    {
      get
      {
        return _NFCHardwareInstalled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_NFCHardwareInstalled)) : _Changed;
        _NFCHardwareInstalled = value;
      }
    }

    public virtual bool WorkflowScanningEnabled
    {
      get
      {
        return _WorkflowScanningEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WorkflowScanningEnabled)) : _Changed;
        _WorkflowScanningEnabled = value;
      }
    }

    /// <summary>
    /// Because of the (int) cast in LoadFromDB, the WorkflowScanningValue column must be int.
    /// SaveToDB binds it as Int.
    /// </summary>
    public virtual int WorkflowScanningValue
    {
      get
      {
        return _WorkflowScanningValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_WorkflowScanningValue)) : _Changed;
        _WorkflowScanningValue = value;
      }
    }


    public virtual bool ScanToHomeEnabled
    {
      get
      {
        return _ScanToHomeEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScanToHomeEnabled)) : _Changed;
        _ScanToHomeEnabled = value;
      }
    }

    public virtual int ScanToHomeValue
    {
      get
      {
        return _ScanToHomeValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScanToHomeValue)) : _Changed;
        _ScanToHomeValue = value;
      }
    }
    
    public virtual bool ServerFaxEnabled
    {
      get
      {
        return _ServerFaxEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ServerFaxEnabled)) : _Changed;
        _ServerFaxEnabled = value;
      }
    }

    public virtual int ServerFaxValue
    {
      get
      {
        return _ServerFaxValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ServerFaxValue)) : _Changed;
        _ServerFaxValue = value;
      }
    }

    public virtual bool AllowScanningfromMopriaAirprintEnabled
    {
      get
      {
        return _AllowScanningfromMopriaAirprintEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AllowScanningfromMopriaAirprintEnabled)) : _Changed;
        _AllowScanningfromMopriaAirprintEnabled = value;
      }
    }
    /// <summary>
    /// Held as bool, but SaveToDB binds this value with SqlDbType.Int.
    /// </summary>
    public virtual bool AllowScanningfromMopriaAirprintValue
    {
      get
      {
        return _AllowScanningfromMopriaAirprintValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AllowScanningfromMopriaAirprintValue)) : _Changed;
        _AllowScanningfromMopriaAirprintValue = value;
      }
    }

    public virtual bool RequireAuthenticationforScanningEnabled
    {
      get
      {
        return _RequireAuthenticationforScanningEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_RequireAuthenticationforScanningEnabled)) : _Changed;
        _RequireAuthenticationforScanningEnabled = value;
      }
    }
    /// <summary>
    /// An int Value with a bool Enabled flag. Like the other int Values it starts at -1 and is
    /// bound as Int.
    /// </summary>
    public virtual int RequireAuthenticationforScanningValue
    {
      get
      {
        return _RequireAuthenticationforScanningValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_RequireAuthenticationforScanningValue)) : _Changed;
        _RequireAuthenticationforScanningValue = value;
      }
    }

    /// <summary>
    /// Maps to the IBeaconEnabled column, which uses a capital I. The field and the property use a
    /// lower-case i.
    /// </summary>
    public virtual bool iBeaconEnabled
    {
      get
      {
        return _iBeaconEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_iBeaconEnabled)) : _Changed;
        _iBeaconEnabled = value;
      }
    }
    /// <summary>
    /// Maps to the IBeaconEnabledValue column.
    /// </summary>
    public virtual bool iBeaconEnabledValue
    {
      get
      {
        return _iBeaconEnabledValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_iBeaconEnabledValue)) : _Changed;
        _iBeaconEnabledValue = value;
      }
    }

    public virtual bool PrintFromCloudEnabled
    {
      get
      {
        return _PrintFromCloudEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintFromCloudEnabled)) : _Changed;
        _PrintFromCloudEnabled = value;
      }
    }
    public virtual bool PrintFromCloudValue
    {
      get
      {
        return _PrintFromCloudValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintFromCloudValue)) : _Changed;
        _PrintFromCloudValue = value;
      }
    }

    public virtual bool ScantoCloudEnabled
    {
      get
      {
        return _ScantoCloudEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoCloudEnabled)) : _Changed;
        _ScantoCloudEnabled = value;
      }
    }
    public virtual bool ScantoCloudValue
    {
      get
      {
        return _ScantoCloudValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoCloudValue)) : _Changed;
        _ScantoCloudValue = value;
      }
    }

    public virtual bool AllowUsertoSaveEnabled
    {
      get
      {
        return _AllowUsertoSaveEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AllowUsertoSaveEnabled)) : _Changed;
        _AllowUsertoSaveEnabled = value;
      }
    }
    public virtual int AllowUsertoSaveValue
    {
      get
      {
        return _AllowUsertoSaveValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_AllowUsertoSaveValue)) : _Changed;
        _AllowUsertoSaveValue = value;
      }
    }

    public virtual bool PrintfromDropboxEnabled
    {
      get
      {
        return _PrintfromDropboxEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintfromDropboxEnabled)) : _Changed;
        _PrintfromDropboxEnabled = value;
      }
    }

    public virtual bool PrintfromDropboxValue
    {
      get
      {
        return _PrintfromDropboxValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintfromDropboxValue)) : _Changed;
        _PrintfromDropboxValue = value;
      }
    }

    public virtual bool PrintfromGoogleEnabled
    {
      get
      {
        return _PrintfromGoogleEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintfromGoogleEnabled)) : _Changed;
        _PrintfromGoogleEnabled = value;
      }
    }

    public virtual bool PrintfromGoogleValue
    {
      get
      {
        return _PrintfromGoogleValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintfromGoogleValue)) : _Changed;
        _PrintfromGoogleValue = value;
      }
    }

    public virtual bool PrintfromMicrosoftEnabled
    {
      get
      {
        return _PrintfromMicrosoftEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintfromMicrosoftEnabled)) : _Changed;
        _PrintfromMicrosoftEnabled = value;
      }
    }

    public virtual bool PrintfromMicrosoftValue
    {
      get
      {
        return _PrintfromMicrosoftValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_PrintfromMicrosoftValue)) : _Changed;
        _PrintfromMicrosoftValue = value;
      }
    }

    public virtual bool ScantoDropboxEnabled
    {
      get
      {
        return _ScantoDropboxEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoDropboxEnabled)) : _Changed;
        _ScantoDropboxEnabled = value;
      }
    }

    public virtual bool ScantoDropboxValue
    {
      get
      {
        return _ScantoDropboxValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoDropboxValue)) : _Changed;
        _ScantoDropboxValue = value;
      }
    }

    public virtual bool ScantoGoogleEnabled
    {
      get
      {
        return _ScantoGoogleEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoGoogleEnabled)) : _Changed;
        _ScantoGoogleEnabled = value;
      }
    }

    public virtual bool ScantoGoogleValue
    {
      get
      {
        return _ScantoGoogleValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoGoogleValue)) : _Changed;
        _ScantoGoogleValue = value;
      }
    }

    public virtual bool ScantoMicrosoftEnabled
    {
      get
      {
        return _ScantoMicrosoftEnabled;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoMicrosoftEnabled)) : _Changed;
        _ScantoMicrosoftEnabled = value;
      }
    }

    public virtual bool ScantoMicrosoftValue
    {
      get
      {
        return _ScantoMicrosoftValue;
      }
      set
      {
        _Changed = (_Changed == false) ? (!value.Equals(_ScantoMicrosoftValue)) : _Changed;
        _ScantoMicrosoftValue = value;
      }
    }

    /// <summary>
    /// Does nothing unless some setter changed a value since construction. The IsPrinter flag from
    /// the base class picks the target. SaveToDevice is empty in this class, so for a printer
    /// nothing is written unless a subclass overrides it.
    /// </summary>
    public virtual void Save()
    {
      if (_Changed)
      {
        // IsPrinter comes from the base class and is checked each time Save runs. When it is false
        // the database path is taken, whichever constructor built the object.
        if (IsPrinter)
          this.SaveToDevice();
        else
          this.SaveToDB();
      }
    }

    /// <summary>
    /// Columns are looked up by name through the reader indexer. A column missing from the result
    /// set throws IndexOutOfRangeException at its first lookup, after the earlier fields were
    /// already assigned.
    /// </summary>
    protected virtual void LoadFromDB()
    {
      // Default query is by record key. It is replaced when a policy id is present.
      string sql = "select * from NewCSProtocolOtherNetwork where OtherNetworkID = @OtherNetworkID";
      // Only a positive PolicyID selects the stored procedure. The procedure must return the same
      // column names as the table, because the reader below looks each column up by name.
      if (this.PolicyID > 0)
        sql = "Policy_Get_NewCSProtocolOtherNetworkByPolicyID";

      // The connection is created inline and closed explicitly below, not by the using block. Only
      // the command is disposed here.
      using (SqlCommand _Cmd = new SqlCommand(sql, new SqlConnection(CWWLib.Common.getDSN())))
      {
        // The parameter set must match the command kind: @PolicyID for the procedure,
        // @OtherNetworkID for the text query.
        if (this.PolicyID > 0)
        {
          // With CommandType.StoredProcedure, the command text is taken as the procedure name
          // only, and the parameters are passed to it by name.
          _Cmd.CommandType = CommandType.StoredProcedure;
          // Example: a PolicyID of 7 runs the procedure with @PolicyID = 7. No @OtherNetworkID is
          // sent on this path.
          _Cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = this.PolicyID;
        }
        else
        {
          // Text mode runs the select as written. The key is supplied through the parameter and
          // not pasted into the string.
          _Cmd.CommandType = CommandType.Text;
          // The Guid comes from the field, which the Guid constructor sets just before this call.
          // It is sent as a uniqueidentifier.
          _Cmd.Parameters.Add("@OtherNetworkID", SqlDbType.UniqueIdentifier).Value = this._OtherNetworkID;
        }

        // The connection must be open before ExecuteReader. An exception thrown from here on skips
        // the Close call below.
        _Cmd.Connection.Open();
        // ExecuteReader is called with default behavior, so disposing the reader leaves the
        // connection open. The explicit Close after this block is what closes it.
        using (SqlDataReader _Rd = _Cmd.ExecuteReader())
        {
          // Only the first row is used. Any further rows the query returns are ignored. With no
          // row, every field keeps its current value.
          if (_Rd.Read())
          {
            // Each column is checked for DBNull before the cast. A NULL column leaves the field as
            // it was, not reset to the default.
            if (!(_Rd["OtherNetworkID"] is System.DBNull))
              _OtherNetworkID = (System.Guid)_Rd["OtherNetworkID"];

            // The direct casts need the exact SQL types: bit for flags, int for the numeric
            // values, uniqueidentifier for the key. Any other column type throws
            // InvalidCastException partway through, leaving the fields read so far already
            // overwritten.
            if (!(_Rd["AppleTalkEnabled"] is System.DBNull))
              _AppleTalkEnabled = (bool)_Rd["AppleTalkEnabled"];
            if (!(_Rd["AppleTalkValue"] is System.DBNull))
              _AppleTalkValue = (bool)_Rd["AppleTalkValue"];

            if (!(_Rd["AppleTalkDeviceTypeEnabled"] is System.DBNull))
              _AppleTalkDeviceTypeEnabled = (bool)_Rd["AppleTalkDeviceTypeEnabled"];
            // Text columns go through ToString, so any non-null type is accepted and turned into
            // its string form.
            if (!(_Rd["AppleTalkDeviceTypeValue"] is System.DBNull))
              _AppleTalkDeviceTypeValue = _Rd["AppleTalkDeviceTypeValue"].ToString();

            if (!(_Rd["AppleTalkZoneEnabled"] is System.DBNull))
              _AppleTalkZoneEnabled = (bool)_Rd["AppleTalkZoneEnabled"];
            if (!(_Rd["AppleTalkZoneValue"] is System.DBNull))
              _AppleTalkZoneValue = _Rd["AppleTalkZoneValue"].ToString();

            // The table columns for the cloud print pair are named GoogleCloudAccess*, not
            // GoogleCloudPrint*.
            if (!(_Rd["GoogleCloudAccessEnabled"] is System.DBNull))
              _GoogleCloudPrintEnabled = (bool)_Rd["GoogleCloudAccessEnabled"];
            if (!(_Rd["GoogleCloudAccessValue"] is System.DBNull))
              _GoogleCloudPrintValue = (bool)_Rd["GoogleCloudAccessValue"];

            // The Privet and job conversion columns have an Enable prefix that the fields do not.
            if (!(_Rd["EnableAccesstoPrivetEnabled"] is System.DBNull))
              _GoogleAccessToPrivetEnabled = (bool)_Rd["EnableAccesstoPrivetEnabled"];
            if (!(_Rd["EnableAccesstoPrivetValue"] is System.DBNull))
              _GoogleAccessToPrivetValue = (bool)_Rd["EnableAccesstoPrivetValue"];

            if (!(_Rd["EnableGoogleCloudJobConversionEnabled"] is System.DBNull))
              _GoogleCloudJobConversionEnabled = (bool)_Rd["EnableGoogleCloudJobConversionEnabled"];
            if (!(_Rd["EnableGoogleCloudJobConversionValue"] is System.DBNull))
              _GoogleCloudJobConversionValue = (bool)_Rd["EnableGoogleCloudJobConversionValue"];

            if (!(_Rd["GoogleCloudPrinterIdEnabled"] is System.DBNull))
              _GoogleCloudPrinterIdEnabled = (bool)_Rd["GoogleCloudPrinterIdEnabled"];
            // The printer id is read with ToString like the NVarChar strings, although SaveToDB
            // binds it as VarChar.
            if (!(_Rd["GoogleCloudPrinterIdValue"] is System.DBNull))
              _GoogleCloudPrinterIdValue = _Rd["GoogleCloudPrinterIdValue"].ToString();

            if (!(_Rd["GoogleUserNameEnabled"] is System.DBNull))
              _GoogleUserNameEnabled = (bool)_Rd["GoogleUserNameEnabled"];
            if (!(_Rd["GoogleUserNameValue"] is System.DBNull))
              _GoogleUserNameValue = _Rd["GoogleUserNameValue"].ToString();

            // The Microsoft networking block reads bool flags for every pair. It uses int casts
            // for connection mode, maximum connections and timeout, and ToString for the
            // workgroup, share name, host name and both comments.
            if (!(_Rd["MicrosoftNetworkingEnabled"] is System.DBNull))
              _MicrosoftNetworkingEnabled = (bool)_Rd["MicrosoftNetworkingEnabled"];
            if (!(_Rd["MicrosoftNetworkingValue"] is System.DBNull))
              _MicrosoftNetworkingValue = (bool)_Rd["MicrosoftNetworkingValue"];

            if (!(_Rd["MicrosoftNetworkingConnectionModeEnabled"] is System.DBNull))
              _MicrosoftNetworkingConnectionModeEnabled = (bool)_Rd["MicrosoftNetworkingConnectionModeEnabled"];
            // Example: a column value of 3 sets the field to 3. A NULL column keeps the current
            // value, which is -1 right after construction.
            if (!(_Rd["MicrosoftNetworkingConnectionModeValue"] is System.DBNull))
              _MicrosoftNetworkingConnectionModeValue = (int)_Rd["MicrosoftNetworkingConnectionModeValue"];

            if (!(_Rd["MicrosoftNetworkingWorkgroupEnabled"] is System.DBNull))
              _MicrosoftNetworkingWorkgroupEnabled = (bool)_Rd["MicrosoftNetworkingWorkgroupEnabled"];
            if (!(_Rd["MicrosoftNetworkingWorkgroupValue"] is System.DBNull))
              _MicrosoftNetworkingWorkgroupValue = _Rd["MicrosoftNetworkingWorkgroupValue"].ToString();

            if (!(_Rd["MicrosoftNetworkingShareNameEnabled"] is System.DBNull))
              _MicrosoftNetworkingShareNameEnabled = (bool)_Rd["MicrosoftNetworkingShareNameEnabled"];
            if (!(_Rd["MicrosoftNetworkingShareNameValue"] is System.DBNull))
              _MicrosoftNetworkingShareNameValue = _Rd["MicrosoftNetworkingShareNameValue"].ToString();

            if (!(_Rd["MicrosoftNetworkingShareNameCommentEnabled"] is System.DBNull))
              _MicrosoftNetworkingShareNameCommentEnabled = (bool)_Rd["MicrosoftNetworkingShareNameCommentEnabled"];
            if (!(_Rd["MicrosoftNetworkingShareNameCommentValue"] is System.DBNull))
              _MicrosoftNetworkingShareNameCommentValue = _Rd["MicrosoftNetworkingShareNameCommentValue"].ToString();

            if (!(_Rd["MicrosoftNetworkingHostNameEnabled"] is System.DBNull))
              _MicrosoftNetworkingHostNameEnabled = (bool)_Rd["MicrosoftNetworkingHostNameEnabled"];
            if (!(_Rd["MicrosoftNetworkingHostNameValue"] is System.DBNull))
              _MicrosoftNetworkingHostNameValue = _Rd["MicrosoftNetworkingHostNameValue"].ToString();

            if (!(_Rd["MicrosoftNetworkingHostNameCommentEnabled"] is System.DBNull))
              _MicrosoftNetworkingHostNameCommentEnabled = (bool)_Rd["MicrosoftNetworkingHostNameCommentEnabled"];
            if (!(_Rd["MicrosoftNetworkingHostNameCommentValue"] is System.DBNull))
              _MicrosoftNetworkingHostNameCommentValue = _Rd["MicrosoftNetworkingHostNameCommentValue"].ToString();

            if (!(_Rd["MicrosoftNetworkingMaximumConnectionsEnabled"] is System.DBNull))
              _MicrosoftNetworkingMaximumConnectionsEnabled = (bool)_Rd["MicrosoftNetworkingMaximumConnectionsEnabled"];
            if (!(_Rd["MicrosoftNetworkingMaximumConnectionsValue"] is System.DBNull))
              _MicrosoftNetworkingMaximumConnectionsValue = (int)_Rd["MicrosoftNetworkingMaximumConnectionsValue"];

            if (!(_Rd["MicrosoftNetworkingConnectionTimeoutEnabled"] is System.DBNull))
              _MicrosoftNetworkingConnectionTimeoutEnabled = (bool)_Rd["MicrosoftNetworkingConnectionTimeoutEnabled"];
            if (!(_Rd["MicrosoftNetworkingConnectionTimeoutValue"] is System.DBNull))
              _MicrosoftNetworkingConnectionTimeoutValue = (int)_Rd["MicrosoftNetworkingConnectionTimeoutValue"];

            // The WINS columns have the same names as the fields, so no name mapping applies here.
            if (!(_Rd["WINSEnabled"] is System.DBNull))
              _WINSEnabled = (bool)_Rd["WINSEnabled"];
            if (!(_Rd["WINSValue"] is System.DBNull))
              _WINSValue = (bool)_Rd["WINSValue"];

            if (!(_Rd["WINSPrimaryServerEnabled"] is System.DBNull))
              _WINSPrimaryServerEnabled = (bool)_Rd["WINSPrimaryServerEnabled"];
            if (!(_Rd["WINSPrimaryServerValue"] is System.DBNull))
              _WINSPrimaryServerValue = _Rd["WINSPrimaryServerValue"].ToString();

            if (!(_Rd["WINSSecondaryServerEnabled"] is System.DBNull))
              _WINSSecondaryServerEnabled = (bool)_Rd["WINSSecondaryServerEnabled"];
            if (!(_Rd["WINSSecondaryServerValue"] is System.DBNull))
              _WINSSecondaryServerValue = _Rd["WINSSecondaryServerValue"].ToString();

            // The NetWare block reads every pair by its column name. The only name that differs
            // from its field is the password pair, which fills the Codeword fields.
            if (!(_Rd["NetWareEnabled"] is System.DBNull))
              _NetWareEnabled = (bool)_Rd["NetWareEnabled"];
            if (!(_Rd["NetWareValue"] is System.DBNull))
              _NetWareValue = (bool)_Rd["NetWareValue"];

            if (!(_Rd["NetWareFrameTypeEnabled"] is System.DBNull))
              _NetWareFrameTypeEnabled = (bool)_Rd["NetWareFrameTypeEnabled"];
            // A stored frame type of 5 loads as 5, which is FrameType.Auto when a caller casts it.
            // The load itself does not convert to the enum.
            if (!(_Rd["NetWareFrameTypeValue"] is System.DBNull))
              _NetWareFrameTypeValue = (int)_Rd["NetWareFrameTypeValue"];

            if (!(_Rd["NetWarePollingIntervalEnabled"] is System.DBNull))
              _NetWarePollingIntervalEnabled = (bool)_Rd["NetWarePollingIntervalEnabled"];
            if (!(_Rd["NetWarePollingIntervalValue"] is System.DBNull))
              _NetWarePollingIntervalValue = (int)_Rd["NetWarePollingIntervalValue"];

            if (!(_Rd["NetWarePrintServerEnabled"] is System.DBNull))
              _NetWarePrintServerEnabled = (bool)_Rd["NetWarePrintServerEnabled"];
            if (!(_Rd["NetWarePrintServerValue"] is System.DBNull))
              _NetWarePrintServerValue = _Rd["NetWarePrintServerValue"].ToString();

            // NetWarePassword columns fill the Codeword fields.
            if (!(_Rd["NetWarePasswordEnabled"] is System.DBNull))
              _NetWareCodewordEnabled = (bool)_Rd["NetWarePasswordEnabled"];
            if (!(_Rd["NetWarePasswordValue"] is System.DBNull))
              _NetWareCodewordValue = _Rd["NetWarePasswordValue"].ToString();

            if (!(_Rd["NetWareConnectionModeEnabled"] is System.DBNull))
              _NetWareConnectionModeEnabled = (bool)_Rd["NetWareConnectionModeEnabled"];
            if (!(_Rd["NetWareConnectionModeValue"] is System.DBNull))
              _NetWareConnectionModeValue = (int)_Rd["NetWareConnectionModeValue"];

            if (!(_Rd["NetWareSapEnabled"] is System.DBNull))
              _NetWareSapEnabled = (bool)_Rd["NetWareSapEnabled"];
            if (!(_Rd["NetWareSapValue"] is System.DBNull))
              _NetWareSapValue = (bool)_Rd["NetWareSapValue"];

            if (!(_Rd["NetWareSapFrequencyEnabled"] is System.DBNull))
              _NetWareSapFrequencyEnabled = (bool)_Rd["NetWareSapFrequencyEnabled"];
            if (!(_Rd["NetWareSapFrequencyValue"] is System.DBNull))
              _NetWareSapFrequencyValue = (int)_Rd["NetWareSapFrequencyValue"];

            if (!(_Rd["NetWareBinderyFileServer1Enabled"] is System.DBNull))
              _NetWareBinderyFileServer1Enabled = (bool)_Rd["NetWareBinderyFileServer1Enabled"];
            if (!(_Rd["NetWareBinderyFileServer1Value"] is System.DBNull))
              _NetWareBinderyFileServer1Value = _Rd["NetWareBinderyFileServer1Value"].ToString();

            if (!(_Rd["NetWareBinderyFileServer2Enabled"] is System.DBNull))
              _NetWareBinderyFileServer2Enabled = (bool)_Rd["NetWareBinderyFileServer2Enabled"];
            if (!(_Rd["NetWareBinderyFileServer2Value"] is System.DBNull))
              _NetWareBinderyFileServer2Value = _Rd["NetWareBinderyFileServer2Value"].ToString();

            if (!(_Rd["NetWareBinderyFileServer3Enabled"] is System.DBNull))
              _NetWareBinderyFileServer3Enabled = (bool)_Rd["NetWareBinderyFileServer3Enabled"];
            if (!(_Rd["NetWareBinderyFileServer3Value"] is System.DBNull))
              _NetWareBinderyFileServer3Value = _Rd["NetWareBinderyFileServer3Value"].ToString();

            if (!(_Rd["NetWareBinderyFileServer4Enabled"] is System.DBNull))
              _NetWareBinderyFileServer4Enabled = (bool)_Rd["NetWareBinderyFileServer4Enabled"];
            if (!(_Rd["NetWareBinderyFileServer4Value"] is System.DBNull))
              _NetWareBinderyFileServer4Value = _Rd["NetWareBinderyFileServer4Value"].ToString();

            if (!(_Rd["NetWareNDSTreeEnabled"] is System.DBNull))
              _NetWareNDSTreeEnabled = (bool)_Rd["NetWareNDSTreeEnabled"];
            if (!(_Rd["NetWareNDSTreeValue"] is System.DBNull))
              _NetWareNDSTreeValue = _Rd["NetWareNDSTreeValue"].ToString();

            if (!(_Rd["NetWareNDSContextEnabled"] is System.DBNull))
              _NetWareNDSContextEnabled = (bool)_Rd["NetWareNDSContextEnabled"];
            if (!(_Rd["NetWareNDSContextValue"] is System.DBNull))
              _NetWareNDSContextValue = _Rd["NetWareNDSContextValue"].ToString();

            if (!(_Rd["NetWareFilingTransportEnabled"] is System.DBNull))
              _NetWareFilingTransportEnabled = (bool)_Rd["NetWareFilingTransportEnabled"];
            // The filing transport is read as int. Casting it to FilingTransport is left to
            // callers.
            if (!(_Rd["NetWareFilingTransportValue"] is System.DBNull))
              _NetWareFilingTransportValue = (int)_Rd["NetWareFilingTransportValue"];

            if (!(_Rd["NetWareServerNameOrIPAddressEnabled"] is System.DBNull))
              _NetWareServerNameOrIPAddressEnabled = (bool)_Rd["NetWareServerNameOrIPAddressEnabled"];
            if (!(_Rd["NetWareServerNameOrIPAddressValue"] is System.DBNull))
              _NetWareServerNameOrIPAddressValue = _Rd["NetWareServerNameOrIPAddressValue"].ToString();

            // From here on, the reading order does not follow the field declarations. Order here
            // has no effect because each column is read by name.
            if (!(_Rd["WorkflowScanningEnabled"] is System.DBNull))
              _WorkflowScanningEnabled = (bool)_Rd["WorkflowScanningEnabled"];
            if (!(_Rd["WorkflowScanningValue"] is System.DBNull))
              _WorkflowScanningValue = (int)_Rd["WorkflowScanningValue"];

            if (!(_Rd["ScanToHomeEnabled"] is System.DBNull))
              _ScanToHomeEnabled = (bool)_Rd["ScanToHomeEnabled"];
            if (!(_Rd["ScanToHomeValue"] is System.DBNull))
              _ScanToHomeValue = (int)_Rd["ScanToHomeValue"];

            if (!(_Rd["ServerFaxEnabled"] is System.DBNull))
              _ServerFaxEnabled = (bool)_Rd["ServerFaxEnabled"];
            if (!(_Rd["ServerFaxValue"] is System.DBNull))
              _ServerFaxValue = (int)_Rd["ServerFaxValue"];

            if (!(_Rd["NFCEnabled"] is System.DBNull))
              _NFCEnabled = (bool)_Rd["NFCEnabled"];
            if (!(_Rd["NFCValue"] is System.DBNull))
              _NFCValue = (bool)_Rd["NFCValue"];

            if (!(_Rd["AllowScanningfromMopriaAirprintEnabled"] is System.DBNull))
              _AllowScanningfromMopriaAirprintEnabled = (bool)_Rd["AllowScanningfromMopriaAirprintEnabled"];
            if (!(_Rd["AllowScanningfromMopriaAirprintValue"] is System.DBNull))
              _AllowScanningfromMopriaAirprintValue = (bool)_Rd["AllowScanningfromMopriaAirprintValue"];
            if (!(_Rd["RequireAuthenticationforScanningEnabled"] is System.DBNull))
              _RequireAuthenticationforScanningEnabled = (bool)_Rd["RequireAuthenticationforScanningEnabled"];
            if (!(_Rd["RequireAuthenticationforScanningValue"] is System.DBNull))
              _RequireAuthenticationforScanningValue = (int)_Rd["RequireAuthenticationforScanningValue"];

            if (!(_Rd["GoogleCloudRegistrationStatusEnabled"] is System.DBNull))
              _GoogleCloudRegistrationStatusEnabled = (bool)_Rd["GoogleCloudRegistrationStatusEnabled"];
            if (!(_Rd["GoogleCloudRegistrationStatusValue"] is System.DBNull))
              _GoogleCloudRegistrationStatusValue = (int)_Rd["GoogleCloudRegistrationStatusValue"];

            // Column IBeacon* fills the lower-case _iBeacon* fields.
            if (!(_Rd["IBeaconEnabled"] is System.DBNull))
              _iBeaconEnabled = (bool)_Rd["IBeaconEnabled"];
            if (!(_Rd["IBeaconEnabledValue"] is System.DBNull))
              _iBeaconEnabledValue = (bool)_Rd["IBeaconEnabledValue"];

            if (!(_Rd["PrintFromCloudEnabled"] is System.DBNull))
              _PrintFromCloudEnabled = (bool)_Rd["PrintFromCloudEnabled"];
            if (!(_Rd["PrintFromCloudValue"] is System.DBNull))
              _PrintFromCloudValue = (bool)_Rd["PrintFromCloudValue"];

            if (!(_Rd["ScantoCloudEnabled"] is System.DBNull))
              _ScantoCloudEnabled = (bool)_Rd["ScantoCloudEnabled"];
            if (!(_Rd["ScantoCloudValue"] is System.DBNull))
              _ScantoCloudValue = (bool)_Rd["ScantoCloudValue"];

            if (!(_Rd["AllowUsertoSaveEnabled"] is System.DBNull))
              _AllowUsertoSaveEnabled = (bool)_Rd["AllowUsertoSaveEnabled"];
            // AllowUsertoSaveValue is the one int among these later pairs, so its column needs the
            // int cast while its neighbours use bool casts.
            if (!(_Rd["AllowUsertoSaveValue"] is System.DBNull))
              _AllowUsertoSaveValue = (int)_Rd["AllowUsertoSaveValue"];

            if (!(_Rd["PrintfromDropboxEnabled"] is System.DBNull))
              _PrintfromDropboxEnabled = (bool)_Rd["PrintfromDropboxEnabled"];
            if (!(_Rd["PrintfromDropboxValue"] is System.DBNull))
              _PrintfromDropboxValue = (bool)_Rd["PrintfromDropboxValue"];

            if (!(_Rd["PrintfromGoogleEnabled"] is System.DBNull))
              _PrintfromGoogleEnabled = (bool)_Rd["PrintfromGoogleEnabled"];
            if (!(_Rd["PrintfromGoogleValue"] is System.DBNull))
              _PrintfromGoogleValue = (bool)_Rd["PrintfromGoogleValue"];

            if (!(_Rd["PrintfromMicrosoftEnabled"] is System.DBNull))
              _PrintfromMicrosoftEnabled = (bool)_Rd["PrintfromMicrosoftEnabled"];
            if (!(_Rd["PrintfromMicrosoftValue"] is System.DBNull))
              _PrintfromMicrosoftValue = (bool)_Rd["PrintfromMicrosoftValue"];

            if (!(_Rd["ScantoDropboxEnabled"] is System.DBNull))
              _ScantoDropboxEnabled = (bool)_Rd["ScantoDropboxEnabled"];
            if (!(_Rd["ScantoDropboxValue"] is System.DBNull))
              _ScantoDropboxValue = (bool)_Rd["ScantoDropboxValue"];

            if (!(_Rd["ScantoGoogleEnabled"] is System.DBNull))
              _ScantoGoogleEnabled = (bool)_Rd["ScantoGoogleEnabled"];
            if (!(_Rd["ScantoGoogleValue"] is System.DBNull))
              _ScantoGoogleValue = (bool)_Rd["ScantoGoogleValue"];

            if (!(_Rd["ScantoMicrosoftEnabled"] is System.DBNull))
              _ScantoMicrosoftEnabled = (bool)_Rd["ScantoMicrosoftEnabled"];
            // Last read from the row. Nothing after the if block touches the reader, and the using
            // statement disposes it at the closing brace.
            if (!(_Rd["ScantoMicrosoftValue"] is System.DBNull))
              _ScantoMicrosoftValue = (bool)_Rd["ScantoMicrosoftValue"];
          }
        }
        // Closed only on the normal path. Writing to the fields directly leaves _Changed
        // untouched, so a loaded object starts clean.
        _Cmd.Connection.Close();
      }
    }

    /// <summary>
    /// Upsert by OtherNetworkID: one batch inserts the row if the key is absent and updates it
    /// otherwise. Every column is written each time, so any value not set on this object overwrites
    /// the stored one with the field default.
    /// </summary>
    protected virtual void SaveToDB()
    {
      // AppendLine ends each piece with Environment.NewLine. That keeps keywords on adjacent
      // lines, such as END and ELSE, from running together.
      StringBuilder _tmpCode = new StringBuilder();
      // The existence check and the write run as separate statements in one batch, with no
      // transaction around them in this code.
      _tmpCode.AppendLine("if not exists(select OtherNetworkID from dbo.NewCSProtocolOtherNetwork where OtherNetworkID = @OtherNetworkID)");
      // BEGIN and END around the INSERT make it the single body of the IF, so the ELSE that
      // follows pairs with the existence check.
      _tmpCode.AppendLine("BEGIN");
      // The INSERT names its columns explicitly. Any table column left out of the list gets its
      // table default, or NULL, on a new row.
      _tmpCode.AppendLine("  INSERT INTO dbo.NewCSProtocolOtherNetwork (");

      // The column list and the values list below are matched by position. Adding, removing or
      // reordering a column means doing the same at the same place in both lists, and in the
      // UPDATE list.
      _tmpCode.AppendLine("OtherNetworkID,");
      // The option columns follow the key in pairs, Enabled before Value. The same pairing holds
      // in the value list and the UPDATE list, so a misaligned entry can be found by comparing
      // pair against pair.
      _tmpCode.AppendLine("AppleTalkEnabled,");
      _tmpCode.AppendLine("AppleTalkValue,");
      _tmpCode.AppendLine("AppleTalkDeviceTypeEnabled,");
      _tmpCode.AppendLine("AppleTalkDeviceTypeValue,");
      _tmpCode.AppendLine("AppleTalkZoneEnabled,");
      _tmpCode.AppendLine("AppleTalkZoneValue,");
      _tmpCode.AppendLine("GoogleCloudAccessEnabled,");
      _tmpCode.AppendLine("GoogleCloudAccessValue,");
      _tmpCode.AppendLine("EnableAccesstoPrivetEnabled,");
      _tmpCode.AppendLine("EnableAccesstoPrivetValue,");
      _tmpCode.AppendLine("EnableGoogleCloudJobConversionEnabled,");
      _tmpCode.AppendLine("EnableGoogleCloudJobConversionValue,");
      _tmpCode.AppendLine("GoogleCloudPrinterIdEnabled,");
      _tmpCode.AppendLine("GoogleCloudPrinterIdValue,");
      _tmpCode.AppendLine("GoogleUserNameEnabled,");
      _tmpCode.AppendLine("GoogleUserNameValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionModeEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionModeValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingWorkgroupEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingWorkgroupValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameCommentEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameCommentValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameCommentEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameCommentValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingMaximumConnectionsEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingMaximumConnectionsValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionTimeoutEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionTimeoutValue,");
      _tmpCode.AppendLine("WINSEnabled,");
      _tmpCode.AppendLine("WINSValue,");
      _tmpCode.AppendLine("WINSPrimaryServerEnabled,");
      _tmpCode.AppendLine("WINSPrimaryServerValue,");
      _tmpCode.AppendLine("WINSSecondaryServerEnabled,");
      _tmpCode.AppendLine("WINSSecondaryServerValue,");
      _tmpCode.AppendLine("NetWareEnabled,");
      _tmpCode.AppendLine("NetWareValue,");
      _tmpCode.AppendLine("NetWareFrameTypeEnabled,");
      _tmpCode.AppendLine("NetWareFrameTypeValue,");
      _tmpCode.AppendLine("NetWarePollingIntervalEnabled,");
      _tmpCode.AppendLine("NetWarePollingIntervalValue,");
      _tmpCode.AppendLine("NetWarePrintServerEnabled,");
      _tmpCode.AppendLine("NetWarePrintServerValue,");
      _tmpCode.AppendLine("NetWarePasswordEnabled,");
      _tmpCode.AppendLine("NetWarePasswordValue,");
      _tmpCode.AppendLine("NetWareConnectionModeEnabled,");
      _tmpCode.AppendLine("NetWareConnectionModeValue,");
      _tmpCode.AppendLine("NetWareSapEnabled,");
      _tmpCode.AppendLine("NetWareSapValue,");
      _tmpCode.AppendLine("NetWareSapFrequencyEnabled,");
      _tmpCode.AppendLine("NetWareSapFrequencyValue,");
      _tmpCode.AppendLine("NetWareBinderyFileServer1Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer1Value,");
      _tmpCode.AppendLine("NetWareBinderyFileServer2Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer2Value,");
      _tmpCode.AppendLine("NetWareBinderyFileServer3Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer3Value,");
      _tmpCode.AppendLine("NetWareBinderyFileServer4Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer4Value,");
      _tmpCode.AppendLine("NetWareNDSTreeEnabled,");
      _tmpCode.AppendLine("NetWareNDSTreeValue,");
      _tmpCode.AppendLine("NetWareNDSContextEnabled,");
      _tmpCode.AppendLine("NetWareNDSContextValue,");
      _tmpCode.AppendLine("NetWareFilingTransportEnabled,");
      _tmpCode.AppendLine("NetWareFilingTransportValue,");
      _tmpCode.AppendLine("NetWareServerNameOrIPAddressEnabled,");
      _tmpCode.AppendLine("NetWareServerNameOrIPAddressValue,");
      // From here the scanning, NFC, Mopria, registration status and cloud columns come in one
      // sequence, and the value list and the UPDATE list repeat that sequence.
      _tmpCode.AppendLine("WorkflowScanningEnabled,");
      _tmpCode.AppendLine("WorkflowScanningValue,");
      _tmpCode.AppendLine("ScanToHomeEnabled,");
      _tmpCode.AppendLine("ScanToHomeValue,");
      _tmpCode.AppendLine("ServerFaxEnabled,");
      _tmpCode.AppendLine("ServerFaxValue,");
      _tmpCode.AppendLine("NFCEnabled,");
      _tmpCode.AppendLine("NFCValue,");
      _tmpCode.AppendLine("AllowScanningfromMopriaAirprintEnabled,");
      _tmpCode.AppendLine("AllowScanningfromMopriaAirprintValue,");
      _tmpCode.AppendLine("RequireAuthenticationforScanningEnabled,");
      _tmpCode.AppendLine("RequireAuthenticationforScanningValue,");
      _tmpCode.AppendLine("GoogleCloudRegistrationStatusEnabled,");
      _tmpCode.AppendLine("GoogleCloudRegistrationStatusValue,");
      _tmpCode.AppendLine("IBeaconEnabled,");
      _tmpCode.AppendLine("IBeaconEnabledValue,");
      _tmpCode.AppendLine("PrintFromCloudEnabled,");
      _tmpCode.AppendLine("PrintFromCloudValue,");
      _tmpCode.AppendLine("ScantoCloudEnabled,");
      _tmpCode.AppendLine("ScantoCloudValue,");
      _tmpCode.AppendLine("AllowUsertoSaveEnabled,");
      _tmpCode.AppendLine("AllowUsertoSaveValue,");
      _tmpCode.AppendLine("PrintfromDropboxEnabled,");
      _tmpCode.AppendLine("PrintfromDropboxValue,");
      _tmpCode.AppendLine("PrintfromGoogleEnabled,");
      _tmpCode.AppendLine("PrintfromGoogleValue,");
      _tmpCode.AppendLine("PrintfromMicrosoftEnabled,");
      _tmpCode.AppendLine("PrintfromMicrosoftValue,");
      _tmpCode.AppendLine("ScantoDropboxEnabled,");
      _tmpCode.AppendLine("ScantoDropboxValue,");
      _tmpCode.AppendLine("ScantoGoogleEnabled,");
      _tmpCode.AppendLine("ScantoGoogleValue,");
      _tmpCode.AppendLine("ScantoMicrosoftEnabled,");
      // The last column has no trailing comma. A column added after it must add a comma to this
      // line.
      _tmpCode.AppendLine("ScantoMicrosoftValue");

      // Closes the column list. The values list that opens here must hold exactly as many entries
      // as there are columns above, and in the same order.
      _tmpCode.AppendLine(") values (");
      // Values are named parameters bound below. The order here must follow the column list above,
      // not the Parameters.Add order.
      _tmpCode.AppendLine("@OtherNetworkID,");
      _tmpCode.AppendLine("@AppleTalkEnabled,");
      _tmpCode.AppendLine("@AppleTalkValue,");
      _tmpCode.AppendLine("@AppleTalkDeviceTypeEnabled,");
      _tmpCode.AppendLine("@AppleTalkDeviceTypeValue,");
      _tmpCode.AppendLine("@AppleTalkZoneEnabled,");
      _tmpCode.AppendLine("@AppleTalkZoneValue,");
      // Names in this list use the column spellings, such as @GoogleCloudAccessEnabled, not the
      // property names. They have to match the names passed to Parameters.Add below.
      _tmpCode.AppendLine("@GoogleCloudAccessEnabled,");
      _tmpCode.AppendLine("@GoogleCloudAccessValue,");
      _tmpCode.AppendLine("@EnableAccesstoPrivetEnabled,");
      _tmpCode.AppendLine("@EnableAccesstoPrivetValue,");
      _tmpCode.AppendLine("@EnableGoogleCloudJobConversionEnabled,");
      _tmpCode.AppendLine("@EnableGoogleCloudJobConversionValue,");
      _tmpCode.AppendLine("@GoogleCloudPrinterIdEnabled,");
      _tmpCode.AppendLine("@GoogleCloudPrinterIdValue,");
      _tmpCode.AppendLine("@GoogleUserNameEnabled,");
      _tmpCode.AppendLine("@GoogleUserNameValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingConnectionModeEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingConnectionModeValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingWorkgroupEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingWorkgroupValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingShareNameEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingShareNameValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingShareNameCommentEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingShareNameCommentValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingHostNameEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingHostNameValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingHostNameCommentEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingHostNameCommentValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingMaximumConnectionsEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingMaximumConnectionsValue,");
      _tmpCode.AppendLine("@MicrosoftNetworkingConnectionTimeoutEnabled,");
      _tmpCode.AppendLine("@MicrosoftNetworkingConnectionTimeoutValue,");
      _tmpCode.AppendLine("@WINSEnabled,");
      _tmpCode.AppendLine("@WINSValue,");
      _tmpCode.AppendLine("@WINSPrimaryServerEnabled,");
      _tmpCode.AppendLine("@WINSPrimaryServerValue,");
      _tmpCode.AppendLine("@WINSSecondaryServerEnabled,");
      _tmpCode.AppendLine("@WINSSecondaryServerValue,");
      _tmpCode.AppendLine("@NetWareEnabled,");
      _tmpCode.AppendLine("@NetWareValue,");
      _tmpCode.AppendLine("@NetWareFrameTypeEnabled,");
      _tmpCode.AppendLine("@NetWareFrameTypeValue,");
      _tmpCode.AppendLine("@NetWarePollingIntervalEnabled,");
      _tmpCode.AppendLine("@NetWarePollingIntervalValue,");
      _tmpCode.AppendLine("@NetWarePrintServerEnabled,");
      _tmpCode.AppendLine("@NetWarePrintServerValue,");
      _tmpCode.AppendLine("@NetWarePasswordEnabled,");
      _tmpCode.AppendLine("@NetWarePasswordValue,");
      _tmpCode.AppendLine("@NetWareConnectionModeEnabled,");
      _tmpCode.AppendLine("@NetWareConnectionModeValue,");
      _tmpCode.AppendLine("@NetWareSapEnabled,");
      _tmpCode.AppendLine("@NetWareSapValue,");
      _tmpCode.AppendLine("@NetWareSapFrequencyEnabled,");
      _tmpCode.AppendLine("@NetWareSapFrequencyValue,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer1Enabled,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer1Value,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer2Enabled,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer2Value,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer3Enabled,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer3Value,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer4Enabled,");
      _tmpCode.AppendLine("@NetWareBinderyFileServer4Value,");
      _tmpCode.AppendLine("@NetWareNDSTreeEnabled,");
      _tmpCode.AppendLine("@NetWareNDSTreeValue,");
      _tmpCode.AppendLine("@NetWareNDSContextEnabled,");
      _tmpCode.AppendLine("@NetWareNDSContextValue,");
      _tmpCode.AppendLine("@NetWareFilingTransportEnabled,");
      _tmpCode.AppendLine("@NetWareFilingTransportValue,");
      _tmpCode.AppendLine("@NetWareServerNameOrIPAddressEnabled,");
      _tmpCode.AppendLine("@NetWareServerNameOrIPAddressValue,");
      _tmpCode.AppendLine("@WorkflowScanningEnabled,");
      _tmpCode.AppendLine("@WorkflowScanningValue,");
      _tmpCode.AppendLine("@ScanToHomeEnabled,");
      _tmpCode.AppendLine("@ScanToHomeValue,");
      _tmpCode.AppendLine("@ServerFaxEnabled,");
      _tmpCode.AppendLine("@ServerFaxValue,");
      _tmpCode.AppendLine("@NFCEnabled,");
      _tmpCode.AppendLine("@NFCValue,");
      _tmpCode.AppendLine("@AllowScanningfromMopriaAirprintEnabled,");
      _tmpCode.AppendLine("@AllowScanningfromMopriaAirprintValue,");
      _tmpCode.AppendLine("@RequireAuthenticationforScanningEnabled,");
      _tmpCode.AppendLine("@RequireAuthenticationforScanningValue,");
      _tmpCode.AppendLine("@GoogleCloudRegistrationStatusEnabled,");
      _tmpCode.AppendLine("@GoogleCloudRegistrationStatusValue,");
      _tmpCode.AppendLine("@IBeaconEnabled,");
      _tmpCode.AppendLine("@IBeaconEnabledValue,");
      _tmpCode.AppendLine("@PrintFromCloudEnabled,");
      _tmpCode.AppendLine("@PrintFromCloudValue,");
      _tmpCode.AppendLine("@ScantoCloudEnabled,");
      _tmpCode.AppendLine("@ScantoCloudValue,");
      _tmpCode.AppendLine("@AllowUsertoSaveEnabled,");
      _tmpCode.AppendLine("@AllowUsertoSaveValue,");
      _tmpCode.AppendLine("@PrintfromDropboxEnabled,");
      _tmpCode.AppendLine("@PrintfromDropboxValue,");
      _tmpCode.AppendLine("@PrintfromGoogleEnabled,");
      _tmpCode.AppendLine("@PrintfromGoogleValue,");
      _tmpCode.AppendLine("@PrintfromMicrosoftEnabled,");
      _tmpCode.AppendLine("@PrintfromMicrosoftValue,");
      _tmpCode.AppendLine("@ScantoDropboxEnabled,");
      _tmpCode.AppendLine("@ScantoDropboxValue,");
      _tmpCode.AppendLine("@ScantoGoogleEnabled,");
      _tmpCode.AppendLine("@ScantoGoogleValue,");
      _tmpCode.AppendLine("@ScantoMicrosoftEnabled,");
      // The last value has no trailing comma, matching the column list.
      _tmpCode.AppendLine("@ScantoMicrosoftValue");

      // Closes the values list. With the END on the next line, it also closes the insert branch.
      _tmpCode.AppendLine(")");
      _tmpCode.AppendLine("END");
      // The ELSE branch runs when the existence check finds a row with the key.
      _tmpCode.AppendLine("ELSE");
      // Opens the update branch. Like the insert branch, it holds one statement.
      _tmpCode.AppendLine("BEGIN");
      // The update branch runs only when a row with this key already exists. It rewrites all
      // columns, including the key itself, with the same value.
      _tmpCode.AppendLine("UPDATE dbo.NewCSProtocolOtherNetwork SET ");
      _tmpCode.AppendLine("OtherNetworkID = @OtherNetworkID,");
      _tmpCode.AppendLine("AppleTalkEnabled = @AppleTalkEnabled,");
      _tmpCode.AppendLine("AppleTalkValue = @AppleTalkValue,");
      _tmpCode.AppendLine("AppleTalkDeviceTypeEnabled = @AppleTalkDeviceTypeEnabled,");
      _tmpCode.AppendLine("AppleTalkDeviceTypeValue = @AppleTalkDeviceTypeValue,");
      _tmpCode.AppendLine("AppleTalkZoneEnabled = @AppleTalkZoneEnabled,");
      _tmpCode.AppendLine("AppleTalkZoneValue = @AppleTalkZoneValue,");
      _tmpCode.AppendLine("GoogleCloudAccessEnabled = @GoogleCloudAccessEnabled,");
      _tmpCode.AppendLine("GoogleCloudAccessValue = @GoogleCloudAccessValue,");
      _tmpCode.AppendLine("EnableAccesstoPrivetEnabled = @EnableAccesstoPrivetEnabled,");
      _tmpCode.AppendLine("EnableAccesstoPrivetValue = @EnableAccesstoPrivetValue,");
      _tmpCode.AppendLine("EnableGoogleCloudJobConversionEnabled = @EnableGoogleCloudJobConversionEnabled,");
      _tmpCode.AppendLine("EnableGoogleCloudJobConversionValue = @EnableGoogleCloudJobConversionValue,");
      _tmpCode.AppendLine("GoogleCloudPrinterIdEnabled = @GoogleCloudPrinterIdEnabled,");
      _tmpCode.AppendLine("GoogleCloudPrinterIdValue = @GoogleCloudPrinterIdValue,");
      _tmpCode.AppendLine("GoogleUserNameEnabled = @GoogleUserNameEnabled,");
      _tmpCode.AppendLine("GoogleUserNameValue = @GoogleUserNameValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingEnabled = @MicrosoftNetworkingEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingValue = @MicrosoftNetworkingValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionModeEnabled = @MicrosoftNetworkingConnectionModeEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionModeValue = @MicrosoftNetworkingConnectionModeValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingWorkgroupEnabled = @MicrosoftNetworkingWorkgroupEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingWorkgroupValue = @MicrosoftNetworkingWorkgroupValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameEnabled = @MicrosoftNetworkingShareNameEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameValue = @MicrosoftNetworkingShareNameValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameCommentEnabled = @MicrosoftNetworkingShareNameCommentEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingShareNameCommentValue = @MicrosoftNetworkingShareNameCommentValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameEnabled = @MicrosoftNetworkingHostNameEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameValue = @MicrosoftNetworkingHostNameValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameCommentEnabled = @MicrosoftNetworkingHostNameCommentEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingHostNameCommentValue = @MicrosoftNetworkingHostNameCommentValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingMaximumConnectionsEnabled = @MicrosoftNetworkingMaximumConnectionsEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingMaximumConnectionsValue = @MicrosoftNetworkingMaximumConnectionsValue,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionTimeoutEnabled = @MicrosoftNetworkingConnectionTimeoutEnabled,");
      _tmpCode.AppendLine("MicrosoftNetworkingConnectionTimeoutValue = @MicrosoftNetworkingConnectionTimeoutValue,");
      _tmpCode.AppendLine("WINSEnabled = @WINSEnabled,");
      _tmpCode.AppendLine("WINSValue = @WINSValue,");
      _tmpCode.AppendLine("WINSPrimaryServerEnabled = @WINSPrimaryServerEnabled,");
      _tmpCode.AppendLine("WINSPrimaryServerValue = @WINSPrimaryServerValue,");
      _tmpCode.AppendLine("WINSSecondaryServerEnabled = @WINSSecondaryServerEnabled,");
      _tmpCode.AppendLine("WINSSecondaryServerValue = @WINSSecondaryServerValue,");
      _tmpCode.AppendLine("NetWareEnabled = @NetWareEnabled,");
      _tmpCode.AppendLine("NetWareValue = @NetWareValue,");
      _tmpCode.AppendLine("NetWareFrameTypeEnabled = @NetWareFrameTypeEnabled,");
      _tmpCode.AppendLine("NetWareFrameTypeValue = @NetWareFrameTypeValue,");
      _tmpCode.AppendLine("NetWarePollingIntervalEnabled = @NetWarePollingIntervalEnabled,");
      _tmpCode.AppendLine("NetWarePollingIntervalValue = @NetWarePollingIntervalValue,");
      _tmpCode.AppendLine("NetWarePrintServerEnabled = @NetWarePrintServerEnabled,");
      _tmpCode.AppendLine("NetWarePrintServerValue = @NetWarePrintServerValue,");
      _tmpCode.AppendLine("NetWarePasswordEnabled = @NetWarePasswordEnabled,");
      _tmpCode.AppendLine("NetWarePasswordValue = @NetWarePasswordValue,");
      _tmpCode.AppendLine("NetWareConnectionModeEnabled = @NetWareConnectionModeEnabled,");
      _tmpCode.AppendLine("NetWareConnectionModeValue = @NetWareConnectionModeValue,");
      _tmpCode.AppendLine("NetWareSapEnabled = @NetWareSapEnabled,");
      _tmpCode.AppendLine("NetWareSapValue = @NetWareSapValue,");
      _tmpCode.AppendLine("NetWareSapFrequencyEnabled = @NetWareSapFrequencyEnabled,");
      _tmpCode.AppendLine("NetWareSapFrequencyValue = @NetWareSapFrequencyValue,");
      _tmpCode.AppendLine("NetWareBinderyFileServer1Enabled = @NetWareBinderyFileServer1Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer1Value = @NetWareBinderyFileServer1Value,");
      _tmpCode.AppendLine("NetWareBinderyFileServer2Enabled = @NetWareBinderyFileServer2Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer2Value = @NetWareBinderyFileServer2Value,");
      _tmpCode.AppendLine("NetWareBinderyFileServer3Enabled = @NetWareBinderyFileServer3Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer3Value = @NetWareBinderyFileServer3Value,");
      _tmpCode.AppendLine("NetWareBinderyFileServer4Enabled = @NetWareBinderyFileServer4Enabled,");
      _tmpCode.AppendLine("NetWareBinderyFileServer4Value = @NetWareBinderyFileServer4Value,");
      _tmpCode.AppendLine("NetWareNDSTreeEnabled = @NetWareNDSTreeEnabled,");
      _tmpCode.AppendLine("NetWareNDSTreeValue = @NetWareNDSTreeValue,");
      _tmpCode.AppendLine("NetWareNDSContextEnabled = @NetWareNDSContextEnabled,");
      _tmpCode.AppendLine("NetWareNDSContextValue = @NetWareNDSContextValue,");
      _tmpCode.AppendLine("NetWareFilingTransportEnabled = @NetWareFilingTransportEnabled,");
      _tmpCode.AppendLine("NetWareFilingTransportValue = @NetWareFilingTransportValue,");
      _tmpCode.AppendLine("NetWareServerNameOrIPAddressEnabled = @NetWareServerNameOrIPAddressEnabled,");
      _tmpCode.AppendLine("NetWareServerNameOrIPAddressValue = @NetWareServerNameOrIPAddressValue,");
      _tmpCode.AppendLine("WorkflowScanningEnabled = @WorkflowScanningEnabled,");
      _tmpCode.AppendLine("WorkflowScanningValue = @WorkflowScanningValue,");
      _tmpCode.AppendLine("ScanToHomeEnabled = @ScanToHomeEnabled,");
      _tmpCode.AppendLine("ScanToHomeValue = @ScanToHomeValue,");
      _tmpCode.AppendLine("ServerFaxEnabled = @ServerFaxEnabled,");
      _tmpCode.AppendLine("ServerFaxValue = @ServerFaxValue,");
      _tmpCode.AppendLine("NFCEnabled = @NFCEnabled,");
      _tmpCode.AppendLine("NFCValue = @NFCValue,");
      _tmpCode.AppendLine("AllowScanningfromMopriaAirprintEnabled = @AllowScanningfromMopriaAirprintEnabled,");
      _tmpCode.AppendLine("AllowScanningfromMopriaAirprintValue = @AllowScanningfromMopriaAirprintValue,");
      _tmpCode.AppendLine("RequireAuthenticationforScanningEnabled = @RequireAuthenticationforScanningEnabled,");
      _tmpCode.AppendLine("RequireAuthenticationforScanningValue = @RequireAuthenticationforScanningValue,");
      _tmpCode.AppendLine("GoogleCloudRegistrationStatusEnabled = @GoogleCloudRegistrationStatusEnabled,");
      // Cloud, Dropbox, Google and Microsoft pairs follow. The extra spaces before the equals
      // signs do not change the SQL.
      _tmpCode.AppendLine("GoogleCloudRegistrationStatusValue = @GoogleCloudRegistrationStatusValue,");

      _tmpCode.AppendLine("IBeaconEnabled = @IBeaconEnabled,");
      _tmpCode.AppendLine("IBeaconEnabledValue = @IBeaconEnabledValue,");
      _tmpCode.AppendLine("PrintFromCloudEnabled = @PrintFromCloudEnabled,");
      _tmpCode.AppendLine("PrintFromCloudValue = @PrintFromCloudValue,");
      _tmpCode.AppendLine("ScantoCloudEnabled = @ScantoCloudEnabled,");
      _tmpCode.AppendLine("ScantoCloudValue = @ScantoCloudValue,");
      _tmpCode.AppendLine("AllowUsertoSaveEnabled = @AllowUsertoSaveEnabled,");
      _tmpCode.AppendLine("AllowUsertoSaveValue = @AllowUsertoSaveValue,");
      _tmpCode.AppendLine("PrintfromDropboxEnabled = @PrintfromDropboxEnabled,");
      _tmpCode.AppendLine("PrintfromDropboxValue  = @PrintfromDropboxValue,");
      _tmpCode.AppendLine("PrintfromGoogleEnabled = @PrintfromGoogleEnabled,");
      _tmpCode.AppendLine("PrintfromGoogleValue  = @PrintfromGoogleValue,");
      _tmpCode.AppendLine("PrintfromMicrosoftEnabled = @PrintfromMicrosoftEnabled,");
      _tmpCode.AppendLine("PrintfromMicrosoftValue  = @PrintfromMicrosoftValue,");
      _tmpCode.AppendLine("ScantoDropboxEnabled  = @ScantoDropboxEnabled,");
      _tmpCode.AppendLine("ScantoDropboxValue  = @ScantoDropboxValue,");
      _tmpCode.AppendLine("ScantoGoogleEnabled  = @ScantoGoogleEnabled,");
      _tmpCode.AppendLine("ScantoGoogleValue   = @ScantoGoogleValue,");
      _tmpCode.AppendLine("ScantoMicrosoftEnabled   = @ScantoMicrosoftEnabled,");
      // The last assignment has no comma, so the WHERE clause directly follows it.
      _tmpCode.AppendLine("ScantoMicrosoftValue   = @ScantoMicrosoftValue");

      // WHERE follows the last SET assignment on its own line, set apart by the newline that
      // AppendLine adds.
      _tmpCode.AppendLine("WHERE");
      // Limits the update to the single row with this key. Without it, every row in the table
      // would be overwritten.
      _tmpCode.AppendLine("	OtherNetworkID = @OtherNetworkID");
      // Closes the update branch. The IF/ELSE is complete before the final select.
      _tmpCode.AppendLine("END");
      // The batch ends with a select, but ExecuteNonQuery below discards any result set. Only the
      // side effects of the insert or update remain.
      _tmpCode.AppendLine("Select @@Identity");

      // C# requires the callee to assign an out argument, so FormatString always replaces this
      // starting value before the command is built.
      String _sqlCode = "";
      // The statement that runs is the output of SecurityCommonDb.FormatString in _sqlCode, not
      // the builder text itself.
      SecurityCommonDb.FormatString(out _sqlCode, _tmpCode.ToString(), true);

      // Each save opens its own connection with the same getDSN connection string as the load.
      // Nothing is shared between LoadFromDB and SaveToDB.
      using (SqlCommand _Cmd = new SqlCommand(_sqlCode, new SqlConnection(CWWLib.Common.getDSN())))
      {
        // Text makes ADO.NET send the string as a batch. StoredProcedure would treat the whole
        // string as a procedure name.
        _Cmd.CommandType = CommandType.Text;

        // Parameters are matched by name, so the order of the Add calls may differ from the SQL
        // lists. Every @name used in the SQL must be added exactly once, or the command fails.
        _Cmd.Parameters.Add("@OtherNetworkID", SqlDbType.UniqueIdentifier).Value = this._OtherNetworkID;
        // A bool bound as Bit goes to the server as 1 for true and 0 for false.
        _Cmd.Parameters.Add("@AppleTalkEnabled", SqlDbType.Bit).Value = this._AppleTalkEnabled;
        _Cmd.Parameters.Add("@AppleTalkValue", SqlDbType.Bit).Value = this._AppleTalkValue;
        _Cmd.Parameters.Add("@AppleTalkDeviceTypeEnabled", SqlDbType.Bit).Value = this._AppleTalkDeviceTypeEnabled;
        // NVarChar parameters are added without a size, so each one is sized from its value. An
        // empty string sends an empty value, not NULL.
        _Cmd.Parameters.Add("@AppleTalkDeviceTypeValue", SqlDbType.NVarChar).Value = this._AppleTalkDeviceTypeValue;
        _Cmd.Parameters.Add("@AppleTalkZoneEnabled", SqlDbType.Bit).Value = this._AppleTalkZoneEnabled;
        _Cmd.Parameters.Add("@AppleTalkZoneValue", SqlDbType.NVarChar).Value = this._AppleTalkZoneValue;
        // GoogleCloudAccess parameters take the GoogleCloudPrint fields, as in the load.
        _Cmd.Parameters.Add("@GoogleCloudAccessEnabled", SqlDbType.Bit).Value = this._GoogleCloudPrintEnabled;
        _Cmd.Parameters.Add("@GoogleCloudAccessValue", SqlDbType.Bit).Value = this._GoogleCloudPrintValue;
        _Cmd.Parameters.Add("@GoogleCloudPrinterIdEnabled", SqlDbType.Bit).Value = this._GoogleCloudPrinterIdEnabled;
        // Added as VarChar, unlike the other text parameters.
        _Cmd.Parameters.Add("@GoogleCloudPrinterIdValue", SqlDbType.VarChar).Value = this._GoogleCloudPrinterIdValue;
        // Privet and job conversion parameters are added after the printer id, out of SQL order.
        // This is harmless because binding is by name.
        _Cmd.Parameters.Add("@EnableAccesstoPrivetEnabled", SqlDbType.Bit).Value = this._GoogleAccessToPrivetEnabled;
        _Cmd.Parameters.Add("@EnableAccesstoPrivetValue", SqlDbType.Bit).Value = this._GoogleAccessToPrivetValue;
        _Cmd.Parameters.Add("@EnableGoogleCloudJobConversionEnabled", SqlDbType.Bit).Value = this._GoogleCloudJobConversionEnabled;
        _Cmd.Parameters.Add("@EnableGoogleCloudJobConversionValue", SqlDbType.Bit).Value = this._GoogleCloudJobConversionValue;

        _Cmd.Parameters.Add("@GoogleUserNameEnabled", SqlDbType.Bit).Value = this._GoogleUserNameEnabled;
        _Cmd.Parameters.Add("@GoogleUserNameValue", SqlDbType.VarChar).Value = this._GoogleUserNameValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingValue", SqlDbType.Bit).Value = this._MicrosoftNetworkingValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingConnectionModeEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingConnectionModeEnabled;
        // Int Values are sent as they are, so a value that was never loaded or set reaches its
        // column as -1.
        _Cmd.Parameters.Add("@MicrosoftNetworkingConnectionModeValue", SqlDbType.Int).Value = this._MicrosoftNetworkingConnectionModeValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingWorkgroupEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingWorkgroupEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingWorkgroupValue", SqlDbType.NVarChar).Value = this._MicrosoftNetworkingWorkgroupValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingShareNameEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingShareNameEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingShareNameValue", SqlDbType.NVarChar).Value = this._MicrosoftNetworkingShareNameValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingShareNameCommentEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingShareNameCommentEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingShareNameCommentValue", SqlDbType.NVarChar).Value = this._MicrosoftNetworkingShareNameCommentValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingHostNameEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingHostNameEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingHostNameValue", SqlDbType.NVarChar).Value = this._MicrosoftNetworkingHostNameValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingHostNameCommentEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingHostNameCommentEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingHostNameCommentValue", SqlDbType.NVarChar).Value = this._MicrosoftNetworkingHostNameCommentValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingMaximumConnectionsEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingMaximumConnectionsEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingMaximumConnectionsValue", SqlDbType.Int).Value = this._MicrosoftNetworkingMaximumConnectionsValue;

        _Cmd.Parameters.Add("@MicrosoftNetworkingConnectionTimeoutEnabled", SqlDbType.Bit).Value = this._MicrosoftNetworkingConnectionTimeoutEnabled;
        _Cmd.Parameters.Add("@MicrosoftNetworkingConnectionTimeoutValue", SqlDbType.Int).Value = this._MicrosoftNetworkingConnectionTimeoutValue;

        _Cmd.Parameters.Add("@WINSEnabled", SqlDbType.Bit).Value = this._WINSEnabled;
        _Cmd.Parameters.Add("@WINSValue", SqlDbType.Bit).Value = this._WINSValue;

        _Cmd.Parameters.Add("@WINSPrimaryServerEnabled", SqlDbType.Bit).Value = this._WINSPrimaryServerEnabled;
        _Cmd.Parameters.Add("@WINSPrimaryServerValue", SqlDbType.NVarChar).Value = this._WINSPrimaryServerValue;

        _Cmd.Parameters.Add("@WINSSecondaryServerEnabled", SqlDbType.Bit).Value = this._WINSSecondaryServerEnabled;
        _Cmd.Parameters.Add("@WINSSecondaryServerValue", SqlDbType.NVarChar).Value = this._WINSSecondaryServerValue;

        _Cmd.Parameters.Add("@NetWareEnabled", SqlDbType.Bit).Value = this._NetWareEnabled;
        _Cmd.Parameters.Add("@NetWareValue", SqlDbType.Bit).Value = this._NetWareValue;

        _Cmd.Parameters.Add("@NetWareFrameTypeEnabled", SqlDbType.Bit).Value = this._NetWareFrameTypeEnabled;
        _Cmd.Parameters.Add("@NetWareFrameTypeValue", SqlDbType.Int).Value = this._NetWareFrameTypeValue;

        _Cmd.Parameters.Add("@NetWarePollingIntervalEnabled", SqlDbType.Bit).Value = this._NetWarePollingIntervalEnabled;
        _Cmd.Parameters.Add("@NetWarePollingIntervalValue", SqlDbType.Int).Value = this._NetWarePollingIntervalValue;

        _Cmd.Parameters.Add("@NetWarePrintServerEnabled", SqlDbType.Bit).Value = this._NetWarePrintServerEnabled;
        _Cmd.Parameters.Add("@NetWarePrintServerValue", SqlDbType.NVarChar).Value = this._NetWarePrintServerValue;

        // NetWarePassword parameters take the Codeword fields.
        _Cmd.Parameters.Add("@NetWarePasswordEnabled", SqlDbType.Bit).Value = this._NetWareCodewordEnabled;
        _Cmd.Parameters.Add("@NetWarePasswordValue", SqlDbType.NVarChar).Value = this._NetWareCodewordValue;

        _Cmd.Parameters.Add("@NetWareConnectionModeEnabled", SqlDbType.Bit).Value = this._NetWareConnectionModeEnabled;
        _Cmd.Parameters.Add("@NetWareConnectionModeValue", SqlDbType.Int).Value = this._NetWareConnectionModeValue;

        _Cmd.Parameters.Add("@NetWareSapEnabled", SqlDbType.Bit).Value = this._NetWareSapEnabled;
        _Cmd.Parameters.Add("@NetWareSapValue", SqlDbType.Bit).Value = this._NetWareSapValue;

        _Cmd.Parameters.Add("@NetWareSapFrequencyEnabled", SqlDbType.Bit).Value = this._NetWareSapFrequencyEnabled;
        _Cmd.Parameters.Add("@NetWareSapFrequencyValue", SqlDbType.Int).Value = this._NetWareSapFrequencyValue;

        _Cmd.Parameters.Add("@NetWareBinderyFileServer1Enabled", SqlDbType.Bit).Value = this._NetWareBinderyFileServer1Enabled;
        _Cmd.Parameters.Add("@NetWareBinderyFileServer1Value", SqlDbType.NVarChar).Value = this._NetWareBinderyFileServer1Value;

        _Cmd.Parameters.Add("@NetWareBinderyFileServer2Enabled", SqlDbType.Bit).Value = this._NetWareBinderyFileServer2Enabled;
        _Cmd.Parameters.Add("@NetWareBinderyFileServer2Value", SqlDbType.NVarChar).Value = this._NetWareBinderyFileServer2Value;

        _Cmd.Parameters.Add("@NetWareBinderyFileServer3Enabled", SqlDbType.Bit).Value = this._NetWareBinderyFileServer3Enabled;
        _Cmd.Parameters.Add("@NetWareBinderyFileServer3Value", SqlDbType.NVarChar).Value = this._NetWareBinderyFileServer3Value;

        _Cmd.Parameters.Add("@NetWareBinderyFileServer4Enabled", SqlDbType.Bit).Value = this._NetWareBinderyFileServer4Enabled;
        _Cmd.Parameters.Add("@NetWareBinderyFileServer4Value", SqlDbType.NVarChar).Value = this._NetWareBinderyFileServer4Value;

        _Cmd.Parameters.Add("@NetWareNDSTreeEnabled", SqlDbType.Bit).Value = this._NetWareNDSTreeEnabled;
        _Cmd.Parameters.Add("@NetWareNDSTreeValue", SqlDbType.NVarChar).Value = this._NetWareNDSTreeValue;

        _Cmd.Parameters.Add("@NetWareNDSContextEnabled", SqlDbType.Bit).Value = this._NetWareNDSContextEnabled;
        _Cmd.Parameters.Add("@NetWareNDSContextValue", SqlDbType.NVarChar).Value = this._NetWareNDSContextValue;

        _Cmd.Parameters.Add("@NetWareFilingTransportEnabled", SqlDbType.Bit).Value = this._NetWareFilingTransportEnabled;
        _Cmd.Parameters.Add("@NetWareFilingTransportValue", SqlDbType.Int).Value = this._NetWareFilingTransportValue;

        _Cmd.Parameters.Add("@NetWareServerNameOrIPAddressEnabled", SqlDbType.Bit).Value = this._NetWareServerNameOrIPAddressEnabled;
        _Cmd.Parameters.Add("@NetWareServerNameOrIPAddressValue", SqlDbType.NVarChar).Value = this._NetWareServerNameOrIPAddressValue;

        _Cmd.Parameters.Add("@WorkflowScanningEnabled", SqlDbType.Bit).Value = this._WorkflowScanningEnabled;
        // The three scanning int Values are bound as Int, which matches the (int) casts in the
        // load.
        _Cmd.Parameters.Add("@WorkflowScanningValue", SqlDbType.Int).Value = this._WorkflowScanningValue;

        _Cmd.Parameters.Add("@ScanToHomeEnabled", SqlDbType.Bit).Value = this._ScanToHomeEnabled;
        _Cmd.Parameters.Add("@ScanToHomeValue", SqlDbType.Int).Value = this._ScanToHomeValue;

        _Cmd.Parameters.Add("@ServerFaxEnabled", SqlDbType.Bit).Value = this._ServerFaxEnabled;
        _Cmd.Parameters.Add("@ServerFaxValue", SqlDbType.Int).Value = this._ServerFaxValue;

        _Cmd.Parameters.Add("@NFCEnabled", SqlDbType.Bit).Value = this._NFCEnabled;
        _Cmd.Parameters.Add("@NFCValue", SqlDbType.Bit).Value = this._NFCValue;

        _Cmd.Parameters.Add("@AllowScanningfromMopriaAirprintEnabled", SqlDbType.Bit).Value = this._AllowScanningfromMopriaAirprintEnabled;
        // The bool field is bound with SqlDbType.Int, while the load reads the same column with a
        // bool cast.
        _Cmd.Parameters.Add("@AllowScanningfromMopriaAirprintValue", SqlDbType.Int).Value = this._AllowScanningfromMopriaAirprintValue;
        _Cmd.Parameters.Add("@RequireAuthenticationforScanningEnabled", SqlDbType.Bit).Value = this._RequireAuthenticationforScanningEnabled;
        _Cmd.Parameters.Add("@RequireAuthenticationforScanningValue", SqlDbType.Int).Value = this._RequireAuthenticationforScanningValue;

        _Cmd.Parameters.Add("@GoogleCloudRegistrationStatusEnabled", SqlDbType.Bit).Value = this._GoogleCloudRegistrationStatusEnabled;
        _Cmd.Parameters.Add("@GoogleCloudRegistrationStatusValue", SqlDbType.Int).Value = this._GoogleCloudRegistrationStatusValue;

        // The parameter name uses a capital I, and the value comes from the lower-case _iBeacon
        // fields.
        _Cmd.Parameters.Add("@IBeaconEnabled", SqlDbType.Bit).Value = this._iBeaconEnabled;
        _Cmd.Parameters.Add("@IBeaconEnabledValue", SqlDbType.Bit).Value = this._iBeaconEnabledValue;
        _Cmd.Parameters.Add("@PrintFromCloudEnabled", SqlDbType.Bit).Value = this._PrintFromCloudEnabled;
        _Cmd.Parameters.Add("@PrintFromCloudValue", SqlDbType.Bit).Value = this._PrintFromCloudValue;
        _Cmd.Parameters.Add("@ScantoCloudEnabled", SqlDbType.Bit).Value = this._ScantoCloudEnabled;
        _Cmd.Parameters.Add("@ScantoCloudValue", SqlDbType.Bit).Value = this._ScantoCloudValue;
        _Cmd.Parameters.Add("@AllowUsertoSaveEnabled", SqlDbType.Bit).Value = this._AllowUsertoSaveEnabled;
        // Bound as Int to match the (int) read of the same column in LoadFromDB.
        _Cmd.Parameters.Add("@AllowUsertoSaveValue", SqlDbType.Int).Value = this._AllowUsertoSaveValue;
        _Cmd.Parameters.Add("@PrintfromDropboxEnabled", SqlDbType.Bit).Value = this._PrintfromDropboxEnabled;
        _Cmd.Parameters.Add("@PrintfromDropboxValue", SqlDbType.Bit).Value = this._PrintfromDropboxValue;
        _Cmd.Parameters.Add("@PrintfromGoogleEnabled", SqlDbType.Bit).Value = this._PrintfromGoogleEnabled;
        _Cmd.Parameters.Add("@PrintfromGoogleValue", SqlDbType.Bit).Value = this._PrintfromGoogleValue;
        _Cmd.Parameters.Add("@PrintfromMicrosoftEnabled", SqlDbType.Bit).Value = this._PrintfromMicrosoftEnabled;
        _Cmd.Parameters.Add("@PrintfromMicrosoftValue", SqlDbType.Bit).Value = this._PrintfromMicrosoftValue;
        _Cmd.Parameters.Add("@ScantoDropboxEnabled", SqlDbType.Bit).Value = this._ScantoDropboxEnabled;
        _Cmd.Parameters.Add("@ScantoDropboxValue", SqlDbType.Bit).Value = this._ScantoDropboxValue;
        _Cmd.Parameters.Add("@ScantoGoogleEnabled", SqlDbType.Bit).Value = this._ScantoGoogleEnabled;
        _Cmd.Parameters.Add("@ScantoGoogleValue", SqlDbType.Bit).Value = this._ScantoGoogleValue;
        _Cmd.Parameters.Add("@ScantoMicrosoftEnabled", SqlDbType.Bit).Value = this._ScantoMicrosoftEnabled;
        // The last parameter. At this point every @name in the batch has a value, which the
        // command needs before it can run.
        _Cmd.Parameters.Add("@ScantoMicrosoftValue", SqlDbType.Bit).Value = this._ScantoMicrosoftValue;

        // The connection opens only after all parameters are set. An exception from
        // ExecuteNonQuery skips the Close call.
        _Cmd.Connection.Open();
        // The affected-row count that ExecuteNonQuery returns is not used, so the caller is not
        // told whether the insert or the update branch ran.
        _Cmd.ExecuteNonQuery();
        // Releases the connection on the normal path. The using block then disposes only the
        // command.
        _Cmd.Connection.Close();
      }
    }

    /// <summary>
    /// Empty here and not called anywhere in this class. Subclasses may override it.
    /// </summary>
    protected virtual void LoadFromDevice()
    {
    }

    /// <summary>
    /// Called by Save when IsPrinter is true. In this class it writes nothing, so a printer save
    /// has no effect unless a subclass overrides it.
    /// </summary>
    protected virtual void SaveToDevice()
    {
    }
  }
}
