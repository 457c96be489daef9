using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.DeviceManagement.PrintControl;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW {
    #region Obrefen.CWW
    /// <summary>
    ///	Summary description for Administration_UserMngt_Controls_PrintQuotasDefaultCtrl.
    /// </summary>
    public class Administration_UserMngt_Controls_PrintQuotasDefaultCtrl : CWWBaseControl {

        #region Controls
        protected BoundBox mBoundBox;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected StyledLabel StyledLabel2;
        protected RadioButton mRadioButtonStandard;
        protected StyledLabel StyledLabel1;
        protected RadioButton mRadioButtonUnlimitedRollover;
        protected StyledLabel StyledLabel18;
        protected RadioButton mRadioButtonLimitedRollover;
        protected StyledLabel StyledLabel7;
        protected CWWTextBox mRolloverLimitPrecentage;
        protected StyledLabel StyledLabel10;
        protected RequiredFieldValidator mRequiredFieldValidatorRollover;
        protected StyledLabel StyledLabel3;
        protected StyledLabel StyledLabel4;
        protected StyledLabel StyledLabel6;
        protected StyledLabel mStyledLabelPrice;
        protected RadioButton mRadioButtonTotalUnlimited;
        protected StyledLabel StyledLabel5;
        protected RadioButton mRadioButtonTotalSpecified;
        protected CWWTextBox mTotalSetting;
        protected RequiredFieldValidator mRequiredFieldValidatorTotal;
        protected RadioButton mRadioButtonColorUnlimited;
        protected StyledLabel StyledLabel8;
        protected RadioButton mRadioButtonColorSpecified;
        protected CWWTextBox mColorSetting;
        protected RequiredFieldValidator mRequiredFieldValidatorColor;
        protected RadioButton mRadioButtonPriceUnlimited;
        protected StyledLabel StyledLabel9;
        protected RadioButton mRadioButtonPriceSpecified;
        protected CWWTextBox mPriceSetting;
        protected RequiredFieldValidator mRequiredFieldValidatorPrice;
        protected StyledLabel StyledLabel11;
        protected CheckBox doCopyJobsApplyToQuotasCheckbox;
        protected StyledLabel StyledLabel12;
        #endregion

        #region Properties
        /// <summary>
        /// Quota scheme this control is drawn for; PaintControls reads it only on the first request
        /// to choose the box title.
        /// </summary>
        public PrintControlQuotaMode DisplayType { get; set; }
        /// <summary>
        /// The three rollover radio buttons map onto one allocation mode. Reading falls back to
        /// Standard when neither rollover button is checked.
        /// </summary>
        public PrintControlAllocationMode AllocationMode {
            get {
                PrintControlAllocationMode allocMode = PrintControlAllocationMode.Standard;
                if(mRadioButtonUnlimitedRollover.Checked == true)
                    allocMode = PrintControlAllocationMode.UnlimitedRollOver;
                else if(mRadioButtonLimitedRollover.Checked == true)
                    allocMode = PrintControlAllocationMode.LimitedRollOver;
                return allocMode;
            }
            set {
                switch(value) {
                // UnUsed has no radio button of its own, so it is shown as Standard and reads back
                // as Standard on the next get.
                case PrintControlAllocationMode.UnUsed:
                case PrintControlAllocationMode.Standard:
                    mRadioButtonStandard.Checked = true; break;
                case PrintControlAllocationMode.UnlimitedRollOver:
                    mRadioButtonUnlimitedRollover.Checked = true; break;
                case PrintControlAllocationMode.LimitedRollOver:
                    mRadioButtonLimitedRollover.Checked = true; break;
                default:
                    mRadioButtonStandard.Checked = true; break;
                }
            }
        }
        /// <summary>
        /// Exposed as an int flag: 1 when copy jobs count toward quotas, 0 otherwise. Any non-zero
        /// value checks the box when set.
        /// </summary>
        public int QuotasInclusions {
            get {
                return (doCopyJobsApplyToQuotasCheckbox.Checked) ? 1 : 0;
            }
            set {
                doCopyJobsApplyToQuotasCheckbox.Checked = (value != 0);
            }
        }
        /// <summary>
        /// A negative value means "no limit entered" and is shown as an empty box; an empty box
        /// reads back as -1. Non-numeric text makes Convert.ToInt32 throw, so read this only after
        /// the page has validated.
        /// </summary>
        public int RollOverPercentage {
            get {
                if(mRolloverLimitPrecentage.Text.Length > 0)
                    return Convert.ToInt32(mRolloverLimitPrecentage.Text);
                else
                    return -1;
            }
            set {
                if(value < 0)
                    mRolloverLimitPrecentage.Text = "";
                else
                    mRolloverLimitPrecentage.Text = value.ToString();
            }
        }
        
        public bool TotalImpressionsSpecified {
            get {
                return mRadioButtonTotalSpecified.Checked;
            }
            set {
                mRadioButtonTotalSpecified.Checked = value;
            }
        }
        public bool ColorImpressionsSpecified {
            get {
                return mRadioButtonColorSpecified.Checked;
            }
            set {
                mRadioButtonColorSpecified.Checked = value;
            }
        }
        public bool BudgetSpecified {
            get {
                return mRadioButtonPriceSpecified.Checked;
            }
            set {
                mRadioButtonPriceSpecified.Checked = value;
            }
        }
        
        /// <summary>
        /// Same -1/empty convention as RollOverPercentage: -1 stands for an empty box, not for a
        /// limit of -1 impressions.
        /// </summary>
        public int TotalImpressionsSetting {
            get {
                if(mTotalSetting.Text.Length > 0)
                    return Convert.ToInt32(mTotalSetting.Text);
                else
                    return -1;
            }
            set {
                if(value < 0)
                    mTotalSetting.Text = "";
                else
                    mTotalSetting.Text = value.ToString();
            }
        }
        public int ColorImpressionsSetting {
            get {
                if(mColorSetting.Text.Length > 0)
                    return Convert.ToInt32(mColorSetting.Text);
                else
                    return -1;
            }
            set {
                if(value < 0)
                    mColorSetting.Text = "";
                else
                    mColorSetting.Text = value.ToString();
            }
        }
        /// <summary>
        /// Shown with two decimals, so 12.5 displays as "12.50". Parsing uses the current culture,
        /// so the decimal separator follows the request's culture. An empty box reads as -1.0.
        /// </summary>
        public double BudgetSetting {
            get {
                if(mPriceSetting.Text.Length > 0)
                    return Convert.ToDouble(mPriceSetting.Text);
                else
                    return -1.0;
                    
            }
            set {
                if(value < 0.0)
                    mPriceSetting.Text = "";
                else
                    mPriceSetting.Text = value.ToString("0.00");
            }
        }

        public DateTime DateModified { get; set; }
        public Guid ModifiedBy { get; set; }
        public DateTime DateInserted { get; set; }
        #endregion

        /// <summary>
        /// Write-only; sets the outer box width in pixels, so 400 gives a 400px box.
        /// </summary>
        public int Width {
            set {
                mBoundBox.Width = Unit.Pixel(value);
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Put user code to initialize the page here
            if(!IsPostBack)
                PaintControls();
        }


        /// <summary>
        /// A required-field validator fails even when its option is switched off. On postback each
        /// validator whose option is not selected is forced valid, so an empty box for an unused
        /// limit does not block the page or show an error.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            base.OnPreRender(e);

            if(IsPostBack) {
                if(AllocationMode != PrintControlAllocationMode.LimitedRollOver) {
                    mRequiredFieldValidatorRollover.IsValid = true;
                }
                if (TotalImpressionsSpecified == false) {
                    mRequiredFieldValidatorTotal.IsValid = true;
                }
                if (ColorImpressionsSpecified == false) {
                    mRequiredFieldValidatorColor.IsValid = true;

                }
                if (BudgetSpecified == false) {
                    mRequiredFieldValidatorPrice.IsValid = true;
                }
            }
        }

        /// <summary>
        /// Runs only on the first request; labels and messages set here rely on view state to
        /// survive postbacks.
        /// </summary>
        private void PaintControls() {
            // Fill the price type label
            mStyledLabelPrice.Text = getString("SDE_PRICE") + " (" + PrintControlRule.CurrencyString + ")";

            // Set the validator values
            mRequiredFieldValidatorRollover.ErrorMessage = getString("SDE_REQUIRED_FIELD");
            mRequiredFieldValidatorTotal.ErrorMessage = getString("SDE_REQUIRED_FIELD");
            mRequiredFieldValidatorColor.ErrorMessage = getString("SDE_REQUIRED_FIELD");
            mRequiredFieldValidatorPrice.ErrorMessage = getString("SDE_REQUIRED_FIELD");

            // Paint the title
            switch(DisplayType) {
            case PrintControlQuotaMode.MeteredPrinting:
                // The head text is given as a resource key here, not looked up through getString
                // like the other labels.
                BoundBox_Head1.Text = "SDE_PRINT_QUOTA_SCHEME";
                break;
            case PrintControlQuotaMode.CommunityServicesPrinting:
                BoundBox_Head1.Text = "SDE_PRINT_QUOTA_SCHEME1";
                break;
            case PrintControlQuotaMode.PrintControlDevices:
                this.Page.ResolveUrl("~/Administration/UserMngt/customers.aspx");
                break;
            }
        }

        public string JavaScript_setEnabled() {
            return mBoundBox.JavaScript_setEnabled();
        }
        public string JavaScript_setDisabled() {
            return mBoundBox.JavaScript_setDisabled();
        }
        /// <summary>
        /// Builds client script that syncs the enabled state of the text boxes with the radio
        /// buttons already checked. The numbers 1, 2 and 3 passed to onAllocationChange select
        /// total, colour and budget in that order.
        /// </summary>
        public string JavaScript_PaintControls() {
            StringBuilder strBlder = new StringBuilder();
            // Paint Rollover controls
            strBlder.Append("var radioButtonLimitedRollover = document.getElementById('" + mRadioButtonLimitedRollover.ClientID + "');");
            strBlder.Append("onAllocationModeChange(!radioButtonLimitedRollover.checked);");
            // Paint the total, color and budget controls
            strBlder.Append("var radioButtonLimitedRollover = document.getElementById('" + mRadioButtonTotalSpecified.ClientID + "');");
            strBlder.Append("onAllocationChange(!radioButtonLimitedRollover.checked, 1);");
            strBlder.Append("radioButtonLimitedRollover = document.getElementById('" + mRadioButtonColorSpecified.ClientID + "');");
            strBlder.Append("onAllocationChange(!radioButtonLimitedRollover.checked, 2);");
            strBlder.Append("radioButtonLimitedRollover = document.getElementById('" + mRadioButtonPriceSpecified.ClientID + "');");
            strBlder.Append("onAllocationChange(!radioButtonLimitedRollover.checked, 3);");
            return strBlder.ToString();
        }

    }
    #endregion
}
