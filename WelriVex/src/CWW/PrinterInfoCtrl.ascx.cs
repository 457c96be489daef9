using System;
using System.Collections.Generic;

using System.Web;

using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using CWWLib = Obrefen.CWW.CWWLib;
using ConfigurationSetPANEL = Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW
{
   /// <summary>
   /// Settings panel for a printer's asset details. Values move between the controls and
   /// SmartConfigSet.SmartAsset.PrinterInfo in SetValues and GetValues, while OnInit and
   /// OnPreRender decide which rows show, which can be edited, and which footnotes appear.
   /// </summary>
   public class Devices_ConfigSets_Asset_PrinterInfoCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
   {
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
      protected System.Web.UI.WebControls.Table ScanSettingsTable;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSystemName;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPrinterLocation;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSystemContact;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPrinterModel;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtManufacturer;
      protected System.Web.UI.WebControls.Table FirmwareTable;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtFirmwareLevel;
      protected System.Web.UI.WebControls.TableCell _FirmwareOverrideCell;
      protected System.Web.UI.WebControls.CheckBox _ChkFirmwareOverride;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblFirmwareOverride;
      protected System.Web.UI.WebControls.Table SerialNumberTable;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSerialNumber;
      protected System.Web.UI.WebControls.TableCell _SerialNumberOverrideCell;
      protected System.Web.UI.WebControls.CheckBox _ChkSerialNumberOverride;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSerialNumberOverride;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCustomerAssetNumber;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtObrefenAssetNumber;
      protected System.Web.UI.WebControls.Table tblctrlServicePlanMode;
      protected System.Web.UI.WebControls.Label lblServicePlanMode;
      protected System.Web.UI.WebControls.Label lblServicePlanModeValue;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
      protected System.Web.UI.WebControls.Table Table1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtIsAndroidConnected;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSoftwareLevel;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
      protected System.Web.UI.WebControls.Table Table2;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtCustomerSupportPhoneNumber;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtServicePhoneNumber;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtSuppliesPhoneNumber;

      private bool _IsXSMConnected;

      protected override void OnInit(EventArgs e)
      {
         base.OnInit(e);
         // This is computed once per request and is read again in OnPreRender and GetValues. It is
         // true only when both asset manager settings are on and the last registration error is
         // not one of the codes listed in IsXSMRegistrationValid.
         _IsXSMConnected = GS.gs_assetMgrPushEnabled == true && GS.gs_assetMgrWebService == true && IsXSMRegistrationValid();


         // Footnote markers and notes are added only for physical printers. Virtual printers get
         // neither the superscripts nor the footnote text.
         if (this.SmartConfigSet.PrinterType != CWWLib.PrinterType.Virtual)
         {
            this.BoundBox_Foot1.Visible = true;

            switch (this.ModeType)
            {
               case Obrefen.CWW.Controls.ModeType.DeviceNew:
                  // The superscript numbers on these labels must match the "[n]" prefixes of the
                  // notes added to BoundBox_Foot1 below. Changing one without the other leaves a
                  // marker with no matching note.
                  _TxtSystemName.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  _TxtPrinterLocation.AddCtrlToLabel(new StyledLabel("<sup>[1][2]</sup>"));
                  _TxtSystemContact.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  _TxtCustomerAssetNumber.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  _TxtObrefenAssetNumber.AddCtrlToLabel(new StyledLabel("<sup>[1][4]</sup>"));

                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[1] " + getString("SDE_VALUES_WRITTEN_PRINTER")));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[2] "+
                     getString("SDE_WHEN_ENABLED_PCTPAGE").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx?TabSelected=tbNavSyncOptions") + "\" rel=\"noopener noreferrer\">" +
                     getString("SDE_DATA_SYNCHRONIZATION") + "</a>")));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[3] " + getString("SDE_WHEN_OVERRIDE_CHECKED")));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[4] " + getString("SDE_VALUE_WILL_BE")));
                  break;

               case Obrefen.CWW.Controls.ModeType.DeviceEdit:
                  _TxtSystemName.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  _TxtPrinterLocation.AddCtrlToLabel(new StyledLabel("<sup>[1][2]</sup>"));
                  _TxtSystemContact.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  _TxtCustomerAssetNumber.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  _TxtObrefenAssetNumber.AddCtrlToLabel(new StyledLabel("<sup>[1][4]</sup>"));

                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[1] " + getString("SDE_VALUES_WRITTEN_PRINTER")));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[2] " +
                     getString("SDE_WHEN_ENABLED_PCTPAGE").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx?TabSelected=tbNavSyncOptions") + "\" rel=\"noopener noreferrer\">" +
                     getString("SDE_DATA_SYNCHRONIZATION") + "</a>")));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[3] " + getString("SDE_WHEN_OVERRIDE_CHECKED")));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[4] " + getString("SDE_VALUE_WILL_BE")));
                  break;

               // Quick setup marks only the location, so its single note is numbered [1]. It
               // carries the same synchronization text that the device modes number [2].
               case Obrefen.CWW.Controls.ModeType.QuickSetup:
                  _TxtPrinterLocation.AddCtrlToLabel(new StyledLabel("<sup>[1]</sup>"));
                  this.BoundBox_Foot1.Controls.Add(new BoundBox_Foot_Note("[1] " + getString("SDE_WHEN_ENABLED_PCTPAGE").Replace("%s", "<a href=\"" + this.Page.ResolveUrl("~/Administration/GALDELORSuite/assetManager.aspx?TabSelected=tbNavSyncOptions") + "\" rel=\"noopener noreferrer\">" +
                     getString("SDE_DATA_SYNCHRONIZATION") + "</a>")));

                  break;
            }
         }



         // Model and manufacturer are shown only for virtual printers.
         _TxtPrinterModel.Visible = this.SmartConfigSet.PrinterType == CWWLib.PrinterType.Virtual;
         _TxtManufacturer.Visible = this.SmartConfigSet.PrinterType == CWWLib.PrinterType.Virtual;

         SerialNumberTable.Visible = (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) || (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties);
         FirmwareTable.Visible = (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit) || (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties);

         // The serial number override is offered only when GS.CWWPro is set. The block below then
         // hides both override cells for OtherOff and virtual printers, whatever that setting is.
         _SerialNumberOverrideCell.Visible = GS.CWWPro;

         if (this.SmartConfigSet.PrinterType == CWWLib.PrinterType.OtherOff || this.SmartConfigSet.PrinterType == CWWLib.PrinterType.Virtual)
         {
            _SerialNumberOverrideCell.Visible = false;
            _FirmwareOverrideCell.Visible = false;
         }

         if (_IsXSMConnected == true)
         {
            // With the asset manager connected, the Obrefen asset number is read-only in edit and
            // properties modes. GetValues also skips writing it back in that case.
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
               _TxtObrefenAssetNumber.IsReadOnly = true;
            }
         }

         if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
         {
            _TxtObrefenAssetNumber.Visible = GS.CWWPro;
         }

         if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
         {
            tblctrlServicePlanMode.Visible = true;
         }
         else
         {
            tblctrlServicePlanMode.Visible = false;
         }

      }

      protected override void OnPreRender(EventArgs e)
      {
         base.OnPreRender(e);

         // Both textboxes start disabled unless their override box is checked. The client-side
         // onclick keeps that state in step when the box is toggled, without a postback. This runs
         // in PreRender so it sees the checkbox state loaded by SetValues or posted by the user.
         if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
         {
            if (this.SmartConfigSet.PrinterType != CWWLib.PrinterType.OtherOff && this.SmartConfigSet.PrinterType != CWWLib.PrinterType.Virtual)
            {
               if (_ChkFirmwareOverride.Checked == false)
               {
                  _TxtFirmwareLevel.AddControlAttrib("Disabled", "");
               }
               if (_ChkSerialNumberOverride.Checked == false)
               {
                  _TxtSerialNumber.AddControlAttrib("Disabled", "");
               }

               _ChkFirmwareOverride.Attributes.Add("OnClick", "document.getElementById('" + _TxtFirmwareLevel.ControlID + "').disabled = !this.checked;");
               _ChkSerialNumberOverride.Attributes.Add("OnClick", "document.getElementById('" + _TxtSerialNumber.ControlID + "').disabled = !this.checked;");

               // For Obrefen-made devices, the customer asset number is limited to 8 characters in
               // edit mode only.
               if (this.SmartConfigSet.ManufacturerType == Discovery.ManufacturerType.Obrefen)
               {
                  _TxtCustomerAssetNumber.ControlMaxLength = 8;
               }
            }
         }
         // In properties mode the override checkboxes are hidden. Their state is shown instead as
         // an "(overridden)" label, or as an empty label when not overridden.
         if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
         {
            _ChkFirmwareOverride.Visible = false;
            _ChkSerialNumberOverride.Visible = false;

            if (_ChkFirmwareOverride.Checked)
            {
               _LblFirmwareOverride.Text = "(" + getString("SDE_OVERRIDDEN") + ")";
            }
            else
            {
               _LblFirmwareOverride.Text = "";
            }

            if (_ChkSerialNumberOverride.Checked)
            {
               _LblSerialNumberOverride.Text = "(" + getString("SDE_OVERRIDDEN") + ")";
            }
            else
            {
               _LblSerialNumberOverride.Text = "";
            }
         }


         // This replaces the displayed value with a localized placeholder. Because _IsXSMConnected
         // is true here, GetValues does not write this text back into ObrefenAssetNumberValue.
         if (_IsXSMConnected == true)
         {
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
               _TxtObrefenAssetNumber.Value = getString("SDE_XAM_SUPPLIED");
            }
         }

         // The Android rows are display-only, so they are disabled in edit mode.
         if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit && GC.gs_IsAndroidEnabled)
         {
            _TxtIsAndroidConnected.AddControlAttrib("Disabled", "");
            _TxtSoftwareLevel.AddControlAttrib("Disabled", "");
         }

         if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
         {
            tblctrlServicePlanMode.Visible = true;
            // Any border-collapse setting is replaced with "separate", so that border-spacing
            // takes effect. Here that is 0 px across and 10 px down between rows.
            tblctrlServicePlanMode.Style.Remove("border-collapse");
            tblctrlServicePlanMode.Style.Add("border-collapse", "separate");
            tblctrlServicePlanMode.Style.Add("border-spacing", "0 10px");
          
            if (ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties)
            {
               lblServicePlanMode.Font.Bold = true;
            }
         }
      }

      /// <summary>
      /// This function checks whether the support manager is still registered
      /// </summary>
      /// <returns></returns>
      private bool IsXSMRegistrationValid()
      {
         // The default is valid. Only the listed push error codes make it invalid, and any other
         // value of gs_xcgRegistrationError, including ones outside the listed cases, counts as
         // registered.
         bool _retValue = true;

         switch ((CWWLib.AMPushError)GS.gs_xcgRegistrationError)
         {
            case CWWLib.AMPushError.AM_PUSH_ERROR_HOST:
            case CWWLib.AMPushError.AM_PUSH_ERROR_SERVICE:
            case CWWLib.AMPushError.AM_PUSH_ERROR_TIMEOUT:
            case CWWLib.AMPushError.AM_PUSH_ERROR_AUTHENTICATION:
            case CWWLib.AMPushError.AM_PUSH_ERROR_CONNECTION:
            case CWWLib.AMPushError.AM_PUSH_ERROR_REGISTRATION:
            case CWWLib.AMPushError.AM_PUSH_ERROR_PROXY:
            case CWWLib.AMPushError.AM_PUSH_ERROR_CERTIFICATE:
               _retValue = false;
               break;
         }

         return _retValue;
      }

      /// <summary>
      /// Copies the stored asset info into the controls and registers each control with the summary
      /// collection.
      /// </summary>
      public override void SetValues()
      {
         base.SetValues();
         this._TxtSystemName.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.SystemNameEnabled;
         this._TxtSystemName.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.SystemNameValue;

         this._TxtPrinterLocation.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterLocationEnabled;
         this._TxtPrinterLocation.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterLocationValue;

         this._TxtSystemContact.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.SystemContactEnabled;
         this._TxtSystemContact.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.SystemContactValue;

         this._TxtFirmwareLevel.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelEnabled;

         // OtherOff printers always get a disabled firmware box. The enable checkbox is also
         // cleared when no firmware value is stored.
         if (this.SmartConfigSet.PrinterType == CWWLib.PrinterType.OtherOff)
         {
            this._TxtFirmwareLevel.AddControlAttrib("Disabled", "");

            if (string.IsNullOrEmpty(this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelValue))
               this._TxtFirmwareLevel.CheckEnabledControl.Checked = false;
         }

         this._TxtFirmwareLevel.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelValue;

         this._ChkFirmwareOverride.Checked = this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelOverride;

         this._TxtSerialNumber.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberEnabled;

         if (this.SmartConfigSet.PrinterType == CWWLib.PrinterType.OtherOff)
         {
            this._TxtSerialNumber.AddControlAttrib("Disabled", "");

            if (string.IsNullOrEmpty(this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberValue))
               this._TxtSerialNumber.CheckEnabledControl.Checked = false;
         }

         this._TxtSerialNumber.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberValue;

         this._ChkSerialNumberOverride.Checked = this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberOverride;

         this._TxtCustomerAssetNumber.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerAssetNumberEnabled;
         this._TxtCustomerAssetNumber.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerAssetNumberValue;

         this._TxtObrefenAssetNumber.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.ObrefenAssetNumberEnabled;
         this._TxtObrefenAssetNumber.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.ObrefenAssetNumberValue;


         this._TxtPrinterModel.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterModelEnabled;
         this._TxtPrinterModel.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterModelValue;

         this._TxtManufacturer.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.ManufacturerEnabled;
         this._TxtManufacturer.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.ManufacturerValue;
         // Without Android support, or outside the device edit and properties modes, the Android
         // fields are set to "No" and empty, and the whole Android box is hidden.
         if (GC.gs_IsAndroidEnabled && (ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit || ModeType == Obrefen.CWW.Controls.ModeType.DeviceProperties))
         {
            this._TxtIsAndroidConnected.IsEnabled = true;
            this._TxtIsAndroidConnected.Value = (this.SmartConfigSet.Device2.p2_IsAndroidDeviceConnected == true)? getString("SDE_YES") : getString("SDE_NO");

            this._TxtSoftwareLevel.IsEnabled = true;
            this._TxtSoftwareLevel.Value = this.SmartConfigSet.Device2.p2_AndroidSoftwareLevel;
         }
         else
         {
            this._TxtIsAndroidConnected.IsEnabled = false;
            this._TxtIsAndroidConnected.Value = getString("SDE_NO");

            this._TxtSoftwareLevel.IsEnabled = false;
            this._TxtSoftwareLevel.Value = "";

            BoundBox2.Visible = false;
         }
       
         this._TxtCustomerSupportPhoneNumber.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerSupportPhoneNumberEnabled;
         this._TxtCustomerSupportPhoneNumber.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerSupportPhoneNumberValue;

         this._TxtServicePhoneNumber.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.ServicePhoneNumberEnabled;
         this._TxtServicePhoneNumber.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.ServicePhoneNumberValue;

         this._TxtSuppliesPhoneNumber.IsEnabled = this.SmartConfigSet.SmartAsset.PrinterInfo.SuppliesPhoneNumberEnabled;
         this._TxtSuppliesPhoneNumber.Value = this.SmartConfigSet.SmartAsset.PrinterInfo.SuppliesPhoneNumberValue;


         lblServicePlanMode.Text = getString("SDE_SERVICE_PLAN_MODE");
         Obrefen.CWW.CWWLib.GlobalSettings gs = new Obrefen.CWW.CWWLib.GlobalSettings();
         string result = getString("SDE_NOT_SUPPORTED_BY");
         // A stored value of -1 shows the localized "not supported" text. Any other value is
         // looked up as a localized ServicePlanMode field name.
         int planMode = SmartConfigSet.SmartAsset.PrinterInfo.ServicePlanMode;
         if (planMode != -1)
         {
            result = CWWLib.CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(CWWLib.ServicePlanMode).ToString(), planMode.ToString(), MimeZo.Internationalization.StringLocalizer.getLanguageID(), gs);
         }
         lblServicePlanModeValue.Text = result;


         AddToSummaryCollection(_TxtSystemName, true, "", null, "", false);
         // The location's summary text has each backslash-quote sequence turned back into a plain
         // quote. For example, a\"b becomes a"b.
         AddToSummaryCollection(_TxtPrinterLocation, true, _TxtPrinterLocation.Value.Replace("\\\"", "\""), _TxtPrinterLocation, "", false);
         AddToSummaryCollection(_TxtSystemContact, true, "", null, "", false);
         AddToSummaryCollection(_TxtFirmwareLevel, true, "", null, "", false);
         AddToSummaryCollection(_TxtFirmwareLevel, true, "", null, "", false);
         AddToSummaryCollection(_TxtSerialNumber, true, "", null, "", false);
         AddToSummaryCollection(_TxtCustomerAssetNumber, true, "", null, "", false);
         AddToSummaryCollection(_TxtObrefenAssetNumber, true, "", null, "", false);
         AddToSummaryCollection(_TxtPrinterModel, true, "", null, "", false);
         AddToSummaryCollection(_TxtManufacturer, true, "", null, "", false);
         AddToSummaryCollection(_TxtCustomerSupportPhoneNumber, true, "", null, "", false);
         AddToSummaryCollection(_TxtServicePhoneNumber, true, "", null, "", false);
         AddToSummaryCollection(_TxtSuppliesPhoneNumber, true, "", null, "", false);
      }

      /// <summary>
      /// Registers the controls with the summary collection before reading them back into
      /// PrinterInfo. base.GetValues runs last, after all PrinterInfo fields have been assigned.
      /// </summary>
      public override void GetValues()
      {
         AddToSummaryCollection(_TxtSystemName, false, "", null, "", false);
         AddToSummaryCollection(_TxtPrinterLocation, true, _TxtPrinterLocation.Value.Replace("\\\"", "\""), _TxtPrinterLocation, "", false);
         AddToSummaryCollection(_TxtSystemContact, false, "", null, "", false);
         AddToSummaryCollection(_TxtFirmwareLevel, false, "", null, "", false);
         AddToSummaryCollection(_TxtFirmwareLevel, false, "", null, "", false);
         AddToSummaryCollection(_TxtSerialNumber, false, "", null, "", false);
         AddToSummaryCollection(_TxtCustomerAssetNumber, false, "", null, "", false);
         AddToSummaryCollection(_TxtObrefenAssetNumber, false, "", null, "", false);
         AddToSummaryCollection(_TxtPrinterModel, false, "", null, "", false);
         AddToSummaryCollection(_TxtManufacturer, false, "", null, "", false);
         AddToSummaryCollection(_TxtCustomerSupportPhoneNumber, false, "", null, "", false);
         AddToSummaryCollection(_TxtServicePhoneNumber, false, "", null, "", false);
         AddToSummaryCollection(_TxtSuppliesPhoneNumber, false, "", null, "", false);


         this.SmartConfigSet.SmartAsset.PrinterInfo.SystemNameEnabled = this._TxtSystemName.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.SystemNameValue = this._TxtSystemName.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterLocationEnabled = this._TxtPrinterLocation.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterLocationValue = this._TxtPrinterLocation.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.SystemContactEnabled = this._TxtSystemContact.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.SystemContactValue = this._TxtSystemContact.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelEnabled = this._TxtFirmwareLevel.IsEnabled;
         // The override flag is always stored. The firmware value itself is taken from the textbox
         // only for virtual printers, or when override is checked; otherwise the stored value is
         // left as it was. The serial number below follows the same rule.
         this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelOverride = this._ChkFirmwareOverride.Checked;

         if (SmartConfigSet.PrinterType == CWWLib.PrinterType.Virtual)
         {
            this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelValue = this._TxtFirmwareLevel.Value;
         }
         else
         {
            if (this._ChkFirmwareOverride.Checked == true)
            {
               this.SmartConfigSet.SmartAsset.PrinterInfo.FirmwareLevelValue = this._TxtFirmwareLevel.Value;
            }
         }

         this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberEnabled = this._TxtSerialNumber.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberOverride = this._ChkSerialNumberOverride.Checked;

         if (SmartConfigSet.PrinterType == CWWLib.PrinterType.Virtual)
         {
            this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberValue = this._TxtSerialNumber.Value;
         }
         else
         {
            if (this._ChkSerialNumberOverride.Checked == true)
            {
               this.SmartConfigSet.SmartAsset.PrinterInfo.SerialNumberValue = this._TxtSerialNumber.Value;
            }
         }

         this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerAssetNumberEnabled = this._TxtCustomerAssetNumber.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerAssetNumberValue = this._TxtCustomerAssetNumber.Value;


         // While the asset manager is connected, the Obrefen asset number and its enabled flag are
         // left unchanged. This keeps the placeholder text shown in the box from being saved.
         if (_IsXSMConnected == false)
         {
            this.SmartConfigSet.SmartAsset.PrinterInfo.ObrefenAssetNumberEnabled = this._TxtObrefenAssetNumber.IsEnabled;
            this.SmartConfigSet.SmartAsset.PrinterInfo.ObrefenAssetNumberValue = this._TxtObrefenAssetNumber.Value;
         }


         this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterModelEnabled = this._TxtPrinterModel.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.PrinterModelValue = this._TxtPrinterModel.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.ManufacturerEnabled = this._TxtManufacturer.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.ManufacturerValue = this._TxtManufacturer.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerSupportPhoneNumberEnabled = this._TxtCustomerSupportPhoneNumber.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.CustomerSupportPhoneNumberValue = this._TxtCustomerSupportPhoneNumber.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.ServicePhoneNumberEnabled = this._TxtServicePhoneNumber.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.ServicePhoneNumberValue = this._TxtServicePhoneNumber.Value;

         this.SmartConfigSet.SmartAsset.PrinterInfo.SuppliesPhoneNumberEnabled = this._TxtSuppliesPhoneNumber.IsEnabled;
         this.SmartConfigSet.SmartAsset.PrinterInfo.SuppliesPhoneNumberValue = this._TxtSuppliesPhoneNumber.Value;

         base.GetValues();
      }

      public override bool HasErrors()
      {
         // Loads the last apply result for this config set before the base class reports errors
         // from it.
         SetResults(this.SmartConfigSet.SmartAsset.PrinterInfo.ConfigSetApplyResult);

         return base.HasErrors();
      }
      /// <summary>
      /// Separate GlobalSettings instance read for gs_IsAndroidEnabled. GS is used for the other
      /// global flags.
      /// </summary>
      private CWWLib.GlobalSettings GC = new CWWLib.GlobalSettings();
   }
}
