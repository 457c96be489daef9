using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.VELVELIN;
using Obrefen.CWW.CWWLib;
using MimeZo.Models;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        #region "Utitlies"
        /// <summary>
        /// Marks the chosen asset sub-tab and gives its panels the headless shaded frame. A panel
        /// is left open (CollapseType.Expanded) when the session search results hold its tab group
        /// under this sub-tab, or when the session UnfoldPanel flag is true. Otherwise it is
        /// collapsed (Collapsed).
        /// </summary>
        private void SubtabSelectionForAssetTab()
        {

            // hidSubTab must hold an integer string. Convert.ToInt32 returns 0 for null and throws
            // on other non-numeric text. A value that matches no case falls to default, which
            // opens Printer Information.
            switch (Convert.ToInt32(hidSubTab.Value))
            {
                case (int)CWWGlobals.AssetTabSubTab.PrinterInformation:
                    SubTabPrinterInfo.Selected = true;
                    ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox2")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox3")).BoxType = BoxSurroundType.HeadlessShaded;
                    // Collects the SubTabGroupId of every search match whose ParentId is this
                    // sub-tab. An empty list leaves every panel collapsed unless UnfoldPanel is
                    // set.
                    List<int> TabGroupForPrinterInformation = Session["searchCollection"]
             .GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.PrinterInformation).Select(sCol => sCol.SubTabGroupId).ToList();

                    // The search results and UnfoldPanel are read again from the session for every
                    // panel. A change to either one takes effect per panel check.
                    if (TabGroupForPrinterInformation.Exists(p => p.Equals((int)TabGroups.PrinterConfiguration)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox1")).Type = CollapseType.Collapsed;

                    // BoundBox3 pairs with MaintenanceAndCalibration and BoundBox2 with
                    // InformationLink, so the box numbers do not follow the group order.
                    if (TabGroupForPrinterInformation.Exists(p => p.Equals((int)TabGroups.MaintenanceAndCalibration)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox3")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox3")).Type = CollapseType.Collapsed;

                    if (TabGroupForPrinterInformation.Exists(p => p.Equals((int)TabGroups.InformationLink)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox2")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox2")).Type = CollapseType.Collapsed;
                    break;
                case (int)CWWGlobals.AssetTabSubTab.UsageStatistics:
                    SubTabUsageStatistics.Selected = true;
                    ((BoundBox)StatisticsCtrl.FindControl("UsageStatisticCtrl1").FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)StatisticsCtrl.FindControl("BillingMeterCtrl1").FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    // The filter uses AssetTabSubTab.UsageStatictics, a different member from the
                    // CWWGlobals.AssetTabSubTab.UsageStatistics value the case matches on.
                    // Renaming either one does not change the other.
                    List<int> TabGroupForAssetStatistics = Session["searchCollection"].GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.UsageStatictics).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (TabGroupForAssetStatistics.Exists(p => p.Equals((int)TabGroups.AccountingMeterCount)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)StatisticsCtrl.FindControl("UsageStatisticCtrl1").FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)StatisticsCtrl.FindControl("UsageStatisticCtrl1").FindControl("BoundBox1")).Type = CollapseType.Collapsed;

                    if (TabGroupForAssetStatistics.Exists(p => p.Equals((int)TabGroups.BillingMeter)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)StatisticsCtrl.FindControl("BillingMeterCtrl1").FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)StatisticsCtrl.FindControl("BillingMeterCtrl1").FindControl("BoundBox1")).Type = CollapseType.Collapsed;
                    break;
                case (int)CWWGlobals.AssetTabSubTab.PrintControlsAndUtilities:
                    SubTabPrintCtrls.Selected = true;
                    ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox2")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox3")).BoxType = BoxSurroundType.HeadlessShaded;
                    // Each panel's open state depends only on whether its own tab group appears in
                    // this list. Several matches can open several panels at once.
                    List<int> TabGroupForAssetPrintControls = Session["searchCollection"]
             .GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.PrintControlsAndUtilities).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (TabGroupForAssetPrintControls.Exists(p => p.Equals((int)TabGroups.HomeScreenAndLinks)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Collapsed;

                    if (TabGroupForAssetPrintControls.Exists(p => p.Equals((int)TabGroups.Identification)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox2")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox2")).Type = CollapseType.Collapsed;

                    if (TabGroupForAssetPrintControls.Exists(p => p.Equals((int)TabGroups.JobNotifications)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox3")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrintControlsCtrl1.FindControl("BoundBox3")).Type = CollapseType.Collapsed;
                    break;
                case (int)CWWGlobals.AssetTabSubTab.ElectronicInterface:
                    SubTabEIP.Selected = true;
                    ((BoundBox)EIPCtrl1.FindControl("_EIPActions")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EipApplicationCtrl1").FindControl("_ConfirmBox")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EipApplicationCtrl1").FindControl("_NewEditEIPAppBox")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EIPProxyCtrl1").FindControl("EipWebServices")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("EipWebServices")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox2")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EipWebletUploadCtrl1").FindControl("_ConfirmBox")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EipWebletUploadCtrl1").FindControl("_EIPWebletUploadBox")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EipWebletConfigTemplateCtrl1").FindControl("_ConfirmBox")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)EIPCtrl1.FindControl("EipWebletConfigTemplateCtrl1").FindControl("_EIPWebletUploadBox")).BoxType = BoxSurroundType.HeadlessShaded;

                    // With unfold off, this sets the panel to Boxed, and the search check below
                    // can then change it.
                    if (Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("_EIPActions")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("_EIPActions")).Type = CollapseType.Collapsed;

                    // This panel's Type is set twice. The search-based result here replaces the
                    // unfold-only value set above, so only this second assignment takes effect.
                    List<int> TabGroupForEipApplications = Session["searchCollection"]
            .GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.Electronicinterface || sCol.ParentId == (int)AssetTabSubTab.EIAppAndLinks).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (TabGroupForEipApplications.Exists(p => p.Equals((int)TabGroups.InstalledApplications)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("_EIPActions")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("_EIPActions")).Type = CollapseType.Collapsed;

                    List<int> TabGroupForEipProxy = Session["searchCollection"]
    .GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.EIProxyServices).Select(sCol => sCol.SubTabGroupId).ToList();
                    // A group id of 0 in the proxy search results also opens this panel. Zero does
                    // not count for the other panels in this tab.
                    if (TabGroupForEipProxy.Exists(p => p.Equals((int)TabGroups.ObrefenServices) || p.Equals(0)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("EIPProxyCtrl1").FindControl("EipWebServices")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("EIPProxyCtrl1").FindControl("EipWebServices")).Type = CollapseType.Collapsed;

                    if (TabGroupForEipProxy.Exists(p => p.Equals((int)TabGroups.WebServiceDeviceRoleStatic)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("EipWebServices")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("EipWebServices")).Type = CollapseType.Collapsed;

                    if (TabGroupForEipProxy.Exists(p => p.Equals((int)TabGroups.DevicePrintForm)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox1")).Type = CollapseType.Collapsed;

                    if (TabGroupForEipProxy.Exists(p => p.Equals((int)TabGroups.DeviceBooklet)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox2")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox2")).Type = CollapseType.Collapsed;

                    if (TabGroupForEipProxy.Exists(p => p.Equals((int)TabGroups.DeviceJobFlow)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox3")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("EIPWebServicesCtrl1").FindControl("BoundBox3")).Type = CollapseType.Collapsed;

                    // The cross-origin panel is collapsed or opened here but gets no BoxType of
                    // its own above, so it keeps whatever frame style it already had.
                    if (TabGroupForEipProxy.Exists(p => p.Equals((int)TabGroups.CrossOriginResourceSharing)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)EIPCtrl1.FindControl("EIPCrossOriginCtrl1").FindControl("EipCrossOrigin")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)EIPCtrl1.FindControl("EIPCrossOriginCtrl1").FindControl("EipCrossOrigin")).Type = CollapseType.Collapsed;

                    break;
                // Unlike the other cases, the frame is set before the sub-tab is marked selected.
                // The two steps do not depend on each other.
                case (int)CWWGlobals.AssetTabSubTab.CustomProps:
                    ((BoundBox)CustomPropsCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    SubTabCustomProps.Selected = true;
                    List<int> TabGroupForCustomProps = Session["searchCollection"].GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.CustomProperties).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (TabGroupForCustomProps.Exists(p => p.Equals((int)TabGroups.VisualTags)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)CustomPropsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)CustomPropsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Collapsed;
                    break;
                // Mirrors the PrinterInformation case, so an unknown or 0 sub-tab value still
                // shows Printer Information with its panels handled the same way.
                default:
                    SubTabPrinterInfo.Selected = true;
                    ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox2")).BoxType = BoxSurroundType.HeadlessShaded;
                    ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox3")).BoxType = BoxSurroundType.HeadlessShaded;
                    List<int> TabGroupForPrinterInfo = Session["searchCollection"].GetFromSessionContainer<List<TreeMenu>>().Where(sCol => sCol.ParentId == (int)AssetTabSubTab.PrinterInformation).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (TabGroupForPrinterInfo.Exists(p => p.Equals((int)TabGroups.PrinterConfiguration)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox1")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox1")).Type = CollapseType.Collapsed;

                    if (TabGroupForPrinterInfo.Exists(p => p.Equals((int)TabGroups.MaintenanceAndCalibration)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox3")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox3")).Type = CollapseType.Collapsed;

                    if (TabGroupForPrinterInfo.Exists(p => p.Equals((int)TabGroups.InformationLink)) || Session["UnfoldPanel"].GetFromSessionContainer<bool>())
                    {
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox2")).Type = CollapseType.Expanded;
                    }
                    else
                        ((BoundBox)PrinterInfoCtrl1.FindControl("BoundBox2")).Type = CollapseType.Collapsed;
                    break;

            }
        }
        /// <summary>
        /// Both branches do the same work, so the identity sub-tab is selected whatever hidSubTab
        /// holds. hidSubTab must still parse as an integer, or Convert.ToInt32 throws.
        /// </summary>
        private void SubtabSelectionForIdentityTab()
        {
            int selectedSubTab = Convert.ToInt32(hidSubTab.Value);
            if (selectedSubTab == 1)
            {
                SubTabSetIdentity.Selected = true;
                ((BoundBox)IdentityCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
            }
            else
            {
                SubTabSetIdentity.Selected = true;
                ((BoundBox)IdentityCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.HeadlessShaded;
            }
        }
        /// <summary>
        /// ConfigsetType is copied to the summary control's hidden field so it is posted back with
        /// the page. The grid rows come from SmartConfigSet.summaryConfigset, which is read after
        /// GetAllValues(this) runs.
        /// </summary>
        private void SubtabSelectionForSummaryTab(string ConfigsetType)
        {
            int selectedSubTab = Convert.ToInt32(hidSubTab.Value);
            SummarySubTab.Selected = true;
            // GetAllValues runs before the grid data is built.
            GetAllValues(this);
            Summary SummaryObj = new Summary();
            ((HiddenField)SummaryCtrl.FindControl("hdnConfigType")).Value = ConfigsetType;

           ((GridView)SummaryCtrl.FindControl("grdSummary")).DataSource = SummaryObj.GridData(SmartConfigSet.summaryConfigset);

            foreach (DataControlField column in ((GridView)SummaryCtrl.FindControl("grdSummary")).Columns)
            {
                // HeaderText is used as the key for getString and is overwritten with the result.
                // This must happen before DataBind so the rendered grid shows the translated
                // headers.
                column.HeaderText = getString(column.HeaderText);
            }

            ((GridView)SummaryCtrl.FindControl("grdSummary")).DataBind();
            ((BoundBox)SummaryCtrl.FindControl("boxSUmmary")).BoxType = BoxSurroundType.HeadlessShaded;
        }


        #endregion

    }
}
