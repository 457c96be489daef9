using System;
using System.Collections;
using System.Text;
using System.Web.SessionState;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using static Obrefen.CWW.Discovery.XrxDiscovery;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Group = Obrefen.CWW.CWWLib.Group;

namespace Obrefen.CWW
{
    public class Devices_Printers_copyToGroups : CWWBasePage
    {
        protected StyledLabel _LblHeader;
        protected TableRow trWarning;
        protected StyledLabel ncWarnLit;
        protected StyledLabel slPageInfo;
        protected TableRow trRemoveFromSrc;
        protected BoundBox boxRemoveFromSrc;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table Table1;
        protected StyledLabel StyledLabel1;
        protected CheckBox remove_checkbox;
        protected TableRow tablerowDynamicMessage;
        protected StyledLabel labelDynamicMessage;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected Table Table2;
        protected StyledLabel StyledLabel2;
        protected StyledLabel StyledLabel3;
        protected TextBox txtGroupName;
        protected CustomValidator validGroupName;
        protected Table Table3;
        protected RadioButton radTopLevelGroup;
        protected StyledLabel StyledLabel4;
        protected TableRow subGroupRow;
        protected RadioButton radSubgroupOf;
        protected StyledLabel subgroupOfLabel;
        protected ListBox selAvailableGroups;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton StyledButton1;
        protected CustomValidator validGroupCreate;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected twoListBoxJS dataFieldsControl;
        protected ButtonContainer ButtonContainer2;
        protected StyledButton tbtnFinish;
        protected StyledButton tbtnCancel;
        protected CustomValidator validFinishButton;

        protected string nextStep;
        protected enumOriginationPoint enumOrigPoint;
        private char delimeter = '\t';

        protected enum enumOriginationPoint { NONE = -1, displayDevice, displayGroup, displayServer, displayDirectory, wizards, addPrinter, addNonNetPrinter, displayComputer };
        protected int Setup_TwoListBoxCtrl()
        {
            int iCount = 0;
            int nGroupID = ValidURL();

            if (enumOrigPoint == enumOriginationPoint.displayGroup && -1 == nGroupID)
            {
                Session.Contents.Remove("PrinterIDList");
                Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(Common.group_NETWORK));
            }

            dataFieldsControl.haveRestore = "false";
            dataFieldsControl.haveSequence = "false";

            if (enumOrigPoint == enumOriginationPoint.addNonNetPrinter)
            {
                dataFieldsControl.displayLabel = getString("SDE_ADD_NEW_PRINTING");
            }
            else
            {
                dataFieldsControl.displayLabel = getString("SDE_ADD_NEW_PRINTER");
            }

            dataFieldsControl.leftLabel = getString("SDE_AVAILABLE_GROUPS");
            dataFieldsControl.rightLabel = getString("SDE_SELECTED_GROUPS");
            dataFieldsControl.RightBoxValidatorString = "SDE_NO_GROUPS_SELECTED";

            StringBuilder strTitles = new StringBuilder();
            StringBuilder strValues = new StringBuilder();

            bool bAMPR = GS.ADR && ((int)Obrefen.CWW.CWWLib.enumAMRMode.Disabled != GS.gs_automaticMeteringMode);
            string strGroupName;
            int nGroupID_Inner;
            bool bAMPR_GroupSelected = (nGroupID == Common.group_AMPR);
            bool bSupportsMeter = enumOrigPoint == enumOriginationPoint.displayGroup ||
                                  enumOrigPoint == enumOriginationPoint.addPrinter ||
                                  enumOrigPoint == enumOriginationPoint.addNonNetPrinter ||
                                  enumOrigPoint == enumOriginationPoint.displayServer ||
                                  enumOrigPoint == enumOriginationPoint.displayDirectory ||
                                  enumOrigPoint == enumOriginationPoint.displayComputer;

            if ((bAMPR && !bAMPR_GroupSelected) & bSupportsMeter)
            {
                strTitles.AppendFormat("{0}{1}", LangObject.getString(base.LangID, "SDE_AUTOMATIC_METER_READ"), delimeter);
                strValues.AppendFormat("{0}{1}", Common.group_AMPR.ToString(), delimeter);
                iCount++;
            }

