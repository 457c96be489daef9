using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	/// <summary>
	/// Page that emails one or more graph reports, passed as comma-separated IDs in reportID, and
	/// then returns to the reports list it came from.
	/// </summary>
	public class reportGraphSendEmail : CWWBasePage
	{
		protected MasterPageReports MasterPageReports;
		protected System.Web.UI.WebControls.Label selectedReports;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.RadioButton defaultRecipientsRadio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel defaultRecipientsLabel;
		protected System.Web.UI.WebControls.CustomValidator defaultRecipientsValidator;
		protected System.Web.UI.WebControls.RadioButton dummyRecipientsRadio;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel dummyRecipientsLabel;
		protected reportRecipients reportRecipients1;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;
		protected System.Web.UI.WebControls.CustomValidator sendValidator;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;
		private string[] selectedReportsArr;
		private string callingPage = "~/AccessControl/reports/reportsList.aspx";
		private ReportCategoryType _reportCategory = ReportCategoryType.Custom;
		private ReportGraph _reportGraphObj;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Avoid timeout errors when sending multiple reports
			Server.ScriptTimeout = 180;

			this.getSelectedReports();
			selectedReportsArr = selectedReports.Text.Split(',');

			// The first ID is parsed straight away, so a missing or non-numeric reportID throws
			// before the empty check further down.
			int id = int.Parse(selectedReportsArr[0]);

			if (ReportCategory == ReportCategoryType.Custom)
			{
				callingPage = "~/AccessControl/reports/ReportUser/reports.aspx";
			}
			else
			{
				callingPage = "~/AccessControl/reports/reportsList.aspx";
			}
			// Response.Redirect ends the request by default, so nothing after this line runs when
			// no reports are selected.
			if (selectedReports.Text.Length == 0)
			{
				this.backCaller();
			}

			if (!this.Page.IsPostBack)
			{
				this.Setup_Page();
				// _reportGraphObj holds the last report loaded by Setup_Page, so the menu item is
				// chosen from the last selected report.
				this.SelectMenu(_reportGraphObj.ReportType);
			}

			DataBind();
		}

		private void Setup_Page()
		{
			StringBuilder reportsName = new StringBuilder();
			foreach (string s in selectedReportsArr)
			{
				int id = int.Parse(s);
				_reportGraphObj = new ReportGraph();
				ReportGraph.PopulateFromDB(id, ReportCategory, _reportGraphObj);
				reportsName.AppendFormat("{0},", GetReportName(_reportGraphObj.ReportName, id));
			}

			if (reportsName.Length > 0)
			{
				// Drops the trailing comma: "A,B," becomes "A,B".
				reportsName.Remove(reportsName.Length - 1, 1);
			}
			((WidgetWithSkin_Text)boxHead).Text = this.LangObject.getString(this.LangID, "SDE_SEND_SELECTED_REPORTS") + reportsName.ToString();


		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.backCaller();
		}

		private void backCaller()
		{
			Response.Redirect(callingPage);
		}

		private void getSelectedReports()
		{
			if (Request.QueryString["reportID"] != null)
			{
				this.selectedReports.Text = SecurityCommon.Escape(Request.QueryString["reportID"].ToString());
			}

		}

		protected void btnSend_Click(object sender, System.EventArgs e)
		{
			if (Page.IsValid)
			{
				// String.Split always returns at least one element, so this length check never
				// finds an empty list.
				string[] reports = selectedReports.Text.Split(',');
				if (reports.Length == 0)
				{
					this.backCaller();
				}

				foreach (string s in reports)
				{

					int id = int.Parse(s);
					ReportGraph rg = new ReportGraph();
					ReportGraph.PopulateFromDB(id, ReportCategory, rg);

					rg.KeepUnique = true;

					// The report type text comes from casting the report ID to GraphReportType,
					// not from the report's stored type.
					rg.ReportTypeText = ((GraphReportType)id).ToString();

					if (dummyRecipientsRadio.Checked == true) // "Other Users Recipients" option selected.
					{
						rg.Recipients = reportRecipients1.Recipients;
					}

					// Stops at the first report that has no recipients. Reports earlier in the
					// list have already been sent by then.
					if (rg.Recipients.Count == 0)
					{
						if (dummyRecipientsRadio.Checked) // "Other Users Recipients" option selected.
						{
							if (this.reportRecipients1 != null && this.reportRecipients1.CountValidator != null)
							{
								this.reportRecipients1.CountValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Error);
								this.reportRecipients1.CountValidator.IsValid = false;
							}
						}
						else // "Default Recipients" option selected.
						{
							this.defaultRecipientsValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_RECIPIENTS_WERE"), IconType.Error);
							this.defaultRecipientsValidator.IsValid = false;
						}
						return;
					}

					// Every report in the loop checks that SMTP server, from address, encoding and
					// a non-negative port are configured before sending.
					if (Common.emptyIfNull(GS.gs_smtpServer).Length == 0 ||
						Common.emptyIfNull(GS.gs_smtpFromAddress).Length == 0 ||
						 GS.gs_smtpMsgEncoding.Length <= 0 ||
						 GS.gs_smtpPort < 0)
					{
						this.sendValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_EMAIL_REPORT"), IconType.Error);
						this.sendValidator.IsValid = false;
						return;
					}

					SendGraph sgph = new SendGraph(rg, GS);
					ReportError err = sgph.Send();

					// A failed send marks the page invalid but the loop carries on with the
					// remaining reports; the page redirects back only if every report succeeded.
					if (err != ReportError.Success) // if any error then display the error in sendValidator
					{
						if (err == ReportError.CSV)
						{
							this.sendValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_SEND_EMAIL1"), IconType.Error);
							this.sendValidator.IsValid = false;
						}
						else
						{
							this.sendValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_UNABLE_SEND_EMAIL"), IconType.Error);
							this.sendValidator.IsValid = false;
						}
					}
				}
				if (this.Page.IsValid)
				{
					this.backCaller();
				}
			}

		}

		private ReportCategoryType ReportCategory
		{
			get
			{
				// Custom is the starting value. The query string is read only while the category
				// still sorts above Preset; once a value at or below Preset is stored, it is kept.
				if (_reportCategory > ReportCategoryType.Preset)
				{
					if (Request.QueryString["category"] != null)
					{
						_reportCategory = (ReportCategoryType)(int.Parse(Request.QueryString["category"].ToString()));
					}
				}
				return _reportCategory;
			}
		}
		private void SelectMenu(GraphReportType type)
		{
			switch (type)
			{
				case GraphReportType.ColorFunction:

					this.MasterPageReports.SelectedLeftItem = "color_function_link";

					break;

				case GraphReportType.ColorUsage:

					this.MasterPageReports.SelectedLeftItem = "color_usage_link";

					break;

				case GraphReportType.FunctionUsage:

					this.MasterPageReports.SelectedLeftItem = "function_usage_link";

					break;

				case GraphReportType.ImageSent:

					this.MasterPageReports.SelectedLeftItem = "image_sent_link";

					break;

				case GraphReportType.LargeImpressionUsage:

					this.MasterPageReports.SelectedLeftItem = "large_impression_link";

					break;

				case GraphReportType.TwoSideUsage:

					this.MasterPageReports.SelectedLeftItem = "two_sided_usage_link";

					break;
				case GraphReportType.DeviceCountError:

					this.MasterPageReports.SelectedLeftItem = "manufacturer_faults_count_link";

					break;

				case GraphReportType.DeviceCountManufacturer:

					this.MasterPageReports.SelectedLeftItem = "manufacturer_count_link";

					break;
				case GraphReportType.DeviceCountModel:

					this.MasterPageReports.SelectedLeftItem = "model_count_link";

					break;
				case GraphReportType.DeviceCountPrinterStatus:

					this.MasterPageReports.SelectedLeftItem = "printer_status_count_link";

					break;
				case GraphReportType.DeviceCountPrinterType:

					this.MasterPageReports.SelectedLeftItem = "printer_type_count_link";

					break;

				case GraphReportType.DeviceCountSummaryCondition:

					this.MasterPageReports.SelectedLeftItem = "summary_condition_count_link";

					break;

				// Report types not listed here highlight the device colour usage link.
				default:

					this.MasterPageReports.SelectedLeftItem = "color_usage_link";

					break;

			}
		}
		private string GetReportName(string name, int id)
		{
			// Custom reports show a translated name looked up by report ID; other categories use
			// the name stored with the report.
			if (this.ReportCategory == ReportCategoryType.Custom)
			{
				return LangObject.getStringByEnumName(LangID, Obrefen.CWW.CWWLib.Reporting.Graphs.Data.Graph.GetTranslatedReportNames(id));
			}
			else
			{
				return name;
			}
		}

	}

}
