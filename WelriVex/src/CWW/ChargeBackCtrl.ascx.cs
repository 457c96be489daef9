using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.DeviceManagement.Business;
using Obrefen.DeviceManagement.Business.UserAccounts;
using Obrefen.DeviceManagement.Data.Users;

namespace Obrefen.CWW
{
    /// <summary>
    /// Chargeback settings for one user; pending assignments and removals are kept in session
    /// across the redirects to the add and confirm pages.
    /// </summary>
    public class Administration_UserMngt_Controls_ChargeBackCtrl : CWWUserBaseCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected Panel chargebackUsageOptions;
        protected RadioButton chargebackUsageAll;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected RadioButton chargebackUsageRestrict;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ChargebackEditBox;
        protected Panel _PnlChargebackEdit;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox chargebackActionBox;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head ActionBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body ActionBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action _ActAddChargebacks;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Body_Column2;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action _ActRemoveChargebacks;
        protected CustomValidator noChargebackSelectedForDelete;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot ActionBox1_Foot;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Foot_Note ActionBox1_FootNote1;
        protected TableControl chargebackCodesTable;

        public event EventHandler _OnActionClick;

        private ArrayList ChargebacksMarkedForRemoval
        {
            get
            {
                ArrayList chargebacksToRemove;

                if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"] != null
                    && ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"]).arrayList != null)
                {
                    chargebacksToRemove = ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"]).arrayList;
                }
                else
                {
                    chargebacksToRemove = new ArrayList();
                }

                return chargebacksToRemove;
            }
            set
            {
                HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"] = new XDMArrayList(value);
            }
        }