            ArrayList orderedGroups = new ArrayList();
            ArrayList orderedGroupLevels = new ArrayList();
            int groupLevel = 0;

            GetOrderedGroupHierarchy(ref orderedGroups, ref orderedGroupLevels, ref groupLevel, false, GS.gs_maxGroupLevels);

            for (int i = 0; i < orderedGroups.Count; i++)
            {
                strGroupName = (string)orderedGroups[i];
                nGroupID_Inner = (int)orderedGroupLevels[i];

                if (enumOrigPoint == enumOriginationPoint.displayGroup)
                {
                    if (nGroupID_Inner != nGroupID)
                    {
                        strTitles.AppendFormat("{0}{1}", strGroupName, delimeter);
                        strValues.AppendFormat("{0}{1}", nGroupID_Inner.ToString(), delimeter);
                        iCount++;
                    }
                }
                else
                {
                    strTitles.AppendFormat("{0}{1}", strGroupName, delimeter);
                    strValues.AppendFormat("{0}{1}", nGroupID_Inner.ToString(), delimeter);
                    iCount++;
                }
            }

            if (strValues.Length > 0)
            {
                strTitles.Remove(strTitles.Length - 1, 1);
                strValues.Remove(strValues.Length - 1, 1);
            }

            dataFieldsControl.leftItemsText = strTitles.ToString();
            dataFieldsControl.leftItemsValue = strValues.ToString();
            dataFieldsControl.construct_listBoxes();
            return iCount;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            char[] chrDelim = {delimeter};
            dataFieldsControl.delimiter = chrDelim;

            enumOrigPoint = Setup_PageTitle();

            if (enumOrigPoint == enumOriginationPoint.addPrinter || enumOrigPoint == enumOriginationPoint.addNonNetPrinter)
            {
                dataFieldsControl.bAllowNoneSelected = true;
            }

            // Setup First Time
            if (!IsPostBack)
            {
                if(Request.QueryString["RemoveChecked"] != null)
                {
                    if(Request.QueryString["RemoveChecked"] == "y")
                    {
                        remove_checkbox.Checked = true;
                    }
                    else
                    {
                        remove_checkbox.Checked = false;
                    }
                }

                if (Request.QueryString["NC"] != null)
                {
                    trWarning.Visible = true;
                    ncWarnLit.Text = genErrorText(getString("SDE_NOT_COMPLIANT_TARGET"), IconType.Critical);
                }

                Setup_SubGroupList();

                if (Setup_TwoListBoxCtrl() <= 0)
                {
                    trRemoveFromSrc.Enabled = false;
                    dataFieldsControl.Enabled = false;
                    tbtnFinish.Enabled = false;
                }
            }

            if ((int)Obrefen.CWW.CWWLib.enumAMRMode.Disabled != GS.gs_automaticMeteringMode)
            {
                dataFieldsControl.FootNote = "SDE_ONLY_PRINTERS_NETWORK";
            }

            Page.DataBind();

            nextStep = Request.QueryString["doneCancelUrl"];

            if (nextStep != null && !IsLocalUrl(nextStep))
            {
                nextStep = "~/Devices/Printers/displayGroup.aspx?groupID=" + System.Convert.ToString(Common.group_NETWORK);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || char.IsWhiteSpace(url[0]))
                return false;

            foreach (char c in url)
            {
                if (char.IsControl(c))
                    return false;
            }

            int end = url.IndexOfAny(new char[] { '?', '#' });
            string path = end < 0 ? url : url.Substring(0, end);

            if (path.IndexOf('\\') >= 0 || path.StartsWith("//"))
                return false;

            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            return first.IndexOf(':') < 0;
        }

