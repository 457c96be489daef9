using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// The summary tab of the config-set editor (NextDMConfigSetBaseCtrl's SummaryCtrl): a grid
    /// (grdSummary) of the settings collected in SmartConfigSet.summaryConfigset, with the config
    /// set type in hdnConfigType, inside the box boxSUmmary.
    /// </summary>
    public class Summary : CWWBaseControl
    {
        protected BoundBox boxSUmmary;
        protected HiddenField hdnConfigType;
        protected GridView grdSummary;

        /// <summary>The summary rows as the database renders them, in the user's language.</summary>
        public DataTable GridData(List<SummaryConfigset> summaryConfigset)
        {
            return new Common().GetConfigSetSummary(summaryConfigset, Common.LangID);
        }
    }
}
