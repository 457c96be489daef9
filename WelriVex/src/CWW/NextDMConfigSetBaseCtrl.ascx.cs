namespace Obrefen.CWW
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using Obrefen.CWW.CWWLib;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// This method marks one sub-tab as selected, gives its panels the Fancy surround, and sets
        /// each panel to expanded or collapsed. Only the chosen tab's controls are touched. Every
        /// FindControl id must exist in its user control and be a BoundBox. A missing id makes the
        /// property set throw NullReferenceException, and a control of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        private void SubtabSelectionForDefaultTab()
        {
            // The hidden field carries the sub-tab number as text. A non-numeric value throws
            // FormatException. A null string converts to 0, which no case lists, so it lands in
            // default and shows the Front Panel tab.
            switch (Convert.ToInt32(hidSubTab.Value))
            {
                // Front Panel tab. Group ids 1, 2 and 3 map in order to the front panel, keyboard
                // and display show/hide boxes.
                case 1:
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)SubTabFrontPanel).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxFrontPanel")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy; 
                    ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxKeyBoard")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;                   
                    ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxDisplayShowHide")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    // The search list is read from session on each call. The filter only reads it,
                    // so the stored collection is left as it was.
                    var searchCollection = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]);
                    // Each tab has its own ParentId in the search collection, always the sub-tab
                    // number plus 15. For example, case 1 filters on 16 and case 10 filters on 25.
                    // Any new tab must keep this pairing or its panels will never match a search.
                    // SubTabGroupId then picks the panel within the tab.
                    List<int> menuIdList = searchCollection.Where(sCol => sCol.ParentId == 16).Select(sCol => sCol.SubTabGroupId).ToList();
                    // A panel expands when the search hit its group id or when the user chose to
                    // unfold all panels. The unfold flag overrides the search, so every panel on
                    // the tab opens regardless of matches. Duplicate group ids in the list change
                    // nothing, because Exists only asks whether one is present.
                    if (menuIdList.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxFrontPanel")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxFrontPanel")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuIdList.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxKeyBoard")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxKeyBoard")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuIdList.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxDisplayShowHide")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FrontPanelCtrl1.FindControl("boxDisplayShowHide")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;
                // Time tab, which has a single panel. Group id 1 controls the time box.
                case 2:

                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)SubTabTime).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)TimeCtrl1.FindControl("boxTime")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    // The list is filtered on ParentId 17, which pairs with sub-tab 2.
                    var menIdlList = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 17).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (menIdlList.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)TimeCtrl1.FindControl("boxTime")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)TimeCtrl1.FindControl("boxTime")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;

                // Features tab. Group ids 1 to 5 map in order to general print settings, driver
                // links, secure print, hold all jobs and display network settings.
                case 3:

                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)SubTabFeatures).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("boxGeneralPrintSettings")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("boxDriverLinks")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxSecureprint")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxHoldalljobs")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxDisplayNetworkSettings")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    // The list is filtered on ParentId 18, which pairs with sub-tab 3.
                    var menuLst = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 18).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (menuLst.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("boxGeneralPrintSettings")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("boxGeneralPrintSettings")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuLst.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("boxDriverLinks")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("boxDriverLinks")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuLst.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxSecureprint")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxSecureprint")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuLst.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxHoldalljobs")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxHoldalljobs")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuLst.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxDisplayNetworkSettings")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureCtrl1.FindControl("BoundBoxDisplayNetworkSettings")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;

                // Capabilities tab. Group id 1 maps to printer info and group id 2 maps to
                // finishing.
                case 4:
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)SubTabCapabilities).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)CapabilityCtrl1.FindControl("boxPrinterInfo")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)CapabilityCtrl1.FindControl("boxFinishing")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;

                    // The list is filtered on ParentId 19, which pairs with sub-tab 4.
                    var menuList = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 19).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (menuList.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)CapabilityCtrl1.FindControl("boxPrinterInfo")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)CapabilityCtrl1.FindControl("boxPrinterInfo")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuList.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)CapabilityCtrl1.FindControl("boxFinishing")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)CapabilityCtrl1.FindControl("boxFinishing")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;

                // The internationalization box sits inside a nested user control. FindControl
                // searches only the current naming container, so the box must be reached through
                // InternationalizationCtrl1 first.
                case 5:
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)TabNavMultinational).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)MultinationalCtrl1.FindControl("InternationalizationCtrl1").FindControl("boxInternationalization")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)MultinationalCtrl1.FindControl("boxMultinational")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;

                    // The list is filtered on ParentId 20, which pairs with sub-tab 5.
                    var lstMenu = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 20).Select(sCol => sCol.SubTabGroupId).ToList();
                    // Group id 1 maps to the multinational box, even though that box is
                    // highlighted second above. Group id 2 maps to the nested internationalization
                    // box.
                    if (lstMenu.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)MultinationalCtrl1.FindControl("boxMultinational")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)MultinationalCtrl1.FindControl("boxMultinational")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (lstMenu.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)MultinationalCtrl1.FindControl("InternationalizationCtrl1").FindControl("boxInternationalization")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)MultinationalCtrl1.FindControl("InternationalizationCtrl1").FindControl("boxInternationalization")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;

                // Energy Saver tab. Group ids 1 to 4 map in order to boxEnergySaver, BoundBox1,
                // BoundBox3 and BoundBox4.
                case 6:
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)TabNavEnergySaver).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("boxEnergySaver")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox1")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox3")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox4")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    // The list is filtered on ParentId 21, which pairs with sub-tab 6.
                    var menu = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 21).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (menu.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("boxEnergySaver")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("boxEnergySaver")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menu.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox1")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox1")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menu.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox3")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox3")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menu.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox4")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)EnergySaverCtrl1.FindControl("BoundBox4")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;

                // Feature installation tab. Its single box is looked up by the id boxMultinational
                // inside FeatureInstallationKeyCtrl1, so it is a different control from the one in
                // case 5.
                case 7:
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)TabNavFeatureInstallation).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)FeatureInstallationKeyCtrl1.FindControl("boxMultinational")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    // The list is filtered on ParentId 22, which pairs with sub-tab 7.
                    var lst = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 22).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (lst.Exists(p => p.Equals(0)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureInstallationKeyCtrl1.FindControl("boxMultinational")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)FeatureInstallationKeyCtrl1.FindControl("boxMultinational")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;             

                // Paper management tab. Group ids 1 to 6 map in order to boxPaperManagement,
                // BoundBox1, BoundBox9, BoundBox8, boxSMTP and boxTrayConfirmation. The lookup ids
                // are not in numeric order, so the group id decides which box a search hit opens.
                case 8:
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)TabNavPaperManagement).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxPaperManagement")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox1")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox9")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox8")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxSMTP")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;

                    // The list is filtered on ParentId 23, which pairs with sub-tab 8.
                    var menuPaper = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 23).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (menuPaper.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxPaperManagement")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxPaperManagement")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuPaper.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox1")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox1")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuPaper.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox9")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox9")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuPaper.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox8")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("BoundBox8")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuPaper.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"])) 
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxSMTP")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxSMTP")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    // The sixth group id controls boxTrayConfirmation.
                    if(menuPaper.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxTrayConfirmation")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)PaperManagementCtrl1.FindControl("boxTrayConfirmation")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;
                // Alert notification tab. Group ids 1 to 6 map in order to the alert notification,
                // low toner warnings, scan disk memory warning, e-mail notification, status LED
                // and sound, and SU e-mail notification boxes.
                case 9:

                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)TabNavAlertNotification).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxAlertNotification")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxDisplayLowTonerWarnings")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxScanDiskMemoryWarning")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxEMailNotification")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxStatusLEDAndSound")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxSUEmailNotification")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;

                    
                    // The list is filtered on ParentId 24, which pairs with sub-tab 9.
                    List<int> menuAlert = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 24).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (menuAlert.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxAlertNotification")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxAlertNotification")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuAlert.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxDisplayLowTonerWarnings")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxDisplayLowTonerWarnings")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuAlert.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxScanDiskMemoryWarning")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxScanDiskMemoryWarning")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuAlert.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxEMailNotification")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxEMailNotification")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuAlert.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxStatusLEDAndSound")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxStatusLEDAndSound")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    if (menuAlert.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxSUEmailNotification")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)AlertNotification1.FindControl("boxSUEmailNotification")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;

                // Tenth sub-tab, which has one panel. Group id 1 controls the boxSmartEsolution
                // box.
                case (10):
                    ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButtonSelectable)TabNav_SubTab3).Selected = true;
                    ((Gardetra.WidgetsServerControls.BoundBox)SmartESolutionsCtrl1.FindControl("boxSmartEsolution")).BoxType = Gardetra.WidgetsServerControls.BoxSurroundType.Fancy;
                    // The list is filtered on ParentId 25, which pairs with sub-tab 10.
                    var lstsmatEsolution = SecurityCommon.GetFromSessionContainer<List<MimeZo.Models.TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 25).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (lstsmatEsolution.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<Boolean>(Session["UnfoldPanel"]))
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)SmartESolutionsCtrl1.FindControl("boxSmartEsolution")).Type = Gardetra.WidgetsServerControls.CollapseType.Expanded;
                    }
                    else
                    {
                        ((Gardetra.WidgetsServerControls.BoundBox)SmartESolutionsCtrl1.FindControl("boxSmartEsolution")).Type = Gardetra.WidgetsServerControls.CollapseType.Collapsed;
                    }
                    break;
                default:
                    {
                        // Any number outside 1 to 10, including 0 and negatives, falls back to the
                        // Front Panel tab. That makes case 1 the effective default, so it must
                        // stay a valid target for this jump.
                        goto case 1;
                    }
            }
        }
    }
}
