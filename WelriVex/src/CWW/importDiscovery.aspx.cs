using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using ImportExportSettings = Obrefen.CWW.Discovery.ImportExportSettings;

namespace Obrefen.CWW
{
    public class importDiscovery : CWWBasePage
    {
        public static string URL = "~/Administration/Discovery/importDiscovery.aspx?setting={0}&methodID={1}";
        #region methodID

        private int methodID = -1;
        #endregion methodID
        public importDiscovery()
        {
            this.Init += new EventHandler(Page_Init);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
            this.FootNote_Sweep.Text = XSS.Globals.GetString("SDE_IP_SWEEP_IMPORT");
            StringBuilder js = new StringBuilder();
            js.AppendLine("<script language=\"javascript\">");
            js.AppendLine(" $(document).ready(decodeInputValues);");  // decode entities after page is loaded
            js.AppendLine(" </script>");
            // The script runs decodeInputValues once the document is ready, so entity-encoded
            // input values are shown decoded.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock((System.Web.UI.Page)this, typeof(string), "JavacriptdecodeInputValues", js.ToString(), false);

        }

        private void InitializeComponent()
        {

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The setting and methodID query values are required; int.Parse throws when either is
            // missing or not a number.
            settingType = (E_IMPORT_EXPORT_DISCOVERY_SETTING)int.Parse(Request.QueryString["setting"]);
            methodID = int.Parse(Request.QueryString["methodID"]);

            string appendToList = Request.QueryString["appendToList"] == null ? "false" : Request.QueryString["appendToList"];
            if (appendToList.Equals("true"))
                mergeImportData = true;

            // Handlers are attached on every request, not only the first, because Web Forms raises
            // the click events on postback after Page_Load.
            this.MasterPage.CancelClick += new EventHandler(cancel_button_click);
            this.MasterPage.SaveClick += new EventHandler(save_button_click);
            // Labels and the template link are set only on the first request and rely on view
            // state afterwards.
            if (!IsPostBack)
            {
                Setup_Page();
                this.Page.DataBind();
            }
        }

        /// <summary>
        /// Fills the titles, help text and template link for the chosen setting type; types not
        /// listed leave the defaults.
        /// </summary>
        private void Setup_Page()
        {
            string slash = ": " + getString("SDE_FILE_IMPORT");
            FootNote_Sweep.Visible = true;
            switch (settingType)
            {
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.BROADCAST_IP:
                    this.MasterPage.Title = getString("SDE_CONFIGURE_IP_BROADCAST") + slash;
                    this.MasterPage.SelectedLeftItem = "Discovery";
                    Span2.InnerHtml = XSS.Globals.GetString("SDE_FOR_BROADCAST_IP");
                    // Broadcast imports hide the single-address and range rows that only apply to
                    // sweeps and exclusions.
                    tr1.Visible = false;
                    tr2.Visible = false;
                    tr3.Visible = false;
                    tr4.Visible = false;
                    tr5.Visible = false;
                    tr6.Visible = false;
                    tr7.Visible = false;
                    tr8.Visible = false;
                    Span1.InnerHtml = XSS.Globals.GetString("SDE_DNS_NAME_IP");
                    Span3.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IP");
                    Span4.InnerHtml = XSS.Globals.GetString("SDE_FOR_IP_ADDRESS");
                    Span6.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IPV6");
                    FootNote_Broadcast.Visible = true;
                    FootNote_Sweep.Visible = false;
                    // The template link opens the export page in template mode for the same
                    // setting type and method.
                    btnExportTemplate.NavigateUrl = string.Format(exportDiscoverySettings.URL, (int)E_IMPORT_EXPORT_DISCOVERY_SETTING.BROADCAST_IP, methodID, "template");
                    break;

                case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP:                    
                    this.MasterPage.Title = getString("SDE_CONFIGURE_IP_SWEEP") + slash;
                    this.MasterPage.SelectedLeftItem = "Discovery";
                    Span2.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_DNS");
                    Span1.InnerHtml = XSS.Globals.GetString("SDE_DNS_NAME_IP");
                    Span3.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IP");
                    Span4.InnerHtml = XSS.Globals.GetString("SDE_FOR_IP_ADDRESS");
                    Span6.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IPV6");
                    btnExportTemplate.NavigateUrl = string.Format(exportDiscoverySettings.URL, (int)E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP, methodID, "template");
                    break;
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config:                   
                    this.MasterPage.Title = getString("SDE_SNMP_V3_IP") + slash;
                    this.MasterPage.SelectedLeftItem = "Discovery";
                    Span2.InnerHtml = XSS.Globals.GetString("SDE_FOR_DNS_NAME");
                    Span1.InnerHtml = XSS.Globals.GetString("SDE_DNS_NAME_IP3");                    
                    Span3.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IPV4");
                    Span4.InnerHtml = XSS.Globals.GetString("SDE_FOR_IPV4_ADDRESS");
                    Span6.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IPV61");
                    btnExportTemplate.NavigateUrl = string.Format(exportDiscoverySettings.URL, (int)E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config, methodID, "template");
                    break;
                
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_EXCLUDE:
                    this.MasterPage.Title = XSS.Globals.GetString("SDE_CONFIGURE_IP_EXCLUDE") + slash;
                    this.MasterPage.SelectedLeftItem = "Exclusions";
                    Span2.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_DNS");
                    Span1.InnerHtml = XSS.Globals.GetString("SDE_DNS_NAME_IP");
                    Span3.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IP");
                    Span4.InnerHtml = XSS.Globals.GetString("SDE_FOR_IP_ADDRESS");
                    Span6.InnerHtml = XSS.Globals.GetString("SDE_FOR_SINGLE_IPV6");

                    btnExportTemplate.NavigateUrl = string.Format(exportDiscoverySettings.URL, (int)E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_EXCLUDE, methodID, "template");
                    break;
            }
            if (this.MasterPage?.SaveButton != null)
            {
                this.MasterPage.SaveButton.Text = this.getString("SDE_IMPORT");
            }

            // A filename passed back in the query string is shown again in the upload field.
            if (Request.QueryString["filename"] != null)
            {
                importFile.Attributes["value"] = Request.QueryString["filename"];
            }
        }
        private bool mergeImportData = false;
        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.FileUpload importFile;
        protected System.Web.UI.WebControls.CustomValidator importFileValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;

