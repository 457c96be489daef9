using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using System.Data.SqlTypes;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Collections.Generic;

namespace WelriVex.Devices.Printers
{
    public class AddPrinterDomainGroups : CWWBaseControl
    {
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.Table Table2;
        protected StyledLabel StyledLabel2;
        protected System.Web.UI.WebControls.DropDownList mDomainDropDownList;
        protected StyledButton btnLoad;
        protected System.Web.UI.WebControls.TableRow mMessageRow;
        protected StyledLabel mMessageLabel;
        protected System.Web.UI.WebControls.TableRow mGridRow;
        protected Obrefen.CWW.TableControl mDatagridDomainGroups;
        protected ButtonContainer ButtonContainer1;
        protected System.Web.UI.WebControls.CustomValidator noneSelectedForAdd;
        protected StyledButton btnAdd;
        protected StyledButton btnCancel;

        /// <summary>
        /// Domains whose groups were already refreshed in this session, mapped to the time of that
        /// refresh; the session copy replaces this field whenever one exists.
        /// </summary>
        private Dictionary<string, DateTime> DomainGroupState = new Dictionary<string, DateTime>();

        /// <summary>
        /// Kept in ViewState so the grid filter survives postbacks; reads as an empty string when
        /// never set or set to null.
        /// </summary>
        public string CurrentDomainName
        {
            get
            {
                if (ViewState["CurrentDomainName"] != null)
                    return ViewState["CurrentDomainName"].ToString();
                else
                    return String.Empty;
            }
            set
            {
                ViewState["CurrentDomainName"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only runs the domain setup when group-level permissions are on; base.OnLoad always runs
        /// afterwards either way.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (GS.gs_GroupLevelPermissions)
            {
                if (!IsPostBack)
                {
                    try
                    {
                        // Text and value are both bound to the "key" field, so each list item's
                        // value is the domain name itself.
                        mDomainDropDownList.DataSource = DomainGroups.GetDomainsAD();
                        mDomainDropDownList.DataTextField = "key";
                        mDomainDropDownList.DataValueField = "key";
                        mDomainDropDownList.DataBind();

                        string strDefaultDomainName = DomainGroups.GetDomainDefault();

                        // The default domain is preselected only when it is in the list, because
                        // setting SelectedValue to a missing value throws.
                        if (mDomainDropDownList.Items.FindByValue(strDefaultDomainName) != null)
                            mDomainDropDownList.SelectedValue = strDefaultDomainName;

                        // Add stays hidden until a domain has been loaded through btnLoad.
                        btnAdd.Visible = false;
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {
                        mMessageRow.Visible = true;
                        mMessageLabel.Text = genErrorText(getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.Warning);
                    }

                }
                else
                {
                    // The domain name is placed inside a SQL filter string, so anything that is
                    // not a valid DNS or IP host name is rejected before it gets there. An empty
                    // name is allowed and gives the filter DomainName=''.
                    if(!string.IsNullOrEmpty(CurrentDomainName) && Uri.CheckHostName(CurrentDomainName) == UriHostNameType.Unknown)
                    {
                        throw new ArgumentException("Attempt to sql injection in AddPrinterDomainGroups-OnLoad filter");
                    }
                    //Filter Added Data Grid for PostBack.
                    mDatagridDomainGroups.AdditionalSql = "DomainName='" + CurrentDomainName + "'";
                }

                // An empty domain list, including one left empty after the directory lookup
                // failed, leaves nothing to load.
                if (mDomainDropDownList.Items.Count == 0)
                    btnLoad.Enabled = false;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Shows Add and clears any earlier message, then points the grid at the selected domain.
        /// </summary>
        protected void btnLoad_Click(object sender, EventArgs e)
        {
            btnAdd.Visible = true;
            mMessageRow.Visible = false;
            try
            {
                string strDomainName = mDomainDropDownList.SelectedValue;
                SetAdditionalSql(strDomainName);
            }
            catch (Exception)
            {
                mMessageRow.Visible = true;
                // The "*****" value makes SetAdditionalSql clear CurrentDomainName instead of
                // refreshing any groups.
                SetAdditionalSql("*****");
                btnAdd.Enabled = false;
                mMessageLabel.Text = genErrorText(getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.Warning);
            }
        }

        /// <summary>
        /// The filter is set again here because btnLoad_Click runs after OnLoad and may have
        /// changed CurrentDomainName. The same host-name check guards the SQL text.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentDomainName) && Uri.CheckHostName(CurrentDomainName) == UriHostNameType.Unknown)
            {
                throw new ArgumentException("Attempt to sql injection in AddPrinterDomainGroups-OnPreRender filter");
            }
            mDatagridDomainGroups.AdditionalSql = "DomainName='" + CurrentDomainName + "'";
            base.OnPreRender(e);
        }

        /// <summary>
        /// Shared handler for Add and Cancel. Add with no rows selected flags the validator and
        /// keeps this panel open; every other path closes the panel and shows the parent's group
        /// view again.
        /// </summary>
        protected void btnClick(object sender, EventArgs e)
        {
            if (mDatagridDomainGroups.SelectedItemsCollection.Count == 0 && sender == btnAdd)
            {
                SetNoneSelectedForAddError();
                return;
            }

            if (sender == btnAdd)
            {
                // Expects the parent to hold a PrinterGroupDomain named "domainGroupsPage". The
                // selected groups are handed to it before the checkboxes are cleared.
                PrinterGroupDomain domainGroupsPage = (PrinterGroupDomain)Parent.FindControl("domainGroupsPage");
                domainGroupsPage.AddAssignedObjects(mDatagridDomainGroups.SelectedItemsCollection);
                domainGroupsPage.SetTableFilter();
                mDatagridDomainGroups.ClearSelectedCheckBoxes();
            }
            else
            {
                mDatagridDomainGroups.ClearSelectedCheckBoxes();
            }

            //Display the Printers Groups Domains Control when Confirm Box Is Pressed
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divGroup")).Style.Add("Display", "block");
            //Display the Any Parent Footer
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.Parent.Parent.Parent.FindControl("ButtonRow").FindControl("divButtons")).Style.Add("Display", "block");
            //Display the Header Title
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.Parent.Parent.Parent.FindControl("Header").FindControl("divTitle")).Style.Add("Display", "block");
            //Hide this Control
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divAddDomain")).Style.Add("Display", "none");
            //Hide the COnfirmation 
            ((System.Web.UI.HtmlControls.HtmlGenericControl)Parent.FindControl("divConfirm")).Style.Add("Display", "none");
        }

        private void SetNoneSelectedForAddError()
        {
            noneSelectedForAdd.IsValid = false;
            noneSelectedForAdd.ErrorMessage = getString("SDE_NO_ITEMS_HAVE");
        }

        /// <summary>
        /// Refreshes a domain's groups at most once per session, then makes it the current filter.
        /// The refresh deletes and re-adds them, and only when the credential test passes; a failed
        /// test is not recorded, so it is tried again on the next load.
        /// </summary>
        private void SetAdditionalSql(string domainName)
        {
            if (Session["DomainGroupState"] != null)
            {
                DomainGroupState = (Dictionary<string, DateTime>)Session["DomainGroupState"];
            }

            if (DomainGroupState != null && !DomainGroupState.ContainsKey(domainName))
            {
                // The marker value is never stored as a domain. It only clears the current domain,
                // so the empty-name filter applies.
                if (domainName == "*****")
                {
                    Session["DomainGroupState"] = DomainGroupState;
                    CurrentDomainName = null;
                    return;
                }

                //if domain is valid, delete and create groups for this domain.
                if (DomainGroups.TestCredential(domainName))
                {
                    DomainGroups.DeleteByDomainName(domainName);
                    DomainGroups.AddDomainGroups(domainName);
                    DomainGroupState.Add(domainName, DateTime.Now);
                }
                Session["DomainGroupState"] = DomainGroupState;
            }

            CurrentDomainName = domainName;
        }
    }
}
