// The alert profile, schedule and document-type types of the SDI schema (http://www.obrefen.com/sdi/100/)
// that the site's alert profile and schedule handling read and write. Supply names match the site's
// ExtendedSuppliesStatus names, which the site maps them to by name.
namespace Obrefen.GALDELOR.RemoteDeviceManagement {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum PrinterExtendedSuppliesEnum {
        CyanTonerOut,
        MagentaTonerOut,
        YellowTonerOut,
        BlackTonerOut,
        CyanTonerLow,
        MagentaTonerLow,
        YellowTonerLow,
        BlackTonerLow,
        CyanToner10Perc,
        MagentaToner10Perc,
        YellowToner10Perc,
        BlackToner10Perc,
        CyanToner20Perc,
        MagentaToner20Perc,
        YellowToner20Perc,
        BlackToner20Perc,
        CyanToner30Perc,
        MagentaToner30Perc,
        YellowToner30Perc,
        BlackToner30Perc,
        CyanToner40Perc,
        MagentaToner40Perc,
        YellowToner40Perc,
        BlackToner40Perc,
        CyanToner50Perc,
        MagentaToner50Perc,
        YellowToner50Perc,
        BlackToner50Perc,
        FullFinisher,
        FaultFinisher,
        LowStaple,
        EmptyStaple,
        InvalidStaple,
        MalfunctionStaple,
        MissingStaple,
        OvertempFuser,
        UndertempFuser,
        OrderFuser,
        ReplaceFuser,
        InvalidFuser,
        OrderDrum,
        ReplaceDrum,
        InvalidDrum,
        MissingDrum,
        OrderXerographicUnit,
        ReplaceXerographicUnit,
        InvalidXerographicUnit,
        MissingXerographicUnit,
        InsufficientMemory,
        MissingHardDisk,
        ExternalCommunication,
        InternalCommunication,
        OrderScannerFeedRoller,
        ReplaceScannerFeedRoller,
        FullJobAccountingLog,
        CorruptedJobAccountingLog,
        IncorrectMachineConfig,
        FailedScanner,
        IncorrectTrayConfig,
        WasteBottleFull,
        WasteBottleAlmostFull,
        HolePunchWasteFull,
        ImageDiskError,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ExpValueTypeEnum {
        ALERT_SEVERITY,
        ALERT_TYPE,
        CONNECTION_TYPE,
        CREATED_BY_COUNTRY,
        CitrixTenantId,
        DATE,
        DDU_LANGUAGES,
        DEVICE_GROUPS,
        GroupId,
        INPUT_TRAY_Status,
        INPUT_TRAY_Type,
        MANAGED_STATUS,
        OUTPUT_TRAY_Finishing,
        OUTPUT_TRAY_Status,
        OUTPUT_TRAY_Type,
        PRINTER_STATUS,
        PaaSID,
        SUPPLY_Status,
        SUPPLY_Type,
        WORKGROUPS,
        _int,
        asoidleenterbw,
        calibrationrequired,
        date,
        datespan,
        defaultbool,
        discoveryType,
        enabledbool,
        faxscanIconType,
        finisherType,
        iconType,
        managed,
        markTech,
        noconfigfile,
        notselected,
        num,
        numwrap,
        onoffbool,
        pausedbool,
        pcl,
        percent,
        postscript,
        printerStatus,
        printerType,
        reply16bitbool,
        reply8bitbool,
        selected,
        seriallog,
        string_8bit,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum ProfileOperandTypeEnum {
        AND,
        OR,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public enum IntervalType {
        Hourly,
        Daily,
        Weekly,
        Monthly,
        Other,
        minutes,
        hours,
        days,
        MINUTES,
        HOURS,
        DAYS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class ThresholdType {
        public IntervalType intervalType { get; set; }
        public int interval { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class FilterRowValue {
        public ExpValueTypeEnum valueType { get; set; }
        public string serializedText { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class FilterRowType {
        public int index { get; set; }
        public OperandTypeEnum operand { get; set; }
        public int leftParens { get; set; }
        public VariableEnum variable { get; set; }
        public ConditionEnum condition { get; set; }
        public FilterRowValue value { get; set; }
        public int rightParens { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class AlertProfileType {
        public string profileId { get; set; }
        public string profileName { get; set; }
        public bool enabled { get; set; }
        public AlertTypeEnum[] alertTypes { get; set; }
        public PrinterExtendedSuppliesEnum[] printerExtendedSuppliesType { get; set; }
        public FilterRowType[] deviceMembership { get; set; }
        public FilterRowType[] alertFilters { get; set; }
        public ProfileOperandTypeEnum alertProfileOperator { get; set; }
        public ThresholdType threshold { get; set; }
        public ThresholdType thresholdTrailing { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class SchedulerEventType {
        public bool eventDisabled { get; set; }
        public int eventInterval { get; set; }
        public IntervalType eventIntervalType { get; set; }
        public System.DateTime eventNextScheduledTime { get; set; }
    }

    /// <summary>
    /// One synthetic alert rule the server sends: the SQL that detects it, in a language, and the
    /// status bit it raises.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class SyntheticAlertRulesSqlLookup {
        public int RuleID { get; set; }
        public string RuleLang { get; set; }
        public string RuleSql { get; set; }
        public long RuleBitValue { get; set; }
        public string Comment { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/sdi/100/")]
    public class XdmDocumentType {
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SystemType { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemTypeSpecified { get; set; }
    }
}
