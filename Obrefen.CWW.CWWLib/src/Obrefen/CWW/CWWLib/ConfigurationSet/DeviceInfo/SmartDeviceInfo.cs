/*
 * Collects one printer's details and shapes them for display with localized text: network
 * interfaces, hardware channels, print protocols, supported services, usage counters,
 * interpreters, the console display, open ports and power usage. The constructor loads the
 * language dictionary and the printer record, then fills one DiscoveryInfo that identifies the
 * device in every query. Most lists follow the same path: on first read they build a request
 * table, call the device-info layer with a subsystem type, call Cleanup, pick entries of one type
 * from the filled list, and cache the result on the instance. Open ports come from the discovery
 * database instead of a device query, and the console can be an image URL taken from the device's
 * control-panel page. Private helpers turn channel types, language families and service-status
 * bits into resource keys or localized phrases, and nested types carry power data and format
 * seconds as hours, minutes and seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo
{
    /// <summary>
    /// One instance serves one printer. Every query sends the same _DiscoveryInfo under the same
    /// _PrinterID, both set in the constructor, and each cached list lives as long as the instance.
    /// </summary>
    public class SmartDeviceInfo
    {
        #region Fields
        /// <summary>
        /// Loaded in the constructor from the printer ID. It supplies the addresses copied into
        /// _DiscoveryInfo, the manufacturer type used by the console code, and the IP address used
        /// for the image URL and the open-port lookup.
        /// </summary>
        private Printer _Printer = null;
        /// <summary>
        /// Created here and filled by the constructor. The same object is the first element of
        /// every request list, so each query identifies the device through these values.
        /// </summary>
        private DiscoveryInfo _DiscoveryInfo = new DiscoveryInfo();
        /// <summary>
        /// Assigned in the constructor before anything else. Every localized string in the getters
        /// and helpers is looked up through it, so no getter works until construction has finished.
        /// </summary>
        private LanguageDictionary _LangObj = null;
        /// <summary>
        /// Defaults to "en" and is replaced only when the constructor runs inside an HTTP request.
        /// </summary>
        private string _LangID = "en";
        /// <summary>
        /// Field initializers run before the constructor body, so this settings object is already
        /// available when the constructor loads the dictionary.
        /// </summary>
        private GlobalSettings _GS = GlobalSettings.getInstance();
        /// <summary>
        /// Null means not yet loaded. The first read of the matching property fills it, and later
        /// reads return the same list object.
        /// </summary>
        private List<NetworkInterface> _NetworkInterfaceList = null;
        private List<OtherHardwareInterface> _OtherHardwareInterfaceList = null;
        private List<ServiceSupported> _ServiceSupportedList = null;
        /// <summary>
        /// Unlike the other caches, this one can be reset, by RefreshUsageCounter.
        /// </summary>
        private List<UsageCounter> _UsageCounterList = null;
        /// <summary>
        /// Filled only once per instance because filling it also saves each record. Reading the
        /// property again returns the cached list without saving again.
        /// </summary>
        private List<Obrefen.DeviceManagement.Data.Devices.PrinterInterpreter> _PrinterInterpreterList = null;
        private List<PrintProtocol> _PrintProtocolList = null;
        private List<OpenPort> _OpenPortList = null;
        /// <summary>
        /// Null until the Console property first runs, which may make a network request.
        /// </summary>
        private ConsoleDisplay _Console = null;
        /// <summary>
        /// The constructor argument itself, used as the key of every request table.
        /// _DiscoveryInfo.PrinterID is taken from the loaded record instead.
        /// </summary>
        private int _PrinterID;
        #endregion

        #region Properties
        /// <summary>
        /// Network interfaces are fetched once per instance and cached. Entries with an empty
        /// description are skipped, and speed is shown with the localized Mb/sec unit.
        /// </summary>
        public List<NetworkInterface> NetworkInterfaceList
        {
            get
            {
                // The cache field is assigned before the device is queried. If the query throws,
                // later reads return this empty list and do not retry.
                if (_NetworkInterfaceList == null)
                {
                    _NetworkInterfaceList = new List<NetworkInterface>();

                    // Every getter in this class builds the same request shape: a table keyed by
                    // printer ID whose list starts with _DiscoveryInfo. Only the subsystem type
                    // differs between them.
                    Hashtable discoveryInfoTable = new Hashtable();
                    ArrayList discoveryInfoList = new ArrayList();
                    discoveryInfoList.Add(_DiscoveryInfo);
                    discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                    // The discovery call fills discoveryInfoList in place, which is why the loop
                    // below reads from the list rather than from the table. The table must hold
                    // this same list instance under _PrinterID, with _DiscoveryInfo as its first
                    // element to identify the device.
                    long subSystemType = 4194304L;

                    // Cleanup runs right after the query, before the results are read. If
                    // GetDeviceInfo throws, Cleanup is skipped and the exception reaches the
                    // caller.
                    CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                    xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                    xrxDeviceInfo.Cleanup();

                    // The list still holds _DiscoveryInfo as its first element. It fails the type
                    // test and is skipped. If several interface tables come back, their entries
                    // are appended in list order.
                    foreach (object para in discoveryInfoList)
                    {
                        if (para is NetworkInterfaceTable)
                        {
                            NetworkInterfaceTable networkInterfaceTable = (NetworkInterfaceTable)para;

                            foreach (NetworkInterfaceEntries networkEntry in networkInterfaceTable.NetworkInterfaces)
                            {
                                // Only null or zero-length descriptions are dropped, so a
                                // description made only of spaces still produces an entry.
                                if (networkEntry.ifDescription != null && networkEntry.ifDescription.Length > 0)
                                {
                                    NetworkInterface value = new NetworkInterface();
                                    value.Description = networkEntry.ifDescription;
                                    // The speed is written with no scaling. For example, an
                                    // ifSpeed of 100 becomes "100" followed by a space and
                                    // whatever text SDE_MBSEC resolves to for _LangID.
                                    value.Speed = string.Format("{0} {1}", networkEntry.ifSpeed.ToString(), _LangObj.getString(_LangID, "SDE_MBSEC"));
                                    _NetworkInterfaceList.Add(value);
                                }
                            }
                        }
                    }
                }
                // The list is returned directly, so a caller that changes it also changes what
                // later reads of this property return.
                return _NetworkInterfaceList;
            }
        }

        /// <summary>
        /// Uses the same subsystem type as PrintProtocolList but reads the hardware channel
        /// collection, ChannelEntriesHW. The Interface and Enabled values stored here are resource
        /// keys, not localized text, so the consumer must translate them.
        /// </summary>
        public List<OtherHardwareInterface> OtherHardwareInterfaceList
        {
            get
            {
                if (_OtherHardwareInterfaceList == null)
                {
                    // As with the other getters, the cache is set before the query, so a failed
                    // query leaves an empty list cached.
                    _OtherHardwareInterfaceList = new List<OtherHardwareInterface>();

                    Hashtable discoveryInfoTable = new Hashtable();
                    ArrayList discoveryInfoList = new ArrayList();
                    discoveryInfoList.Add(_DiscoveryInfo);
                    discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                    // PrintProtocolList sends the same subsystem type in a separate query, so
                    // reading both properties costs two device calls.
                    long subSystemType = 4096L;
                    CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                    xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                    xrxDeviceInfo.Cleanup();

                    // Several channel tables in the response are all read, in order. The leading
                    // _DiscoveryInfo entry is skipped by the type test.
                    foreach (object para in discoveryInfoList)
                    {
                        if (para is PrinterChannelTable)
                        {
                            PrinterChannelTable printerChannelTable = (PrinterChannelTable)para;

                            // Each hardware channel produces one entry, with no filtering on empty
                            // fields.
                            foreach (PrinterChannelEntry entry in printerChannelTable.ChannelEntriesHW)
                            {
                                // For a channel of type other, Interface and Description end up
                                // with the same protocol version text, and either may be null if
                                // the device sent none.
                                OtherHardwareInterface value = new OtherHardwareInterface();
                                // A channel of type "other" has no fixed name, so its protocol
                                // version string is used as the label.
                                if (entry.prtChannelType == eChannelType.other)
                                    value.Interface = entry.prtChannelProtocolVersion;
                                else
                                    value.Interface = GetProtocolSDEString(entry.prtChannelType);

                                // Any state other than printing, including unknown values, maps to
                                // the "SDE_NO" key.
                                if (entry.prtChannelState == eChannelState.printing)
                                    value.Enabled = "SDE_YES";
                                else
                                    value.Enabled = "SDE_NO";

                                // Description is copied without any null check, so it may be null
                                // or empty.
                                value.Description = entry.prtChannelProtocolVersion;
                                // Information is shown only when both it and the protocol version
                                // are non-empty. Otherwise Parameters becomes the literal "[1]".
                                if (entry.prtChannelInformation != null && entry.prtChannelInformation.Length > 0 && !string.IsNullOrEmpty(entry.prtChannelProtocolVersion)) {
                                    value.Parameters = entry.prtChannelInformation;
                                }
                                else
                                    value.Parameters = "[1]";

                                // Entries keep the order of ChannelEntriesHW in the response.
                                _OtherHardwareInterfaceList.Add(value);
                            }
                        }
                    }
                }
                return _OtherHardwareInterfaceList;
            }
        }

        /// <summary>
        /// Supported services are fetched once and cached. Entries without a service name are
        /// skipped. A status outside the three handled values leaves Configured unset.
        /// </summary>
        public List<ServiceSupported> ServiceSupportedList
        {
            get
            {
                if (_ServiceSupportedList == null)
                {
                    // As in the other getters, the cache is assigned before the query, so an
                    // exception leaves an empty list cached.
                    _ServiceSupportedList = new List<ServiceSupported>();

                    Hashtable discoveryInfoTable = new Hashtable();
                    ArrayList discoveryInfoList = new ArrayList();
                    discoveryInfoList.Add(_DiscoveryInfo);
                    discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                    // Same request shape as the other getters. Only the subsystem type and the
                    // table type read back differ.
                    long subSystemType = 262144L;
                    CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                    xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                    xrxDeviceInfo.Cleanup();

                    foreach (object para in discoveryInfoList)
                    {
                        // The as-cast with a null check matches the is-test used in the other
                        // getters. Non-service entries, including _DiscoveryInfo, give null and
                        // are skipped.
                        PrinterServiceTable printerServiceTable = para as PrinterServiceTable;
                        if (printerServiceTable != null)
                        {
                            foreach (PrinterServiceEntry entry in printerServiceTable.ServiceEntries)
                            {
                                // A service with a null or zero-length name is dropped completely,
                                // so its status is never shown.
                                if (entry.xcmSvcMonServiceName != null && entry.xcmSvcMonServiceName.Length > 0)
                                {
                                    ServiceSupported value = new ServiceSupported();

                                    // The name is shown as the device sent it and is not looked up
                                    // in the dictionary.
                                    value.Name = entry.xcmSvcMonServiceName;

                                    if (entry.xcmSvcMonServiceStatus == eServiceStatus.unknown)
                                        value.Configured = _LangObj.getString(_LangID, "SDE_SERVICE_STATUS_UNKNOWN");
                                    else if (entry.xcmSvcMonServiceStatus == eServiceStatus.configured)
                                        value.Configured = _LangObj.getString(_LangID, "SDE_CONFIGURED");
                                    else if (entry.xcmSvcMonServiceStatus == eServiceStatus.notConfigured)
                                        value.Configured = _LangObj.getString(_LangID, "SDE_NOT_CONFIGURED");

                                    // notSupported is checked on its own before the bit mask is
                                    // decoded into phrases.
                                    if (entry.xcmSvcMonServiceStatusNew == eServiceDetailStatus.notSupported)
                                        value.Status = _LangObj.getString(_LangID, "SDE_NOT_SUPPORTED1");
                                    else
                                        value.Status = GetSupportedServiceStatus(entry.xcmSvcMonServiceStatusNew);

                                    // Entries keep the device's order within each service table.
                                    _ServiceSupportedList.Add(value);
                                }
                            }
                        }
                    }
                }
                return _ServiceSupportedList;
            }
        }

        /// <summary>
        /// Usage counters are cached like the other lists; RefreshUsageCounter clears the cache to
        /// force a new device query. Each counter's key doubles as the localization key for its
        /// description.
        /// </summary>
        public List<UsageCounter> UsageCounterList
        {
            get
            {
                if (_UsageCounterList == null)
                {
                    // RefreshUsageCounter sets the field back to null so this branch runs again. A
                    // query that throws still leaves this empty list cached.
                    _UsageCounterList = new List<UsageCounter>();

                    Hashtable discoveryInfoTable = new Hashtable();
                    ArrayList discoveryInfoList = new ArrayList();
                    discoveryInfoList.Add(_DiscoveryInfo);
                    discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                    long subSystemType = 1125899906842624L;
                    CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                    xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                    xrxDeviceInfo.Cleanup();

                    foreach (object para in discoveryInfoList)
                    {
                        if (para is DetailedVolumeAndUsageTable)
                        {
                            DetailedVolumeAndUsageTable usageTable = (DetailedVolumeAndUsageTable)para;

                            // Every table of this type is read. The counter entries are in
                            // dvtEntries.
                            foreach (DetailedUsagecounterEntry counterEntry in usageTable.dvtEntries)
                            {
                                // An entry with no key is dropped, because the key is needed both
                                // as the identity and as the description's lookup key.
                                if (counterEntry.key != null && counterEntry.key.Length > 0)
                                {
                                    UsageCounter value = new UsageCounter();
                                    // The description is the dictionary result for the
                                    // device-supplied key, so a key missing from the dictionary
                                    // gives whatever getString returns for it.
                                    value.Description = _LangObj.getString(_LangID, counterEntry.key);
                                    // The count is copied as the device reports it, without
                                    // formatting.
                                    value.Count = counterEntry.val;
                                    // The unit enum is passed as an int to the shared marker-unit
                                    // lookup.
                                    value.Unit = Common.getMarkerUnitString(_LangObj, _LangID, (int)counterEntry.unit);
                                    _UsageCounterList.Add(value);
                                }
                            }
                        }
                    }
                }
                return _UsageCounterList;
            }
        }

        /// <summary>
        /// Unlike the other getters, this one persists each interpreter through Save as it builds
        /// the list. It does this once per instance, when the cache is first filled.
        /// </summary>
        public List<Obrefen.DeviceManagement.Data.Devices.PrinterInterpreter> PrinterInterpreterList
        {
            get
            {
                if (_PrinterInterpreterList == null)
                {
                    // Set before the query like the other caches. If Save throws partway through,
                    // the records saved before it stay saved and the partly filled list stays
                    // cached.
                    _PrinterInterpreterList = new List<Obrefen.DeviceManagement.Data.Devices.PrinterInterpreter>();

                    Hashtable discoveryInfoTable = new Hashtable();
                    ArrayList discoveryInfoList = new ArrayList();
                    discoveryInfoList.Add(_DiscoveryInfo);
                    discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                    long subSystemType = 536870912L;
                    CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                    xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                    xrxDeviceInfo.Cleanup();

                    foreach (object para in discoveryInfoList)
                    {
                        if (para is PrinterInterpreterTable)
                        {
                            // Every interpreter table in the response is read, and each entry is
                            // saved.
                            PrinterInterpreterTable printerLanguageTable = (PrinterInterpreterTable)para;

                            // Entries are not filtered, so an entry with no description and no
                            // known family still gets a record with the fallback text.
                            foreach (PrinterInterpreterEntry entry in printerLanguageTable.printerInterpreterEntries)
                            {
                                Obrefen.DeviceManagement.Data.Devices.PrinterInterpreter value = new Obrefen.DeviceManagement.Data.Devices.PrinterInterpreter();
                                // The record is tied to the constructor's printerID argument, the
                                // same key used for the request table.
                                value.PrinterID = _PrinterID;
                                // When the device sends no description, the language family name
                                // is used instead. The null check after this keeps later string
                                // calls from failing.
                                if (string.IsNullOrEmpty(entry.prtInterpreterDescription))
                                {
                                    // The family lookup falls back to the unidentified-interpreter
                                    // text for any family it does not list.
                                    value.Description = GetLangFamilyString(entry.prtInterpreterLangFamily);
                                }
                                else
                                {
                                    value.Description = entry.prtInterpreterDescription;
                                }

                                // This guard covers a null result from the family lookup.
                                if (value.Description == null)
                                {
                                    value.Description = string.Empty; ;
                                }

                                // Null level and version strings become empty so the ASCII
                                // conversion and length checks below always get a string.
                                value.Level = entry.prtInterpreterLangLevel != null ? entry.prtInterpreterLangLevel : "";
                                // Level is only null-checked. Unlike Description, Version and
                                // InterpreterVersion it gets no ASCII conversion, trim or length
                                // cap.
                                value.Version = entry.prtInterpreterLangVersion != null ? entry.prtInterpreterLangVersion : "";
                                value.InterpreterVersion = entry.prtInterpreterVersion != null ? entry.prtInterpreterVersion : "";

                                //Common valid up to 255 char
                                value.Description = Obrefen.Text.Ascii.AsciiTest.GetAsciiString(value.Description, (Byte)' ').Trim();
                                // Trim has already run, so the 255 limit counts only the text left
                                // after trimming. For example, a 300-character description keeps
                                // its first 255 characters.
                                if (value.Description.Length > 255)
                                    value.Description = value.Description.Substring(0, 255);

                                // Same conversion, trim and 255-character cap as the description.
                                value.InterpreterVersion = Obrefen.Text.Ascii.AsciiTest.GetAsciiString(value.InterpreterVersion, (Byte)' ').Trim();
                                if (value.InterpreterVersion.Length > 255)
                                    value.InterpreterVersion = value.InterpreterVersion.Substring(0, 255);

                                // The language version goes through the same conversion, trim and
                                // cap.
                                value.Version = Obrefen.Text.Ascii.AsciiTest.GetAsciiString(value.Version, (Byte)' ').Trim();
                                if (value.Version.Length > 255)
                                    value.Version = value.Version.Substring(0, 255);

                                // Save runs only after all fields are normalized, so each stored
                                // record holds the trimmed and capped values.
                                value.Save();
                                // The list holds the same objects that were saved, in response
                                // order.
                                _PrinterInterpreterList.Add(value);
                            }
                        }
                    }
                }
                return _PrinterInterpreterList;
            }
        }

        /// <summary>
        /// Reads the logical channel collection, ChannelEntries, from the same subsystem as
        /// OtherHardwareInterfaceList. Protocol names here are localized, and Enabled is a bool
        /// that is true only while the channel state is printing.
        /// </summary>
        public List<PrintProtocol> PrintProtocolList
        {
            get
            {
                if (_PrintProtocolList == null)
                {
                    // Set before the query, so a failed query leaves this empty list cached.
                    _PrintProtocolList = new List<PrintProtocol>();

                    Hashtable discoveryInfoTable = new Hashtable();
                    ArrayList discoveryInfoList = new ArrayList();
                    discoveryInfoList.Add(_DiscoveryInfo);
                    discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                    // Same subsystem as OtherHardwareInterfaceList, but this getter reads
                    // ChannelEntries, not ChannelEntriesHW.
                    long subSystemType = 4096L;
                    CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                    xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                    xrxDeviceInfo.Cleanup();

                    foreach (object para in discoveryInfoList)
                    {
                        if (para is PrinterChannelTable)
                        {
                            PrinterChannelTable printerChannelTable = (PrinterChannelTable)para;

                            // One entry per logical channel, with no filtering.
                            foreach (PrinterChannelEntry entry in printerChannelTable.ChannelEntries)
                            {
                                PrintProtocol value = new PrintProtocol();
                                // For other, the protocol version becomes the label. Every other
                                // type goes through the localized lookup, so the label is display
                                // text rather than a key.
                                if (entry.prtChannelType == eChannelType.other)
                                    value.Protocol = entry.prtChannelProtocolVersion;
                                else
                                    value.Protocol = GetProtocolString(entry.prtChannelType);

                                // Stored as a bool here, unlike the key strings the hardware list
                                // uses for the same test.
                                value.Enabled = entry.prtChannelState == eChannelState.printing;
                                
                                // May be null or empty, because the protocol version is copied
                                // without a check.
                                value.Description = entry.prtChannelProtocolVersion;
                                // An empty or null information string becomes the literal "[1]",
                                // the same placeholder the hardware list uses.
                                if (!string.IsNullOrEmpty(entry.prtChannelInformation)) {
                                    value.Parameters = entry.prtChannelInformation;
                                }
                                else
                                    value.Parameters = "[1]";

                                // Entries keep the device's channel order.
                                _PrintProtocolList.Add(value);
                            }
                        }
                    }
                }
                return _PrintProtocolList;
            }
        }
      
        /// <summary>
        /// The console is built once per instance. For HP devices a reachable control-panel page
        /// switches the result to an image URL, and the text buffer is then never queried.
        /// Otherwise the display lines are read from the device.
        /// </summary>
        public ConsoleDisplay Console
        {
            get
            {
                if (_Console == null)
                {
                    // The console object is created and cached before the image check or the
                    // device query. If either throws, a partly filled console stays cached.
                    _Console = new ConsoleDisplay();
                    string consoleImageUrl = "";

                    // The default is false, and only a successful page check sets it to true.
                    _Console.IsConsoleImageSupported = false;

                    // For devices that are not hp, this returns false at once without any network
                    // call. For hp devices it can block for up to the request timeout before the
                    // text query starts.
                    if (IsImageUrlSupported(out consoleImageUrl))
                    {
                        _Console.IsConsoleImageSupported = true;
                        _Console.ConsoleImageUrl = consoleImageUrl;
                    }
                    else
                    {
                        // When the text path runs, ConsoleImageUrl is never set and keeps its
                        // default.
                        Hashtable discoveryInfoTable = new Hashtable();
                        ArrayList discoveryInfoList = new ArrayList();
                        discoveryInfoList.Add(_DiscoveryInfo);
                        discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

                        // The text buffer comes from its own subsystem type. The request shape is
                        // the same as in the list getters.
                        long subSystemType = 256L;
                        CXrxDeviceInfo xrxDeviceInfo = Common.getDeviceInfo(_GS);
                        xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
                        xrxDeviceInfo.Cleanup();

                        foreach (object para in discoveryInfoList)
                        {
                            // If several display buffers come back, each one overwrites the size
                            // fields and replaces ConsoleLines, so only the last buffer's values
                            // remain.
                            if (para is ConsoleDisplayBuffer)
                            {
                                ConsoleDisplayBuffer consoleEntry = (ConsoleDisplayBuffer)para;

                                // Line count and width are copied as the device reports them. They
                                // are not checked against the number of buffer entries.
                                _Console.ConsoleLineCount = consoleEntry.prtConsoleNumberOfDisplayLines;
                                _Console.DisplayWidth = consoleEntry.prtConsoleNumberOfDisplayChars;
                                _Console.Localization = consoleEntry.prtConsoleLocalization;
                                // ConsoleLines is created only when a display buffer comes back,
                                // so it can stay null on the result.
                                _Console.ConsoleLines = new List<string>();


                                // Every buffer entry produces exactly one output line, so the line
                                // count matches the device display. Null or whitespace-only
                                // entries become a single non-breaking space so the line still
                                // renders with height.
                                foreach (string consoleEntryLine in consoleEntry.prtConsoleDisplayBuffer)
                                {
                                    // Every path below sets this, so each entry adds exactly one
                                    // string.
                                    string tempStr = "";
                                    // Null entries and entries that trim to empty both become a
                                    // single non-breaking-space entity.
                                    if (consoleEntryLine != null)
                                    {
                                        if (!string.IsNullOrEmpty(consoleEntryLine.Trim()))
                                        {
                                            // Only HP devices are checked for Roman-8 text. Other
                                            // makers' lines are encoded as they are.
                                            if (_Printer.ManufacturerType == ManufacturerType.hp)
                                            {
                                                // Check for Roman8 Latin-1 encoded string and convert it to readable format
                                                // Else assume it is Ascii string
                                                if (Roman8Encoding.R8Encoding.WasStringRoman8(consoleEntryLine))
                                                    tempStr = SecurityCommon.HttpUtilityHtmlEncode(Roman8Encoding.R8Encoding.RomanStringToUTF16String(consoleEntryLine)).Replace(" ", "&nbsp;");
                                                else
                                                    tempStr = SecurityCommon.HttpUtilityHtmlEncode(consoleEntryLine).Replace(" ", "&nbsp;");
                                            }
                                            else
                                            {
                                                // The text is HTML-encoded before spaces are
                                                // replaced, so the inserted "&nbsp;" entities are
                                                // not escaped again. Replacing spaces keeps runs of
                                                // spaces and column alignment in the browser.
                                                tempStr = SecurityCommon.HttpUtilityHtmlEncode(consoleEntryLine).Replace(" ", "&nbsp;");
                                            }
                                        }
                                        else //It might be a blank line
                                        {
                                            // An entry made only of whitespace becomes one
                                            // "&nbsp;", so its original width is lost. Lines with
                                            // text keep every space, because the untrimmed line is
                                            // encoded. For example, "  Ready" becomes
                                            // "&nbsp;&nbsp;Ready".
                                            tempStr = "&nbsp;";
                                        }
                                    }
                                    else //It might be a blank line
                                    {
                                        tempStr = "&nbsp;";
                                    }

                                    // Lines are stored already HTML-encoded, so the consumer must
                                    // insert them as markup and not encode them again.
                                    _Console.ConsoleLines.Add(tempStr);
                                }
                            }
                        }
                    }
                }
                // Later reads return this same object without contacting the device again.
                return _Console;
            }

        }
        /// <summary>
        /// The TCP and UDP ports discovery stored for the device (its discovery record, found by IP address, as the
        /// security audit report reads them), in port order per type, each with its IANA description. Cached like
        /// the other lists; empty when discovery holds no record of the device.
        /// </summary>
        public List<OpenPort> OpenPortList
        {
            get
            {
                if (_OpenPortList == null)
                {
                    // Set before the database calls, so an exception leaves an empty list cached.
                    _OpenPortList = new List<OpenPort>();
                    // A new database object is created from the discovery connection string each
                    // time this cache is filled.
                    DiscoDB discoDB = new DiscoDB(_GS.DiscoDsn);
                    // The device is matched by the printer record's IP address, not by printer ID.
                    Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData data = discoDB.getDiscoveryDataByIPDecimal(_Printer.p_ipAddress);
                    // A null record means discovery never stored this address, so the list stays
                    // empty.
                    if (data != null)
                    {
                        // TCP ports are all added before UDP ports. Each port needs its own
                        // description lookup, so a device with many open ports causes as many
                        // extra database calls.
                        foreach (string portType in new string[] { "TCP", "UDP" })
                            foreach (int number in discoDB.GetOpenPortNumbers(data.PrimKey, portType))
                                _OpenPortList.Add(new OpenPort { Port = number.ToString(), Type = portType, Name = discoDB.GetPortDescription(number) });
                    }
                }
                return _OpenPortList;
            }
        }
        #endregion

        /// <summary>
        /// Without an HTTP context, for example in a background task, the language stays "en". The
        /// dictionary is loaded first because every getter uses it. The printer record supplies the
        /// addresses that identify the device to discovery.
        /// </summary>
        public SmartDeviceInfo(int printerID, CommunicationSystem comm)
        {
            // The dictionary is loaded first because the getters and helpers call it whenever they
            // localize text.
            _LangObj = LanguageDictionary.getInstance(_GS);

            // Only the out parameter needs this variable. Its value is not used afterward.
            string oidModelLang = "";
            // Outside a web request, such as in a background task, this check fails and _LangID
            // stays "en".
            if (System.Web.HttpContext.Current != null)
                _LangID = Common.getLanguageID(out oidModelLang, System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current);

            // Stored before the record is loaded, so this value, not the record's own ID, keys
            // every request table.
            _PrinterID = printerID;
            // The record is loaded from the printer ID. Its address fields fill _DiscoveryInfo in
            // the lines below.
            _Printer = new Printer(printerID);
            // The communication system is attached to the record before its fields are copied into
            // _DiscoveryInfo.
            _Printer.mCommunicationSystem = comm;
            // These five values travel with every query as the first element of the request list.
            _DiscoveryInfo.PrinterID = _Printer.p_printerID;
            _DiscoveryInfo.IPAddress = _Printer.p_ipAddress;
            _DiscoveryInfo.IPXAddress = _Printer.p_ipxAddress;
            _DiscoveryInfo.MACAddr = _Printer.p_macAddress;
            _DiscoveryInfo.SysObjID = _Printer.p_sysObjectID;
        }

        /// <summary>
        /// Clears the cached counters so the next read queries the device again. It returns the
        /// fresh list.
        /// </summary>
        public List<UsageCounter> RefreshUsageCounter()
        {
            // Only the counter cache is cleared. All other cached lists and the console keep their
            // first results.
            _UsageCounterList = null;
            // Reading the property runs the lazy fill again, so the caller gets a new list object,
            // not the old one changed in place.
            return this.UsageCounterList;
        }

        /// <summary>
        /// Returns true only for HP devices whose control-panel page answers within 4 seconds. In
        /// that case imageUrl points to the device's GIF endpoint; otherwise imageUrl stays empty.
        /// </summary>
        private bool IsImageUrlSupported(out string imageUrl)
        {
            // Set first so imageUrl is empty on every false return, including early exits and
            // caught exceptions.
            imageUrl = "";
            // Uses the global settings instance, the same one held in _GS.
            Device device = new Device(GlobalSettings.getInstance());
            // Only devices whose ManufacturerType is hp make a request. Every other device falls
            // through to return false.
            if (_Printer.ManufacturerType == ManufacturerType.hp)
            {
                string ipAddress = _Printer.p_ipAddress;

                // IPv6 literals must be bracketed inside a URL host, for example [fe80::1].
                string formattedIP = Common.isIPv6Address(ipAddress) ? "[" + ipAddress + "]" : ipAddress;
                // The HTTP configuration for the bracketed host builds the base URL. The page path
                // and the image path are both appended to it.
                string baseUrl = device.GetHttpConfiguration(formattedIP).CreateUrl();;
                // This control-panel page is only probed. The GIF endpoint built later is never
                // requested here.
                string pageUrl = baseUrl + "/hp/device/LCDispatcher?nav=hp.ControlPanel";

                // Use TLS 1.1 and TLS 1.2 (or above) when making request to HP printer
                ServicePointManager.SecurityProtocol |= (SecurityProtocolType)0x3f00;

                // A malformed URL throws here, before the try block, so that exception reaches the
                // caller.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(pageUrl));
                // The default credentials belong to the process or the impersonated user, not to
                // the web client.
                request.Credentials = CredentialCache.DefaultCredentials;
                // HttpWebRequest.Timeout is in milliseconds, so 4000 is the 4-second limit. A
                // timeout raises a WebException, which the InvalidOperationException handler
                // catches because WebException derives from it.
                request.Timeout = 4000;// 4 sec

                try
                {
                    // Only the first 512 bytes are read, to confirm the page responds; the content
                    // itself is not inspected.
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    // An error status such as 404 also raises a WebException from GetResponse, so
                    // this line runs only after a successful response.
                    System.IO.Stream responseStream = httpResponse.GetResponseStream();
                    byte[] data = new byte[512];
                    // One read of up to 512 bytes is enough to show the page answers. The byte
                    // count is not checked.
                    int count = responseStream.Read(data, 0, 512);
                    responseStream.Close();
                    httpResponse.Close();

                    // The image URL shares the page's scheme and host because both start from
                    // baseUrl.
                    imageUrl = baseUrl + "/hp/device/GIFServer?sendGIFData=gif";
                    return true;
                }
                catch (InvalidOperationException ioe)
                {
                    // Each handler logs the exception and falls through to return false. Exception
                    // types not listed here propagate to the Console getter.
                    string message = ioe.Message;
                    // The exception goes to the shared error log. The message copied above is not
                    // used again.
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ioe);
                }
                catch (NotSupportedException nse)
                {
                    string message = nse.Message;
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(nse);
                }
                catch (ArgumentException ae)
                {
                    string message = ae.Message;
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ae);
                }
                catch (System.IO.IOException ioe)
                {
                    string message = ioe.Message;
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ioe);
                }
            }
            // Reached by devices that are not hp and by requests that fail with a caught
            // exception. In both cases imageUrl is still empty.
            return false;
        }

        /// <summary>
        /// Returns resource keys rather than localized text, and unknown types map to
        /// "SDE_UNKNOWN". smtp returns the literal "SMTP", which is not a key. Keep the cases in
        /// step with GetProtocolString.
        /// </summary>
        private string GetProtocolSDEString(eChannelType channelType)
        {
            // Any channel type without a case returns this key unchanged.
            string returnVal = "SDE_UNKNOWN";
            // Each case maps one enum value to a dictionary key and does no lookup. The caller
            // stores the key for later translation.
            switch (channelType)
            {
                case eChannelType.other:
                    returnVal = "SDE_OTHER1";
                    break;
                case eChannelType.serial:
                    returnVal = "SDE_SERIAL_PORT";
                    break;
                case eChannelType.parallel:
                    returnVal = "SDE_PARALLEL_PORT";
                    break;
                case eChannelType.ieee1284Parallel:
                    returnVal = "SDE_IEEE_1284_PARALLEL";
                    break;
                case eChannelType.scsi:
                    returnVal = "SDE_SCSI_PORT";
                    break;
                case eChannelType.appletalk:
                    returnVal = "SDE_APPLETALK_PRINTER_ACCESS";
                    break;
                case eChannelType.lpdServer:
                    returnVal = "SDE_LPD_SERVER";
                    break;
                case eChannelType.netwarePrintQueue:
                    returnVal = "SDE_NETWARE_REMOTE_PRINTER";
                    break;
                case eChannelType.netwarePrintServer:
                    returnVal = "SDE_NETWARE_PRINT_SERVER";
                    break;
                case eChannelType.socket9100:
                    returnVal = "SDE_PORT_9100";
                    break;
                // other2 maps to the application-socket key, separate from the other case above.
                case eChannelType.other2:
                    returnVal = "SDE_APP_SOCKET";
                    break;
                case eChannelType.ftp:
                    returnVal = "SDE_FTP";
                    break;
                case eChannelType.tftp:
                    returnVal = "SDE_TFTP";
                    break;
                case eChannelType.dlclPort:
                    returnVal = "SDE_DLCLLC_PORT";
                    break;
                case eChannelType.ibm3270:
                    returnVal = "SDE_IBM_3270";
                    break;
                case eChannelType.ibm5250:
                    returnVal = "SDE_IBM_5250";
                    break;
                case eChannelType.fax:
                    returnVal = "SDE_FAX";
                    break;
                case eChannelType.ieee1394:
                    returnVal = "SDE_IEEE_1394";
                    break;
                case eChannelType.tcpTransport:
                    returnVal = "SDE_TCP_TRANSPORT";
                    break;
                case eChannelType.tcpPort170:
                    returnVal = "SDE_TCP_PORT_170";
                    break;
                case eChannelType.dceRemoteProc:
                    returnVal = "SDE_DCE_REMOTE_PROC";
                    break;
                case eChannelType.oncRemoteProc:
                    returnVal = "SDE_ONC_REMOTE_PROC";
                    break;
                case eChannelType.microsoftOLE:
                    returnVal = "SDE_MICROSOFT_OLE";
                    break;
                case eChannelType.namedPipe:
                    returnVal = "SDE_NAMED_PIPE";
                    break;
                case eChannelType.pcPrintPool:
                    returnVal = "SDE_PC_PRINT";
                    break;
                case eChannelType.smbLanManPrintQueue:
                    returnVal = "SDE_SERVER_MESSAGE_BLOCK";
                    break;
                case eChannelType.printingSystemsManager:
                    returnVal = "SDE_PRINTING_SYSTEMS_MANAGER";
                    break;
                case eChannelType.microsoftDLLAPI:
                    returnVal = "SDE_MICROSOFT_DLL_API";
                    break;
                case eChannelType.microsoftVXDAPI:
                    returnVal = "SDE_MICROSOFT_VXD_API";
                    break;
                case eChannelType.systemObjectManager:
                    returnVal = "SDE_SYSTEM_OBJECT_MANAGER";
                    break;
                case eChannelType.decLat:
                    returnVal = "SDE_DEC_LAT";
                    break;
                case eChannelType.npap:
                    returnVal = "SDE_NPAP";
                    break;
                case eChannelType.usb:
                    returnVal = "SDE_UNIVERSAL_SERIAL_BUS";
                    break;
                case eChannelType.irda:
                    returnVal = "SDE_INFRARED_DATA_ASSOC";
                    break;
                case eChannelType.printxchange:
                    returnVal = "SDE_PRINTXCHANGE";
                    break;
                case eChannelType.rawTcp:
                    returnVal = "SDE_RAW_TCP_PORT";
                    break;
                case eChannelType.biDirectionalTCP:
                    returnVal = "SDE_BIDIRECTIONAL_TCP_PORT";
                    break;
                case eChannelType.universalNetworkPrinting:
                    returnVal = "SDE_UNIVERSAL_NETWORK_PRINTING";
                    break;
                case eChannelType.appletalkDataStream:
                    returnVal = "SDE_APPLETALK_DATA_STREAM";
                    break;
                case eChannelType.spxSequencedPacketExchange:
                    returnVal = "SDE_SEQUENCED_PACKET_EXCHANGE";
                    break;
                case eChannelType.httpPort:
                    returnVal = "SDE_HTTP_PORT";
                    break;
                case eChannelType.ndps:
                    returnVal = "SDE_NDPS";
                    break;
                case eChannelType.internetPrintingProtocol:
                    returnVal = "SDE_INTERNET_PRINTING_PROTOCOL";
                    break;
                // The one case that returns plain text instead of a key. A consumer that
                // translates the Interface field will look up "SMTP" as a key.
                case eChannelType.smtp:
                    returnVal = "SMTP";
                    break;
                case eChannelType.wsPrintService:
                    returnVal = "SDE_WSPRINT_SERVICE";
                    break;
            }
            // The result is a key, or "SMTP", and never localized text.
            return returnVal;
        }

        /// <summary>
        /// Turns the detailed service-status bit mask into a comma-separated list of localized
        /// phrases.
        /// </summary>
        private string GetSupportedServiceStatus(eServiceDetailStatus status)
        {
            // With no bits set, no phrase is added and this empty string is returned unchanged,
            // because the trim below runs only at length 2 or more.
            string returnVal = "";
            // Each set bit adds its own phrase, in the order of these checks rather than by bit
            // value. For example, 0x1 | 0x8 yields the hardware phrase, then the not-enabled
            // phrase. Several bits share the same communication-fault key, so that phrase can
            // appear more than once.
            if (((int)status & 0x0800) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_COMMUNICATION_FAULT_DETECTED") + ", ";
            // Each test uses a separate if, so bits are independent and any mix of them adds one
            // phrase per set bit.
            if (((int)status & 0x1000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_COMMUNICATION_MANUALLY_DISABLED") + ", ";
            if (((int)status & 0x20000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_CRITICAL_FAULT_IMPACTING") + ", ";
            if (((int)status & 0x10000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_COMMUNICATION_FAULT_DETECTED") + ", ";
            // 0x4 and 0x1 use two different hardware keys, so a status with both bits gives two
            // hardware phrases.
            if (((int)status & 0x4) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REQUIRED_HARDWARE_NOT1") + ", ";
            // A set ready bit adds its phrase even when fault bits are set too. For example,
            // 0x80000 | 0x8 gives the ready phrase, then the not-enabled phrase.
            if (((int)status & 0x0080000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_READY") + ", ";
            if (((int)status & 0x40000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_NONCRITICAL_FAULT_MAY") + ", ";
            if (((int)status & 0x200) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_NOT_REGISTERED") + ", ";
            if (((int)status & 0x100) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_PROXY_MODE_ONLY") + ", ";
            if (((int)status & 0x20) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REBOOT_REQUIRED_DISABLE") + ", ";
            if (((int)status & 0x10) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REBOOT_REQUIRED_ENABLE") + ", ";
            if (((int)status & 0x400) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REGISTERED_BUT_NOT") + ", ";
            if (((int)status & 0x8000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_COMMUNICATION_FAULT_DETECTED") + ", ";
            if (((int)status & 0x2000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REGISTRATION_REJECTED_ALREADY") + ", ";
            if (((int)status & 0x4000) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REGISTRATION_REJECTED_INVALID") + ", ";
            // The 0x1 test comes after the registration tests, so its phrase appears late in the
            // output even though it is the lowest bit.
            if (((int)status & 0x1) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REQUIRED_HARDWARE_NOT") + ", ";
            if (((int)status & 0x2) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_REQUIRED_SOFTWARE_NOT") + ", ";
            if (((int)status & 0x80) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_SERVICE_NOT_PROPERLY") + ", ";
            if (((int)status & 0x40) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_SERVICE_NOT_STARTED") + ", ";
            // The last check. A status with only 0x8 gives one phrase plus ", ", and the trim
            // below leaves just the phrase.
            if (((int)status & 0x8) > 0)
                returnVal += _LangObj.getString(_LangID, "SDE_SERVICE_NOT_ENABLED") + ", ";

            // Drops the ", " left after the last phrase appended above.
            return returnVal.Length >= 2 ? returnVal.Substring(0, returnVal.Length - 2) : returnVal;
        }

        /// <summary>
        /// Maps a language family to localized text; unmatched families fall back to the
        /// unidentified-interpreter text. printerJobLanguage reuses the printer-control-language
        /// text.
        /// </summary>
        private string GetLangFamilyString(ePrtInterpreterLangFamily langFamily)
        {
            // The fallback is looked up before the switch, so families without a case show the
            // unidentified-interpreter text.
            string returnVal = _LangObj.getString(_LangID, "SDE_UNIDENTIFIED_PDL_INTERPRETER");

            // Each case replaces the fallback with one localized lookup. The caller uses this
            // result only when the device sent no description.
            switch (langFamily)
            {
                // The two unidentified variants use different keys. Variant A uses the same key as
                // the fallback, so it looks the same as an unlisted family.
                case ePrtInterpreterLangFamily.unidentifiedPDLInterpreterB:
                    returnVal = _LangObj.getString(_LangID, "SDE_UNDEFINED_PDL_INTERPRETER");
                    break;
                // Same key as the default above, so this case changes nothing in the result.
                case ePrtInterpreterLangFamily.unidentifiedPDLInterpreterA:
                    returnVal = _LangObj.getString(_LangID, "SDE_UNIDENTIFIED_PDL_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.printerControlLanguage:
                    returnVal = _LangObj.getString(_LangID, "SDE_PRINTER_CONTROL_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.automaticPDLsensing:
                    returnVal = _LangObj.getString(_LangID, "SDE_AUTOMATIC_PDL_SENSING");
                    break;
                case ePrtInterpreterLangFamily.usDoDC4Messages:
                    returnVal = _LangObj.getString(_LangID, "SDE_US_DOD_C4");
                    break;
                case ePrtInterpreterLangFamily.usDoDCALSColorEPS:
                    returnVal = _LangObj.getString(_LangID, "SDE_US_DOD_CALS1");
                    break;
                case ePrtInterpreterLangFamily.usDoDCALSColorTIFF:
                    returnVal = _LangObj.getString(_LangID, "SDE_US_DOD_CALS2");
                    break;
                case ePrtInterpreterLangFamily.canonPSI:
                    returnVal = _LangObj.getString(_LangID, "SDE_CANON_PRINT_SYSTEMS");
                    break;
                case ePrtInterpreterLangFamily.cCITTFacsimile:
                    returnVal = _LangObj.getString(_LangID, "SDE_CCITT_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.computerGraphicsMetafileCGM:
                    returnVal = _LangObj.getString(_LangID, "SDE_COMPUTER_GRAPHICS_METAFILE");
                    break;
                case ePrtInterpreterLangFamily.epsonESCVII:
                    returnVal = _LangObj.getString(_LangID, "SDE_MAGNUM_CODEV_IMAGE");
                    break;
                case ePrtInterpreterLangFamily.commonPrinterAccessApplicationCPA:
                    returnVal = _LangObj.getString(_LangID, "SDE_COMMON_PRINTER_ACCESS");
                    break;
                case ePrtInterpreterLangFamily.diDDocumentProcessing:
                    returnVal = _LangObj.getString(_LangID, "SDE_DIGITAL_DOCUMENT_INTERCHANGE");
                    break;
                case ePrtInterpreterLangFamily.digitalAppliedSciProgrammature:
                    returnVal = _LangObj.getString(_LangID, "SDE_DIGITAL_ANSICOMPLIANT_PRINTING");
                    break;
                case ePrtInterpreterLangFamily.diagnosticHexDump:
                    returnVal = _LangObj.getString(_LangID, "SDE_DIAGNOSTIC_HEX_DUMP");
                    break;
                case ePrtInterpreterLangFamily.documentOptionCommands:
                    returnVal = _LangObj.getString(_LangID, "SDE_DOCUMENT_OPTION_COMMANDS");
                    break;
                case ePrtInterpreterLangFamily.dataStreamCompatibleProgramming:
                    returnVal = _LangObj.getString(_LangID, "SDE_DATA_STREAM_COMPATIBLE");
                    break;
                case ePrtInterpreterLangFamily.epsonStandardCode:
                    returnVal = _LangObj.getString(_LangID, "SDE_EPSON_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.epsonESCP:
                    returnVal = _LangObj.getString(_LangID, "SDE_EPSONS_ESCAPEP_PDL");
                    break;
                case ePrtInterpreterLangFamily.extendedCommandLanguage:
                    returnVal = _LangObj.getString(_LangID, "SDE_EXTENDED_COMMAND_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.fujitsuGL:
                    returnVal = _LangObj.getString(_LangID, "SDE_FUJITSU_PRINTER_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.hpgl:
                    returnVal = _LangObj.getString(_LangID, "SDE_HEWLETTPACKARD_GRAPHICS_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.imagingDeviceProtocol:
                    returnVal = _LangObj.getString(_LangID, "SDE_IMAGING_DEVICE_PROTOCOL");
                    break;
                case ePrtInterpreterLangFamily.printronixCoLinePrinter:
                    returnVal = _LangObj.getString(_LangID, "SDE_PRINTRONIX_CORP_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.impressPageDescription:
                    returnVal = _LangObj.getString(_LangID, "SDE_IMPRESS_PAGE_DESCRIPTION");
                    break;
                case ePrtInterpreterLangFamily.intermecPrinterLanguage:
                    returnVal = _LangObj.getString(_LangID, "SDE_INTERMEC_PRINTER_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.interPrint:
                    returnVal = _LangObj.getString(_LangID, "SDE_OBREFEN_INTERPRESS_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.intelligentPrinterDataStreamIPDS:
                    returnVal = _LangObj.getString(_LangID, "SDE_INTELLIGENT_PRINTER_DATA");
                    break;
                case ePrtInterpreterLangFamily.iSO6429AnsiEscProControl:
                    returnVal = _LangObj.getString(_LangID, "SDE_ISO_6429COMPLIANT_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.jointPhotographicsExpertsGroupJPEG:
                    returnVal = _LangObj.getString(_LangID, "SDE_JOINT_PHOTOGRAPHIC_EXPERTS");
                    break;
                case ePrtInterpreterLangFamily.lineConditionedData:
                    returnVal = _LangObj.getString(_LangID, "SDE_LINE_CONDITIONED_DATA");
                    break;
                case ePrtInterpreterLangFamily.linePrinter:
                    returnVal = _LangObj.getString(_LangID, "SDE_TRADITIONAL_LINE_PRINTER");
                    break;
                case ePrtInterpreterLangFamily.linematrixPrinterInterpreter:
                    returnVal = _LangObj.getString(_LangID, "SDE_LINEMATRIX_PRINTER_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.lbpImageProcessingSystem:
                    returnVal = _LangObj.getString(_LangID, "SDE_LBP_IMAGE_PROCESSING");
                    break;
                case ePrtInterpreterLangFamily.oldDiagnosticPrimePrinterLanguageV3:
                    returnVal = _LangObj.getString(_LangID, "SDE_EARLY_DECPPL3_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.mixedObjectDocument:
                    returnVal = _LangObj.getString(_LangID, "SDE_MIXED_OBJECT_DOCUMENT");
                    break;
                case ePrtInterpreterLangFamily.nECSerialPrinterMode:
                    returnVal = _LangObj.getString(_LangID, "SDE_NEC_SERIAL_PRINTER");
                    break;
                case ePrtInterpreterLangFamily.usDoDNIRSMessagesPage:
                    returnVal = _LangObj.getString(_LangID, "SDE_US_DOD_NIRS");
                    break;
                case ePrtInterpreterLangFamily.networkPrinterAlliance:
                    returnVal = _LangObj.getString(_LangID, "SDE_NETWORK_PRINTER_ALLIANCE");
                    break;
                case ePrtInterpreterLangFamily.nECPagePrinterMode:
                    returnVal = _LangObj.getString(_LangID, "SDE_NEC_PAGE_PRINTER");
                    break;
                case ePrtInterpreterLangFamily.pagePrinterAdvanced:
                    returnVal = _LangObj.getString(_LangID, "SDE_PAGE_PRINTER_ADVANCED");
                    break;
                // A family sharing another family's key shows the same text. The two cannot be
                // told apart in the description.
                case ePrtInterpreterLangFamily.printerJobLanguage:
                    returnVal = _LangObj.getString(_LangID, "SDE_PRINTER_CONTROL_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.extendedPrinterControl:
                    returnVal = _LangObj.getString(_LangID, "SDE_EXTENDED_PRINTER_CONTROL");
                    break;
                case ePrtInterpreterLangFamily.portableDocumentFormat:
                    returnVal = _LangObj.getString(_LangID, "SDE_PORTABLE_DOCUMENT_FORMAT");
                    break;
                case ePrtInterpreterLangFamily.prescribe:
                    returnVal = _LangObj.getString(_LangID, "SDE_PDS_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.dP201:
                    returnVal = _LangObj.getString(_LangID, "SDE_DOT_MATRIX_PRINTER");
                    break;
                case ePrtInterpreterLangFamily.peripheralJobLanguage:
                    returnVal = _LangObj.getString(_LangID, "SDE_PERIPHERAL_JOB_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.personalPrinterDataStreamEPSONESCP2:
                    returnVal = _LangObj.getString(_LangID, "SDE_PERSONAL_PRINTER_DATA");
                    break;
                case ePrtInterpreterLangFamily.prescribePageDescription:
                    returnVal = _LangObj.getString(_LangID, "SDE_PRESCRIBE_PAGE_DESCRIPTION");
                    break;
                // postscript and postscriptLanguage below use different keys, so the two families
                // can show different text.
                case ePrtInterpreterLangFamily.postscript:
                    returnVal = _LangObj.getString(_LangID, "SDE_POSTSCRIPT_TM_LANGUAGE");
                    break;
                case ePrtInterpreterLangFamily.postscriptLanguage:
                    returnVal = _LangObj.getString(_LangID, "SDE_POSTSCRIPT_LANGUAGE_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.quicQualityInformation:
                    returnVal = _LangObj.getString(_LangID, "SDE_QUIC_QUALITY_INFORMATION");
                    break;
                case ePrtInterpreterLangFamily.remoteGraphicsInstructionRG:
                    returnVal = _LangObj.getString(_LangID, "SDE_REMOTE_GRAPHICS_INSTRUCTION");
                    break;
                case ePrtInterpreterLangFamily.ricohRDyP:
                    returnVal = _LangObj.getString(_LangID, "SDE_RICOH_PAGE_DESCRIPTION");
                    break;
                case ePrtInterpreterLangFamily.snaLU5CharString:
                    returnVal = _LangObj.getString(_LangID, "SDE_SNA_CHARACTER_STRING");
                    break;
                case ePrtInterpreterLangFamily.serviceSimpleTextInterpreter:
                    returnVal = _LangObj.getString(_LangID, "SDE_SIMPLE_TEXT_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.tI293:
                    returnVal = _LangObj.getString(_LangID, "SDE_ISO_10180COMPLIANT_STANDARD");
                    break;
                case ePrtInterpreterLangFamily.tektronixCoPlotInterpreter:
                    returnVal = _LangObj.getString(_LangID, "SDE_TEKTRONIX_CORP_INTERPRETER");
                    break;
                case ePrtInterpreterLangFamily.taggedImageFile:
                    returnVal = _LangObj.getString(_LangID, "SDE_TAGGED_IMAGE_FILE");
                    break;
                case ePrtInterpreterLangFamily.transportIndependentPrinterSystem:
                    returnVal = _LangObj.getString(_LangID, "SDE_TRANSPORT_INDEPENDENT_PRINTER");
                    break;
                case ePrtInterpreterLangFamily.unitedBarcodeIndustriesDPL2000:
                    returnVal = _LangObj.getString(_LangID, "SDE_UNITED_BARCODE_INDUSTRIES1");
                    break;
                case ePrtInterpreterLangFamily.unitedBarcodeIndustriesDPL:
                    returnVal = _LangObj.getString(_LangID, "SDE_UNITED_BARCODE_INDUSTRIES");
                    break;
                case ePrtInterpreterLangFamily.windowsPrintingSystem:
                    returnVal = _LangObj.getString(_LangID, "SDE_WINDOWS_PRINTING_SYSTEM");
                    break;
                case ePrtInterpreterLangFamily.obrefenEscapeSequences:
                    returnVal = _LangObj.getString(_LangID, "SDE_OBREFEN_ESCAPE_SEQUENCES");
                    break;
                case ePrtInterpreterLangFamily.obrefenJobControl:
                    returnVal = _LangObj.getString(_LangID, "SDE_OBREFEN_JOB_CONTROL");
                    break;
            }
            // May be null only if the dictionary returns null. The caller replaces null with an
            // empty string.
            return returnVal;
        }

        /// <summary>
        /// Localized counterpart of GetProtocolSDEString with the same cases. smtp is returned
        /// untranslated.
        /// </summary>
        private string GetProtocolString(eChannelType channelType)
        {
            // The default is looked up on every call, so a matched type causes a second dictionary
            // lookup that overwrites it.
            string returnVal = _LangObj.getString(_LangID, "SDE_UNKNOWN");
            // The cases match GetProtocolSDEString one for one. The difference is that each key is
            // translated here.
            switch (channelType)
            {
                case eChannelType.other:
                    returnVal = _LangObj.getString(_LangID, "SDE_OTHER1");
                    break;
                case eChannelType.serial:
                    returnVal = _LangObj.getString(_LangID, "SDE_SERIAL_PORT");
                    break;
                case eChannelType.parallel:
                    returnVal = _LangObj.getString(_LangID, "SDE_PARALLEL_PORT");
                    break;
                case eChannelType.ieee1284Parallel:
                    returnVal = _LangObj.getString(_LangID, "SDE_IEEE_1284_PARALLEL");
                    break;
                case eChannelType.scsi:
                    returnVal = _LangObj.getString(_LangID, "SDE_SCSI_PORT");
                    break;
                case eChannelType.appletalk:
                    returnVal = _LangObj.getString(_LangID, "SDE_APPLETALK_PRINTER_ACCESS");
                    break;
                case eChannelType.lpdServer:
                    returnVal = _LangObj.getString(_LangID, "SDE_LPD_SERVER");
                    break;
                case eChannelType.netwarePrintQueue:
                    returnVal = _LangObj.getString(_LangID, "SDE_NETWARE_REMOTE_PRINTER");
                    break;
                case eChannelType.netwarePrintServer:
                    returnVal = _LangObj.getString(_LangID, "SDE_NETWARE_PRINT_SERVER");
                    break;
                case eChannelType.socket9100:
                    returnVal = _LangObj.getString(_LangID, "SDE_PORT_9100");
                    break;
                case eChannelType.other2:
                    returnVal = _LangObj.getString(_LangID, "SDE_APP_SOCKET");
                    break;
                case eChannelType.ftp:
                    returnVal = _LangObj.getString(_LangID, "SDE_FTP");
                    break;
                case eChannelType.tftp:
                    returnVal = _LangObj.getString(_LangID, "SDE_TFTP");
                    break;
                case eChannelType.dlclPort:
                    returnVal = _LangObj.getString(_LangID, "SDE_DLCLLC_PORT");
                    break;
                case eChannelType.ibm3270:
                    returnVal = _LangObj.getString(_LangID, "SDE_IBM_3270");
                    break;
                case eChannelType.ibm5250:
                    returnVal = _LangObj.getString(_LangID, "SDE_IBM_5250");
                    break;
                case eChannelType.fax:
                    returnVal = _LangObj.getString(_LangID, "SDE_FAX");
                    break;
                case eChannelType.ieee1394:
                    returnVal = _LangObj.getString(_LangID, "SDE_IEEE_1394");
                    break;
                case eChannelType.tcpTransport:
                    returnVal = _LangObj.getString(_LangID, "SDE_TCP_TRANSPORT");
                    break;
                case eChannelType.tcpPort170:
                    returnVal = _LangObj.getString(_LangID, "SDE_TCP_PORT_170");
                    break;
                case eChannelType.dceRemoteProc:
                    returnVal = _LangObj.getString(_LangID, "SDE_DCE_REMOTE_PROC");
                    break;
                case eChannelType.oncRemoteProc:
                    returnVal = _LangObj.getString(_LangID, "SDE_ONC_REMOTE_PROC");
                    break;
                case eChannelType.microsoftOLE:
                    returnVal = _LangObj.getString(_LangID, "SDE_MICROSOFT_OLE");
                    break;
                case eChannelType.namedPipe:
                    returnVal = _LangObj.getString(_LangID, "SDE_NAMED_PIPE");
                    break;
                case eChannelType.pcPrintPool:
                    returnVal = _LangObj.getString(_LangID, "SDE_PC_PRINT");
                    break;
                case eChannelType.smbLanManPrintQueue:
                    returnVal = _LangObj.getString(_LangID, "SDE_SERVER_MESSAGE_BLOCK");
                    break;
                case eChannelType.printingSystemsManager:
                    returnVal = _LangObj.getString(_LangID, "SDE_PRINTING_SYSTEMS_MANAGER");
                    break;
                case eChannelType.microsoftDLLAPI:
                    returnVal = _LangObj.getString(_LangID, "SDE_MICROSOFT_DLL_API");
                    break;
                case eChannelType.microsoftVXDAPI:
                    returnVal = _LangObj.getString(_LangID, "SDE_MICROSOFT_VXD_API");
                    break;
                case eChannelType.systemObjectManager:
                    returnVal = _LangObj.getString(_LangID, "SDE_SYSTEM_OBJECT_MANAGER");
                    break;
                case eChannelType.decLat:
                    returnVal = _LangObj.getString(_LangID, "SDE_DEC_LAT");
                    break;
                case eChannelType.npap:
                    returnVal = _LangObj.getString(_LangID, "SDE_NPAP");
                    break;
                case eChannelType.usb:
                    returnVal = _LangObj.getString(_LangID, "SDE_UNIVERSAL_SERIAL_BUS");
                    break;
                case eChannelType.irda:
                    returnVal = _LangObj.getString(_LangID, "SDE_INFRARED_DATA_ASSOC");
                    break;
                case eChannelType.printxchange:
                    returnVal = _LangObj.getString(_LangID, "SDE_PRINTXCHANGE");
                    break;
                case eChannelType.rawTcp:
                    returnVal = _LangObj.getString(_LangID, "SDE_RAW_TCP_PORT");
                    break;
                case eChannelType.biDirectionalTCP:
                    returnVal = _LangObj.getString(_LangID, "SDE_BIDIRECTIONAL_TCP_PORT");
                    break;
                case eChannelType.universalNetworkPrinting:
                    returnVal = _LangObj.getString(_LangID, "SDE_UNIVERSAL_NETWORK_PRINTING");
                    break;
                case eChannelType.appletalkDataStream:
                    returnVal = _LangObj.getString(_LangID, "SDE_APPLETALK_DATA_STREAM");
                    break;
                case eChannelType.spxSequencedPacketExchange:
                    returnVal = _LangObj.getString(_LangID, "SDE_SEQUENCED_PACKET_EXCHANGE");
                    break;
                case eChannelType.httpPort:
                    returnVal = _LangObj.getString(_LangID, "SDE_HTTP_PORT");
                    break;
                case eChannelType.ndps:
                    returnVal = _LangObj.getString(_LangID, "SDE_NDPS");
                    break;
                case eChannelType.internetPrintingProtocol:
                    returnVal = _LangObj.getString(_LangID, "SDE_INTERNET_PRINTING_PROTOCOL");
                    break;
                // Left untranslated here as in the key-returning version, so this label is the
                // same in every language.
                case eChannelType.smtp:
                    returnVal = "SMTP";
                    break;
                case eChannelType.wsPrintService:
                    returnVal = _LangObj.getString(_LangID, "SDE_WSPRINT_SERVICE");
                    break;
            }
            // PrintProtocolList stores this text directly as the protocol label.
            return returnVal;
        }

        /// <summary>
        /// Get information on the device's energy usage.
        /// </summary>
        public PowerUsageInfo GetPowerUsageData()
        {
            // Not cached. Every call sends a new power query to the device.
            Hashtable discoveryInfoTable = new Hashtable();
            ArrayList discoveryInfoList = new ArrayList();
            discoveryInfoList.Add(_DiscoveryInfo);
            discoveryInfoTable.Add(_PrinterID, discoveryInfoList);

            // Power data has its own subsystem type. The request shape is the same as in the
            // property getters.
            long subSystemType = 18014398509481984L;
            // The device-info object is fetched and cleaned up within this call, as in the
            // property getters.
            CXrxDeviceInfo xrxDeviceInfo = CWWLib.Common.getDeviceInfo(_GS);
            xrxDeviceInfo.GetDeviceInfo(ref discoveryInfoTable, subSystemType);
            xrxDeviceInfo.Cleanup();
            // Only the first power-usage entry in the response is used.
            PowerUsageDetails powerCompliance = discoveryInfoList.OfType<PowerUsageDetails>().FirstOrDefault();

            // With no power entry in the response, the method returns null, so callers must check
            // before use.
            if (powerCompliance != null)
            {
                // Meter values and the poll date are copied without conversion.
                var powerUsageInfo = new PowerUsageInfo();
                powerUsageInfo.CurrentMonthUsage = powerCompliance.CurrentMonthMeter;
                powerUsageInfo.PreviousMonthUsage = powerCompliance.PreviousMonthMeter;
                powerUsageInfo.LifeTimeUsage = powerCompliance.LifeTimeMeter;
                // The reading's time comes from the device entry, not from when this method runs.
                powerUsageInfo.PollDate = powerCompliance.PollDate;

                // PowerStateLog is read with no null check, so the power entry must carry a state
                // log or this block throws.
                var previousMonthState = new CumulativeTimeInStatePreviousMonth();
                // Each value is stored as seconds, and the struct's Time properties format it
                // later.
                previousMonthState.Idle = powerCompliance.PowerStateLog.IdleTimeInSocondsPreviousMonth;
                previousMonthState.Hibernate = powerCompliance.PowerStateLog.HibernateTimeInSocondsPreviousMonth;
                previousMonthState.LowPower = powerCompliance.PowerStateLog.LowPowerInSocondsPreviousMonth;
                previousMonthState.MarkAndScan = powerCompliance.PowerStateLog.MarkAndScanTimeInSocondsPreviousMonth;
                previousMonthState.Mark = powerCompliance.PowerStateLog.MarkTimeInSocondsPreviousMonth;
                previousMonthState.Scan = powerCompliance.PowerStateLog.ScanTimeInSocondsPreviousMonth;
                previousMonthState.Sleep = powerCompliance.PowerStateLog.SleepTimeInSocondsPreviousMonth;

                // The current-month struct is filled in the same field order as the previous
                // month.
                var currentMonthState = new CumulativeTimeInStateCurrentMonth();
                currentMonthState.Idle = powerCompliance.PowerStateLog.IdleTimeInSocondsCurrentMonth;
                currentMonthState.Hibernate = powerCompliance.PowerStateLog.HibernateTimeInSocondsCurrentMonth;
                currentMonthState.LowPower = powerCompliance.PowerStateLog.LowPowerTimeInSocondsCurrentMonth;
                currentMonthState.MarkAndScan = powerCompliance.PowerStateLog.MarkAndScanTimeInSocondsCurrentMonth;
                currentMonthState.Mark = powerCompliance.PowerStateLog.MarkTimeInSocondsCurrentMonth;
                currentMonthState.Scan = powerCompliance.PowerStateLog.ScanTimeInSocondsCurrentMonth;
                currentMonthState.Sleep = powerCompliance.PowerStateLog.SleepTimeInSocondsCurrentMonth;

                // Both are structs, so these assignments store copies. Changing the local
                // variables afterward would not affect powerUsageInfo.
                powerUsageInfo.PrevoiusMonthTimeInState = previousMonthState;
                powerUsageInfo.CurrentMonthTimeInState = currentMonthState;

                // TimeOuts stays null when the device reports none. Each value is shown with the
                // localized seconds unit, for example "60 seconds".
                if ((powerCompliance.TimeOuts != null) && (powerCompliance.TimeOuts.Count > 0))
                {
                    // The Select below produces the list that is kept, one TimeOuts per device
                    // timeout in the same order.
                    powerUsageInfo.TimeOuts = new List<TimeOuts>();
                    powerUsageInfo.TimeOuts = powerCompliance.TimeOuts
                        .Select(timeout => new TimeOuts{ Label = timeout.Label, Value = string.Format("{0} {1}", timeout.Value, _LangObj.getString(_LangID, "SDE_SECONDS")) }).ToList();
                }

                // Callers get a new object each time. Nothing is stored on this instance.
                return powerUsageInfo;
            } 

            // Null here means the response held no power entry.
            return null;
        }

        /// <summary>
        /// Result of GetPowerUsageData. Meter values are copied as the device reports them, and
        /// PollDate records when the reading was taken.
        /// </summary>
        public class PowerUsageInfo
        {
            /// <summary>
            /// The three meter fields hold the device's values as long integers with no unit
            /// attached.
            /// </summary>
            public long CurrentMonthUsage { get; set; }
            public long PreviousMonthUsage { get; set; }
            public long LifeTimeUsage { get; set; }
            /// <summary>
            /// Taken from the device entry's PollDate.
            /// </summary>
            public DateTime PollDate { get; set; }
            /// <summary>
            /// A struct, so reading this property returns a copy. The formatting getters then write
            /// scratch fields on that copy only.
            /// </summary>
            public CumulativeTimeInStatePreviousMonth PrevoiusMonthTimeInState { get; set; }
            public CumulativeTimeInStateCurrentMonth CurrentMonthTimeInState { get; set; }
            /// <summary>
            /// Null unless the device reported at least one timeout. Each Value already ends with
            /// the localized seconds unit.
            /// </summary>
            public List<TimeOuts> TimeOuts { get; set; }
        }

        /// <summary>
        /// Holds seconds spent in each power state for the previous month. The raw getters are
        /// private, so callers only see the formatted strings below. Each Time getter writes the
        /// timeSpan and hours fields while it formats.
        /// </summary>
        public struct CumulativeTimeInStatePreviousMonth
        {
            /// <summary>
            /// The seven state durations are raw seconds, and their getters are private. Outside
            /// code reads them only through the formatted Time properties.
            /// </summary>
            private double idle;
            private double scan;
            private double mark;
            private double markAndScan;
            private double lowPower;
            private double sleep;
            private double hibernate;
            /// <summary>
            /// Scratch fields written by the Time getters while they format. They are not part of
            /// the stored data.
            /// </summary>
            TimeSpan timeSpan;
            int hours;

            /// <summary>
            /// Public setters with private getters, so outside code can write raw seconds but not
            /// read them back.
            /// </summary>
            public double Idle { private get { return idle; } set { idle = value; } }
            public double Scan { private get { return scan; } set { scan = value; } }
            public double Mark { private get { return mark; } set { mark = value; } }
            public double MarkAndScan { private get { return markAndScan; } set { markAndScan = value; } }
            public double LowPower { private get { return lowPower; } set { lowPower = value; } }
            public double Sleep { private get { return sleep; } set { sleep = value; } }
            public double Hibernate { private get { return hibernate; } set { hibernate = value; } }
            /// <summary>
            /// Formats seconds as total hours, minutes and seconds, with days folded into the hour
            /// count so the hour field can pass 24. For example, 90061 seconds is 1 day, 1 h, 1
            /// min, 1 s, so hours = 24 and the result is "025:01:01". A stored value of -1 is shown
            /// as "000:00:00". Hours are padded to at least three digits and minutes and seconds to
            /// two.
            /// </summary>
            public string IdleTime { get { timeSpan = TimeSpan.FromSeconds(this.Idle == -1 ? 0 : this.Idle); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            /// <summary>
            /// Same formatting as IdleTime, applied to scan seconds. For example, 59 seconds gives
            /// "000:00:59".
            /// </summary>
            public string ScanTime { get { timeSpan = TimeSpan.FromSeconds(this.Scan == -1 ? 0 : this.Scan); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string MarkTime { get { timeSpan = TimeSpan.FromSeconds(this.Mark == -1 ? 0 : this.Mark); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string MarkAndScanTime { get { timeSpan = TimeSpan.FromSeconds(this.MarkAndScan == -1 ? 0 : this.MarkAndScan); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string LowPowerTime { get { timeSpan = TimeSpan.FromSeconds(this.LowPower == -1 ? 0 : this.LowPower); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string SleepTime { get { timeSpan = TimeSpan.FromSeconds(this.Sleep == -1 ? 0 : this.Sleep); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string HibernateTime { get { timeSpan = TimeSpan.FromSeconds(this.Hibernate == -1 ? 0 : this.Hibernate); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
        }

        /// <summary>
        /// Holds seconds spent in each power state for the current month. It mirrors the
        /// previous-month struct field for field, so keep the two in step when a state is added.
        /// </summary>
        public struct CumulativeTimeInStateCurrentMonth
        {
            /// <summary>
            /// Same layout as the previous-month struct. GetPowerUsageData fills it from the
            /// current-month log values.
            /// </summary>
            private double idle;
            private double scan;
            private double mark;
            private double markAndScan;
            private double lowPower;
            private double sleep;
            private double hibernate;
            /// <summary>
            /// Scratch fields used only while a Time getter formats, as in the previous-month
            /// struct.
            /// </summary>
            TimeSpan timeSpan;
            int hours;

            /// <summary>
            /// Write-only from outside, like the previous-month setters.
            /// </summary>
            public double Idle { private get { return idle; } set { idle = value; } }
            public double Scan { private get { return scan; } set { scan = value; } }
            public double Mark { private get { return mark; } set { mark = value; } }
            public double MarkAndScan { private get { return markAndScan; } set { markAndScan = value; } }
            public double LowPower { private get { return lowPower; } set { lowPower = value; } }
            public double Sleep { private get { return sleep; } set { sleep = value; } }
            public double Hibernate { private get { return hibernate; } set { hibernate = value; } }
            /// <summary>
            /// Same formatting as the previous-month struct. For example, 3725 seconds gives
            /// "001:02:05", and -1 is shown as zero.
            /// </summary>
            public string IdleTime { get { timeSpan = TimeSpan.FromSeconds(this.Idle == -1 ? 0 : this.Idle); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            /// <summary>
            /// Same formatting for scan seconds. For example, 7200 seconds gives "002:00:00".
            /// </summary>
            public string ScanTime { get { timeSpan = TimeSpan.FromSeconds(this.Scan == -1 ? 0 : this.Scan); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string MarkTime { get { timeSpan = TimeSpan.FromSeconds(this.Mark == -1 ? 0 : this.Mark); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string MarkAndScanTime { get { timeSpan = TimeSpan.FromSeconds(this.MarkAndScan == -1 ? 0 : this.MarkAndScan); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string LowPowerTime { get { timeSpan = TimeSpan.FromSeconds(this.LowPower == -1 ? 0 : this.LowPower); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string SleepTime { get { timeSpan = TimeSpan.FromSeconds(this.Sleep == -1 ? 0 : this.Sleep); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
            public string HibernateTime { get { timeSpan = TimeSpan.FromSeconds(this.Hibernate == -1 ? 0 : this.Hibernate); if (timeSpan.Days > 0) { hours = timeSpan.Days * 24; } return string.Format("{0:D3}:{1:D2}:{2:D2}", hours + timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds); } }
        }

        /// <summary>
        /// A timeout label paired with its display-ready value, which already includes the unit.
        /// </summary>
        public struct TimeOuts
        {
            /// <summary>
            /// Label comes straight from the device entry, while Value is built by
            /// GetPowerUsageData with the unit added.
            /// </summary>
            public string Label { get; set; }
            public string Value { get; set; }
        }
    }
}
