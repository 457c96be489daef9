/*
 * Lists device usage counters in a grid with a refresh button. On a postback the click handler
 * runs before pre-render and stores a freshly fetched list. OnPreRender falls back to the cached
 * SmartDeviceInfo list when no refresh happened, localises the column headers, runs the base
 * pre-render and binds the grid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo;

namespace Obrefen.CWW
{
	/// <summary>
	///		Summary description for Devices_DisplayDevice_Device_UsageCounters_UsageCounterCtrl.
	/// </summary>
	public class Devices_DisplayDevice_Device_UsageCounters_UsageCounterCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxOutputBin;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnRefresh;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.GridView _GridUsageCount;

		/// <summary>
		/// Stays null unless a refresh click in the current request fills it.
		/// </summary>
		private List<UsageCounter> _UsageCounterList = null;

		protected override void OnInit(EventArgs e)
		{
			IgnoreCommunicationError = true;

			base.OnInit (e);
			this._BtnRefresh.Click += new EventHandler(_BtnRefresh_Click);
		}

		private void _BtnRefresh_Click(object sender, EventArgs e)
		{
			_UsageCounterList = SmartConfigSet.SmartDeviceInfo.RefreshUsageCounter();
		}

		protected override void OnPreRender(EventArgs e)
		{
			if (_UsageCounterList == null) _UsageCounterList = SmartConfigSet.SmartDeviceInfo.UsageCounterList;

			// Shown by the grid in place of rows when the bound list has no items.
			_GridUsageCount.EmptyDataText = genErrorText(getString("SDE_USAGE_COUNTERS_NOT"), IconType.Warning);

			foreach (DataControlField column in _GridUsageCount.Columns)
			{
				// Header texts in the markup hold resource keys, which are swapped for their
				// localised strings before binding.
				column.HeaderText = getString(column.HeaderText);
			}

			base.OnPreRender (e);

			_GridUsageCount.DataSource = _UsageCounterList;
			_GridUsageCount.DataBind();
		}
	}
}