        /// <summary>
        /// The control for the footnote beneath the templete porition of the page
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;

        /// <summary>
        /// The control for the Export template button
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnExportTemplate;

        /// <summary>
        /// The control for DNS name
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span1;

        /// <summary>
        /// The control for Single DNS
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span2;

        /// <summary>
        /// The control for the single ip row
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow tr1;

        /// <summary>
        /// The control for the single ip row
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow tr2;

        /// <summary>
        /// The control for the single IP span
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span3;

        /// <summary>
        /// The control for the single ip row
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow tr3;

        /// <summary>
        /// The control for the single ip row
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow tr4;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span6;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr5;
        protected System.Web.UI.HtmlControls.HtmlTableRow tr6;

        /// <summary>
        /// The control for the single IP span
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span4;

        /// <summary>
        /// The control for the single ip row
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow tr7;

        /// <summary>
        /// The control for the single ip row
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableRow tr8;

        /// <summary>
        /// The control for the single IP span
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span7;

        /// <summary>
        /// The control for the single IP range
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Span5;

        /// <summary>
        /// The control for the footnote that describes the fields for broadcast 
        /// excluded IP import file
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;

        /// <summary>
        /// The control for the footnote that describes the fields for broadcast 
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note FootNote_Broadcast;

        /// <summary>
        /// The control for the footnote that describes the fields for sweep imports
        /// </summary>
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note FootNote_Sweep;

        protected void cancel_button_click(object sender, EventArgs e)
        {
            returnToCaller();
        }

        /// <summary>
        /// Goes back to the settings page of the setting type, falling back to the discovery page
        /// for other types, and keeps the method when one was given.
        /// </summary>
        private void returnToCaller()
        {
            string url = "~/Administration/Discovery/discovery.aspx";

            switch (settingType)
            {
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.BROADCAST_IP:
                    url = "~/Administration/Discovery/MethodSettings/broadcastConfig.aspx";
                    break;
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP:
                    url = "~/Administration/Discovery/MethodSettings/sweepConfig.aspx";
                    break;
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPv3_IPSweep_Config:
                    url = "~/Administration/Discovery/MethodSettings/SNMPv3IPSweepConfig.aspx";
                    break;
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_EXCLUDE:
                    url = "~/Administration/Discovery/ipExcludeConfig.aspx";
                    break;
                case E_IMPORT_EXPORT_DISCOVERY_SETTING.GROUP_ASSIGN_RULES:
                    url = "~/Administration/Discovery/assignGroupDiscovery.aspx";
                    break;
                default:
                    break;
            }
            if (Request.QueryString["methodID"] != null)
            {
                // The raw query value is passed on unchanged, including -1.
                url = url + "?methodID=" + Request.QueryString["methodID"];
            }
            Response.Redirect(this.Page.ResolveUrl(url));
        }


        private E_IMPORT_EXPORT_DISCOVERY_SETTING settingType;

