using Obrefen.CWW.CWWLib;
using System;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.Collections.Generic;

namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_Device_Status_AuditCheckCtrl : CWW.CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// This placeholder fills every field whose value is missing, and also the fields of any
        /// audit action that has no record.
        /// </summary>
        private const string NoValue = "-";
        override protected void OnInit(EventArgs e)
        {
            IgnoreCommunicationError = true;
            base.OnInit(e);
        }

        /// <summary>
        /// Event Handler for the PreRender event.
        /// </summary>
        override protected void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Both rows share one caption built from two translated strings joined by " | ".
            AuditCheck_NameLabel.Text = ConfigChange_NameLabel.Text = string.Format("{0} | {1}", getString("SDE_CONFIGURATION_TASK_NAME"), getString("SDE_SET_NAME"));

            //Find the device audit protocol
            List<DeviceAuditLog> deviceAuditList = GetDeviceAuditList();

            // A null list leaves every label as it is in the markup; no field is set to the
            // placeholder.
            if (deviceAuditList != null)
            {
                //Find the Audit Check
                DeviceAuditLog auditCheckRow = deviceAuditList.Find(l => l.actionType == AuditActionTypes.Init);
                if (auditCheckRow != null)
                {
                    AuditCheck_Status.Text = TranslateStatus(auditCheckRow.statusType);
                    AuditCheck_Date.Text = FormatDisplayString(auditCheckRow.startTime.ToString());
                    AuditCheck_Name.Text = FormatConfigString(auditCheckRow.taskName, auditCheckRow.configSetName);
                }
                else
                {
                    AuditCheck_Status.Text = AuditCheck_Date.Text = AuditCheck_Name.Text = NoValue;
                }

                //Find the Config Change
                auditCheckRow = deviceAuditList.Find(l => l.actionType == AuditActionTypes.Check);
                if (auditCheckRow != null)
                {
                    ConfigChange_Status.Text = TranslateStatus(auditCheckRow.statusType);
                    ConfigChange_Date.Text = FormatDisplayString(auditCheckRow.startTime.ToString());
                    ConfigChange_Name.Text = FormatConfigString(auditCheckRow.taskName, auditCheckRow.configSetName);
                }
                else
                {
                    ConfigChange_Status.Text = ConfigChange_Date.Text = ConfigChange_Name.Text = NoValue;
                }

                //Find the Upgrade
                auditCheckRow = deviceAuditList.Find(l => l.actionType == AuditActionTypes.Upgrade);
                if (auditCheckRow != null)
                {
                    Upgrade_Status.Text = TranslateStatus(auditCheckRow.statusType);
                    Upgrade_Date.Text = FormatDisplayString(auditCheckRow.startTime.ToString());
                    Upgrade_OrigFirmware.Text = FormatDisplayString(auditCheckRow.originalFirmware);
                    Upgrade_FinalFirmware.Text = FormatDisplayString(auditCheckRow.finalFirmware);
                }
                else
                {
                    Upgrade_Status.Text = Upgrade_Date.Text = Upgrade_OrigFirmware.Text = Upgrade_FinalFirmware.Text = NoValue;
                }
            }
        }

        private List<DeviceAuditLog> GetDeviceAuditList()
        {
            DeviceAudit deviceAudit = new DeviceAudit(this.GS);
            return deviceAudit.Get(PrinterID);
        }

        /// <summary>
        /// Maps each audit status to translated text, with an icon for most of them. Both error and
        /// doneErrors show as failed, while softError and softDoneWarnings share one text with no
        /// icon. A status not listed here is shown by its enum name.
        /// </summary>
        private string TranslateStatus(AuditStatusTypes status)
        {
            switch (status)
            {
                case AuditStatusTypes.notStarted:
                    return genErrorTextTranslated("SDE_UNKNOWN", IconType.ALERT); 
                case AuditStatusTypes.done:
                    return genErrorTextTranslated("SDE_SUCCESS", IconType.OK);
                case AuditStatusTypes.error:
                case AuditStatusTypes.doneErrors:
                    return genErrorTextTranslated("SDE_FAILED", IconType.ERROR);
                case AuditStatusTypes.notApplied:
                    return getString("SDE_NOT_APPLIED");
                case AuditStatusTypes.doneNotSent:
                    return genErrorTextTranslated("SDE_SUCCEEDED_ERRORS", IconType.ALERT);
                case AuditStatusTypes.softError:
                    return getString("SDE_STOPPED1");
                case AuditStatusTypes.doneWarnings:
                    return genErrorTextTranslated("SDE_WARNING", IconType.ALERT);
                case AuditStatusTypes.softDoneWarnings:
                    return getString("SDE_STOPPED1");
                default:
                    return status.ToString();
            }
        }

        /// <summary>
        /// A null name gives an empty side, for example null and "SetA" gives " | SetA". The
        /// placeholder is not used here.
        /// </summary>
        private string FormatConfigString(string taskName, string configSetName)
        {
            return string.Format("{0} | {1}", taskName, configSetName);
        }

        /// <summary>
        /// Null or empty becomes "-". Whitespace is kept as it is.
        /// </summary>
        private string FormatDisplayString(string text)
        {
            if(string.IsNullOrEmpty(text))
            {
                return NoValue;
            }
            return text;
        }
   } // end of class
}
