/*
 * Lets an administrator pick a directory domain, load that domain's groups into a database table,
 * and choose groups from a grid to pass back to the customer group editor. The dropdown is filled
 * from the directory only on the first request. A Load click runs SetAdditionalSql, which
 * refreshes the domain's stored groups at most once per session and records the chosen domain in
 * view state. OnLoad and OnPreRender both turn that domain into the grid's row filter, and
 * btnClick hands the selection over through session state before redirecting.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib;
using System.DirectoryServices;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.Data.Conversion;


namespace Obrefen.CWW
{
    public partial class AddDomainGroups_1 : CWWBasePage
    {

        /// <summary>
        /// Domains whose groups were reloaded in this session, each with the time of its reload.
        /// SetAdditionalSql replaces this field with the session's dictionary and stores it back,
        /// so the same object lives across requests.
        /// </summary>
        private Dictionary<string, DateTime> DomainGroupState = new Dictionary<string, DateTime>();

        /// <summary>
        /// Kept in view state so the chosen domain survives postbacks. It reads as empty when never
        /// set or set to null, and the grid filter then becomes DomainName=''.
        /// </summary>
        public string CurrentDomainName
        {
            get
            {
                if (ViewState["CurrentDomainName"] != null)
                {
                    return (string)ViewState["CurrentDomainName"];
                }
                else return String.Empty;
            }
            set
            {
                ViewState["CurrentDomainName"] = value;
            }
        }

        #region Page_Events
        protected override void OnLoad(EventArgs e)
        {
            // Binding happens only on the first request; postbacks rely on the dropdown keeping
            // its items between requests.
            if (!IsPostBack)
            {
                try
                {
                    // Text and value are both bound to the key field, so each entry shows and
                    // posts the domain key.
                    mDomainDropDownList.DataSource = DomainGroups.GetDomainsAD();
                    mDomainDropDownList.DataTextField = "key";
                    mDomainDropDownList.DataValueField = "key";
                    mDomainDropDownList.DataBind();

                    String defaultDomain = DomainGroups.GetDomainDefault();

                    // The default is applied only when the list contains it; otherwise the list's
                    // first item stays selected.
                    if (mDomainDropDownList.Items.FindByValue(defaultDomain) != null)
                    {
                        mDomainDropDownList.SelectedValue = defaultDomain;
                    }
                }
                catch (DirectoryServicesCOMException) //Server not responding
                {
                    // When the directory cannot be reached, the list stays empty and only the
                    // field names are set.
                    mDomainDropDownList.DataTextField = "key";
                    mDomainDropDownList.DataValueField = "key";
                }
            }
            else
            {
                // A stored domain must be empty, the "*****" sentinel, or a value
                // Uri.CheckHostName recognises as a host name or address. For example,
                // "corp.local" passes, while a value containing a quote or a space is Unknown and
                // ends the request with an ArgumentException before the filter is built.
                if (!String.IsNullOrEmpty(CurrentDomainName) && CurrentDomainName != "*****" && (Uri.CheckHostName(CurrentDomainName) == UriHostNameType.Unknown))
                {
                    throw new ArgumentException("Attempt to sql injection in AddDomainGroups-OnLoad filter");
                }
                // Applies the domain from the previous request before the click handlers run.
                mDatagridDomainGroups.AdditionalSql = "DomainName='" + CurrentDomainName + "'";
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Every listed failure, whether from the directory or from the database refresh, is
        /// handled the same way. The handler shows the directory error message, clears the current
        /// domain through the sentinel path of SetAdditionalSql, and disables Add.
        /// </summary>
        protected void btnLoad_Click(object sender, EventArgs e)
        {
            this.btnAdd.Visible = true;
            mMessageRow.Visible = false;
            try
            {
                string selected = mDomainDropDownList.SelectedValue;

                // An empty selection, as when the directory list failed to load, keeps the
                // previous domain but still enables Add.
                if (!String.IsNullOrEmpty(selected))
                {
                    SetAdditionalSql(selected);
                }

                btnAdd.Enabled = true;
            }
            catch (System.ArgumentNullException ArgNullEx)
			{
				this.mMessageRow.Visible = true;
				// The sentinel is never added to the session dictionary, so this always takes the
				// early return in SetAdditionalSql and sets CurrentDomainName to null.
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(ArgNullEx);
			}
			catch (System.ArgumentOutOfRangeException ArgNullEx)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(ArgNullEx);
			}
			catch (System.ArgumentException ArgNullEx)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(ArgNullEx);
			}
			catch (System.Web.HttpException HttpEx)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(HttpEx);
			}
			catch (System.DirectoryServices.ActiveDirectory.ActiveDirectoryOperationException ADOpExc)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(ADOpExc);
			}
			catch (System.DirectoryServices.DirectoryServicesCOMException COMEx)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(COMEx);
			}
			catch (System.Runtime.InteropServices.COMException COMEx)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(COMEx);
			}
			catch (System.OutOfMemoryException OMEx)
			{
				this.mMessageRow.Visible = true;
				this.SetAdditionalSql("*****");
				this.btnAdd.Enabled = false;
				this.mMessageLabel.Text = this.genErrorText(this.getString("SDE_ACTIVE_DIRECTORY_COULD"), IconType.info);
				Logger.logError(OMEx);
			}
        }

        /// <summary>
        /// Rebuilds the filter after click events, so a domain set by btnLoad_Click during this
        /// postback is the one rendered; the same host-name check guards it.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (!String.IsNullOrEmpty(CurrentDomainName) && CurrentDomainName != "*****" && (Uri.CheckHostName(CurrentDomainName) == UriHostNameType.Unknown))
            {
                throw new ArgumentException("Attempt to sql injection in AddDomainGroups-OnPreRender");
            }
            mDatagridDomainGroups.AdditionalSql = "DomainName='" + CurrentDomainName + "'";
            base.OnPreRender(e);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Add with nothing selected shows the validator error and stays on the page. Add with a
        /// selection stores it in session for the editor page, and any other sender clears this
        /// page's session keys. Both leaving paths redirect without ending the response, so the
        /// rest of the page lifecycle, including OnPreRender, still runs.
        /// </summary>
        protected void btnClick(object sender, EventArgs e)
        {

            if ((mDatagridDomainGroups.SelectedItemsCollection.Count == 0) && (sender == (object)btnAdd))
            {
                SetNoneSelectedForAddError();
                return;
            }

            if (sender == (object)btnAdd)
            {
                XDMStringCollection xds = new XDMStringCollection(mDatagridDomainGroups.SelectedItemsCollection);
                Session["AddDomainGroups_SelectedItems"] = xds;
            }
            else
            {
                Session.Remove("mDatagridDomainGroups_SelectedItems");
                Session.Remove("DomainGroupState");
            }
            string queryString = "~/Administration/UserMngt/EditCustomerGroup.aspx?AddDomainGroups=";
            Response.Redirect(queryString, false);
        }

        private void SetNoneSelectedForAddError()
        {
            noneSelectedForAdd.IsValid = false;
            noneSelectedForAdd.ErrorMessage = getString("SDE_NO_ITEMS_HAVE");
        }

        /// <summary>
        /// A domain already in the session dictionary is only selected. A new one is
        /// credential-tested; on success its stored groups are deleted and read again from the
        /// directory and the time is recorded, so each domain is reloaded at most once per session.
        /// A failed test records nothing, so the next Load tries again, yet the domain is still
        /// selected and the grid shows whatever rows already exist.
        /// </summary>
        private void SetAdditionalSql(string domainName)
        {
            
            // Reusing the session's dictionary keeps the reload history between requests.
            if (Session["DomainGroupState"] != null)
            {
                DomainGroupState = ((Dictionary<String, DateTime>)Session["DomainGroupState"]);
            }

            //if we didn't have a successful credential check
            if (DomainGroupState != null && !DomainGroupState.ContainsKey(domainName))
            {
                if (domainName == "*****")
                {
                    Session["DomainGroupState"] = DomainGroupState;
                    CurrentDomainName = null;
                    return;
                }

                if (DomainGroups.TestCredential(domainName))
                {
                    // The domain's previous rows are removed before the fresh set is added.
                    DomainGroups.DeleteByDomainName(domainName);
                    DomainGroups.AddDomainGroups(domainName);
                    DomainGroupState.Add(domainName, System.DateTime.Now);
                }
                // The dictionary is saved whether or not the test passed, so the session holds it
                // after the first Load.
                Session["DomainGroupState"] = DomainGroupState;
            }
            
            CurrentDomainName = domainName;

        }

        #endregion
    }
}
