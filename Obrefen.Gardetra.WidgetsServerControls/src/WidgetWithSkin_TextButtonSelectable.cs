using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Resources;

namespace Obrefen.Gardetra.WidgetsServerControls
{
    [DefaultProperty("Text")]
    [DefaultEvent("Click")]
    [ParseChildren(false)]
    public abstract class WidgetWithSkin_TextButtonSelectable : WidgetWithSkin_TextButton
    {
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Selected or Not. {true, false}. Ignored when disabled.")]
        public virtual bool Selected
        {
            get
            {
                // ViewState yields null until the setter has run, so an unset value reads as
                // false, which matches DefaultValue.
                Object s = ViewState["Selected"];
                return (s == null) ? (false) : ((bool)s);
            }
            set
            {
                // Round-trips across postbacks only while view state is enabled for the control.
                ViewState["Selected"] = value;
            }
        }
    }
}
