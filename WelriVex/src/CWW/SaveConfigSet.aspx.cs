using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Host page for the save control. All of the work is done inside SaveConfigSetCtrl1.
    /// </summary>
    public class Devices_ConfigSets_SaveConfigSet : CWWBasePage
    {
        protected MasterPageTitleMainFrameCS MasterPage;
        protected Gardetra.WidgetsServerControls.StyledLabel _Header;
        protected Devices_ConfigSets_SaveConfigSetCtrl SaveConfigSetCtrl1;
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
