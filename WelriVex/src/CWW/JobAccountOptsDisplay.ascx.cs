using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Configuration;

using System.Security.Principal;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Read-only view of one printer's accounting setup. Every label is filled in OnPreRender from
    /// the accounting config row for PrinterID and from SmartConfigSet, so values reflect state at
    /// render time rather than at load.
    /// </summary>
    public class Devices_DisplayDevice_Properties_JobAccounting_JobAccountOptsDisplay : CWWConfigSetBaseCtrl
    {
        protected BoundBox MainBoundBox;
        protected BoundBox_Head MainBoundBoxHead;
        protected BoundBox_Body BoundBox_Body1;
        protected StyledLabel StyledLabel27;
        protected StyledLabel _LblPrintAccountingMethod;
        protected StyledLabel StyledLabel1;
        protected StyledLabel _LblPrintJobAccounting;
        protected StyledLabel StyledLabel2;
        protected StyledLabel _LblWalkUpAccounting;
        protected HtmlTableRow trDeviceBasedAccountingSettings;
        protected StyledLabel StyledLabel3;
        protected HtmlTableRow trProtocol;
        protected StyledLabel StyledLabel4;
        protected StyledLabel _LblProtocol;
        protected StyledLabel StyledLabel5;
        protected StyledLabel StyledLabel6;
        protected StyledLabel _LblAccountingState;
        protected StyledLabel StyledLabel8;
        protected StyledLabel _LblLastFetched;
        protected StyledLabel StyledLabel7;
        protected System.Web.UI.WebControls.Image _ImgLastAttempt;
        protected StyledLabel _LblLastFetchAttempt;
        protected StyledLabel StyledLabel9;
        protected StyledLabel _LblNextFetchAttempt;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body2;
        protected StyledLabel StyledLabel12;
        protected StyledLabel StyledLabel14;
        protected StyledLabel mDisplayPrompt1;
        protected StyledLabel StyledLabel18;
        protected StyledLabel mLabel1;
        protected StyledLabel StyledLabel20;
        protected StyledLabel mDefaultValue1;
        protected StyledLabel StyledLabel22;
        protected StyledLabel mMaskEntries1;
        protected StyledLabel StyledLabel24;
        protected StyledLabel mDisplayPrompt2;
        protected StyledLabel StyledLabel26;
        protected StyledLabel mLabel2;
        protected StyledLabel StyledLabel28;
        protected StyledLabel mDefaultValue2;
        protected StyledLabel StyledLabel30;
        protected StyledLabel mMaskEntries2;
        protected StyledLabel StyledLabel10;
        protected StyledLabel StyledLabel11;
        protected StyledLabel _DdCopies;
        protected StyledLabel StyledLabel13;
        protected StyledLabel _DdPrints;
        protected HtmlTableRow tr1;
        protected StyledLabel StyledLabel15;
        protected StyledLabel _DdScans;
        protected HtmlTableRow tr2;
        protected StyledLabel StyledLabel16;
        protected StyledLabel _DdFax;
        protected BoundBox AccountWorkFlow;
        protected BoundBox_Head BoundBox_AccountWorkFlowhead;
        protected BoundBox_Body BoundBox_AccountWorkFlowbody;
        protected StyledLabel StyledLabel19;
        protected StyledLabel _DdcopyJobs;
        protected StyledLabel StyledLabel21;
        protected StyledLabel _DdprintJobs;
        protected StyledLabel StyledLabel17;
        protected StyledLabel _DdscanJobs;
        protected StyledLabel StyledLabel23;
        protected StyledLabel _DdemailJobs;
        protected StyledLabel StyledLabel25;
        protected StyledLabel _DdserverFaxJobs;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // A new DB accessor is built on each render from the global DSN. Nothing here caches
            // it between requests.
            DeviceAccountingConfDB AccountingDB = new DeviceAccountingConfDB(GlobalSettings.getInstance().Dsn);

            // A missing row is not tolerated. The else branch throws, so a printer without an
            // accounting config fails the whole page rather than rendering blanks.
            DeviceAccountingConf deviceConfig = AccountingDB.GetDeviceAccountingConfByPrinterID(this.PrinterID);

            // display Account Source configuration opt's
            // if the configuration was found do some
            // configuration
            if (deviceConfig != null)
            {
             
                // A stored value of -1 means the device cannot report this setting and is shown as
                // "not supported". Only 1 reads as yes; 0 and any other value read as no.
                if (deviceConfig.UserActPromptDisplayPrompt1 == -1)
                {
                    this.mDisplayPrompt1.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                {
                    this.mDisplayPrompt1.Text = (deviceConfig.UserActPromptDisplayPrompt1 == 1) ? getString("SDE_YES") : getString("SDE_NO");
                }
                if (deviceConfig.UserActPromptDisplayPrompt2 == -1)
                {
                    this.mDisplayPrompt2.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                {
                    this.mDisplayPrompt2.Text = (deviceConfig.UserActPromptDisplayPrompt2 == 1) ? getString("SDE_YES") : getString("SDE_NO");
                }
                // Label and default value for both prompts are gated on prompt 1's support flag,
                // not on the matching prompt's own flag. A device that supports only prompt 2
                // shows its label and default as not supported.
                if (deviceConfig.UserActPromptDisplayPrompt1 == -1)
                {
                    this.mLabel1.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                { this.mLabel1.Text = deviceConfig.UserActPromptLabel1; }
                if (deviceConfig.UserActPromptDisplayPrompt1 == -1)
                {
                    this.mLabel2.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                { this.mLabel2.Text = deviceConfig.UserActPromptLabel2; }
                if (deviceConfig.UserActPromptDisplayPrompt1 == -1)
                {
                    this.mDefaultValue1.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                { this.mDefaultValue1.Text = deviceConfig.UserActPromptDefaultValue1; }
                if (deviceConfig.UserActPromptDisplayPrompt1 == -1)
                {
                    this.mDefaultValue2.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                { this.mDefaultValue2.Text = deviceConfig.UserActPromptDefaultValue2; }
                if (deviceConfig.UserActPromptMaskEntries1 == -1)
                {
                    this.mMaskEntries1.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                {
                    this.mMaskEntries1.Text = (deviceConfig.UserActPromptMaskEntries1 == 1) ? getString("SDE_YES") : getString("SDE_NO");
                }
                if (deviceConfig.UserActPromptMaskEntries2 == -1)
                {
                    this.mMaskEntries2.Text = getString("SDE_NOT_SUPPORTED_BY");
                }
                else
                {
                    this.mMaskEntries2.Text = (deviceConfig.UserActPromptMaskEntries2 == 1) ? getString("SDE_YES") : getString("SDE_NO");
                }

                // Each prompt type is shown through the localization key stored in its enum field
                // attribute. An enum value without that attribute would make this lookup the thing
                // to check first.
                this._DdPrints.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DeviceAccountingConf.eUserAccountingPrompt), deviceConfig.UserActPromptPrintType).LocalizationEnum;
                this._DdCopies.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DeviceAccountingConf.eUserAccountingPrompt), deviceConfig.UserActPromptCopyType).LocalizationEnum;
                this._DdScans.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DeviceAccountingConf.eUserAccountingPrompt), deviceConfig.UserActPromptScanType).LocalizationEnum;
                this._DdFax.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DeviceAccountingConf.eUserAccountingPrompt), deviceConfig.UserActPromptFaxType).LocalizationEnum;

            
                // Matches the validation server against local name, DNS name or IP address with
                // exact, case-sensitive string equality. The result is not read anywhere below.
                bool bServerIsThisServer = deviceConfig.validationServer == GlobalSettings.getInstance().gs_localServerName ||
                                             deviceConfig.validationServer == GlobalSettings.getInstance().gs_localServerDNSName ||
                                             deviceConfig.validationServer == GlobalSettings.getInstance().gs_localServerIPAddress;
                                             
               
                // Print Job Account Configuration
                _LblPrintJobAccounting.Text = PrintAccountingTypeToString(deviceConfig.PrintActype);

                // Walk Up Accounting Configuration
                _LblWalkUpAccounting.Text = WalkupAccountingTypeToString(deviceConfig.WalkupType);

                // Accounting Communication Protocol
                DeviceAccountingConf.eCommunicationProtocolType prot = deviceConfig.CommunicationProtocol;

                // These are read up front so the fetch-status block below can use them after the
                // protocol branches.
                DateTime LastAttemptDateTime = deviceConfig.DataLastFetchAttemptDate;
                bool fetchSucceeded = deviceConfig.DataLastFetchAttemptSuccess;
                
                bool isEFIDevice = deviceConfig.IsEFIDevice;
                // DocuSP devices carry their own protocol and port fields and bypass the generic
                // protocol switch. A DocuSP protocol value other than Auto or IPP leaves the
                // protocol label at whatever the markup set.
                if (deviceConfig.IsDocuSPDevice)
                {
                    switch (deviceConfig.DocuSPProtocol)
                    {
                    case DocuSPCommunicationProtocol.Auto:
                        _LblProtocol.Text = getString("SDE_AUTO");
                    
                        break;
                    case DocuSPCommunicationProtocol.IPP:
                        _LblProtocol.Text = getString("SDE_IPP") +"   (" + getString("SDE_PORT") +"  " + deviceConfig.DocuSPPort + ")";
                         
                        break;
                    }
                }
                else
                {
                    if (isEFIDevice)
                    {
                        // EFI devices only hide the rows on the device properties page. In other
                        // modes the rows stay visible with the protocol label never set.
                        if (ModeType == CWW.Controls.ModeType.DeviceProperties)
                        {
                            // we don't know anything about communication protocol to EFI Devices
                            // so all entries in OptionsDisplay should remain empty
                            trDeviceBasedAccountingSettings.Visible = false;
                            trProtocol.Visible = false;
                        }
                    }
                    else switch (prot)
                        {
                            case DeviceAccountingConf.eCommunicationProtocolType.Auto:
                                _LblProtocol.Text = getString("SDE_AUTO");
                                break;

                            // SNMPv1, SNMPv3 and any unknown protocol all show only the port, e.g.
                            // "   (Port  161)", with no protocol name in front.
                            case DeviceAccountingConf.eCommunicationProtocolType.SNMPv1:
                            case DeviceAccountingConf.eCommunicationProtocolType.SNMPv3:
                            default:
                                _LblProtocol.Text = "   (" + getString("SDE_PORT") + "  " + deviceConfig.CommunicationPort +")";
                                break;
                        }
                }

                // retrieve fetching status

                _LblAccountingState.Text = DbaUtil.GetDisplayStringForAccountingState((eServiceDetailStatus)deviceConfig.state, LangObject, LangID);

                // Both the .NET minimum and the SQL minimum (1753-01-01) are treated as "never
                // attempted", because either can come back for an unset date. In that case the
                // image and label are left hidden or unchanged.
                if (LastAttemptDateTime != DateTime.MinValue && LastAttemptDateTime != SqlDateTime.MinValue.Value)
                {
                    _ImgLastAttempt.Visible = true;

                    // The timestamp text is written only on success. A failed attempt shows the
                    // error icon with no date.
                    if (fetchSucceeded)
                    {
                        _LblLastFetchAttempt.Text = LastAttemptDateTime.ToString("G");
                        _ImgLastAttempt.ImageUrl = this.Page.ResolveUrl("~/images/3okay.gif");
                    }
                    else
                    {
                        _ImgLastAttempt.ImageUrl = this.Page.ResolveUrl("~/images/1error.gif");
                    }
                }
               
                // The next fetch time only applies to devices the scheduler can poll: JBA-capable
                // devices or ones with Phaser accounting turned on.
                if (DbaUtil.IsJbaCapable(deviceConfig) || deviceConfig.PhaserAccountingEnabled)
                {
                    SchedDeviceAccounting scheduler = null;
                    // A failing scheduler constructor is traced and swallowed so the rest of the
                    // page still renders. The next-fetch label then stays empty, and exception
                    // types other than these four still propagate.
                    try
                    {
                    scheduler = new SchedDeviceAccounting(GS);
                    }
                    catch (ArgumentException)
                    {
                        Trace.Write("SchedDeviceAccounting constructor failed");
                    }
                    catch (TypeInitializationException)
                    {
                        Trace.Write("SchedDeviceAccounting constructor failed");
                    }
                    catch (FormatException)
                    {
                        Trace.Write("SchedDeviceAccounting constructor failed");
                    }
                    catch (InvalidOperationException)
                    {
                        Trace.Write("SchedDeviceAccounting constructor failed");
                    }
                    // The time is shown only when the scheduler exists, is not disabled and has a
                    // real interval. Otherwise the label is left blank instead of showing a
                    // meaningless date.
                    if (scheduler != null && !scheduler.Disabled && scheduler.IntervalType != Obrefen.Scheduler.IntervalEnum.INTERVAL_DISABLED)
                    {
                        this._LblNextFetchAttempt.Text = scheduler.NextScheduledTime.ToString("G");
                    }
                }
            }
            else
            {
                throw new ArgumentNullException("deviceConfig", "deviceConfig cannot be null");
            }
        
                // The workflow and method labels come from the smart config set, not the device
                // row. They are reached only when deviceConfig was found, since the null case
                // throws first.
                JobAccountingOpts jbopts = SmartConfigSet.SmartJobAccounting.JobAccountingOpts;
                this._DdcopyJobs.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(AccountingWorkFlow), jbopts.CopyJobsValue).LocalizationEnum;
                this._DdprintJobs.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(AccountingWorkFlow), jbopts.PrintJobsValue).LocalizationEnum;
                this._DdscanJobs.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(AccountingWorkFlow), jbopts.ScanJobsValue).LocalizationEnum;
                this._DdemailJobs.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(AccountingWorkFlow), jbopts.EmailJobsValue).LocalizationEnum;
                this._DdserverFaxJobs.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(AccountingWorkFlow), jbopts.ServerFaxJobsValue).LocalizationEnum;
                this._LblPrintAccountingMethod.Text = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(AccountingMethod), jbopts.NetworkAccountingValue).LocalizationEnum;
        }

        /// <summary>
        /// Converts the stored print accounting type to display text. Queue-based accounting is
        /// named only on the Pro edition and shows as "none" otherwise. Unlisted values fall back
        /// to the raw enum name, which is not localized.
        /// </summary>
        public string PrintAccountingTypeToString(DeviceAccountingConf.ePrintAccouningType acctType)
        {
            switch (acctType)
            {
                case DeviceAccountingConf.ePrintAccouningType.Disabled:
                    return getString("SDE_DISABLED");
                case DeviceAccountingConf.ePrintAccouningType.DeviceBased:
                    return getString("SDE_DEVICE_BASED_ACCOUNTING");
                case DeviceAccountingConf.ePrintAccouningType.QueueBased:
                    if (CWWPro)
                        return getString("SDE_QUEUE_BASED_ACCOUNTING2");
                    else
                        return getString("SDE_NONE");               
                default:
                    return acctType.ToString();
            }
        }
        
        /// <summary>
        /// Converts the walk-up accounting type to display text. Only Disabled and DeviceBased are
        /// localized; other values show the raw enum name.
        /// </summary>
        public string WalkupAccountingTypeToString(DeviceAccountingConf.eWalkupAccountingType acctType)
        {
            switch (acctType)
            {
                case DeviceAccountingConf.eWalkupAccountingType.Disabled:
                    return getString("SDE_DISABLED");
                case DeviceAccountingConf.eWalkupAccountingType.DeviceBased:
                    return getString("SDE_DEVICE_BASED_ACCOUNTING");
                default:
                    return acctType.ToString();
            }
        }
    }

}
