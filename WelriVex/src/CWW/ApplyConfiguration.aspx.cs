namespace Obrefen.CWW
{
    using System;
    using System.Web.UI.WebControls;

    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.ConfigurationSet;

    /// <summary>
    /// Summary for ApplyConfigurationForm
    /// </summary>
    public class Devices_ConfigSets_ApplyConfiguration : CWWBasePage
    {
        #region protected Variabls

        protected MasterPageTitleMainFrame MasterPage;

        protected CustomValidator validNewTask;
        protected Devices_ConfigSets_Task_ApplyConfigurationCtrl ApplyConfigurationCtrl1;
        #endregion protected Variables

        #region Page Event Handlers
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion Page Event Handlers
    }
}
