namespace Obrefen.CWW
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Security;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System.Data.SqlClient;
    using System.Data;
    using Obrefen.CWW.CWWLib;
    using MimeZo.SecurityProvider;
    using Obrefen.DotNetLib.Data;
    using System.Collections;

    /// <summary>
    ///    Summary description for Report List Page.
    /// </summary>
    public class ReportTableControl : CWWBaseControl
    {
        protected Table Table1;
        /// <summary>
        ///    Controls
        /// </summary>
        protected DataGrid report_list;
        protected StyledLabel lblNoItems;

        protected TableCell pager_cell;
        protected ImageButton left_arrow;
        protected Label page_text;
        protected DropDownList current_page;
        protected Label of_text;
        protected Label total_pages_text;
        protected ImageButton right_arrow;
        protected Image Image2;
        protected Label show_text;
        protected DropDownList reports_perpage;
        protected Label per_page_text;
        protected Image Image3;
        protected Label total_reports;
        protected Label total_report_number;


        /// <summary>
        ///    Cookie name constants.
        /// </summary>
        private const string REPORTCOLUMNS = "CWW30_reportColumns";

        /// <summary>
        /// Default column list, pipe-separated. It is escaped before being written to the cookie
        /// and unescaped on every read.
        /// </summary>
        private const string REPORTCOLUMNS_DEFAULT = "r_type|r_reportName|r_comment";

        private int m_current_page;

        private Hashtable columnSequence;

        private string sql_string;

        private string sort_expression;

        private string upArrow = "<img src=\"images/uparrow-green.gif\" border=\"0\" alt=\"-\" >";

        private string downArrow = "<img src=\"images/downarrow-green.gif\" border=\"0\" alt=\"-\" >";

        public ReportTableControl()
        {
            this.Init += new EventHandler(Page_Init);
        }

        protected void editButton_Click(Object sender, CommandEventArgs e)
        {
            Response.Redirect(e.CommandName);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitializeSelectCols();
            InitializeComponent();
        }

        protected void GenerateSQLStatement()
        {
            // Ids below 100 are always left out of the list.
            this.sql_string = "SELECT r_reportID, r_reportName, r_type, r_comment FROM report WITH(NOLOCK) WHERE r_reportID >= 100";
            if (this.sort_expression != null)
            {
                // sort_expression holds "column,direction", e.g. "r_reportName,desc". Split yields
                // the column name and then the direction for the ORDER BY.
                string[] values = this.sort_expression.Split(new char[] { ',' });
                CommonDB.FormatString(out this.sql_string, this.sql_string + " ORDER BY {0} {1}", false, values[0], values[1]);
            }
        }

        /// <summary>
        /// Returns the saved column list. On the first visit it adds a cookie holding the default
        /// list and returns that same default.
        /// </summary>
        public string getColumnsFromCookie()
        {
            if (Request.Cookies[ReportTableControl.REPORTCOLUMNS] == null)
            {
                HttpCookie cookie = new HttpCookie(ReportTableControl.REPORTCOLUMNS, DM.SecurityProvider.SecurityCommon.Escape(ReportTableControl.REPORTCOLUMNS_DEFAULT));
                // When the session flag is true the cookie gets no Expires value, so it lasts only
                // for the browser session. Otherwise it is kept for 30 days.
                if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    cookie.Expires = DateTime.Now.AddDays(30);
                }
                cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                cookie.HttpOnly = true;
                Response.Cookies.Add(cookie);
            }
            // This reads the request cookie, not the response one. It only finds a value if adding
            // to Response.Cookies also makes the cookie visible in Request.Cookies in the same
            // request.
            return DM.SecurityProvider.SecurityCommon.UnEscape(Request.Cookies[ReportTableControl.REPORTCOLUMNS].Value);
        }

        /// <summary>
        /// Maps each column's escaped original header text to its grid index. The headers are then
        /// replaced with translated text ending in "&lt;br&gt;". displayArrowOnSortedColumn relies
        /// on that "&lt;br&gt;" marker to know where to insert the sort arrow.
        /// </summary>
        protected void InitializeSelectCols()
        {
            DataGridColumnCollection dgc = report_list.Columns;

            columnSequence = new System.Collections.Hashtable(dgc.Count);

            // Column 2 is the checkbox column and is stored as 0, not 2. Columns 0 and 1 get no
            // entry.
            columnSequence.Add(DM.SecurityProvider.SecurityCommon.Escape(dgc[2].HeaderText), 0);
            // The "select all" checkbox calls the client script CheckAll, which must exist on the
            // page.
            dgc[2].HeaderText = LangObject.getString(LangID, "SDE_SELECT_ALL") 
                + "<br><input type=\"checkbox\" id=\"checkAll\" name=\"checkAll\" onclick=\"CheckAll();\">";
            for (int i = 3; i < dgc.Count; i++)
            {
                columnSequence.Add(DM.SecurityProvider.SecurityCommon.Escape(dgc[i].HeaderText), i);
                // The "<br>" suffix must stay. The sort-arrow code searches for it with IndexOf.
                dgc[i].HeaderText = Server.HtmlEncode(Table.translateColumn(dgc[i].HeaderText, (LanguageDictionary)LangObject, LangID)) + "<br>";

            }

        }

        protected string convertBoolToYesNo(bool boolValueToConvert)
        {
            if (boolValueToConvert)
            {
                return LangObject.getString(LangID, "SDE_YES");
            }
            else
            {
                return LangObject.getString(LangID, "SDE_NO");
            }
        }

        /// <summary>
        /// Maps numeric report type codes 1 to 12 to localized names. Any other code gives an empty
        /// string.
        /// </summary>
        protected string translateReportType(int reportType)
        {
            switch (reportType)
            {
                case 1: // asset
                    return getString("SDE_ASSET");
                case 2: //status
                    return getString("SDE_STATUS");
                case 3: //page count
                    return getString("SDE_PAGE_COUNT");
                case 4: //Alert history
                    return getString("SDE_ALERT_HISTORY1");
                case 5: //Status History
                    return getString("SDE_STATUS_HISTORY1");
                case 6: //Job Accounting
                    return getString("SDE_JOB_ACCOUNTING");
                case 7: //Enterprise Summary
                    return getString("SDE_ENTERPRISE_SUMMARY");
                case 8: //User Summary
                    return getString("SDE_USER_SUMMARY");
                case 9: //Volume Tracking
                    return getString("SDE_VOLUME_BREAKDOWN");
                case 10: //Computer Asset
                    return getString("SDE_COMPUTER_ASSET");
                case 11: //Directly Connected
                    return getString("SDE_UNMANAGED_DIRECTLY_CONNECTED1");
                case 12: //Network Printers
                    return getString("SDE_UNMANAGED_NETWORK_PRINTERS2");
                default:
                    return "";
            }
        }

        protected string translateReportName(int reportID, string databaseString)
        {
            return Reports.getReportName(reportID, databaseString, (LanguageDictionary)LangObject, LangID);
        }

        protected string translateReportComment(int reportID, string databaseString)
        {
            return Reports.getReportComment(reportID, databaseString, (LanguageDictionary)LangObject, LangID);
        }

        private void InitializeComponent()
        { }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.page_text.Text = this.LangObject.getString(this.LangID, "SDE_PAGE1");
                this.per_page_text.Text = this.LangObject.getString(this.LangID, "SDE_PER_PAGE");
                this.of_text.Text = this.LangObject.getString(this.LangID, "SDE_OF");
                this.show_text.Text = this.LangObject.getString(this.LangID, "SDE_SHOW");
                this.total_reports.Text = this.getString("SDE_TOTAL_REPORTS");


                m_current_page = 0;
                try
                {
                    // The page size is taken from the printers-per-page cookie, which is shared
                    // with other pages. If it is missing or not a number, the size falls back to
                    // 25.
                    this.report_list.PageSize = Convert.ToInt32(CWWBasePage.getPrintersPerPageFromCookie());
                }
                catch
                {
                    this.report_list.PageSize = Convert.ToInt32("25");
                }
                this.bindDataGrid();
            }
            else
            {
                // On postback the page index comes from the pager dropdown, which holds one item
                // per page in order, so its index equals the zero-based page number.
                if (this.current_page.SelectedIndex >= 0)
                {
                    this.m_current_page = this.current_page.SelectedIndex;
                }
                // This must be set before any rebind, because bindDataGrid and setupCustomPager
                // divide by PageSize.
                this.report_list.PageSize = int.Parse(this.reports_perpage.SelectedItem.Value);

                if (this.filterChanged())
                {
                    this.m_current_page = 0;
                    // Reset to the first page, since the filtered row count may no longer reach
                    // the old page.
                    this.sort_expression = this.report_list.Attributes["sortExpression"];
                    this.bindDataGrid();
                }
            }
            // Runs on every request so that later event handlers (sort, paging) see the last sort
            // order, which is stored in the grid attributes.
            this.sort_expression = this.report_list.Attributes["sortExpression"];
        }

        /// <summary>
        /// Compares each posted filter field and the search box with the values stored in grid
        /// attributes from earlier requests. It saves the posted values back as it goes. Returns
        /// true if any of them differ.
        /// </summary>
        private bool filterChanged()
        {
            bool changeFilter = false;
            string formString = null, viewStateString = null;

            String[] filter_columns = this.getfilterColumns().Split(new char[] { ',' });

            //for each filter column, determine if the filter field has value and compare with viewState
            for (int i = 0; i < filter_columns.Length; i++)
            {
                //get the filter column name in the form and viewstate
                formString = Request.Form[filter_columns[i]];
                // Grid attributes act as per-control storage between postbacks.
                viewStateString = this.report_list.Attributes[filter_columns[i]];

                //check if this user as done some filtering in the current session
                if (formString != null)
                {
                    // A filter that was never stored counts as changed unless the posted value is
                    // "All". An absent form field changes nothing.
                    if (viewStateString != null)
                    {
                        //if the filter column exist in viewstate and the filter datastring in the viewstate is different then in the form
                        //we have a filter change request
                        if (!viewStateString.Trim().Equals(formString.Trim()))
                        {
                            changeFilter = true;
                        }
                    }
                    //this catches the case where you apply 'All' as the flter setting and the viewState was null
                    else if (!formString.Equals("All"))
                    {
                        changeFilter = true;
                    }
                    //commit the form filter value to viewstate
                    this.report_list.Attributes[filter_columns[i]] = formString.Trim();
                }
            }
            viewStateString = this.report_list.Attributes["search"];
            formString = Request.Form["search"];
            // Unlike the filter loop, the stored search value is compared untrimmed against the
            // posted value, while the trimmed value is what gets stored.
            if (formString != null)
            {
                if (viewStateString != null)
                {
                    if (!viewStateString.Equals(formString))
                    {
                        changeFilter = true;
                    }
                }
                else
                {
                    changeFilter = true;
                }
                this.report_list.Attributes["search"] = formString.Trim();
            }
            return changeFilter;
        }

        /// <summary>
        /// Loads one page of rows, updates the totals and page count, binds the grid, and rebuilds
        /// the pager. m_current_page must already be set by the caller.
        /// </summary>
        protected void bindDataGrid()
        {
            using (SQLSubsetDataReader ssdr = this.setupDataSource(this.m_current_page))
            {
                this.report_list.VirtualItemCount = (int)ssdr.RecordCount;

                this.total_report_number.Text = ssdr.RecordCount.ToString();

                // Page count is the ceiling of RecordCount / PageSize. For example, 51 rows at 25
                // per page give 3 pages, and 50 rows give 2. Zero rows still show 1 page plus the
                // "no items" label.
                if (ssdr.RecordCount % report_list.PageSize > 0)
                {
                    total_pages_text.Text = (ssdr.RecordCount / report_list.PageSize + 1).ToString();
                }
                else if (ssdr.RecordCount == 0)
                {
                    total_pages_text.Text = "1";
                    this.lblNoItems.Visible = true;
                }
                else
                {
                    total_pages_text.Text = (ssdr.RecordCount / report_list.PageSize).ToString();
                }

                DataTable dT;
                // The grid is bound to the table from GetSchemaTable, not to a separate row set,
                // so the subset reader must expose its page rows through that call.
                CWWLib.SecurityCommon.ValidateDataTable(out dT, ssdr.GetSchemaTable());
                report_list.DataSource = dT;
                // This must be set before DataBind so the grid renders the requested page.
                report_list.CurrentPageIndex = this.m_current_page;
                report_list.DataBind();

                this.setupCustomPager();
            }
        }

        /// <summary>
        /// Rebuilds the page dropdown so it has one item per page, with at least one item even when
        /// there are no rows. It selects the current page and enables or disables the arrows at the
        /// ends.
        /// </summary>
        private void setupCustomPager()
        {
            int numberOfPages, i, currentDropDownItem;

            numberOfPages = report_list.VirtualItemCount / report_list.PageSize;
            currentDropDownItem = 0;

            if (report_list.VirtualItemCount % report_list.PageSize > 0)
            {
                numberOfPages++;
            }

            current_page.Items.Clear();
            // The "i == 1" test makes sure the first item is always added, even when numberOfPages
            // is 0.
            for (i = 1; i <= numberOfPages || i == 1; i++)
            {
                current_page.Items.Add(
                        new ListItem(i.ToString(), i.ToString()));

                if (i == report_list.CurrentPageIndex + 1)
                {
                    currentDropDownItem = i - 1;
                }
            }

            // The per-page dropdown is synced to PageSize only on first load. On postback the
            // user's own choice already drives PageSize.
            if (!IsPostBack)
            {
                int pipp = this.reports_perpage.Items.Count;
                for (i = 0; i < pipp; i++)
                {
                    if (this.reports_perpage.Items[i].Value == this.report_list.PageSize.ToString())
                    {
                        this.reports_perpage.SelectedIndex = i;
                        break;
                    }
                }
            }
            current_page.SelectedIndex = currentDropDownItem;

            // Comparing against numberOfPages as well covers the case of zero rows, where
            // numberOfPages is 0 and the index is 0.
            if ((report_list.CurrentPageIndex == (numberOfPages - 1))
                || (report_list.CurrentPageIndex == (numberOfPages)))
            {
                this.right_arrow.Enabled = false;
            }
            else
            {
                this.right_arrow.Enabled = true;
            }

            if (report_list.CurrentPageIndex == 0)
            {
                this.left_arrow.Enabled = false;
            }
            else
            {
                this.left_arrow.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the values of the checked row checkboxes in cell 2, in grid order, with
        /// duplicates dropped. Only rows on the current page are present in Items.
        /// </summary>
        public string[] getSelectedRows()
        {
            ArrayList selectedValues = new ArrayList(25);
            
            Hashtable seenValues = new Hashtable();

            int itemsToDownload = report_list.Items.Count;
            DataGridItem item;

            for (int j = 0; j < itemsToDownload; j++)
            {
                item = this.report_list.Items[j];
                // The checkbox is taken to be Controls[1] of cell 2; Controls[0] is normally the
                // literal text before it in the template.
                if (((HtmlInputCheckBox)item.Cells[2].Controls[1]).Checked)
                {
                    if (seenValues[((HtmlInputCheckBox)item.Cells[2].Controls[1]).Value] == null)
                    {
                        selectedValues.Add(((HtmlInputCheckBox)item.Cells[2].Controls[1]).Value);
                        seenValues.Add(((HtmlInputCheckBox)item.Cells[2].Controls[1]).Value, true);
                    }
                }
            }
            // Passing typeof(string) makes ToArray return a string[] that can be cast directly.
            return (string[])selectedValues.ToArray(String.Empty.GetType());
        }

        /// <summary>
        /// Runs the whole query and lets the subset reader keep only one page. For example, page 2
        /// at 25 rows per page starts at offset 50. The long cast stops the multiplication from
        /// overflowing.
        /// </summary>
        private SQLSubsetDataReader setupDataSource(int targetIndex)
        {
            SQLSubsetDataReader ssdr = new SQLSubsetDataReader();
            SqlDataAdapter queryAdapter;

            this.GenerateSQLStatement();

            queryAdapter = new SqlDataAdapter();
            queryAdapter.SelectCommand = new SqlCommand();
            CommonDB.FormatString(out this.sql_string, this.sql_string, false);
            queryAdapter.SelectCommand.CommandType = CommandType.Text;
            queryAdapter.SelectCommand.CommandText = this.sql_string;
            queryAdapter.SelectCommand.Connection = new SqlConnection(this.Dsn);
            queryAdapter.SelectCommand.Connection.Open();

            // CloseConnection makes disposing the reader also close the connection opened above.
            using (SqlDataReader sdr = queryAdapter.SelectCommand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                ssdr.readRecordSet(sdr, (long)targetIndex * report_list.PageSize, this.report_list.PageSize, this.report_list.PageSize);
            }
            return ssdr;
        }

        protected void DeviceListPageChanged(Object src, DataGridPageChangedEventArgs e)
        {
            this.m_current_page = e.NewPageIndex;
            this.bindDataGrid();
        }

        protected void DevicesPerPageChanged(Object sender, EventArgs e)
        {
            // Saved under the same cookie name that Page_Load reads through
            // getPrintersPerPageFromCookie, so the choice is shared with the printer pages.
            HttpCookie cookie = new HttpCookie("CWW4_printersPerPage", DM.SecurityProvider.SecurityCommon.Escape(reports_perpage.SelectedItem.Value));
            if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
            {
                cookie.Expires = DateTime.Now.AddDays(30);
            }
            cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
            cookie.HttpOnly = true;
            Response.Cookies.Add(cookie);
            // Go back to the first page, because the old index may be beyond the new page count.
            this.m_current_page = 0;
            this.bindDataGrid();
        }

        protected void OnDispose(Object sender, EventArgs e)
        {
        }

        protected void CurrentPageChanged(Object sender, EventArgs e)
        {
            // Dropdown values are one-based page numbers, and m_current_page is zero-based.
            this.m_current_page = int.Parse(this.current_page.SelectedItem.Value) - 1;
            this.bindDataGrid();
        }

        protected void PreviousPageClick(Object sender, ImageClickEventArgs e)
        {
            if (this.m_current_page > 0)
            {
                this.m_current_page--;
            }
            this.bindDataGrid();
        }

        protected void NextPageClick(Object sender, ImageClickEventArgs e)
        {
            // No upper bound is checked here. Only the disabled right arrow on the last page stops
            // paging past the end.
            this.m_current_page++;
            this.bindDataGrid();
        }

        /// <summary>
        /// Clicking the column that is already sorted flips asc/desc. A new column always starts
        /// ascending. The result is stored in the grid attributes so it survives postbacks.
        /// </summary>
        protected void SortGrid(Object source, DataGridSortCommandEventArgs e)
        {
            String previousSortExpression = null;
            if (this.sort_expression == null)
            {
                this.sort_expression = e.SortExpression.ToString() + ",asc";
            }
            else
            {
                previousSortExpression = this.sort_expression;
                string[] tempSortString = this.sort_expression.Split(new char[] { ',' });

                if (tempSortString[0] == e.SortExpression.ToString())
                {
                    if (tempSortString[1] == "asc")
                    {
                        this.sort_expression = e.SortExpression.ToString() + ",desc";
                    }
                    else
                    {
                        this.sort_expression = e.SortExpression.ToString() + ",asc";
                    }
                }
                else
                {
                    this.sort_expression = e.SortExpression.ToString() + ",asc";
                }
            }
            displayArrowOnSortedColumn(previousSortExpression);

            report_list.Attributes["sortExpression"] = this.sort_expression;
            this.bindDataGrid();
        }

        /// <summary>
        /// Removes the arrow image from the previously sorted header, then inserts an up or down
        /// arrow before the "&lt;br&gt;" of the newly sorted header. Headers are found through
        /// columnSequence.
        /// </summary>
        private void displayArrowOnSortedColumn(String previousSortExpression)
        {
            DataGridColumnCollection dgc = report_list.Columns;
            string[] temp = null;
            int sequence = 0;
            if (previousSortExpression != null)
            {
                temp = previousSortExpression.Split(new char[] { ',' });
                if (columnSequence[temp[0]] != null)
                {
                    sequence = Convert.ToInt16(columnSequence[temp[0]]);

                    // Removes the text from "<img" up to "<br>". This assumes the previous header
                    // really has an arrow; if not, IndexOf returns -1 and Substring throws.
                    int headerArrowPosition = dgc[sequence].HeaderText.IndexOf("<img");
                    int headerNonArrowText = dgc[sequence].HeaderText.IndexOf("<br>");
                    dgc[sequence].HeaderText = 
                        dgc[sequence].HeaderText.Substring(0, headerArrowPosition) + 
                        dgc[sequence].HeaderText.Substring(headerNonArrowText);
                                                
                }
            }

            temp = sort_expression.Split(new char[] { ',' });

            if (columnSequence[temp[0]] != null)
            {
                sequence = Convert.ToInt16(columnSequence[temp[0]]);

                int headerNonArrowText = dgc[sequence].HeaderText.IndexOf("<br>");


                if (temp[1].Equals("asc"))
                {
                    dgc[sequence].HeaderText = 
                        dgc[sequence].HeaderText.Substring(0, headerNonArrowText) + 
                        this.upArrow + dgc[sequence].HeaderText.Substring(headerNonArrowText);
                }
                else
                {
                    dgc[sequence].HeaderText = 
                        dgc[sequence].HeaderText.Substring(0, headerNonArrowText) + 
                        this.downArrow + dgc[sequence].HeaderText.Substring(headerNonArrowText);
                }
            }
        }
    }
}
