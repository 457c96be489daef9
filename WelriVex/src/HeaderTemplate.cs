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
    /// Each instantiation adds a fresh HeaderTemplate carrying over the HeaderText, DataText and
    /// ShowFilter set on this instance.
    /// </summary>
    public void InstantiateIn(Control container)
    {
        // Create a new HeaderTemplate and add it to the container.  
        HeaderTemplate template = new HeaderTemplate { HeaderText = HeaderText, DataText = DataText, ShowFilter = ShowFilter };
        container.Controls.Add(template);
    }

    public HeaderTemplate()
        : base()
    {
        this.DataBinding += _LblHeader_DataBinding;
    }

    void _LblHeader_DataBinding(object sender, EventArgs e)
    {
        StyledLabel _LblHeader = this._LblHeader;
        // The template must sit inside a GridViewRow; any other naming container makes this cast
        // throw.
        GridViewRow row = (GridViewRow)this.NamingContainer;

        if (row.RowType == DataControlRowType.Header)
        {
            _LblHeader.Type = LabelType.bodyBold;
            // HeaderText names the property of the row's data item to show; without a data item it is shown as is.
            _LblHeader.Text = (row.DataItem != null && !String.IsNullOrEmpty(this.HeaderText)) ? Convert.ToString(DataBinder.Eval(row.DataItem, this.HeaderText)) : this.HeaderText;

            Controls.Add(_LblHeader);
            Controls.Add(_DdFilter);
        }
    }
}
