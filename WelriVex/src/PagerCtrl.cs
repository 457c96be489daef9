using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.Gardetra.WidgetsServerControls;
using ButtonType = Obrefen.Gardetra.WidgetsServerControls.ButtonType;

/// <summary>
/// Grid pager with prev/next buttons, a page dropdown, a page-size dropdown and a total count; the
/// host page does the paging in the raised events.
/// </summary>
public class PagerCtrl : CWWBaseControl, ITemplate
{
    StyledButton _BtnPrev = new StyledButton();
    DropDownList _DdCurrentPage = new DropDownList();
    StyledButton _BtnNext = new StyledButton();
    DropDownList _DdListPerPage = new DropDownList();
    StyledLabel _LblPage = new StyledLabel("SDE_PAGE1");
    StyledLabel _LblOf = new StyledLabel("SDE_OF");
    StyledLabel _LblOfValue = new StyledLabel();
    StyledLabel _LblShow = new StyledLabel("SDE_SHOW");
    StyledLabel _LblPerPage = new StyledLabel("SDE_PER_PAGE");
    StyledLabel _LblTotal = new StyledLabel("SDE_TOTAL");
    StyledLabel _LblTotalValue = new StyledLabel();

    /// <summary>
    /// Page-size choices; ListPerPage must be one of these or setting SelectedValue in OnPreRender
    /// throws.
    /// </summary>
    protected int[] _ItemsPerPageChoices = { 1, 10, 25, 50, 100, 250, 500 };

    private int _TotalCount = 0;
    private int _PageCount = 0;

    public event EventHandler ItemsPerPageChangedHandler;
    public event EventHandler CurrentPageChangedHandler;
    public event EventHandler NextClickedHandler;
    public event EventHandler PrevClickedHandler;

    public int PageCount { get { return _PageCount; } set { _PageCount = value; } }
    public int TotalCount { get { return _TotalCount; } set { _TotalCount = value; } }

    private int _ListPerPage = 10;
    public int CurrentPage { get { return _CurrentPage; } set { _CurrentPage = value; } }
    public int ListPerPage { get { object o = ViewState["ListPerPage"]; return o == null ? _ListPerPage : (int)o; } set { ViewState["ListPerPage"] = value; } }

    /// <summary>
    /// Pages are 1-based: Prev is enabled above 1, Next below PageCount.
    /// </summary>
    private int _CurrentPage = 1;



    /// <summary>
    /// Adds a new default PagerCtrl; settings on this instance are not copied to it.
    /// </summary>
    public void InstantiateIn(System.Web.UI.Control container)
    {
        PagerCtrl pager = new PagerCtrl();
        container.Controls.Add(pager);
    }
    public PagerCtrl()
        : base()
    {
        this.EnableViewState = true;
        _BtnPrev.Type = ButtonType.Icon;
        _BtnPrev.TypeIconImage = ButtonTypeIconImage.ArrowLt;

        _BtnNext.Type = ButtonType.Icon;
        _BtnNext.TypeIconImage = ButtonTypeIconImage.ArrowRt;
    }

    /// <summary>
    /// Child controls get fixed IDs and are added in OnInit so their postback values and events are
    /// restored on the next request.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        _DdListPerPage.ID = "ListPerPage";
        _DdListPerPage.SelectedIndexChanged += new EventHandler(_DdListPerPage_SelectedIndexChanged);
        _DdListPerPage.AutoPostBack = true;
        _DdCurrentPage.ID = "CurrentPage";
        _DdCurrentPage.SelectedIndexChanged += new EventHandler(_DdCurrentPage_SelectedIndexChanged);
        _DdCurrentPage.AutoPostBack = true;
        _BtnNext.Click += new System.EventHandler(_BtnNext_Click);
        _BtnPrev.Click += new System.EventHandler(_BtnPrev_Click);