        protected void save_button_click(object sender, EventArgs e)
        {
            // The import of a large file may run long, so the request timeout is raised to 18000
            // seconds (five hours) for this postback only.
            this.Server.ScriptTimeout = 18000;
            string strFile = importFile.PostedFile.FileName;
            string filePath = string.Empty;
            if (!string.IsNullOrEmpty(strFile))
            {
                // Browsers may send a full client path, with either kind of separator; only the
                // part after the last one is kept. For "C:\temp\ranges.csv" this gives
                // "ranges.csv", and a name with no separator gives -1 + 1 = 0, the whole string.
                string fileName = strFile.Substring(Math.Max(strFile.LastIndexOf('\\'), strFile.LastIndexOf('/')) + 1);
                // The extension check only marks the validator invalid and does not stop the
                // length check below, so an empty file with a wrong extension ends with the
                // empty-file message replacing this one.
                if (!fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_FILE_EXTENSION"), IconType.ERROR);
                    importFileValidator.IsValid = false;
                }
                if ((importFile.PostedFile != null) && (importFile.PostedFile.ContentLength != 0))
                {
                    // Saving is skipped once an earlier check failed, so filePath stays empty and
                    // the import below is never reached because Page.IsValid is false.
                    if (importFileValidator.IsValid)
                    {
                        try
                        {
                            // The upload is written only directly inside ~/data: both paths are
                            // normalised with GetFullPath so that ".." segments are resolved
                            // before the directory of the target is compared with the data folder
                            // itself.
                            string dataFolder = System.IO.Path.GetFullPath(Server.MapPath("~/data"));
                            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(dataFolder, fileName));
                            // TrimEnd is needed because GetDirectoryName never returns a trailing
                            // backslash, while the mapped folder may end with one; without it the
                            // comparison would fail for every file.
                            if (string.Equals(System.IO.Path.GetDirectoryName(fullPath), dataFolder.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                            {
                                filePath = fullPath;
                                importFile.PostedFile.SaveAs(filePath);
                            }
                            else
                            {
                                importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), IconType.ERROR);
                                importFileValidator.IsValid = false;
                            }
                        }
                        catch
                        {
                            importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ERROR_CREATING_SAVING"), IconType.ERROR);
                            importFileValidator.IsValid = false;
                        }
                    }
                }
                else
                {
                    importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_FILE_CONTAINS"), IconType.ERROR);
                    importFileValidator.IsValid = false;
                }
            }
            else
            {
                importFileValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_NAME"), IconType.ERROR);
                importFileValidator.IsValid = false;
            }

            // we got through the first stage of validation, now for the actual import
            if (Page.IsValid)
            {
                IDiscovery discovery = CxrxDiscovery.GetCxrxDiscovery(false);
                ImportExportSettings.Import importObject = new ImportExportSettings.Import();

                string methodName = string.Empty;
                // This local hides the methodID field and is read again as a string; "-1" or an
                // absent value means the import is not tied to a named method and an empty method
                // name is passed.
                string methodID = Request.QueryString["methodID"];

                if (!string.IsNullOrEmpty(methodID) && methodID != "-1")
                {
                    methodName = discovery.GetMethodName(Convert.ToInt32(methodID));
                }

                S_IMPORT_FILE_ERROR[] errors = null;
                Obrefen.CWW.CWWLib.ImportDiscoveryMethod method = new Obrefen.CWW.CWWLib.ImportDiscoveryMethod();
                // mergeImportData is true only when the query string has appendToList=true,
                // exactly in lower case; any other value leaves it false.
                errors = discovery.ImportDiscoverySettingsFromFile(filePath, settingType, methodName, mergeImportData);

                // A null or empty array means every line was accepted.
                if (errors != null && errors.Length > 0)
                {
                    // we have errors in the errors array
                    // display the errors to the user
                    StringBuilder errorList = new StringBuilder(genErrorText(getString("SDE_ALL_VALID_ENTRIES"), IconType.INFO));
                    errorList.Append("<br>");
                    foreach (S_IMPORT_FILE_ERROR error in errors)
                    {
                        // The localised "line" text carries a %i placeholder that is replaced with
                        // the line number of the failing entry.
                        errorList.Append(getString("SDE_LINE_PCT").Replace("%i", error.LineNumber.ToString()));
                        errorList.Append("&nbsp;");
                        errorList.Append(DiscoveryUI.GetImportErrorString(error.Error, LangObject, LangID));
                        errorList.Append("<br>");
                    }
                    importFileValidator.ErrorMessage = errorList.ToString();
                    importFileValidator.IsValid = false;
                }

                string strName = string.Empty;
                // Only three setting types map to a log string; SNMPv3 and group rules leave
                // strName empty and are logged with it.
                switch (settingType)
                {
                    case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_SWEEP:
                        strName = "SDE_IP_SWEEP_SETTINGS1";
                        break;
                    case E_IMPORT_EXPORT_DISCOVERY_SETTING.BROADCAST_IP:
                        strName = "SDE_IP_BROADCAST_SETTINGS1";
                        break;
                    case E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_EXCLUDE:
                        strName = "SDE_IP_EXCLUDE_SETTINGS";
                        break;
                }

                // The action is logged even when some lines failed, because valid entries are
                // still imported.
                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DISCOVERY", strName, getRemoteUserID(),
                       DateTime.Now, getRemoteUserAddress());

                // Checked again because the error list above may have marked the validator invalid
                // after the first check.
                if (Page.IsValid)
                {
                    returnToCaller();
                }
            }
        }
    }
}
