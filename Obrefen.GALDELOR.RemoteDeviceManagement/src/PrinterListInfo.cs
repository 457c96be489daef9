using System;
using System.Xml.Serialization;

namespace Obrefen.GALDELOR.RemoteDeviceManagement
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/gardetra/100/")]
    public enum AMRRegValues
    {

        /// <remarks/>
        UNKNOWN,

        /// <remarks/>
        REGISTRATION_NOT_REQUESTED,

        /// <remarks/>
        REGISTERED_BILLING_SERVICE,

        /// <remarks/>
        REGISTERED_BILLING_SERVICE1,

        /// <remarks/>
        ALREADY_REGISTERED_DIRECTLY,

        /// <remarks/>
        REJECTED,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/gardetra/100/")]
    public enum AlertTypeEnum
    {

        /// <remarks/>
        NO_ANSWER_FROM,

        /// <remarks/>
        PAPER_JAMMED,

        /// <remarks/>
        NO_TONER,

        /// <remarks/>
        MARKER_SUPPLY_MISSING,

        /// <remarks/>
        OFFLINE_SERVICE_REQUESTED,

        /// <remarks/>
        OUT_OF_PAPER,

        /// <remarks/>
        OUTPUT_BIN_FULL,

        /// <remarks/>
        OUTPUT_TRAY_MISSING,

        /// <remarks/>
        DOOR_OPEN,

        /// <remarks/>
        SERVICE_REQUESTED,

        /// <remarks/>
        OFFLINE_ONLY,

        /// <remarks/>
        NONCOMPLIANT_ERROR_RECEIVED,

        /// <remarks/>
        OFFLINE,

        /// <remarks/>
        INPUT_TRAY_EMPTY,

        /// <remarks/>
        INPUT_TRAY_MISSING,

        /// <remarks/>
        OVERDUE_PREVENTATIVE_MAINT,

        /// <remarks/>
        TONER_LOW,

        /// <remarks/>
        LOW_PAPER,

        /// <remarks/>
        OUTPUT_BIN_NEAR,

        /// <remarks/>
        NONCOMPLIANT_WARNING_RECEIVED,

        /// <remarks/>
        DIRECT_PRINTER_PAUSED,

        /// <remarks/>
        DIRECT_PRINTER_MANUAL,

        /// <remarks/>
        DIRECT_PRINTER_PAPER,

        /// <remarks/>
        DIRECT_PRINTER_WAITING,

        /// <remarks/>
        DIRECT_PRINTER_INITIALIZING,

        /// <remarks/>
        DIRECT_PRINTER_PAGE,

        /// <remarks/>
        DIRECT_PRINTER_USER,

        /// <remarks/>
        DIRECT_PRINTER_OUT,

        /// <remarks/>
        DIRECT_PRINTER_ACCESS,

        /// <remarks/>
        TECH_DISPATCH_REQUIRED,

        /// <remarks/>
        SNMP_ACCESS_DENIED,
        [System.Xml.Serialization.XmlIgnore]
        doorOpen = DOOR_OPEN,
        [System.Xml.Serialization.XmlIgnore]
        errorpolling = NO_ANSWER_FROM,
        [System.Xml.Serialization.XmlIgnore]
        inputTrayEmpty = INPUT_TRAY_EMPTY,
        [System.Xml.Serialization.XmlIgnore]
        inputTrayMissing = INPUT_TRAY_MISSING,
        [System.Xml.Serialization.XmlIgnore]
        lowpaper = LOW_PAPER,
        [System.Xml.Serialization.XmlIgnore]
        markerSupplyMissing = MARKER_SUPPLY_MISSING,
        [System.Xml.Serialization.XmlIgnore]
        noPaper = OUT_OF_PAPER,
        [System.Xml.Serialization.XmlIgnore]
        offline = OFFLINE,
        [System.Xml.Serialization.XmlIgnore]
        offlineOnly = OFFLINE_ONLY,
        [System.Xml.Serialization.XmlIgnore]
        offlineServiceReq = OFFLINE_SERVICE_REQUESTED,
        [System.Xml.Serialization.XmlIgnore]
        outputTrayFull = OUTPUT_BIN_FULL,
        [System.Xml.Serialization.XmlIgnore]
        outputTrayMissing = OUTPUT_TRAY_MISSING,
        [System.Xml.Serialization.XmlIgnore]
        outputTrayNearFull = OUTPUT_BIN_NEAR,
        [System.Xml.Serialization.XmlIgnore]
        overduepreventMaint = OVERDUE_PREVENTATIVE_MAINT,
        [System.Xml.Serialization.XmlIgnore]
        paperJam = PAPER_JAMMED,
        [System.Xml.Serialization.XmlIgnore]
        queueAccessDenied = DIRECT_PRINTER_ACCESS,
        [System.Xml.Serialization.XmlIgnore]
        queueInitializing = DIRECT_PRINTER_INITIALIZING,
        [System.Xml.Serialization.XmlIgnore]
        queueIntervention = DIRECT_PRINTER_USER,
        [System.Xml.Serialization.XmlIgnore]
        queueManualFeed = DIRECT_PRINTER_MANUAL,
        [System.Xml.Serialization.XmlIgnore]
        queueNoMemory = DIRECT_PRINTER_OUT,
        [System.Xml.Serialization.XmlIgnore]
        queuePagePunt = DIRECT_PRINTER_PAGE,
        [System.Xml.Serialization.XmlIgnore]
        queuePaperProblem = DIRECT_PRINTER_PAPER,
        [System.Xml.Serialization.XmlIgnore]
        queuePaused = DIRECT_PRINTER_PAUSED,
        [System.Xml.Serialization.XmlIgnore]
        queueWaiting = DIRECT_PRINTER_WAITING,
        [System.Xml.Serialization.XmlIgnore]
        serviceReq = SERVICE_REQUESTED,
        [System.Xml.Serialization.XmlIgnore]
        snmpAccessDenied = SNMP_ACCESS_DENIED,
        [System.Xml.Serialization.XmlIgnore]
        techDispatchReq = TECH_DISPATCH_REQUIRED,
        [System.Xml.Serialization.XmlIgnore]
        tonerLow = NO_TONER,
        [System.Xml.Serialization.XmlIgnore]
        tonerlow = TONER_LOW,
        [System.Xml.Serialization.XmlIgnore]
        unspecError = NONCOMPLIANT_ERROR_RECEIVED,
        [System.Xml.Serialization.XmlIgnore]
        unspecWarn = NONCOMPLIANT_WARNING_RECEIVED
    }


}
