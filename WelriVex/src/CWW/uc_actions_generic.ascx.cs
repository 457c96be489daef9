using System;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// The action box shown beside a list page (groups, computers, servers, discovery, upgrade and
    /// clone task lists, metering). The page hands it the current selection of its table (item,
    /// printer and queue IDs), the metering mode and save callback, and subscribes its table's
    /// refresh to tcRefreshEvent, which the box raises once an action has changed the listed rows.
    /// </summary>
    public class uc_actions_generic : CWWBaseControl
    {
        public event ReFreshTableControl tcRefreshEvent;

        /// <summary>Comma-separated IDs of the rows checked in the page's table.</summary>
        public string SelectedItems { get; set; }

        /// <summary>Comma-separated printer IDs of the checked rows.</summary>
        public string SelectedPrinters { get; set; }

        /// <summary>Comma-separated queue IDs of the checked rows.</summary>
        public string SelectedQueues { get; set; }

        /// <summary>The automatic metering mode as it stands on the metering page.</summary>
        public enumAMRMode AMRMode { get; set; }

        /// <summary>Saves the metering page before an action leaves it.</summary>
        public CommonUI.SaveMeteringDelegate SaveMeteringDelegate { get; set; }

        /// <summary>Asks the page's table to reload its rows.</summary>
        protected void RefreshTable()
        {
            if (tcRefreshEvent != null)
            {
                tcRefreshEvent();
            }
        }
    }
}
