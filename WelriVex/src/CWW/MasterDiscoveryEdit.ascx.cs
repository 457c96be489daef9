using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;
using E_DISCOVERY_APPLICABILITY = Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY;
using Obrefen.Net.Address;
using Obrefen.Gardetra.WidgetsServerControls;
using Microsoft.Security.Application;


namespace Obrefen.CWW
{


    /// <summary>
    /// Summary description for MasterDiscoveryEdit.
    /// </summary>
    public class MasterDiscoveryEdit : CWWBaseControl
    {
        protected MasterPageAdmin mAdm;
        #region Constructors and Destructors

        #endregion

        #region Widgets

        protected StyledLabel literalNote;
        protected Spacer mde_spacer1;
        protected uc_discovery_stats uc_discovery_stats1;
        protected Spacer mde_spacer2;
        protected discoveryIdentity discoveryIdentity1;
        protected Spacer mde_spacer3;
        protected uc_config_statistics uc_config_statistics1;
        protected Spacer mde_spacer4;
        protected System.Web.UI.WebControls.PlaceHolder phContentDiscoveryEdit;
        protected HiddenField hfIsAutomaticImportFileUncExists;

        #region Variables for the Advanced Configuration

        protected BoundBox boundAdvanced;
        protected uc_commSettings uc_commSettings;
        protected discoveryApplicability discoveryApplicability1;
        protected Spacer Spacer1;
        protected System.Web.UI.WebControls.PlaceHolder phAdvancedContentDiscoveryEdit;

        #endregion

        #endregion

        #region Variables

        private NamedDiscMethod m_namedMethod = null;
        private string m_topNote;
        private string m_title;
        private bool m_showSnmpDependency = true;
        private bool m_showIcmpDependency = true;
        private bool m_showDiscoveryApplicability = true;
        private bool m_showComputerProperties = true;
        private bool m_showPrintersOnlyApplicability;

        #endregion

        #region Properties
        /// <summary>
        /// Helper function to set the state of all widgets in the user controls
        /// </summary>
        public bool UserControlsVisible
        {
            // This only sets visibility. It does not touch the content placeholders or the
            // advanced box.
            set
            {
                uc_discovery_stats1.Visible = value;
                uc_config_statistics1.Visible = value;
                discoveryIdentity1.Visible = value;
                uc_commSettings.Visible = value;
                discoveryApplicability1.Visible = value;

                mde_spacer1.Visible = value;
                mde_spacer2.Visible = value;
                mde_spacer3.Visible = value;
                mde_spacer4.Visible = value;
            }
        }

        public PlaceHolder Content { get { return phContentDiscoveryEdit; } }

        public PlaceHolder AdvancedContent { get { return phAdvancedContentDiscoveryEdit; } }

        public NamedDiscMethod NamedMethod
        {
            get
            {
                if (m_namedMethod == null)
                {
                    // The method is loaded lazily from the "methodID" query value and cached for
                    // the request. int.Parse throws if that value is not an integer, so
                    // ProcessQueryString must have checked it first.
                    m_namedMethod = new NamedDiscMethod(this.GS, int.Parse(SanitizerCenter.EncoderHtmlEncode(Request.QueryString["methodID"])), LangID);
                }

                return m_namedMethod;
            }
            set
            {
                m_namedMethod = value;
            }
        }

        public bool DisableSmartNav
        {
            set
            {
                // Write-only, it passes the value straight to the master page.
                mAdm.DisableSmartNav = value;
            }
        }

        public string TopNote
        {
            set
            {
                m_topNote = value;
            }
        }

        public string Title
        {
            set
            {
                m_title = value;
                // A title set here is also kept in m_title, so Setup_Page will not overwrite it
                // with the default.
                mAdm.Title = value;
            }
        }

        public string ClientPath
        {
            get
            {
                // The ID of this control is joined with the master page's client path by an
                // underscore.
                return string.Format("{0}_{1}", ID, mAdm.ClientPath);
            }
        }
       
        public bool ShowSnmpDependency
        {
            get { return m_showSnmpDependency; }
            set { m_showSnmpDependency = value; }
        }     

        private bool m_showApplicabilityNote = false;
        public bool ShowApplicabilitySNMPNote
        {
            get { return m_showApplicabilityNote; }
            set { m_showApplicabilityNote = value; }
         }        
        public bool AdvancedVisible
        {
            set
            {
                boundAdvanced.Visible = value;
            }
        }

        public bool SaveCancelVisible
        {
            set
            {
                mAdm.SaveCancelVisible = value;
            }
        }
        public bool TopNoteVisible
        {
            set { literalNote.Visible = value; }
        }

        #endregion

        #region Events

        public event EventHandler SaveClick;
        public event EventHandler ApplyClick;

