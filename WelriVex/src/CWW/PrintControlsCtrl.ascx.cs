#region Using Directives
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using SDIBoundBox = Obrefen.Gardetra.WidgetsServerControls.BoundBox;
using SDIBoundBox_Head = Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head;
using SDIBoundBox_Body = Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body;
using SDIBoundBox_Foot = Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot;
using SDIBoundBox_Foot_Note = Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note;
using SDIStyledLabel = Obrefen.Gardetra.WidgetsServerControls.StyledLabel;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.Discovery.ConfigSet;

#endregion 

namespace Obrefen.CWW
{
   /// <summary>
   /// This class defines what operations are performed in print controls layout.
   /// </summary>
   /// 
   public partial class Devices_ConfigSets_Asset_PrintControlsCtrl : CWWConfigSetBaseCtrl
   {

      #region Private Members

      /// <summary>
      /// Validation custom control.
      /// </summary>
      /// 
      private CustomValidator _Validator = new CustomValidator();

      #endregion

      #region Properties

      /// <summary>
      /// Gets the allways recommend property.
      /// </summary>
      /// <value></value>
      public ConfigSetItemCtrl AllwaysRecommend
      {
         get
         {
            return _AllwaysRecommend;
         }
      }

      /// <summary>
      /// Gets the dd printer recomm property.
      /// </summary>
      /// <value></value>
      public ConfigSetItemCtrl DdPrinterRecomm
      {
         get
         {
            return _DdPrinterRecomm;
         }
      }

      #endregion

      #region Protected Methods

      /// <summary>
      /// Called when [init].
      /// </summary>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      /// 
      protected override void OnInit(EventArgs e)
      {
          // Set before base.OnInit runs, so the base control already has this setting during its
          // own initialisation.
          IgnoreCommunicationError = true;
         // The validator is added to this control's tree so that it takes part in page validation
         // alongside the item controls.
         _Validator.ServerValidate += new ServerValidateEventHandler(_Validator_ServerValidate);
         this.Controls.Add(_Validator);

         base.OnInit(e);

         // Add the Dependency
         _DdPrinterRecomm.DependChildCtrls.Add(_AllwaysRecommend);

         // Setting dependent control show_hide or not on init
         _DdPrinterRecomm.ControlTestValue = "0";

         if (GS.CWWPro)
         {
            _TxtCBColor.LabelOnControl = GS.gs_CurrencySymbol;
            _TxtCBBlack.LabelOnControl = GS.gs_CurrencySymbol;
         }
         else
         {
            // Outside the Pro edition the whole panel is hidden. The currency labels above are set
            // only when it is shown.
            this.Visible = false;
         }

         // Loading Custom Contol for PP1
         if(ModeType != ModeType.DeviceProperties)
            _PrintPolicyPlan.AddCtrlToCustomControl(_PrintPolicyPlanTable);
         else
         {
            // In device properties mode the plan is shown as read-only text in a horizontal layout
            // instead of the radio table. SetValues fills that text from the dropdown's selected
            // item.
            _PrintPolicyPlanTable.Visible = false;
            _PrintPolicyPlan.ControlType = ControlType.TextBox;
            _PrintPolicyPlan.ControlLayout = Layout.Horizontal;

         }
         // The dropdown must hold the plan items before SetValues assigns SelectedValue. Otherwise
         // no item would match the stored plan ID.
         LoadSpecifiedDropDown();
      }

      /// <summary>
      /// Validates on server side
      /// </summary>
      /// <param name="source"></param>
      /// <param name="args"></param>
      private void _Validator_ServerValidate(object source, ServerValidateEventArgs args)
      {
         if (_PrintPolicyPlan.IsEnabled)
         {
            // When Specific is chosen but the placeholder is still selected, validation fails and
            // the required-field message is shown.
            if (mSpesifiedPlan.Checked && mPolicyDropdown.SelectedValue == "-1")
            {
               _Validator.IsValid = false;
                _PrintPolicyPlan._CustomValidator.IsValid = false;
               _LblError.Text = genErrorText(getString("SDE_REQUIRED"), IconType.Error);
               HasError = true;
            }
            else
            {
               _LblError.Text = "";
            }
         }
         // Validation for Job Limits Server control
            if (_JobLimitsServer.IsEnabled && string.IsNullOrEmpty(_JobLimitsServer.Value) && _JobLimitsServer.Required)
         {
            // This fails only when the field is enabled, empty and still Required. SetValues
            // clears Required when an apply result is shown, so a result row never trips this
            // check.
            _Validator.IsValid = false;
            _JobLimitsServer._CustomValidator.IsValid = false;
            _JobLimitsServer._CustomValidator.Text = getString("SDE_REQUIRED");
                _JobLimitsServer.ShowError = true;
            HasError = true;
         }
      }

