using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Text;

namespace Obrefen.CWW
{
   /// <summary>
   /// Settings panel for job accounting on one printer (device mode) or a configuration set
   /// (ConfigSetEdit mode). SetValues loads the stored options into the controls and the summary,
   /// GetValues writes them back, and HasErrors shows the apply results.
   /// </summary>
   public class Devices_ConfigSets_JobAccounting_JobAccountingOpts_JobAccountingOptsCtrl
      : CWWConfigSetBaseCtrl
   {
      #region Controls
      protected System.Web.UI.WebControls.Table Table1;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblJobAcctWarning;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox JobAcctBox;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
      protected System.Web.UI.WebControls.Table tblJobAcct;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAcctEnable;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAccountingMethod;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPrintJobAccounting;
      protected System.Web.UI.WebControls.TableRow _WalkUpRow;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWalkUpJobAccounting;
      protected System.Web.UI.WebControls.TableRow stdDbaSettings;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _StdDeviceProtocol;
      protected System.Web.UI.WebControls.Table _StdDeviceTbl;
      protected System.Web.UI.WebControls.RadioButton _RdoStdDeviceAuto;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblStdDeviceAuto;
      protected System.Web.UI.WebControls.RadioButton _RdoStdDeviceHttp;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblStdDeviceHttp;
      protected Obrefen.CWW.Controls.CWWTextBox _TxtStdDeviceHttpPort;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblStdDeviceHttpPortHint;
      protected System.Web.UI.WebControls.RadioButton _RdoStdDeviceHttps;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblStdDeviceHttps;
      protected Obrefen.CWW.Controls.CWWTextBox _TxtStdDeviceHttpsPort;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblStdDeviceHttpsPortHint;
      protected System.Web.UI.WebControls.TableRow docuSPSettings;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
      protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DocuSPProtocol;
      protected System.Web.UI.WebControls.Table _DocuSpTable;
      protected System.Web.UI.WebControls.RadioButton _RdoDocuSPAuto;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
      protected System.Web.UI.WebControls.RadioButton _RdoDocuSpIPPPort;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
      protected Obrefen.CWW.Controls.CWWTextBox _TxtDocuSpIPPPort;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblDocuSpDeviceIPPPortHint;
      protected System.Web.UI.WebControls.TableRow efiSettings;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
      protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
      protected System.Web.UI.WebControls.Table EFIConnectionTimeOut;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblEFIConnTimeOut;
      protected Obrefen.CWW.Controls.CWWTextBox _TxtEFIConnTimeOut;
      protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _EFIProtocol;
      protected System.Web.UI.WebControls.Table _EFITable;
      protected System.Web.UI.WebControls.RadioButton _RdoEFIAuto;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
      protected System.Web.UI.WebControls.RadioButton _RdoEFINonSecure;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
      protected System.Web.UI.WebControls.RadioButton _RdoEFISecure;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Notes;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
      protected System.Web.UI.WebControls.Table Table2;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
      protected System.Web.UI.WebControls.Table Table3;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mDisplayPrompt1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mPromptLabel1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mPromptDefaultValue1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mMaskEntries1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mDisplayPrompt2;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mPromptLabel2;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mPromptDefaultValue2;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl mMaskEntries2;
      protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mServiceLabel;
      protected System.Web.UI.WebControls.Table Table4;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCopies;
      protected System.Web.UI.WebControls.TableRow TableRow1;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdPrints;
      protected System.Web.UI.WebControls.TableRow TableRow2;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdScans;
      protected System.Web.UI.WebControls.TableRow TableRow3;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdFax;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox AccountWorkFlow;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_AccountWorkFlowhead;
      protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_AccountWorkFlowbody;
      protected System.Web.UI.WebControls.Table TableAccountWorkFlow;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdcopyJobs;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdprintJobs;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdscanJobs;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdemailJobs;
      protected Obrefen.CWW.Controls.ConfigSetItemCtrl _DdserverFaxJobs;
      #endregion

      #region Members
      /// <summary>
      /// Starts as Undefined, the enum default, which the PrinterType getter uses as its "not
      /// looked up yet" marker.
      /// </summary>
      private CWWLib.PrinterType printerType;
      private CWWLib.PrinterType PrinterType
      {
         get
         {
            // The printer type is fetched once per control instance. If the lookup itself returns
            // Undefined, it is fetched again on every access.
            if (this.printerType == CWWLib.PrinterType.Unknown)
            {
               Obrefen.CWW.CWWLib.Device objCWWDevice = 
                  new CWWLib.Device(GS);
               this.printerType =
                  objCWWDevice.getPrinterType(this.PrinterID);
            }

            return this.printerType;
         }
      }

      private Discovery.ConfigSet.DeviceInterfaceType dbaType = Discovery.ConfigSet.DeviceInterfaceType.Undefined;
      private Discovery.ConfigSet.DeviceInterfaceType DbaType
      {
         get
         {
            // A configuration set is not tied to a single device, so there is no device interface
            // to look up. Unsupported is returned without being cached, and the PrinterID lookup
            // is never made in this mode.
            if (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
               return Discovery.ConfigSet.DeviceInterfaceType.Unsupported;
            }
            else
            {
               // Undefined is the "not looked up" marker. A device whose lookup returns Undefined
               // is queried again on each access.
               if (this.dbaType == Discovery.ConfigSet.DeviceInterfaceType.Undefined)
               {
                  this.dbaType =
                     Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.DbaUtil.GetDbaType(this.PrinterID);
               }

               return this.dbaType;
            }
         }
      }

      /// <summary>
      /// Gets or sets the Std. Device Protocol Value
      /// </summary>
      /// <returns>Returns Std. Device Protocol Value</returns>
      private int StdDeviceProtocolValue
      {
         // Reading this property also updates the protocol's summary entry (flag false) with the
         // checked option's label. Every read has that side effect, including the comparisons in
         // SetValues and GetValues.
         get
         {
            // HTTP and HTTPS are tested before Auto. With no radio button checked, the result is
            // AUTO.
            if (this._RdoStdDeviceHttp.Checked)
            {
               this.AddToSummaryCollection(
                 this._StdDeviceProtocol,
                 false,
                   CWWLib.Common.GetString(
                     this._LblStdDeviceHttp.Text) + ": " + this._TxtStdDeviceHttpPort.Text,
                  this._StdDeviceProtocol,
                  "",
                  false);
               return (int)
                 CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTP;
            }
            else if (this._RdoStdDeviceHttps.Checked)
            {
               this.AddToSummaryCollection(
                  this._StdDeviceProtocol,
                  false,
               CWWLib.Common.GetString(
                  this._LblStdDeviceHttps.Text) + ": " + this._TxtStdDeviceHttpsPort.Text,
                  this._StdDeviceProtocol,
                  "",
                  false);
               return (int)
                  CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTPS;
            }
            else
            {
               this.AddToSummaryCollection(
                 this._StdDeviceProtocol,
                 false,
                 CWWLib.Common.GetString(
                   this._LblStdDeviceAuto.Text),
                 this._StdDeviceProtocol,
                 "",
                 false);
               return (int)
                  CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.AUTO;
            }
         }
         set
         {
            // Any value that is not HTTP or HTTPS, including ones outside the enum, checks Auto.
            switch (
                  (CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue)
               value)
            {
               // Only the radio button is set here. The port text box is filled separately by
               // SetValues, so the summary text built here uses whatever the box held before.
               case CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTP:

                  this._RdoStdDeviceHttp.Checked = true;
                  this.AddToSummaryCollection(
                     this._StdDeviceProtocol,
                     true,
                     CWWLib.Common.GetString(
                        this._LblStdDeviceHttp.Text) + ": " + this._TxtStdDeviceHttpPort.Text,
                     this._StdDeviceProtocol,
                     "",
                     false);
                  break;

               case CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTPS:

                  this._RdoStdDeviceHttps.Checked = true;
                  this.AddToSummaryCollection(
                     this._StdDeviceProtocol,
                     true,
                     CWWLib.Common.GetString(
                        this._LblStdDeviceHttps.Text) + ": " + this._TxtStdDeviceHttpsPort.Text,
                     this._StdDeviceProtocol,
                     "",
                     false);
                  break;

               default:

                  this._RdoStdDeviceAuto.Checked = true;
                  this.AddToSummaryCollection(
                     this._StdDeviceProtocol,
                     true,
                     CWWLib.Common.GetString(
                        this._LblStdDeviceAuto.Text),
                     this._StdDeviceProtocol,
                     "",
                     false);
                  break;
            }
         }
      }

      /// <summary>
      /// Gets or sets the DocuSP Device Protocol Value
      /// </summary>
      /// <returns>Returns DocuSP Device Protocol Port</returns>
      private int DocuSPDeviceProtocolValue
      {
         get
         {
           // Only the IPP option is tested. Anything else, including no radio button checked,
           // counts as AUTO.
           if (this._RdoDocuSpIPPPort.Checked)
            {
               this.AddToSummaryCollection(
                 this._DocuSPProtocol,
                 false,
               CWWLib.Common.GetString(
                  this.StyledLabel5.Text) + ": " + this._TxtDocuSpIPPPort.Text,
                  this._DocuSPProtocol,
                  "",
                  false);

               return (int)
                  CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumDocuSPDeviceProtocolValue.IPP;
            }
            else
            {
               this.AddToSummaryCollection(
                  this._DocuSPProtocol,
                  false,
               CWWLib.Common.GetString(
                  this.StyledLabel4.Text),
                  this._DocuSPProtocol,
                  "",
                  false);

               return (int)
                 CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumDocuSPDeviceProtocolValue.AUTO;
            }
         }
         set
         {
            // Every value other than IPP selects Auto.
            if (
                  value == (int)
                  CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumDocuSPDeviceProtocolValue.IPP)
            {
               this._RdoDocuSpIPPPort.Checked = true;
               this.AddToSummaryCollection(
                  this._DocuSPProtocol,
                  true,
               CWWLib.Common.GetString(
                  this.StyledLabel5.Text) + ": " + this._TxtDocuSpIPPPort.Text,
                  this._DocuSPProtocol,
                  "",
                  false);
            }
            else
            {
               this._RdoDocuSPAuto.Checked = true;
               this.AddToSummaryCollection(
                  this._DocuSPProtocol,
                  true,
               CWWLib.Common.GetString(
                  this.StyledLabel4.Text),
                  this._DocuSPProtocol,
                  "",
                  false);
            }
         }
      }

      /// <summary>
      /// Gets or sets the EFI Device Protocol Value
      /// </summary>
      /// <returns>Returns EFI Device Protocol Port</returns>
      private int EFIDeviceProtocolValue
      {
         get
         {
            // The connection timeout text is put in front of the protocol label in the summary,
            // for example "Timeout: 30  Secure" with two spaces. An empty box leaves only the
            // leading spaces and the label.
            string strConectTimeOut = "";

            if (!string.IsNullOrEmpty(this._TxtEFIConnTimeOut.Text))
            {
               strConectTimeOut = CWWLib.Common.GetString(
                       this._LblEFIConnTimeOut.Text) + ": " + this._TxtEFIConnTimeOut.Text;
            }

            if (this._RdoEFINonSecure.Checked)
            {
               // Unlike the Std and DocuSP getters, the EFI getter passes true as the summary
               // flag.
               this.AddToSummaryCollection(
                  this._EFIProtocol,
                  true,
                  strConectTimeOut + "  " +
                  CWWLib.Common.GetString(
                     this.StyledLabel7.Text),
                  this._EFIProtocol,
                  "",
                  false);
               return (int)
                  CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumEFIDeviceProtocolValue.NONSECURE;
            }
            else if (this._RdoEFISecure.Checked)
            {
               this.AddToSummaryCollection(
                  this._EFIProtocol,
                  true,
                  strConectTimeOut + "  " +
                  CWWLib.Common.GetString(
                     this.StyledLabel9.Text),
                  this._EFIProtocol,
                  "",
                  false);
               return (int)
                 CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumEFIDeviceProtocolValue.SECURE;
            }
            else
            {
               this.AddToSummaryCollection(
                  this._EFIProtocol,
                  true,
                  strConectTimeOut + "  " +
                  CWWLib.Common.GetString(
                     this.StyledLabel6.Text),
                  this._EFIProtocol,
                  "",
                  false);
               return (int)
                  CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumEFIDeviceProtocolValue.AUTO;
            }
         }
         set
         {
            string strConectTimeOut = "";

            if (!string.IsNullOrEmpty(this._TxtEFIConnTimeOut.Text))
            {
               strConectTimeOut = CWWLib.Common.GetString(
                     this._LblEFIConnTimeOut.Text) + ": " + this._TxtEFIConnTimeOut.Text;
            }

            // A stored value that is neither NONSECURE nor SECURE, as the getter's AUTO, checks Auto.
            switch (
               (CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumEFIDeviceProtocolValue)
               value)
            {
               case CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumEFIDeviceProtocolValue.NONSECURE:

                  this._RdoEFINonSecure.Checked = true;
                  this.AddToSummaryCollection(
                     this._EFIProtocol,
                     true,
                     strConectTimeOut + "  " +
                     CWWLib.Common.GetString(
                        this.StyledLabel7.Text),
                     this._EFIProtocol,
                     "",
                     false);

                  break;

               case CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumEFIDeviceProtocolValue.SECURE:

                  this._RdoEFISecure.Checked = true;
                  this.AddToSummaryCollection(
                     this._EFIProtocol,
                     true,
                     strConectTimeOut + "  " +
                     CWWLib.Common.GetString(
                        this.StyledLabel9.Text),
                     this._EFIProtocol,
                     "",
                     false);
                  break;

               // A stored NONSECURE checks the NonSecure button, not Auto. The Auto button is only
               // reached here for values outside the two cases above.
               default:

                  this._RdoEFIAuto.Checked = true;
                  this.AddToSummaryCollection(
                     this._EFIProtocol,
                     true,
                     strConectTimeOut + "  " +
                     CWWLib.Common.GetString(
                        this.StyledLabel6.Text),
                     this._EFIProtocol,
                     "",
                     false);
                  break;
            }
         }
      }

      //Return state indicating whether DBA can be configured for a product
      private bool AllowDbaSelection()
      {
         // The State check below reads the options loaded for the current config set, so
         // SmartConfigSet must be available when this runs (it is called from OnInit).
         Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.JobAccountingOpts jobAccOpts = this.SmartConfigSet.SmartJobAccounting.JobAccountingOpts;
         // A configuration set always allows DBA. A device allows it only when it is a PCL
         // printer, its interface type is known and supported, and its accounting state is
         // OkConfig, DifferentConfig or NothingToApply. Any other state, such as NotConfigured,
         // hides the device-based option.
         return (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit) ||
         ((this.PrinterType == CWWLib.PrinterType.Network)
            &&
            (this.DbaType != Discovery.ConfigSet.DeviceInterfaceType.Undefined)
            &&
            (this.DbaType != Discovery.ConfigSet.DeviceInterfaceType.Unsupported)
                  &&
               (
                  (jobAccOpts.State == Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet.AccountingState.OkConfig) ||
                  (jobAccOpts.State == Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet.AccountingState.DifferentConfig)
                  ||
                  (jobAccOpts.State == Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet.AccountingState.NothingToApply))
         );
      }
      #endregion

      protected override void OnInit(EventArgs e)
      {

         base.OnInit(e);
         // The list item texts are resource keys, and the values are the integers that GetValues
         // parses with int.Parse. Each value must stay numeric.
         this.mDisplayPrompt1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "0"), true);
         this.mDisplayPrompt1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"), true);
         this.mDisplayPrompt2.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "0"), true);
         this.mDisplayPrompt2.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"), true);
         this.mMaskEntries1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "0"), true);
         this.mMaskEntries1.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"), true);
         this.mMaskEntries2.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO", "0"), true);
         this.mMaskEntries2.AddItem(new System.Web.UI.WebControls.ListItem("SDE_YES", "1"), true);
         // Copies and prints offer three prompt choices (0 none, 1 prompt, 2 color only). Scans
         // and fax below offer only 0 and 1.
         this._DdCopies.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_PROMPT", 0.ToString()), true);
         this._DdCopies.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT1", 1.ToString()), true);
         this._DdCopies.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT_COLOR_ONLY", 2.ToString()), true);
         this._DdPrints.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_PROMPT", 0.ToString()), true);
         this._DdPrints.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT1", 1.ToString()), true);
         this._DdPrints.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT_COLOR_ONLY", 2.ToString()), true);
         this._DdScans.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_PROMPT", 0.ToString()), true);
         this._DdScans.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT1", 1.ToString()), true);
         this._DdFax.AddItem(new System.Web.UI.WebControls.ListItem("SDE_NO_PROMPT", 0.ToString()), true);
         this._DdFax.AddItem(new System.Web.UI.WebControls.ListItem("SDE_PROMPT1", 1.ToString()), true);

         // The warning is built when the control is initialised, whether or not it ends up being
         // shown.
         this._LblJobAcctWarning.Text = this.genErrorText(this.getString("SDE_NOT_ALL_PRINTERS2"), CWWLib.IconType.Warning);

         // The print accounting values are fixed by position in meaning, not by list order. 0 is
         // none, 1 is queue based and 2 is device based. GetSetDisplayScript tests for 2 to detect
         // DBA, so that number must not change.
         this._DdPrintJobAccounting.AddItem(
            new System.Web.UI.WebControls.ListItem("SDE_NONE", 0.ToString()), true);

         // Queue-based accounting is offered only when GS.CWWPro is set. When it is absent, a
         // stored value of 1 has no matching item.
         if (this.GS.CWWPro)
         {
            this._DdPrintJobAccounting.AddItem(
                  new System.Web.UI.WebControls.ListItem(
                  "SDE_QUEUE_BASED_ACCOUNTING2", 1.ToString()), true);
         }

         // The device-based item is added only when DBA is allowed for this printer or in config
         // set mode. A stored value of 2 on other devices has no matching item.
         if (this.AllowDbaSelection())
         {
            this._DdPrintJobAccounting.AddItem(
                  new System.Web.UI.WebControls.ListItem("SDE_DEVICE_BASED_ACCOUNTING", 2.ToString()), true);
         }


         this._DdWalkUpJobAccounting.AddItem(
            new System.Web.UI.WebControls.ListItem("SDE_NONE", 0.ToString()), true);

         // For walk-up accounting, device based is value 1, not 2. GetSetDisplayScript tests for 1
         // on this list.
         this._DdWalkUpJobAccounting.AddItem(
            new System.Web.UI.WebControls.ListItem("SDE_DEVICE_BASED_ACCOUNTING", 1.ToString()), true);

         // Moving the table into the item control puts the radio buttons and port boxes under that
         // control's naming container. The element ids hard-coded in
         // SetDeviceBasedAccountingDisplay depend on this.
         this._StdDeviceProtocol.AddCtrlToCustomControl(this._StdDeviceTbl);
         // The hint shows the valid range and the default, for example "(1-65535 Default 80)".
         // HTTPS shows 443 and DocuSP IPP shows 631. These are display text only; nothing here
         // enforces the range.
         this._LblStdDeviceHttpPortHint.Text =
               "(1-65535 " + this.getString("SDE_DEFAULT") + " " +
                  80.ToString() + ")";

         this._LblStdDeviceHttpsPortHint.Text =
            "(1-65535 " + this.getString("SDE_DEFAULT") + " " +
            443.ToString() + ")";

         // In device mode, rows for other interface types are hidden on the server. Config set
         // mode keeps all three rows because the target devices are not known.
         if ((this.DbaType != Obrefen.CWW.Discovery.ConfigSet.DeviceInterfaceType.Std) &&
            (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
         {
            // The row is hidden with the CSS display style, not Visible = false. It is still
            // rendered, so the client script can show it again.
            this.stdDbaSettings.Style.Add(HtmlTextWriterStyle.Display, "none");
         }


         this._DocuSPProtocol.AddCtrlToCustomControl(this._DocuSpTable);
         this._LblDocuSpDeviceIPPPortHint.Text =
            "(1-65535 " + this.getString("SDE_DEFAULT") + " 631)";

         if ((this.DbaType != Obrefen.CWW.Discovery.ConfigSet.DeviceInterfaceType.DocuSP) &&
            (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
         {
            this.docuSPSettings.Style.Add(HtmlTextWriterStyle.Display, "none");
         }

         this._EFIProtocol.AddCtrlToCustomControl(this._EFITable);
         this._LblEFIConnTimeOut.Text = this.getString("SDE_CONNECTION_TIMEOUT");

         if ((this.DbaType != Obrefen.CWW.Discovery.ConfigSet.DeviceInterfaceType.EFI) &&
           (this.ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit))
         {
            this.efiSettings.Style.Add(HtmlTextWriterStyle.Display, "none");
         }


         this._DdcopyJobs.AddItem(new ListItem("SDE_CAPTURE_USAGE", 0.ToString()), true);
         this._DdcopyJobs.AddItem(new ListItem("SDE_PREAUTHORIZATION_CAPTURE_USAGE", 1.ToString()), true);

         this._DdprintJobs.AddItem(new ListItem("SDE_CAPTURE_USAGE", 0.ToString()), true);
         this._DdprintJobs.AddItem(new ListItem("SDE_PREAUTHORIZATION_CAPTURE_USAGE", 1.ToString()), true);

         this._DdscanJobs.AddItem(new ListItem("SDE_CAPTURE_USAGE", 0.ToString()), true);
         this._DdscanJobs.AddItem(new ListItem("SDE_PREAUTHORIZATION_CAPTURE_USAGE", 1.ToString()), true);

         this._DdemailJobs.AddItem(new ListItem("SDE_CAPTURE_USAGE", 0.ToString()), true);
         this._DdemailJobs.AddItem(new ListItem("SDE_PREAUTHORIZATION_CAPTURE_USAGE", 1.ToString()), true);

         this._DdserverFaxJobs.AddItem(new ListItem("SDE_CAPTURE_USAGE", 0.ToString()), true);
         this._DdserverFaxJobs.AddItem(new ListItem("SDE_PREAUTHORIZATION_CAPTURE_USAGE", 1.ToString()), true);

         this._DdAccountingMethod.AddItem(new ListItem("SDE_NONE", 0.ToString()), true);
         this._DdAccountingMethod.AddItem(new ListItem("SDE_NETWORK_ACCOUNTING", 1.ToString()), true);
      }

      #region Event Handlers
      /// <summary>
      /// Every script key includes ClientID, so several instances of this control on one page
      /// register separate scripts instead of one replacing the other.
      /// </summary>
      protected override void OnPreRender(EventArgs e)
      {
         base.OnPreRender(e);
         if (this.ModeType == Obrefen.CWW.Controls.ModeType.DeviceEdit)
         {
            // In device mode the function definition is registered as a client script block. The
            // startup call is registered separately so it runs after the page elements exist.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(
               this, 
               this.GetType(), 
               "SetDisplay" + this.ClientID, 
               this.GetSetDisplayScript(), 
               true);

            string displayJobAcctScript =
               string.Format("SetAccountingDisplay{0}()", this.ClientID);

            // Both dropdowns re-run the same function on change, so the DBA rows track the current
            // selection without a postback.
            this._DdPrintJobAccounting.AddControlAttrib("onchange", displayJobAcctScript);
            this._DdWalkUpJobAccounting.AddControlAttrib("onchange", displayJobAcctScript);

            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(),
                  "SetStartup" + this.ClientID,
                  displayJobAcctScript, true);
         }

         if (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
         {
            // addScriptTags is false because the returned string already includes its own script
            // element. The script calls its two functions before defining them, which works
            // because JavaScript hoists function declarations within a script block.
            System.Web.UI.ScriptManager.RegisterStartupScript(
               this, 
               typeof(System.String), 
               "SetDeviceBasedAccountingDisplay" + this.ClientID, 
               this.SetDeviceBasedAccountingDisplay(),
                  false);
         }

         // This only defines NavigateToJobAccounting. Nothing in this control calls it.
         System.Web.UI.ScriptManager.RegisterStartupScript(
               this,
               this.GetType(),
               "NavigateToJobAccounting" + this.ClientID,
               this.NavigateToJobAccounting_SubTabGroup(),
                  false);
      }

      /// <summary>
      /// Loads stored options into the controls and adds each one to the summary as a current value
      /// (flag true). base.SetValues runs last, after every control has been filled.
      /// </summary>
      public override void SetValues()
      {
         //Get values from Database 
         Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.JobAccountingOpts jobAccOpts
            = this.SmartConfigSet.SmartJobAccounting.JobAccountingOpts;

         // This can be null when the printer has no accounting configuration row. In that case, in
         // device mode, the enabled state of the Std protocol control is left as it was.
         CWWLib.Objects.Accounting.DeviceAccountingConf deviceAccountingConf =
             (new CWWLib.DeviceAccountingConfDB(
                 CWWLib.GlobalSettings.getInstance().Dsn)).
                 GetDeviceAccountingConfByPrinterID(PrinterID);

         this._DdPrintJobAccounting.IsEnabled = jobAccOpts.PrintJobAccountingEnabled;
         this._DdPrintJobAccounting.Value = jobAccOpts.PrintJobAccountingValue.ToString();

         if (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
         {
            this._DdWalkUpJobAccounting.IsEnabled = jobAccOpts.WalkUpJobAccountingEnabled;
         }
         else
         {
            // In device mode, walk-up accounting is editable only when DBA is allowed and the
            // device interface is Std. The stored Enabled flag is ignored.
            this._DdWalkUpJobAccounting.IsEnabled = AllowDbaSelection() && (this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.Std);

            // On a Std device that is not configured yet, the dropdown shows a "not configured"
            // message in place of the stored state.
            if ((this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.Std) && (jobAccOpts.State == Discovery.gen.FeatureActionLib.ConfigurationSet.ConfigSet.AccountingState.NotConfigured))
            {
               this._DdWalkUpJobAccounting.CustomMessageWalkUpJobAccounting = getString("SDE_NOT_CONFIGURED");
            }
         }

         this._DdWalkUpJobAccounting.Value = jobAccOpts.WalkUpJobAccountingValue.ToString();

         if (this.ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
         {
            this._StdDeviceProtocol.IsEnabled = jobAccOpts.StdDeviceProtocolEnabled;
         }
         else
         {
            if (deviceAccountingConf != null)
            {
               // Standard devices (neither DocuSP nor EFI) always get the Std protocol control
               // enabled in device mode. DocuSP and EFI devices fall back to the stored flag.
               if (!deviceAccountingConf.IsDocuSPDevice && !deviceAccountingConf.IsEFIDevice)
               {
                  this._StdDeviceProtocol.IsEnabled = true;
               }
               else
                  this._StdDeviceProtocol.IsEnabled = jobAccOpts.StdDeviceProtocolEnabled;
            }
         }
         // The setter checks a radio button. The reads below then go through the getter, and each
         // read also rewrites the summary entry with flag false.
         this.StdDeviceProtocolValue = jobAccOpts.StdDeviceProtocolValue;

         // A single stored port value serves both HTTP and HTTPS. It is copied only into the box
         // for the selected protocol, and the other box keeps its initial text.
         if (this.StdDeviceProtocolValue == (int)CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTP)
         {
            this._TxtStdDeviceHttpPort.Text = SmartConfigSet.SmartJobAccounting.JobAccountingOpts.StdDevicePortValue.ToString();
         }
         if (this.StdDeviceProtocolValue == (int)CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTPS)
         {
            this._TxtStdDeviceHttpsPort.Text = SmartConfigSet.SmartJobAccounting.JobAccountingOpts.StdDevicePortValue.ToString();
         }

         // This repeats what the setter already does for AUTO. It also triggers one more summary
         // update through the getter.
         if (this.StdDeviceProtocolValue == (int)CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.AUTO)
         {
            this._RdoStdDeviceAuto.Checked = true;
         }

         this._DocuSPProtocol.IsEnabled = jobAccOpts.DocuSPProtocolEnabled;

         this.DocuSPDeviceProtocolValue = jobAccOpts.DocuSPProtocolValue;

         // The DocuSP port is always shown, whichever DocuSP protocol is selected.
         this._TxtDocuSpIPPPort.Text = jobAccOpts.DocuSPIPPPort.ToString();

         this._EFIProtocol.IsEnabled = jobAccOpts.EFIProtocolEnabled;

         this.EFIDeviceProtocolValue = jobAccOpts.EFIProtocolValue;

         this._TxtEFIConnTimeOut.Text = jobAccOpts.EFIConnTimeOut.ToString();

         this._DdPrints.IsEnabled = jobAccOpts.UserActPromptPrintEnabled;
         this._DdPrints.Value = jobAccOpts.UserActPromptPrintValue.ToString();

         this._DdCopies.IsEnabled = jobAccOpts.UserActPromptCopyEnabled;
         this._DdCopies.Value = jobAccOpts.UserActPromptCopyValue.ToString();


         this._DdScans.IsEnabled = jobAccOpts.UserActPromptScanEnabled;
         this._DdScans.Value = jobAccOpts.UserActPromptScanValue.ToString();


         this._DdFax.IsEnabled = jobAccOpts.UserActPromptFaxEnabled;
         this._DdFax.Value = jobAccOpts.UserActPromptFaxValue.ToString();

         this.mDisplayPrompt1.IsEnabled = jobAccOpts.UserActDisplayPrompt1Enabled;
         // -1 means "no stored value", and null does the same for the label and default-value text
         // fields. In those cases the dropdown or box keeps its initial selection or text rather
         // than being set.
         if (jobAccOpts.UserActDisplayPrompt1Value != -1)
         {
            this.mDisplayPrompt1.Value = jobAccOpts.UserActDisplayPrompt1Value.ToString();
         }

         this.mPromptLabel1.IsEnabled = jobAccOpts.UserActDisplayPrompt1LabelEnabled;
         if (jobAccOpts.UserActDisplayPrompt1LabelValue != null)
         {
            this.mPromptLabel1.Value = jobAccOpts.UserActDisplayPrompt1LabelValue.ToString();
         }

         this.mPromptDefaultValue1.IsEnabled = jobAccOpts.UserActDisplayPrompt1DefaultValueEnabled;
         if (jobAccOpts.UserActDisplayPrompt1DefaultValueValue != null)
         {
            this.mPromptDefaultValue1.Value = jobAccOpts.UserActDisplayPrompt1DefaultValueValue.ToString();
         }

         this.mMaskEntries1.IsEnabled = jobAccOpts.UserActDisplayPrompt1MaskEnabled;
         if (jobAccOpts.UserActDisplayPrompt1MaskValue != -1)
         {
            this.mMaskEntries1.Value = jobAccOpts.UserActDisplayPrompt1MaskValue.ToString();
         }

         this.mDisplayPrompt2.IsEnabled = jobAccOpts.UserActDisplayPrompt2Enabled;
         if (jobAccOpts.UserActDisplayPrompt2Value != -1)
         {
            this.mDisplayPrompt2.Value = jobAccOpts.UserActDisplayPrompt2Value.ToString();
         }

         this.mPromptLabel2.IsEnabled = jobAccOpts.UserActDisplayPrompt2LabelEnabled;
         if (jobAccOpts.UserActDisplayPrompt2LabelValue != null)
         {
            this.mPromptLabel2.Value = jobAccOpts.UserActDisplayPrompt2LabelValue.ToString();
         }

         this.mPromptDefaultValue2.IsEnabled = jobAccOpts.UserActDisplayPrompt2DefaultValueEnabled;
         if (jobAccOpts.UserActDisplayPrompt2DefaultValueValue != null)
         {
            this.mPromptDefaultValue2.Value = jobAccOpts.UserActDisplayPrompt2DefaultValueValue.ToString();
         }

         this.mMaskEntries2.IsEnabled = jobAccOpts.UserActDisplayPrompt2MaskEnabled;
         if (jobAccOpts.UserActDisplayPrompt2MaskValue != -1)
         {
            this.mMaskEntries2.Value = jobAccOpts.UserActDisplayPrompt2MaskValue.ToString();
         }

         this._DdcopyJobs.IsEnabled = jobAccOpts.CopyJobsEnabled;
         this._DdcopyJobs.Value = jobAccOpts.CopyJobsValue.ToString();

         this._DdprintJobs.IsEnabled = jobAccOpts.PrintJobsEnabled;
         this._DdprintJobs.Value = jobAccOpts.PrintJobsValue.ToString();

         this._DdscanJobs.IsEnabled = jobAccOpts.ScanJobsEnabled;
         this._DdscanJobs.Value = jobAccOpts.ScanJobsValue.ToString();

         this._DdemailJobs.IsEnabled = jobAccOpts.EmailJobsEnabled;
         this._DdemailJobs.Value = jobAccOpts.EmailJobsValue.ToString();

         this._DdserverFaxJobs.IsEnabled = jobAccOpts.ServerFaxJobsEnabled;
         this._DdserverFaxJobs.Value = jobAccOpts.ServerFaxJobsValue.ToString();

         this._DdAccountingMethod.IsEnabled = jobAccOpts.NetworkAccountingEnabled;
         this._DdAccountingMethod.Value = jobAccOpts.NetworkAccountingValue.ToString();


         // Summary entries are added after every control is filled, so the summary reflects the
         // values just loaded.
         this.AddToSummaryCollection(this._DdPrintJobAccounting, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdWalkUpJobAccounting, true, "", null, "", false);

         // The protocol summary entries are added again with flag true. This overrides the
         // flag-false entries written while the protocol properties were being read above.
         if (this._RdoStdDeviceHttp.Checked)
         {
            this.AddToSummaryCollection(this._StdDeviceProtocol, true,
                CWWLib.Common.GetString(this._LblStdDeviceHttp.Text) + ": " + this._TxtStdDeviceHttpPort.Text,
                 this._StdDeviceProtocol,
                 "",
                 false);
         }
         else if (this._RdoStdDeviceHttps.Checked)
         {
            this.AddToSummaryCollection(this._StdDeviceProtocol, true,
               CWWLib.Common.GetString(this._LblStdDeviceHttps.Text) + ": " + this._TxtStdDeviceHttpsPort.Text,
                 this._StdDeviceProtocol,
                 "",
                 false);
         }
         else
         {
            this.AddToSummaryCollection(this._StdDeviceProtocol, true,
                 CWWLib.Common.GetString(this._LblStdDeviceAuto.Text),
                 this._StdDeviceProtocol,
                 "",
                 false);
         }

         if (this._RdoDocuSpIPPPort.Checked)
         {
            this.AddToSummaryCollection(this._DocuSPProtocol, true,
               CWWLib.Common.GetString(this.StyledLabel5.Text) + ": " + this._TxtDocuSpIPPPort.Text,
                 this._DocuSPProtocol,
                 "",
                 false);
         }
         else
         {
            this.AddToSummaryCollection(this._DocuSPProtocol, true,
               CWWLib.Common.GetString(this.StyledLabel4.Text),
                 this._DocuSPProtocol,
                 "",
                 false);
         }

         string strConectTimeOut = "";

         if (!string.IsNullOrEmpty(this._TxtEFIConnTimeOut.Text))
         {
            strConectTimeOut = CWWLib.Common.GetString(
                    this._LblEFIConnTimeOut.Text) + ": " + this._TxtEFIConnTimeOut.Text;
         }

         if (this._RdoEFINonSecure.Checked)
         {
            this.AddToSummaryCollection(this._EFIProtocol, true,
               strConectTimeOut + "  " +
               CWWLib.Common.GetString(this.StyledLabel7.Text),
                 this._EFIProtocol,
                 "",
                 false);
         }
         else
            if (this._RdoEFISecure.Checked)
         {
            this.AddToSummaryCollection(this._EFIProtocol, true,
               strConectTimeOut + "  " +
               CWWLib.Common.GetString(this.StyledLabel9.Text),
                 this._EFIProtocol,
                 "",
                 false);
         }
         else
         {
            this.AddToSummaryCollection(this._EFIProtocol, true,
               strConectTimeOut + "  " +
               CWWLib.Common.GetString(this.StyledLabel6.Text),
               this._EFIProtocol,
               "",
               false);
         }



         this.AddToSummaryCollection(this.mDisplayPrompt1, true, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptLabel1, true, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptDefaultValue1, true, "", null, "", false);
         this.AddToSummaryCollection(this.mMaskEntries1, true, "", null, "", false);
         this.AddToSummaryCollection(this.mDisplayPrompt2, true, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptLabel2, true, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptDefaultValue2, true, "", null, "", false);
         this.AddToSummaryCollection(this.mMaskEntries2, true, "", null, "", false);

         this.AddToSummaryCollection(this._DdCopies, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdPrints, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdScans, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdFax, true, "", null, "", false);

         this.AddToSummaryCollection(this._DdcopyJobs, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdprintJobs, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdscanJobs, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdemailJobs, true, "", null, "", false);
         this.AddToSummaryCollection(this._DdserverFaxJobs, true, "", null, "", false);

         this.AddToSummaryCollection(this._DdAccountingMethod, true, "", null, "", false);


         base.SetValues();
      }

      /// <summary>
      /// Writes the controls back into the job accounting options. Summary entries are added first,
      /// with flag false for the plain controls, and the options are written afterwards.
      /// </summary>
      public override void GetValues()
      {
         // Summary must be cleared before adding fresh value into summary
         this.AddToSummaryCollection(this._DdPrintJobAccounting, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdWalkUpJobAccounting, false, "", null, "", false);

         // The protocol entries here use flag true, unlike the plain controls around them. Reading
         // StdDeviceProtocolValue further down adds another flag-false entry for the Std protocol.
         if (this._RdoStdDeviceHttp.Checked)
         {
            this.AddToSummaryCollection(this._StdDeviceProtocol, true,
               CWWLib.Common.GetString(this._LblStdDeviceHttp.Text) + ": " + this._TxtStdDeviceHttpPort.Text,
                 this._StdDeviceProtocol,
                 "",
                 false);
         }
         else if (this._RdoStdDeviceHttps.Checked)
         {
            this.AddToSummaryCollection(this._StdDeviceProtocol, true,
               CWWLib.Common.GetString(this._LblStdDeviceHttps.Text) + ": " + this._TxtStdDeviceHttpsPort.Text,
                 this._StdDeviceProtocol,
                 "",
                 false);
         }
         else
         {
            this.AddToSummaryCollection(this._StdDeviceProtocol, true,
               CWWLib.Common.GetString(this._LblStdDeviceAuto.Text),
                 this._StdDeviceProtocol,
                 "",
                 false);
         }

         if (this._RdoDocuSpIPPPort.Checked)
         {
            this.AddToSummaryCollection(this._DocuSPProtocol, true,
               CWWLib.Common.GetString(this.StyledLabel5.Text) + ": " + this._TxtDocuSpIPPPort.Text,
                 this._DocuSPProtocol,
                 "",
                 false);
         }
         else
         {
            this.AddToSummaryCollection(this._DocuSPProtocol, true,
               CWWLib.Common.GetString(this.StyledLabel4.Text),
                 this._DocuSPProtocol,
                 "",
                 false);
         }

         string strConectTimeOut = "";

         if (!string.IsNullOrEmpty(this._TxtEFIConnTimeOut.Text))
         {
            strConectTimeOut = CWWLib.Common.GetString(
                    this._LblEFIConnTimeOut.Text) + ": " + this._TxtEFIConnTimeOut.Text;
         }

         if (this._RdoEFINonSecure.Checked)
         {
            this.AddToSummaryCollection(this._EFIProtocol, true,
               strConectTimeOut + "  " +
               CWWLib.Common.GetString(this.StyledLabel7.Text),
                 this._EFIProtocol,
                 "",
                 false);
         }
         else
            if (this._RdoEFISecure.Checked)
         {
            this.AddToSummaryCollection(this._EFIProtocol, true,
               strConectTimeOut + "  " +
               CWWLib.Common.GetString(this.StyledLabel9.Text),
                 this._EFIProtocol,
                 "",
                 false);
         }
         else
         {
            this.AddToSummaryCollection(this._EFIProtocol, true,
               strConectTimeOut + "  " +
               CWWLib.Common.GetString(this.StyledLabel6.Text),
               this._EFIProtocol,
               "",
               false);
         }



         this.AddToSummaryCollection(this.mDisplayPrompt1, false, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptLabel1, false, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptDefaultValue1, false, "", null, "", false);
         this.AddToSummaryCollection(this.mMaskEntries1, false, "", null, "", false);
         this.AddToSummaryCollection(this.mDisplayPrompt2, false, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptLabel2, false, "", null, "", false);
         this.AddToSummaryCollection(this.mPromptDefaultValue2, false, "", null, "", false);
         this.AddToSummaryCollection(this.mMaskEntries2, false, "", null, "", false);

         this.AddToSummaryCollection(this._DdCopies, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdPrints, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdScans, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdFax, false, "", null, "", false);

         this.AddToSummaryCollection(this._DdcopyJobs, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdprintJobs, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdscanJobs, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdemailJobs, false, "", null, "", false);
         this.AddToSummaryCollection(this._DdserverFaxJobs, false, "", null, "", false);

         this.AddToSummaryCollection(this._DdAccountingMethod, false, "", null, "", false);

         // In GetValues this calls the base SetValues, not GetValues. base.GetValues is called at
         // the end of the method.
         base.SetValues();
         Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.JobAccountingOpts jobAccOpts
            = this.SmartConfigSet.SmartJobAccounting.JobAccountingOpts;

         jobAccOpts.PrintJobAccountingEnabled = this._DdPrintJobAccounting.IsEnabled;
         // int.Parse throws if a dropdown value is not numeric. All list values added in OnInit
         // are integer strings.
         jobAccOpts.PrintJobAccountingValue = int.Parse(this._DdPrintJobAccounting.Value);

         jobAccOpts.WalkUpJobAccountingEnabled = this._DdWalkUpJobAccounting.IsEnabled;
         jobAccOpts.WalkUpJobAccountingValue = int.Parse(this._DdWalkUpJobAccounting.Value);

         jobAccOpts.StdDeviceProtocolEnabled = this._StdDeviceProtocol.IsEnabled;
         // The property read also updates the Std protocol summary entry.
         jobAccOpts.StdDeviceProtocolValue = this.StdDeviceProtocolValue;

         // The port is written only for the selected protocol. Empty or whitespace text leaves the
         // stored port unchanged. Non-numeric text, or a number outside the int range, makes
         // int.Parse throw. The 1-65535 range in the hint is not checked here.
         if (this.StdDeviceProtocolValue == (int)CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTP)
         {
            if (this._TxtStdDeviceHttpPort.Text.Trim().Length > 0)
               jobAccOpts.StdDevicePortValue = int.Parse(this._TxtStdDeviceHttpPort.Text);
         }

         if (this.StdDeviceProtocolValue == (int)CWWLib.ConfigurationSet.JobAccounting.JobAccountingOptsBase.enumStdDeviceProtocolValue.HTTPS)
         {
            if (this._TxtStdDeviceHttpsPort.Text.Trim().Length > 0)
               jobAccOpts.StdDevicePortValue = int.Parse(this._TxtStdDeviceHttpsPort.Text);
         }

         jobAccOpts.DocuSPProtocolEnabled = this._DocuSPProtocol.IsEnabled;
         jobAccOpts.DocuSPProtocolValue = this.DocuSPDeviceProtocolValue;

         // The DocuSP port is written whenever the box is not blank, even when Auto is selected.
         if (this._TxtDocuSpIPPPort.Text.Trim().Length > 0)
            jobAccOpts.DocuSPIPPPort = int.Parse(this._TxtDocuSpIPPPort.Text);

         jobAccOpts.EFIProtocolEnabled = this._EFIProtocol.IsEnabled;
         jobAccOpts.EFIProtocolValue = this.EFIDeviceProtocolValue;

         // Same rule for the EFI timeout: blank keeps the stored value, and non-numeric text
         // throws.
         if (this._TxtEFIConnTimeOut.Text.Trim().Length > 0)
            jobAccOpts.EFIConnTimeOut = int.Parse(this._TxtEFIConnTimeOut.Text);

         jobAccOpts.UserActPromptPrintEnabled = this._DdPrints.IsEnabled;
         jobAccOpts.UserActPromptPrintValue = int.Parse(this._DdPrints.Value);

         jobAccOpts.UserActPromptCopyEnabled = this._DdCopies.IsEnabled;
         jobAccOpts.UserActPromptCopyValue = int.Parse(this._DdCopies.Value);

         jobAccOpts.UserActPromptScanEnabled = this._DdScans.IsEnabled;
         jobAccOpts.UserActPromptScanValue = int.Parse(this._DdScans.Value);

         jobAccOpts.UserActPromptFaxEnabled = this._DdFax.IsEnabled;
         jobAccOpts.UserActPromptFaxValue = int.Parse(this._DdFax.Value);

         jobAccOpts.UserActDisplayPrompt1Enabled = this.mDisplayPrompt1.IsEnabled;
         // Unlike SetValues, there is no -1 sentinel on the way back. The current dropdown value
         // is always parsed and stored.
         jobAccOpts.UserActDisplayPrompt1Value = int.Parse(this.mDisplayPrompt1.Value);

         jobAccOpts.UserActDisplayPrompt1LabelEnabled = this.mPromptLabel1.IsEnabled;
         // Label and default-value text are stored as entered, including empty strings.
         jobAccOpts.UserActDisplayPrompt1LabelValue = this.mPromptLabel1.Value;

         jobAccOpts.UserActDisplayPrompt1DefaultValueEnabled = this.mPromptDefaultValue1.IsEnabled;
         jobAccOpts.UserActDisplayPrompt1DefaultValueValue = this.mPromptDefaultValue1.Value;

         jobAccOpts.UserActDisplayPrompt1MaskEnabled = this.mMaskEntries1.IsEnabled;
         jobAccOpts.UserActDisplayPrompt1MaskValue = int.Parse(this.mMaskEntries1.Value);

         jobAccOpts.UserActDisplayPrompt2Enabled = this.mDisplayPrompt2.IsEnabled;
         jobAccOpts.UserActDisplayPrompt2Value = int.Parse(this.mDisplayPrompt2.Value);

         jobAccOpts.UserActDisplayPrompt2LabelEnabled = this.mPromptLabel2.IsEnabled;
         jobAccOpts.UserActDisplayPrompt2LabelValue = this.mPromptLabel2.Value;

         jobAccOpts.UserActDisplayPrompt2DefaultValueEnabled = this.mPromptDefaultValue2.IsEnabled;
         jobAccOpts.UserActDisplayPrompt2DefaultValueValue = this.mPromptDefaultValue2.Value;

         jobAccOpts.UserActDisplayPrompt2MaskEnabled = this.mMaskEntries2.IsEnabled;
         jobAccOpts.UserActDisplayPrompt2MaskValue = int.Parse(this.mMaskEntries2.Value);

         jobAccOpts.CopyJobsEnabled = this._DdcopyJobs.IsEnabled;
         jobAccOpts.CopyJobsValue = int.Parse(this._DdcopyJobs.Value);

         jobAccOpts.PrintJobsEnabled = this._DdprintJobs.IsEnabled;
         jobAccOpts.PrintJobsValue = int.Parse(this._DdprintJobs.Value);

         jobAccOpts.ScanJobsEnabled = this._DdscanJobs.IsEnabled;
         jobAccOpts.ScanJobsValue = int.Parse(this._DdscanJobs.Value);

         jobAccOpts.EmailJobsEnabled = this._DdemailJobs.IsEnabled;
         jobAccOpts.EmailJobsValue = int.Parse(this._DdemailJobs.Value);

         jobAccOpts.ServerFaxJobsEnabled = this._DdserverFaxJobs.IsEnabled;
         jobAccOpts.ServerFaxJobsValue = int.Parse(this._DdserverFaxJobs.Value);

         jobAccOpts.NetworkAccountingEnabled = this._DdAccountingMethod.IsEnabled;
         jobAccOpts.NetworkAccountingValue = int.Parse(this._DdAccountingMethod.Value);

         base.GetValues();
      }

      public override bool HasErrors()
      {
         // The apply results must be loaded before the base class decides whether there are
         // errors.
         this.SetResults(this.SmartConfigSet.SmartJobAccounting.JobAccountingOpts.ConfigSetApplyResult);

         return base.HasErrors();
      }
      #endregion

      #region CWWStuff
      /// <summary>
      /// Builds a JavaScript function named SetAccountingDisplay followed by the ClientID. It shows
      /// the DBA rows for this device's interface type when either dropdown selects device-based
      /// accounting.
      /// </summary>
      private string GetSetDisplayScript()
      {
         // In the device mode the job accounting settings vary depending on what the user
         // selects as the WalkupJA and PrintJA option.  Both of these fields are selection boxes.
         StringBuilder scriptBuilder = new StringBuilder();

         scriptBuilder.AppendLine("function SetAccountingDisplay" + this.ClientID + "()");
         scriptBuilder.AppendLine("{");

         // DBA settings are shown if either of the two options is set to DBA
         scriptBuilder.AppendLine("     var bPrintJobAccId = false;");
         scriptBuilder.AppendLine("     var bWalkUpJobAcc = false;");
         // $get is the ASP.NET AJAX element lookup. A missing element leaves its flag false
         // instead of causing an error.
         scriptBuilder.AppendLine("     ddPrintJobAccID = $get('" + this._DdPrintJobAccounting.ControlID + "');");
         scriptBuilder.AppendLine("     ddWalkUpJobAcc = $get('" + this._DdWalkUpJobAccounting.ControlID + "');");

         // 2 and 1 must match the device-based values given to the print and walk-up lists in
         // OnInit.
         scriptBuilder.AppendLine("     if(ddPrintJobAccID != null) bPrintJobAccId = (ddPrintJobAccID.value == " + 2.ToString() + ");");
         scriptBuilder.AppendLine("     if(ddWalkUpJobAcc != null) bWalkUpJobAcc = (ddWalkUpJobAcc.value == " + 1.ToString() + ");");
         scriptBuilder.AppendLine("     var bDba = (bPrintJobAccId) || (bWalkUpJobAcc);");

         // Hide settings that do not match the device
         scriptBuilder.AppendLine("     SetDisplayStyle($get('" + this.stdDbaSettings.ClientID + "'), bDba && " + (this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.Std || this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.Mirror).ToString().ToLower() + ");");
         scriptBuilder.AppendLine("     SetDisplayStyle($get('" + this.docuSPSettings.ClientID + "'), bDba && " + (this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.DocuSP).ToString().ToLower() + ");");
         // SetDisplayStyle and EnableJobAcctValOptionsTab must be defined by the hosting page.
         scriptBuilder.AppendLine("     SetDisplayStyle($get('" + this.efiSettings.ClientID + "'), bDba && " + (this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.EFI).ToString().ToLower() + ");");

         // If using the standard DBA, then all of the options are valid.  
         scriptBuilder.AppendLine("     EnableJobAcctValOptionsTab(bDba && " + (this.DbaType == Discovery.ConfigSet.DeviceInterfaceType.Std).ToString().ToLower() + ");");
         scriptBuilder.AppendLine("}");

         return scriptBuilder.ToString();
      }

      /// <summary>
      /// Config set mode only: enables each port box and hint when its protocol radio is checked
      /// and disables them otherwise. This runs once at startup and is not attached to radio change
      /// events here.
      /// </summary>
      private string SetDeviceBasedAccountingDisplay()
      {
         StringBuilder scriptBuilder = new StringBuilder();

         scriptBuilder.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

         scriptBuilder.AppendLine("SetStandardAccountingDisplay()");
         scriptBuilder.AppendLine("SetDocuSPAccountingDisplay()");

         scriptBuilder.AppendLine("function SetStandardAccountingDisplay()");
         scriptBuilder.AppendLine("{ ");

         // Element ids are the item control's ClientID, an underscore separator, then the control
         // id, which itself begins with an underscore. Renaming a control or moving it out of the
         // item control breaks the lookup.
         scriptBuilder.AppendLine("if(document.getElementById('" + this._StdDeviceProtocol.ClientID + "__RdoStdDeviceHttp').checked)");
         scriptBuilder.AppendLine("{");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__TxtStdDeviceHttpPort').disabled = false;");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__LblStdDeviceHttpPortHint').disabled = false;");
         scriptBuilder.AppendLine("}");
         scriptBuilder.AppendLine("else");
         scriptBuilder.AppendLine("{");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__TxtStdDeviceHttpPort').disabled = true;");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__LblStdDeviceHttpPortHint').disabled = true;");
         scriptBuilder.AppendLine("}");

         scriptBuilder.AppendLine("if(document.getElementById('" + this._StdDeviceProtocol.ClientID + "__RdoStdDeviceHttps').checked)");
         scriptBuilder.AppendLine("{");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__TxtStdDeviceHttpsPort').disabled = false;");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__LblStdDeviceHttpsPortHint').disabled = false;");
         scriptBuilder.AppendLine("}");
         scriptBuilder.AppendLine("else");
         scriptBuilder.AppendLine("{");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__TxtStdDeviceHttpsPort').disabled = true;");
         scriptBuilder.AppendLine("document.getElementById('" + this._StdDeviceProtocol.ClientID + "__LblStdDeviceHttpsPortHint').disabled = true;");
         scriptBuilder.AppendLine("}");

         scriptBuilder.AppendLine("}");

         scriptBuilder.AppendLine("function SetDocuSPAccountingDisplay()");
         scriptBuilder.AppendLine("{ ");

         scriptBuilder.AppendLine("if(document.getElementById('" +
            this._DocuSPProtocol.ClientID + "__RdoDocuSpIPPPort').checked)");
         scriptBuilder.AppendLine("{");
         scriptBuilder.AppendLine("document.getElementById('" +
            this._DocuSPProtocol.ClientID + "__TxtDocuSpIPPPort').disabled = false;");
         scriptBuilder.AppendLine("document.getElementById('" +
            this._DocuSPProtocol.ClientID + "__LblDocuSpDeviceIPPPortHint').disabled = false;");
         scriptBuilder.AppendLine("}");
         scriptBuilder.AppendLine("else");
         scriptBuilder.AppendLine("{");
         scriptBuilder.AppendLine("document.getElementById('" +
           this._DocuSPProtocol.ClientID + "__TxtDocuSpIPPPort').disabled = true;");
         scriptBuilder.AppendLine("document.getElementById('" +
          this._DocuSPProtocol.ClientID + "__LblDocuSpDeviceIPPPortHint').disabled = true;");
         scriptBuilder.AppendLine("}");

         scriptBuilder.AppendLine("}");

         scriptBuilder.AppendLine("</script>");

         return scriptBuilder.ToString();

      }

      /// <summary>
      /// Returns a script defining NavigateToJobAccounting. It reads the SelectedSubTabGroup query
      /// value and scrolls to the box mapped to it ('1' job accounting, '2' user prompts, '3'
      /// workflow). Any other value, or no value, does nothing.
      /// </summary>
      private string NavigateToJobAccounting_SubTabGroup()
      {
         StringBuilder scriptBuilder = new StringBuilder();

         scriptBuilder.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");

         scriptBuilder.AppendLine("function NavigateToJobAccounting()");
         scriptBuilder.AppendLine("{");
         // getQuerystringByName must be provided by the hosting page.
         scriptBuilder.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup');");
         scriptBuilder.AppendLine(" switch (SelectedSubTabGroup)");
         scriptBuilder.AppendLine("{ ");
         scriptBuilder.AppendLine(" case '1':");
         // The hash is set after 2000 ms, presumably so the page layout is in place before
         // scrolling.
         scriptBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + this.JobAcctBox.ClientID + "'; }, 2000); ");
         scriptBuilder.AppendLine(" return ");
         scriptBuilder.AppendLine("case '2':");
         scriptBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + this.BoundBox1.ClientID + "'; }, 2000); ");
         scriptBuilder.AppendLine(" return ");
         scriptBuilder.AppendLine("case '3':");
         scriptBuilder.AppendLine("setTimeout(function() { window.location.hash = '#" + this.AccountWorkFlow.ClientID + "'; }, 2000); ");
         scriptBuilder.AppendLine(" return ");
         scriptBuilder.AppendLine(" default:");
         scriptBuilder.AppendLine("return; ");
         scriptBuilder.AppendLine("}");
         scriptBuilder.AppendLine("}");
         scriptBuilder.AppendLine("</script>");

         return scriptBuilder.ToString();
      }

      #endregion
   }
}
