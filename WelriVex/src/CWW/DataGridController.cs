using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.AssetManager;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Drives one of TableControl's data grids: builds the grid's query from the columns, tables and
    /// row constraint TableControl hands it (plus the column filters), sorts and pages the rows,
    /// keeps the paging toolbars, sort state, filter choices and check-box/radio selection, and
    /// raises TableControl's page, page-size, sort and filter events.
    /// </summary>
    public class DataGridController : Control
    {
        public delegate void FilterChangeEvent(object sender, FilterChangeEventArgs e);

        /// <summary>A filter choice for a column: the text shown and the SQL condition it applies.</summary>
        public class FilterItem
        {
            public string text;
            public string sql;

            public FilterItem(string text, string sql)
            {
                this.text = text;
                this.sql = sql;
            }
        }

        /// <summary>A grid column: its data name, heading and (optionally) its filter choices.</summary>
        public class ColumnDefinition
        {
            public string header;
            public string friendlyName;
            public FilterItem[] filterItems;
            public string startFilter;
            public string allString;

            public ColumnDefinition(string header, string friendlyName)
                : this(header, friendlyName, null, "1=1", null)
            {
            }

            public ColumnDefinition(string header, string friendlyName, FilterItem[] filterItems, string startFilter, string allString)
            {
                this.header = header;
                this.friendlyName = friendlyName;
                this.filterItems = filterItems;
                this.startFilter = startFilter;
                this.allString = allString;
            }
        }

        /// <summary>A column that identifies a row (orders rows that sort alike).</summary>
        public class IdentityColumnDefinition
        {
            public string name;
            public string sqlType;

            public IdentityColumnDefinition(string name, string sqlType)
            {
                this.name = name;
                this.sqlType = sqlType;
            }
        }

        /// <summary>The column whose filter changed and the filter's SQL condition.</summary>
        public class FilterChangeEventArgs : EventArgs
        {
            public string columnHeader;
            public string currentValue;

            public FilterChangeEventArgs(string columnHeader, string currentValue)
            {
                this.columnHeader = columnHeader;
                this.currentValue = currentValue;
            }
        }

        public event EventHandler ItemsPerPageChangedHandler;
        public event FilterChangeEvent FilterChangeEventHandler;
        public event EventHandler SortChangedHandler;
        public event EventHandler BtnPageChangeClicked;

        private DataGrid grid;
        private PagingToolbar pagingToolbarTop;
        private PagingToolbar pagingToolbarBottom;
        private readonly ArrayList identityColumns = new ArrayList();
        private int totalItemCount;

        public GridModes GridMode { get; set; }
        public bool UseNonSqlDataBinding { get; set; }
        public bool UseSelectAll { get; set; }
        public bool UseSelectAllOnAllPages { get; set; }
        public bool SelectAllInitialChecked { get; set; }
        public string CheckBoxColumnName { get; set; }
        public string RadioButtonColumnName { get; set; }
        public string ProgressButtonColumnName { get; set; }
        public bool SortEnabled { get; set; }
        public int[] ItemsPerPageChoices { get; set; }
        public string Dsn { get; set; }
        public bool DoSelectDistinct { get; set; }
        public ColumnDefinition[] ColumnOrder { get; set; }
        public StringCollection FilterColumns { get; set; }
        public string SqlRowTables { get; set; }
        public string SqlRowConstraint { get; set; }
        public string SqlColumns { get; set; }
        public string SqlColumnTables { get; set; }
        public bool RememberSelectedItems { get; set; }
        public string GridColumns { get; set; }
        public bool InitializeColumns { get; set; }
        public string DescArrowPath { get; set; }
        public string AscArrowPath { get; set; }
        public string LocalizedNoItemsString { get; set; }
        public string LocalizedPageString { get; set; }
        public string LocalizedPerPageString { get; set; }
        public string LocalizedOfString { get; set; }
        public string LocalizedShowString { get; set; }
        public string LocalizedTotalItemsString { get; set; }
        public string LocalizedSelectAllString { get; set; }
        public string SelectAllTooltip { get; set; }
        public string SelectAllOnAllPageTooltip { get; set; }

        public DataGridController()
        {
            ReOrderWhenNotSorted = true;
            ItemsPerPageChoices = new int[] { 10, 25, 50, 100, 500 };
        }

        public bool ReOrderWhenNotSorted { get; set; }

        public DataGrid Grid
        {
            get { return grid; }
            set
            {
                if (grid == value)
                {
                    return;
                }
                grid = value;
                if (grid != null)
                {
                    grid.AllowSorting = true;
                    grid.SortCommand += new DataGridSortCommandEventHandler(GridSortCommand);
                    grid.ItemCreated += new DataGridItemEventHandler(GridItemCreated);
                }
            }
        }

        public PagingToolbar PagingToolbarTop
        {
            get { return pagingToolbarTop; }
            set { pagingToolbarTop = value; HookToolbar(value); }
        }

        public PagingToolbar PagingToolbarBottom
        {
            get { return pagingToolbarBottom; }
            set { pagingToolbarBottom = value; HookToolbar(value); }
        }

        public int ItemsPerPage
        {
            get { object o = ViewState["ItemsPerPage"]; return o == null ? 10 : (int)o; }
            set { ViewState["ItemsPerPage"] = value; }
        }

        /// <summary>The zero-based page shown.</summary>
        public int CurrentPage
        {
            get { object o = ViewState["CurrentPage"]; return o == null ? 0 : (int)o; }
            set { ViewState["CurrentPage"] = value; }
        }

        /// <summary>The grid column the user sorted by.</summary>
        public string SortColumn
        {
            get { return (string)ViewState["SortColumn"] ?? ""; }
            set { ViewState["SortColumn"] = value; }
        }

        /// <summary>The SQL expression the rows are ordered by.</summary>
        public string SortField
        {
            get { return (string)ViewState["SortField"] ?? ""; }
            set { ViewState["SortField"] = value; }
        }

        /// <summary>"asc" or "desc".</summary>
        public string SortDir
        {
            get { return (string)ViewState["SortDir"] ?? ""; }
            set { ViewState["SortDir"] = value; }
        }

        /// <summary>The column the grid is sorted by (the one joined to the language table when it holds string IDs).</summary>
        public string SelectedSortColumn
        {
            get { return SortColumn; }
        }

        /// <summary>The checked rows' IDs, comma separated.</summary>
        public string SelectedCheckBoxItems
        {
            get { return (string)ViewState["SelectedCheckBoxItems"] ?? ""; }
            set { ViewState["SelectedCheckBoxItems"] = value; }
        }

        public StringCollection SelectedCheckBoxItemsCollection
        {
            get
            {
                StringCollection items = new StringCollection();
                foreach (string item in SelectedCheckBoxItems.Split(','))
                {
                    if (item.Trim().Length > 0)
                    {
                        items.Add(item.Trim());
                    }
                }
                return items;
            }
        }

        /// <summary>The row chosen with the radio buttons.</summary>
        public string SelectedRadioButtonItem
        {
            get { return (string)ViewState["SelectedRadioButtonItem"] ?? ""; }
            set { ViewState["SelectedRadioButtonItem"] = value; }
        }

        public void ClearSelectedCheckBoxes()
        {
            SelectedCheckBoxItems = "";
        }

        /// <summary>All rows the query found, over all pages.</summary>
        public int TotalItemCount
        {
            get { return totalItemCount; }
        }

        public int ItemCount()
        {
            return totalItemCount;
        }

        public void ClearSqlRowIdentityColumns()
        {
            identityColumns.Clear();
        }

        public void AddSqlRowIdentityColumn(IdentityColumnDefinition column)
        {
            identityColumns.Add(column);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The selection comes back as the posted values of the selection columns' inputs.
            if (Page.IsPostBack)
            {
                if (!string.IsNullOrEmpty(CheckBoxColumnName))
                {
                    SelectedCheckBoxItems = Page.Request.Form[CheckBoxColumnName] ?? "";
                }
                if (!string.IsNullOrEmpty(RadioButtonColumnName))
                {
                    SelectedRadioButtonItem = Page.Request.Form[RadioButtonColumnName] ?? "";
                }
            }
            base.OnLoad(e);
        }

        public override void DataBind()
        {
            if (grid != null && !UseNonSqlDataBinding && !string.IsNullOrEmpty(Dsn) && !string.IsNullOrEmpty(SqlColumns))
            {
                DataTable rows = new DataTable();
                using (SqlConnection connection = new SqlConnection(Dsn))
                using (SqlDataAdapter adapter = new SqlDataAdapter(BuildQuery(), connection))
                {
                    adapter.Fill(rows);
                }
                totalItemCount = rows.Rows.Count;

                PagedDataSource page = new PagedDataSource();
                page.DataSource = rows.DefaultView;
                page.AllowPaging = true;
                page.PageSize = ItemsPerPage > 0 ? ItemsPerPage : 10;
                int pageCount = Math.Max(1, (totalItemCount + page.PageSize - 1) / page.PageSize);
                CurrentPage = Math.Max(0, Math.Min(CurrentPage, pageCount - 1));
                page.CurrentPageIndex = CurrentPage;
                grid.DataSource = page;
                grid.DataBind();
                InitializeToolbar(pagingToolbarTop, pageCount);
                InitializeToolbar(pagingToolbarBottom, pageCount);
            }
            else if (grid != null && UseNonSqlDataBinding && grid.DataSource is ICollection)
            {
                totalItemCount = ((ICollection)grid.DataSource).Count;
            }
            InitializeColumns = false;
            base.DataBind();
        }

        /// <summary>
        /// SELECT [DISTINCT] columns FROM tables WHERE row constraint AND each column filter
        /// ORDER BY the sort field, then the identity columns.
        /// </summary>
        private string BuildQuery()
        {
            StringBuilder sql = new StringBuilder("SELECT ");
            if (DoSelectDistinct)
            {
                sql.Append("DISTINCT ");
            }
            sql.Append(SqlColumns);
            sql.Append(" FROM ").Append(string.IsNullOrEmpty(SqlRowTables) ? SqlColumnTables : SqlRowTables);
            sql.Append(" WHERE (").Append(string.IsNullOrEmpty(SqlRowConstraint) ? "1=1" : SqlRowConstraint).Append(")");
            if (ColumnOrder != null)
            {
                foreach (ColumnDefinition column in ColumnOrder)
                {
                    if (!string.IsNullOrEmpty(column.startFilter) && column.startFilter != "1=1")
                    {
                        sql.Append(" AND (").Append(column.startFilter).Append(")");
                    }
                }
            }
            StringBuilder order = new StringBuilder();
            if (SortField.Length > 0)
            {
                string field = SortField;
                int alias = field.LastIndexOf(" as ", StringComparison.OrdinalIgnoreCase);
                order.Append(alias > 0 ? field.Substring(alias + 4).Trim() : field);
                order.Append(SortDir.Equals("desc", StringComparison.OrdinalIgnoreCase) ? " DESC" : " ASC");
            }
            if (SortField.Length > 0 || ReOrderWhenNotSorted)
            {
                foreach (IdentityColumnDefinition column in identityColumns)
                {
                    if (SqlColumns.IndexOf(column.name, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        order.Append(order.Length > 0 ? ", " : "").Append(column.name);
                    }
                }
            }
            if (order.Length > 0)
            {
                sql.Append(" ORDER BY ").Append(order.ToString());
            }
            return sql.ToString();
        }

        private void InitializeToolbar(PagingToolbar toolbar, int pageCount)
        {
            if (toolbar == null)
            {
                return;
            }
            if (ItemsPerPageChoices != null)
            {
                toolbar.ItemsPerPageChoices = ItemsPerPageChoices;
            }
            if (LocalizedPageString != null) toolbar.LocalizedPageString = LocalizedPageString;
            if (LocalizedOfString != null) toolbar.LocalizedOfString = LocalizedOfString;
            if (LocalizedShowString != null) toolbar.LocalizedShowString = LocalizedShowString;
            if (LocalizedPerPageString != null) toolbar.LocalizedPerPageString = LocalizedPerPageString;
            if (LocalizedTotalItemsString != null) toolbar.LocalizedTotalItemsString = LocalizedTotalItemsString;
            toolbar.Initialize(pageCount, totalItemCount, CurrentPage, ItemsPerPage);
        }

        private void HookToolbar(PagingToolbar toolbar)
        {
            if (toolbar == null)
            {
                return;
            }
            toolbar.ItemsPerPageChangedHandler += delegate(object sender, EventArgs e)
            {
                ItemsPerPage = toolbar.ItemsPerPage;
                CurrentPage = 0;
                if (ItemsPerPageChangedHandler != null)
                {
                    ItemsPerPageChangedHandler(this, e);
                }
            };
            toolbar.CurrentPageChangedHandler += delegate(object sender, EventArgs e)
            {
                // The toolbar's posted page number is one-based.
                ChangePage(toolbar.CurrentPage - 1, e);
            };
            toolbar.LeftArrowClickedHandler += delegate(object sender, EventArgs e) { ChangePage(CurrentPage - 1, e); };
            toolbar.RightArrowClickedHandler += delegate(object sender, EventArgs e) { ChangePage(CurrentPage + 1, e); };
        }

        private void ChangePage(int page, EventArgs e)
        {
            CurrentPage = Math.Max(0, page);
            if (BtnPageChangeClicked != null)
            {
                BtnPageChangeClicked(this, e);
            }
        }

        private void GridSortCommand(object sender, DataGridSortCommandEventArgs e)
        {
            if (!SortEnabled)
            {
                return;
            }
            // The same column again turns the direction round; a new column starts ascending.
            SortDir = (SortColumn == e.SortExpression && SortDir == "asc") ? "desc" : "asc";
            SortColumn = e.SortExpression;
            SortField = e.SortExpression;
            CurrentPage = 0;
            if (SortChangedHandler != null)
            {
                SortChangedHandler(this, e);
            }
        }

        /// <summary>
        /// Heading row: the sort arrow on the sorted column, a filter list under each filtered
        /// column's heading and the select-all box on the check-box column.
        /// </summary>
        private void GridItemCreated(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType != ListItemType.Header)
            {
                return;
            }
            for (int i = 0; i < grid.Columns.Count && i < e.Item.Cells.Count; i++)
            {
                string expression = grid.Columns[i].SortExpression;
                TableCell cell = e.Item.Cells[i];
                if (!string.IsNullOrEmpty(expression) && expression == SortColumn)
                {
                    string arrow = SortDir == "desc" ? DescArrowPath : AscArrowPath;
                    if (!string.IsNullOrEmpty(arrow))
                    {
                        cell.Controls.Add(new LiteralControl("<img src=\"" + arrow + "\" alt=\"\" />"));
                    }
                }
                ColumnDefinition column = FindColumn(expression);
                if (column != null && column.filterItems != null && column.filterItems.Length > 0)
                {
                    DropDownList filter = new DropDownList();
                    filter.ID = "filter_" + column.header;
                    filter.AutoPostBack = true;
                    filter.Items.Add(new ListItem(column.allString ?? "", "1=1"));
                    foreach (FilterItem item in column.filterItems)
                    {
                        filter.Items.Add(new ListItem(item.text, item.sql));
                    }
                    ListItem current = filter.Items.FindByValue(column.startFilter ?? "1=1");
                    if (current != null)
                    {
                        current.Selected = true;
                    }
                    string header = column.header;
                    filter.SelectedIndexChanged += delegate(object s, EventArgs args)
                    {
                        CurrentPage = 0;
                        if (FilterChangeEventHandler != null)
                        {
                            FilterChangeEventHandler(this, new FilterChangeEventArgs(header, ((DropDownList)s).SelectedValue));
                        }
                    };
                    cell.Controls.Add(new LiteralControl("<br />"));
                    cell.Controls.Add(filter);
                }
                if (UseSelectAll && !string.IsNullOrEmpty(CheckBoxColumnName) && expression == CheckBoxColumnName)
                {
                    cell.Controls.Add(new LiteralControl(string.Format(
                        "<input type=\"checkbox\" title=\"{0}\"{1} onclick=\"var b=document.getElementsByName('{2}');for(var i=0;i<b.length;i++){{b[i].checked=this.checked;}}\" />",
                        System.Web.HttpUtility.HtmlAttributeEncode((UseSelectAllOnAllPages ? SelectAllOnAllPageTooltip : SelectAllTooltip) ?? LocalizedSelectAllString ?? ""),
                        SelectAllInitialChecked ? " checked=\"checked\"" : "", CheckBoxColumnName)));
                }
            }
        }

        private ColumnDefinition FindColumn(string header)
        {
            if (ColumnOrder == null || string.IsNullOrEmpty(header))
            {
                return null;
            }
            foreach (ColumnDefinition column in ColumnOrder)
            {
                if (column.header == header)
                {
                    return column;
                }
            }
            return null;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (grid != null && totalItemCount == 0 && !string.IsNullOrEmpty(LocalizedNoItemsString))
            {
                writer.Write(System.Web.HttpUtility.HtmlEncode(LocalizedNoItemsString));
            }
            base.Render(writer);
        }
    }
}
