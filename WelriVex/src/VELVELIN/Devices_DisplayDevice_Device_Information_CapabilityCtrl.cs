using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;

namespace Obrefen.VELVELIN
{
    #region Devices_DisplayDevice_Device_Information_CapabilityCtrl ConfigSet Base Class

    /// <summary>
    /// Capability page for one device. Every value is filled in OnPreRender from SmartConfigSet,
    /// and fax, scan, memory, disk, web and disabled-service rows appear only for non-MFP printer
    /// types.
    /// </summary>
    public class Devices_DisplayDevice_Device_Information_CapabilityCtrl : CWW.CWWConfigSetBaseCtrl
    {
        #region web controls
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox            boxCapabilty;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head       BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body       BoundBox_Body1;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblMarkingTech;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblColorCapable;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblDuplexCapable;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblBlackPPM;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ColorPPMRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblColorPPM;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel6;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFinishingSupported;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel7;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFinishingNote;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFinishing;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FinishSeperatorRow;
        protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator1;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxModemInstallRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel8;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxModemInstalled;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxCapableRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel9;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxCapable;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxDescriptionRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel10;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxDescription;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxStatusRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel11;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxStatusIcon;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxStatus;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxPhone1Row;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel12;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxLine1;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxPhone2Row;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel13;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblFaxLine2;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _FaxSeperatorRow;
        protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator2;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ScannerInstallRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel14;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScannerInstalled;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ScannerDescriptionRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel15;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScannerDescription;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ScannerStatusRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel16;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScannerStatusIcon;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScannerStatus;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ScanCapableRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel17;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScanToFileCapable;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ScanToEmailRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel18;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScanToEmailCapable;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _ScanToFaxRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel19;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblScanToFaxCapable;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _InternetFaxRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel20;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblInternetFaxCapable;

		protected System.Web.UI.HtmlControls.HtmlTableRow _ScanToMailboxRow;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel21;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblScanToMailboxCapable;

		protected System.Web.UI.HtmlControls.HtmlTableRow _ScanToHomeRow;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel22;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblScanToHomeCapable;

		protected System.Web.UI.HtmlControls.HtmlTableRow             _ScanSeperatorRow;
        protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator3;

        protected System.Web.UI.HtmlControls.HtmlTableRow _MemoryTotalRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel23;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblMemoryTotal;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _DiskPresentRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel24;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblHardDiskPresent;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _HardDiskSizeRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel25;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblHardDiskSize;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _WebServerEnableRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel26;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblWebServerEnabled;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _HttpPortRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel27;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblHttpPort;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _HttpsPortRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         StyledLabel28;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel         _LblHttpsPort;

        protected System.Web.UI.HtmlControls.HtmlTableRow             _WebSeperatorRow;
        protected Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator4;

        protected System.Web.UI.HtmlControls.HtmlTableRow _FirmwareUpgradeRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel29;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblFirmwareUpgradeEnabled;

        protected System.Web.UI.HtmlControls.HtmlTableRow _CloneFileRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel31;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblCloneFileEnabled;

        protected System.Web.UI.HtmlControls.HtmlTableRow _EmailAlertsRow;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel30;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblEmailAlertsEnabled;

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note  BoundBox_Foot_Note1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note  BoundBox_Foot_Note2;
        #endregion

        /// <summary>
        /// Cached from the device record at the start of OnPreRender so SetVisibleRows and the
        /// detail block test the same value.
        /// </summary>
        private PrinterType _PrinterType;

        #region Page Events
        /// <summary>
        /// Work is done in PreRender so it sees the device data as it stands after any postback
        /// handling, and runs on every request, not just the first.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Must be set before SetVisibleRows, which reads it; otherwise that method would test
            // the default enum value.
            _PrinterType = (PrinterType)( SmartConfigSet.Device.p_type );

            // Row visibility is applied first; the branches below can only hide rows further,
            // never reveal one this call hid.
            SetVisibleRows();

            _LblMarkingTech.Text = Common.getMarkingTechString(LangObject, LangID,SmartConfigSet.Device.p_prtMarkerMarkTech);

