/*
 * Starts a new report by copying a chosen template. The user picks a category (graphical or
 * tabular), then a report type, then an existing report or the blank entry. The lists cascade: the
 * category decides which types are offered, and the type decides which stored reports fill
 * reportList. On the first request the style and selectedReport query values can preselect all
 * three lists. Save builds an in-memory report object from the chosen row, puts it in session
 * state, and redirects to the matching settings page with newReport=true.
 */
namespace Obrefen.CWW {
	using System; 
	using System.Data; 
	using System.Web.UI.WebControls; 
	using Obrefen.CWW.CWWLib; 
	using Obrefen.CWW.CWWLib.Reporting.Graphs; 
	using Obrefen.CWW.CWWLib.Reporting.Graphs.Data; 
	using ServerWidgets = Obrefen.Gardetra.WidgetsServerControls; 
	/// <summary>
	/// Summary description for _reportCreateNew.
	/// </summary>
	public class reportCreateNew : CWWBasePage {
		protected MasterPageReports MasterPage;
		protected ServerWidgets.BoundBox_Head boxHead;
		
		protected System.Web.UI.WebControls.DropDownList reportCategoryList;
		protected System.Web.UI.WebControls.DropDownList reportTypeList;

		protected System.Web.UI.WebControls.ListBox reportList;
		protected System.Web.UI.WebControls.CustomValidator Customvalidator1;
		/// <summary>
		/// Value of the blank entry in the tabular report list; saveReport treats this ID as the
		/// empty template.
		/// </summary>
		private const int BlankReportID = 30;

		// enable for .NET 2.0 

		public reportCreateNew() {
			this.Page.Init += new System.EventHandler(Page_Init);
		}
		#region page events
		protected void Page_Load(object sender, System.EventArgs e) {
			// Raises the request time limit to 180 seconds.
			Server.ScriptTimeout = 180;
			if(!Page.IsPostBack) {
				// Lists are built only on the first request; postbacks keep the controls' posted
				// selections and rely on the change handlers to rebuild dependent lists.
				Setup_Page();
			}
			// Runs data binding on every request, postbacks included.
			Page.DataBind();
		} // Page_Load

		/// <summary>
		/// populate page dynamic lists and values
		/// </summary>
		private void Setup_Page() {
			// The category list is filled before the type list; the type list's contents depend on
			// the style query value, not on the category selection.
			SetUp_ReportCategory();
			SetUp_ReportType();

			// cww 4.1 deal with the case of report we are editing
			int selectedReport = 0;
			
			// Preselection needs both values; either alone is ignored, and int.Parse throws if a
			// present value is not numeric.
			if (Request.QueryString["selectedReport"] != null && Request.QueryString["style"] != null)
			{
                int reportCategory = int.Parse(Request.QueryString["style"].ToString());
				// extract my parameters
				selectedReport = int.Parse(Request.QueryString["selectedReport"].ToString());
                
                if (reportCategory == (int) ReportCategoryType.Tabular)
                {
				    // open to modify the stuff
                    using (IDataReader rs = new ReportDB(GS.Dsn).Get(selectedReport))
				    {
					    if (rs.Read())
					    {
						    // set the index of the type
                            reportCategoryList.SelectedValue = ((int)ReportCategoryType.Tabular).ToString();
						    int typeToSelect = getDBInt32(rs, "r_type");
						    // Type numbers map to list positions minus one, so an r_type of 3
						    // selects index 2.
						    reportTypeList.SelectedIndex = typeToSelect - 1;
					    }
				    }
                }
                else
                {
                    // The non-tabular style is looked up as a ReportGraph; the selection changes
                    // only when report.IsNew is false after populating.
                    ReportGraph report = new ReportGraph();
                    ReportGraph.PopulateFromDB(selectedReport, ReportCategoryType.Tabular, report);
                    if (!report.IsNew)
                    {
                        reportCategoryList.SelectedValue = ((int)ReportCategoryType.Graphical).ToString();
                        // Same minus-one mapping as the tabular branch: graph type 4 selects index
                        // 3.
                        reportTypeList.SelectedIndex = (int)report.ReportType - 1;
                    }
                }
            }

            // Fills reportList for whatever category and type are now selected, before the
            // matching report is picked below.
            reportTypeSelected(null, null);

			if(selectedReport != 0)
			{
				ListItem newItem = null;
				// If the ID is not in the rebuilt list, FindByValue returns null, IndexOf returns
				// -1, and no report is selected.
				newItem = this.reportList.Items.FindByValue(selectedReport.ToString());
				this.reportList.SelectedIndex = this.reportList.Items.IndexOf(newItem);
			}
		} // Setup_Page