        #endregion

        public bool ApplyButtonVisibility
        {
            set { mAdm.ApplyButton = value; }
        }

        #region Page event handlers

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // This must run first. It redirects when methodID is missing or is not an integer,
            // before NamedMethod parses it.
            ProcessQueryString();

            // This runs on every load, postbacks included, and sets the method's applicability
            // before the child controls receive it.
            NamedMethod.Applicability = E_DISCOVERY_APPLICABILITY.DEVICE_STATUS_ONLY;  // Initial Value

            bool isReadOnly = false;
            
            int noteCounter = 0;

            /* This list needs to contain buttons that when clicked, we DO want for the apply button to be rendered.
             * There should only be one entry here, that being imageButtonAvailableDelete, which is the button we can use
             * to delete items from the list of available Discovery Methods from each Discovery Method configuration page.
             * If you add a button to the page that should render the apply button, just add the clientid of the button(without
             * the package name) to this list.
             */
            List<string> ApplyList = new List<string>();
            // A postback whose event target contains this ID hides the apply button. Matching is
            // by substring, so any target ID containing it matches.
            ApplyList.Add("imageButtonAvailableDelete");

            //Defect 56839 -- Start
            //Moved the following event handlers out of the "IF STATEMENTS"
            //If they are inside the IFs, then this user control will not redirect back to the caller page when SAVE or APPLY buttons are clicked
            //It must be handled for BOTH SAVE and APPLY buttons --> clicking SAVE would call "mAdm_ApplyClick" as well, as it uses the apply button behind the curtains
            //That is the reason why the Save and Apply events cannot be disassociated, they, at this point, function as one. 

            if (SaveClick != null) 
            /* We just need to take a look at the SaveClick, no need to look at ApplyClick... why?
             * ------------------------------------------------------------------------
             * Consider this is the event -- WE HAVE TO MAKE SURE THAT AT THIS EVENT IS, YOU ARE ADDING THE APPLY EVENT HANDLER TO YOUR "REQUEST EVENTS"...
             *          if (ApplyClick != null)
             *          {
             *              mAdm.ApplyClick += new System.EventHandler(mAdm_ApplyClick);
             *          }   
             *          
             * guess what will happen when clicked the APPLY --> the method to be called is the SAVE event handler, which is not expected at all by the caller page...
             * mAdm.ApplyButton = true; at this time would click for the save button over your back. THIS WOULD CAUSE UNWANTED RESULTS AT YOUR CALLER PAGE
             */

                mAdm.SaveClick += new System.EventHandler(mAdm_SaveClick);

            // The apply button is shown whenever a page subscribes to ApplyClick, unless the
            // postback came from a control in ApplyList. A postback with no event target also
            // shows it.
            if (ApplyClick != null)
            {
                HttpRequest httpRequest = base.Request;
                string btnClickRequested = "";
                
                if (GetPostBackControl(httpRequest) != null)
                {
                    btnClickRequested = GetPostBackControl(httpRequest).ToString();

                    mAdm.ApplyButton = true;

                    foreach (string Obj in ApplyList)
                    {                        
                        if (btnClickRequested.Contains(Obj))
                        {
                            mAdm.ApplyButton = false;
                            break;
                        }
                    }
                }
                else 
                {
                    mAdm.ApplyButton = true;
                }                

                mAdm.ApplyClick += new System.EventHandler( mAdm_ApplyClick );
            }
            //Defect 56839 -- End

            uc_discovery_stats1.NamedMethod = NamedMethod;
            // The note counter is passed by reference, so notes from one child control are
            // numbered on from those of the one before. The call order sets the numbering.
            uc_discovery_stats1.SetNoteCounter(ref noteCounter);
            uc_config_statistics1.NamedMethod = NamedMethod;
            uc_config_statistics1.EventID = this.NamedMethod.Name;
            discoveryIdentity1.NamedMethod = NamedMethod;
            uc_commSettings.NamedMethod = NamedMethod;
            uc_commSettings.SetNoteCounter(ref noteCounter);
            discoveryApplicability1.NamedMethod = NamedMethod;
            discoveryApplicability1.ShowSnmpDependency = m_showSnmpDependency;           
           
            isReadOnly = NamedMethod.IsDiscoveryReadOnly;

            // The flag is recorded only on first load. On later postbacks, cancel reads the value
            // that was round-tripped in the hidden field.
            if (!Page.IsPostBack)
            {
                // Defect 45000 : If no file is selected for an existing method and the user clicks "Cancel", 
                // it takes back to Discovery Methods page and shows an error. Adding the Flag logic to prevent that.

                if (NamedMethod.IPAddressAutomaticImportFileUnc == "") //Selected file is invalid
                {
                    hfIsAutomaticImportFileUncExists.Value = "false";
                }
                else
                {
                    hfIsAutomaticImportFileUncExists.Value = "true";
                }
                Setup_Page();
            }

