using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using System.Data.SqlClient;
using MimeZo.Models;

using static Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        #region SubtabSelectionForSecurityTab

        /// <summary>
        /// Subtab Selection For Security tab
        /// </summary>
        private void SubtabSelectionForSecurityTab()
        {
            // hidSubTab carries the subtab number as text, from 1 to 10. Convert.ToInt32 throws on
            // text that is not a whole number, such as an empty string. A null value converts to
            // 0, which falls to the default branch, so the Admin Access subtab shows.
            switch (Convert.ToInt32(hidSubTab.Value))
            {
                // Each case follows the same order. First mark the subtab button as selected, then
                // outline every panel on that subtab, then set each panel open or closed. Each
                // panel opens when the search results hold its sub-tab group id for this subtab,
                // or when the session's UnfoldPanel flag is true. Otherwise it is set closed, so a
                // panel left open on an earlier request does not stay open.
                case 1:
                    ((WidgetWithSkin_TextButtonSelectable)AdminAccessTabNav).Selected = true;
                    ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBoxReadOnly"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AdminAccessCtrl1.FindControl("PassResetCtrl1").FindControl("PassResetBox"))).BoxType = BoxSurroundType.HighlightOutline;

                    // The search results hold matches from every tab. Filtering on ParentId keeps
                    // only the Admin Access entries, and SubTabGroupId says which panel each one
                    // belongs to. For example, entries with ParentId Admin Access and group ids 1
                    // and 3 open adminAccessBoxReadOnly and PassResetBox and close adminAccessBox.
                    // With no matches the list is empty, and panels open only if UnfoldPanel is
                    // set.
                    List<int> searchResultsSubgTabIds = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                       .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.SecurityAdminAccessSetting))
                       .Select(sCol => sCol.SubTabGroupId).ToList();


                    //SearchTab1
                    if (searchResultsSubgTabIds.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBoxReadOnly"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBoxReadOnly"))).Type = CollapseType.ReverseClosed;


                    //SearchTab2
                    if (searchResultsSubgTabIds.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBox"))).Type = CollapseType.ReverseClosed;



                    //SearchTab3
                    if (searchResultsSubgTabIds.Exists(p => p.Equals(3)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AdminAccessCtrl1.FindControl("PassResetCtrl1").FindControl("PassResetBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AdminAccessCtrl1.FindControl("PassResetCtrl1").FindControl("PassResetBox"))).Type = CollapseType.ReverseClosed;


                    // Without this break, control would fall into the SNMP case and also select
                    // that tab. C# rejects fall-through from a non-empty case, so every case must
                    // end this way.
                    break;

                // SNMP subtab. It has two panels, for sub-tab groups 1 and 2.
                case 2:
                    ((WidgetWithSkin_TextButtonSelectable)SnmpTab).Selected = true;

                    ((BoundBox)(SNMPAccessCtrl1.FindControl("snmpEnablementBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(SNMPAccessCtrl1.FindControl("snmpAccessBox"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Group 1 maps to snmpEnablementBox and group 2 to snmpAccessBox. These ids
                    // must match the SubTabGroupId values stored in the search tree.
                    List<int> searchResultsSubgTabIds1 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                        .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.SNMP))
                        .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds1.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(SNMPAccessCtrl1.FindControl("snmpEnablementBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(SNMPAccessCtrl1.FindControl("snmpEnablementBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab2
                    if (searchResultsSubgTabIds1.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(SNMPAccessCtrl1.FindControl("snmpAccessBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(SNMPAccessCtrl1.FindControl("snmpAccessBox"))).Type = CollapseType.ReverseClosed;

                    // Ends the SNMP case.
                    break;

                // Services subtab, with five panels. The checks below pair InstallWizardDisplayBox
                // with group 5 and lockdownSecurityBox with group 4. Keep these pairings in step
                // with the search data rather than with the order of the //SearchTab labels.
                case 3:
                    ((WidgetWithSkin_TextButtonSelectable)DisableServiceTab).Selected = true;

                    ((BoundBox)(DisableServiceCtrl1.FindControl("lockConsoleBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(DisableServiceCtrl1.FindControl("disableServiceBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(DisableServiceCtrl1.FindControl("remoteConsoleBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(DisableServiceCtrl1.FindControl("InstallWizardDisplayBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(DisableServiceCtrl1.FindControl("lockdownSecurityBox"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Only entries under the LockDownSecurity parent count here. Group ids from
                    // other tabs that share the same numbers do not open these panels.
                    List<int> searchResultsSubgTabIds2 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                        .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.LockDownSecurity))
                        .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds2.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DisableServiceCtrl1.FindControl("lockConsoleBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DisableServiceCtrl1.FindControl("lockConsoleBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab2
                    if (searchResultsSubgTabIds2.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DisableServiceCtrl1.FindControl("disableServiceBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DisableServiceCtrl1.FindControl("disableServiceBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab3
                    if (searchResultsSubgTabIds2.Exists(p => p.Equals(3)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DisableServiceCtrl1.FindControl("remoteConsoleBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DisableServiceCtrl1.FindControl("remoteConsoleBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab4
                    if (searchResultsSubgTabIds2.Exists(p => p.Equals(5)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DisableServiceCtrl1.FindControl("InstallWizardDisplayBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DisableServiceCtrl1.FindControl("InstallWizardDisplayBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab5
                    if (searchResultsSubgTabIds2.Exists(p => p.Equals(4)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DisableServiceCtrl1.FindControl("lockdownSecurityBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DisableServiceCtrl1.FindControl("lockdownSecurityBox"))).Type = CollapseType.ReverseClosed;

                    // Ends the Services case.
                    break;

                // Authentication subtab. Some panels sit inside nested user controls, so
                // FindControl is chained through the child control id. If a control id does not
                // resolve, FindControl returns null and the assignment throws
                // NullReferenceException. If the control is not a BoundBox, the cast throws
                // InvalidCastException.
                case 4:
                    ((WidgetWithSkin_TextButtonSelectable)AuthenticationTab).Selected = true;

                    ((BoundBox)(AuthenticationCtrl1.FindControl("AuthBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AuthenticationCtrl1.FindControl("boxRepos"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AuthenticationCtrl1.FindControl("ObrefenAccessCtrl1").FindControl("_secureAccessBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AuthenticationCtrl1.FindControl("AuthRequirementsCtrl1").FindControl("boxAuthReq"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AuthenticationCtrl1.FindControl("ServiceAccessCtrl1").FindControl("boxAuthReq"))).BoxType = BoxSurroundType.HighlightOutline;

                    // AuthRequirementsCtrl1 and ServiceAccessCtrl1 each contain a panel with the
                    // same id, boxAuthReq. They are told apart only by the parent control they are
                    // looked up through. Group 4 maps to the first and group 5 to the second.
                    // Group 6 maps to ALBox, which gets its open or closed state here but no
                    // highlight outline above.
                    List<int> searchResultsSubgTabIds3 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                        .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.UserAuthentication))
                        .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds3.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AuthenticationCtrl1.FindControl("AuthBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AuthenticationCtrl1.FindControl("AuthBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab2
                    if (searchResultsSubgTabIds3.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AuthenticationCtrl1.FindControl("boxRepos"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AuthenticationCtrl1.FindControl("boxRepos"))).Type = CollapseType.ReverseClosed;

                    //SearchTab3
                    if (searchResultsSubgTabIds3.Exists(p => p.Equals(3)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AuthenticationCtrl1.FindControl("ObrefenAccessCtrl1").FindControl("_secureAccessBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AuthenticationCtrl1.FindControl("ObrefenAccessCtrl1").FindControl("_secureAccessBox"))).Type = CollapseType.ReverseClosed;

                    //SearchTab4
                    if (searchResultsSubgTabIds3.Exists(p => p.Equals(4)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AuthenticationCtrl1.FindControl("AuthRequirementsCtrl1").FindControl("boxAuthReq"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AuthenticationCtrl1.FindControl("AuthRequirementsCtrl1").FindControl("boxAuthReq"))).Type = CollapseType.ReverseClosed;

                    //SearchTab5
                    if (searchResultsSubgTabIds3.Exists(p => p.Equals(5)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AuthenticationCtrl1.FindControl("ServiceAccessCtrl1").FindControl("boxAuthReq"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AuthenticationCtrl1.FindControl("ServiceAccessCtrl1").FindControl("boxAuthReq"))).Type = CollapseType.ReverseClosed;


                    //SearchTab6
                    if (searchResultsSubgTabIds3.Any(id => id == 6) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AuthenticationCtrl1.FindControl("ALBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AuthenticationCtrl1.FindControl("ALBox"))).Type = CollapseType.ReverseClosed;

                    // Ends the Authentication case.
                    break;

                // Access Control subtab. The boxAuthReq searched directly under AccessCtrl1 is a
                // different control from the one under NetAccessCtrl1.
                case 5:
                    ((WidgetWithSkin_TextButtonSelectable)AccessControlTab).Selected = true;

                    ((BoundBox)(AccessCtrl1.FindControl("boxAuthReq"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AccessCtrl1.FindControl("boxUserDataEncrypt"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AccessCtrl1.FindControl("AccessBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AccessCtrl1.FindControl("NetAccessCtrl1").FindControl("boxAuthReq"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Group 1 maps to the top-level boxAuthReq, 2 to the NetAccessCtrl1 panel, 3
                    // to boxUserDataEncrypt and 4 to AccessBox. This differs from the order in
                    // which the outlines are applied above.
                    List<int> searchResultsSubgTabIds4 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                        .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.AccessControl))
                        .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds4.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AccessCtrl1.FindControl("boxAuthReq"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AccessCtrl1.FindControl("boxAuthReq"))).Type = CollapseType.ReverseClosed;

                    //SearchTab2
                    if (searchResultsSubgTabIds4.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AccessCtrl1.FindControl("NetAccessCtrl1").FindControl("boxAuthReq"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AccessCtrl1.FindControl("NetAccessCtrl1").FindControl("boxAuthReq"))).Type = CollapseType.ReverseClosed;

                    //SearchTab3
                    if (searchResultsSubgTabIds4.Exists(p => p.Equals(3)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AccessCtrl1.FindControl("boxUserDataEncrypt"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AccessCtrl1.FindControl("boxUserDataEncrypt"))).Type = CollapseType.ReverseClosed;

                    //SearchTab4
                    if (searchResultsSubgTabIds4.Exists(p => p.Equals(4)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AccessCtrl1.FindControl("AccessBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AccessCtrl1.FindControl("AccessBox"))).Type = CollapseType.ReverseClosed;
                    // Ends the Access Control case.
                    break;

                // Disk erase subtab, with two panels.
                case 6:
                    ((WidgetWithSkin_TextButtonSelectable)DiskOverwriteTab).Selected = true;

                    ((BoundBox)(DiskOverwriteCtrl1.FindControl("diskoverwriteBox"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(DiskOverwriteCtrl1.FindControl("BoundBox_SDE_HP_IMMEDIATE_DISK"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Filters on the DataErase parent. Group 1 maps to diskoverwriteBox and group
                    // 2 to BoundBox_SDE_HP_IMMEDIATE_DISK.
                    List<int> searchResultsSubgTabIds5 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                        .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.DataErase))
                        .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds5.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DiskOverwriteCtrl1.FindControl("diskoverwriteBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DiskOverwriteCtrl1.FindControl("diskoverwriteBox"))).Type = CollapseType.ReverseClosed;

                    //SearchTab2
                    if (searchResultsSubgTabIds5.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DiskOverwriteCtrl1.FindControl("BoundBox_SDE_HP_IMMEDIATE_DISK"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DiskOverwriteCtrl1.FindControl("BoundBox_SDE_HP_IMMEDIATE_DISK"))).Type = CollapseType.ReverseClosed;

                    // Ends the disk erase case.
                    break;

                // Certificates subtab.
                case 7:
                    ((WidgetWithSkin_TextButtonSelectable)DigitalCertTab).Selected = true;

                    ((BoundBox)(DigitalCertCtrl1.FindControl("BoundBox1"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(DigitalCertCtrl1.FindControl("DigitalCertBox"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Group 1 opens DigitalCertBox and group 2 opens BoundBox1, which is the
                    // reverse of the order in which the outlines are set above.
                    List<int> searchResultsSubgTabIds6 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                       .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.DigitalCertificates))
                       .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds6.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DigitalCertCtrl1.FindControl("DigitalCertBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DigitalCertCtrl1.FindControl("DigitalCertBox"))).Type = CollapseType.ReverseClosed;

                    //SearchTab2
                    if (searchResultsSubgTabIds6.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(DigitalCertCtrl1.FindControl("BoundBox1"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(DigitalCertCtrl1.FindControl("BoundBox1"))).Type = CollapseType.ReverseClosed;

                    // Ends the Certificates case.
                    break;

                // Timeouts subtab, which has a single panel.
                case 8:
                    ((WidgetWithSkin_TextButtonSelectable)SystemTimeoutTab).Selected = true;

                    ((BoundBox)(systemTimeOutCtrl1.FindControl("boxSystemTimout1"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Only group 1 is checked. An entry with any other group id under
                    // SystemTimeout has no panel to open.
                    List<int> searchResultsSubgTabIds7 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                      .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.SystemTimeout))
                      .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds7.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(systemTimeOutCtrl1.FindControl("boxSystemTimout1"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(systemTimeOutCtrl1.FindControl("boxSystemTimout1"))).Type = CollapseType.ReverseClosed;

                    // Ends the Timeouts case.
                    break;

                // Antivirus subtab, reached through TabNav_SubTab1. BoundBox1 here is looked up
                // inside McAfeeEmbeddedID, so it is a different control from the BoundBox1 in the
                // Certificates case.
                case 9:
                    ((WidgetWithSkin_TextButtonSelectable)TabNav_SubTab1).Selected = true;

                    ((BoundBox)(McAfeeEmbeddedID.FindControl("BoundBox1"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(McAfeeEmbeddedID.FindControl("mcafeeBox"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Group 1 opens mcafeeBox and group 2 opens BoundBox1.
                    List<int> searchResultsSubgTabIds8 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                     .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.McAfeeEmbeddedID))
                     .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds8.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(McAfeeEmbeddedID.FindControl("mcafeeBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(McAfeeEmbeddedID.FindControl("mcafeeBox"))).Type = CollapseType.ReverseClosed;


                    //SearchTab2
                    if (searchResultsSubgTabIds8.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(McAfeeEmbeddedID.FindControl("BoundBox1"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(McAfeeEmbeddedID.FindControl("BoundBox1"))).Type = CollapseType.ReverseClosed;

                    // Ends the Antivirus case.
                    break;

                // USB ports subtab, reached through TabNav_SubTab2. It has a single panel.
                case 10:
                    ((WidgetWithSkin_TextButtonSelectable)TabNav_SubTab2).Selected = true;

                    ((BoundBox)(USBPortSecurityID.FindControl("usbportenableBox"))).BoxType = BoxSurroundType.HighlightOutline;

                    // Only group 1 is checked, and it maps to usbportenableBox.
                    List<int> searchResultsSubgTabIds9 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                        .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.USBPortSecurity))
                        .Select(sCol => sCol.SubTabGroupId).ToList();

                    //SearchTab1
                    if (searchResultsSubgTabIds9.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(USBPortSecurityID.FindControl("usbportenableBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(USBPortSecurityID.FindControl("usbportenableBox"))).Type = CollapseType.ReverseClosed;

                    // Ends the USB ports case.
                    break;

                // Any value outside 1 to 10, including 0 from a null hidden field, shows the Admin
                // Access subtab. Only two panels are outlined here. PassResetBox still gets its
                // open or closed state below.
                default:
                    ((WidgetWithSkin_TextButtonSelectable)AdminAccessTabNav).Selected = true;
                    ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBoxReadOnly"))).BoxType = BoxSurroundType.HighlightOutline;
                    ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBox"))).BoxType = BoxSurroundType.HighlightOutline;


                    // Uses the same filter and the same group-to-panel mapping as case 1. A change
                    // to the Admin Access panels has to be made in both places.
                    List<int> searchResultSubgTabId1 = CWWLib.SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"])
                      .Where(sCol => sCol.ParentId == ((int)TreeMenuParentMenuIds.SecurityAdminAccessSetting))
                      .Select(sCol => sCol.SubTabGroupId).ToList();


                    //SearchTab1
                    if (searchResultSubgTabId1.Exists(p => p.Equals(1)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBoxReadOnly"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBoxReadOnly"))).Type = CollapseType.ReverseClosed;

                    //SearchTab2
                    if (searchResultSubgTabId1.Exists(p => p.Equals(2)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AdminAccessCtrl1.FindControl("adminAccessBox"))).Type = CollapseType.ReverseClosed;

                    //SearchTab3
                    if (searchResultSubgTabId1.Exists(p => p.Equals(3)) || CWWLib.SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)(AdminAccessCtrl1.FindControl("PassResetCtrl1").FindControl("PassResetBox"))).Type = CollapseType.ReverseOpen;
                    else
                        ((BoundBox)(AdminAccessCtrl1.FindControl("PassResetCtrl1").FindControl("PassResetBox"))).Type = CollapseType.ReverseClosed;

                    // Ends the default case, after which the method returns.
                    break;
            }
        }


        #endregion
    }
}
