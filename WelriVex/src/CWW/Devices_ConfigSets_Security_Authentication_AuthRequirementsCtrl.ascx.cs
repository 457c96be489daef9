using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Discovery.ConfigSet;


namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Security_Authentication_AuthRequirementsCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxAuthReq;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected System.Web.UI.WebControls.Table AuthReqTable;
        protected ConfigSetItemCtrl _DdPresets;
        protected ConfigSetItemCtrl _DdMachinStatusPathway;
        protected ConfigSetItemCtrl _DdLocalUIToolsAndCWIS;
        protected ConfigSetItemCtrl _DdJobStatusPathway;
        protected ConfigSetItemCtrl _DdJobDeletion;
        protected ConfigSetItemCtrl _DdServicesPathway;
        protected ConfigSetItemCtrl _DdCopy;
        protected ConfigSetItemCtrl _DdColorCopy;
        protected ConfigSetItemCtrl _DdNetworkScanning;
        protected ConfigSetItemCtrl _DdEmail;
        protected ConfigSetItemCtrl _DdInternetFax;
        protected ConfigSetItemCtrl _DdEmbeddedFax;
        protected ConfigSetItemCtrl _DdSaveJobsReprint;
        protected ConfigSetItemCtrl _DdReprintSavedJobs;
        protected ConfigSetItemCtrl _DdCustomServices;
        protected ConfigSetItemCtrl _DdIDCardCopy;

        /// <summary>
        /// The list items are added during init so that each dropdown already holds its options
        /// when SetValues later selects a value such as "1". A value with no matching item could
        /// not be selected.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            AddAuthReqListItems(AuthReqTable);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            string dummy = this._DdPresets.ClientScriptOnChange;
            dummy = this._DdPresets.ClientScriptOnClick;

        }

        /// <summary>
        /// This copies each enabled flag and value from the configuration set into its control.
        /// Values are converted with ToString so they match the "0"/"1"/"2" item values.
        /// </summary>
        public override void SetValues()
        {
            _DdPresets.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.SecurityPresetEnabled;
            _DdPresets.Value = SmartConfigSet.SmartSecurity.Authentication.SecurityPresetValue.ToString();
            _DdLocalUIToolsAndCWIS.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.LocalUIToolsAndCWISPropsEnabled;
            _DdLocalUIToolsAndCWIS.Value = SmartConfigSet.SmartSecurity.Authentication.LocalUIToolsAndCWISPropsValue.ToString();
            _DdColorCopy.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ColorCopyEnabled;
            _DdColorCopy.Value = SmartConfigSet.SmartSecurity.Authentication.ColorCopyValue.ToString();
            _DdCopy.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.CopyEnabled;
            _DdCopy.Value = SmartConfigSet.SmartSecurity.Authentication.CopyValue.ToString();
            _DdNetworkScanning.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.NetworkScanningEnabled;
            _DdNetworkScanning.Value = SmartConfigSet.SmartSecurity.Authentication.NetworkScanningValue.ToString();
            _DdEmail.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.EmailEnabled;
            _DdEmail.Value = SmartConfigSet.SmartSecurity.Authentication.EmailValue.ToString();
            _DdInternetFax.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.InternetFaxEnabled;
            _DdInternetFax.Value = SmartConfigSet.SmartSecurity.Authentication.InternetFaxValue.ToString();
            _DdEmbeddedFax.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.EmbeddedFaxEnabled;
            _DdEmbeddedFax.Value = SmartConfigSet.SmartSecurity.Authentication.EmbeddedFaxValue.ToString();
            _DdSaveJobsReprint.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.SaveJobReprintEnabled;
            _DdSaveJobsReprint.Value = SmartConfigSet.SmartSecurity.Authentication.SaveJobReprintValue.ToString();
            _DdReprintSavedJobs.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ReprintSavedJobsEnabled;
            _DdReprintSavedJobs.Value = SmartConfigSet.SmartSecurity.Authentication.ReprintSavedJobsValue.ToString();
            _DdCustomServices.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.CustomServicesEnabled;
            _DdCustomServices.Value = SmartConfigSet.SmartSecurity.Authentication.CustomServicesValue.ToString();
            _DdIDCardCopy.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.IDCardCopyEnabled;
            _DdIDCardCopy.Value = SmartConfigSet.SmartSecurity.Authentication.IDCardCopyValue.ToString();
            _DdServicesPathway.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ServicesPathwayEnabled;
            _DdServicesPathway.Value = SmartConfigSet.SmartSecurity.Authentication.ServicesPathwayValue.ToString();
            _DdJobStatusPathway.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.JobStatusPathwayEnabled;
            _DdJobStatusPathway.Value = SmartConfigSet.SmartSecurity.Authentication.JobStatusPathwayValue.ToString();
            // Job deletion is read from UserPermissions, not directly from Authentication, and
            // GetValues writes it back to the same place.
            _DdJobDeletion.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.UserPermissions.JobDeletionEnabled;
            _DdJobDeletion.Value = SmartConfigSet.SmartSecurity.Authentication.UserPermissions.JobDeletionValue.ToString();
            _DdMachinStatusPathway.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.MachineStatusPathwayEnabled;
            _DdMachinStatusPathway.Value = SmartConfigSet.SmartSecurity.Authentication.MachineStatusPathwayValue.ToString();

            // This setting is a child of both the preset and the machine status pathway, so it
            // also needs its own control type.
            _DdLocalUIToolsAndCWIS.CustomControlType = ConfigSetItemCtrl.CustomControlTypeEnum.LocalUIToolsAndCWIS;
            // Copy is both a parent and a child. Color copy depends on it, and Copy itself depends
            // on the preset and the services pathway, so a change can cascade from the preset
            // through Copy to color copy.
            _DdCopy.CustomControlType = ConfigSetItemCtrl.CustomControlTypeEnum.ServicePathWay;
            _DdCopy.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl;
            // Color copy ends up with three parents: Copy, the preset and the services pathway.
            // The last parent to act decides its state.
            _DdCopy.DependChildCtrls.Add(_DdColorCopy);

            // The dependency links are wired only when editing a configuration set, or when
            // editing a device whose preset is enabled. In other modes, or with the preset
            // disabled, changing the preset does not cascade to its children.
            if ((ModeType == ModeType.ConfigSetEdit) ||
                (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.Authentication.SecurityPresetEnabled))
            {
                _DdPresets.CustomControlType = ConfigSetItemCtrl.CustomControlTypeEnum.Preset;
                _DdPresets.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl;

                _DdPresets.DependChildCtrls.Add(_DdLocalUIToolsAndCWIS);
                _DdPresets.DependChildCtrls.Add(_DdColorCopy);
                _DdPresets.DependChildCtrls.Add(_DdCopy);
                _DdPresets.DependChildCtrls.Add(_DdNetworkScanning);
                _DdPresets.DependChildCtrls.Add(_DdCustomServices);
                _DdPresets.DependChildCtrls.Add(_DdIDCardCopy);
                _DdPresets.DependChildCtrls.Add(_DdReprintSavedJobs);
                _DdPresets.DependChildCtrls.Add(_DdSaveJobsReprint);
                _DdPresets.DependChildCtrls.Add(_DdEmbeddedFax);
                _DdPresets.DependChildCtrls.Add(_DdInternetFax);
                _DdPresets.DependChildCtrls.Add(_DdEmail);
                _DdPresets.DependChildCtrls.Add(_DdServicesPathway);
                _DdPresets.DependChildCtrls.Add(_DdJobStatusPathway);
                _DdPresets.DependChildCtrls.Add(_DdJobDeletion);
                _DdPresets.DependChildCtrls.Add(_DdMachinStatusPathway);                
            }

            // This uses the same gate as the preset, keyed on the services pathway being enabled
            // on the device.
            if ((ModeType == ModeType.ConfigSetEdit) ||
                (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.Authentication.ServicesPathwayEnabled))
            {
                _DdServicesPathway.CustomControlType = ConfigSetItemCtrl.CustomControlTypeEnum.ServicePathWay;
                _DdServicesPathway.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl;
                _DdServicesPathway.DependChildCtrls.Add(_DdColorCopy);
                _DdServicesPathway.DependChildCtrls.Add(_DdCopy);
                _DdServicesPathway.DependChildCtrls.Add(_DdNetworkScanning);
                _DdServicesPathway.DependChildCtrls.Add(_DdEmail);
                _DdServicesPathway.DependChildCtrls.Add(_DdInternetFax);
                _DdServicesPathway.DependChildCtrls.Add(_DdEmbeddedFax);
                _DdServicesPathway.DependChildCtrls.Add(_DdSaveJobsReprint);
                _DdServicesPathway.DependChildCtrls.Add(_DdReprintSavedJobs);
                _DdServicesPathway.DependChildCtrls.Add(_DdCustomServices);
                _DdServicesPathway.DependChildCtrls.Add(_DdIDCardCopy);
            }

            // Here the only child is the local UI tools setting.
            if ((ModeType == ModeType.ConfigSetEdit) ||
                (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.Authentication.MachineStatusPathwayEnabled))
            {
                _DdMachinStatusPathway.CustomControlType = ConfigSetItemCtrl.CustomControlTypeEnum.ServicePathWay;
                _DdMachinStatusPathway.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl;
                _DdMachinStatusPathway.DependChildCtrls.Add(_DdLocalUIToolsAndCWIS);
            }

            // Here the only child is job deletion.
            if ((ModeType == ModeType.ConfigSetEdit) ||
                (ModeType == ModeType.DeviceEdit && SmartConfigSet.SmartSecurity.Authentication.JobStatusPathwayEnabled))
            {
                _DdJobStatusPathway.CustomControlType = ConfigSetItemCtrl.CustomControlTypeEnum.ServicePathWay;
                _DdJobStatusPathway.ControlTestValueAction = ConfigSetItemCtrl.DependChildCtrlsTestValueAction.EnableDisableAndSetValueToParentControl;
                _DdJobStatusPathway.DependChildCtrls.Add(_DdJobDeletion);
            }

            // Every control is registered with the summary, including color copy and the local UI
            // tools setting. Those two are not shown as separate table rows in this list but are
            // still saved. GetValues repeats the same sixteen calls with false as the second
            // argument.
            AddToSummaryCollection(_DdPresets, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdCopy, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdNetworkScanning, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdEmail, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdInternetFax, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdEmbeddedFax, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdSaveJobsReprint, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdReprintSavedJobs, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdCustomServices, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdIDCardCopy, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdServicesPathway, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdJobStatusPathway, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdJobDeletion, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdMachinStatusPathway, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdLocalUIToolsAndCWIS, true, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdColorCopy, true, string.Empty, null, string.Empty, false);

            // The base call runs last, after values, control types and dependency links are all in
            // place.
            base.SetValues();
        }

        /// <summary>
        /// The summary is fed before the values are written back to the configuration set. Keep
        /// this order if summary entries need the state before the values are written.
        /// </summary>
        public override void GetValues()
        {
            AddToSummaryCollection(_DdPresets, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdCopy, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdNetworkScanning, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdEmail, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdInternetFax, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdEmbeddedFax, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdSaveJobsReprint, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdReprintSavedJobs, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdCustomServices, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdIDCardCopy, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdServicesPathway, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdJobStatusPathway, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdJobDeletion, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdMachinStatusPathway, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdLocalUIToolsAndCWIS, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_DdColorCopy, false, string.Empty, null, string.Empty, false);

            SmartConfigSet.SmartSecurity.Authentication.SecurityPresetEnabled = _DdPresets.IsEnabled;
            // int.Parse throws FormatException on an empty or non-numeric Value. Each dropdown
            // must therefore always hold one of the numeric items added in AddAuthReqListItems.
            SmartConfigSet.SmartSecurity.Authentication.SecurityPresetValue = int.Parse(_DdPresets.Value);
            SmartConfigSet.SmartSecurity.Authentication.CopyEnabled = _DdCopy.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.CopyValue = int.Parse(_DdCopy.Value);
            SmartConfigSet.SmartSecurity.Authentication.NetworkScanningEnabled = _DdNetworkScanning.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.NetworkScanningValue = int.Parse(_DdNetworkScanning.Value);
            SmartConfigSet.SmartSecurity.Authentication.EmailEnabled = _DdEmail.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.EmailValue = int.Parse(_DdEmail.Value);
            SmartConfigSet.SmartSecurity.Authentication.InternetFaxEnabled = _DdInternetFax.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.InternetFaxValue = int.Parse(_DdInternetFax.Value);
            SmartConfigSet.SmartSecurity.Authentication.EmbeddedFaxEnabled = _DdEmbeddedFax.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.EmbeddedFaxValue = int.Parse(_DdEmbeddedFax.Value);
            SmartConfigSet.SmartSecurity.Authentication.SaveJobReprintEnabled = _DdSaveJobsReprint.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.SaveJobReprintValue = int.Parse(_DdSaveJobsReprint.Value);
            SmartConfigSet.SmartSecurity.Authentication.ReprintSavedJobsEnabled = _DdReprintSavedJobs.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ReprintSavedJobsValue = int.Parse(_DdReprintSavedJobs.Value);
            SmartConfigSet.SmartSecurity.Authentication.CustomServicesEnabled = _DdCustomServices.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.CustomServicesValue = int.Parse(_DdCustomServices.Value);
            SmartConfigSet.SmartSecurity.Authentication.IDCardCopyEnabled = _DdIDCardCopy.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.IDCardCopyValue = int.Parse(_DdIDCardCopy.Value);
            SmartConfigSet.SmartSecurity.Authentication.ServicesPathwayEnabled = _DdServicesPathway.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServicesPathwayValue = int.Parse(_DdServicesPathway.Value);
            SmartConfigSet.SmartSecurity.Authentication.JobStatusPathwayEnabled = _DdJobStatusPathway.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.JobStatusPathwayValue = int.Parse(_DdJobStatusPathway.Value);
            // This must write to UserPermissions, to match where SetValues reads it.
            SmartConfigSet.SmartSecurity.Authentication.UserPermissions.JobDeletionEnabled = _DdJobDeletion.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.UserPermissions.JobDeletionValue = int.Parse(_DdJobDeletion.Value);
            SmartConfigSet.SmartSecurity.Authentication.MachineStatusPathwayEnabled = _DdMachinStatusPathway.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.MachineStatusPathwayValue = int.Parse(_DdMachinStatusPathway.Value);
            SmartConfigSet.SmartSecurity.Authentication.LocalUIToolsAndCWISPropsEnabled = _DdLocalUIToolsAndCWIS.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.LocalUIToolsAndCWISPropsValue = int.Parse(_DdLocalUIToolsAndCWIS.Value);
            SmartConfigSet.SmartSecurity.Authentication.ColorCopyEnabled = _DdColorCopy.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ColorCopyValue = int.Parse(_DdColorCopy.Value);
            

            // The base call comes after every property has been written back.
            base.GetValues();
        }

        /// <summary>
        /// The authentication apply result is passed to SetResults before the base check, so errors
        /// from applying it count toward the result.
        /// </summary>
        public override bool HasErrors()
        {
            SetResults(SmartConfigSet.SmartSecurity.Authentication.ConfigSetApplyResult);
            return base.HasErrors();
        }

        /// <summary>
        /// This walks the control tree depth-first from the given root and fills every
        /// ConfigSetItemCtrl it finds. It does not look inside a ConfigSetItemCtrl, only inside
        /// other controls. Option values are the strings "0", "1" and "2", and GetValues turns them
        /// back into ints.
        /// </summary>
        private void AddAuthReqListItems(Control control)
        {
            // create special authorization requirement item collection
            ListItemCollection cset = new ListItemCollection();
            
            // This is the default three-level set, used for every requirement not matched below.
            // The same ListItem instances are added to each of those controls.
            cset.Add(new ListItem("SDE_UNLOCKED", "0"));
            cset.Add(new ListItem("SDE_LOCKED_VISIBLE", "1"));
            cset.Add(new ListItem("SDE_LOCKED_HIDDEN", "2"));

            foreach (Control c in control.Controls)
            {
                if (c is ConfigSetItemCtrl)
                {
                    // Job deletion has its own three-level scale, so it does not use the default
                    // set.
                    if (((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_UserPermissionsJobDeletionValue)
                    {
                        ((ConfigSetItemCtrl)c).AddItem(new ListItem("SDE_STANDARD_ACCESS_ONLY", "0"), true);
                        ((ConfigSetItemCtrl)c).AddItem(new ListItem("SDE_OPEN_ACCESS_UNLOCK", "1"), true);
                        ((ConfigSetItemCtrl)c).AddItem(new ListItem("SDE_CUSTOM_ACCESS", "2"), true);
                    }
                    else if (((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_MachineStatusPathwayValue
                        || ((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_LocalUIToolsAndCWISPropsValue
                        || ((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_JobStatusPathwayValue
                        || ((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_ServicesPathwayValue
                        || ((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_ColorCopyValue
                        || ((ConfigSetItemCtrl)c).DeviceProperty == DeviceProperty.Authentication_CopyValue)
                    {
                        ((ConfigSetItemCtrl)c).AddItem(new ListItem("SDE_UNLOCKED", "0"), true);
                        ((ConfigSetItemCtrl)c).AddItem(new ListItem("SDE_LOCKED_VISIBLE", "1"), true);

                    }
                    else
                    {
                        // This covers scanning, e-mail, both fax kinds, the two reprint settings,
                        // custom services, ID card copy and the preset dropdown. Each of these
                        // gets all three default levels.
                        foreach (ListItem li in cset)
                        {
                            ((ConfigSetItemCtrl)c).AddItem(li, true);
                        }
                    }
                }
                else
                {
                    // Any other control may contain ConfigSetItemCtrls further down, for example
                    // inside table rows or cells, so the method recurses into it.
                    AddAuthReqListItems(c);
                }
            }
        }

    }
}
