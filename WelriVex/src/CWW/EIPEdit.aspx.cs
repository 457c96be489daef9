using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Edit page for embedded device applications; the window title follows the EIPEditMode query
    /// value.
    /// </summary>
    public class Devices_ConfigSets_Asset_EIPEdit : CWWBasePage
    {
        protected MasterPageDevices MasterPage;
        protected ScriptManager scrmgr;
        protected Table EditDocManTable;
        protected Devices_ConfigSets_Asset_EipApplicationCtrl EipApplicationCtrl1;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            MasterPage.ValidationSummaryVisible = false;

            if (Request.QueryString["EIPEditMode"] != null)
            {
                // int.Parse throws on a non-numeric EIPEditMode; a number matching no case leaves
                // the title unchanged.
                int EIPEditMode = int.Parse(Request.QueryString["EIPEditMode"].ToString());
                switch (EIPEditMode)
                {
                    case (int)CWWLib.ConfigurationSet.Asset.EIPMode.New:
                        MasterPage.Title = "SDE_NEW_EIP_APPLICATION";
                        break;
                    case (int)CWWLib.ConfigurationSet.Asset.EIPMode.Edit:
                        // The title text comes from a resource string, with %NAME% replaced by the
                        // application name from the control.
                        string Text = getString("SDE_EIP_APPLICATION_PCT");
                        MasterPage.Title = Text.Replace("%NAME%", EipApplicationCtrl1.EIPApplicationName);
                        break;
                    case (int)CWWLib.ConfigurationSet.Asset.EIPMode.Enable:
                        MasterPage.Title = "SDE_ENABLE_EIP_APPLICATIONS";
                        break;
                    case (int)CWWLib.ConfigurationSet.Asset.EIPMode.Disable:
                        MasterPage.Title = "SDE_DISABLE_EIP_APPLICATIONS";
                        break;
                    case (int)CWWLib.ConfigurationSet.Asset.EIPMode.Delete:
                        MasterPage.Title = "SDE_DELETE_EIP_APPLICATIONS";
                        break;
                }
            }
        }
    }
}