            // The cancel handler is attached on every load so cancel works on postbacks too.
            mAdm.CancelClick += new System.EventHandler(mAdm_CancelClick);
        }
        /// <summary>
        /// Defect 56839-- Function Added to look for the event target
        /// Only to be used at the Page_Load event handler
        /// </summary>
        /// <param name="hr">The HttpRequest to be Evaluated</param>
        /// <returns></returns>
        public static string GetPostBackControl(HttpRequest hr)
        {
            // This reads the standard Web Forms "__EVENTTARGET" postback field. The value is null
            // when a postback did not come through __doPostBack.
            return hr.Params.Get("__EVENTTARGET");
        }
        #endregion

        #region Mehtods
        /// <summary>
        /// This process (encode/decode) needs to happen on all pages that we read from the query string. We need
        /// to sanitize all read from query strings.
        /// </summary>
        private void ProcessQueryString()
        {
            if (Request.QueryString["methodID"] == null)
            {
                // Response.Redirect(string) ends the response, so processing does not go on with a
                // missing methodID.
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }

            //Validate the methodID number.
            try
            {
                //We're using this just to validate that this is an integer value.  Do not remove or set it to anything.
                int.Parse(Microsoft.Security.Application.Encoder.UrlEncode(Request.QueryString["methodID"])); //SECXSS
            }
            catch (ArgumentNullException)
            {
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }
            catch (ArgumentOutOfRangeException)
            {
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }
            catch (FormatException)
            {
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }
            catch (OverflowException)
            {
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }
            catch (HttpException) //Most likely a "URL Contained a Potentially Malicious Value" error.
            {
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }

            //URL could contain a malicious value!
            if (Request.QueryString["ReturnURL"] != null)
            {
                // The return URL is checked as given, so the check and the later redirect both
                // use the same form.
                string returnUrl = Request.QueryString["ReturnURL"];
                // A return URL that fails the check is ignored, and the master page's existing
                // ReturnURL is kept.
                if (IsLocalReturnUrl(returnUrl))
                {
                    mAdm.ReturnURL = returnUrl;
                }
            }

            // A return to discoveryAdv.aspx highlights the "EasyConfig" menu entry. Any other
            // return highlights "Discovery".
            if (mAdm.ReturnURL.EndsWith("discoveryAdv.aspx"))
            {
                mAdm.SelectedLeftItem = "EasyConfig";
            }
            else
            {
                mAdm.SelectedLeftItem = "Discovery";
            }
        }

        private bool IsLocalReturnUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            Uri uri;
            // Absolute URLs pass only with http or https and the same host as the current request,
            // compared without regard to case.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            }
            string trimmed = url.Trim();
            // Relative URLs are refused if they start like a network path ("//", "/\", "\") or
            // contain a colon anywhere.
            return !(trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\") || trimmed.Contains(":"));
        }

        private void Setup_Page()
        {
            // If the UI has changed the title using "Title" property then do not change the value. 
            if (m_title == null)
            {
                // The default title is "<Discovery>: <method name>". It is used only when no Title
                // was set.
                mAdm.Title = LangObject.getString(LangID, "SDE_DISCOVERY") + ": " + NamedMethod.Name;
            }
            else
            {
                mAdm.Title = m_title;
            }

            // If there's text for the note then display it.
            if (m_topNote != null)
            {
                literalNote.Text = m_topNote;
            }
        }

        #endregion

        public void ReturnURL()
        {
            // This redirects to the master page's ReturnURL, which holds the query-string value
            // only if it passed IsLocalReturnUrl.
            Response.Redirect(mAdm.ReturnURL);
        }

