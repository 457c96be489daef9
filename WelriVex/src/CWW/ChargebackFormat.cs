using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Edits the PIN and multiple-code separators. Which of the two layouts is shown, and which
	/// validator set runs, depends on whether customers are imported into XSM accounts.
	/// </summary>
	public class ChargebackFormat : CWWBaseControl
    {
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer23;
        /////XDM////
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox mChargebackCodeFormatBoxXDM;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head mChargebackFormatHead;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body bbb;
		
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
		protected System.Web.UI.WebControls.TextBox mPinSeparatorStringXDM;
		protected System.Web.UI.WebControls.RegularExpressionValidator mRegularExpressionValidatorPinStarXDM;
		protected System.Web.UI.WebControls.RequiredFieldValidator mRequiredValidatorPinXDM;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
		
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
		protected System.Web.UI.WebControls.TextBox mMultipleCodeSeparatorStringXDM;
		protected System.Web.UI.WebControls.CompareValidator mCompareValidatorCodeXDM;
		protected System.Web.UI.WebControls.RegularExpressionValidator mRegularExpressionValidatorCodeStarXDM;
		protected System.Web.UI.WebControls.RequiredFieldValidator mRequiredValidatorCodeXDM;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot3;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note6;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel33;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel34;
        /////XSM   /////
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox mChargebackCodeFormatBoxXSM;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel mFieldSeparatorString;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected System.Web.UI.WebControls.TextBox mPinSeparatorStringXSM;
        protected System.Web.UI.WebControls.CompareValidator mCompareValidatorPinFieldXSM;
        protected System.Web.UI.WebControls.RegularExpressionValidator mRegularExpressionValidatorPinStarXSM;
        protected System.Web.UI.WebControls.RequiredFieldValidator mRequiredValidatorPinXSM;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected System.Web.UI.WebControls.TextBox mMultipleCodeSeparatorStringXSM;
        protected System.Web.UI.WebControls.CompareValidator mCompareValidatorCodeXSM;
        protected System.Web.UI.WebControls.CompareValidator mCompareValidatorCodeFieldXSM;
        protected System.Web.UI.WebControls.RegularExpressionValidator mRegularExpressionValidatorCodeStarXSM;
        protected System.Web.UI.WebControls.RequiredFieldValidator mRequiredValidatorCodeXSM;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;

        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel20;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;


        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel21;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel22;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel23;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel24;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note5;

        /// <summary>
        /// Reads and writes whichever text box belongs to the active layout, so callers never need
        /// to know which one is visible.
        /// </summary>
        public string MultipleSeparatorString
        {
            get
            {
                return IsXsmMap ? mMultipleCodeSeparatorStringXSM.Text : mMultipleCodeSeparatorStringXDM.Text;
            }
            set
            {
                if(IsXsmMap)
                {
                    mMultipleCodeSeparatorStringXSM.Text = value;
                }
                else
                {
                    mMultipleCodeSeparatorStringXDM.Text = value;
                }
            }
        }
        public string PinSeparatorString
        {
            get
            {
                return IsXsmMap ? mPinSeparatorStringXSM.Text : mPinSeparatorStringXDM.Text;
            }
            set
            {
                if (IsXsmMap)
                {
                    mPinSeparatorStringXSM.Text = value;
                }
                else
                {
                    mPinSeparatorStringXDM.Text = value;
                }
            }
        }

        /// <summary>
        /// This is evaluated again on every access rather than cached, so one setup pass can call
        /// GetImportDestination many times.
        /// </summary>
        private bool IsXsmMap
        {
            get
            {
                return (Obrefen.CWW.CWWLib.Customers.GetImportDestination(GS) == Obrefen.CWW.CWWLib.CustomerImportDestination.XSM_ACCOUNTS);
            }
        }
        /// <summary>
        /// Only the XDM box gets the width, so the XSM layout keeps its own sizing.
        /// </summary>
        public Unit Width
        {
            get { return mChargebackCodeFormatBoxXDM.Width; }
            set { mChargebackCodeFormatBoxXDM.Width = value; }
        }
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Setup runs only on the first request. On postbacks the visibility, enabled flags,
			// messages and compare values come back from view state, which keeps the comparison
			// against the field separator fixed at the value read when the page opened.
			if (!Page.IsPostBack)
			{
				SetupPage();
			}
		}
	    private void SetupPage()
	    {
	        // Stays empty for XDM or when there is no account data. The XSM compare validators
	        // then compare against an empty string.
	        string chargebackSeparator = string.Empty;
	        if (IsXsmMap)
	        {
	            Obrefen.CWW.CWWLib.CustomerChargebackCodeAccountData data = Obrefen.CWW.CWWLib.CustomerChargebackCodeManager.getInstance().GetAccountData();
	            if (data != null)
	            {
	                chargebackSeparator = data.FieldSeparator;
	            }
	        }

	        // This label is shown to the user so they can see the field separator their entries
	        // must differ from.
	        mFieldSeparatorString.Text = chargebackSeparator;
	        mChargebackCodeFormatBoxXDM.Visible = !IsXsmMap;
	        mChargebackCodeFormatBoxXSM.Visible = IsXsmMap;

			//XDM
	        mRegularExpressionValidatorPinStarXDM.Enabled = !IsXsmMap;
	        mRegularExpressionValidatorPinStarXDM.ErrorMessage = getString("SDE_PIN_CHARGEBACK_CODE");
	        mRegularExpressionValidatorCodeStarXDM.Enabled = !IsXsmMap;
	        mRegularExpressionValidatorCodeStarXDM.ErrorMessage = getString("SDE_PIN_CHARGEBACK_CODE");
	        mCompareValidatorCodeXDM.Enabled = !IsXsmMap;
	        mCompareValidatorCodeXDM.ErrorMessage = getString("SDE_PIN_CODE_SEPARATORS");
	        mRequiredValidatorCodeXDM.Enabled = !IsXsmMap;
	        mRequiredValidatorCodeXDM.ErrorMessage = string.Format(getString("SDE_FMTSTR_REQUIRED_FIELD2"), getString("SDE_MULTIPLE_CODE_SEPARATOR"));
	        mRequiredValidatorPinXDM.Enabled = !IsXsmMap;
	        mRequiredValidatorPinXDM.ErrorMessage = string.Format(getString("SDE_FMTSTR_REQUIRED_FIELD2"), getString("SDE_PIN_SEPARATOR_STRING"));

			//XSM
	        mRequiredValidatorCodeXSM.Enabled = IsXsmMap;
	        mRequiredValidatorCodeXSM.ErrorMessage = string.Format(getString("SDE_FMTSTR_REQUIRED_FIELD2"), getString("SDE_MULTIPLE_CODE_SEPARATOR"));
            mRequiredValidatorPinXSM.Enabled = IsXsmMap;
            mRequiredValidatorPinXSM.ErrorMessage = string.Format(getString("SDE_FMTSTR_REQUIRED_FIELD2"), getString("SDE_PIN_SEPARATOR_STRING"));
	        mRegularExpressionValidatorCodeStarXSM.Enabled = IsXsmMap;
	        mRegularExpressionValidatorCodeStarXSM.ErrorMessage = getString("SDE_PIN_CHARGEBACK_CODE");
	        mRegularExpressionValidatorPinStarXSM.Enabled = IsXsmMap;
	        mRegularExpressionValidatorPinStarXSM.ErrorMessage = getString("SDE_PIN_CHARGEBACK_CODE");
            mCompareValidatorCodeXSM.Enabled = IsXsmMap;
            mCompareValidatorCodeXSM.ErrorMessage = getString("SDE_PIN_CODE_SEPARATORS");
	        // The XSM PIN and code separators must not equal the field separator read from the
	        // account data, because that separator already splits the imported fields.
	        mCompareValidatorPinFieldXSM.Enabled = IsXsmMap;
	        mCompareValidatorPinFieldXSM.ErrorMessage = getString("SDE_SEPARATOR_MAY_NOT");
	        mCompareValidatorPinFieldXSM.ValueToCompare = chargebackSeparator;
            mCompareValidatorCodeFieldXSM.Enabled = IsXsmMap;
            mCompareValidatorCodeFieldXSM.ErrorMessage = getString("SDE_SEPARATOR_MAY_NOT");
	        mCompareValidatorCodeFieldXSM.ValueToCompare = chargebackSeparator;
	    }
	}
}
