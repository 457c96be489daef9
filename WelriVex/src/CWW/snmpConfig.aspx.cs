using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW
{
    public partial class snmpConfig : CWWBasePage
    {

        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.TextBox new_name_textbox;
        protected System.Web.UI.WebControls.CustomValidator duplicateName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton add_button;
        protected System.Web.UI.WebControls.ListBox names_listbox;
        protected System.Web.UI.WebControls.CustomValidator emptyNames;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton delete_button;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton delete_all_button;
        protected System.Web.UI.WebControls.TextBox txtSetSNMPName;
        protected System.Web.UI.WebControls.CustomValidator duplicateSetName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAddSetName;
        protected System.Web.UI.WebControls.ListBox lstSetNames;
        protected System.Web.UI.WebControls.CustomValidator emptySetSNMPNames;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteSetName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteAllSetNames;
        protected System.Web.UI.WebControls.TextBox txtRouterName;
        protected System.Web.UI.WebControls.CustomValidator duplicateRouterName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAddRouterName;
        protected System.Web.UI.WebControls.ListBox lstRouterNames;
        protected System.Web.UI.WebControls.CustomValidator emptyRouterNames;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteRouterName;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnDeleteAllRouterNames;
        protected System.Web.UI.WebControls.TextBox txtServerCommName;
        protected System.Web.UI.WebControls.TextBox txtServerPort;
        protected System.Web.UI.WebControls.CustomValidator validServerPort;
        protected System.Web.UI.WebControls.RadioButton radDoNotRegister;
        protected System.Web.UI.WebControls.RadioButton radRegisterAll;
        protected System.Web.UI.WebControls.RadioButton radRegisterSelected;
        protected System.Web.UI.WebControls.CustomValidator validSelected;
        
        protected System.Web.UI.WebControls.TableCell tdObrefen;
        protected System.Web.UI.WebControls.CheckBox chkObrefen;
        protected System.Web.UI.WebControls.TableCell tdDell;
        protected System.Web.UI.WebControls.CheckBox chkDell;
        protected System.Web.UI.WebControls.TableCell tdEFI;
        protected System.Web.UI.WebControls.CheckBox chkEFI;
        protected System.Web.UI.WebControls.TableCell tdHP;
        protected System.Web.UI.WebControls.CheckBox chkHP;
        protected System.Web.UI.WebControls.TableCell tdIBM;
        protected System.Web.UI.WebControls.CheckBox chkIBM;
        protected System.Web.UI.WebControls.TableCell tdBrivotix;
        protected System.Web.UI.WebControls.CheckBox chkBrivotix;
        protected System.Web.UI.WebControls.TableCell tdRicoh;
        protected System.Web.UI.WebControls.CheckBox chkRicoh;
        
        protected System.Web.UI.WebControls.RadioButton rad_IntelligentTrapReception_Collect;
        protected System.Web.UI.WebControls.RadioButton rad_IntelligentTrapReception_Immediately;
        
        protected System.Web.UI.WebControls.Table Table1;
        
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
        protected System.Web.UI.WebControls.CustomValidator invalidFields;
        
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton apply_button_sn;
        
        protected System.Web.UI.WebControls.CustomValidator invalidFields1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel noteDefCommunityName;

        public snmpConfig()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        /// The vendor cells are enabled only while the register-selected option is chosen, so the
        /// manufacturer check boxes cannot be edited under the other two trap modes.
        /// </summary>
        protected void switchCheckBoxes(object sender, EventArgs e)
        {
            if (radRegisterSelected.Checked)
            {
                tdObrefen.Enabled = true;
                tdHP.Enabled = true;
                tdBrivotix.Enabled = true;
                tdEFI.Enabled = true;
                tdDell.Enabled = true;
                tdRicoh.Enabled = true;
            }
            else
            {
                tdObrefen.Enabled = false;
                tdHP.Enabled = false;
                tdBrivotix.Enabled = false;
                tdEFI.Enabled = false;
                tdDell.Enabled = false;
                tdRicoh.Enabled = false;
            }
        }

        /// <summary>
        /// Server-side check that the GET community list keeps at least one entry. It sets both
        /// args and the named validator so the message appears beside that list.
        /// </summary>
        public void ValidGetNames(Object source, ServerValidateEventArgs args)
        {
            if (names_listbox.Items.Count == 0)
            {
                args.IsValid = false;
                emptyNames.IsValid = false;
                emptyNames.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MUST_BE_LEAST"), IconType.Error);
            }
        }

        public void ValidSetNames(Object source, ServerValidateEventArgs args)
        {
            if (lstSetNames.Items.Count == 0)
            {
                args.IsValid = false;
                emptySetSNMPNames.IsValid = false;
                emptySetSNMPNames.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MUST_BE_LEAST"), IconType.Error);
            }
        }

        public void ValidRouterNames(Object source, ServerValidateEventArgs args)
        {
            if (lstRouterNames.Items.Count == 0)
            {
                args.IsValid = false;
                emptyRouterNames.IsValid = false;
                emptyRouterNames.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MUST_BE_LEAST"), IconType.Error);
            }
        }

        public void ValidTrapPort(Object source, ServerValidateEventArgs args)
        {
            int serverPort = 0;
            try
            {
                // Only a value that parses and is zero or negative is flagged in this branch.
                // Input that does not parse is only caught if ValidateRequestData throws.
                if (SecurityCommon.ValidateRequestData(out serverPort, txtServerPort.Text) && serverPort <= 0)
                {
                    args.IsValid = false;
                    validServerPort.IsValid = false;
                    validServerPort.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SERVER_PORT_MUST"), IconType.Error);
                }
            }
            catch
            {
                args.IsValid = false;
                validServerPort.IsValid = false;
                validServerPort.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SERVER_PORT_MUST"), IconType.Error);
            }

        }

        public void ValidManufacturerSelection(Object source, ServerValidateEventArgs args)
        {
            // Choosing "register selected" with no manufacturer ticked gives a mask of 0, and that
            // is rejected here.
            if (radRegisterSelected.Checked && GetSelectedTrapManufacturers() == 0)
            {
                args.IsValid = false;
                validSelected.IsValid = false;
                validSelected.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_REGISTERING_TRAPS_SPECIFIC"), IconType.Error);
            }
        }

        /// <summary>
        /// Builds the manufacturer bit mask that is stored in gs_trapSelectedManf: Obrefen 1, HP 2,
        /// Brivotix 8, EFI 16, Dell 32, Ricoh 64. Bit 4 is never set here. For example, HP plus Dell
        /// gives 2 | 32 = 34. The bit values must match the ones Setup_Page tests when it reads the
        /// mask back.
        /// </summary>
        private int GetSelectedTrapManufacturers()
        {
            int flags = 0;
            if (chkObrefen.Checked) { flags |= 1; }
            if (chkHP.Checked) { flags |= 2; }
            if (chkBrivotix.Checked) { flags |= 8; }
            if (chkEFI.Checked) { flags |= 16; }
            if (chkDell.Checked) { flags |= 32; }
            if (chkRicoh.Checked) { flags |= 64; }

            return flags;
        }

        /// <summary>
        /// CommandName picks which of the three lists is cleared. An unrecognised command falls
        /// back to the GET list.
        /// </summary>
        protected void delete_all_button_click(System.Object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            ListBox listBox = names_listbox;
            if (e.CommandName == "getSNMP")
            {
                listBox = names_listbox;
            }
            else if (e.CommandName == "setSNMP")
            {
                listBox = lstSetNames;
            }
            else if (e.CommandName == "router")
            {
                listBox = lstRouterNames;
            }
            if (listBox != null)
            {
                listBox.Items.Clear();
            }
        }

        /// <summary>
        /// CommandName picks the list and the validator used for its error message, in the same way
        /// as add_button_click.
        /// </summary>
        protected void delete_button_click(System.Object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            ListBox listBox = names_listbox;
            CustomValidator validator = emptyNames;
            if (e.CommandName == "getSNMP")
            {
                listBox = names_listbox;
                validator = emptyNames;
            }
            else if (e.CommandName == "setSNMP")
            {
                listBox = lstSetNames;
                validator = emptySetSNMPNames;
            }
            else if (e.CommandName == "router")
            {
                listBox = lstRouterNames;
                validator = emptyRouterNames;
            }
            if (listBox.SelectedIndex != -1)
            {
                string listItemText = string.Empty;
                string listItemValue = string.Empty;
                if (SecurityCommon.ValidateRequestData(listBox.SelectedItem.Text, SecurityCommon.ObjectDataType.jsonString))
                {
                    listItemText = listBox.SelectedItem.Text;
                }
                if (SecurityCommon.ValidateRequestData(listBox.SelectedItem.Value, SecurityCommon.ObjectDataType.jsonString))
                {
                    listItemValue = listBox.SelectedItem.Value;
                }
                // Remove matches an item by both text and value. If either fails the jsonString
                // check, it is replaced with an empty string, no item matches, and nothing is
                // removed.
                listBox.Items.Remove(new ListItem(listItemText, listItemValue));
            }
            else
            {
                if (validator != null)
                {
                    validator.IsValid = false;
                    validator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECT_ENTRY_DELETE"), IconType.Error);
                }
            }
        }

        /// <summary>
        /// Compares against item Values. An empty name is first mapped to the blank-name marker
        /// value, so adding a second blank entry counts as a duplicate.
        /// </summary>
        private bool isDuplicateName(string name, ListBox lstName)
        {
            bool result = false;
            for (int i = 0; i < lstName.Items.Count && !result; i++)
            {
                if (name == "") { name = "__xrxSNMPCommunityString"; }
                // Values that fail the jsonString check are skipped, so they can never be reported
                // as duplicates.
                if (SecurityCommon.ValidateRequestData(lstName.Items[i].Value.ToString(), SecurityCommon.ObjectDataType.jsonString))
                {
                    if (name.Equals(lstName.Items[i].Value.ToString()))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        protected void add_button_click(object sender, CommandEventArgs e)
        {
            ListBox listBox = names_listbox;
            TextBox txtBox = new_name_textbox;
            CustomValidator validator = duplicateName;
            if (e.CommandName == "getSNMP")
            {
                listBox = names_listbox;
                txtBox = new_name_textbox;
                validator = duplicateName;
            }
            else if (e.CommandName == "setSNMP")
            {
                listBox = lstSetNames;
                txtBox = txtSetSNMPName;
                validator = duplicateSetName;
            }
            else if (e.CommandName == "router")
            {
                listBox = lstRouterNames;
                txtBox = txtRouterName;
                validator = duplicateRouterName;
            }
            // The display text and the stored value are decoded separately. The text copy has its
            // backslashes quadrupled, the way Setup_Page renders loaded names, while the value
            // keeps the name as it will be written.
            string encodedCommunityText = String.Empty;
            string communityTextValue = String.Empty;
            if (SecurityCommon.ValidateRequestData(txtBox.Text.Trim(), SecurityCommon.ObjectDataType.jsonString))
            {
                if (encodedCommunityText != null)
                {
                    encodedCommunityText = UnEscape(txtBox.Text.Trim(), true);
                    communityTextValue = UnEscape(txtBox.Text.Trim(), false);
                }
            }
            // The duplicate test uses the text-form string, but the list entries are compared by
            // Value. For a name containing a backslash the two differ, so that case is not caught
            // here.
            if (!isDuplicateName(encodedCommunityText, listBox))
            {
                if (encodedCommunityText.Length > 0)
                {
                    if (listBox != null)
                    {
                        listBox.Items.Add(new ListItem(encodedCommunityText, communityTextValue));
                    }
                    txtBox.Text = "";
                }
                else
                {
                    // Empty or rejected input adds the localized blank-name entry with the marker
                    // value. The textbox is left as typed.
                    if (listBox != null)
                    {
                        listBox.Items.Add(new ListItem(WebUtility.HtmlDecode(LangObject.getString(LangID, "SDE_BLANK_NAME")), "__xrxSNMPCommunityString"));
                    }
                }
            }
            else
            {
                if (validator != null)
                {
                    validator.IsValid = false;
                    validator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_COMMUNITY_NAME_ALREADY"), IconType.Error);
                }
            }

            // Resets and reruns page validation after the list has changed, so the "list must not
            // be empty" validators reflect the new contents.
            IsValidated = false;
            Validate();
            if (!Page.IsValid)
            {
                this.MasterPage.DisableSmartNav = true;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                Setup_Page();
                SetFocusJS(new_name_textbox);
            }
        }

        private void Setup_Page()
        {
            GS.Refresh();
            ArrayList alGetNames;
            IDiscovery ccd = CxrxDiscovery.GetCxrxDiscovery(false);
            ccd.ReadCommunityNameStrings(E_CommunityName.GET, out alGetNames);

            // An empty stored community name is shown as the localized blank label with the marker
            // value "__xrxSNMPCommunityString". Saving maps that marker back to "". Other names
            // keep the raw name as the value, with each backslash shown as four in the text.
            foreach (string communityName in alGetNames)
            {
                if (communityName == "")
                {
                    names_listbox.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_BLANK_NAME"),
                        "__xrxSNMPCommunityString"));
                }
                else
                {
                    names_listbox.Items.Add(new ListItem(communityName.Replace("\\", "\\\\\\\\"), communityName));
                }
            }
            ArrayList alSetNames;
            ccd.ReadCommunityNameStrings(E_CommunityName.SET, out alSetNames);
            foreach (string communityName in alSetNames)
            {
                if (communityName == "")
                {
                    lstSetNames.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_BLANK_NAME"),
                        "__xrxSNMPCommunityString"));
                }
                else
                {
                    lstSetNames.Items.Add(new ListItem(communityName.Replace("\\", "\\\\\\\\"), communityName));
                }
            }
            ArrayList alRouterNames;
            ccd.ReadCommunityNameStrings(E_CommunityName.ROUTERNAME, out alRouterNames);
            foreach (string communityName in alRouterNames)
            {
                if (communityName == "")
                {
                    lstRouterNames.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_BLANK_NAME"),
                        "__xrxSNMPCommunityString"));
                }
                else
                {
                    lstRouterNames.Items.Add(new ListItem(communityName.Replace("\\", "\\\\\\\\"), communityName));
                }
            }

            string sTrapHostName;
            int serverPort;
            ccd.GetTrapParameters(out sTrapHostName, out serverPort);

            txtServerCommName.Text = sTrapHostName;
            txtServerPort.Text = serverPort.ToString();

            // A stored trap selection outside these three values leaves all three radio buttons
            // unchecked.
            switch ((TrapSelectionType)GS.gs_trapSelection)
            {
                case TrapSelectionType.DO_NOT_REGISTER_TRAPS:
                    radDoNotRegister.Checked = true;
                    break;
                case TrapSelectionType.REGISTER_ALL_TRAPS:
                    radRegisterAll.Checked = true;
                    break;
                case TrapSelectionType.REGISTER_SELECTED_MFGS:
                    radRegisterSelected.Checked = true;
                    break;
            }

            int selectedMFGs = GS.gs_trapSelectedManf;

            // Reads the mask back with the same bits that GetSelectedTrapManufacturers writes. For
            // example, 34 checks HP and Dell.
            if ((selectedMFGs & 1) > 0) { chkObrefen.Checked = true; }
            if ((selectedMFGs & 2) > 0) { chkHP.Checked = true; }
            if ((selectedMFGs & 8) > 0) { chkBrivotix.Checked = true; }
            if ((selectedMFGs & 16) > 0) { chkEFI.Checked = true; }
            if ((selectedMFGs & 32) > 0) { chkDell.Checked = true; }
            if ((selectedMFGs & 64) > 0) { chkRicoh.Checked = true; }

            // Called directly with null arguments, only to set the enabled state of the vendor
            // cells to match the radio button just restored.
            switchCheckBoxes(null, null);

           if (ccd.GetIntelligentTrapReceptionDelay() == true)
            {
                rad_IntelligentTrapReception_Collect.Checked = true;
                rad_IntelligentTrapReception_Immediately.Checked = false;
            }
            else
            {
                rad_IntelligentTrapReception_Collect.Checked = false;
                rad_IntelligentTrapReception_Immediately.Checked = true;
            }
            string species;
            if (GS.CWWPro)
            {
                species = getString("SDE_OBREFEN_DEVICE_MANAGER2");
            }
            else
            {                
            	species = getString("SDE_CENTREWARE_WEB");               
            }
            ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)noteDefCommunityName).Text = "[1] " + string.Format(LangObject.getString(LangID, "SDE_DEFAULT_COMMUNITY_NAME1"), species);
        }

        protected void Page_Init(System.Object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion


        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Administration/toolAdmin.aspx");
        }

        /// <summary>
        /// Saves everything and returns to the admin tool page. apply_button_sn_Click does the same
        /// work but stays on this page.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;

            if (Page.IsValid)
            {
                // Apply() runs before this page's own settings are written.
                Apply();
                ArrayList alNames = new ArrayList();
                ArrayList alSetNames = new ArrayList();
                ArrayList alRouterNames = new ArrayList();

                // Rebuilds each stored list from the item Values. The blank marker becomes "", and
                // values failing the jsonString check are dropped silently rather than saved.
                if (names_listbox.Items.Count > 0)
                {
                    for (int i = 0; i < names_listbox.Items.Count; i++)
                    {
                        if (names_listbox.Items[i].Value == "__xrxSNMPCommunityString")
                        {
                            alNames.Add("");
                        }
                        else
                        {
                            if (SecurityCommon.ValidateRequestData(names_listbox.Items[i].Value, SecurityCommon.ObjectDataType.jsonString))
                            {
                                alNames.Add(names_listbox.Items[i].Value);
                            }
                        }
                    }
                }
                if (lstSetNames.Items.Count > 0)
                {
                    for (int i = 0; i < lstSetNames.Items.Count; i++)
                    {
                        if (lstSetNames.Items[i].Value == "__xrxSNMPCommunityString")
                        {
                            alSetNames.Add("");
                        }
                        else
                        {
                            if (SecurityCommon.ValidateRequestData(lstSetNames.Items[i].Value, SecurityCommon.ObjectDataType.jsonString))
                            {
                                alSetNames.Add(lstSetNames.Items[i].Value);
                            }
                        }
                    }
                }
                if (lstRouterNames.Items.Count > 0)
                {
                    for (int i = 0; i < lstRouterNames.Items.Count; i++)
                    {
                        if (lstRouterNames.Items[i].Value == "__xrxSNMPCommunityString")
                        {
                            alRouterNames.Add("");
                        }
                        else
                        {
                            if (SecurityCommon.ValidateRequestData(lstRouterNames.Items[i].Value, SecurityCommon.ObjectDataType.jsonString))
                            {
                                alRouterNames.Add(lstRouterNames.Items[i].Value);
                            }
                        }
                    }
                }

                int serverPort = 0;
                int trap = (int)TrapSelectionType.DO_NOT_REGISTER_TRAPS;
                int flags = 0;

                if (radDoNotRegister.Checked)
                {
                    trap = (int)TrapSelectionType.DO_NOT_REGISTER_TRAPS;
                }
                else if (radRegisterAll.Checked)
                {
                    trap = (int)TrapSelectionType.REGISTER_ALL_TRAPS;
                }
                else if (radRegisterSelected.Checked)
                {
                    trap = (int)TrapSelectionType.REGISTER_SELECTED_MFGS;
                    flags = GetSelectedTrapManufacturers();
                }

                IDiscovery ccd = CxrxDiscovery.GetCxrxDiscovery(false);

                ccd.WriteCommunityNameStrings(E_CommunityName.GET, alNames);
                ccd.WriteCommunityNameStrings(E_CommunityName.SET, alSetNames);
                ccd.WriteCommunityNameStrings(E_CommunityName.ROUTERNAME, alRouterNames);

                // Trap host and port are written only when both pass their checks. Otherwise the
                // previous trap parameters stay, while the other settings on the page are still
                // saved.
                if (SecurityCommon.ValidateRequestData(txtServerCommName.Text, SecurityCommon.ObjectDataType.jsonString) &&
                    SecurityCommon.ValidateRequestData(out serverPort, txtServerPort.Text))
                    {
                        ccd.SetTrapParameters(txtServerCommName.Text, serverPort);
                    }

                ccd.SetIntelligentTrapReceptionDelay(rad_IntelligentTrapReception_Collect.Checked);
                // The manufacturer mask is saved as 0 unless "register selected" is chosen, so
                // switching mode clears any earlier vendor selection.
                GS.gs_trapSelection = trap;
                GS.gs_trapSelectedManf = flags;

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_SNMP", "SDE_SNMP_SETTINGS_UPDATED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                Response.Redirect("~/Administration/toolAdmin.aspx");
            }
        }

        /// <summary>
        /// Same save sequence as btnSave_Click but without the redirect. Any change made here must
        /// also be made there.
        /// </summary>
        protected void apply_button_sn_Click(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;

            if (Page.IsValid)
            {
                Apply();
                ArrayList alNames = new ArrayList();
                ArrayList alSetNames = new ArrayList();
                ArrayList alRouterNames = new ArrayList();

                if (names_listbox.Items.Count > 0)
                {
                    for (int i = 0; i < names_listbox.Items.Count; i++)
                    {
                        if (names_listbox.Items[i].Value == "__xrxSNMPCommunityString")
                        {
                            alNames.Add("");
                        }
                        else
                        {
                            if (SecurityCommon.ValidateRequestData(names_listbox.Items[i].Value, SecurityCommon.ObjectDataType.jsonString))
                            {
                                alNames.Add(names_listbox.Items[i].Value);
                            }
                        }
                    }
                }
                if (lstSetNames.Items.Count > 0)
                {
                    for (int i = 0; i < lstSetNames.Items.Count; i++)
                    {
                        if (lstSetNames.Items[i].Value == "__xrxSNMPCommunityString")
                        {
                            alSetNames.Add("");
                        }
                        else
                        {
                            if (SecurityCommon.ValidateRequestData(lstSetNames.Items[i].Value, SecurityCommon.ObjectDataType.jsonString))
                            {
                                alSetNames.Add(lstSetNames.Items[i].Value);
                            }
                        }
                    }
                }
                if (lstRouterNames.Items.Count > 0)
                {
                    for (int i = 0; i < lstRouterNames.Items.Count; i++)
                    {
                        if (lstRouterNames.Items[i].Value == "__xrxSNMPCommunityString")
                        {
                            alRouterNames.Add("");
                        }
                        else
                        {
                            if (SecurityCommon.ValidateRequestData(lstRouterNames.Items[i].Value, SecurityCommon.ObjectDataType.jsonString))
                            {
                                alRouterNames.Add(lstRouterNames.Items[i].Value);
                            }
                        }
                    }
                }

                int serverPort = 0;
                int trap = (int)TrapSelectionType.DO_NOT_REGISTER_TRAPS;
                int flags = 0;

                if (radDoNotRegister.Checked)
                {
                    trap = (int)TrapSelectionType.DO_NOT_REGISTER_TRAPS;
                }
                else if (radRegisterAll.Checked)
                {
                    trap = (int)TrapSelectionType.REGISTER_ALL_TRAPS;
                }
                else if (radRegisterSelected.Checked)
                {
                    trap = (int)TrapSelectionType.REGISTER_SELECTED_MFGS;
                    flags = GetSelectedTrapManufacturers();
                }

                IDiscovery ccd = CxrxDiscovery.GetCxrxDiscovery(false);

                ccd.WriteCommunityNameStrings(E_CommunityName.GET, alNames);
                ccd.WriteCommunityNameStrings(E_CommunityName.SET, alSetNames);
                ccd.WriteCommunityNameStrings(E_CommunityName.ROUTERNAME, alRouterNames);

                if (SecurityCommon.ValidateRequestData(out serverPort, txtServerPort.Text) && SecurityCommon.ValidateRequestData(txtServerCommName.Text, SecurityCommon.ObjectDataType.jsonString))
                {
                    ccd.SetTrapParameters(txtServerCommName.Text, serverPort);
                }
                ccd.SetIntelligentTrapReceptionDelay(rad_IntelligentTrapReception_Collect.Checked);
                GS.gs_trapSelection = trap;
                GS.gs_trapSelectedManf = flags;

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_SNMP", "SDE_SNMP_SETTINGS_UPDATED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }
        }

        /// <summary>
        /// Returns null for null input. Otherwise isTextValue chooses between the display form
        /// (backslashes quadrupled) and the stored value form.
        /// </summary>
        public static String UnEscape(String EncodedHTML, Boolean isTextValue)
        {
            if (EncodedHTML == null) { return null; }

            return JavaScriptStringDecode(EncodedHTML, isTextValue);
        }

        private static string JavaScriptStringDecode(string encodedString, Boolean isTextValue)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\\[uU]([0-9A-F]{4})");
            String originalString = encodedString.Replace(@"\'", "'").Replace("\\\"", "\"").Replace(@"\/", "/").Replace(@"\t", "\t").Replace(@"\n", "\n");

            if (isTextValue)
            {
                originalString = originalString.Replace(@"\", @"\\\\");
            }
            originalString = regex.Replace(originalString, match => ((char)Int32.Parse(match.Value.Substring(2), NumberStyles.HexNumber)).ToString(CultureInfo.InvariantCulture));

            return originalString;
        }
    }
}
