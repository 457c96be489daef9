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
    }


}
