using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class FieldMapping : CWWBaseControl
    {
        private const string BlankItem = " ";

        private List<String> pnames;

        private int labelWidth;
        private string controlCssClass;
        private string dropDownListCssClass;
        private string contentPanelCssClass;
        private int dropDownListWidth;
        private List<LabeledDropDownList> dropDowns;
        private List<LabeledDropDownList> customFieldDdls = new List<LabeledDropDownList>();
        private Dictionary<String, String> customFieldMap = new Dictionary<String, String>();

        private bool refreshFlag;

        private Dictionary<CustomerField, String> fieldMap;        

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetupPage();
            }

            if (IsTestMode)
            {
                // The generated function text is encoded as a JavaScript string before
                // registration.
                string script = HttpUtility.JavaScriptStringEncode(DisplayModeUpdateJavascript());
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "DisplayModeUpdateJavascript", script, true);
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The custom chargeback dropdowns are created here, in Init. They must exist before
            // view state and postback data are loaded, or their items and selections would not be
            // restored. Filling also happens here so the posted values can match existing items.
            CreateChargebackCodeDropdowns();
            FillFieldMappingDdls();                   
        }

        /// <summary>
        /// Selections are applied in PreRender, after Refresh or Save may have rebuilt the lists,
        /// so the rendered selection matches the final items.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            SelectFieldMappings();
            Page.ClientScript.RegisterStartupScript(GetType(), "Disabledropdownlist", GetJavascript(), true);
            // This runs once at startup so the checkbox state matches the preselected radio button
            // before any click.
            Page.ClientScript.RegisterStartupScript(GetType(), "InitialState", "EnableDisableDropdownlist()", true);
            networkUserName.DropDownWidth = 150;
            acctUserName.DropDownWidth = 150;
        }

        public event EventHandler TestButtonClick;

        protected void TestButton_Click(object sender, EventArgs e)
        {
            // The test event is raised only when all required mappings are set.
            if(validateFieldMappings())
            {
                if (this.TestButtonClick != null)
                {
                    TestButtonClick(sender, e);
                }
            }
        }
        #region Properties
        public bool Enabled
        {
            get { return fieldMappingBox.Enabled; }
            set
            {
                // Both boxes are always switched together. The getter reports only
                // fieldMappingBox.
                fieldMappingBox.Enabled = identificationBox.Enabled = value;
            }
        }

       
        protected List<string> LdapPropertyNames
        {
            get
            {
                // A Refresh forces a new schema read even if names were cached earlier in this
                // request.
                if (pnames == null || refreshFlag)
                {
                    pnames = null;

                    var settings = new Customers(GS).GetCustomerImportLdapSettings();
                    // Returning null here, rather than an empty list, is what
                    // GetLdapPropertyNamesJson checks for.
                    if (settings.LdapServers.Count == 0)
                    {
                        return null;
                    }
                    // Each server overwrites pnames, so the last server that answers supplies the
                    // list. A server that throws leaves the previous server's names in place.
                    foreach (CustomerImportLdapServer server in settings.LdapServers)
                    {
                        var ldap = new LdapProvider(server.LdapServerName, GS);
                        try
                        {
                            if (ldap != null)
                            {
                                pnames = ldap.GetLdapSchemaPropertyNames();
                            }
                            else
                            {
                                return pnames;
                            }
                        }
                        catch (System.ArgumentException ex)
                        {
                            ErrorLog.getInstance().logError("Error in FieldMapping control getting property names:", ex);
                        }
                        catch (System.NotSupportedException ex) 
                        {
                            ErrorLog.getInstance().logError("Error in FieldMapping control getting property names:", ex);
                        }
                        catch (System.DirectoryServices.DirectoryServicesCOMException ex)
                        {
                            ErrorLog.getInstance().logError("Error in FieldMapping control getting property names:", ex);
                        }
                    }
                }
                return pnames;
            }
        }

        private bool IsXsmMap
        {
            get
            {
                return Customers.GetImportDestination(GS) == CustomerImportDestination.XSM;
            }
        }

        public bool IsDisplayMode
        {
            get;
            set;
        }

        public bool IsTestMode
        {
            // Test mode is defined by both navigation buttons being visible. Setting it shows or
            // hides them both.
            get { return this.previousButton.Visible && this.nextButton.Visible;}
            set { this.previousButton.Visible = this.nextButton.Visible = value; }
        }

        public int LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; }
        }

        public virtual string CssClass
        {
            get { return controlCssClass; }
            set
            {
                controlCssClass = value;
                fieldMappingContainer.Attributes.Add("class", value);
       
            }
        }

        public string DropDownListCssClass
        {
            get { return dropDownListCssClass; }
            set { dropDownListCssClass = value; }
        }

        public string ContentPanelCssClass
        {
            get { return contentPanelCssClass; }
            set { contentPanelCssClass = value; }
        }

        public int DropDownListWidth
        {
            get { return dropDownListWidth; }
            set { dropDownListWidth = value; }
        }

        /// <summary>
        /// The list is built once, on first access, by walking every control under fieldMappingBox.
        /// Dropdowns added to that box after this point are not included.
        /// </summary>
        public List<LabeledDropDownList> DropDownLists
        {
            get
            {
                if(dropDowns == null)
                {
                    // The initial capacity of 20 is only a sizing hint. TrimExcess releases any
                    // unused slack afterwards.
                    dropDowns = new List<LabeledDropDownList>(20);
                    FindDropDownsRecursive(fieldMappingBox);
                    dropDowns.TrimExcess();
                }

                return dropDowns; 
            }
        }

        public bool PrependDomainNameToUserName
        {
            get { return userNamePrependDomain.Checked; }
            set { userNamePrependDomain.Checked = value; }
        }

        public bool PrependDomainNameToNetworkUserName
        {
            get { return networkUserNamePrependDomain.Checked; }
            set { networkUserNamePrependDomain.Checked = value; }
        }

        public bool PrependDomainNameToAccountingUserName
        {
            get { return acctUserNamePrependDomain.Checked; }
            set { acctUserNamePrependDomain.Checked = value; }
        }

        /// <summary>
        /// True only when "restrict" is checked. If neither radio button is checked, the mode reads
        /// as unrestricted.
        /// </summary>
        public bool ChargebackUsageMode
        {
            get
            {
                  if(chargebackModeAll.Checked)
                  {
                     return false;
                  }
                  else if (chargebackModeRestrict.Checked)
                  {
                      return true;
                  }
                  return false;
            }
            // Setting false checks the "all" button, and setting true checks "restrict". Neither
            // setter clears the other button directly.
            set
            {
                switch (value)
                {
                    case true: 
                        {
                            chargebackModeRestrict.Checked = true;
                            break;
                        }
                    case false:
                        {
                            chargebackModeAll.Checked = true;
                            break;
                        }
                }
            }
        }

        public bool CreateNewChargeBackCode
        {
            get
            {
                if (createChargeBackCodeCheckbox.Checked)
                {
                    return true;
                }
                else if (chargebackModeRestrict.Checked)
                {
                    return false;
                }

                return false;
            }
            set
            {
                switch (value)
                {
                    case true:
                        {
                            createChargeBackCodeCheckbox.Checked = true;
                            break;
                        }
                    case false:
                        {
                            createChargeBackCodeCheckbox.Checked = false;
                            break;
                        }
                }
            }
        }
        #endregion
       

        public String PreviousButtonJavascript
        {
            get { return previousButton.JavaScript; }
            set { previousButton.JavaScript = value; }
        }

        public String NextButtonJavascript
        {
            get { return nextButton.JavaScript; }
            set { nextButton.JavaScript = value; }
        }

        public StyledButton PreviousButton
        {
            get { return previousButton; }
        }

        public StyledButton NextButton
        {
            get { return nextButton; }
        }

        /// <summary>
        /// Defaults to Separate when neither radio button is checked. The setter maps any unknown
        /// value to Separate as well.
        /// </summary>
        public ChargebackCodeFormat DefaulChargebackCodeFormat
        {
            get
            {

                if (mRadioSeparateChargebackFields.Checked)
                {
                    return ChargebackCodeFormat.Separate;
                }
                    else if (mRadioCombinedChargebackFields.Checked)
                    {
                        return ChargebackCodeFormat.Combined;
                    }
                    else
                    {
                        return ChargebackCodeFormat.Separate;
                    }
            }
            set
            {
                switch (value)
                {
                    case ChargebackCodeFormat.Separate:
                        {
                            mRadioSeparateChargebackFields.Checked = true;
                            break;
                        }
                    case ChargebackCodeFormat.Combined:
                        {
                            mRadioCombinedChargebackFields.Checked = true;
                            break;
                        }
                    default:
                        {
                            mRadioSeparateChargebackFields.Checked = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Returns an empty string, not "[]", when there are no names. Otherwise the result is a
        /// JSON array of {text, value} pairs with identical text and value.
        /// </summary>
        public string GetLdapPropertyNamesJson()
        {
            var ldapPropertyNames = LdapPropertyNames;
            if (ldapPropertyNames == null || ldapPropertyNames.Count == 0)
            {
                return String.Empty;
            }

            var sb = new StringBuilder();
            foreach (var p in ldapPropertyNames)
            {
                var encoded = JsonUtil.JsonEncode(p);
                // For the names "cn" and "mail" this produces
                // {"text":"cn","value":"cn"},{"text":"mail","value":"mail"}, followed by a comma
                // that is trimmed below.
                sb.AppendFormat("{{\"text\":\"{0}\",\"value\":\"{1}\"}},", encoded, encoded);
            }
            return String.Format("[{0}]", sb.ToString().TrimEnd(','));
        }

        /// <summary>
        /// Six fields are required: Enabled, last name, first name, user name, network user name
        /// and accounting user name. A dropdown whose selected value is the blank item counts as unset. Every
        /// missing field adds its own message, and all of them are checked before returning.
        /// </summary>
        public bool validateFieldMappings()
        {
            // The validator is reset first so messages from an earlier call do not accumulate.
            _FieldMappings.ErrorMessage = "";
            _FieldMappings.IsValid = true;
            if (enabled.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                _FieldMappings.ErrorMessage += genErrorText(String.Format(getString("SDE_FMTSTR_REQUIRED_FIELD"), getString("SDE_ENABLED")), IconType.Error);
                _FieldMappings.IsValid = false;
                enabled.ValidatorText = "*";
                enabled.Validator.IsValid = false;
            }
            if (lastName.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                _FieldMappings.ErrorMessage += genErrorText(String.Format(getString("SDE_FMTSTR_REQUIRED_FIELD"), getString("SDE_LAST_NAME")), IconType.Error);
                _FieldMappings.IsValid = false;
                lastName.ValidatorText = "*";
                lastName.Validator.IsValid = false;
            }
            if (firstName.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                _FieldMappings.ErrorMessage += genErrorText(String.Format(getString("SDE_FMTSTR_REQUIRED_FIELD"), getString("SDE_FIRST_NAME")), IconType.Error);
                _FieldMappings.IsValid = false;
                firstName.ValidatorText = "*";
                firstName.Validator.IsValid = false;
            }
            if (userName.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                _FieldMappings.ErrorMessage += genErrorText(String.Format(getString("SDE_FMTSTR_REQUIRED_FIELD"), getString("SDE_USER_NAME")), IconType.Error);
                _FieldMappings.IsValid = false;
                userName.ValidatorText = "*";
                userName.Validator.IsValid = false;
            }
            if (networkUserName.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                _FieldMappings.ErrorMessage += genErrorText(String.Format(getString("SDE_FMTSTR_REQUIRED_FIELD"), getString("SDE_NETWORK_USER_NAME")), IconType.Error);
                _FieldMappings.IsValid = false;
                networkUserName.ValidatorText = "*";
                networkUserName.Validator.IsValid = false;
            }
            if (acctUserName.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                _FieldMappings.ErrorMessage += genErrorText(String.Format(getString("SDE_FMTSTR_REQUIRED_FIELD"), getString("SDE_ACCOUNTING_USER_NAME")), IconType.Error);
                _FieldMappings.IsValid = false;
                acctUserName.ValidatorText = "*";
                acctUserName.Validator.IsValid = false;
            }
            
            return _FieldMappings.IsValid;
          
        }
        

        public string JavaScript_setEnabled()
        {
            return fieldMappingBox.JavaScript_setEnabled(); 
        }

        public string JavaScript_setDisabled()
        {
            return fieldMappingBox.JavaScript_setDisabled();
        }

        /// <summary>
        /// Refresh refills the lists and then raises refreshFlag. The flag makes later reads of the
        /// mapping cache and the schema names go back to storage and LDAP.
        /// </summary>
        public void Refresh()
        {
            this.FillFieldMappingDdls();
            this.refreshFlag = true;
        }

        private void FindDropDownsRecursive(Control cntl)
        {
            if (cntl is LabeledDropDownList)
            {
                dropDowns.Add((LabeledDropDownList)cntl);
            }

            foreach (Control child in cntl.Controls)
            {
                FindDropDownsRecursive(child);
            }
        }

        /// <summary>
        /// SetupPage runs only on the first load. Visibility and text set here persist across
        /// postbacks through view state.
        /// </summary>
        private void SetupPage()
        {
            FormatFieldMappingDropdowns();

            // turn off check boxes and test button when not in editable mode
            userNamePrependDomain.Visible = !IsDisplayMode;
            networkUserNamePrependDomain.Visible = !IsDisplayMode;
            acctUserNamePrependDomain.Visible = !IsDisplayMode;
            testButton.Visible = !IsDisplayMode;
            fieldMappingNote.Visible = !IsDisplayMode;

            // collapse option depends on test mode
            fieldMappingBox.Type = IsTestMode ? CollapseType.None : CollapseType.Open;


            // Hide new XSM fields if we are creating users ldap service
            identificationUserName.Visible = IsXsmMap;
            description.Visible = IsXsmMap;
            contactInfoBox.Visible = IsXsmMap;
            mailingAddrBox.Visible = IsXsmMap;
            defaultChargebackBox.Visible = IsXsmMap;

            footNote2.Text = "[2] "+ getString("SDE_FIELDS_INTERPRETED_USING");

            chargebackModeAll.Attributes.Add("onclick", "EnableDisableDropdownlist()");
            chargebackModeRestrict.Attributes.Add("onclick", "EnableDisableDropdownlist()");


            // Outside test mode the saved mappings are preselected here. In test mode the
            // chargeback layout is fixed to the stored format instead.
            if (IsTestMode == false)
            {
                SelectFieldMappings();
            }
            else
            {
                SetupMappingTestMode();
            }
            if (IsTestMode)
            {
                BoundBox_Body3.Visible = false;
                mBoundBoxHeadRestricted.Visible = false;
                footNote2.Visible = false;
            }

            // XSM imports also count the default chargeback code as a restricted code, so the
            // heading says so.
            if(IsXsmMap)
            {
                mBoundBoxHeadRestricted.Text = getString("SDE_RESTRICTED_CHARGEBACK_CODES2")+" (" + getString("SDE_INCLUDES_DEFAULT_CHARGEBACK") + ")";
            }

            restrictedChargebackCodesPINs.LabelText = getString("SDE_CHARGEBACK_CODES_PINS") + " [2]";
            }


        private void SetupMappingTestMode() //hide the default chargeback code mapping fields on Filtering Settings - test mode
        {
            bool isCombinedDefaultChargebackCode = true;

            Customers cust = new Customers(GS);
            // A stored format of null is treated as Separate.
            ChargebackCodeFormat backCodeFormat = (ChargebackCodeFormat)(cust.GetCustomerImportLdapSettings().DefaulChargebackCodeFormat ?? (int)ChargebackCodeFormat.Separate);
            switch (backCodeFormat)
            {
                case ChargebackCodeFormat.Separate:
                    {
                        isCombinedDefaultChargebackCode = false;
                        break;
                    }
                case ChargebackCodeFormat.Combined:
                    {
                        isCombinedDefaultChargebackCode = true;
                        break;
                    }
                default:
                    {
                        isCombinedDefaultChargebackCode = false;
                        break;
                    }
            }

            // In test mode only the block for the stored format stays visible, and the format
            // radio buttons are hidden so the choice cannot be changed.
            if (isCombinedDefaultChargebackCode)
            {
                mDivSeparateChargebackFields.Visible = false;
                defaultChargebackPin.Visible = false;
                StyledLabel1.Visible = false;
            }
            else
            {
                combinedChargebackCodePin.Visible = false;
                StyledLabel2.Visible = false;
            }

            mRadioSeparateChargebackFields.Visible = false;
            mRadioCombinedChargebackFields.Visible = false;
        }


        private  void CreateChargebackCodeDropdowns()
        {
            var customFields = new Customers(GS).GetCustomerChargebackCodeFields(LangID);
            // This runs on every request, so the list is rebuilt rather than appended to. The
            // dropdowns themselves are new controls each time.
            customFieldDdls.Clear();
            foreach (var field in customFields.Values)
            {
                var dropdown = new LabeledDropDownList();
                // The ID must be the same on every request so view state and posted values bind
                // back to this dropdown. That holds because it comes only from the field label,
                // via a deterministic hash.
                dropdown.ID = CbcFieldNameDropdownListID(field);
                dropdown.LabelText = field;
                dropdown.Visible = true;

                this.mDivSeparateChargebackFields.Controls.Add(dropdown);
                customFieldDdls.Add(dropdown);
            }
        }

        /// <summary>
        /// Builds a control-ID-safe name from any field label by hex-encoding its SHA-1 hash. Each
        /// of the 20 hash bytes becomes two lowercase hex digits, so the result is always
        /// "CBCField_" followed by 40 characters. Spaces or punctuation in the label never reach
        /// the ID. The same label always yields the same name, which keeps the ID stable across
        /// postbacks.
        /// </summary>
        public string CbcFieldNameDecorated(string fieldName)
        {
            var sha1 = new SHA1CryptoServiceProvider();
            byte[] sha_1_hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(fieldName));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sha_1_hash.Length; i++)
            {
                sb.Append(sha_1_hash[i].ToString("x2"));
            }
            sha1.Clear();

            return "CBCField_" + sb.ToString();
        }

        private string CbcFieldNameDropdownListID(string fieldName)
        {
            return String.Format("ddlCustomField_{0}", CbcFieldNameDecorated(fieldName));
        }

        /// <summary>
        /// Strips only the "ddlCustomField_" prefix, so the result is the decorated
        /// "CBCField_&lt;40 hex&gt;" name, not the original label. The client-side customer object
        /// is read by that decorated name.
        /// </summary>
        private string CbcFieldNameFromDropdownID(string ddlID)
        {
            return ddlID.Replace("ddlCustomField_", string.Empty);
        }

        private void FormatFieldMappingDropdowns()
        {
            foreach (LabeledDropDownList ddl in DropDownLists)
            {
                ddl.CssClass = DropDownListCssClass;
                ddl.ContentPanelCssClass = ContentPanelCssClass;
                ddl.DropDownWidth = DropDownListWidth;
                ddl.DropDownList.IsDisplayMode = IsDisplayMode;
                ddl.LabelWidth = LabelWidth;
            }

            // set notes that appear on all drop downs
            userName.LabelNoteText = "[1]";
            networkUserName.LabelNoteText = "[1]";
        }

        private void FillFieldMappingDdls()
        {
            // Get ad properties from active directory or saved settings
            var customers = new Customers(GS);
            var settings = customers.GetCustomerImportLdapSettings();

            //find domain name to use for default
            string domainName = "";
            //find domain name from external mappings
            foreach (CustomerImportLdapServer server in settings.LdapServers)
            {
                var ldap = new LdapProvider(server.LdapServerName, GS);
                if (ldap.ActiveDirectoryTest() == ADTestResult.External)
                {
                    domainName = server.LdapServerName;
                }
            }

            if (domainName == "")
            {
                domainName = DomainGroups.GetDomainDefault();
            }

            if (!IsDisplayMode)
            {
                var ldap = new LdapProvider(domainName, GS);
                List<string> propNames = null;
                try
                {
                    propNames = ldap.GetLdapSchemaPropertyNames();
                }
                catch (System.InvalidOperationException e)
                {
                    ErrorLog.getInstance().logError("Error in FieldMapping control:", e);
                }
                catch (System.ArgumentException e)
                {
                    ErrorLog.getInstance().logError("Error in FieldMapping control:", e);
                }
                catch (System.NotSupportedException e)
                {
                    ErrorLog.getInstance().logError("Error in FieldMapping control:", e);
                }
                catch (System.DirectoryServices.DirectoryServicesCOMException e)
                {
                    ErrorLog.getInstance().logError("Error in FieldMapping control:", e);
                }
                    // These run even when the schema lookup failed and propNames is null. Each
                    // list then holds just the blank item, so the page still renders.
                    FillFieldMappingDdl(enabled, propNames);
                    FillFieldMappingDdl(firstName, propNames);
                    FillFieldMappingDdl(lastName, propNames);
                    FillFieldMappingDdl(networkUserName, propNames);
                    FillFieldMappingDdl(acctUserName, propNames);
                    FillFieldMappingDdl(emailAddr, propNames);
                    FillFieldMappingDdl(filestore, propNames);
                    FillFieldMappingDdl(restrictedChargebackCodesPINs, propNames);

               if (IsXsmMap)
                {
                    FillFieldMappingDdl(userName, propNames);
                    FillFieldMappingDdl(description, propNames);
                    FillFieldMappingDdl(phoneNumber, propNames);
                    FillFieldMappingDdl(cellPhoneNumber, propNames);
                    FillFieldMappingDdl(pagerNumber, propNames);
                    FillFieldMappingDdl(faxNumber, propNames);
                    FillFieldMappingDdl(streetAddr, propNames);
                    FillFieldMappingDdl(city, propNames);
                    FillFieldMappingDdl(state, propNames);
                    FillFieldMappingDdl(zipCode, propNames);
                    FillFieldMappingDdl(country, propNames);
                    FillFieldMappingDdl(defaultChargebackPin, propNames);
                    FillFieldMappingDdl(combinedChargebackCodePin, propNames);

               
                   foreach (var ddl in this.customFieldDdls)
                    {
                        FillFieldMappingDdl(ddl, propNames);
                    }
                }
            }
        }

        /// <summary>
        /// Item 0 is always the single-space blank entry. Callers rely on this: "Count &lt; 2"
        /// means no LDAP properties were ever added, and the blank value means "unmapped".
        /// </summary>
        private void FillFieldMappingDdl(LabeledDropDownList ddl, List<string> propNames)
        {
            if (ddl.DropDownList.Items.Count == 0)
            {
                ddl.DropDownList.Items.Add(BlankItem);
            }

            if (propNames != null)
            {
                // The Enabled dropdown offers only userAccountControl, and only when the schema
                // reports it. The Count < 2 check keeps repeated fills, from Init and then
                // Refresh, from adding it twice.
                if (ddl.LabelText == "SDE_ENABLED")
                {
                    //hack for enabled field to add userAccountControl since its not a real field
                    if (propNames.Contains("userAccountControl") && ddl.DropDownList.Items.Count < 2)
                    {
                        ddl.DropDownList.Items.Add("userAccountControl");
                    }
                }
                else
                {
                    foreach (string prop in propNames)
                    {
                        ListItem newItem = new ListItem(prop);
                        // ListItem equality compares text and value, so refilling the same list
                        // never duplicates an attribute.
                        if (!ddl.DropDownList.Items.Contains(newItem))
                        {
                            ddl.DropDownList.Items.Add(prop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cache is built lazily. Setting fieldMap to null forces the next read to rebuild both
        /// it and customFieldMap.
        /// </summary>
        private Dictionary<CustomerField, String> FieldMap
        {
            get
            {
                if(null == fieldMap)
                {
                    CreateMappingCache();
                }

                return fieldMap;
            }
        }

        private void CreateMappingCache()
        {
            fieldMap = new Dictionary<CustomerField, String>();
            customFieldMap = new Dictionary<string, string>();

            Customers customers = new Customers(GS);

            List<CustomerImportMapping> mappings = null;
            // On the first load, or after Refresh, mappings come from storage. On a plain postback
            // they are rebuilt from what the user currently has selected, so unsaved choices
            // survive the round trip.
            if(!IsPostBack || this.refreshFlag)
            {
                mappings = customers.GetCustomerImportMappings();
            }
            else
            {                
                mappings = this.CurrentMappings;
            }

            foreach (CustomerImportMapping m in mappings)
            {
                // For a custom field, a duplicate CustomerFieldName makes Dictionary.Add throw
                // ArgumentException here, outside the try block below.
                if (m.IsCustomField)
                {
                    customFieldMap.Add(m.CustomerFieldName, m.LdapFieldName);
                }
                else
                {
                    try
                    {
                        // Stored names may carry the full enum type prefix. It is removed first,
                        // then parsed case-insensitively. For example,
                        // "Obrefen.CWW.CWWLib.CustomerField.FirstName" becomes FirstName.
                        String cfn = m.CustomerFieldName.Replace("Obrefen.CWW.CWWLib.CustomerField.", String.Empty);
                        CustomerField cf = (CustomerField)Enum.Parse(typeof(CustomerField), cfn, true);
                        fieldMap.Add(cf, m.LdapFieldName);
                    }                
                    catch (ArgumentException ex)
                    {
                        ErrorLog.getInstance().logInfo(ex.Message);
                    }
                    catch (OverflowException oex)
                    {
                        ErrorLog.getInstance().logInfo(oex.Message);
                    }
                }
            }
            
        }

        private void SelectFieldMappings()
        {
            Dictionary<CustomerField, String> map = this.FieldMap;

            SetDdlSelection(enabled, map, CustomerField.IsEnabled);
            SetDdlSelection(firstName, map, CustomerField.FirstName);
            SetDdlSelection(lastName, map, CustomerField.LastName);
            SetDdlSelection(userName, map, CustomerField.UserName);
            SetDdlSelection(networkUserName, map, CustomerField.NetworkUserName);
            SetDdlSelection(acctUserName, map, CustomerField.AccountingUserName);
            SetDdlSelection(restrictedChargebackCodesPINs, map, CustomerField.RestrictedToChargebackCodes);
            SetDdlSelection(filestore, map, CustomerField.FileStore);
            if (IsXsmMap)
            {
                SetDdlSelection(defaultChargebackPin, map, CustomerField.DefaultChargebackPin);
                SetDdlSelection(combinedChargebackCodePin, map, CustomerField.DefaultChargebackCodePinCombined);
            }

            SetDdlSelection(description, map, CustomerField.Description);
            SetDdlSelection(emailAddr, map, CustomerField.Email);
            SetDdlSelection(phoneNumber, map, CustomerField.PhonePrimary);
            SetDdlSelection(cellPhoneNumber, map, CustomerField.PhoneMobile);
            SetDdlSelection(pagerNumber, map, CustomerField.PhonePager);
            SetDdlSelection(faxNumber, map, CustomerField.PhoneFax);
            SetDdlSelection(streetAddr, map, CustomerField.StreetAddress1);
            SetDdlSelection(city, map, CustomerField.City);
            SetDdlSelection(state, map, CustomerField.State);
            SetDdlSelection(zipCode, map, CustomerField.PostalCode);
            SetDdlSelection(country, map, CustomerField.Country);
            if (IsXsmMap)
            {
                SetDdlSelection(defaultChargebackPin, map, CustomerField.DefaultChargebackPin);
                SetDdlSelection(combinedChargebackCodePin, map, CustomerField.DefaultChargebackCodePinCombined);
            }

            foreach (var ddl in this.customFieldDdls)
            {
                SetDdlSelection(ddl, customFieldMap, ddl.LabelText);
            }
            
        }

        /// <summary>
        /// A stored attribute is selected only if it still exists in the list. Otherwise the
        /// current selection is kept.
        /// </summary>
        private void SetDdlSelection(LabeledDropDownList ddl, Dictionary<CustomerField, String> map, CustomerField field)
        {
            if(map.ContainsKey(field) 
                && !String.IsNullOrEmpty(map[field]) 
                && ddl.DropDownList.Items.FindByValue(map[field]) != null)
            {
                ddl.DropDownList.SelectedValue = map[field];
            }
        }

        private void SetDdlSelection(LabeledDropDownList ddl, Dictionary<string, String> map, string fieldName)
        {
            if (map.ContainsKey(fieldName) && !String.IsNullOrEmpty(map[fieldName])
                && ddl.DropDownList.Items.FindByValue(map[fieldName]) != null)
            {
                ddl.DropDownList.SelectedValue = map[fieldName];
            }
        }

        private void GetDdlSelection(LabeledDropDownList ddl, List<CustomerImportMapping> map, string fieldName, bool isChargebackField)
        {
            // A list holding only the blank item has no LDAP choices, so no mapping is emitted for
            // it at all. That differs from an explicit blank selection, which emits a null
            // mapping.
            if(ddl.DropDownList.Items.Count < 2)
            {
                return;
            }

            CustomerImportMapping mapping = new CustomerImportMapping();
            mapping.CustomerFieldName = fieldName;
            mapping.IsCustomField = isChargebackField;

            // An empty SelectedValue means the posted value matched no server-side item, for
            // example an option added on the client. The raw posted form value is used instead.
            if(String.IsNullOrEmpty(ddl.DropDownList.SelectedValue))
            {
                mapping.LdapFieldName = this.Request.Form[ddl.DropDownList.UniqueID];
            }
            else if(ddl.DropDownList.SelectedValue == FieldMapping.BlankItem)
            {
                mapping.LdapFieldName = null;
            }
            else
            {
                mapping.LdapFieldName = ddl.DropDownList.SelectedValue; 
            }    

            map.Add(mapping);
        }

        public void SetupFieldMappings()
        {
            FillFieldMappingDdls();
            SelectFieldMappings();
        }

        public List<CustomerImportMapping> CurrentMappings
        {
            get
            {
                List<CustomerImportMapping> mappings = new List<CustomerImportMapping>();

                GetDdlSelection(enabled, mappings, CustomerField.IsEnabled.ToString(), false);
                GetDdlSelection(firstName, mappings, CustomerField.FirstName.ToString(), false);
                GetDdlSelection(lastName, mappings, CustomerField.LastName.ToString(), false);
                GetDdlSelection(userName, mappings, CustomerField.UserName.ToString(), false);
                GetDdlSelection(networkUserName, mappings, CustomerField.NetworkUserName.ToString(), false);
                GetDdlSelection(acctUserName, mappings, CustomerField.AccountingUserName.ToString(), false);
                GetDdlSelection(filestore, mappings, CustomerField.FileStore.ToString(), false); 
                GetDdlSelection(restrictedChargebackCodesPINs, mappings, CustomerField.RestrictedToChargebackCodes.ToString(), false); 

                GetDdlSelection(description, mappings, CustomerField.Description.ToString(), false); 
                GetDdlSelection(emailAddr, mappings, CustomerField.Email.ToString(), false); 
                GetDdlSelection(phoneNumber, mappings, CustomerField.PhonePrimary.ToString(), false); 
                GetDdlSelection(cellPhoneNumber, mappings, CustomerField.PhoneMobile.ToString(), false); 
                GetDdlSelection(pagerNumber, mappings, CustomerField.PhonePager.ToString(), false); 
                GetDdlSelection(faxNumber, mappings, CustomerField.PhoneFax.ToString(), false); 
                GetDdlSelection(streetAddr, mappings, CustomerField.StreetAddress1.ToString(), false); 
                GetDdlSelection(city, mappings, CustomerField.City.ToString(), false); 
                GetDdlSelection(state, mappings, CustomerField.State.ToString(), false); 
                GetDdlSelection(zipCode, mappings, CustomerField.PostalCode.ToString(), false); 
                GetDdlSelection(country, mappings, CustomerField.Country.ToString(), false);

                if (IsXsmMap)
                {
                    GetDdlSelection(defaultChargebackPin, mappings, CustomerField.DefaultChargebackPin.ToString(), false);
                    GetDdlSelection(combinedChargebackCodePin, mappings, CustomerField.DefaultChargebackCodePinCombined.ToString(), false);
                }

                foreach (var ddl in this.customFieldDdls)
                {
                    GetDdlSelection(ddl, mappings, ddl.LabelText , true);
                }

                return mappings;
            }
        }



        public void Save()
        {
            Customers cust = new Customers(GS);
            List<CustomerImportMapping> mappings = CurrentMappings;
            // Mappings are written only if at least one list had LDAP choices. The LDAP settings
            // below are saved either way.
            if (mappings.Count > 0)
            {
                cust.SaveCustomerImportMappings(mappings);
            }

            // The LDAP settings should have already loaded by now
            CustomerImportLdapSettings ldapSettings = cust.GetCustomerImportLdapSettings();

            ldapSettings.PrependDomainNameToUserName = this.PrependDomainNameToUserName;
            ldapSettings.PrependDomainNameToNetworkUserName = this.PrependDomainNameToNetworkUserName;
            ldapSettings.PrependDomainNameToAccountingUserName = this.PrependDomainNameToAccountingUserName;
            ldapSettings.IsChargebackEntryRestricted = this.ChargebackUsageMode;
            ldapSettings.CreateNewChargeBackCode = this.CreateNewChargeBackCode;
            
            cust.SaveCustomerImportLdapSettings(ldapSettings);

            //since we updated the default mapping display field, reset it as well
            fieldMap = null;
            this.SelectFieldMappings();

        }

       
        /// <summary>
        /// Builds a client function DisplayCustomer(c). For each visible field it copies the
        /// matching property of c into that field's display-mode label. The chargeback labels
        /// included depend on the stored format, with null treated as Separate.
        /// </summary>
        internal String DisplayModeUpdateJavascript()
        {

            StringBuilder js = new StringBuilder(1000);
            js.Append("function DisplayCustomer(c){");

            // {0} is the label's client ID and {1} is the property name on c.
            string setFieldUpdateLabel = "document.all.{0}.innerText=c.{1};";

            if (enabled.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, enabled.DropDownList.DisplayModeLabelClientID, "IsEnabled");
            }

            if (firstName.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, firstName.DropDownList.DisplayModeLabelClientID, "FirstName");
            }

            if (lastName.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, lastName.DropDownList.DisplayModeLabelClientID, "LastName");
            }

            if (userName.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, userName.DropDownList.DisplayModeLabelClientID, "UserName");
            }

            if (networkUserName.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, networkUserName.DropDownList.DisplayModeLabelClientID, "NetworkUserName");
            }
            if (acctUserName.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, acctUserName.DropDownList.DisplayModeLabelClientID, "AccountingUserName");
            }
            if (filestore.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, filestore.DropDownList.DisplayModeLabelClientID, "FileStore");
            }
            if (restrictedChargebackCodesPINs.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, restrictedChargebackCodesPINs.DropDownList.DisplayModeLabelClientID, "RestrictedChargebackPINs");
            }

            if (description.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, description.DropDownList.DisplayModeLabelClientID, "Description");
            }

            if (emailAddr.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, emailAddr.DropDownList.DisplayModeLabelClientID, "Email");
            }

            if (phoneNumber.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, phoneNumber.DropDownList.DisplayModeLabelClientID, "PhonePrimary");
            }

            if (cellPhoneNumber.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, cellPhoneNumber.DropDownList.DisplayModeLabelClientID, "PhoneMobile");
            }

            if (pagerNumber.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, pagerNumber.DropDownList.DisplayModeLabelClientID, "PhonePager");
            }

            if (faxNumber.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, faxNumber.DropDownList.DisplayModeLabelClientID, "PhoneFax");
            }

            if (streetAddr.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, streetAddr.DropDownList.DisplayModeLabelClientID, "StreetAddress1");
            }

            if (city.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, city.DropDownList.DisplayModeLabelClientID, "City");
            }

            if (state.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, state.DropDownList.DisplayModeLabelClientID, "State");
            }

            if (zipCode.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, zipCode.DropDownList.DisplayModeLabelClientID, "PostalCode");
            }

            if (country.Visible)
            {
                js.AppendFormat(setFieldUpdateLabel, country.DropDownList.DisplayModeLabelClientID, "Country");
            }
            if (IsXsmMap)
            {
                Obrefen.CWW.CWWLib.Customers cust = new Obrefen.CWW.CWWLib.Customers(GS);
                Obrefen.CWW.CWWLib.ChargebackCodeFormat backCodeFormat = (Obrefen.CWW.CWWLib.ChargebackCodeFormat)(cust.GetCustomerImportLdapSettings().DefaulChargebackCodeFormat ?? (int)Obrefen.CWW.CWWLib.ChargebackCodeFormat.Separate);

                switch (backCodeFormat)
                {
                    case Obrefen.CWW.CWWLib.ChargebackCodeFormat.Separate:
                        {
                            foreach (var ddl in this.customFieldDdls)
                            {
                                // The property read from the client object is "CBCField_<hash>",
                                // not the field's label.
                                js.AppendFormat(setFieldUpdateLabel, ddl.DropDownList.DisplayModeLabelClientID, CbcFieldNameFromDropdownID(ddl.ID));
                            }
                            js.AppendFormat(setFieldUpdateLabel, defaultChargebackPin.DropDownList.DisplayModeLabelClientID, "DefaultChargebackPin");

                            break;
                        }
                    case Obrefen.CWW.CWWLib.ChargebackCodeFormat.Combined:
                        {
                            js.AppendFormat(setFieldUpdateLabel, combinedChargebackCodePin.DropDownList.DisplayModeLabelClientID, "DefaultChargebackCodePinCombined");

                            break;
                        }
                    default:
                        {

                            foreach (var ddl in this.customFieldDdls)
                            {
                                js.AppendFormat(setFieldUpdateLabel, ddl.DropDownList.DisplayModeLabelClientID, CbcFieldNameFromDropdownID(ddl.ID));
                            }
                           
                            js.AppendFormat(setFieldUpdateLabel, defaultChargebackPin.DropDownList.DisplayModeLabelClientID, "DefaultChargebackPin");


                            break;
                        }
                }
               
            }


            js.Append("}");
            return js.ToString();
        }

        /// <summary>
        /// With "all" chosen, the create-code checkbox is cleared and disabled. Otherwise the
        /// checkbox and the restricted PINs dropdown are enabled. Nothing runs if either element is
        /// missing from the page.
        /// </summary>
        private string GetJavascript()
        {
            var sb = new StringBuilder();

            sb.AppendLine("function EnableDisableDropdownlist() {");
            sb.AppendLine("if(document.getElementById('" + chargebackModeAll.ClientID + "') != null && document.getElementById('" + createChargeBackCodeCheckbox.ClientID + "') != null)  {");
            sb.AppendLine("if(document.getElementById('" + chargebackModeAll.ClientID + "').checked == true) { ");
            sb.AppendLine("document.getElementById('" + createChargeBackCodeCheckbox.ClientID + "').disabled=true;");
            sb.AppendLine("document.getElementById('" + createChargeBackCodeCheckbox.ClientID + "').checked=false;");
            sb.AppendLine(" }");

            sb.AppendLine("else { ");

            sb.AppendLine("document.getElementById('" + createChargeBackCodeCheckbox.ClientID + "').disabled=false;");
            // The "_internalDropDownList" suffix addresses the inner select element rendered by
            // the labeled dropdown.
            sb.AppendLine("document.getElementById('" + restrictedChargebackCodesPINs.ClientID + "_internalDropDownList').disabled = false; } } ");

            sb.AppendLine("}");

            return sb.ToString();
        }
    }


}
