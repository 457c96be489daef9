using System;

using System.Web;

using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib;

using CWWLib = Obrefen.CWW.CWWLib;
using ConfigurationSetPANEL = Obrefen.CWW.CWWLib.ConfigurationSet;


namespace Obrefen.CWW
{
   /// <summary>
   /// Container panel for usage statistics and billing meter child controls.
   /// </summary>
   public class Devices_ConfigSets_Asset_StatisticsCtrl : CWWConfigSetBaseCtrl
   {
      protected Devices_ConfigSets_Asset_UsageStatisticsCtrl UsageStatisticCtrl1;
      protected Devices_ConfigSets_Asset_BillingMeterCtrl BillingMeterCtrl1;

      /// <summary>
      /// The override leaves the body empty and does not call base.OnInit.
      /// </summary>
      protected override void OnInit(EventArgs e)
      {
      }
   }
}
