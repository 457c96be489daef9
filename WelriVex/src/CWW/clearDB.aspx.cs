using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;


namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for clearDB.
    /// </summary>
    public partial class clearDB : CWWBasePage
    {
        #region HTML controls and controls

        protected MasterPageAdmin MasterPage;
        protected AsyncProgress asyncProg;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel confirmLabel;
        protected uc_UIDataRepeater uc_UIDataRepeater1;
        protected System.Web.UI.WebControls.Table tableButtons;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirm;
        protected System.Web.UI.WebControls.CustomValidator confirmValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
        #endregion

        private int m_taskID;

        public clearDB()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        #region internal subs
        /// <summary>
        /// Lists printers to remove and stores them in session for the confirm postback; clearType
        /// 1 selects all printers, and any other value selects those not seen since a cutoff date.
        /// </summary>
        protected ArrayList GetPrinterIDs()
        {
            int clearType = 0;
            int interval = 0;
            int freq = 0;
            try
            {
                clearType = int.Parse(Request.QueryString["clearType"]);
                // The interval is negated so the Add calls below move the date backward.
                interval = (int.Parse(Request.QueryString["interval"]) * -1);
                freq = int.Parse(Request.QueryString["freq"]);
            }
            catch (ArgumentNullException)
            {
                // Response.Redirect ends the request, so the default values of zero are never used
                // after a parse failure.
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
            }
            catch (FormatException)
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
            }
            catch (OverflowException)
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
            }
            catch (System.InvalidCastException)
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
            }

            DateTime lastCommDate = DateTime.Now;
            bool bAll = true;
            IDataReader printerIDListReader;
            if (clearType != 1)
            {
                bAll = false;
                // get last communication date
                DateTime adjustedDate = new DateTime(
                    DateTime.Now.Year,
                    DateTime.Now.Month,
                    DateTime.Now.Day,
                    23,
                    59,
                    59);
                switch (freq)
                {
                    case 1: // days
                        adjustedDate = adjustedDate.AddDays(interval);
                        break;
                    case 2: // weeks
                        adjustedDate = adjustedDate.AddDays((interval * 7));
                        break;
                    case 3: // months
                        adjustedDate = adjustedDate.AddMonths(interval);
                        break;
                    case 4: // years
                        adjustedDate = adjustedDate.AddYears(interval);
                        break;
                    // An unknown freq leaves the cutoff at the end of today.
                    default: break;
                }
                lastCommDate = adjustedDate;
            }

            // get printer id's
            ArrayList removeList = new ArrayList();
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            if (bAll == true)
            {
                printerIDListReader = deviceDB.getAllDevices();
            }
            else
            {
                printerIDListReader = deviceDB.getDeviceByLastCommunication(lastCommDate);
            }

            int id;
            while (printerIDListReader.Read())
            {
                // Only IDs that pass request-data validation are added to the list.
                if(SecurityCommon.ValidateRequestData(out id, getDBInt32(printerIDListReader, "p_printerID").ToString()))
                {
                    removeList.Add(id);
                }
            }
            printerIDListReader.Close();
            // DeletePrinters reads this session list on the confirm postback instead of querying
            // again, so the confirmation lists the same printers that get deleted.
            Session["clearDB_printerList"] = new XDMArrayList(removeList);
            return removeList;
        }
        /// <summary>
        /// Same date rules as GetPrinterIDs, but it filters in code on c_BasicFetchDate and does
        /// not store the list in session.
        /// </summary>
        protected ArrayList GetComputerIDs()
        {
            int clearType = 0;
            int interval = 0;
            int freq = 0;
            try
            {
                clearType = int.Parse(Request.QueryString["clearType"]);
                interval = (int.Parse(Request.QueryString["interval"]) * -1);
                freq = int.Parse(Request.QueryString["freq"]);
            }
            catch (ArgumentNullException)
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
            catch (InvalidCastException)
            {
                Response.Redirect("~/Administration/Discovery/discovery.aspx");
            }

            DateTime lastCommDate = DateTime.Now;
            bool bAll = true;
            if (clearType != 1)
            {
                bAll = false;
                // get last communication date
                DateTime adjustedDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                switch (freq)
                {
                    case 1: // days
                        adjustedDate = adjustedDate.AddDays(interval);
                        break;
                    case 2: // weeks
                        adjustedDate = adjustedDate.AddDays((interval * 7));
                        break;
                    case 3: // months
                        adjustedDate = adjustedDate.AddMonths(interval);
                        break;
                    case 4: // years
                        adjustedDate = adjustedDate.AddYears(interval);
                        break;
                }
                lastCommDate = adjustedDate;
            }

            // get computer id's

            ArrayList computerList = new ArrayList();
            using (IDataReader computerListReader = new ComputersDB(GS.Dsn).getAllComputers())
            {
                while (computerListReader.Read())
                {
                    if (bAll)
                    {
                        computerList.Add(getDBInt32(computerListReader, "c_ComputersID"));
                    }
                    else
                    {
                        // The comparison is strict, so a computer fetched exactly at the cutoff is
                        // kept.
                        if (getDBDateTime(computerListReader, "c_BasicFetchDate") < lastCommDate)
                        {
                            computerList.Add(getDBInt32(computerListReader, "c_ComputersID"));
                        }
                    }
                }
            }
            return computerList;
        }
        #endregion

        #region event handlers

        protected void Confirm_Click(object sender, EventArgs e)
        {
            string openerURL = Page.ResolveUrl("~/Administration/Discovery/discovery.aspx");

            // gs_clearSelection is a bit mask: bit 2 removes computers and bit 1 removes printers,
            // and either or both may be set.
            if ((GS.gs_clearSelection & 2) > 0)
            {
                // delete computers
                DeleteComputers();
            }

            if ((GS.gs_clearSelection & 1) > 0)
            {
                // delete printers
                openerURL = DeletePrinters();
            }

            if (confirmValidator.IsValid)
            {
                Response.Redirect(openerURL);
            }
        }

        private void DeleteComputers()
        {
            ArrayList removeList = GetComputerIDs();
            ComputersDB computerDataBase = new ComputersDB(GS.Dsn);
            IDiscovery discovery = Common.getDiscovery();

            foreach (int id in removeList)
            {
                // The name is read before the row is deleted, since the discovery removal needs it
                // afterward.
                string sDNSName = computerDataBase.getComputerNameByID(id);
                // delete from db
                computerDataBase.deleteComputer(id);
                discovery.DeleteComputerSync(sDNSName);
            }
            string sLogDescription = "SDE_COMPUTERS_DELETED";
            // This reads clearType from the confirm postback's query string, which throws if the
            // value is missing.
            if (Request.QueryString["clearType"].Equals("1") == true)
            {
                sLogDescription = "SDE_CLEARED_ALL_COMPUTERS";
            }
            ActionLog.addActionLog(GS,
                    "SDE_ADMINISTRATION", // Area
                    "SDE_DISCOVERY", // Action
                    sLogDescription, // text
                    getRemoteUserID(), DateTime.Now, getRemoteUserAddress()); // who/when/what
        }

        private string DeletePrinters()
        {
            ArrayList removeList = new ArrayList();

            if (Session["clearDB_printerList"] != null &&
                ((XDMArrayList)Session["clearDB_printerList"]).arrayList != null)
            {
                removeList = ((XDMArrayList)Session["clearDB_printerList"]).arrayList;
            }

            if (removeList == null)
            {
                Response.Redirect(Page.ResolveUrl("~/home.aspx"));
            }

            string openerURL = Page.ResolveUrl("~/Administration/Discovery/discovery.aspx");

            // check to see if we are going to delete more than one printer.
            if (removeList.Count > 1)
            {
                AsyncWorkerObject manager = GS.asyncWorkerObject;
                AsyncTaskInfo taskInfo = new AsyncTaskInfo("Delete Printers", LangID, "", true);
                Object[] parameters = { removeList, GS, LangObject, getRemoteUserAddress(), getRemoteUserID() };

                int taskID = 0;
                taskInfo.TaskStart = DateTime.Now;
                if (manager.StartNewAsyncTask("Obrefen.CWW.CWWLib", "Device", "deletePrinters",
                        taskInfo, ref taskID, parameters) != AsyncWorkerObject.TaskStatus.OKAY)
                {
                    confirmValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_PERFORM_ACTION"), CWW.CWWLib.IconType.Error);
                    confirmValidator.IsValid = false;
                    return openerURL;
                }
                else
                {
                    // The original query string is passed on so that validParameters and the
                    // action log still see clearType on the progress page.
                    openerURL = Page.ResolveUrl("~/Administration/Discovery/clearDB.aspx?") +
                            Request.QueryString.ToString() +
                            "&taskID=" + taskID.ToString() +
                            "&doneCancelURL=" + Page.ResolveUrl("~/Administration/Discovery/discovery.aspx");
                }
            }
            else
            {
                // only one printer to delete -- delete synchronously
                Device deviceLogic = new Device(GS);
                deviceLogic.deletePrinters(removeList, GS, LangObject, getRemoteUserAddress(), getRemoteUserID());
            }

            string sLogDescription = "SDE_CLEARED_SELECTED_PRINTERS";
            if (Request.QueryString["clearType"].Equals("1") == true)
            {
                sLogDescription = "SDE_CLEARED_ALL_PRINTERS";
            }
            ActionLog.addActionLog(GS,
                    "SDE_ADMINISTRATION", // Area
                    "SDE_DISCOVERY", // Action
                    sLogDescription, // text
                    getRemoteUserID(), DateTime.Now, getRemoteUserAddress()); // who/when/what
            // The list is cleared once the delete has been started.
            Session["clearDB_printerList"] = null;
            return openerURL;
        }

        protected void Cancel_Click(Object sender, EventArgs e)
        {
            Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
        }
        #endregion

        private bool validParameters()
        {
            // A progress request with a task ID needs no filter parameters.
            if (m_taskID > 0)
            {
                return true;
            }

            if ((Request.QueryString["clearType"] == null) ||
                    (Request.QueryString["interval"] == null) ||
                    (Request.QueryString["freq"] == null))
            {
                return false;
            }

            return true;
        }

        #region page events
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (Request.QueryString["taskID"] != null)
            {
                // int.Parse throws on a taskID that is not a number.
                m_taskID = int.Parse(Request.QueryString["taskID"]);
            }
            else
            {
                m_taskID = 0;
            }

            if (!Page.IsPostBack)
            {
                if (validParameters() == true)
                {
                    if ((GS.gs_clearSelection & 1) > 0)
                    {
                        ArrayList removeList = GetPrinterIDs();
                        string sPrinterIDs = uc_UIDataRepeater1.ConvertAL2String(removeList);
                        uc_UIDataRepeater1.PrinterIDs = sPrinterIDs;
                        uc_UIDataRepeater1.Mode = uc_UIDataRepeater.ControlMode.Dlg970_ClearDatabase;
                        uc_UIDataRepeater1.Visible = true;
                    }
                    else
                    {
                        uc_UIDataRepeater1.Visible = false;
                    }
                }
                else
                {
                    Response.Redirect(Page.ResolveUrl("~/Administration/Discovery/discovery.aspx"));
                }

            }

            if (CWWPro == false)
            {
                this.confirmLabel.Text = "SDE_CONFIRM_DELETE_PRINTERS1";
            }

            // A running task shows only the progress view and hides the confirm box and the
            // buttons.
            if (this.m_taskID != 0)
            {
                this.asyncProg.Visible = true;
                this.boxMain.Visible = false;
                this.tableButtons.Visible = false;
            }
            else
            {
                this.asyncProg.Visible = false;
                this.boxMain.Visible = true;
            }

            // MetaContent is copied at PreRender, after the progress control has set it up.
            this.Page.PreRender += Page_PreRender;
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            this.MasterPage.MetaContent = this.asyncProg.MetaContent;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
        #endregion
    }
}
