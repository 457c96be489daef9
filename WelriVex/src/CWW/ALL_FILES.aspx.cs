using System;
using System.Collections;

namespace Obrefen.CWW
{
    public class addDirectory2 : CWWBasePage
    {
        protected MasterPageDevices MasterPage;
        protected Gardetra.WidgetsServerControls.StyledLabel displayMessage;
        protected uc_UserCredentials m_userCredentials;
        protected System.Web.UI.WebControls.Table tblAddDirectory;
        protected System.Web.UI.WebControls.CustomValidator validIncludedDirectories;
        protected System.Web.UI.WebControls.TextBox txtManualDirectoryEntry;
        protected System.Web.UI.WebControls.CustomValidator validManualDirectoryEntry;
        protected Gardetra.WidgetsServerControls.StyledButton imageButtonManual;
        protected System.Web.UI.WebControls.CustomValidator validButtonManual;
        protected System.Web.UI.WebControls.ListBox lstIncludedDirectories;
        protected System.Web.UI.WebControls.CustomValidator validAvailableDirectories;
        protected System.Web.UI.WebControls.ListBox lstAvailableDirectories;
        protected Gardetra.WidgetsServerControls.StyledButton imageButtonAvailableAdd;
        protected System.Web.UI.WebControls.CustomValidator validButtonAvailableAdd;
        protected Gardetra.WidgetsServerControls.StyledButton imageButtonIncludedDelete;
        protected Gardetra.WidgetsServerControls.BoundBox_Foot_Note note_ADQueryInProgressNote;
        protected Gardetra.WidgetsServerControls.ButtonContainer bcAddBack;
        protected Gardetra.WidgetsServerControls.StyledButton btnBack;
        protected System.Web.UI.WebControls.Table tblDeleteDirectory;
        protected Gardetra.WidgetsServerControls.StyledLabel labelDeleteMessage1;
        protected Gardetra.WidgetsServerControls.StyledButton btnConfirmDelete;
        protected Gardetra.WidgetsServerControls.StyledButton btnCancel;

        Discovery.IDiscovery m_objDisc;
        protected bool m_blDelete;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            m_objDisc = CWWLib.Common.getDiscovery();
            checkDiscoveryService(ref m_objDisc);
            // The form posts back to an encrypted form of the current URL, keeping query values
            // such as doingQuery out of plain view.
            Form.Action = WelriVex.EncodeQueryStringModule.Encrypt(Request.Url.ToString());
            if (!IsPostBack)
            {
                int doingQuery = 0;
                if (Request.QueryString["doingQuery"] != null)
                {
                    if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(out doingQuery, Request.QueryString["doingQuery"]))
                    {
                        displayMessage.Text = genErrorText(LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_ADDED"), CWWLib.IconType.Info);
                    }
                }
                // On first load the credential fields are refilled from values carried through the
                // redirect after an add or delete.
                if (m_userCredentials != null)
                {
                    m_userCredentials.LoadFromHiddenFieldvariables();
                }

                Setup_Page();
            }
            else
            {
                // The info message is cleared on every postback so it shows only on the load right
                // after an add.
                displayMessage.Text = "";
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            int directoryId;
            int serverId;

            directoryId = new CWWLib.DomainsDB(GS.Dsn).getFirstDirectoryIDByOrderedDirectoryName();
            serverId = new CWWLib.ComputersDB(GS.Dsn).getFirstServerIDByOrderedServerName();

            // With both a directory and a server present the directory page wins, the same as when
            // only a directory exists.
            if (directoryId == 0 && serverId == 0)
                Response.Redirect("noServersOrDirectories.aspx?" + Request.QueryString.ToString());
            else if (directoryId == 0 && serverId != 0)
                Response.Redirect("displayServer.aspx?reloadLeft=true&serverID=" + serverId.ToString());
            else if (directoryId != 0 && serverId == 0)
                Response.Redirect("displayDirectory.aspx?reloadLeft=true&DirectoryID=" + directoryId.ToString());
            else if (directoryId != 0 && serverId != 0)
                Response.Redirect("displayDirectory.aspx?reloadLeft=true&DirectoryID=" + directoryId.ToString());

        }

