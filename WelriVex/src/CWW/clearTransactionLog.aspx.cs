using System;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	public class clearTransactionLog : CWWBasePage
	{
        #region Designer generated .Net UI Objects
        protected MasterPageAdmin MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxInfo;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
		protected System.Web.UI.WebControls.Table logInfoTable2121;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Image Image3;
		protected System.Web.UI.WebControls.RadioButton radNonMeterRange;
		protected System.Web.UI.WebControls.TextBox txtNonMeterRangeQuantity;
		protected System.Web.UI.WebControls.CustomValidator validNonMeterRangeQuantity;
		protected System.Web.UI.WebControls.DropDownList dropNonMeterRangeUnit;
		protected System.Web.UI.WebControls.RadioButton radAllTransactionRange;
		protected System.Web.UI.WebControls.TextBox txtAllTransactionRangeQuantity;
		protected System.Web.UI.WebControls.CustomValidator validAllTransactionRangeQuantity;
		protected System.Web.UI.WebControls.DropDownList dropAllTransactionRangeUnit;
		protected System.Web.UI.WebControls.RadioButton radAllNonMeter;
		protected System.Web.UI.WebControls.RadioButton radAllTransactions;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer6;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
		#endregion

		#region Event Handlers
		/// <summary>
		/// Method called when the Page Loads
		/// </summary>
		/// <param name="sender">Object firing the event</param>
		/// <param name="e">arguments for event</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{				
            // Runs on every request, postbacks included, so the page cannot be used while GS.ADR
            // is false.
            if (!GS.ADR)
            {
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }
            if (!Page.IsPostBack)
			{

                System.Collections.ArrayList arrRangeOptions = new System.Collections.ArrayList();
                arrRangeOptions.Add(LangObject.getString(LangID, "SDE_DAYS"));
                arrRangeOptions.Add(LangObject.getString(LangID, "SDE_WEEKS"));
                arrRangeOptions.Add(LangObject.getString(LangID, "SDE_MONTHS"));
                arrRangeOptions.Add(LangObject.getString(LangID, "SDE_YEARS"));

				dropNonMeterRangeUnit.DataSource			 = arrRangeOptions;
				// The second list gets its own copy so the two dropdowns do not share one data
				// source.
				dropAllTransactionRangeUnit.DataSource		 = new System.Collections.ArrayList(arrRangeOptions);

				// Index 3 is the fourth option, years; with quantity "2" the default is two years.
				// The order days, weeks, months, years must match HistoryRetainIntervalType,
				// because the selected index is cast to it.
				dropNonMeterRangeUnit.SelectedIndex			 = 3;
				dropAllTransactionRangeUnit.SelectedIndex	 = 3;

				txtNonMeterRangeQuantity.Text				 = "2";
				txtAllTransactionRangeQuantity.Text			 = "2";

				radNonMeterRange.Checked					 = true;
			}

			// The lists are filled by DataBind, which runs on every request, after the defaults
			// above are set on the first request.
			Page.DataBind();
		}

		#endregion
	
		#region UI Event Handlers
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ID = "clearTransactionLog_form";
        }

		/// <summary>
		/// Returns the parsed value only when it is from 1 to 99. Otherwise, including null,
		/// non-numeric or overflowing text, it marks the validator invalid, sets its message and
		/// returns 0, which callers take as "stop".
		/// </summary>
		private int ValidateDialogEntry(string strValue, System.Web.UI.WebControls.CustomValidator validator)
		{
			validator.IsValid = false;
			
			int iValue = 0;

			try
			{
				iValue = Int32.Parse(strValue);
				
				if (iValue >= 1 && iValue <= 99 )
				{
					validator.IsValid = true;
				}
			}
			catch (ArgumentNullException ane)
			{
				ErrorLog.getInstance().logError(ane.Message);
			}
			catch (FormatException fe)
			{
				ErrorLog.getInstance().logError(fe.Message);
			}
			catch(OverflowException oe)
			{
                ErrorLog.getInstance().logError(oe.Message);
            }

			if (!validator.IsValid)
			{
				validator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_VALUE_MUST_BE1"), CWWLib.IconType.ERROR);
				return 0;
			}
			return iValue;
		}

        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		public void btnConfirm_Click(object sender, System.EventArgs e)
		{
			// Returns before any deletion when a page validator has already failed.
			if (!Page.IsValid)
			{
				return;
			}

			int iRange = 0;
			HistoryRetainIntervalType interval;
			
			TransactionLog log = new TransactionLog(GS, LangID);

			// Only the first checked option is used. If none is checked, nothing is deleted and
			// the page still redirects.
			if (radNonMeterRange.Checked)
			{
				iRange = ValidateDialogEntry(txtNonMeterRangeQuantity.Text, validNonMeterRangeQuantity);

				if (iRange == 0)
				{
					return;
				}

				interval = (HistoryRetainIntervalType)dropNonMeterRangeUnit.SelectedIndex;

				log.deleteNonMeterLogsOlderThan(iRange, interval);

			}
			else if (radAllTransactionRange.Checked)
			{
				iRange = ValidateDialogEntry(txtAllTransactionRangeQuantity.Text, validAllTransactionRangeQuantity);

				if (iRange == 0)
				{
					return;
				}

				interval = (HistoryRetainIntervalType)dropAllTransactionRangeUnit.SelectedIndex;

				log.deleteAllLogsOlderThan(iRange, interval);
			}
			else if (radAllNonMeter.Checked)
			{
				log.deleteAllNonMeterLogs();
			}
			else if (radAllTransactions.Checked)
			{
				log.deleteAllLogs();
			}

			Response.Redirect("transactionLog.aspx");
		}

        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		public void btnCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("transactionLog.aspx");
		}
		#endregion
	}
}