        private enumOriginationPoint Setup_PageTitle()
        {
            enumOriginationPoint origPoint;
            string strOriginatingPage = Request.QueryString["originalReference"];
            string title = LangObject.getString(LangID, "SDE_COPY_GROUPS_FROM") + ": ";

            switch (strOriginatingPage)
            {
                case "addNonNetPrn":
                    origPoint = enumOriginationPoint.addNonNetPrinter;
                    title = LangObject.getString(LangID, "SDE_NEW_NONNETWORKED_PRINTING");
                    slPageInfo.Text = getString("SDE_PRINTING_DEVICE_ADDED");
                    trRemoveFromSrc.Visible = false;
                    break;
                case "addPrinter":
                    origPoint = enumOriginationPoint.addPrinter;
                    title = LangObject.getString(LangID, "SDE_NEW_NETWORKED_PRINTER");
                    slPageInfo.Text = getString("SDE_PRINTER_ADDED_ALL");
                    trRemoveFromSrc.Visible = false;

                    ((MasterPages_MasterContent)Master).SelectedLeftItem = "printer";
                    break;
                case "displayDevice":

                    origPoint = enumOriginationPoint.displayDevice;
                    trRemoveFromSrc.Visible = false;

                    if (! (null == ServerID || 0 == ServerID.Length))
                    {
                        ((MasterPages_MasterContent)Master).SelectedLeftItem = "queue";
                    }

                    break;
                case "displayGroup":

                    title += Server.HtmlEncode(CompleteGroupName);

                    origPoint = enumOriginationPoint.displayGroup;
                    int nGroupID = ValidURL();

                    if (-1 == nGroupID)
                    {
                        Session.Contents.Remove("PrinterIDList");
                        Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(Common.group_NETWORK));
                    }

                    if  (nGroupID == Common.group_ALL ||
                        nGroupID == Common.group_ALL_COMPUTERS ||
                        nGroupID == Common.group_NETWORK ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_ALL_MFPS ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_WINDOWS_COMPUTERS ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_WINDOWS_SERVERS ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_APPLE_COMPUTERS ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_OTHER_COMPUTERS ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_PRINTER_QUEUES ||
                        nGroupID == (int)Common.BUILD_IN_GROUPS.group_ACTIVE_DIRECTORY_DOMAINS ||
                        nGroupID == Common.group_AMPR ||
                        nGroupID == 13)
                    {
                        trRemoveFromSrc.Visible = false;
                    }

                    if (AllPrnAreStaticGroupMembers())
                    {
                        tablerowDynamicMessage.Visible = false;
                    }
                    else
                    {
                        remove_checkbox.Enabled = false;
                        labelDynamicMessage.Text = genErrorText(LangObject.getString(LangID, "SDE_SOME_PRINTERS_CANNOT"), IconType.Critical);
                    }

                    ((MasterPages_MasterContent)Master).SelectedLeftItem = "printer";
                    break;
                case "displayServer":

                    title += ServerName;

                    origPoint = enumOriginationPoint.displayServer;
                    trRemoveFromSrc.Visible = false;

                    ((MasterPages_MasterContent)Master).SelectedLeftItem = "queue";

                    break;

                case "displayDirectory":

                    title += DirectoryName;

                    origPoint = enumOriginationPoint.displayDirectory;
                    trRemoveFromSrc.Visible = false;

                    ((MasterPages_MasterContent)Master).SelectedLeftItem = "queue";

                    break;

                case "wizards":                    
                    title += Server.HtmlEncode(CompleteGroupName);
                    origPoint = enumOriginationPoint.wizards;
                    trRemoveFromSrc.Visible = false;

                    break;
                case "displayComputer":
                    title += ComputerName;

                    origPoint = enumOriginationPoint.displayComputer;
                    trRemoveFromSrc.Visible = false;
                    ((MasterPages_MasterContent)Master).SelectedLeftItem = "computer";
                    break;

                default:

                    origPoint = enumOriginationPoint.NONE;
                    Session.Contents.Remove("PrinterIDList");
                    string retURL = "~/Devices/Printers/displayGroup.aspx?groupID=" + System.Convert.ToString(Common.group_NETWORK);
                    Response.Redirect(Page.ResolveUrl(retURL));
                    break;
            }
            _LblHeader.Text = title;
            return origPoint;
        }

        private void Setup_SubGroupList()
        {
            string strGroupName;
            int nGroupID;
            ArrayList orderedGroups = new ArrayList();
            ArrayList orderedGroupLevels = new ArrayList();
            int groupLevel = 0;

                        // Want to show all except the convenience groups, so go one level less deep
            GetOrderedGroupHierarchy(ref orderedGroups, ref orderedGroupLevels, ref groupLevel, false, GS.gs_maxGroupLevels - 1);

            if (orderedGroups.Count != 0)
            {
                for (int i = 0; i < orderedGroups.Count; i++)
                {
                    strGroupName = (string)orderedGroups[i];
                    nGroupID = (int)orderedGroupLevels[i];
                    selAvailableGroups.Items.Add(new ListItem(strGroupName, nGroupID.ToString()));
                }
                selAvailableGroups.SelectedIndex = 0;
            }
            else
            {
                subGroupRow.Enabled = false;
            }

            selAvailableGroups.Enabled = false;
        }

        protected void tbtnCancel_Click(object sender, System.EventArgs e)
        {
            dataFieldsControl.RightBoxEnabled = false;
            Response.Redirect(Page.ResolveUrl(nextStep));
        }

        protected bool AllPrnAreStaticGroupMembers()
        {
            int nGroupID = ValidURL();

            if (enumOrigPoint == enumOriginationPoint.displayGroup && -1 == nGroupID)
            {
                Session.Contents.Remove("PrinterIDList");
                Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(Common.group_NETWORK));
            }

            printerGroup pg = new printerGroup(GS.Dsn);
            string strPIDs = Request.QueryString["txtPrinterIDList"];
            string [] aryPIDs;

            if (strPIDs != null && strPIDs.Length != 0)
            {
                aryPIDs = strPIDs.Split(' ');
            }
            else
            {
                strPIDs = SecurityCommon.GetFromSessionContainer<string>(Session["PrinterIDList"]);
                aryPIDs = strPIDs.Split('+');
            }
            return pg.AllPrintersAreStaticGroupMembers(nGroupID, aryPIDs);
        }

        protected int ValidURL()
        {
            string strCurrGroupID = Request.QueryString["groupID"];
            int nValClass;

            if (null == strCurrGroupID || 0 == strCurrGroupID.Length)
            {
                nValClass = -1;
            }
            else
            {
                try
                {
                    MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out nValClass, strCurrGroupID);
                }
                catch (System.ArgumentException)
                {
                    nValClass = -1;
                }
                catch (System.NotSupportedException)
                {
                    nValClass = -1;
                }
                catch (System.MethodAccessException)
                {
                    nValClass = -1;
                }
            }
            return nValClass;
        }

        protected void tbtnFinish_Click(object sender, System.EventArgs e)
        {
            dataFieldsControl.RightBoxEnabled = true;

            if (!IsValid)
            {
                return;
            }

            string [] selectedGroupValues;
            string [] strTemp;

            int nGroupID = ValidURL();

            if (enumOrigPoint == enumOriginationPoint.displayGroup && -1 == nGroupID)
            {
                Session.Contents.Remove("PrinterIDList");
                Response.Redirect(Page.ResolveUrl("~/Devices/Printers/displayGroup.aspx?groupID=") + System.Convert.ToString(Common.group_NETWORK));
            }

            GroupDB GDB = new GroupDB(GS.Dsn);

            string strPIDs = Request.QueryString["txtPrinterIDList"];
            MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(strPIDs, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.printer);
            string [] aryPIDs;

            if (strPIDs != null && strPIDs.Length != 0)
            {
                aryPIDs = strPIDs.Split('+', ' ');
            }
            else
            {
                strPIDs = SecurityCommon.GetFromSessionContainer<string>(Session["PrinterIDList"]);
                aryPIDs = strPIDs.Split('+');
            }

            dataFieldsControl.getRightItems(out selectedGroupValues, out strTemp);

            Metering meter = new Metering(GS);

            validFinishButton.IsValid = true;

            // Need to break this into secondary processing if it is automatic metering
            // Only call LaunchPerformCopy here if it IS not ADR mode

            bool bADR_Group_Involved = false;

            for (int iIndex = 0; iIndex < selectedGroupValues.Length && !bADR_Group_Involved; iIndex++)
            {
                if (System.Convert.ToInt32(selectedGroupValues[iIndex]) == Common.group_AMPR)
                {
                    bADR_Group_Involved = true;
                }
            }

            Session.Contents.Remove("PrinterIDList");
            int iSourceGroupID = remove_checkbox.Checked ? nGroupID : -1;

            if (bADR_Group_Involved)
            {
                Session["strSplitPrinterIDList"] = new XDMStringArrayCollection(aryPIDs);
                Session["selectedGroupValues"] = new XDMStringArrayCollection(selectedGroupValues);
                Session["iSourceGroupID"] = iSourceGroupID;
                string retURL = Page.ResolveUrl("~/Administration/AMR/MeteringUserCheck.aspx?Copy=1&Dest=" + Server.UrlEncode(nextStep));
                Response.Redirect(retURL);
            }
            else
            {
                int nAffectedGroupCount = 0;

                Group objGroup = new Group(GS);
                objGroup.LaunchPerformCopyToGroups(aryPIDs, selectedGroupValues, iSourceGroupID, ref nAffectedGroupCount, false,
                    getRemoteUserAddress(), getRemoteUserID());

                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_GROUP", "SDE_COPY_GROUP_OPERATION", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }

            if (!GS.CWWPro)
            {
                nextStep += "&reloadLeft=true";
            }

            Response.Redirect(Page.ResolveUrl(nextStep));
        }

        public void radTopLevelGroup_onclick(object sender, System.EventArgs e)
        {
            selAvailableGroups.Enabled = false;
        }

        public void radSubgroupOf_onclick(object sender, System.EventArgs e)
        {
            selAvailableGroups.Enabled = true;
        }

        protected void tbtnCreate_Click(object sender, System.EventArgs e)
        {
            if (txtGroupName.Text.Trim().Length == 0)
            {
                validGroupName.IsValid = false;
                validGroupName.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_GROUP_NAME_REQUIRED"), IconType.StopSign);
                return;
            }

            int parentGroupID;

            if (radSubgroupOf.Checked)
            {
                // If a subgroupID is returned, that's the parent of the new group, which is a sub of the parent
                parentGroupID = (0 != selAvailableGroups.Items.Count) ? System.Convert.ToInt32(selAvailableGroups.Items[selAvailableGroups.SelectedIndex].Value) : -1;
            }
            else    // toplevel group.
            {
                // top-level group calls for a parent ID of -1.
                parentGroupID = -1;
            }

            Group g = new Group(GS);

            if (!g.groupNameValid(txtGroupName.Text, 0, parentGroupID))
            {
                validGroupName.IsValid = false;
                validGroupName.ErrorMessage = genErrorText(getString("SDE_ALREADY_GROUP_NAME"), IconType.StopSign);
                return;
            }

            string errorMsg;
            if (g.MaxGroupsReached(parentGroupID, LangID, out errorMsg))
            {
                validGroupCreate.ErrorMessage = genErrorText(errorMsg, IconType.StopSign);
                validGroupCreate.IsValid = false;
                return;
            }
            
            GroupDB GDB = new GroupDB(GS.Dsn);
            int iGroupID = g.CreateNewGroupWithDefaultSettings(txtGroupName.Text, parentGroupID);

            if (iGroupID != -1)
            {
                int groupOrderIndex = g.getOrderIndex(iGroupID);
                GDB.updateGroupOrderIndex(iGroupID, groupOrderIndex);
            }
            
            string url = "";
            foreach (string q in Request.QueryString)
            {
                if(q != "RemoveChecked")
                {
                    url = url + q + "=" + Server.UrlEncode(Request.QueryString[q]) + "&";
                }
            }
            if(remove_checkbox.Checked)
            {
                url += "RemoveChecked=y";
            }

            Response.Redirect("copyToGroups.aspx?reloadLeft=true&" + url);
        }
    }
}
