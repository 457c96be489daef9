namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Group IDs for special purpose built-in device groups.
    /// </summary>
    /// <remarks>
    /// IMPORTANT!!! This enum must be kept in synch with CWWApp's CWWAppLib.GroupIDType enum. 
    /// Must follow requirements of CSharpDisco.copyCwwLib() call in CSharpDisco.compileCode() which
    /// calls CWWApp's copyEnumFile to copy source code of the enum to this project and embed it in the custom
    /// discovery dll.
    /// </remarks>
    public enum GroupIDType
    {
        /// <summary>No parent</summary>
        NoParent = -1,

        /// <summary>New, unconfigured device group exists for brand new devices.</summary>
        New = 0,

        /// <summary>Built-in Error group, used with eventing.</summary>
        Error = 1,

        /// <summary>Special Unconfigured built-in device group exists for devices that were discovered, though not added via...</summary>
        /// <remarks>the Add Device feature. Once the device has been configured, it is moved to the Normal group.</remarks>
        Unconfigured = 2,

        /// <summary>Built-in All device group that is all-inclusive for all discovered devices.</summary>
        All = 3,

        /// <summary>Newly discovered according to some discovery time range.</summary>
        NewlyDiscovered = 4,

        /// <summary>Obrefen Services Manager Groups</summary>
        ObrefenServicesGroups = 5,

        /// <summary>Possible Dispatch Opportunities Group</summary>
        PossibleDispatch = 6,

        /// <summary>Supplies Replenishment Group</summary>
        SuppliesReplenishment = 7,

        /// <summary>Communication Errors Group</summary>
        CommunicationErrors = 8,

        /// <summary>Non-Compliant Group</summary>
        NonCompliant = 9,

        /// <summary>External Print Servers Group</summary>
        ExternalPrintServerBoxes = 10,

        /// <summary>Dead Queues Group</summary>
        DeadQueues = 11,

        /// <summary>Automatic Meter Reads Group</summary>
        AutomaticMeterRead = 12,

        /// <summary>Direct Printers Group</summary>
        DirectPrinters = 13,

        /// <summary>Remote Management Group</summary>
        RemoteManagement = 14,

        /// <summary>In-scope Printers Group</summary>
        InScope = 15,

        /// <summary>Out-of-scope Printers Group</summary>
        OutOfScope = 16,

        /// <summary>Warning Group, used with eventing.</summary>
        Warning = 17,

        /// <summary>McAfee Enhanced Security subgroup of Non-Compliant. </summary>
        McAfeeEnhancedSecurity = 18,

        /// <summary>Up and Running subgroup of Obrefen Services Group. </summary>
        UpandRunning = 19,

        /// <summary>UnSupported subgroup of Obrefen Services Group. </summary>
        UnSupported = 20,

        /// <summary>Built-in Error group, used with eventing.</summary>
        ErrorGroup = 21,

        /// <summary>Built-in Warning group, used with eventing.</summary>
        WarningGroup = 22,

        /// <summary>links to the SNMP GetBranchGroups, returns obrefen devices</summary>
        ObrefenDevices = 23,
        
        /// <summary>Last case and delimiter for the _GroupIDType, INVALID case</summary>
        LastSpecial = 24,

        // The names the web pages use for the same groups (15/16: the managed and unmanaged devices of remote management).
        NEW_PRINTERS = New, ERRORS_GROUP = Error, UNCONFIGURED_PRINTERS = Unconfigured, ALGROUPID_UNCONFIGURED = Unconfigured, ALL_PRINTERS = All,
        DISPATCH = PossibleDispatch, SUPPLIES = SuppliesReplenishment, COMM_ERRORS = CommunicationErrors, NONCOMPLIANT = NonCompliant,
        REMOTE_MGMT_DEVICES = InScope, REMOTE_MGMT_NOT_DEVICES = OutOfScope, OBREFEN_DEVICES = ObrefenDevices,
        AllPrintersUpandRunning = UpandRunning, AllUnsupportedPrinters = UnSupported,
        // The table control's default group is the unconfigured marker (it then shows the page's own group).
        Root = Unconfigured,
        allPrinters = All,
        // Group views the table control tells apart by these values; no stored group carries them (group ids are positive).
        CustomGroups = -10, AllCounters = -11, CountersSummary = -12, AllSupplies = -13, SuppliesSummary = -14, Card = -15,
        // The display group and expression test pages' names; numbers from the group comments
        // Common.getGroupComment gives for the same language strings.
        Default = All, Printers = All, parent = New, UpdatedDevices = Error, ManualPrinters = Unconfigured, Discovered = NewlyDiscovered,
        NoGroup = ObrefenServicesGroups, PrintersWithWrongClientSetting = ObrefenServicesGroups, PrintersWithNoCounters = PossibleDispatch,
        PrintersWithNoRecentSNMPReply = SuppliesReplenishment, PrintersWithNoRecentJobLogPollReply = CommunicationErrors,
        PrintersWithMultipleRecentJobLogPollReply = NonCompliant, PrintersWithStatusLongerThan = ExternalPrintServerBoxes,
        PrintersWithJobLocationLongerThan = DeadQueues, PrintersCompliantForADR = AutomaticMeterRead, Unprogrammed = AutomaticMeterRead,
        PrintersNotCompliantForADR = DirectPrinters, NewDevices = InScope, ManualUnconfiguredPrinters = OutOfScope,
        // name from the web pages; number not among the files (own negative values, like the views above;
        // the customer and fleet groups stay in ascending runs, as the add/delete page loops over them)
        CLDBAllDevices = -16, CLExceptionsMonitored = -17, CLNonMonitored = -18, CLServiceCallOpen = -19,
        noIPAddress = -20, Extra = -21, noModelAndSerialNumber = -22, Deleted = -23,
        Customer6 = -28, Customer7, Customer8, Customer9, Customer10,
        Fleet1 = -36, Fleet2, Fleet3, Fleet4, Fleet5, Fleet6, Fleet7, Fleet8
    }
}
