// Enumerations of the SDI schema (http://www.obrefen.com/sdi/100/) that the generated types and their
// callers use; the members are the values the callers name.
namespace Obrefen.GALDELOR.RemoteDeviceManagement.XDMPolicy {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum AssetPartioningMode {
    }
}

namespace Obrefen.GALDELOR.RemoteDeviceManagement {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum AuditActionTypes {
        Init,
        Check,
        Upgrade,
        ConfigurationReadThrough,
        ConfigurationVerification,
        ConfigurationDeployment,
        FirmwareUpgrade,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum AuditStatusTypes {
        notStarted,
        done,
        error,
        doneErrors,
        notApplied,
        doneNotSent,
        softError,
        doneWarnings,
        softDoneWarnings,
        Failed,
        Cancelled,
        Pending,
        Passed,
        NotVerified,
        Unknown,
        Stopped,
        Warning,
        Aborted,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum BoolValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ChargebackCodeEnum {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ColorModeEnum {
        UNKNOWN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum CommandStatusDesc {
        SUCCESS,
        FAILED,
        PROCESSING,
        QUEUED,
        SCHEDULED,
        CANCELLED,
        COMMUNICATION_FAILURE_WHILE_PROCESSING,
        COMMUNICATION_FAILURE,
        INVALID_PARAMETER,
        FILE_IO_ERROR,
        LOGIN_FAILED,
        CONNECTION_REFUSED,
        DEVICE_NOT_READY,
        PING_FAILED,
        XAM_EXPERIENCED_INTERNAL_ERROR,
        SYSTEM_REJECT,
        COMMAND_NOT_SUPPORTED,
        DEVICE_DATA_EXPORTED,
        SECURITY_COMPLIANCE_DATA,
        COMMAND_STATUS_INPROGRESS,
        COMMAND_STATUS_COMPLETED,
        COMMAND_STATUS_EXCEPTION,
        COMMAND_STATUS_FAILED,
        RUNNING,
        COMMAND_FAILED,
        Processing,
        Ok,
        Failed,
        Exception,
        Failure,
        Success,
        inprocess,
        failtotalcommoff,
        devicenotfound,
        commerr,
        unexpectederr,
        downloadfile,
        remotejobstarted,
        complete,
        cancelled,
        IN_PROGRESS,
        PENDING,
        INVALID_DEVICE,
        CANCELED,
        SUCCESSFULLY_COMPLETED,
        UNKNOWN_ERROR,
        InProgress,
        CommandNotSupported,
        UnableToSend,
        CS_PROCESSING,
        CS_SUCCESS,
        CS_NICKNAMENOTFOUND,
        CS_CANCELED,
        CS_CMD_HANDLER_EXCEPTION,
        CS_FAILURE,
        Pending,
        PreviousDeviceExportInProgress,
        FailureAlgor,
        Failure_Dev_Not_Available,
        Failure_Exception,
        cxeCommandStatus_Task_Initiated,
        cxeCommandStatus_Successful,
        cxeCommandStatus_Failure,
        cxeCommandStatus_Fail_Error_Occurred,
        DEVICE_NOT_FOUND,
        COMMUNICATION_ERROR,
        ERROR_Internal,
        COMPLETE,
        inProgress,
        completed,
        failed,
        completedWithErrors,
        COMPLETED,
        FAIL,
        Successful,
        NotSupported,
        RefreshFailed,
        DeviceIPAddressNotFound,
        DeviceNotFound,
        SnmpModelNotSupported,
        DatabaseError,
        RefreshNotAble,
        Snmp3SecurityMismatch,
        UploadFailed,
        RefreshSuccessful,
        PingFailed,
        upgradeFileNotFound,
        ProductNotSupported,
        PortBlocked,
        FileSizeIsInvalid,
        UserNameOrPasswordIsIncorrect,
        FINISH,
        ERROR,
        Succeeded,
        Stopped,
        Running,
        Queued,
        PASS,
        Taken,
        Processed,
        Complete,
        Error,
        CommandCanceled,
        Rejected,
        ServiceCommunicationEstablishedButServiceNotResponding,
        FileDoesNotExist,
        InternalCWWSystemError,
        LoginFailed,
        StillInProgress,
        NonAuthoritativeDevice,
        Cancel,
        InProcess,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ComplianceLevelEnum {
        FullyCompliant,
        Unknown,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum CounterUnitEnum {
        CABLE_LENGTH,
        COUNTS_10000,
        COUNTS_100000,
        CUSTOM,
        DATE_OR_TIME,
        DISCRETE_VALUE,
        DISCRETE_VALUE_1,
        FEET,
        HUNDREDTHS_OF_A_GALLON,
        HUNDREDTHS_OF_A_POUND,
        HUNDREDTHS_OF_A_SQUARE_METER,
        HUNDREDTHS_OF_A_SQUARE_YARD,
        INCHES,
        LITER,
        LITERS_0_1,
        METER,
        METERE_0_1,
        MILES,
        MINUTES,
        PELS,
        Images,
        Pages,
        Sheets,
        ColorImages,
        Milliamperes,
        SquareInches,
        Percent,
        Other,
        Items,
        SbEagleUnit18units,
        Minutes,
        Ounces,
        Hours,
        SbEagleUnit19units,
        Feet,
        TensOfSquareInches,
        MegabytesOfInformation,
        GigabytesOfInformation,
        KilobytesOfInformation,
        ThousandsOfImages,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum CountryValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DayOfWeekCriteria {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DeviceTypeEnum {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DiscoveryMethodStatusTypeEnum {
        INPROGRESS,
        COMPLETED,
        UNKNOWN,
        SUCCESS,
        DISC_ABORT,
        USER_ABORT,
        RUNNING,
        STOPPING,
        QUEUED
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DiscoveryProtocolEnum {
        SNMP,
        XSA_2,
        WS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DiscoveryTypeEnum {
        sweepMethod,
        CentreWare_Internet_Services,
        csp,
        centrewareProxy,
        Unknown,
        fiery,
        IntranetService,
        mentor,
        prfac_lc,
        prfac_netservices,
        prfac_spawner,
        prfac_tipd_http,
        prfac_tipd_ipx,
        Print__OK,
        smart700,
        smart700_ActiveScite,
        snmp,
        WebTools_Express,
        XPS,
        Sweep,
        SNMP_V1_IP_SWEEP,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DisplayTypeEnum {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DocumentTypeEnum {
        Excel,
        Graphics,
        Outlook,
        Pdf,
        Powerpoint,
        Rtf,
        Text,
        Web,
        Word,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum FaxScanIconTypeValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum FinisherTypeEnum {
        InPlantOCT,
        InternalJobSeparator,
        InternalStapler_25sheet,
        InternalStapler_50sheet,
        InternalStapler_65sheet,
        LocalImposition,
        Oiler,
        Other,
        UnboundBookletmaker_Exit_9331,
        UnboundBookletmaker_Pre,
        Unknown,
        VPS,
        DoubleHorizontalStapler,
        UnboundBookletmaker_Exit,
        UnboundBookletmaker_Pre_9331,
        Offset_Catch_Tray,
        BookletMaker,
        ExternalCompiler,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum IconTypeEnum {
        black,
        blue,
        gray,
        multicolor,
        red,
        yellow,
        Error,
        NotManaged,
        Ok,
        Undefined,
        Unsupported,
        Warning,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum IconTypeValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum JobSourceTypeEnum {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum JobTypeEnum {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum LangValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ManagedStateValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ManagementStatusEnum {
        Managed,
        Unmanaged,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum MarkTechValues {
        dotMatrixPin24,
        dotMatrixPin9,
        dotMatrixOther,
        EBeam,
        electroerosion,
        electrophotographicLaser,
        electrophotographicLED,
        electrophotgraphicOther,
        electrostatic,
        fullyFormed,
        impactBand,
        impactOther,
        ink_AqueousInk,
        ink_Other,
        ink_SolidInk,
        ionDeposition,
        other,
        pen,
        photoGraphicImageSetter,
        photographicMicrofiche,
        photographicOther,
        thermalDiffusion,
        thermalOther,
        thermalSensitive,
        thermalTransfer,
        typesetter,
        unknown,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum MarkerSupplyClassEnum {
        RECEPTACLE,
        SUPPLY_PARTS,
        SUPPLY_THAT_IS_CONSUMED,
        Other,
        SupplyThatIsFilled,
        Supply,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum MediaUnitEnum {
        Sheets,
        Percent,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum OSValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PaperLevelEnum {
        normal,
        low,
        supplyAlmostGone,
        supplyGone,
        unknown,
        configureToUpdateLevel,
        PaperEmptyOnOtherMedia,
        PaperAlmostDoneOnOtherMedia,
        PaperEmptyOnMainMedia,
        PaperAlmostDoneOnMainMedia,
        PaperNearlyDoneOnOtherMedia,
        PaperNearlyDoneOnMainMedia,
        PaperAvailableOnMainAndOtherMedia,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PaperTypeEnum {
        Heavy,
        Labels,
        Letterhead,
        Light,
        OHP,
        Other,
        Plain,
        Preprint,
        Tab,
        Transparencies,
        Archival,
        Bond,
        Bright_White,
        Cardstock,
        Continuous,
        Cover,
        Envelope,
        Recycled,
        Glossy,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterRecEnum {
        MATCH_TARGETING,
        ALLOW,
        DO_NOT_ALLOW,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterRecLimitedEnum {
        NONE,
        COUNTRY,
        CITY,
        DEPT,
        FLOOR,
        ROOM,
        CUSTOMER,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterServiceDetailedStatusEnum {
        unknown,
        busyProcessing,
        busyWaitingMediaPaper,
        busyWarmingUp,
        busyWaitingDataBytes,
        busyWaitingRecovery,
        busyWaitingPowerOn,
        busyForeignCommunication,
        busyOther,
        downWaitingServiceCall,
        downWaitingInputAction,
        downWaitingRecovery,
        downWaitingPowerOff,
        downBitMask,
        idleWaitingJobs,
        idleWaitingTimeout,
        activeProcessing,
        activeWaiting,
        activeListening,
        activeOther,
        idleBitMask,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterServiceStatusEnum {
        Down,
        Idle,
        Active,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterStatusValues {
        ATTENTION_SERVICE_REQ,
        ATTENTION_OFFLINE,
        ATTENTION_PAPER_JAM,
        ATTENTION_DOOR_OPEN,
        ATTENTION_NO_TONER,
        ATTENTION_TONER_LOW,
        ATTENTION_NO_PAPER,
        ATTENTION_LOW_PAPER,
        ATTENTION_OVERDUE_PREVENT_MAINT,
        ATTENTION_IN_INPUT_TRAY_EMPTY,
        ATTENTION_OUT_OUTPUT_TRAY_FULL,
        ATTENTION_OUT_OUTPUT_TRAY_NEARFULL,
        ATTENTION_MARKER_SUPPLY_MISSING,
        ATTENTION_OUT_OUTPUT_TRAY_MISSING,
        ATTENTION_IN_INPUT_TRAY_MISSING,
        ATTENTION_UNSPECIFIED,
        READY_UP_AND_RUNNING,
        READY_WARNING,
        READY_TESTING,
        ACTIVE_ERROR,
        ACTIVE_PRINTING,
        ACTIVE_WARMING_UP,
        UKNOWN_NO_RESPONSE,
        UNSPECIFIED_WARNING,
        UNSPECIFIED_ERROR,
        OFFLINE_ONLY,
        OFFLINE_SERVICE_REQ,
        QUEUE_PAUSED,
        QUEUE_DELETING_JOB,
        QUEUE_MANUAL_FEED,
        QUEUE_PAPER_PROBLEM,
        QUEUE_IO_ACTIVE,
        QUEUE_BUSY,
        QUEUE_WAITING,
        QUEUE_INITIALIZING,
        QUEUE_PAGE_PUNT,
        QUEUE_INTERVENTION,
        QUEUE_NO_MEMORY,
        QUEUE_ACCESS_DENIED,
        UNSPECIFIED_TECH_DISPATCH_REQ,
        OK,
        UNKNOWN,
        STATUS_COMMUNICATING,
        NOT_COMMUNICATING,
        STATUS_MANAGED,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterTypeEnum {
        color,
        colorfy,
        monochrome,
        sdFolio,
        CapablePrinter,
        InaccessiblePrinter,
        LocalCoreBasePrinter,
        MobilePrintManager,
        NonnetworkPrinter,
        NotFoundPrinter,
        UnsupportedPrinter,
        PendingDiscovery,
        PendingDiscovery2ndPass,
        Unknown,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterTypeValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum QStatusValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum RuleAction {
        HOLD_JOB,
        HOLD_JOB_APP_PASS_THROUGH,
        HOLD_JOB_CHARGEBACK,
        HOLD_JOB_PASS_THROUGH,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum RuleComparison {
        EQUALS_TO,
        WITHIN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum RuleMatchCriteria {
        ALL,
        ANY,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum RuleQuotaTypes {
        EXCEEDS,
        EXCEEDS_BY,
        LESS_THAN,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum RuleSides {
        ONE_SIDED,
        TWO_SIDED,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum RuleSpecified {
        EQUALS,
        NOT_EQUALS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum SiteType {
        siteminus,
        app,
        enterprise,
        generic,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum SmartDeviceTypeEnum {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum TrapsValues {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum TriStateValues {
        TriStateValue_True,
        TriStateValue_False,
        TriStateValue_Unknown,
        No,
        Yes,
        ValueNotSet,
        Unknown,
        True,
        False,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum LocationType {
        Site,
        WorkArea,
        Floor,
        Building,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum XdmRuleApplicability {
        EJ,
        HPClient,
        PA,
    }
}

namespace Obrefen.GALDELOR.RemoteDeviceManagement.Incident {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum DeviceOperabilityTypes {
        PartiallyOperable,
        Down,
        FullyOperable,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum IncidentStatusTypes {
        New,
        InProgress,
        Completed,
        Cancelled,
        OnHold,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PropertyValidationErrors {
    }
}