      /// <summary>
      /// Loads the printer policy plan names to drop down controls.
      /// </summary>
      private void LoadSpecifiedDropDown()
      {
         // This is also called from OnPreRender. The Count check keeps the list from being bound
         // twice and the placeholder from being inserted twice. If PrintControls is null, the list
         // stays empty.
         if (mPolicyDropdown.Items.Count == 0 && SmartConfigSet.SmartAsset.PrintControls != null)
         {
            mPolicyDropdown.DataSource = SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanList;
            mPolicyDropdown.DataTextField = "Name";
            mPolicyDropdown.DataValueField = "ID";
            mPolicyDropdown.DataBind();
            // The placeholder is inserted after DataBind, because binding would replace any items
            // added before it. Its value -1 is what the validator treats as "no plan chosen".
            mPolicyDropdown.Items.Insert(0, new ListItem("-", "-1"));
         }
      }

      /// <summary>
      /// Sets the print control values in ui controls.
      /// </summary>
      /// 
      public override void SetValues()
      {
         _PrintPolicyPlan.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanEnabled;
         // UseDefault is tested before the -1 check, so a default plan wins even if the stored
         // value is -1.
         if (SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanUseDefault)
            _PrintPolicyPlan.Value = getString("SDE_DEFAULT_PLAN");
         else if (SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanValue == -1)
            _PrintPolicyPlan.Value = getString("SDE_NO_PLAN");
         else
         {
            // The stored plan ID must match a loaded item's value, which is why
            // LoadSpecifiedDropDown runs in OnInit.
            mPolicyDropdown.SelectedValue = SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanValue.ToString();
            if (ModeType == ModeType.DeviceProperties)
            {
               _PrintPolicyPlan.Value = mPolicyDropdown.SelectedItem.Text;
            }
         }

         // At most one radio ends up checked. If PolicyPlanType matches none of the three, all
         // stay unchecked and the summary entry below is blank.
         mDefaultPlan.Checked = SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType == PrintPolicyPlanType.Default;
         mNoPlan.Checked = SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType == PrintPolicyPlanType.NoPlan;
         mSpesifiedPlan.Checked = SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType == PrintPolicyPlanType.Specified;

         // Setting Dependent values
         if (mDefaultPlan.Checked)
         {
            AddToSummaryCollection(_PrintPolicyPlan, true, Common.GetString(StyledLabel1.Text), _PrintPolicyPlan, "");
         }
         else if (mNoPlan.Checked)
         {
            AddToSummaryCollection(_PrintPolicyPlan, true, Common.GetString(StyledLabel6.Text), _PrintPolicyPlan, "");
         }
         else if (mSpesifiedPlan.Checked)
         {
            // SelectedItem is null when the list is empty, so the summary then gets only the label
            // followed by "-".
            AddToSummaryCollection(_PrintPolicyPlan, true, Common.GetString(StyledLabel2.Text)+"-"+(mPolicyDropdown.SelectedItem!=null?Common.GetString(mPolicyDropdown.SelectedItem.Text):string.Empty), _PrintPolicyPlan, "");            
         }
         else
         {
            AddToSummaryCollection(_PrintPolicyPlan, true, "", _PrintPolicyPlan, "");
         }

         _DdPrinterRecomm.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.PrinterRecEnabled;
         _DdPrinterRecomm.BoolValue = SmartConfigSet.SmartAsset.PrintControls.PrinterRecValue;

         _AllwaysRecommend.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.AllwaysRecommendPrinterEnabled;
         _AllwaysRecommend.BoolValue = SmartConfigSet.SmartAsset.PrintControls.AllwaysRecommendPrinter;
         _TxtCBColor.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.ChargebackPerColorEnabled;
         _TxtCBColor.Value = SmartConfigSet.SmartAsset.PrintControls.ChargebackPerColorValue.ToString();

         _TxtCBBlack.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.ChargebackPerBlackEnabled;
         _TxtCBBlack.Value = SmartConfigSet.SmartAsset.PrintControls.ChargebackPerBlackValue.ToString();

         // No Defined Value case set Blank, only for Device Properties mode and Config Set mode (Not for template, group)
         if ((ModeType == ModeType.DeviceProperties || ModeType == ModeType.ConfigSetEdit))
         {
            // -1 means no value is defined. It is shown blank only in these two modes, while
            // template and group modes display the -1 as text.
            if (SmartConfigSet.SmartAsset.PrintControls.ChargebackPerColorValue == -1)
               _TxtCBColor.Value = "";

            if (SmartConfigSet.SmartAsset.PrintControls.ChargebackPerBlackValue == -1)
               _TxtCBBlack.Value = "";
         }

         // Job Limits 
         _JobLimitsServer.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerUrlEnabled;
         _JobLimitsServer.Value = SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerUrlValue;
         _JobLimitsServerTimeout.IsEnabled = SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerTimeoutEnabled;
         _JobLimitsServerTimeout.Value = SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerTimeoutValue.ToString();

         // Apply results, when present, override the URL and timeout values assigned above. The
         // field becomes read-only and shows a status text instead of the configured value.
         ConfigSetResults results = SmartConfigSet.SmartAsset.PrintControls.ConfigSetResults;
         // If Discovery results is not null, this is a ConfigSetTask based instance
         if (results != null)
         {
            {
               ConfigSetResult result = results.FindByDeviceProperty(DeviceProperty.ValidationCredentials);
               // A result that is skipped or unsupported leaves the configured value visible.
               if (result != null &&
                     result.ConfigurationResult != ConfigurationResult.Skipped &&
                     result.ConfigurationResult != ConfigurationResult.Unsupported)
               {
                  _JobLimitsServer.IsEnabled = true;
                  _JobLimitsServer.IsReadOnly = true;
                  _JobLimitsServer.Required = false;
                  if (result.CommunicationResponse == CommunicationResponse.WEB_ACCESS_DENIED)
                  {
                     string message = getString("SDE_JOB_LIMIT_WEB"); // "Device access attempt failed due to web access settings";
                      // The localised message carries a %DisabledServices% placeholder, which is
                      // replaced by a link. Any "&nbsp" in it is turned into a plain space.
                      message = message.Replace("%DisabledServices%", _JobLimitsServer.GetDisabledServicesLink());
                      message = message.Replace("&nbsp", " ");
                     _JobLimitsServer.Value = message;
                  }
                  else
                  {
                     _JobLimitsServer.Value = getString(TaskResults.GetResponseStatusLangString(result.CommunicationResponse));
                  }
               }
            }

            {
               ConfigSetResult result = results.FindByDeviceProperty(DeviceProperty.ValidationCredentialsTimeout);
               // This mirrors the URL block for the timeout. The field is also switched to a plain
               // text box with no hint, so it can hold a status message instead of a number.
               if (result != null &&
                     result.ConfigurationResult != ConfigurationResult.Skipped &&
                     result.ConfigurationResult != ConfigurationResult.Unsupported)
               {
                  _JobLimitsServerTimeout.IsEnabled = true;
                  _JobLimitsServerTimeout.IsReadOnly = true;
                  _JobLimitsServerTimeout.Required = false;
                  _JobLimitsServerTimeout.ControlHint = "";
                  _JobLimitsServerTimeout.ControlType = ControlType.TextBox;
                  if (result.CommunicationResponse == CommunicationResponse.WEB_ACCESS_DENIED)
                  {
                     string message = getString("SDE_JOB_LIMIT_WEB"); // "Device access attempt failed due to web access settings";
                      message = message.Replace("%DisabledServices%", _JobLimitsServerTimeout.GetDisabledServicesLink());
                      message = message.Replace("&nbsp", " ");
                     _JobLimitsServerTimeout.Value = message;
                  }
                  else
                  {
                     _JobLimitsServerTimeout.Value = getString(TaskResults.GetResponseStatusLangString(result.CommunicationResponse));
                  }
               }
            }
         }
         // These entries are added after any result overrides above, so they are built from the
         // values the controls finally hold.
         AddToSummaryCollection(_DdPrinterRecomm, true);
         AddToSummaryCollection(_TxtCBColor, true);
         AddToSummaryCollection(_TxtCBBlack, true);
         AddToSummaryCollection(_JobLimitsServer, true);
         AddToSummaryCollection(_JobLimitsServerTimeout, true);

         base.SetValues();
      }