		private void SetUp_ReportCategory()
		{
			reportCategoryList.Items.Clear();
            // Graphical is added first, so with no explicit choice index 0 makes graphical the
            // default category.
            reportCategoryList.Items.Add(new ListItem(getString("SDE_GRAPHICAL"), ((int)ReportCategoryType.Graphical).ToString()));
            reportCategoryList.Items.Add(new ListItem(getString("SDE_TABULAR"), ((int)ReportCategoryType.Tabular).ToString()));
        }

        private void SetUp_ReportType()
		{
            // With no style value the graphical types are shown, matching the default category
            // selection.
            if (Request.QueryString["style"] != null) {
                if (int.Parse(Request.QueryString["style"].ToString()) == (int)ReportCategoryType.Graphical) {
                    SetUp_GraphicalReports();
                } else {
                    SetUp_TabularReports();
                }
            }
            else
            {
                SetUp_GraphicalReports();
            }
		} // SetUp_ReportType

		private void SetUp_TabularReports()
		{
			reportTypeList.Items.Clear();

			// Enum values are visited in declaration order, which fixes the order of the
			// drop-down.
			foreach(ReportType rt in Enum.GetValues(typeof(ReportType))) {
				
				//Do not show CWWPro reports if not licensed.
			    if (CWWPro || !ReportTypeFieldAttribute.GetReportTypeFieldAttribute(rt).CWWPro)
                {
                    // These types are never offered for a new tabular report, licensed or not.
                    switch (rt)
                    {
                        case ReportType.UserAuditReport:
                        case ReportType.UserAccessReport:
                        case ReportType.HomeExceptionViewReport:
                        case ReportType.DeviceHistoryReport:
                        case ReportType.CountMeterReport:
                        case ReportType.SecurityComplianceReport:
                            continue;
                    }

					reportTypeList.Items.Add(new ListItem(
						Reports.getReportTypeTitle(rt,LangObject,LangID, false),
						((int) rt).ToString()));
                }
			}

			// Picks the first type so the report list has a type to query.
			reportTypeList.SelectedIndex = 0;
		} // SetUp_TabularReports