        protected void Setup_Page()
        {
            int i;
            string key;
            string value;
            SortedList sortedListIncludedDirs = new SortedList();
            string methodName = "\naddDirectory2.aspx.cs: Setup_Page(): ";

            // Starts in add mode; the delete panel is shown only after a directory is selected for
            // deletion.
            EnableDlgCtrls(false);

            /// <summary>
            ///load included directories
            /// </summary>
            using (System.Data.IDataReader readerIncludedDirectories = new CWWLib.DomainsDB(GS.Dsn).getAllDirectories())
            {
                while (readerIncludedDirectories.Read())
                {
                    try
                    {
                        key = readerIncludedDirectories.GetString(readerIncludedDirectories.GetOrdinal("do_FQDN"));
                        value = readerIncludedDirectories.GetString(readerIncludedDirectories.GetOrdinal("do_WindowsName"));
                        // Keys are lower-cased FQDNs so the list sorts case-insensitively; a
                        // duplicate FQDN throws ArgumentException and is logged and skipped
                        // instead of failing the page.
                        sortedListIncludedDirs.Add(key.ToLower(), value.ToLower());

                    }
                    catch (IndexOutOfRangeException ex)
                    { CWWLib.ErrorLog.getInstance().logWarning(methodName + " included dirs " + ex.ToString()); }
                    catch (ArgumentNullException ex)
                    { CWWLib.ErrorLog.getInstance().logWarning(methodName + " included dirs " + ex.ToString()); }
                    catch (ArgumentException ex)
                    { CWWLib.ErrorLog.getInstance().logWarning(methodName + " included dirs " + ex.ToString()); }
                    catch (NotSupportedException ex)
                    { CWWLib.ErrorLog.getInstance().logWarning(methodName + " included dirs " + ex.ToString()); }
                    catch (OutOfMemoryException ex)
                    { CWWLib.ErrorLog.getInstance().logWarning(methodName + " included dirs " + ex.ToString()); }
                    catch (InvalidOperationException ex)
                    { CWWLib.ErrorLog.getInstance().logWarning(methodName + " included dirs " + ex.ToString()); }

                }//end while
            }

            //add included directories
            lstIncludedDirectories.Items.Clear();
            for (i = 0; i < sortedListIncludedDirs.Count; i++)
            {
                key = (string)sortedListIncludedDirs.GetKey(i);
                value = (string)sortedListIncludedDirs.GetByIndex(i);
                // Included items show the FQDN as text and keep the Windows name as value; the
                // delete handler looks the directory up by that value.
                lstIncludedDirectories.Items.Add(new System.Web.UI.WebControls.ListItem(SanitizerCenter.GetSafeHtmlFragment(key), SanitizerCenter.GetSafeHtmlFragment(value)));
            }

            /// <summary>
            /// Add discovered directories to available directories
            /// </summary>
            sortedListIncludedDirs.Clear();

            CWW.Discovery.ComputerDiscovery.CompDomainsCollection arr;
            bool blDiscDomainsCompleted;
            m_objDisc.GetCompDiscProperties(out arr, out blDiscDomainsCompleted);//get all domains and their properties that have been discovered    

            //insert only active directories
            for (i = 0; i < arr.Count; i++)
            {
                key = arr[i].FQDNSDomName;
                value = arr[i].DomainName;
                // Only domains whose Active Directory flag is ENABLED are offered; disabled and
                // unknown states are left out.
                if ((int)(Discovery.ComputerDiscovery.CompDomain.TRISTATE.ENABLED) == (int)(arr[i].ActiveDirectoryEnabled))
                {
                    try
                    {
                        sortedListIncludedDirs.Add(key.ToLower(), value.ToLower());
                    }
                    catch (ArgumentNullException ex)
                    { CWWLib.ErrorLog.getInstance().logError(ex.Message); }
                    catch (ArgumentException ex)
                    { CWWLib.ErrorLog.getInstance().logError(ex.Message); }
                    catch (NotSupportedException ex)
                    { CWWLib.ErrorLog.getInstance().logError(ex.Message); }
                    catch (OutOfMemoryException ex)
                    { CWWLib.ErrorLog.getInstance().logError(ex.Message); }
                    catch (InvalidOperationException ex)
                    { CWWLib.ErrorLog.getInstance().logError(ex.Message); }

                }//end if  
            }//end for loop

            //add available directories
            lstAvailableDirectories.Items.Clear();
            for (i = 0; i < sortedListIncludedDirs.Count; i++)
            {
                key = (string)sortedListIncludedDirs.GetKey(i);
                value = (string)sortedListIncludedDirs.GetByIndex(i);

                lstAvailableDirectories.Items.Add(new System.Web.UI.WebControls.ListItem(key, value));
            }
            // The "none" placeholder is added only once discovery has finished; while it is still
            // running the list stays empty and the in-progress note is shown.
            if (0 == sortedListIncludedDirs.Count)
            {
                if (blDiscDomainsCompleted)
                {
                    lstAvailableDirectories.Items.Add(new System.Web.UI.WebControls.ListItem(LangObject.getString(LangID, "SDE_NONE"), "***"));
                }
            }

            string title = LangObject.getString(LangID, "SDE_ADD_DELETE_ACTIVE");
            // While discovery is incomplete the title carries a partial-results warning.
            if (false == blDiscDomainsCompleted)
            {
                title += "<br>" + genErrorText(LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_PARTITION"), CWWLib.IconType.Warning);
                note_ADQueryInProgressNote.Visible = true;
            }
            MasterPage.Title = title;
            UtilityDump();
        }

        /// <summary>
        ///   Validates the DumpAD query string parameter.
        /// </summary>
        protected void UtilityDump()
        {
            if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["DumpAD"], DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
            {
                
                string tmp = Request.QueryString["DumpAD"];
                
            }
        }

        /// <summary>
        ///   Handles the Add or Save button clicks
        /// </summary>
        protected void imageButtonManual_onclick(object sender, System.EventArgs e)
        {
            String strDirectoryName = string.Empty;

            // Input that fails validation leaves the name empty, so it is reported as a missing
            // name below instead of being passed on.
            if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(txtManualDirectoryEntry.Text.Trim(), DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
            {
                strDirectoryName = txtManualDirectoryEntry.Text.Trim().ToLower();
            }

            // Credential errors are shown by the credentials control itself, so the name checks
            // are skipped.
            if (!m_userCredentials.ValidateUserInput())
                return;

            // Reset first so a failure from an earlier postback does not stick once the input is
            // good.
            validManualDirectoryEntry.IsValid = true;// assume user has good input, and if not, user feedback provided later

            if (0 == strDirectoryName.Length)
            {
                validManualDirectoryEntry.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_NAME"), CWWLib.IconType.Alert);
                validManualDirectoryEntry.IsValid = false;
                return;
            }
            else
            {
                CommonAdd(strDirectoryName, validManualDirectoryEntry);
            }
        }

        /// <summary>
        ///   Handles adding Managed Directory for CommonAdd
        /// </summary>
        protected void CommonAdd(String strAdName, System.Web.UI.WebControls.CustomValidator validator)
        {
            String errorText;
            String strDisplayName;
            String strDisplayID;
            int errorCode;

            var directories = new CWWLib.Domains(GS);
            Discovery.CWWDB.UserCredentialsInfo sCredInfo = m_userCredentials.LoadToUserCredentialsObject();
            directories.AddDirectory(strAdName, sCredInfo, out strDisplayName, out strDisplayID, out errorText, out errorCode);

            // For managed LDAP the result is reported through SetError, which always marks the
            // manual-entry validator, even when the add came from the available list.
            if (Discovery.CWWDB.AuthTypesEnum.MANAGED_LDAP == directories.userInfo.AuthType)
            {
                // Code 4104 is passed to the credentials control so the message appears beside the
                // credential fields instead of the directory validator.
                if (4104 == errorCode)
                {
                    m_userCredentials.DisplayErrorString(errorCode, errorText);
                    return;
                }
                // Only positive codes count as failures; zero or negative falls through to logging
                // and redirect.
                if (errorCode > 0)
                {
                    SetError(errorCode, errorText);
                    return;
                }
                else
                {
                    CWWLib.ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES",
                        "SDE_DIRECTORY_ADDED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                    // doingQuery=1 makes the reloaded page show the "directory added" info
                    // message; the credential values are carried in the query string (the password
                    // in the session) so the form is refilled after the redirect.
                    Response.Redirect("addDirectory2.aspx?reloadLeft=true&directoryID=0&doingQuery=1" + m_userCredentials.LoadToHiddenFieldvariables());
                }
                return;
            }

            {
                if (errorCode > 0)
                {
                    validator.IsValid = false;
                    // errorText is used as a language key in this branch, so AddDirectory is
                    // expected to return a string ID rather than a message.
                    validator.ErrorMessage = genErrorText(LangObject.getString(LangID, errorText), CWWLib.IconType.Alert);
                    return;
                }

                // The new item is inserted and the list re-sorted, but the redirect below discards
                // this work and reloads the list from the database.
                lstIncludedDirectories.Items.Add(new System.Web.UI.WebControls.ListItem(strDisplayName, strDisplayID));
                int i;
                SortedList sortedListIncludedDirs = new SortedList();
                for (i = 0; i < lstIncludedDirectories.Items.Count; i++)
                {
                    if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(lstIncludedDirectories.Items[i].Text, DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
                    {
                        // SortedList throws on a duplicate key, so two items with the same text
                        // would raise an exception here.
                        sortedListIncludedDirs.Add(lstIncludedDirectories.Items[i].Text, lstIncludedDirectories.Items[i].Text);
                    }
                }
                lstIncludedDirectories.Items.Clear();
                for (i = 0; i < sortedListIncludedDirs.Count; i++)
                {
                    lstIncludedDirectories.Items.Add(new System.Web.UI.WebControls.ListItem(
                        (string)sortedListIncludedDirs.GetKey(i), (string)sortedListIncludedDirs.GetByIndex(i)));
                }

                CWWLib.ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES",
                    "SDE_DIRECTORY_ADDED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                Response.Redirect("addDirectory2.aspx?reloadLeft=true&directoryID=0&doingQuery=1" + m_userCredentials.LoadToHiddenFieldvariables());
            }
        }


        /// <summary>
        ///   Handles setting the page to display error
        /// </summary>
        protected void SetError(int errorCode, string error)
        {
            // The code is mapped to a language key, falling back to SDE_UNKNOWN_ERROR_ADDING; any
            // extra detail is appended after a space before the result is localised again.
            string errorText = getString(Obrefen.CWW.CWWLib.Common.getStringEnumFromErrorCode(errorCode, "SDE_UNKNOWN_ERROR_ADDING"));
            if (error.Length > 0)
            {
                errorText += " " + error;
            }

            validManualDirectoryEntry.IsValid = false;
            validManualDirectoryEntry.ErrorMessage = genErrorText(LangObject.getString(LangID, errorText), CWWLib.IconType.Alert);
        }

        protected void EnableDlgCtrls(bool blDelete)
        {
            tblDeleteDirectory.Visible = blDelete;
            // The add and delete tables are always shown one at a time.
            tblAddDirectory.Visible = !tblDeleteDirectory.Visible;
            m_blDelete = blDelete;
        }

#region Available Directories

        /// <summary>
        ///   Handles the Add button click (for available directories)
        /// </summary>
        protected void imageButtonAvailableAdd_onclick(object sender, System.EventArgs e)
        {
            if (!m_userCredentials.ValidateUserInput()) return;

            //no user info, but directories is returned
            if ((1 == lstAvailableDirectories.Items.Count) && (lstAvailableDirectories.Items[0].Value.Equals("***")))
            {
                //nothing to do
                return;
            }

            int selectedIndex = lstAvailableDirectories.SelectedIndex;
            validAvailableDirectories.IsValid = true; // assume user has good input, and if not, user feedback provided later

            if (-1 == selectedIndex)
            {
                validAvailableDirectories.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECT_ENTRY_ADD"), CWWLib.IconType.Alert);
                validAvailableDirectories.IsValid = false;
                return;
            }
            else
            {
                String strDirectoryName = String.Empty;
                String strValue = String.Empty;
                // A name that fails validation stays empty, and CommonAdd is then called with an
                // empty name.
                if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(lstAvailableDirectories.Items[selectedIndex].Text, DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
                {
                    strDirectoryName = lstAvailableDirectories.Items[selectedIndex].Text;
                }
                if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(lstAvailableDirectories.Items[selectedIndex].Value, DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
                {
                    strValue = lstAvailableDirectories.Items[selectedIndex].Value;
                }
                CommonAdd(strDirectoryName, validAvailableDirectories);
            }
        }
#endregion

#region Included Directories

        /// <summary>
        ///   Handles the Delete button click (for included directories)
        /// </summary>
        protected void imageButtonIncludedDelete_onclick(object sender, System.EventArgs e)
        {
            string selectedDirName = string.Empty;
            validIncludedDirectories.IsValid = true; // assume user has good input, and if not, user feedback provided later

            if (-1 == lstIncludedDirectories.SelectedIndex)
            {
                validIncludedDirectories.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECT_ENTRY_DELETE"), CWWLib.IconType.Alert);
                validIncludedDirectories.IsValid = false;
                return;
            }
            else
            {
                //present confirmed delete page with selected directory to delete
                m_userCredentials.Visible = false;
                // Switches to the confirm panel and sets m_blDelete; the add table is hidden while
                // it is shown.
                EnableDlgCtrls(true);
                // The confirm text and title are set only when the item text passes validation;
                // otherwise the delete panel shows its default label.
                if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(lstIncludedDirectories.Items[lstIncludedDirectories.SelectedIndex].Text, DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
                {
                    MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_ACTIVE_DIRECTORY1") + ": " + lstIncludedDirectories.Items[lstIncludedDirectories.SelectedIndex].Text;
                    selectedDirName = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_ACTIVE");
                    selectedDirName = selectedDirName.Replace("%s", "<br><br>" + lstIncludedDirectories.Items[lstIncludedDirectories.SelectedIndex].Text);
                    labelDeleteMessage1.Text = selectedDirName;
                }
                // Only the index is kept across the confirm round trip; the confirm handler reads
                // the list item at this position.
                this.ViewState.Add("SelectedIndex", lstIncludedDirectories.SelectedIndex);
            }
        }

        protected void btnConfirmDelete_Click(object sender, EventArgs e)
        {
            //remove selected from database
            string selectedDirName = string.Empty;

            // The index comes from view state saved when Delete was pressed; it relies on the
            // included list being rebuilt in the same order on this postback, otherwise a
            // different directory would be deleted.
            int selectedIndex = (int)this.ViewState["SelectedIndex"];
            if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(lstIncludedDirectories.Items[selectedIndex].Value, DM.SecurityProvider.SecurityCommon.ObjectDataType.ECODE_DIRTY))
            {
                // If the stored value fails validation the name stays empty, and the ID lookup
                // below is done with an empty name.
                selectedDirName = lstIncludedDirectories.Items[selectedIndex].Value;  // value holds real name, text holds display name
            }

            var db= new CWWLib.DomainsDB(GS.Dsn);

            // Every later removal step is keyed on this ID, so the lookup must happen before the
            // domains record is deleted.
            int directoryID = db.getManagedDirectoryIDByName(selectedDirName);

            CWWLib.Domains directories = new CWWLib.Domains(GS);
            // The domains record, directory entries, stored credentials and schedules are removed
            // as separate calls; a failure partway leaves the others in place.
            directories.deleteDomainsRecord(directoryID, CWWLib.enumDomainDiscoveryMethods.ManagedAD);
            db.ADEDeleteByDirectoryID(directoryID);
            m_userCredentials.DeleteUserCredentialsFromDatabase(directoryID);

            Obrefen.Scheduler.BradaVia sched = getScheduler();
            // Without a scheduler the record is still deleted, but its status and discovery
            // schedules are left behind.
            if (sched != null)
            {
                CWWLib.Common.DeleteSchedule(directoryID.ToString(), CWWLib.EventType.DirectoryStatus, sched);
                CWWLib.Common.DeleteSchedule(directoryID.ToString(), CWWLib.EventType.Discovery, sched);
            }

            CWWLib.ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_DIRECTORY_DELETED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

            // Redirecting rebuilds the lists from the database and ends the postback, so the
            // delete panel is not shown again on refresh.
            Response.Redirect("addDirectory2.aspx?reloadLeft=true&directoryID=0" + m_userCredentials.LoadToHiddenFieldvariables());
        }

        protected void btnConfirmCancel_Click(object sender, EventArgs e)
        {
            // Restores the credentials control hidden when the confirm panel was opened.
            m_userCredentials.Visible = true;
            EnableDlgCtrls(false);
            MasterPage.Title = LangObject.getString(LangID, "SDE_ADD_DELETE_ACTIVE");
        }

#endregion

        #region Web Form Designer generated code

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion

    }
}
