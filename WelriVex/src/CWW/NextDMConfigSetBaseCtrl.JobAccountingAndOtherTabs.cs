using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Controls;
using MimeZo.Models;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        #region Selection For Tabs
        private void SubtabSelectionForJobAccountingTab()
        {
            // hidSubTab carries the sub-tab chosen on the client. An empty or non-numeric value
            // throws here, and any number other than 1 or 2 falls through to the Job Accounting
            // branch.
            switch (Convert.ToInt32(hidSubTab.Value))
            {
                // The default label is shared with case 1, so Job Accounting is the fallback
                // sub-tab.
                default:
                case 1:
                    // Every box is set to Boxed before its collapse state is decided, so each
                    // panel keeps the same frame whether it ends up open or closed.
                    JobAccountinOptsTab.Selected = true;
                    ((BoundBox)JobAccountingOptsCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)JobAccountingOptsCtrl1.FindControl("JobAcctBox")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)JobAccountingOptsCtrl1.FindControl("AccountWorkFlow")).BoxType = BoxSurroundType.Boxed;

                    // Session "searchCollection" holds the search-matched menu entries; those
                    // under parent 52 give the Job Accounting sub-tab group ids used below to
                    // decide which panels open.
                    var JobaccountingSubTabs = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 52).Select(sCol => sCol.SubTabGroupId).ToList();
                    // A panel opens (content shown, title hidden) when its group id was matched or
                    // when Session "UnfoldPanel" is true; otherwise only its title shows. Group 1
                    // maps to JobAcctBox, 2 to BoundBox1, 3 to AccountWorkFlow.
                    if (JobaccountingSubTabs.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobAccountingOptsCtrl1.FindControl("JobAcctBox")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobAccountingOptsCtrl1.FindControl("JobAcctBox")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (JobaccountingSubTabs.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobAccountingOptsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobAccountingOptsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (JobaccountingSubTabs.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobAccountingOptsCtrl1.FindControl("AccountWorkFlow")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobAccountingOptsCtrl1.FindControl("AccountWorkFlow")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    break;
                case 2:
                    JobValidationOptsTab.Selected = true;
                    ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)JobValidationOptsCtrl1.FindControl("JobAcctBox")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox2")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox3")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox4")).BoxType = BoxSurroundType.Boxed;

                    // Same rule as the accounting tab, but for entries under parent 53. Group 1
                    // maps to JobAcctBox, 2 to BoundBox1, 3 to BoundBox3, 4 to BoundBox4.
                    var JobValidationSubTabs = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 53).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (JobValidationSubTabs.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("JobAcctBox")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("JobAcctBox")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (JobValidationSubTabs.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox1")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (JobValidationSubTabs.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox3")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox3")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (JobValidationSubTabs.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox4")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)JobValidationOptsCtrl1.FindControl("BoundBox4")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    break;
            }
        }
        #endregion Selection For Tabs

        #region SelectionForAppsTabs
        private void SubtabSelectionForOtherTab()
        {
            // This switch has only a default branch, so the HP defaults sub-tab is selected
            // whatever number hidSubTab holds, but the value must still parse as an integer.
            switch (Convert.ToInt32(hidSubTab.Value))
            {
                default:
                    HPDefaultsSubTab.Selected = true;
                    ((BoundBox)HPDefaultsCtrl1.FindControl("CopierDefaultsCtrl1").FindControl("boxCopierDefaults")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)HPDefaultsCtrl1.FindControl("FileSystemDefaultsCtrl1").FindControl("boxFileSystemDefaults")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)HPDefaultsCtrl1.FindControl("MediaAdministrationCtrl1").FindControl("boxMediaAdministration")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)HPDefaultsCtrl1.FindControl("PrinterDefaultsCtrl1").FindControl("boxPrinterDefaults")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)HPDefaultsCtrl1.FindControl("WebServerAdministrationCtrl1").FindControl("boxCopierDefaults")).BoxType = BoxSurroundType.Boxed;
                    ((BoundBox)HPDefaultsCtrl1.FindControl("ErrorHandlingCtrl1").FindControl("boxErrorHandling")).BoxType = BoxSurroundType.Boxed;

                    // Same rule for entries under parent 54. Groups 1 to 6 map, in order, to the
                    // copier, file system, media, printer, web server and error handling panels.
                    var NextDMsubTabs = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 54).Select(sCol => sCol.SubTabGroupId).ToList();
                    if (NextDMsubTabs.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("CopierDefaultsCtrl1").FindControl("boxCopierDefaults")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("CopierDefaultsCtrl1").FindControl("boxCopierDefaults")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (NextDMsubTabs.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("FileSystemDefaultsCtrl1").FindControl("boxFileSystemDefaults")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("FileSystemDefaultsCtrl1").FindControl("boxFileSystemDefaults")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (NextDMsubTabs.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("MediaAdministrationCtrl1").FindControl("boxMediaAdministration")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("MediaAdministrationCtrl1").FindControl("boxMediaAdministration")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (NextDMsubTabs.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("PrinterDefaultsCtrl1").FindControl("boxPrinterDefaults")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("PrinterDefaultsCtrl1").FindControl("boxPrinterDefaults")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    // Group 5 drives the box named "boxCopierDefaults" inside
                    // WebServerAdministrationCtrl1, the same id used inside CopierDefaultsCtrl1;
                    // FindControl searches each child control separately, so the two lookups
                    // return different boxes.
                    if (NextDMsubTabs.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("WebServerAdministrationCtrl1").FindControl("boxCopierDefaults")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("WebServerAdministrationCtrl1").FindControl("boxCopierDefaults")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    if (NextDMsubTabs.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("ErrorHandlingCtrl1").FindControl("boxErrorHandling")).Type = CollapseType.Normal_TitleInvisible;
                    }
                    else
                    {
                        ((BoundBox)HPDefaultsCtrl1.FindControl("ErrorHandlingCtrl1").FindControl("boxErrorHandling")).Type = CollapseType.Normal_ContentInvisible;
                    }
                    break;
            }
        }
        #endregion SelectionForAppsTabs
        
        /// <summary>
        /// _s the custom validator_ server validate.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="args">The <see cref="System.Web.UI.WebControls.ServerValidateEventArgs"/> instance containing the event data.</param>
        private void _CustomValidator_ServerValidate(Object source, ServerValidateEventArgs args)
        {
            // The check runs only when the other validators on the page have passed, so a set that
            // has input errors is never rebuilt from the controls.
            if (Page.IsValid)
            {
                // GetValues has to run before the check so SmartConfigSet reflects what was
                // entered on this postback.
                GetValues();
                // _Errors is cleared first so messages from an earlier check do not remain
                // alongside the results of this one.
                _Errors.Clear();

                // Outside ConfigSetEdit mode, args.IsValid is not changed here and keeps whatever
                // value it already had.
                if (ModeType == ModeType.ConfigSetEdit)
                {
                    // CheckForError returns true when errors were found and fills _Errors by
                    // reference; the result is negated because IsValid must be false when errors
                    // exist.
                    args.IsValid = !ConfigSetManager.CheckForError(SmartConfigSet, ref _Errors);
                }
            }
        }


        /// <summary>
        /// Checks whether the device is a printer that is not reached over the network.
        /// </summary>
        public bool IsNonNetworkedDevice
        {
            get
            {
                // The result is true only for a printer asset whose p_type is 3 or 8; any other
                // asset or type gives false.
                return SmartConfigSet.SmartAsset.IsPrinter &&
                    (SmartConfigSet.Device.p_type == 3 
                    || SmartConfigSet.Device.p_type == 8);
            }
        }

        /// <summary>
        /// Scans the template CTRL1_ on edit change.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ScanTemplateCtrl1_OnEditChange(object sender, EventArgs e)
        {
            // The set is read back from the controls on every edit of the scan template so
            // SmartConfigSet stays in step with what the form shows.
            GetValues();
        }
    }
}
