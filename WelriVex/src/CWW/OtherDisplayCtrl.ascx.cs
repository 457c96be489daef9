using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using System.Security.Principal;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Container that loads the defaults sub-page only while its tab is selected, so the
    /// sub-control is never built for other tabs.
    /// </summary>
    public class Devices_DisplayDevice_Properties_Other_OtherDisplayCtrl : CWWConfigSetBaseCtrl
    {
        protected TopNavPanel NavMain;
        protected TopNavPanel_Item _NavHPDefaults;
        protected PlaceHolder _OtherPlaceHolder;

        #region Server Events
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The selected id is compared against both ClientID and ID, because the nav panel may
            // report either form.
            if ((this.NavMain.SelectedItemId == this._NavHPDefaults.ClientID) ||
                (this.NavMain.SelectedItemId == this._NavHPDefaults.ID))
            {
                // The control is added during PreRender and on every request, so it does not
                // survive postback unless it is added again.
                _OtherPlaceHolder.Controls.Add(LoadControl(Page.ResolveUrl("~/Devices/ConfigSets/Other/HPDefaults/HPDefaultsCtrl.ascx")));
            }
        }
        #endregion
    }
}
