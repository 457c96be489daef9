using Config_Utility.DataAccess;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Obrefen.CWW.CWWLib;
using Obrefen.FeatureToggle;
using Obrefen.GARDETRA.WinFormsControls;
using MessageBox = System.Windows.Forms.MessageBox;
using Obrefen.GARDETRA.XDM.Utils;

namespace Config_Utility.Pages
{
    public partial class FeatureTogglePage : BasePage
    {
        public enum ProductVariant
        {
            CWW,
            XDM
        }
        public FeatureTogglePage() : base("SDE_FEATURE_TOGGLE",false)
        {
            InitializeComponent();
        }

        private void FeatureTogglePage_Load(object sender, EventArgs e)
        {
            PageSetUp();
        }

        /// <summary>
        /// The data access object is created with the page, before Load runs.
        /// </summary>
        FeatureToggleDataAccess featureToggle = new FeatureToggleDataAccess(AppContext.DeviceDBDSN);
        private void PageSetUp()
        {
            lblFeatureGuid.Text = BaseAppContext.GetString("SDE_FEATURE_IDENTIFIER");
            lblFeature.Text = BaseAppContext.GetString("SDE_FEATURE_NAME");
            chkEnable.Text = BaseAppContext.GetString("SDE_ENABLED");
            chkFeatureLicenseRequired.Text = BaseAppContext.GetString("SDE_LICENSE_REQUIRED");
            lblLicenseKey.Text = BaseAppContext.GetString("SDE_FEATURE_ENABLEMENT_KEY");
            grpFeatureToggle.Text = BaseAppContext.GetString("SDE_FEATURE_TOGGLE");
            cmbFeature.DisplayMember = "Fr_name";
            cmbFeature.ValueMember = "Fr_Code";

            // The enum's integer value is passed as the variant filter, so CWW is 0 and XDM is 1;
            // reordering the enum changes which features load.
            ProductVariant productVariant = GlobalSettings.getInstance().CWWPro ? ProductVariant.XDM : ProductVariant.CWW;
            var featureList = featureToggle.GetFeatureList((int)productVariant);
            foreach (DataRow dr in featureList.Rows)
            {
                // Fr_name holds a resource key; it is replaced in place with the localized text so
                // the combo shows translated names.
                dr["Fr_name"] = BaseAppContext.GetString(Convert.ToString(dr["Fr_name"]));
            }
            // DisplayMember and ValueMember are set before DataSource, so the list binds with the
            // translated names and GUID codes rather than row objects.
            cmbFeature.DataSource = featureList;
        }

        private void cmbFeature_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue must be a GUID string from Fr_Code; this handler fires when DataSource
            // is assigned, so the first row's details are loaded then.
            if (cmbFeature.SelectedValue == null)
                return;
            Guid featureCode = Guid.Parse(Convert.ToString(cmbFeature.SelectedValue));
            FeatureModel featureModel = featureToggle.GetFeatureToggleDetailsByCode(featureCode);
            chkEnable.Checked = featureModel.FeatureEnabled;
            chkFeatureLicenseRequired.Checked = featureModel.FeatureLicenseRequired;
            txtLicenceKey.Text = featureModel.FeatureLicense;
            lblFeatureGuidValue.Text = Convert.ToString(cmbFeature.SelectedValue);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new model is built from the controls, so the save writes whatever the controls
            // hold for the selected code.
            if (cmbFeature.SelectedValue == null)
                return;
            var featureModel = new FeatureModel();
            featureModel.FeatureEnabled = chkEnable.Checked;
            featureModel.FeatureLicenseRequired = chkFeatureLicenseRequired.Checked;
            featureModel.FeatureLicense = txtLicenceKey.Text;
            featureModel.FeatreCode = Guid.Parse(Convert.ToString(cmbFeature.SelectedValue));
            featureToggle.SaveFeatureToggle(featureModel);
            MessageBox.Show(BaseAppContext.GetString("SDE_DETAILS_SAVED_SUCCESSFULLY"), BaseAppContext.GetString("SDE_FEATURE_TOGGLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