      /// <summary>
      /// Gets the printer control values from UI controls.
      /// </summary>
      /// 
      public override void GetValues()
      {
          //this will prevent a summary update override
         AddToSummaryCollection(_DdPrinterRecomm, false);
         AddToSummaryCollection(_TxtCBColor, false);
         AddToSummaryCollection(_TxtCBBlack, false);
         AddToSummaryCollection(_JobLimitsServer, false);
         AddToSummaryCollection(_JobLimitsServerTimeout, false);

         if (mDefaultPlan.Checked)
         {
            AddToSummaryCollection(_PrintPolicyPlan, false, Common.GetString(StyledLabel1.Text), null, "");
         }
         else if (mNoPlan.Checked)
         {
            AddToSummaryCollection(_PrintPolicyPlan, false, Common.GetString(StyledLabel6.Text), null, "");
         }
         else if (mSpesifiedPlan.Checked)
         {
            AddToSummaryCollection(_PrintPolicyPlan, false, Common.GetString(StyledLabel2.Text)+"-"+Common.GetString(mPolicyDropdown.SelectedItem.Text), null, "");           
         }
         else
         {
            AddToSummaryCollection(_PrintPolicyPlan, false, "", _PrintPolicyPlan, "");
         }

         SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanEnabled = _PrintPolicyPlan.IsEnabled;
         if (mDefaultPlan.Checked)
         {
            SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType = PrintPolicyPlanType.Default;
         }
         if (mNoPlan.Checked)
         {
            SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType = PrintPolicyPlanType.NoPlan;
         }
         if (mSpesifiedPlan.Checked)
         {
            SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType = PrintPolicyPlanType.Specified;
         }
         // The model's type is tested here rather than the radio, so the plan ID is parsed only
         // when the type is Specific. If no radio is checked, the type keeps its previous value.
         if (SmartConfigSet.SmartAsset.PrintControls.PolicyPlanType == PrintPolicyPlanType.Specified)
         {

            // If the placeholder is selected, this parses to -1, which is the same value SetValues
            // shows as "no plan".
            SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanValue = Int32.Parse(mPolicyDropdown.SelectedValue);
         }
         
         SmartConfigSet.SmartAsset.PrintControls.PrinterRecEnabled = _DdPrinterRecomm.IsEnabled;
         SmartConfigSet.SmartAsset.PrintControls.PrinterRecValue = _DdPrinterRecomm.BoolValue;
         SmartConfigSet.SmartAsset.PrintControls.AllwaysRecommendPrinterEnabled = _AllwaysRecommend.IsEnabled;
         SmartConfigSet.SmartAsset.PrintControls.AllwaysRecommendPrinter = _AllwaysRecommend.BoolValue;
         SmartConfigSet.SmartAsset.PrintControls.ChargebackPerColorEnabled = _TxtCBColor.IsEnabled;
         SmartConfigSet.SmartAsset.PrintControls.ChargebackPerColorValue = string.IsNullOrEmpty(_TxtCBColor.Value) ? -1 : decimal.Parse(_TxtCBColor.Value);
         SmartConfigSet.SmartAsset.PrintControls.ChargebackPerBlackEnabled = _TxtCBBlack.IsEnabled;
         SmartConfigSet.SmartAsset.PrintControls.ChargebackPerBlackValue = string.IsNullOrEmpty(_TxtCBBlack.Value) ? -1 : decimal.Parse(_TxtCBBlack.Value);

         // Job Limits Server
         SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerUrlEnabled = _JobLimitsServer.IsEnabled;
         SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerUrlValue = _JobLimitsServer.IsReadOnly ? SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerUrlValue : !string.IsNullOrEmpty(_JobLimitsServer.Value) ? 
             _JobLimitsServer.Value : "http://" + GS.gs_localServerDNSName.ToLower() + "/JBAValidationServer/JobLimitsAppServer.asmx";
         SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerTimeoutEnabled = _JobLimitsServerTimeout.IsEnabled;
         // A disabled timeout is stored as 30 without parsing the text box, which may hold a
         // status message rather than a number.
         SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerTimeoutValue = _JobLimitsServerTimeout.IsEnabled ? (_JobLimitsServerTimeout.IsReadOnly ? SmartConfigSet.SmartAsset.PrintControls.JobLimitsServerTimeoutValue : Int32.Parse(_JobLimitsServerTimeout.Value)) : 30;

         base.GetValues();
      }