        Controls.Add(_BtnPrev);
        Controls.Add(_BtnNext);
        Controls.Add(_DdCurrentPage);
        Controls.Add(_DdListPerPage);
        Controls.Add(_LblPage);
        Controls.Add(_LblOf);
        Controls.Add(_LblOfValue);
        Controls.Add(_LblShow);
        Controls.Add(_LblPerPage);
        Controls.Add(_LblTotal);
        Controls.Add(_LblTotalValue);
    }
    void _BtnPrev_Click(object sender, EventArgs e)
    {
        // The new page is computed from the dropdown, e.g. page 3 gives 2; CurrentPage is not
        // clamped here, so Prev on page 1 would give 0 if the button were enabled.
        _CurrentPage = int.Parse(_DdCurrentPage.SelectedValue) - 1;
        if (PrevClickedHandler != null)
            PrevClickedHandler(this, e);

    }

    void _BtnNext_Click(object sender, EventArgs e)
    {
        _CurrentPage = int.Parse(_DdCurrentPage.SelectedValue) + 1;
        if (NextClickedHandler != null)
            NextClickedHandler(this, e);


    }

    private void _DdCurrentPage_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (sender is DropDownList)
        {
            this.CurrentPage = int.Parse(_DdCurrentPage.SelectedValue);
            if (CurrentPageChangedHandler != null)
                CurrentPageChangedHandler(this, e);
        }
    }
    private void _DdListPerPage_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (sender is DropDownList)
        {
            this.ListPerPage = int.Parse(_DdListPerPage.SelectedValue);
            // Keeps the dropdown selection in line with the stored page size before listeners run.
            _DdListPerPage.SelectedValue = ListPerPage.ToString();
            if (ItemsPerPageChangedHandler != null)
                ItemsPerPageChangedHandler(this, e);
        }
    }


    protected override void OnPreRender(EventArgs e)
    {
        // The page-size list is filled only once; the page list is rebuilt whenever PageCount
        // differs from the number of page entries restored from view state.
        if (_DdListPerPage.Items.Count == 0)
        {
            for (int i = 0; i < _ItemsPerPageChoices.Length; i++)
            {
                _DdListPerPage.Items.Add(new ListItem(_ItemsPerPageChoices[i].ToString(), _ItemsPerPageChoices[i].ToString()));
            }
        }

        if (_DdCurrentPage.Items.Count != PageCount)
        {
            _DdCurrentPage.Items.Clear();
            for (int i = 1; i <= PageCount; i++)
            {
                _DdCurrentPage.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }
        }

        _DdListPerPage.SelectedValue = ListPerPage.ToString();
        // CurrentPage must be between 1 and the number of page entries, or setting SelectedValue
        // throws; with PageCount 0 the list is empty and this throws.
        _DdCurrentPage.SelectedValue = CurrentPage.ToString();
        _BtnNext.Enabled = _CurrentPage < _PageCount;
        _BtnPrev.Enabled = _CurrentPage > 1;

        base.OnPreRender(e);
    }

    /// <summary>
    /// Renders a three-cell row (pager, page size, total) under a thin black line, in a full-width
    /// table.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
        writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
        writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
        writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
        writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
        writer.AddAttribute(HtmlTextWriterAttribute.Class, "bodyReg");
        writer.RenderBeginTag(HtmlTextWriterTag.Table);

        //black line at top
        writer.AddAttribute(HtmlTextWriterAttribute.Height, "1px");
        writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, "black");
        writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "2");
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);
        writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "3");
        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        writer.RenderEndTag();
        writer.RenderEndTag();

        writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);
        writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        RenderPagerTable(writer);
        writer.RenderEndTag();

        // The per page pager element          
        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        RenderPerPageTable(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        RenderTotalTable(writer);
        writer.RenderEndTag();
        writer.RenderEndTag();


        writer.RenderEndTag();
    }

    protected void RenderPagerTable(HtmlTextWriter writer)
    {
        writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
        writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "2");
        writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
        writer.RenderBeginTag(HtmlTextWriterTag.Table);
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _BtnPrev.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _LblPage.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _DdCurrentPage.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _LblOf.RenderControl(writer);
        // The page count is written at render time, so a PageCount set after PreRender still shows
        // here even though the dropdown is not rebuilt.
        _LblOfValue.Text = "&nbsp;" + PageCount.ToString();
        _LblOfValue.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _BtnNext.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderEndTag();
        writer.RenderEndTag();
    }

    protected void RenderPerPageTable(HtmlTextWriter writer)
    {
        writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
        writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "2");
        writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
        writer.RenderBeginTag(HtmlTextWriterTag.Table);
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _LblShow.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _DdListPerPage.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _LblPerPage.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderEndTag();
        writer.RenderEndTag();
    }





    protected void RenderTotalTable(HtmlTextWriter writer)
    {
        writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
        writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "2");
        writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
        writer.RenderBeginTag(HtmlTextWriterTag.Table);
        writer.RenderBeginTag(HtmlTextWriterTag.Tr);

        writer.RenderBeginTag(HtmlTextWriterTag.Td);
        _LblTotal.RenderControl(writer);
        _LblTotalValue.Text = "&nbsp;" + TotalCount.ToString();
        _LblTotalValue.RenderControl(writer);
        writer.RenderEndTag();

        writer.RenderEndTag();
        writer.RenderEndTag();
    }



}
