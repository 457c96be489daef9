namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary> Grid Modes </summary>
    public enum GridModes
    {
        /// <summary> Group grid </summary>
        GROUP,

        /// <summary> Server grid </summary>
        SERVER,

        /// <summary> Directory grid </summary>
        DIRECTORY,

        /// <summary> PMH </summary>
        PMH,

        /// <summary> JIT Overview grid </summary>
        QUEUEGROUP,

        /// <summary> JIT Detail grid </summary>
        COMPUTERS,

        /// <summary> JIT Domain grid </summary>
        DOMAIN,

        /// <summary> JIT Queue Grid </summary>
        JITQUEUES,

        /// <summary> Reports Grid </summary>
        REPORTS,

        /// <summary> AMR transaction log Grid </summary>
        AMRTRXLOG,

        /// <summary> Network summary </summary>
        NETWORKSUMMARY,

        /// <summary> Discovery grid </summary>
        DISCOVERY,

        /// <summary> Configuration sets grid </summary>
        CONFIGSETS,

        /// <summary> Discovery Results </summary>
        DISCOVERYRESULTS,

        /// <summary> Network Summary, Discovery Details </summary>
        NETWORKSUMMARYDETAILSDISCO,

        /// <summary> Network Summary, Event Details </summary>
        NETWORKSUMMARYDETAILSEVENT,

        /// <summary> Discovery Results details, Computers </summary>
        DISCOVERYRESULTSCOMPUTERS,

        /// <summary> Upgrade Files view in the Firmware Upgrade Manager </summary>
        UPGRADEFILES,

        /// <summary> Upgrade Tasks view in the Firmware Upgrade Manager </summary>
        UPGRADETASKS,

        /// <summary> Upgrade Tasks view in the Customer View </summary>
        UPGRADETASKSCUSTOMERVIEW,

        /// <summary> Device Based Accounting Users view </summary>
        DEVICEBASEDACCOUNTINGUSERS,

        /// <summary> Device Based Accounting Domain/Group view </summary>
        DEVICEBASEDACCOUNTINGDOMAINGROUP,

        /// <summary> Print Policies view </summary>
        PRINTPOLICIES,

        /// <summary> Print Control Rules view </summary>
        PRINTCONTROLRULES,

        /// <summary> Chargeback Codes view </summary>
        CHARGEBACKCODES,

        /// <summary> Chargeback Codes view </summary>
        CHARGEBACKCODES_USER,

        /// <summary> Chargeback Codes view </summary>
        CHARGEBACKCODES_ADD,

        /// <summary> Document Types view </summary>
        DOCUMENTTYPES,

        /// <summary> Print Policy Status view </summary>
        PRINTPOLICYLOG,

        /// <summary>Customer Groups </summary>
        CUSTOMERGROUPS,

        /// <summary> ConfigSet view in the web UI </summary>
        CONFIGSETTASKS,

        /// <summary>CustomerView view in web UI</summary>
        CUSTOMERVIEW,

        /// <summary>  Audit Log view in web UI </summary>
        AUDITLOG,

        /// <summary> Android Upgrade Files view in the Firmware Upgrade Manager </summary>
        UPGRADEANDROIDFILES,

        /// <summary> UpgradesApp Tasks view in the Firmware Upgrade Manager </summary>
        UPGRADEANDROIDTASKS,

        /// <summary>  Firmware based Cloner view in the web UI</summary>
        CLONEPRINTERSFILES,

        /// <summary>  Firmware based Cloner view in the web UI </summary>
        CLONEPRINTERSTASKS,

        /// <summary> Firmware Compliance grid </summary>
        FIRMWARECOMPLIANCE,
    }
}
