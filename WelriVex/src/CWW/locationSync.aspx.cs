using Obrefen.CWW.CWWLib;
using System;
using Obrefen.Scheduler;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
    public class locationSync : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected StyledLabel startDate_literal;
        protected StyledLabel endDate_literal;
        protected StyledLabel status_literal;
        protected StyledLabel source_literal;
        protected StyledLabel dest_literal;
        protected System.Web.UI.WebControls.TableRow trCurrSync;
        protected System.Web.UI.WebControls.TableRow trCurrSyncDate;
        protected StyledLabel currStartDate_literal;
        protected StyledLabel nextStartDate_literal;

        protected BoundBox_Foot_Note noteLocSyncStatus;
        protected System.Web.UI.WebControls.RadioButton radNever, radAssman,
            radPrinter;
        protected System.Web.UI.WebControls.TableRow AMSyncRow, trAMWarning;
        protected StyledLabel litAMWarning;
        protected BoundBox_Foot_Note footNoteAMSource;
        protected BoundBox boxDestination;
        protected System.Web.UI.WebControls.CustomValidator destinationValidator,
            syncValidator;
        protected System.Web.UI.WebControls.CheckBox chkPrinter, chkAssetNbrOnly,
            chkQueue;
        protected System.Web.UI.WebControls.TableRow tr_DestinationPrinter, tr_DestinationPrinterNote;
        protected BoundBox boxSchedule;
        protected StyledButton syncNowButton;
        protected scheduleGeneric scheduleGeneric1;

        public bool blnPrinterDest = false, blnQueueDest= false, 
            blnAssetNbrOnly = false;
        public string strInterval = "";
        public bool blnSchedNever = false;
        public int devicesAttempted = 0, devicesAnswered = 0;

        //////////////////////////////////////////////////////////////////////
        // Event:   sync_now_onclick
        //////////////////////////////////////////////////////////////////////
        protected void sync_now_onclick(object sender, EventArgs e)
        {
            if (validSave())
            {
                saveToDB();

                SchedLocationSync schedLocationSync = new SchedLocationSync();
                schedLocationSync.GS = this.GS;
                LocSyncError locSyncErr = LocSyncError.LOCSYNC_OK;

                locSyncErr = schedLocationSync.syncNow(out devicesAttempted, 
                    out devicesAnswered);
                if (locSyncErr == LocSyncError.LOCSYNC_SITE_ERROR)
                {
                    syncValidator.IsValid = false;
                    syncValidator.ErrorMessage = this.genErrorText(
                        LangObject.getString(LangID, "SDE_COULD_NOT_COMPLETE"));
                }
                else if (locSyncErr == LocSyncError.LOCSYNC_PROCESS_ERROR)
                {
                    syncValidator.IsValid = false;
                    syncValidator.ErrorMessage = this.genErrorText(
                        LangObject.getString(LangID, "SDE_ERROR_DATA_SYNCHRONIZATION"));
                }
                else if (locSyncErr == LocSyncError.LOCSYNC_NOT_REGISTERED)
                {
                    syncValidator.IsValid = false;
                    syncValidator.ErrorMessage = this.genErrorText(
                        LangObject.getString(LangID, "SDE_SITE_NOT_REGISTERED"));
                }
                else
                {
                    ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", 
                        "SDE_DATA_SYNCHRONIZATION","SDE_DATA_SYNCHRONIZATION_ACTIVATED", 
                        getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
                }

                Read_FromDB();
            }
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  validSave
        //////////////////////////////////////////////////////////////////////
        private bool validSave()
        {
            if (radAssman.Checked)
            {
                if ((chkPrinter.Checked == false)
                    && (chkQueue.Checked == false))
                {
                    destinationValidator.IsValid = false;
                    destinationValidator.ErrorMessage = this.genErrorText(
                        getString("SDE_SYNC_OPTIONS_TAB") + " " +
                        LangObject.getString(LangID, "SDE_MIN1_DESTINATION_CHECKED"));
                }
            }

            // If we're syncing from a printer
            if (radPrinter.Checked)
            {
                // If we clear these boxes prior to page validation,
                // we can never fail validation
                chkPrinter.Checked = false;
                chkAssetNbrOnly.Checked = false;

                // Make sure that the queue checkbox is checked
                // before saving to the database
                if (chkQueue.Checked == false)
                {
                    destinationValidator.IsValid = false;
                    destinationValidator.ErrorMessage = this.genErrorText(
                        getString("SDE_SYNC_OPTIONS_TAB") + " " +
                        LangObject.getString(LangID, "SDE_MIN1_DESTINATION_CHECKED"));
                }
            }

            if (chkPrinter.Checked == false)
            {
                chkAssetNbrOnly.Checked = false;
            }

            if (!radNever.Checked && scheduleGeneric1.Never)
            {
                scheduleGeneric1.InvalidIntervalError = "SDE_PLEASE_CONFIGURE_DATE";
            }

            if (this.Page.IsValid == false)
                MasterPage.DisableSmartNav = true;

            return this.Page.IsValid;
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  saveToDB
        //////////////////////////////////////////////////////////////////////
        private void saveToDB()
        {
            int nsource = GS.gs_locSyncSource;
            int ndest = 0;

            if (this.radAssman.Checked)
                nsource = (int)LocationSyncSourceType.SYNCSOURCE_XAM;
            else if (this.radPrinter.Checked)
                nsource = (int)LocationSyncSourceType.SYNCSOURCE_PRINTER;
            else if (this.radNever.Checked)
            {
                nsource = (int)LocationSyncSourceType.SYNCSOURCE_NONE;
                long minute = 1;
                DateTime dt = DateTime.Now;
                Obrefen.Scheduler.BradaVia crsched = getScheduler();
                if (crsched != null)
                {
                    crsched.SetScheduleForEvent("LSync",
                        IntervalEnum.NEVER, minute, dt);
                }
            }

            if (chkPrinter.Checked)
                ndest |= (int)LocationSyncDestType.SYNCDEST_PRINTERS;
            if (chkQueue.Checked)
                ndest |= (int)LocationSyncDestType.SYNCDEST_QUEUES;


            if (SecurityCommon.ValidateRequestData(out nsource, nsource.ToString()))
            {
                GS.gs_locSyncSource = nsource;
            }                
            GS.gs_locSyncDest = ndest;
            GS.gs_locSyncXANOnly = chkAssetNbrOnly.Checked;
            GS.gs_locSyncLang = LangID;

            ActionLog.addActionLog(GS, "SDE_ADMINISTRATION",
                "SDE_DATA_SYNCHRONIZATION", "SDE_DATA_SYNCHRONIZATION_SETTINGS",
                getRemoteUserID(), System.DateTime.Now, getRemoteUserAddress());
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   btn_save_onclick
        //////////////////////////////////////////////////////////////////////
        protected void btn_save_onclick(object sender, EventArgs e)
        {
            if (validSave() && scheduleGeneric1.Save())
            {
                saveToDB();
                Response.Redirect(Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
            }
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   btn_cancel_onclick
        //////////////////////////////////////////////////////////////////////
        protected void btn_cancel_onclick(object sender, System.EventArgs e)
        {
            Response.Redirect(Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  getLastSourceString
        //////////////////////////////////////////////////////////////////////
        private string getLastSourceString(LocationSyncSourceType lastSource)
        {
            string strReturn = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");

            switch (lastSource)
            {
                case LocationSyncSourceType.SYNCSOURCE_XAM:
                    strReturn = LangObject.getString(LangID, "SDE_ASSET_MANAGER");
                    break;
                case LocationSyncSourceType.SYNCSOURCE_PRINTER:
                    strReturn = LangObject.getString(LangID, "SDE_PRINTER");
                    break;
            }
            return strReturn;
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  getLastDestString
        //////////////////////////////////////////////////////////////////////
        private string getLastDestString(int lastDest)
        {
            string strReturn = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");

            if ((lastDest & (int)LocationSyncDestType.SYNCDEST_PRINTERS) > 0)
            {
                strReturn = LangObject.getString(LangID, "SDE_PRINTER");
            }

            if ((lastDest & (int)LocationSyncDestType.SYNCDEST_QUEUES) > 0)
            {
                strReturn = LangObject.getString(LangID, "SDE_QUEUE");
            }

            if (lastDest == (int)(LocationSyncDestType.SYNCDEST_PRINTERS |
                LocationSyncDestType.SYNCDEST_QUEUES))
            {
                strReturn = LangObject.getString(LangID, "SDE_PRINTER") + 
                    " & " + LangObject.getString(LangID, "SDE_QUEUE");
            }

            return strReturn;
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  Read_FromDB
        //////////////////////////////////////////////////////////////////////
        private void Read_FromDB()
        {
            LocationSyncSourceType nSource;
            int nDest;
            System.DateTime startDate;

            GS.Refresh();
            startDate = GS.gs_locSyncStartDate;

            // Last sync information
            if (!Common.isNull(startDate))
            {
                startDate_literal.Text = String.Format("{0:G}", startDate);
                endDate_literal.Text = String.Format("{0:G}", GS.gs_locSyncEndDate);
                source_literal.Text = getLastSourceString(
                    (LocationSyncSourceType)GS.gs_locSyncLastSource);
                dest_literal.Text = getLastDestString(GS.gs_locSyncLastDest);

                if (!Common.isNull(GS.gs_locSyncStatus))
                {
                    switch (GS.gs_locSyncStatus)
                    {
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_AM_ERROR:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_COULD_NOT_COMPLETE1");
                            break;
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_SITE_ERROR:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_COULD_NOT_COMPLETE");
                            break;
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_PROCESS_ERROR:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_ERROR_DATA_SYNCHRONIZATION");
                            break;
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_OK:
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_PARTIAL_OK:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_DATA_SYNCHRONIZATION_SUCCESSFUL");
                            break;
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_NOT_REGISTERED:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_SITE_NOT_REGISTERED");
                            break;
                        case (int)Obrefen.CWW.CWWLib.LocSyncError.LOCSYNC_SITE_NO_PRINTERS:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_SITE_NO_PRINTERS");
                            break;
                        default:
                            status_literal.Text = LangObject.getString(
                                LangID, "SDE_NOT_AVAILABLE");
                            break;

                    }
                }
                else
                {
                    status_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                }
            }
            else
            {
                startDate_literal.Text = LangObject.getString(
                    LangID, "SDE_DATA_SYNCHRONIZATION_NEVER");

                endDate_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                source_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                dest_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
                status_literal.Text = LangObject.getString(LangID, "SDE_NOT_AVAILABLE");
            }

            // Sync Source radio buttons
            nSource = (LocationSyncSourceType)GS.gs_locSyncSource;
            switch (nSource)
            {
                case LocationSyncSourceType.SYNCSOURCE_NONE:
                    radNever.Checked = true;
                    break;
                case LocationSyncSourceType.SYNCSOURCE_XAM:
                    radAssman.Checked = true;
                    break;
                case LocationSyncSourceType.SYNCSOURCE_PRINTER:
                    radPrinter.Checked = true;
                    break;
            }

            // XMS sync source availability
            if (GS.gs_assetMgrPushEnabled)
            {
                if (GS.gs_assetMgrWebService)
                    AMSyncRow.Enabled = true;
                else
                    AMSyncRow.Enabled = false;
            }
            else
                AMSyncRow.Enabled = false;

            // Sync destination checkbox handling
            nDest = GS.gs_locSyncDest;

            // Printer syncing needs to be disabled when syncing with printers
            if (radPrinter.Checked)
            {
                chkPrinter.Checked = false;
                chkAssetNbrOnly.Checked = false;
                tr_DestinationPrinter.Visible = false;
                tr_DestinationPrinterNote.Visible = false;
            }
            // PRINTERS BIT is 01
            else if ((nDest & (int)LocationSyncDestType.SYNCDEST_PRINTERS) > 0)
            {
                chkPrinter.Checked = true;
                if (GS.gs_locSyncXANOnly)
                {
                    chkAssetNbrOnly.Checked = true;
                }
            }

            // QUEUES BIT is 10
            if ((nDest & (int)LocationSyncDestType.SYNCDEST_QUEUES) > 0)
            {
                chkQueue.Checked = true;
            }

            scheduleGeneric1.getScheduleForEvent();
            if (scheduleGeneric1.Never == true)
                nextStartDate_literal.Text = LangObject.getString(
                    LangID, "SDE_DATA_SYNCHRONIZATION_NOT");
            else
                nextStartDate_literal.Text = String.Format(
                    "{0:G}", scheduleGeneric1.nextSchedTime);
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   locSource_checkedChanged
        //////////////////////////////////////////////////////////////////////
        protected void locSource_checkedChanged(object sender, System.EventArgs e)
        {
            // Only gets hit when Source Type is changed and control is set to "postback"
            if (radNever.Checked)
            {
                if (scheduleGeneric1.Never == true)
                    blnSchedNever = true;
                else
                    blnSchedNever = false;

                if (chkPrinter.Checked)
                {
                    blnPrinterDest = true;

                    if (chkAssetNbrOnly.Checked)
                        blnAssetNbrOnly = true;
                }
                else
                    blnPrinterDest = false;

                if (chkQueue.Checked == true)
                    blnQueueDest = true;
                else
                    blnQueueDest = false;

                strInterval = scheduleGeneric1.interval.ToString();
            }

            // There is one condition that should remove this block from view: 
            // When a user selects "Printer" as the "Source", don't offer option 
            // for Printer Destination
            if (radPrinter.Checked)
            {
                tr_DestinationPrinter.Visible = false;
                tr_DestinationPrinterNote.Visible = false;
            }
            else
            {
                tr_DestinationPrinter.Visible = true;
                tr_DestinationPrinterNote.Visible = true;
            }

            scheduleGeneric1.Never = blnSchedNever;

            if (blnPrinterDest == true)
            {
                chkPrinter.Checked = true;

                if (blnAssetNbrOnly == true)
                    chkAssetNbrOnly.Checked = true;
            }

            if (blnQueueDest == true)
                chkQueue.Checked = true;
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  enableDisableLocSyncRadio
        //////////////////////////////////////////////////////////////////////
        private void enableDisableLocSyncRadio()
        {
            bool enableNow = (false == radNever.Checked);

            // Store for the possibility that the boxes control are reset below...
            blnSchedNever = scheduleGeneric1.Never;

            // Enable the Schedule and TX level
            boxSchedule.Enabled = enableNow;
            boxDestination.Enabled = enableNow;
            syncNowButton.Enabled = enableNow;

            // Enable the schedule control but disable the 
            // single time of day control if the "Never" is CHECKED
            scheduleGeneric1.Enabled = (enableNow && (false == blnSchedNever));
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   Page_Load
        //////////////////////////////////////////////////////////////////////
        protected void Page_Load(object sender, EventArgs e)
        {
            // Go to Home page if user does not have Professional access
            if (!base.CWWPro)
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));

            if (!IsPostBack)
            {
                blnPrinterDest = false;
                blnQueueDest = false;
                strInterval = "";
                blnSchedNever = true;

                noteLocSyncStatus.Text = genErrorText(getString("SDE_NO_DATA_WILL1"),
                    IconType.INFORMATION);

                footNoteAMSource.Text = LangObject.getString(LangID,
                    "SDE_SYNCHRONIZATION_FROM_XAM").Replace("%s",
                    "<a href=\"assetManager.aspx\" rel=\"noopener noreferrer\">" +
                    getString("SDE_ASSET_MANAGER") + "</a>");

                if (Common.isNull(GS.gs_assetMgrStartDate))
                {
                    trAMWarning.Visible = true;
                    litAMWarning.Text = genErrorText(
                        getString("SDE_UNTIL_PRINTERS_EXPORTED"), IconType.INFORMATION);
                }                

                Read_FromDB();
            }
            else
            {
                loadFormState();
            }
            Page.PreRender += new EventHandler(Page_PreRender);
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   locationSync
        //////////////////////////////////////////////////////////////////////
        public locationSync()
        {
            Page.Init += new EventHandler(Page_Init);
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   Page_Init
        //////////////////////////////////////////////////////////////////////
        protected void Page_Init(object sender, EventArgs e)
        {
            //CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //DO NOT EDIT THE METHOD CONTENTS.
            InitializeComponent();
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  InitializeComponent
        // Purpose: Required method for Designer support 
        //          - do not modify the contents of this method with the 
        //            code editor.
        //////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
        }

        //////////////////////////////////////////////////////////////////////
        // Event:   Page_PreRender
        //////////////////////////////////////////////////////////////////////
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            enableDisableLocSyncRadio();
            saveFormState();
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  loadFormState
        //////////////////////////////////////////////////////////////////////
        private void loadFormState()
        {
            blnPrinterDest = (ViewState["blnPrinterDest"] as bool?) ?? false;
            blnQueueDest = (ViewState["blnQueueDest"] as bool?) ?? false;
            blnAssetNbrOnly = (ViewState["blnAssetNbrOnly"] as bool?) ?? false;
            blnSchedNever = (ViewState["blnSchedNever"] as bool?) ?? false;
            strInterval = (ViewState["strInterval"] as string) ?? "";
        }

        //////////////////////////////////////////////////////////////////////
        // Method:  saveFormState
        //////////////////////////////////////////////////////////////////////
        private void saveFormState()
        {
            ViewState["blnPrinterDest"] = blnPrinterDest;
            ViewState["blnQueueDest"] = blnQueueDest;
            ViewState["blnAssetNbrOnly"] = blnAssetNbrOnly;
            ViewState["blnSchedNever"] = blnSchedNever;
            ViewState["strInterval"] = strInterval;
        }
    }
}
