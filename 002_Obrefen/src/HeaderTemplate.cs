using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.Gardetra.WidgetsServerControls;

/// <summary>
/// Grid header template: a bold header label plus a filter dropdown, added only when binding a
/// header row.
/// </summary>
public class HeaderTemplate : CWWBaseControl, ITemplate
{
    #region public Properties
    public string HeaderText { get; set; }
    public string DataText { get; set; }
    public Boolean ShowFilter { get; set; }
    #endregion

    DropDownList _DdFilter = new DropDownList();
    StyledLabel _LblHeader = new StyledLabel();

    /// <summary>
    /// Each instantiation adds a fresh HeaderTemplate, so HeaderText, DataText and ShowFilter set
    /// on this instance are not carried over to it.
    /// </summary>
    public void InstantiateIn(Control container)
    {
        // Create a new HeaderTemplate and add it to the container.  
        HeaderTemplate template = new HeaderTemplate();
        container.Controls.Add(template);
    }

    public HeaderTemplate()
        : base()
    {
        _LblHeader.DataBinding += _LblHeader_DataBinding;
    }

    void _LblHeader_DataBinding(object sender, EventArgs e)
    {
        StyledLabel _LblHeader = (StyledLabel)sender;
        // The label must sit inside a GridViewRow; any other naming container makes this cast
        // throw.
        GridViewRow row = (GridViewRow)_LblHeader.NamingContainer;

        if (row.RowType == DataControlRowType.Header)
        {
            _LblHeader.Type = LabelType.bodyBold;
            // HeaderText names the property of the row's data item to show, not the literal text.
            _LblHeader.Text = DataBinder.Eval(row.DataItem, this.HeaderText).ToString();

            Controls.Add(_LblHeader);
            Controls.Add(_DdFilter);
        }
    }
}
