/*
 * Declares the fields for the menu's server controls. The entry IDs end in "_link", which is the
 * suffix SelectedItem appends when it searches Leftnavpanel_body1.
 */
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class wizardsLeftMenu
    {
        protected LeftNavPanel Leftnavpanel1;
        protected LeftNavPanel_Body Leftnavpanel_body1;
        protected LeftNavPanel_Item contents_link;
        protected LeftNavPanel_Item gettingstarted_link;
        protected LeftNavPanel_Item troubleshoot_link;
        protected LeftNavPanel_Item upgradeAndroid_link;
        protected LeftNavPanel_Item clone_link;
        protected LeftNavPanel_Item clonePrinters_link;
        protected LeftNavPanel_Item exportdb_link;
        protected LeftNavPanel_Item featureInstallation_link;
    }
}