        /// <summary>
        /// Name and comment are written only when the page is valid and they differ from the stored
        /// values. The page's own SaveClick handler runs afterwards.
        /// </summary>
        private void mAdm_SaveClick(object sender, EventArgs e)
        {
            // Only Apply value at the Tab this click event is been called, without logging not use this function
            if (this.Page.IsValid && this.discoveryIdentity1.Name != this.NamedMethod.Name)
            {   
                try
                {
                    this.NamedMethod.Name = this.discoveryIdentity1.Name;
                }
                catch (SqlException ex)
                {
                    // A truncation error from the database is shown as a name error, and the save
                    // goes on. Any other SqlException is rethrown.
                    if (ex.Message.Contains("String or binary data would be truncated."))
                    {
                        discoveryIdentity1.SetNameException(); //Do nothing here.  Discovery Method Name is invalid, error message is displayed.
                    }
                    else
                    {
                        throw ex;
                    }
                }
                // This keeps the statistics control's event ID in step with the new name.
                this.uc_config_statistics1.EventID = this.NamedMethod.Name;
            }

            // Validate the values of name and comments during IP Range Definition
            if (this.Page.IsValid && this.NamedMethod.Comment != this.discoveryIdentity1.Comment)
            {
                try
                {
                    NamedMethod.Comment = this.discoveryIdentity1.Comment;
                }
                catch (SqlException ex)
                {
                    if (ex.Message.Contains("String or binary data would be truncated."))
                    {
                        discoveryIdentity1.SetCommentFieldException(); //Do nothing here.  Discovery Method comment is invalid, error message is displayed.
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }

            // Subscribers run after the name and comment are applied, so their audit logs include
            // those changes.
            if (SaveClick != null)
            {
                SaveClick(sender, e);
            }
        }

        /// <summary>
        /// This applies the name and comment in the same way as mAdm_SaveClick, and then raises
        /// ApplyClick instead of SaveClick.
        /// </summary>
        private void mAdm_ApplyClick(object sender, EventArgs e)
        {
            // Only Apply value at the Tab this click event is been called, without logging not use this function
            if (this.Page.IsValid && this.discoveryIdentity1.Name != this.NamedMethod.Name)
            {
                try
                {
                    this.NamedMethod.Name = this.discoveryIdentity1.Name;
                }
                catch (SqlException ex)
                {
                    if (ex.Message.Contains("String or binary data would be truncated."))
                    {
                        discoveryIdentity1.SetNameException(); //Do nothing here.  Discovery Method Name is invalid, error message is displayed.
                    }
                    else
                    {
                        throw ex;
                    }
                }
                this.uc_config_statistics1.EventID = this.NamedMethod.Name;
            }

            // Validate the values of name and comments during IP Range Definition
            if (this.Page.IsValid && this.NamedMethod.Comment != this.discoveryIdentity1.Comment)
            {
                try
                {
                    NamedMethod.Comment = this.discoveryIdentity1.Comment;
                }
                catch (SqlException ex)
                {
                    if (ex.Message.Contains("String or binary data would be truncated."))
                    {
                        discoveryIdentity1.SetCommentFieldException(); //Do nothing here.  Discovery Method comment is invalid, error message is displayed.
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }

            if (ApplyClick != null)
            {
                ApplyClick(sender, e);
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void mAdm_CancelClick(object sender, EventArgs e)
        {            
            Boolean isCreatingNewDM = false;
            Control oCtrl;
            //Defect 45000 : If no file is selected for an existing method and the user clicks "Cancel", 
            // it takes back to Discovery Methods page and shows an error. Adding the Flag logic to prevent that.
            if (hfIsAutomaticImportFileUncExists.Value == "false")
            {
                DeviceDB objDB = new DeviceDB(this.GS.Dsn);

                string sDMName = NamedMethod.Name;
                objDB.UpdateImportUNCPath(sDMName);
            }

            isCreatingNewDM = false;
            oCtrl = this.GetPostBackControlByName();

            //For the scenario specific to defect 43391 if we dont select a radio button then check that scenario and set the boolean value to not delete the method 
            if (oCtrl!=null && oCtrl is HtmlInputHidden && ((HtmlInputHidden)oCtrl).Value == "Y") 
            {
                isCreatingNewDM = true;
            }

            // Cancelling a new method deletes it unless that flag was set. Any "newMethod" value
            // counts here, unlike the "1" the pages check for.
            if ((Request.QueryString["newMethod"] != null) && !isCreatingNewDM) 
            {
                Common.getDiscovery().DeleteDiscoveryMethod(NamedMethod.MethodKey);
            }
            Response.Redirect(mAdm.ReturnURL);

        }

        /// <summary>
        /// This returns the first posted control whose ID contains "saveValue", or null if there is
        /// none. The search is by name, not by the control that fired the postback.
        /// </summary>
        public Control GetPostBackControlByName() //defect 34202 : Function to discover the true id of the control that generated the post back from the browser
        {
            Control oControl = null;
            foreach (string ctl in this.Page.Request.Form)
            {
                Control oC = this.Page.FindControl(ctl);
                if (oC != null && oC.ID != null)
                {
                    if (oC.ID.Contains("saveValue"))
                    {
                        oControl = oC;
                        break;//once the button that clicked is found break out
                    }

                }

            }

            return oControl;

        }

        public void IPDomainScanConfigStatisticsEnable()
        {
            try
            {
                uc_config_statistics1.ForceSetUIElements = true;
                // Format errors from validation are logged as info and not passed on to the
                // caller.
                uc_config_statistics1.isValid();
            }
            catch (FormatException ex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
            }
        }
    }
}
