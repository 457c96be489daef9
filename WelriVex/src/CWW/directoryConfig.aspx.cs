/*
 * Shows a read-only summary of one directory's configuration: owner contact details, stored
 * credentials, properties read live from Active Directory, and the status and statistics retrieval
 * schedules. Page_Load calls Setup_Page only on the first request. Setup_Page reads the directory
 * row by DirectoryID and redirects to the first directory by name when no row is found. The
 * schedule fields depend on the polling and history selection columns and fall back to the global
 * settings in GS when the system default is chosen. Both buttons leave the page with a redirect
 * that carries the current DirectoryID.
 */
namespace Obrefen.CWW
{
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using Obrefen.CWW.CWWLib;
    using MimeZo.Services.API.Client.DotNetServiced;
    using Obrefen.Gardetra.WidgetsServerControls;

    public class directoryConfig : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected BoundBox_Head boxHead;
        protected StyledButton btn_configure_directory;
        protected StyledHyperLink hyperlinkOwnerURL;
        protected StyledHyperLink label_email;
        protected StyledLabel label_location;
        protected StyledLabel label_phone;
        protected StyledLabel label_comment;
        protected uc_UserCrendentialsDisplay m_userCredentials;
        protected System.Web.UI.WebControls.Image Image1;
        protected StyledLabel label_status_selection;
        protected StyledLabel label_status_schedule;
        protected System.Web.UI.WebControls.TableRow tr_statistics_divider;
        protected System.Web.UI.WebControls.TableRow tr_statistics_retrieval;
        protected System.Web.UI.WebControls.TableRow tr_statistics_selection_and_schedule;
        protected StyledLabel lblStatisticsSelection;
        protected StyledLabel lblStatisticsSchedule;
        protected StyledLabel label_directory_name;
        protected StyledLabel label_directory_description;
        protected StyledLabel label_directory_managed_by;
        protected StyledLabel label_directory_domain_controllers;

        public directoryConfig()
        {
            // Page_Init is wired in the constructor so the designer initialization runs during the
            // Init phase, before Page_Load.
            Page.Init += new EventHandler(Page_Init);
        }