      /// <summary>
      /// Called when [pre render].
      /// </summary>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      /// 
      protected override void OnPreRender(EventArgs e)
      {
         bool isPP1Enabled = SmartConfigSet.SmartAsset.PrintControls.PrintPolicyPlanEnabled;
         // This is called again here so the list is filled even if the print controls became
         // available after OnInit. The guard inside prevents duplicate items.
         LoadSpecifiedDropDown();
         base.OnPreRender(e);
         // Visibility is reapplied after base.OnPreRender, so the value set here is the one that
         // renders.
         _PrintPolicyPlanTable.Visible = ModeType != ModeType.DeviceProperties;

         // Register the Client Script block and hook it up to Allow Specific button (ptqa#1156:Retaining the Specific Printer button state should on click of another tab for devices,group,configset)
         ScriptManager.RegisterClientScriptBlock(this, typeof(string), "SetDisplay" + ClientID, GetSetDisplayScript(), false);

         // The key includes ClientID, so each instance of this control on a page registers its own
         // script.
         ScriptManager.RegisterStartupScript(this, this.GetType(), "NavigateToGroupPrintControl" + this.ClientID, NavigateToGroupPrintControl_SubTabGroup(), false);

         // The server-side disabled state matches what the client script would set, so the first
         // render agrees with the radio that is selected.
         if (!mSpesifiedPlan.Checked)
         {
            mPolicyDropdown.Enabled = false;
         }
         // Every radio calls the same per-instance function, which re-reads the Specific radio and
         // enables or disables the dropdown.
         mDefaultPlan.Attributes.Add("OnClick", "SetDisplay" + ClientID + "();");
         mNoPlan.Attributes.Add("OnClick", "SetDisplay" + ClientID + "();");
         mSpesifiedPlan.Attributes.Add("OnClick", "SetDisplay" + ClientID + "();");
      }

