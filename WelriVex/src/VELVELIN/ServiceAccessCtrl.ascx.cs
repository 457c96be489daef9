using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.Controls;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Settings panel for the service-access part of the authentication config set: each of the
    /// nine services has an enabled flag and a value that move between the config set and one
    /// ConfigSetItemCtrl.
    /// </summary>
    public class Devices_ConfigSets_Security_Authentication_ServiceAccessCtrl : CWW.CWWConfigSetBaseCtrl
    {
        public BoundBox boxAuthReq;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected StyledLabel _lblHeader;
        protected ConfigSetItemCtrl _TxtCopy; 
        protected ConfigSetItemCtrl _TxtNetworkScanning;
        protected ConfigSetItemCtrl _TxtEmail; 
        protected ConfigSetItemCtrl _TxtInternetFax;
        protected ConfigSetItemCtrl _TxtEmbeddedFax;
        protected ConfigSetItemCtrl _TxtSaveJobsReprint;
        protected ConfigSetItemCtrl _TxtReprintSavedJobs; 
        protected ConfigSetItemCtrl _TxtCustomServices;
        protected ConfigSetItemCtrl _TxtIDCardCopy;

       
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        public override void SetValues()
        {
           // Each control takes both its IsEnabled and its Value from the matching ServiceAccess
           // pair, so a control shows the stored state of one service only.
           _TxtCopy.IsEnabled = SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CopyEnabled;
           _TxtCopy.Value = SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CopyValue;
           _TxtNetworkScanning.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.NetworkScanningEnabled;
           _TxtNetworkScanning.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.NetworkScanningValue;
           _TxtEmail.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmailEnabled;
           _TxtEmail.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmailValue;
           _TxtInternetFax.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.InternetFaxEnabled;
           _TxtInternetFax.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.InternetFaxValue;
           _TxtEmbeddedFax.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmbeddedFaxEnabled;
           _TxtEmbeddedFax.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmbeddedFaxValue;
           _TxtSaveJobsReprint.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.SaveJobReprintEnabled;
           _TxtSaveJobsReprint.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.SaveJobReprintValue;
           _TxtReprintSavedJobs.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.ReprintSavedJobEnabled;
           _TxtReprintSavedJobs.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.ReprintSavedJobValue;
           _TxtCustomServices.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CustomServicesEnabled;
           _TxtCustomServices.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CustomServicesValue;
           _TxtIDCardCopy.IsEnabled= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.IDCardCopyEnabled;
           _TxtIDCardCopy.Value= SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.IDCardCopyValue;

           // Controls are registered for the summary only after their values are loaded, so the
           // entries taken here see the stored state. The second argument is true here and false
           // in GetValues, which separates the loaded pass from the saved pass.
           AddToSummaryCollection(_TxtCopy,true,string.Empty, null,string.Empty,false);
           AddToSummaryCollection(_TxtNetworkScanning, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtEmail, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtInternetFax, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtEmbeddedFax, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtSaveJobsReprint, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtReprintSavedJobs, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtCustomServices, true, string.Empty, null, string.Empty, false);
           AddToSummaryCollection(_TxtIDCardCopy, true, string.Empty, null, string.Empty, false);

            // The base call comes after all controls are filled and registered, so any base logic
            // that reads them sees the loaded values.
            base.SetValues();
        }


        /// <summary>
        /// Copies the panel back into the config set; every service keeps the same
        /// control-to-property pairing as SetValues, and a new service must be added in both
        /// methods.
        /// </summary>
        public override void GetValues()
        {
            // These summary entries are added before the config set is overwritten below, so the
            // summary can still see the values the config set held before this save.
            AddToSummaryCollection(_TxtCopy, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtNetworkScanning, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtEmail, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtInternetFax, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtEmbeddedFax, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtSaveJobsReprint, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtReprintSavedJobs, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtCustomServices, false, string.Empty, null, string.Empty, false);
            AddToSummaryCollection(_TxtIDCardCopy, false, string.Empty, null, string.Empty, false);
            
            // Both the enabled flag and the value are written for every service, even when a
            // control is not enabled, so the stored value follows whatever the control holds.
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CopyEnabled= _TxtCopy.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CopyValue = _TxtCopy.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.NetworkScanningEnabled= _TxtNetworkScanning.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.NetworkScanningValue= _TxtNetworkScanning.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmailEnabled= _TxtEmail.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmailValue= _TxtEmail.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.InternetFaxEnabled= _TxtInternetFax.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.InternetFaxValue= _TxtInternetFax.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmbeddedFaxEnabled= _TxtEmbeddedFax.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.EmbeddedFaxValue= _TxtEmbeddedFax.Value;
            // _TxtSaveJobsReprint maps to the SaveJobReprint pair and _TxtReprintSavedJobs to
            // ReprintSavedJob; the two are separate settings and must not be swapped.
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.SaveJobReprintEnabled= _TxtSaveJobsReprint.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.SaveJobReprintValue= _TxtSaveJobsReprint.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.ReprintSavedJobEnabled= _TxtReprintSavedJobs.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.ReprintSavedJobValue= _TxtReprintSavedJobs.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CustomServicesEnabled= _TxtCustomServices.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.CustomServicesValue= _TxtCustomServices.Value;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.IDCardCopyEnabled= _TxtIDCardCopy.IsEnabled;
            SmartConfigSet.SmartSecurity.Authentication.ServiceAccess.IDCardCopyValue= _TxtIDCardCopy.Value;

            // Runs after all nine services are written back, so base logic works on the updated
            // config set.
            base.GetValues();

        }
    }
}