        /// <summary>
        /// When nothing is cached, the getter loads the user's stored assignments but does not
        /// cache them; only the setter writes to session. Setting null clears the cache.
        /// </summary>
        public ArrayList AssignedChargebackCodeEntryCache
        {
            get
            {
                ArrayList customerChargebackCodeEntries;

                if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"] != null
                    && ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"]).arrayList != null)
                {
                    customerChargebackCodeEntries = ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"]).arrayList;
                }
                else
                {
                    customerChargebackCodeEntries = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(UserManager.ConvertToAccountingUser(User));
                }
                return customerChargebackCodeEntries;
            }
            set
            {
                if (value == null)
                {
                    if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"] != null)
                    {
                        HttpContext.Current.Session.Remove("AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache");
                    }
                }
                else
                {
                    HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"] = new XDMArrayList(value);
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            _ActAddChargebacks.Click += new EventHandler(_ActAddChargebacks_Click);
            _ActRemoveChargebacks.Click += new EventHandler(_ActRemoveChargebacks_Click);

            base.OnInit(e);

            // After the confirm page returns, a value of "1" applies the removals that were
            // marked; any other value drops them. Either way the marked list is cleared.
            if (Request.QueryString["DeleteChargebacksConfirmed"] != null)
            {
                if (Request.QueryString["DeleteChargebacksConfirmed"] == "1")
                {
                    RemoveChargebacksThatAreMarkedForRemoval();
                }
                else
                {
                    ClearChargebacksThatAreMarkedForRemoval();
                }
            }
            else if (Request.QueryString["AddChargebackCodes"] != null)
            {
                // returned from the AddChargebackCodesToUser page.
                StringCollection selectedChargebackCodes = new StringCollection();
                if (HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"] != null
                    && ((XDMStringCollection)HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"]).stringCollection != null)
                {
                    selectedChargebackCodes = ((XDMStringCollection)HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"]).stringCollection;
                }

                // New codes are merged into the cached list and written back, so they survive
                // until Save and are not stored yet.
                ArrayList allAssignedChargebackCodeEntries = AssignedChargebackCodeEntryCache;

                if (selectedChargebackCodes != null)
                {
                    // Picking at least one code switches the user to restricted entry.
                    if (selectedChargebackCodes.Count > 0)
                    {
                        //set restrict mode when user assigned chargeback code.
                        chargebackUsageRestrict.Checked = true;
                    }

                    for (int i = 0; i < selectedChargebackCodes.Count; i++)
                    {
                        // Each selected item must be a GUID string, or the constructor throws.
                        Guid customerChargebackCodeEntryID = new Guid(selectedChargebackCodes[i]);
                        CustomerChargebackCode customerChargebackCodeEntry = CustomerChargebackCodeManager.getInstance().Get(customerChargebackCodeEntryID);

                        if (customerChargebackCodeEntry != null)
                        {
                            if (allAssignedChargebackCodeEntries != null)
                            {
                                if (!allAssignedChargebackCodeEntries.Contains(customerChargebackCodeEntry))
                                {
                                    allAssignedChargebackCodeEntries.Add(customerChargebackCodeEntry);
                                }
                            }
                        }
                    }
                }
                AssignedChargebackCodeEntryCache = allAssignedChargebackCodeEntries;
            }
            // The filter is built after the cache may have changed above, so the grid shows
            // pending additions and removals.
            SetTableFilter();
            paintGrid();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            SetupChargebackUsage();

            // In connected mode the client script is not registered at all, matching the read-only
            // layout set up by SetupChargebackUsage.
            if (!User.IsConnectedMode)
            {
                ScriptManager.RegisterClientScriptBlock(this, GetType(), this.ClientID + "_ChargebackScript", GetJavascript(), true);

                if (!User.IsChargebackEntryRestricted)
                {
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "Javascript", "javascript:SetChargebackUsageMode(true); ", true);
                }
            }
        }

        protected override void SetValues()
        {
            if (User.IsChargebackEntryRestricted)
            {
                chargebackUsageRestrict.Checked = true;
                chargebackUsageAll.Checked = false;
            }
            else
            {
                chargebackUsageRestrict.Checked = false;
                chargebackUsageAll.Checked = true;
            }

            base.SetValues();
        }

        public override void GetValues()
        {
            // Only the restrict flag is copied to the user object here; code assignments are
            // written by Save.
            User.IsChargebackEntryRestricted = chargebackUsageRestrict.Checked;
            
            base.GetValues();
        }

        /// <summary>
        /// Saves the chargeback information for the current user.
        /// </summary>
        public void Save()
        {
            // Connected-mode users are read-only, so nothing is saved.
            if (User.IsConnectedMode)
            {
                //do nothing
                return;
            }

            // Save assigned chargeback codes
            SaveChargebackAssignments();
        }

        public void RemoveChargebacksThatAreMarkedForRemoval()
        {
            ArrayList chargebackPolicyList;
            chargebackPolicyList = AssignedChargebackCodeEntryCache;

            ArrayList chargebacksToRemove = ChargebacksMarkedForRemoval;

            if (chargebacksToRemove != null)
            {
                for (int i = 0; i < chargebacksToRemove.Count; i++)
                {
                    if (chargebackPolicyList != null)
                    {
                        // Remove relies on the entries' equality, the same equality Contains uses
                        // when entries are added.
                        chargebackPolicyList.Remove((CustomerChargebackCode)chargebacksToRemove[i]);
                    }
                }
            }

            AssignedChargebackCodeEntryCache = chargebackPolicyList;
            // Marks are cleared after being applied so a later confirmation cannot apply them
            // again.
            ChargebacksMarkedForRemoval = null;
        }

        public void ClearChargebacksThatAreMarkedForRemoval()
        {
            ChargebacksMarkedForRemoval = null;
        }

        protected void _ActRemoveChargebacks_Click(object sender, EventArgs e)
        {
            if (_OnActionClick != null)
            {
                _OnActionClick.Invoke(this, EventArgs.Empty);
            }

            // SelectedItems is a comma-separated list of entry IDs; an empty string means nothing
            // is selected.
            StringCollection chargebackCodeIDs = new StringCollection();

            if (chargebackCodesTable.SelectedItems.Length > 0)
            {
                chargebackCodeIDs.AddRange(chargebackCodesTable.SelectedItems.Split(','));
            }
            if (chargebackCodeIDs.Count > 0)
            {
                ArrayList chargebacksToRemove = ChargebacksMarkedForRemoval;
                for (int i = 0; i < chargebackCodeIDs.Count; i++)
                {
                    Guid customerChargebackCodeEntryID = new Guid(chargebackCodeIDs[i]);
                    CustomerChargebackCode customerChargebackCodeEntry = CustomerChargebackCodeManager.getInstance().Get(customerChargebackCodeEntryID);

                    if (customerChargebackCodeEntry != null)
                    {
                        if (chargebacksToRemove != null)
                        {
                            if (!chargebacksToRemove.Contains(customerChargebackCodeEntry))
                            {
                                chargebacksToRemove.Add(customerChargebackCodeEntry);
                            }
                        }
                    }
                }
                // Marks are stored only in session; the confirm page decides, through the
                // DeleteChargebacksConfirmed query value, whether they are applied.
                ChargebacksMarkedForRemoval = chargebacksToRemove;
                string url;
                url = "~/Administration/JobTracking/userConfirmUnassignChargeback.aspx?" + "UserID=" + User.UserID.ToString();
                // With false, the redirect does not end the request, so page processing continues
                // after it.
                Response.Redirect (url, false);
            }
            else
            {
                noChargebackSelectedForDelete.IsValid = false;
                noChargebackSelectedForDelete.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_CHARGEBACK_CODES1"), IconType.Exclamation);
            }
        }

        private void _ActAddChargebacks_Click(object sender, EventArgs e)
        {
            if (_OnActionClick != null)
            {
                _OnActionClick.Invoke(this, EventArgs.Empty);
            }
            Response.Redirect("~/Administration/JobTracking/userAddChargebackCodesToUser.aspx?" + "UserID=" + User.UserID.ToString(), false);

        }

        private void SetupChargebackUsage()
        {
            bool isReadOnly = User.IsConnectedMode;
            bool usernameEntryRestricted = User.IsChargebackEntryRestricted;

            chargebackActionBox.Visible = !isReadOnly;
            chargebackUsageAll.Attributes.Add("onclick", "SetChargebackUsageMode(true)");
            chargebackUsageRestrict.Attributes.Add("onclick", "SetChargebackUsageMode(false)");

            if (isReadOnly)
            {
                // In read-only mode the radio buttons are replaced by a label that only states the
                // current mode.
                chargebackUsageOptions.Controls.Clear();
                StyledLabel msg = new StyledLabel();
                msg.Type = LabelType.sectionHeader_sub;
                msg.Text = usernameEntryRestricted ? getString("SDE_RESTRICT_SPECIFIED_CHARGEBACK1") : getString("SDE_ALLOW_ALL_ACCOUNT1");
                chargebackUsageOptions.Controls.Add(msg);
            }
            else
            {
                ChargebackEditBox.Enabled = usernameEntryRestricted;
            }
        }

        private void paintGrid()
        {
            bool isReadOnly = User.IsConnectedMode;
            chargebackCodesTable.CheckBoxOption = !isReadOnly;
        }

        private String GetJavascript()
        {
            StringBuilder js = new StringBuilder();

            js.AppendLine("function SetChargebackUsageMode(allowAll) {");
            js.AppendLine("if (allowAll) {");
            // The hard-coded element ID matches only when this control sits at that exact place in
            // the page's control tree.
            js.AppendLine("var inputCtrls = document.getElementById('ctl00_MainContent_CustomerEditCtrl1_DTabs_ChargeBackCtrl1_chargebackCodesTable_BoundBox1').getElementsByTagName('input');");
            js.AppendLine("for (var i = 0; i < inputCtrls.length; ++i) {");
            js.AppendLine("inputCtrls[i].disabled = true;");
            js.AppendLine("}");
            js.AppendLine(ChargebackEditBox.JavaScript_setDisabled() + "}");
            js.AppendLine("else {");
            js.AppendLine("var inputCtrls = document.getElementById('ctl00_MainContent_CustomerEditCtrl1_DTabs_ChargeBackCtrl1_chargebackCodesTable_BoundBox1').getElementsByTagName('input');");
            js.AppendLine("for (var i = 0; i < inputCtrls.length; ++i) {");
            js.AppendLine("inputCtrls[i].disabled = false;");
            js.AppendLine("}");
            js.AppendLine(ChargebackEditBox.JavaScript_setEnabled() + "}}");

            return js.ToString();
        }

        /// <summary>
        /// A null cache leaves the filter empty, while an empty list uses an always-false condition
        /// so that no codes are shown.
        /// </summary>
        private void SetTableFilter()
        {
            ArrayList chargebackCodes = AssignedChargebackCodeEntryCache;
            String filter = "";

            if (chargebackCodes != null)
            {
                if (chargebackCodes.Count > 0)
                {
                    filter = "(";

                    for (int i = 0; i < chargebackCodes.Count; i++)
                    {
                        if (i != 0)
                        {
                            filter += " OR ";
                        }
                        CustomerChargebackCode cc = (CustomerChargebackCode)chargebackCodes[i];
                        // A null entry adds nothing after its " OR ", which makes the filter text
                        // malformed.
                        if (cc != null)
                        {
                            filter += "(CustomerChargebackEntryID = '" + cc.ID.ToString() + "')";
                        }
                    }
                    filter += ")";
                }
                else
                {
                    filter += "(1=0)";
                }
            }
            chargebackCodesTable.AdditionalSql = filter;
        }

        #region Chargeback policy management
        /// <summary>
        /// Compares the stored assignments with the cache: unassigns codes that were dropped first,
        /// then assigns new ones, and stops at the first failure.
        /// </summary>
        protected bool SaveChargebackAssignments()
        {
            bool success = true;

            Obrefen.CWW.CWWLib.Objects.Accounting.User u = UserManager.ConvertToAccountingUser(User);
            ArrayList originalChargebackCodeAssignments = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(u);

            if (User.IsChargebackEntryRestricted)
            {
                ArrayList chargebackCodeAssignments = AssignedChargebackCodeEntryCache;

                // If either list is null, no changes are made and the result is still true.
                if (originalChargebackCodeAssignments != null && chargebackCodeAssignments != null)
                {
                    //Unassign chargeback codes?
                    for (int i = 0; i < originalChargebackCodeAssignments.Count && success; i++)
                    {
                        if (!chargebackCodeAssignments.Contains(originalChargebackCodeAssignments[i]))
                        {
                            CustomerChargebackCode cc = (CustomerChargebackCode)originalChargebackCodeAssignments[i];
                            if (cc != null)
                            {
                                success = cc.UnassignCustomer(u);
                            }
                        }
                    }

                    //Assign policies?
                    for (int i = 0; i < chargebackCodeAssignments.Count && success; i++)
                    {
                        if (!originalChargebackCodeAssignments.Contains(chargebackCodeAssignments[i]))
                        {

                            CustomerChargebackCode cc = (CustomerChargebackCode)chargebackCodeAssignments[i];
                            if (cc != null)
                            {
                                success = cc.AssignCustomer(u);
                            }
                        }
                    }
                }
            }
            else
            {
                // Leaving restricted mode unassigns every code. Failures here are ignored and do
                // not change the returned result.
                foreach (object chargebackCode in originalChargebackCodeAssignments)
                {
                    ((CustomerChargebackCode)chargebackCode).UnassignCustomer(u);
                }
            }

            return success;
        }
        #endregion Chargeback policy management
    }
}