		private void SetUp_GraphicalReports()
		{
			reportTypeList.Items.Clear();
			
			// The value is the graph type number, and its translated name is the text. Without
			// CWWPro, type 6 is left out, so 11 items remain with values running 1–5 and 7–12.
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(1)), "1"));
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(2)), "2"));
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(3)), "3"));
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(4)), "4"));
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(5)), "5"));
            if (CWWPro)
            {
                reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(6)), "6"));
            }
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(7)), "7"));
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(8)), "8"));
			reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(9)), "9"));
            reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(10)), "10"));
            reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(11)), "11"));
            reportTypeList.Items.Add(new ListItem(getString(Graph.GetTranslatedReportNames(12)), "12"));

			reportTypeList.SelectedIndex = 0;
		} // SetUp_GraphicalReports
		#endregion

		#region event handlers
		/// <summary>
		/// Changing the category rebuilds the type list and then the report list for its first
		/// type.
		/// </summary>
		protected void reportCategorySelected(Object sender, EventArgs e) {
			if(reportCategoryList.SelectedIndex != -1) {
				if(int.Parse(reportCategoryList.SelectedItem.Value) == (int) ReportCategoryType.Graphical) {
					SetUp_GraphicalReports();
					reportGraphicalSelected();
                }
                else {
					SetUp_TabularReports();
					reportTabularSelected();
				}
			}
		}

		protected void reportTypeSelected(Object sender, EventArgs e) {
            // Every branch calls reportTabularSelected, which itself checks the category list and
            // hands graphical categories to reportGraphicalSelected.
            if (Request.QueryString["style"] != null)
            {
                if (int.Parse(Request.QueryString["style"].ToString()) == (int)ReportCategoryType.Graphical)
                {
                    reportTabularSelected();
                }
                else
                {
                    reportTabularSelected();
                }
            }
            else
            {
                reportTabularSelected();
            }
				
		} // reportTypeSelected

		private void reportTabularSelected()
		{
			if(reportTypeList.SelectedIndex != -1)
			{
				int r;
				int rt;
				string reportName;
				reportList.Items.Clear();
				
				// The category drop-down, not the query string, decides which store is queried
				// here.
				if(int.Parse(reportCategoryList.SelectedItem.Value) == (int) ReportCategoryType.Graphical)
				{
					reportGraphicalSelected();
				}
				else
				{
					// add blank report
					reportList.Items.Add(new ListItem( getString("SDE_BLANK"), BlankReportID.ToString())); 
					
					using (IDataReader rs = new ReportDB(GS.Dsn).GetReportsOfType(int.Parse(reportTypeList.SelectedItem.Value))) 
					{
						while (rs.Read()) 
						{
							reportName = fixSpecialChars(getDBString(rs, "r_reportName"));
							r = getDBInt32(rs, "r_reportID");
                            rt = getDBInt32(rs, "r_type");
							
							// A name "Sales" gives "Sales - <type string> (<standard text>)"; an
							// empty name drops the leading part and the " - ".
							reportName = string.Format("{0}{1} ({2})", (reportName.Length > 0 ? reportName + " - " : ""), Reports.getReportTypeString((ReportType)rt, LangObject, LangID), getString("SDE_STANDARD"));

							// Both the display text and the value pass through GetSafeHtmlFragment
							// before reaching the list.
							reportList.Items.Add(
                                new ListItem(
                                    // Sanitize for html tags
                                    SanitizerCenter.GetSafeHtmlFragment(reportName),
                                    // Sanitize for html tags
                                    SanitizerCenter.GetSafeHtmlFragment(r.ToString())));
						}
					}

					// Defaults to the blank entry at index 0.
					reportList.SelectedIndex = 0;
				}
			}
		} // reportTabularSelected

        private void reportGraphicalSelected()
        {
            if (reportTypeList.SelectedIndex != -1)
            {
				int reportID;
                int reportType;
                int reportCategory;
                string reportName;

                reportList.Items.Clear();

                // -1 marks the blank graph entry; saveReportGraph checks for it to build an empty
                // report instead of reading a row.
                reportList.Items.Add(new ListItem(getString("SDE_BLANK"), "-1")); // add blank report

				using (IDataReader reader = new ReportGraphDB(GS.Dsn).GetReportsOfType(int.Parse(reportTypeList.SelectedItem.Value)))
				{
					while (reader.Read())
					{
						reportID = getDBInt32(reader, "rg_ID");
						reportType = getDBInt32(reader, "rg_reportType");
						reportCategory = getDBInt32(reader, "rg_reportCategory");
						// The name is joined with the translated graph type name, so "Usage" with
						// type 2 gives "Usage <translated name for 2>".
						reportName = string.Format("{0} {1}", fixSpecialChars(getDBString(reader, "rg_reportName")), getString(Graph.GetTranslatedReportNames(reportType)));
						// Only rows whose stored category is Graphical get the "(standard)"
						// suffix.
						if (reportCategory == (int)ReportCategoryType.Graphical)
						{
							reportName = string.Format("{0} ({1})", reportName, getString("SDE_STANDARD"));
						}

						reportList.Items.Add(new ListItem(reportName, reportID.ToString()));
					}
				}

                reportList.SelectedIndex = 0;
            }
        } // reportGraphicalSelected

        protected void saveButton_click(Object sender, EventArgs e) {
			// Nothing is saved unless all validators on the page passed.
			if (this.Page.IsValid) {
				if(int.Parse(reportCategoryList.SelectedItem.Value) == (int) ReportCategoryType.Graphical) {
					saveReportGraph();
                }
                else {
					saveReport();
				}
			}
		}

		private void saveReport() {
			int rID = 0;
			// This is either a stored tabular report ID or BlankReportID for the empty template.
			rID = int.Parse(reportList.SelectedItem.Value);
			
			int rType=0;
			int optimum=0;

			rType = int.Parse(reportTypeList.SelectedItem.Value);
			// SLA compliance reports default to a previous-months period, but that default is
			// applied only to the blank template below.
			if(rType == (int)ReportType.SLACompliance) {
				optimum = (int) ReportPeriodType.previousMonths;
			}

			ReportDB rdb = new ReportDB(GS.Dsn);

			// The template row must exist; if Read finds nothing, no object is stored and no
			// redirect happens, so the page simply renders again.
			using (IDataReader rs = rdb.Get(rID)) {
				if (rs.Read()) {
					// The new object takes the next report ID, and the same ID is passed to the
					// settings page.
					int nextReportID = rdb.getNextReportID();
						Obrefen.CWW.CWWLib.report repObj = ReportFactory.Create(nextReportID, (Obrefen.CWW.CWWLib.ReportType)rType, this.mCommunicationSystem);

						repObj.reportID = nextReportID;
						repObj.reportName = "";
						repObj.iFormat = getDBInt32(rs, "r_format");
						repObj.columns = getDBString(rs, "r_columns");
						// A stored template keeps its own type; the blank template takes the type
						// chosen in reportTypeList.
						if (rID != 30) {
							repObj.iType = getDBInt32(rs, "r_type");
						} else {
							repObj.iType = rType;
						}
						repObj.groups = getDBString(rs, "r_groups");
						// SLA compliance always gets groups "1", overriding the template's groups.
						if(repObj.iType == (int)ReportType.SLACompliance) {
							repObj.groups = "1";
						}
						repObj.groupByColumns = getDBString(rs, "r_groupByColumns");
						// Blank SLA templates use the previous-months default; all other cases
						// copy the row's period type.
						if(rID == 30 && repObj.iType == (int)ReportType.SLACompliance) {
							repObj.iPeriodType = optimum;
						} else {
							repObj.iPeriodType = getDBInt32(rs, "r_periodType");
						}
						repObj.periodSize = getDBInt32(rs, "r_periodSize");
						repObj.startDate = getDBDateTime(rs, "r_startDate");
						repObj.endDate = getDBDateTime(rs, "r_endDate");
						repObj.emailSubjectType = getDBInt32(rs, "r_emailSubjectType");
						repObj.emailSubject = getDBString(rs, "r_emailSubject");
						repObj.emailNoteType = getDBInt32(rs, "r_emailNoteType");
						repObj.emailNote = getDBString(rs, "r_emailNote");
						repObj.culture = getDBString(rs, "r_culture");

						//CWW 4.0 support recipients					
						using (IDataReader rsRecip = new ReportRecipDB(GS.Dsn).Get(rID)) {
							while (rsRecip.Read()) {
								repObj.recipients.Add(getDBString(rsRecip, "rr_emailAddress"));
							}
						}

						// A blank audit-check report gets a fresh settings object built for the
						// blank template's ID.
						if (rID == BlankReportID && repObj.iType == (int)Obrefen.CWW.CWWLib.ReportType.auditCheck) {
							((AuditCheckTaskReport)repObj).Settings = new CWWLib.ConfigurationSet.Reports.ReportAuditCheck(rID, this.mCommunicationSystem);
						}
						// The settings page reads the object from this session key, so it must be
						// stored before the redirect.
						Session["ReportObject"] = repObj;
						// Open Edit Page
						string url = string.Format("reportsSettings.aspx?reportID={0}&newReport={1}", nextReportID.ToString(), "true");
						Response.Redirect(url);
						return;
				}
			}
		} // saveReport

		private void saveReportGraph() {
			int reportID = 0;
			reportID = int.Parse(reportList.SelectedItem.Value);

			ReportGraphDB db = new ReportGraphDB(GS.Dsn);

			Obrefen.CWW.CWWLib.Reporting.Graphs.ReportGraph report = null;

			// Blank graph: only the type comes from the page, parsed from the list value, so "3"
			// becomes GraphReportType value 3.
			if (reportID == -1) {
				report = new ReportGraph();
				report.ReportCategory = ReportCategoryType.Tabular;
				report.ReportName = "";
				report.ReportType = (GraphReportType)Enum.Parse(typeof(GraphReportType), reportTypeList.SelectedItem.Value);
				report.ReportTypeText = Graph.GetTranslatedReportNames(report.ReportType);
			} else {
				using (IDataReader rs = db.Get(reportID)) {
					if (rs.Read()) {
						report = new ReportGraph();
						report.ReportCategory = ReportCategoryType.Tabular;
						// The ID is reset so the copy is not tied to the template row; the
						// redirect also passes reportID=0.
						report.ReportGraphID = 0;
						report.ReportName = "";
						report.ReportType = (GraphReportType)getDBInt32(rs, "rg_reportType");
						report.ReportTypeText = Graph.GetTranslatedReportNames(report.ReportType);
						report.Groups = getDBString(rs, "rg_groups");
						report.PeriodType = getDBInt32(rs, "rg_periodType");
						report.PeriodSize = getDBInt32(rs, "rg_periodSize");
						report.StartDate = getDBDateTime(rs, "rg_startDate");
						report.EndDate = getDBDateTime(rs, "rg_endDate");
						report.DisplayType = (XAxisDisplayType)getDBInt32(rs, "rg_axisType");
						report.EmailSubjectType = getDBInt32(rs, "rg_emailSubjectType");
						report.EmailSubject = getDBString(rs, "rg_emailSubject");
						report.EmailNoteType = getDBInt32(rs, "rg_emailNoteType");
						report.EmailNote = getDBString(rs, "rg_emailNote");
						report.Culture = getDBString(rs, "rg_culture");
						report.PaletteType = (PaletteType)getDBInt32(rs, "rg_paletteType");
						report.IsStacked = getDBBit(rs, "rg_isStacked");
						report.ShowValues = getDBBit(rs, "rg_showValues");

						// Recipients are looked up by the template row's rg_id.
						using (IDataReader rsRecip = new ReportGraphRecipientsDB(Dsn).GetByID(getDBInt32(rs, "rg_id"))) {
							while (rsRecip.Read()) {
								report.Recipients.Add(getDBString(rsRecip, "rgr_emailAddress"));
							}
						}
					}
				}
			}

			// report stays null when the template row was not found, and then the user stays on
			// this page.
			if (report != null) {
				// The report is wrapped by SaveToSessionContainer before being stored; the graph
				// settings page reads it from this key.
				Session["ReportGraphObject"] = SecurityCommon.SaveToSessionContainer(report);

				// Always opens the settings page as a new report (reportID=0, newReport=true),
				// whatever template was copied.
				string url = string.Format("~/AccessControl/Reports/ReportGraphs/reportGraphSettings.aspx?reportID=0&newReport=true&category=2");
				Response.Redirect(url);
			}
		}

		protected void cancelButton_click(Object sender, EventArgs e) {
			// Cancel discards the choices and returns to the report list.
			string url = string.Format("reportsList.aspx");
			Response.Redirect(url);
		} // cancelButton_click

		#endregion
		#region Web Form Designer generated code
		
		/// <summary>
		/// For CWW 17.x.x (.NET 2.0)
		/// </summary>
		protected void Page_Init(Object sender, EventArgs e) {
			// Attached to Page.Init in the constructor, so this runs during page initialization.
			InitializeComponent();
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
		}
		#endregion
	}
}
