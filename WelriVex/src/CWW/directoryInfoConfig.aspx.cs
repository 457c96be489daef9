using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
    /// <summary>
    /// Displays information about the Active Directory that was polled or discovered
    /// </summary>
    public class directoryInfoConfig : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table serverInfoConfigTable21;
        protected uc_config_identity uc_config_identity1;
        protected uc_UserCredentials m_userCredentials;
        protected uc_config_status uc_config_status1;
        protected uc_config_statistics uc_config_statistics1;
        protected uc_config_assetMgrExport uc_config_assetMgrExport1;
        protected Spacer Spacer1;
        protected ButtonContainer Buttoncontainer1;
        protected StyledButton Styledbutton1;
        protected StyledButton Styledbutton2;

        public directoryInfoConfig()
        {
            this.Init += new System.EventHandler(this.Page_Init);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("directoryConfig.aspx?directoryID=" + DirectoryID);
        }

        /// <summary>
        /// Every validator runs before the check, with none short-circuited, so each control shows
        /// its own errors; the export control is checked only in the Pro edition.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            bool identityIsValid = uc_config_identity1.isValid();

            bool statisticsIsValid = uc_config_statistics1.isValid();
            bool directoryStatusIsValid = uc_config_status1.isValid();
            bool credentialsIsValid = m_userCredentials.ValidateUserInput();

            bool assetMgrExportIsValid = true;
            if (CWWPro)
            {
                assetMgrExportIsValid = uc_config_assetMgrExport1.isValid();
            }

            if (Page.IsValid &&
                identityIsValid &&
                assetMgrExportIsValid &&
                statisticsIsValid &&
                credentialsIsValid && 
                directoryStatusIsValid)
            {
                int intDirectoryID = Int32.Parse(DirectoryID);

                //Save credentials
                m_userCredentials.LoadToDatabase(intDirectoryID);

                Apply(); //saves polling schedule info

                // Outside the Pro edition both export settings are saved as the system default,
                // whatever is stored already.
                enumUserSelection schedValue = enumUserSelection.UseSystemDefault;
                enumUserSelection eventValue = enumUserSelection.UseSystemDefault;
                if (CWWPro)
                {
                    schedValue = uc_config_assetMgrExport1.schedScheduleType;
                    eventValue = uc_config_assetMgrExport1.eventScheduleType;
                }

                // Bit 1 means collect page count history and bit 2 means collect alert history;
                // both set gives 3. Setup_Page reads the same bits back.
                int intHistorySettings = 0;

                if (uc_config_statistics1.collectPageCountHistory)
                    intHistorySettings |= 1;

                if (uc_config_statistics1.collectAlertHistory)
                    intHistorySettings |= 2;


                //save the Schedule
                BradaVia dailySched = getScheduler();
                Common.SaveSchedule(GS, intDirectoryID.ToString(), dailySched, EventType.DirectoryStatistics, uc_config_statistics1.scheduleType,
                                        (long)uc_config_statistics1.pollInterval, uc_config_statistics1.pollIntervalType, uc_config_statistics1.nextScheduledDateTime);

                //Save The Directory Identity Information
                DomainsDB db = new DomainsDB(GS.Dsn);

                string strADOwnerName = uc_config_identity1.owner;
                string strADOwnerURL = uc_config_identity1.url;
                string strADOwnerEmail = uc_config_identity1.email;
                string strADOwnerPhone = uc_config_identity1.phone;
                string strADOwnerLocation = uc_config_identity1.location;
                string strADOwnerComment = uc_config_identity1.comment;

                // The owner fields are passed in the order updateOwner takes, which differs from
                // the order they are read in.
                db.updateOwner(intDirectoryID, strADOwnerName, strADOwnerEmail, strADOwnerLocation, strADOwnerPhone, strADOwnerComment, strADOwnerURL);

                //Save polling info
                db.updatePollingInfo(intDirectoryID, (int)(uc_config_statistics1.scheduleType), intHistorySettings);

                db.updateAssetMgrExportInfo(intDirectoryID, (int)schedValue, (int)eventValue);

                //save the action log
                ActionLog.addActionLog(GS, "SDE_DEVICES", "SDE_QUEUES", "SDE_DIRECTORY_CONFIGURATION_MODIFIED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

                //go back to the list of devices
                Response.Redirect("directoryConfig.aspx?directoryID=" + DirectoryID.ToString());
            }
        }

        private void Setup_Page()
        {
            BradaVia caseBasedSched = null;
            caseBasedSched = getScheduler();

            // Response.Redirect ends the request here, so the code below never uses a null
            // scheduler.
            if (caseBasedSched == null)
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));

            MasterPage.Title = LangObject.getString(LangID, "SDE_CONFIGURE_ACTIVE_DIRECTORY") + ": " + Server.HtmlEncode(DirectoryName);
            int intDirectoryID = Int32.Parse(DirectoryID);

            //Load all of the fields 
            DomainsDB db = new DomainsDB(GS.Dsn);
            m_userCredentials.SetBoundBoxType(CollapseType.SameAsParent);
            m_userCredentials.LoadFromDatabase(intDirectoryID);

            using (IDataReader dr = db.getDirectoryByDirectoryID(intDirectoryID))
            {
                // A missing reader or an unknown directory sends the user to the first directory
                // by name.
                if (dr == null)
                    Response.Redirect("displayDirectory.aspx?directoryID=" + db.getFirstDirectoryIDByOrderedDirectoryName().ToString());
                else if (!dr.Read())
                    Response.Redirect("displayDirectory.aspx?directoryID=" + db.getFirstDirectoryIDByOrderedDirectoryName().ToString());

                enumUserSelection enumHistorySelection = (enumUserSelection)getDBInt32(dr, "do_ADHistorySelection");
                int intHistorySettings = getDBInt32(dr, "do_ADHistorySettings");

                //load identity information
                uc_config_identity1.validationMode = 2; //validate all but password
                uc_config_identity1.owner = getDBString(dr, "do_ADOwnerName");
                uc_config_identity1.url = getDBString(dr, "do_ADOwnerURL");
                uc_config_identity1.email = getDBString(dr, "do_ADOwnerEmail");
                uc_config_identity1.phone = getDBString(dr, "do_ADOwnerPhone");
                uc_config_identity1.location = getDBString(dr, "do_ADOwnerLocation");
                uc_config_identity1.comment = getDBString(dr, "do_ADOwnerComment");
                
                enumUserSelection schedData = (enumUserSelection)getDBInt32(dr, "do_assetMgrExportSched");
                enumUserSelection eventData = (enumUserSelection)getDBInt32(dr, "do_assetMgrExportEvent");

                string eventID = "";
                long schedInterval = 0;
                IntervalEnum schedIntervalType = IntervalEnum.Once;
                DateTime schedWhen = DateTime.Now;

                // Defaults are hourly polling, starting at the top of the next hour; for example
                // 14:37 gives 15:00 today.
                uc_config_statistics1.showUseParent = false;
                uc_config_statistics1.showUseSystemDefault = true;
                uc_config_statistics1.pollInterval = 1;
                uc_config_statistics1.pollIntervalType = IntervalEnum.Hour;
                uc_config_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                uc_config_statistics1.nextScheduledDateTime = uc_config_statistics1.nextScheduledDateTime.AddHours(1);
                uc_config_statistics1.scheduleType = enumHistorySelection;
                uc_config_statistics1.FootNoteNumber = 2;

                // A stored schedule and the history flags are loaded only in "set up each time
                // run" mode; other modes keep the defaults above.
                if (enumUserSelection.SetupEachTimeRun == enumHistorySelection)
                {
                    //only get the schedule at this time
                    eventID = intDirectoryID.ToString() + "-" + "DirectoryStatistics";
                    if (caseBasedSched.EventExists(eventID))
                    {
                        caseBasedSched.GetScheduleForEvent(eventID, ref schedIntervalType, ref schedInterval, ref schedWhen);
                        uc_config_statistics1.pollInterval = (int)schedInterval;
                        uc_config_statistics1.pollIntervalType = schedIntervalType;
                        uc_config_statistics1.nextScheduledDateTime = schedWhen;
                    }

                    uc_config_statistics1.collectPageCountHistory = ((intHistorySettings & 1) > 0);
                    uc_config_statistics1.collectAlertHistory = ((intHistorySettings & 2) > 0);
                }

                if (CWWPro)
                {
                    uc_config_assetMgrExport1.showUseParent = false;
                    uc_config_assetMgrExport1.showUseSystemDefault = true;
                    uc_config_assetMgrExport1.schedScheduleType = schedData;
                    uc_config_assetMgrExport1.eventScheduleType = eventData;
                    uc_config_assetMgrExport1.FootNoteNumber = 2;
                }
            }
        }

        private void m_userCredentials_SystemDefaultCheckedChanged(bool checkedValue)
        {
            uc_config_status1.SystemDefaultEnabled = checkedValue;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)  //page gets here via a redirect
            {
                if (DirectoryID != null && DirectoryID.Length > 0)
                {
                    Setup_Page();
                    Page.DataBind();
                }
                else
                {
                    DomainsDB db = new DomainsDB(GS.Dsn);
                    Response.Redirect("displayDirectory.aspx?directoryID=" + db.getFirstDirectoryIDByOrderedDirectoryName().ToString());
                }
                
                // Defaults for the status control, hourly from the next full hour. They are set
                // after the setup because it leaves this control alone.
                uc_config_status1.pollInterval = 1;
                uc_config_status1.pollIntervalType = IntervalEnum.Hour;
                uc_config_status1.nextScheduledDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1);
            }


            
            // Hooked up on every request, postbacks included, so the credentials control event
            // still reaches its handler.
            m_userCredentials.SystemDefaultCheckedChanged += new uc_UserCredentials.CheckedChangedEventHandler(m_userCredentials_SystemDefaultCheckedChanged);
            uc_config_status1.EventID = DirectoryID;
            Page.DataBind();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //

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
