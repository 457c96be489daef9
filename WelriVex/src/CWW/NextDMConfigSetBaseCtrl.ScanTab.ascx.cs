using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.Models;

namespace Obrefen.CWW
{
    /// <summary>
    /// NextDMConfigSetBaseCtrl
    /// </summary>
    public partial class NextDMConfigSetBaseCtrl : CWWConfigSetBaseCtrl
    {
        /// <summary>
        /// SubtabSelectionForScanTab
        /// </summary>
        private void SubtabSelectionForScanTab()
        {
            // The sub-tab number comes from the hidden field as text. Convert.ToInt32 turns a null
            // value into 0, which falls to the default branch. An empty or non-numeric value
            // throws a FormatException before any tab is selected. Values 1 to 10 each pick one
            // scan sub-tab, and any other number is handled by the default branch.
            switch ((Convert.ToInt32(hidSubTab.Value)))
            {
                // Every case runs the same three steps in order. It marks the sub-tab button as
                // selected, sets each panel of that sub-tab to BoxNoFrame, and then sets each
                // panel to Open or Closed. Every FindControl result is cast straight to BoundBox,
                // so each id used here must exist under the named child control with that type.
                case 1:
                    ((WidgetWithSkin_TextButtonSelectable)ScanDefaultsTabNav).Selected = true;
                    ((BoundBox)ScanDefaultsCtrl.FindControl("BoundBoxWorkFlow")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanDefaultsCtrl.FindControl("boxScanDefaults")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanDefaultsCtrl.FindControl("ImageSettingsCtrl").FindControl("boxImage")).BoxType = BoxSurroundType.BoxNoFrame;
                    // The session search results are narrowed to entries whose ParentId is 32, and
                    // only their SubTabGroupId values are kept. Each number in this list opens one
                    // panel below. Duplicates do no harm because the list is only tested with
                    // Exists. An empty list leaves every panel closed unless UnfoldPanel is set.
                    var activeCreateGroupScanDefaults = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 32).Select(sCol => sCol.SubTabGroupId).ToList();

                    // Each panel is opened when its group number is among the search hits, or when
                    // the session UnfoldPanel flag is true. Otherwise it is closed. The panel is
                    // always given an explicit state, so a panel opened on an earlier request does
                    // not stay open by default. Here, for example, hits {1, 3} open the workflow
                    // box and the image box and close boxScanDefaults.
                    if (activeCreateGroupScanDefaults.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanDefaultsCtrl.FindControl("BoundBoxWorkFlow")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanDefaultsCtrl.FindControl("BoundBoxWorkFlow")).Type = CollapseType.Closed;

                    // Group 2 is the boxScanDefaults panel.
                    if (activeCreateGroupScanDefaults.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanDefaultsCtrl.FindControl("boxScanDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanDefaultsCtrl.FindControl("boxScanDefaults")).Type = CollapseType.Closed;

                    // Group 3 is the image box nested in ImageSettingsCtrl.
                    if (activeCreateGroupScanDefaults.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanDefaultsCtrl.FindControl("ImageSettingsCtrl").FindControl("boxImage")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanDefaultsCtrl.FindControl("ImageSettingsCtrl").FindControl("boxImage")).Type = CollapseType.Closed;
                    // Only the chosen sub-tab's panels are touched. Panels of the other sub-tabs
                    // keep whatever frame and collapse state they already had.
                    break;
                case 2:
                    ((WidgetWithSkin_TextButtonSelectable)ScanToFileTabNav).Selected = true;
                    ((BoundBox)ScanToFileCtrl1.FindControl("boxTemplatePool")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFileCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFileCtrl1.FindControl("RepositoryCtrl1").FindControl("boxRepos")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFileCtrl1.FindControl("CompressionCapabilityCtrl").FindControl("boxCompressionCapability")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFileCtrl1.FindControl("ValidationServersCtrl1").FindControl("boxValidationServers")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFileCtrl1.FindControl("ScanToFileDefaultsCtrl1").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan to File panels use parent id 33. The group numbers follow the order
                    // of the Open/Closed checks below, not the order of the framing lines above.
                    // Template pool is group 4 although it is framed first.
                    var activeCreateGroupScanToFile = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 33).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanToFile.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFileCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFileCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFile.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFileCtrl1.FindControl("RepositoryCtrl1").FindControl("boxRepos")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFileCtrl1.FindControl("RepositoryCtrl1").FindControl("boxRepos")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFile.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFileCtrl1.FindControl("CompressionCapabilityCtrl").FindControl("boxCompressionCapability")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFileCtrl1.FindControl("CompressionCapabilityCtrl").FindControl("boxCompressionCapability")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFile.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFileCtrl1.FindControl("boxTemplatePool")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFileCtrl1.FindControl("boxTemplatePool")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFile.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFileCtrl1.FindControl("ValidationServersCtrl1").FindControl("boxValidationServers")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFileCtrl1.FindControl("ValidationServersCtrl1").FindControl("boxValidationServers")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFile.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFileCtrl1.FindControl("ScanToFileDefaultsCtrl1").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFileCtrl1.FindControl("ScanToFileDefaultsCtrl1").FindControl("BoundBox1")).Type = CollapseType.Closed;
                    break;
                case 3:
                    ((WidgetWithSkin_TextButtonSelectable)ScanToFaxTabNav).Selected = true;
                    ((BoundBox)ScanToFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFaxCtrl1.FindControl("FaxServerCtrl1").FindControl("boxFaxServer")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFaxCtrl1.FindControl("FaxServerDefaults").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToFaxCtrl1.FindControl("_ImageSettingCtrl").FindControl("ImageSettingDefaults")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan to Fax panels use parent id 34, with groups 1 to 4 mapped in the
                    // order checked below.
                    var activeCreateGroupScanToFax = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 34).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanToFax.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFax.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFaxCtrl1.FindControl("FaxServerCtrl1").FindControl("boxFaxServer")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFaxCtrl1.FindControl("FaxServerCtrl1").FindControl("boxFaxServer")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFax.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFaxCtrl1.FindControl("FaxServerDefaults").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFaxCtrl1.FindControl("FaxServerDefaults").FindControl("BoundBox1")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToFax.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToFaxCtrl1.FindControl("_ImageSettingCtrl").FindControl("ImageSettingDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToFaxCtrl1.FindControl("_ImageSettingCtrl").FindControl("ImageSettingDefaults")).Type = CollapseType.Closed;
                    break;
                case 4:
                    ((WidgetWithSkin_TextButtonSelectable)ScanToEmailTabNav).Selected = true;
                    ((BoundBox)ScanToEmailCtrl1.FindControl("MessageDefaultsCtrl1").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToEmailCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToEmailCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToEmailCtrl1.FindControl("EmailEncryptionSigningCtrl").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToEmailCtrl1.FindControl("SecurityDistributionCtrl").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan to Email panels use parent id 35. Group 2 is the message defaults
                    // box and group 1 is the applicable settings box, whatever order the framing
                    // lines use.
                    var activeCreateGroupScanToEmail = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 35).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanToEmail.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToEmailCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToEmailCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToEmail.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToEmailCtrl1.FindControl("MessageDefaultsCtrl1").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToEmailCtrl1.FindControl("MessageDefaultsCtrl1").FindControl("BoundBox1")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToEmail.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToEmailCtrl1.FindControl("EmailEncryptionSigningCtrl").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToEmailCtrl1.FindControl("EmailEncryptionSigningCtrl").FindControl("BoundBox1")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToEmail.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToEmailCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToEmailCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToEmail.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToEmailCtrl1.FindControl("SecurityDistributionCtrl").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToEmailCtrl1.FindControl("SecurityDistributionCtrl").FindControl("BoundBox1")).Type = CollapseType.Closed;
                    break;
                case 5:
                    ((WidgetWithSkin_TextButtonSelectable)InternetFaxTabNav).Selected = true;
                    ((BoundBox)InternetFaxCtrl1.FindControl("boxMsgDefaults")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)InternetFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)InternetFaxCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)InternetFaxCtrl1.FindControl("ReceiveSettingsCtrl1").FindControl("boxRececeiveSettings")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Internet Fax panels use parent id 36. Group 2 is boxMsgDefaults even
                    // though it is framed first.
                    var activeCreateGroupInternetFax = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 36).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupInternetFax.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)InternetFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)InternetFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupInternetFax.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)InternetFaxCtrl1.FindControl("boxMsgDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)InternetFaxCtrl1.FindControl("boxMsgDefaults")).Type = CollapseType.Closed;

                    if (activeCreateGroupInternetFax.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)InternetFaxCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)InternetFaxCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).Type = CollapseType.Closed;

                    if (activeCreateGroupInternetFax.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)InternetFaxCtrl1.FindControl("ReceiveSettingsCtrl1").FindControl("boxRececeiveSettings")).Type = CollapseType.Open;
                    else
                        ((BoundBox)InternetFaxCtrl1.FindControl("ReceiveSettingsCtrl1").FindControl("boxRececeiveSettings")).Type = CollapseType.Closed;
                    break;
                case 6:
                    ((WidgetWithSkin_TextButtonSelectable)ScanToMailboxTabNav).Selected = true;
                    ((BoundBox)ScanToMailboxCtrl1.FindControl("boxScanToMailbox")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToMailboxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan to Mailbox panels use parent id 37, with only two groups: 1 for
                    // applicable settings and 2 for boxScanToMailbox.
                    var activeCreateGroupScanToMailbox = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 37).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanToMailbox.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToMailboxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToMailboxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToMailbox.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToMailboxCtrl1.FindControl("boxScanToMailbox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToMailboxCtrl1.FindControl("boxScanToMailbox")).Type = CollapseType.Closed;
                    break;
                case 7:
                    ((WidgetWithSkin_TextButtonSelectable)ScanToHomeTabNav).Selected = true;
                    ((BoundBox)ScanToHomeCtrl1.FindControl("boxScanToHome")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToHomeCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan to Home panels use parent id 38, with the same two-group layout as
                    // Scan to Mailbox.
                    var activeCreateGroupScanToHome = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 38).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanToHome.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToHomeCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToHomeCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToHome.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToHomeCtrl1.FindControl("boxScanToHome")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToHomeCtrl1.FindControl("boxScanToHome")).Type = CollapseType.Closed;
                    break;
                case 8:
                    ((WidgetWithSkin_TextButtonSelectable)ScanToUSBTabNav).Selected = true;
                    ((BoundBox)ScanToUSBCtrl2.FindControl("boxScanToUSB")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanToUSBCtrl2.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan to USB panels use parent id 39, with the same two-group layout.
                    var activeCreateGroupScanToUSB = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 39).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanToUSB.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToUSBCtrl2.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToUSBCtrl2.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanToUSB.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanToUSBCtrl2.FindControl("boxScanToUSB")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanToUSBCtrl2.FindControl("boxScanToUSB")).Type = CollapseType.Closed;
                    break;
                case 9:
                    ((WidgetWithSkin_TextButtonSelectable)ScanTemplateTabNav).Selected = true;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("WorkflowScanning")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("boxTemplatePool")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("TemplateIdentityCtrl1").FindControl("boxTemplateId")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("AddDestination2TemplateCtrl1").FindControl("boxAddDestination2Template")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("TemplateLocationCtrl1").FindControl("TemplateLocationBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("BasicSettingsCtrl1").FindControl("boxBasicSettings")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).BoxType = BoxSurroundType.BoxNoFrame;

                    ((BoundBox)ScanTemplateCtrl1.FindControl("DistribDestinationCtrl1").FindControl("_DistributionList")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("DistribDestinationCtrl1").FindControl("_DistributionEdit")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("DistribDestinationCtrl1").FindControl("_DistributionDelete")).BoxType = BoxSurroundType.BoxNoFrame;

                    ((BoundBox)ScanTemplateCtrl1.FindControl("DocManagementFieldCtrl1").FindControl("_DocManagementFieldsList")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("DocManagementFieldCtrl1").FindControl("_DocManagementFieldEdit")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanTemplateCtrl1.FindControl("DocManagementFieldCtrl1").FindControl("_DocManagementFieldDelete")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Scan Template panels use parent id 40, with groups 1 to 9. Only the list
                    // boxes of the distribution and document management controls take part in
                    // opening. Their edit and delete boxes are framed above but never given an
                    // Open or Closed state here.
                    var activeCreateGroupScanTemplate = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 40).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("TemplateIdentityCtrl1").FindControl("boxTemplateId")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("TemplateIdentityCtrl1").FindControl("boxTemplateId")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("AddDestination2TemplateCtrl1").FindControl("boxAddDestination2Template")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("AddDestination2TemplateCtrl1").FindControl("boxAddDestination2Template")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("TemplateLocationCtrl1").FindControl("TemplateLocationBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("TemplateLocationCtrl1").FindControl("TemplateLocationBoundBox")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("BasicSettingsCtrl1").FindControl("boxBasicSettings")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("BasicSettingsCtrl1").FindControl("boxBasicSettings")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("ImageSettingCtrl1").FindControl("ImageSettingDefaults")).Type = CollapseType.Closed;


                    // Group 6 is the WorkflowScanning box, which sits directly under
                    // ScanTemplateCtrl1 rather than inside a child control.
                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("WorkflowScanning")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("WorkflowScanning")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(7)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("DistribDestinationCtrl1").FindControl("_DistributionList")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("DistribDestinationCtrl1").FindControl("_DistributionList")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(8)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("DocManagementFieldCtrl1").FindControl("_DocManagementFieldsList")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("DocManagementFieldCtrl1").FindControl("_DocManagementFieldsList")).Type = CollapseType.Closed;

                    // Group 9 is the template pool box, which is framed second but opened last.
                    if (activeCreateGroupScanTemplate.Exists(p => p.Equals(9)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanTemplateCtrl1.FindControl("boxTemplatePool")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanTemplateCtrl1.FindControl("boxTemplatePool")).Type = CollapseType.Closed;

                    break;
                case 10:
                    ((WidgetWithSkin_TextButtonSelectable)EmbeddedFaxTabNav).Selected = true;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("boxScanToUSB")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("BoundBox2")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("FaxVolumeCtrl1").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("OutgoingFaxDefaultsCtrl").FindControl("BoundBox2")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("IncomingFaxDefaultsCtrl").FindControl("BoundBox1")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)EmbeddedFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).BoxType = BoxSurroundType.BoxNoFrame;

                    // The Embedded Fax panels use parent id 41, with groups 1 to 7. The same ids,
                    // BoundBox1 and BoundBox2, appear both directly under EmbeddedFaxCtrl1 and
                    // inside its child controls. Each lookup therefore depends on which control
                    // FindControl is called on.
                    var activeCreateGroupEmbeddedFax = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 41).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("ApplicableSettings").FindControl("ApplicableSettingsBoundBox")).Type = CollapseType.Closed;

                    // Group 2 is the box with id boxScanToUSB directly under EmbeddedFaxCtrl1.
                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("boxScanToUSB")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("boxScanToUSB")).Type = CollapseType.Closed;

                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("BoundBox1")).Type = CollapseType.Closed;

                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(4)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("BoundBox2")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("BoundBox2")).Type = CollapseType.Closed;

                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(5)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("OutgoingFaxDefaultsCtrl").FindControl("BoundBox2")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("OutgoingFaxDefaultsCtrl").FindControl("BoundBox2")).Type = CollapseType.Closed;

                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(6)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("IncomingFaxDefaultsCtrl").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("IncomingFaxDefaultsCtrl").FindControl("BoundBox1")).Type = CollapseType.Closed;

                    if (activeCreateGroupEmbeddedFax.Exists(p => p.Equals(7)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("FaxVolumeCtrl1").FindControl("BoundBox1")).Type = CollapseType.Open;
                    else
                        ((BoundBox)EmbeddedFaxCtrl1.FindControl("FaxVolumeCtrl1").FindControl("BoundBox1")).Type = CollapseType.Closed;
                    break;
                // Any value outside 1 to 10, including 0 from a null field, is shown as the scan
                // defaults sub-tab. This branch repeats case 1 step for step, with the same parent
                // id 32 and the same panel numbers. A change to one of the two must be copied to
                // the other, or the fallback and the explicit choice will render differently.
                default:
                    ((WidgetWithSkin_TextButtonSelectable)ScanDefaultsTabNav).Selected = true;
                    ((BoundBox)ScanDefaultsCtrl.FindControl("BoundBoxWorkFlow")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanDefaultsCtrl.FindControl("boxScanDefaults")).BoxType = BoxSurroundType.BoxNoFrame;
                    ((BoundBox)ScanDefaultsCtrl.FindControl("ImageSettingsCtrl").FindControl("boxImage")).BoxType = BoxSurroundType.BoxNoFrame;
                    // This is the same query as in case 1, with parent id 32, kept under its own
                    // name because both branches sit in one switch scope.
                    var activeCreateGroupScanDefaults1 = SecurityCommon.GetFromSessionContainer<List<TreeMenu>>(Session["searchCollection"]).Where(sCol => sCol.ParentId == 32).Select(sCol => sCol.SubTabGroupId).ToList();

                    if (activeCreateGroupScanDefaults1.Exists(p => p.Equals(1)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanDefaultsCtrl.FindControl("BoundBoxWorkFlow")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanDefaultsCtrl.FindControl("BoundBoxWorkFlow")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanDefaults1.Exists(p => p.Equals(2)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanDefaultsCtrl.FindControl("boxScanDefaults")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanDefaultsCtrl.FindControl("boxScanDefaults")).Type = CollapseType.Closed;

                    if (activeCreateGroupScanDefaults1.Exists(p => p.Equals(3)) || SecurityCommon.GetFromSessionContainer<bool>(Session["UnfoldPanel"]))
                        ((BoundBox)ScanDefaultsCtrl.FindControl("ImageSettingsCtrl").FindControl("boxImage")).Type = CollapseType.Open;
                    else
                        ((BoundBox)ScanDefaultsCtrl.FindControl("ImageSettingsCtrl").FindControl("boxImage")).Type = CollapseType.Closed;
                    break;
            }
        }
    }
}