      /// <summary>
      /// PrintControl Subtab in Group Print Control, Navigation to appropriate collpase group
      /// </summary>
      /// <returns></returns>
      private string NavigateToGroupPrintControl_SubTabGroup()
      {
         StringBuilder strb = new StringBuilder();

         strb.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
         strb.AppendLine(" function NavigateToGroupPrintControl() {");
         strb.AppendLine("var SelectedSubTabGroup = getQuerystringByName('SelectedSubTabGroup'); ");
         strb.AppendLine(" switch (SelectedSubTabGroup)");
         strb.AppendLine("{ ");
         strb.AppendLine(" case '1':");
         // Query values '1' to '3' map to BoundBox1 to BoundBox3. The jump to the anchor waits
         // 2000 ms, and any other value does nothing.
         strb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox1.ClientID + "'; }, 2000); ");
         strb.AppendLine(" return; ");
         strb.AppendLine("case '2':");
         strb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox2.ClientID + "'; }, 2000); ");
         strb.AppendLine(" return; ");
         strb.AppendLine(" case '3':");
         strb.AppendLine("setTimeout(function() { window.location.hash = '#" + BoundBox3.ClientID + "'; }, 2000); ");
         strb.AppendLine("return; ");
         strb.AppendLine(" default:return;");
         strb.AppendLine("}");
         strb.AppendLine("}");
         strb.AppendLine("</script>");
         return strb.ToString();
      }

      /// <summary>
      /// Gets the set display script.
      /// </summary>
      /// <returns>
      /// Java Script Content that enables the plan drop down only when a specific plan is selected.
      /// </returns>
      private string GetSetDisplayScript()
      {
         StringBuilder scriptBuilder = new StringBuilder();

         scriptBuilder.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
         // The function name carries ClientID so that several instances do not overwrite each
         // other's function.
         scriptBuilder.AppendLine("function SetDisplay" + ClientID + "() {");
         // new designs in asset printer setting dropdown se,not need to close the dropdown
            scriptBuilder.AppendLine("  var enabled = document.getElementById('" + mSpesifiedPlan.ClientID + "').checked;");
            scriptBuilder.AppendLine("  document.getElementById('" + mPolicyDropdown.ClientID + "').disabled = !enabled; ");
         scriptBuilder.AppendLine("}");
         scriptBuilder.AppendLine("</script>");

         return scriptBuilder.ToString();
      }

      /// <summary>
      /// Determines whether this instance has errors.
      /// </summary>
      /// <returns>
      /// 	<c>true</c> if this instance has errors; otherwise, <c>false</c>.
      /// </returns>
      /// 
      public override bool HasErrors()
      {
            // The apply results are pushed into the controls before base.HasErrors runs, so that
            // check sees them.
            SetResults(SmartConfigSet.SmartAsset.PrintControls.ConfigSetApplyResult);
         return base.HasErrors();
      }

      #endregion

   }

}
