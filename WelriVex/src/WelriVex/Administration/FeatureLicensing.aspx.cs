using Obrefen.CWW;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using MimeZo.FeatureLicensing.Lib;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using License = MimeZo.FeatureLicensing.Lib.License;
using Feature = MimeZo.FeatureLicensing.Lib.Feature;

namespace WelriVex.Administration
{
    public class FeatureBasedLicensing : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected StyledLabel lblCertMgtFeature;
        protected System.Web.UI.WebControls.Image imgLicensed;
        protected System.Web.UI.WebControls.Image imgLicenseError;
        protected StyledLabel lblStatus;
        protected StyledLabel StyledLabel18;
        protected DropDownList ddlprovider;
        protected TableRow row3;
        protected StyledLabel StyledLabel19;
        protected StyledButton btnGetCertMgtLicenseGUID;
        protected StyledLabel lblLicenseIdentifier;
        protected TableRow row4;
        protected StyledLabel StyledLabel22;
        protected TextBox txtLicenseKey;
        protected StyledButton btnApplyLicense;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Every first visit is redirected to the home page; the dropdown filling and
                // licence check below run only when the redirect does not end the response.
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                ddlprovider.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_MS_NDESSCEP_CERTIFICATE"), "2"));
                ddlprovider.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_VENAFI_CERTIFICATE_MANAGEMENT"), "1"));
                this.CheckCertManagementFeatureLicense();
            }
        }

        protected void btnGetCertMgtLicenseGUID_Click(object sender, EventArgs e)
        {
            string licenseGuid = new AppFeatureBasedLicensing(GS).GetLicenseGuidByID(System.Convert.ToInt32(this.ddlprovider.SelectedValue));
            // An empty or missing identifier is replaced by the localized "not available" text.
            if (licenseGuid == null || System.Convert.ToString(licenseGuid) == string.Empty)
            {
                licenseGuid = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
            }
            this.lblLicenseIdentifier.Text = licenseGuid;
        }

        protected void ddlprovider_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the identifier fetched for the previously selected provider so it is not
            // mistaken for the new one.
            this.lblLicenseIdentifier.Text = string.Empty;
        }

        protected void btnApplyLicense_Click(object sender, EventArgs e)
        {
            if (this.txtLicenseKey.Text != string.Empty)
            {
                AppFeatureBasedLicensing licensing = new AppFeatureBasedLicensing(GS);
                // Validation also updates the status label and images, so the key is stored only
                // after they show it as licensed.
                if (ValidateLicense(this.txtLicenseKey.Text))
                {
                    licensing.ApplyLicense(System.Convert.ToInt32(this.ddlprovider.SelectedValue), this.txtLicenseKey.Text);
                }
            }
            else
            {
                lblStatus.Text = LangObject.getString(LangID, "SDE_INVALID_LICENSE_KEY");
                SetNotLicensed(true);
            }
        }

        private bool ValidateLicense(string LicenseKey)
        {
            string licenseGuid = new AppFeatureBasedLicensing(GS).GetLicenseGuidByID(System.Convert.ToInt32(this.ddlprovider.SelectedValue));
            Guid myGuid;
            // If the stored identifier does not parse, myGuid stays Guid.Empty and validation runs
            // against that.
            Guid.TryParse(licenseGuid, out myGuid);
            LicenseInfo myLicenseInfo = new LicenseInfo();
            myLicenseInfo.LicenseIdentifier = myGuid;
            // The dropdown values double as Feature numbers, so list item values and the enum must
            // stay in step.
            myLicenseInfo.FeatureName = (Feature)System.Convert.ToInt32(ddlprovider.SelectedValue);
            License myLicense = new License(myLicenseInfo);
            LicenseStatus isValid = myLicense.ValidateLicenseKey(LicenseKey);
            if (isValid.IsLicenceValid)
            {
                SetLicensed();
                this.lblStatus.Text = LangObject.getString(LangID, "SDE_LICENSED");
                return true;
            }
            else
            {
                // Only the first reported fault decides the message shown.
                LicenseFaultStatus faultStatus = isValid.Errors[0];
                // The fault code is shifted by 3 so that the three faults handled here land on
                // cases 0 to 2; a shifted value of 3 leaves the controls unchanged, and anything
                // else shows the entry rows without an error.
                switch ((int)faultStatus + 3)
                {
                    case 0:
                        this.lblStatus.Text = LangObject.getString(LangID, "SDE_HAVE_SELECTED_WRONG");
                        SetNotLicensed(true);
                        break;
                    case 1:
                        this.lblStatus.Text = LangObject.getString(LangID, "SDE_INVALID_LICENSE_KEY");
                        SetNotLicensed(true);
                        break;
                    case 2:
                        this.lblStatus.Text = LangObject.getString(LangID, "SDE_LICENSE_EXPIRED");
                        SetNotLicensed(true);
                        break;
                    case 3:
                        break;
                    default:
                        SetNotLicensed(false);
                        break;
                }
            }
            return false;
        }

        private void CheckCertManagementFeatureLicense()
        {
            AppFeatureBasedLicensing featureBasedLicensing = new AppFeatureBasedLicensing(GS);
            int certManagementFeature = featureBasedLicensing.CheckCertManagementFeatureLicense();
            // Only 1 and 2 match dropdown items; any other result is treated as unlicensed, and
            // setting SelectedValue to a value not in the list would throw.
            if (certManagementFeature == 1 || certManagementFeature == 2)
            {
                this.ddlprovider.SelectedValue = certManagementFeature.ToString();
                string key = featureBasedLicensing.GetLicenseKey(System.Convert.ToInt32(this.ddlprovider.SelectedValue));
                // The stored key is checked again on every first load, so the status shown
                // reflects the current validation result rather than a saved flag.
                ValidateLicense(key);
            }
            else
            {
                this.lblStatus.Text = LangObject.getString(LangID, "SDE_NOT_LICENSED");
                SetNotLicensed(false);
            }
        }

        /// <summary>
        /// Locks the provider choice and hides the key-entry rows once a licence is valid.
        /// </summary>
        private void SetLicensed()
        {
            this.imgLicensed.Visible = true;
            this.imgLicenseError.Visible = false;
            this.lblStatus.Visible = true;
            this.ddlprovider.Enabled = false;
            this.row3.Visible = false;
            this.row4.Visible = false;
        }

        /// <summary>
        /// Shows the provider choice and key-entry rows; flag also shows the status text and error
        /// image, and without it the status is hidden.
        /// </summary>
        private void SetNotLicensed(bool flag)
        {
            this.imgLicensed.Visible = false;
            this.imgLicenseError.Visible = false;
            this.lblStatus.Visible = false;
            this.ddlprovider.Enabled = true;
            this.row3.Visible = true;
            this.row4.Visible = true;
            if (flag)
            {
                this.lblStatus.Visible = true;
                this.imgLicenseError.Visible = true;
            }
        }
    }
}