        protected void btnConfigDirectory_Click(object sender, System.EventArgs e)
        {
            // Passes the current DirectoryID on, so the editing page opens on the same directory.
            Response.Redirect("directoryInfoConfig.aspx?directoryID=" + DirectoryID);
        }
        
        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            // patch to return to correct back button of page.
            Response.Redirect("displayDirectory.aspx?directoryID=" + DirectoryID);
        }

        private void Setup_Page()
        {
            // page title
            MasterPage.Title = LangObject.getString(LangID, "SDE_ACTIVE_DIRECTORY_CONFIGURATION") + ": " + Server.HtmlEncode(DirectoryName);

            // DirectoryID must parse as an int; it keys both the database lookup and the schedule
            // names built below.
            int directoryID = int.Parse(DirectoryID);
            DomainsDB DomainDB = new DomainsDB(GS.Dsn);

            using (IDataReader rdr = DomainDB.getDirectoryByDirectoryID(directoryID))
            {
                // A missing reader and an empty result are handled the same way, sending the user
                // to the display page of the first directory in name order.
                if(rdr == null)
                {
                    Response.Redirect("displayDirectory.aspx?directoryID=" + DomainDB.getFirstDirectoryIDByOrderedDirectoryName().ToString());
                }
                else if(!rdr.Read())
                {
                    Response.Redirect("displayDirectory.aspx?directoryID=" + DomainDB.getFirstDirectoryIDByOrderedDirectoryName().ToString());
                }

                // load up credentials
                m_userCredentials.LoadFromDatabase(directoryID);

                //contact information section
                string ownername = getDBString(rdr, "do_ADOwnerName");
                string ownerurl = getDBString(rdr, "do_ADOwnerURL");
                string owneremail = getDBString(rdr, "do_ADOwnerEmail");
                
                label_location.Text = Server.HtmlEncode(getDBString(rdr, "do_ADOwnerLocation"));
                label_phone.Text = Server.HtmlEncode(getDBString(rdr, "do_ADOwnerPhone"));
                label_comment.Text = Server.HtmlEncode(getDBString(rdr, "do_ADOwnerComment"));
                hyperlinkOwnerURL.Text = Server.HtmlEncode(ownername);
                
                string cleanUrl = validateURL(ownerurl);
                if (!string.IsNullOrEmpty(cleanUrl) && cleanUrl.Contains("http"))
                {
                    cleanUrl = cleanUrl.Split(':')[1];
                }
                hyperlinkOwnerURL.NavigateUrl = cleanUrl; 

                // Any mailto: already stored with the address is removed, so the label shows the
                // bare address and the link carries exactly one mailto: prefix.
                if (owneremail.Length > 0)
                {
                    // And not a mailto
                    owneremail = owneremail.Replace("mailto:", "");
                    string mailto = "mailto:" + owneremail;

                    label_email.Text = Server.HtmlEncode(owneremail);
                    label_email.NavigateUrl = mailto;
                }

                
                // directory configuration section
                label_directory_name.Text = Server.HtmlEncode(DirectoryName);

                // Get the directory properties.
                string description = CWWActiveDirectoryClient.getProperty(DirectoryName, "description");
                label_directory_description.Text = description;
                string managedBy = CWWActiveDirectoryClient.getProperty(DirectoryName, "managedBy");
                // Takes the common name from a distinguished name, the text after the first CN= up
                // to the first comma, so "CN=Admins,OU=Groups,DC=corp" gives "Admins"; with no CN=
                // the label is cleared.
                int start = managedBy.IndexOf("CN=");
                if (start >= 0)
                {
                    start += 3;
                    int end = managedBy.IndexOf(",");
                    label_directory_managed_by.Text = managedBy.Substring(start, end - start);
                }
                else
                {
                    label_directory_managed_by.Text = "";
                }

                // A COMException from either directory call leaves the controllers label empty;
                // otherwise the comma-separated controllers are shown one per line by turning
                // commas into breaks.
                try
                {
                    // Get the Domain Controllers.
                    string distinguishedName = CWWActiveDirectoryClient.getProperty(DirectoryName, "distinguishedName");
                    string domainControllers = CWWActiveDirectoryClient.getDomainControllers(distinguishedName);
                    
                    label_directory_domain_controllers.Text = domainControllers.Replace(",", "<br>");
                }
                catch (COMException)
                {
                    // There is no DomainControllers container on this directory.
                    label_directory_domain_controllers.Text = string.Empty;
                }
                
                // status section
                enumUserSelection inspectSelection = (enumUserSelection)getDBInt32(rdr, "do_ADPollingSelection");
                // The selection columns are cast to enumUserSelection; any value that is not one
                // of the handled members reaches the default branches below, which clear both
                // labels.
                int inspectScheduleId = getDBInt32(rdr, "do_ADPollingSettings");

                // statistics section
                enumUserSelection retrieveHealth = (enumUserSelection)rdr.GetInt32(rdr.GetOrdinal("do_ADHistorySelection"));
                int retrieveHealthId = rdr.GetInt32(rdr.GetOrdinal("do_ADHistorySettings"));

                // asset management section
                getDBInt32(rdr, "do_assetMgrExportSched");
                getDBInt32(rdr, "do_assetMgrExportEvent");



                // For the system default, the status schedule comes from GS.gs_pollingSettings;
                // for regularly, it comes from this directory's own settings id under a name such
                // as "12-DirectoryStatus" for directory 12; never shows no schedule.
                switch (inspectSelection)
                {
                    case enumUserSelection.useSysDefault:

                        label_status_selection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        label_status_schedule.Text = DisplaySchedule(true, "Status", GS.gs_pollingSettings);
                        break;

                    case enumUserSelection.never:

                        label_status_selection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        label_status_schedule.Text = "";
                        break;

                    case enumUserSelection.regularly:

                        label_status_selection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        label_status_schedule.Text = DisplaySchedule(true, directoryID.ToString() + "-DirectoryStatus", inspectScheduleId);
                        break;
                    default:

                        label_status_selection.Text = "";
                        label_status_schedule.Text = "";
                        break;
                }

                // statistics section
                int GS_retrieveStats = GS.gs_pollingSettings;
                int GS_retrieveStatsSchedule = GS.gs_historySettings;

                // Mirrors the status switch but passes false as DisplaySchedule's first argument
                // and uses gs_historySettings or the directory's history settings id, under a name
                // such as "12-DirectoryStatistics".
                switch (retrieveHealth)
                {
                    case enumUserSelection.useSysDefault:

                        lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT1");
                        lblStatisticsSchedule.Text = DisplaySchedule(false, "History", GS.gs_historySettings);
                        break;

                    case enumUserSelection.never:
                        
                        lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_NEVER");
                        lblStatisticsSchedule.Text = "";
                        break;

                    case enumUserSelection.regularly:

                        lblStatisticsSelection.Text = LangObject.getString(LangID, "SDE_REGULARLY");
                        lblStatisticsSchedule.Text = DisplaySchedule(false, directoryID.ToString() + "-DirectoryStatistics", retrieveHealthId);
                        break;

                    default:

                        lblStatisticsSelection.Text = "";
                        lblStatisticsSchedule.Text = "";
                        break;

                }
            }
        }

        /// <summary>
        /// Setup_Page runs only on the first request, so its labels are not refilled on postback,
        /// while DataBind runs every time.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                Setup_Page();
            }
            Page.DataBind();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
    }
}