            _LblColorCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_colorCapable, LangObject, LangID);
            _LblDuplexCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_duplexCapable, LangObject, LangID);

            // The value is turned to text before the unknown check, so convertDBUnknown works on
            // the string form of the number.
            _LblBlackPPM.Text = Common.convertDBUnknown(LangObject, LangID, SmartConfigSet.Device.p_advertisedPPM.ToString());
            // Only the value 1 counts as colour capable; any other tri-state value hides the
            // colour speed row.
            if(SmartConfigSet.Device.p_colorCapable == 1)
            {
                _LblColorPPM.Text = Common.convertDBUnknown(LangObject, LangID, SmartConfigSet.Device.p_colorPPM.ToString());
            }
            else
            {
                _ColorPPMRow.Visible = false;
            }

            _LblFinishingSupported.Text = Common.getStringForTriState(SmartConfigSet.Device.p_advFinisherInstalled, LangObject, LangID);

            _LblFinishing.Text = Finishing.ConvertFinishingOptionsToString(SmartConfigSet.Device.p_finishingCap, LangObject, LangID);

            // Fax, scan, memory, disk and web details are suppressed on MFPs.
            if( _PrinterType != PrinterType.basic_mfp && _PrinterType != PrinterType.full_mfp )
            {
                _LblFaxModemInstalled.Text = Common.getStringForTriState(SmartConfigSet.Device.p_faxInstalled, LangObject, LangID);
                _LblFaxCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_faxCapable, LangObject, LangID);

                // Fax details are filled only when the modem is reported installed as 1; otherwise
                // their rows are hidden and their labels left empty.
                if(SmartConfigSet.Device.p_faxInstalled == 1)
                {
                    // The fax icon name becomes a 16x16 GIF under ~/images; surrounding spaces are
                    // trimmed so the file name resolves. A null icon name would throw here.
                    _LblFaxStatusIcon.Text = "<img src=\"" + Page.ResolveUrl( "~/images/" + SmartConfigSet.Device.p_faxIcon.Trim()+".gif" ) + "\" width=\"16\" height=\"16\">";
                    _LblFaxStatus.Text = LangObject.getString(LangID, SmartConfigSet.Device.p_faxStatusStringID);
                    _LblFaxDescription.Text = Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_faxDescr);

                    _LblFaxLine1.Text = Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_faxPhoneNumber);
                    _LblFaxLine2.Text = Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_faxPhoneNumber2);
                }
                else
                {
                    _FaxDescriptionRow.Visible = false;
                    _FaxStatusRow.Visible = false;
                    _FaxPhone1Row.Visible = false;
                    _FaxPhone2Row.Visible = false;
                }

                _LblScannerInstalled.Text = Common.getStringForTriState(SmartConfigSet.Device.p_scanInstalled, LangObject, LangID);

                // Same rule as fax: scanner details and all scan-to rows show only when the
                // scanner is reported installed as 1.
                if(SmartConfigSet.Device.p_scanInstalled == 1)
                {
                    _LblScannerStatusIcon.Text = "<img src=\"" + Page.ResolveUrl( "~/images/" + SmartConfigSet.Device.p_scannerIcon.Trim()+".gif" ) + "\" width=\"16\" height=\"16\">";
                    _LblScannerStatus.Text = LangObject.getString(LangID, SmartConfigSet.Device.p_scannerStatusStringID);
                    _LblScannerDescription.Text = Common.convertEmptyToUnknown(LangObject, LangID, SmartConfigSet.Device.p_scannerDescr);

                    _LblScanToFileCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_scanFileCapable, LangObject, LangID);
                    _LblScanToEmailCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_scanEmailCapable, LangObject, LangID);
                    _LblScanToFaxCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_scanLanFaxCapable, LangObject, LangID);
                    _LblInternetFaxCapable.Text = Common.getStringForTriState(SmartConfigSet.Device.p_scanIFaxCapable, LangObject, LangID);
					// Mailbox and home scanning come from the scan service settings, not the
					// device tri-state fields, so they read plain Yes or No with no unknown case.
					_LblScanToMailboxCapable.Text = SmartConfigSet.SmartScanService.ScanToMailbox.IsSupported ? getString("SDE_YES") : getString("SDE_NO");
					_LblScanToHomeCapable.Text = SmartConfigSet.SmartScanService.ScanToHome.IsSupported ? getString("SDE_YES") : getString("SDE_NO");
                }
                else
                {
                    _ScannerDescriptionRow.Visible = false;
                    _ScannerStatusRow.Visible = false;
                    _ScanCapableRow.Visible = false;
                    _ScanToEmailRow.Visible = false;
                    _ScanToFaxRow.Visible = false;
                    _InternetFaxRow.Visible = false;
					_ScanToMailboxRow.Visible = false;
					_ScanToHomeRow.Visible = false;
                }

                // A negative size means unknown; zero is shown as a real size. N0 adds group
                // separators, so 1024 renders as "1,024" followed by the MB string under an
                // English culture.
                if(SmartConfigSet.Device.p_hrMemorySize >= 0)
                {
                    _LblMemoryTotal.Text = String.Format("{0:N0}",SmartConfigSet.Device.p_hrMemorySize) + " " + LangObject.getString(LangID, "SDE_MB");
                }
                else
                {
                    _LblMemoryTotal.Text = LangObject.getString(LangID, "SDE_UNKNOWN");
                }

                _LblHardDiskPresent.Text = Common.getStringForTriState(SmartConfigSet.Device.p_fixedDiskPresent, LangObject, LangID);

                // Same negative-means-unknown rule as memory.
                if(SmartConfigSet.Device.p_fixedDiskSize >= 0)
                {
                    _LblHardDiskSize.Text = String.Format("{0:N0}",SmartConfigSet.Device.p_fixedDiskSize) + " " + LangObject.getString(LangID, "SDE_MB");
                }
                else
                {
                    _LblHardDiskSize.Text = LangObject.getString(LangID, "SDE_UNKNOWN");
                }

                // The web-enabled field doubles as the HTTP port number; any value above zero both
                // marks the server on and gives the port.
                _LblWebServerEnabled.Text = Common.getStringForWebServer(LangObject, LangID, SmartConfigSet.Device.p_webEnabled, true);

                // These assignments override the type-based visibility from SetVisibleRows, so a
                // zero or negative port hides the row even on a non-MFP.
                _HttpPortRow.Visible = ((SmartConfigSet.Device.p_webEnabled>0));
                // The SSL field likewise holds the HTTPS port, shown only when above zero.
                _HttpsPortRow.Visible = ((SmartConfigSet.Device2.p2_sslEnabled>0));

                // Checks the visibility just set, so the label is filled only when the row will
                // render.
                if(_HttpPortRow.Visible)
                {
                    _LblHttpPort.Text = SmartConfigSet.Device.p_webEnabled.ToString();
                }
                if(_HttpsPortRow.Visible)
                {
                    _LblHttpsPort.Text = SmartConfigSet.Device2.p2_sslEnabled.ToString();
                }


                // The stored flags mean "disabled", so each is negated: false shows Yes (service
                // enabled), true shows No.
                _LblFirmwareUpgradeEnabled.Text = !SmartConfigSet.SmartSecurity.DisableServices.FirmwareUpgradeValue ? getString("SDE_YES") : getString("SDE_NO");
                _LblCloneFileEnabled.Text = !SmartConfigSet.SmartSecurity.DisableServices.CloneFileValue ? getString("SDE_YES") : getString("SDE_NO");
                _LblEmailAlertsEnabled.Text = !SmartConfigSet.SmartSecurity.DisableServices.EmailAlertsValue ? getString("SDE_YES") : getString("SDE_NO");

            }
        }

        /// <summary>
        /// Hides the foot note, finishing note and every fax, scan, memory, disk, web and service
        /// row on basic and full MFPs and shows them on all other types. Every row listed here must
        /// also be handled in the non-MFP block of OnPreRender, or it would show with an empty
        /// label.
        /// </summary>
        private void SetVisibleRows()
        {
            // The two comparisons together are true only when the type is neither basic_mfp nor
            // full_mfp; each line below repeats the same test.
            BoundBox_Foot1.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );

            _LblFinishingNote.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );

            _FinishSeperatorRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxModemInstallRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxCapableRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxDescriptionRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxStatusRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxPhone1Row.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxPhone2Row.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FaxSeperatorRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScannerInstallRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScannerDescriptionRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScannerStatusRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScanCapableRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScanToEmailRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScanToFaxRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _InternetFaxRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScanToMailboxRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScanToHomeRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _ScanSeperatorRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );

            _MemoryTotalRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _DiskPresentRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _HardDiskSizeRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );

            _WebServerEnableRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            // Shown here only by type; OnPreRender later hides it again when the port value is not
            // above zero.
            _HttpPortRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _HttpsPortRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _WebSeperatorRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _FirmwareUpgradeRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
            _CloneFileRow.Visible = _PrinterType != PrinterType.basic_mfp && !(_PrinterType == PrinterType.full_mfp);
            _EmailAlertsRow.Visible = _PrinterType != PrinterType.basic_mfp && !( _PrinterType == PrinterType.full_mfp );
        }
        #endregion

    }
    #endregion
}
