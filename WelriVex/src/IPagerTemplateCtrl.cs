using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

/// <summary>
/// Pager template that places a text label and then a PagerCtrl into the container.
/// </summary>
public class IPagerTemplateCtrl : ITemplate
{
    public void InstantiateIn(System.Web.UI.Control container)
    {
        Label dummy = new Label();
        dummy.Text = "Testing!";
        container.Controls.Add(dummy);

        PagerCtrl pager = new PagerCtrl();
        container.Controls.Add(pager);
    }
}
