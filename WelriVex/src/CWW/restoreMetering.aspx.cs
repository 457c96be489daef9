using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;


namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for restoreMetering.
    /// </summary>
    public partial class restoreMetering : CWWBasePage
    {
        #region HTML controls and controls

        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.Table Table3;
        protected System.Web.UI.WebControls.Table tableFailure;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxInfo;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        protected System.Web.UI.WebControls.Repeater failedDeviceRepeater;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Boundbox_foot1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note Boundbox_foot_note1;
        protected System.Web.UI.WebControls.Table tableMessage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body2;
        protected System.Web.UI.WebControls.Table Table4;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.WebControls.Label labelMessage;
        protected System.Web.UI.WebControls.Image Image3;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer6;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnOk;
        #endregion

        /// <summary>
        /// Rebuilds local metering registrations from the device list on the remote server and
        /// shows either a success message or the serial numbers that could not be restored.
        /// </summary>
        private void Setup_Page()
        {
            this.MasterPage.HideButtons = true;

            const TransactionLog.Category lLogCategory = TransactionLog.Category.DeviceStatus;

            //Restoring the local to the Web Application status.
            DataTable dt = null;
            SchedMetering sm = new SchedMetering(this.GS);
            ArrayList deviceList = new ArrayList();
            // The call fills deviceList by reference; a null transaction is not a failure, and the
            // page goes on to check the list.
            AMRTransaction tran = sm.restoreDevicesFromEdge(ref deviceList, this.getRemoteUserAddress(), this.getRemoteUserID());

            this.tableMessage.Visible = false;
            this.tableFailure.Visible = false;

            if (tran != null && !tran.Success)
            {
                this.tableMessage.Visible = true;
                this.boxHead.Text = this.LangObject.getString(this.LangID, "SDE_COMMUNICATION_PROBLEM");
                this.labelMessage.Text = this.genErrorText(SecurityCommon.Escape(tran.Message), Obrefen.CWW.CWWLib.IconType.Error);
                return;
            }

            // An empty list from the server is shown as a warning, and the local database is left
            // untouched.
            if (deviceList.Count == 0)
            {
                this.tableMessage.Visible = true;
                this.boxHead.Text = this.LangObject.getString(this.LangID, "SDE_NO_PRINTERS");
                this.labelMessage.Text = this.genErrorText(this.LangObject.getString(this.LangID, "SDE_OBREFEN_COMMUNICATION_SERVER6"), IconType.Warn);
                return;
            }

            DeviceDB deviceDataBase = new DeviceDB(GS.Dsn);
            PrinterServicesDB printerServicesDB = new PrinterServicesDB(GS.Dsn);
            printerGroup printerGroupDataBase = new printerGroup(GS.Dsn);
            GroupDB groupDataBase = new GroupDB(GS.Dsn);
            deRegisterPrinterListDB deRegisterPrinterListDB = new deRegisterPrinterListDB(GS.Dsn);

            int printerID, lRegistrationStatus, nCount;
            int errorCounter = 0;
            string sName, sDNSName, sModel, sSerialNum, sLocation, sIPXNetwork, sIPXAddress;

            bool AMREnabled = false;
            bool ASREnabled = false;
            bool RMRDEnabled = false;

            ArrayList SNForCleanup = new ArrayList();
            foreach (RestoreItem item in deviceList)
            {
                sSerialNum = item.strSerialNumber;
                nCount = deviceDataBase.getCountBySerialnumber(sSerialNum);
                // A serial number is restored only when it matches exactly one local printer; zero
                // or duplicate matches go to the failure table.
                if(nCount == 1)
                {
                    printerID = deviceDataBase.getPrinterIDBySerialNumber(sSerialNum);
                    // The printer is added to the automatic meter read group only when missing, so
                    // repeated restores do not add it twice.
                    if (printerGroupDataBase.printerExistsInGroup((int)GroupIDType.AutomaticMeterRead, printerID) == false)
                    {
                        groupDataBase.addGroupDevice((int)GroupIDType.AutomaticMeterRead, printerID);
                    }

                    // These are the defaults
                    lRegistrationStatus = (int)enumAMRDeviceRegistrationStatus.enumAMRDeviceRegistered_Disabled;
                    // By default a printer counts as enabled when any of the three services is on,
                    // and disabled otherwise.
                    if (item.blAMREnabled == true || item.blASREnabled == true || item.blRMRDEnabled == true)
                    {
                        lRegistrationStatus = (int)enumAMRDeviceRegistrationStatus.enumAMRDeviceRegistered_Enabled;
                    }

                    // A saved deregistration row, when present, overrides that default status;
                    // differing service flags are logged as warnings, but the server's flags still
                    // decide which service is enabled below.
                    using (IDataReader read = deRegisterPrinterListDB.getBySerialNumber(sSerialNum))
                    {
                        if (read.Read())
                        {
                            lRegistrationStatus = Common.getDBInt32(read, "dpl_meteringRegistrationStatus");
                            AMREnabled = Common.getDBBit(read, "dpl_AMREnabled");
                            ASREnabled = Common.getDBBit(read, "dpl_ASREnabled");
                            RMRDEnabled = Common.getDBBit(read, "dpl_RMRDEnabled");
                            // A mismatch is logged only when the server has the service on; server
                            // off with local on is not reported.
                            if (item.blAMREnabled == true && item.blAMREnabled != AMREnabled)
                            {
                                string msg = String.Format("restoreMetering: Inconsistency for {0}: LocalAMR={1} ServerAMR={2}", sSerialNum, AMREnabled.ToString(), item.blAMREnabled.ToString());
                                ErrorLog.getInstance().logWarning(msg);
                            }
                            if (item.blASREnabled == true && item.blASREnabled != ASREnabled)
                            {
                                string msg = String.Format("restoreMetering: Inconsistency for {0}: LocalASR={1} ServerASR={2}", sSerialNum, ASREnabled.ToString(), item.blASREnabled.ToString());
                                ErrorLog.getInstance().logWarning(msg);
                            }
                            if (item.blRMRDEnabled == true && item.blRMRDEnabled != RMRDEnabled)
                            {
                                string msg = String.Format("restoreMetering: Inconsistency for {0}: LocalRMRD={1} ServerRMRD={2}", sSerialNum, RMRDEnabled.ToString(), item.blRMRDEnabled.ToString());
                                ErrorLog.getInstance().logWarning(msg);
                            }
                        }
                        read.Close();
                        // The serial number is queued for cleanup whether or not a saved row was
                        // found; the rows are deleted only after the loop.
                        SNForCleanup.Add(sSerialNum);
                    }

                    printerServicesDB.updateInGroupStatusByPrinterID(printerID, true);
                    printerServicesDB.updateRegistrationStatusByPrinterID(printerID, lRegistrationStatus);
                    // Only one service bit is set, with AMR first, then ASR, then RMRD, so a
                    // printer flagged for several services gets only the first.
                    if (item.blAMREnabled)
                    {
                        // Order is important here.  CWW EIP and Publish only.
                        printerServicesDB.updateServiceBitAMREnabledByPrinterID(printerID, true);
                    }
                    else if (item.blASREnabled)
                    {
                        // Order is important here.  Edge EIP and Publish + CWW EIP and Publish
                        printerServicesDB.updateServiceBitASREnabledByPrinterID(printerID, true);
                        printerServicesDB.updateIntervalsByPrinterID(printerID, item.iEdgeCollectionInterval, item.iEdgePublishInterval, item.iCWWCollectIntervalHours, item.iCWWPublishIntervalHours);
                    }
                    else if (item.blRMRDEnabled)
                    {
                        // RMRD Enabled
                        printerServicesDB.updateServiceBitRMRDEnabledByPrinterID(printerID, true);
                        printerServicesDB.updateRMRDIntervalsByPrinterID(printerID, item.iEdgePublishInterval, item.iCWWPublishIntervalHours);
                    }

                    using (IDataReader read = deviceDataBase.getDeviceByPrinterID(printerID))
                    {
                        if (read.Read())
                        {
                            // The status is read again after the update so that the log entry
                            // records what was actually stored.
                            lRegistrationStatus = Common.getDBInt32(read, "ps_RegistrationStatus");
                            sName = Common.getDBStringEmpty(read, "p_dnsName");
                            sDNSName = Common.getDBStringEmpty(read, "p_ipAddress");
                            sModel = Common.getDBStringEmpty(read, "p_model");
                            sLocation = Common.getDBStringEmpty(read, "p_location");
                            sIPXNetwork = Common.getDBStringEmpty(read, "p_ipxNetwork");
                            sIPXAddress = Common.getDBStringEmpty(read, "p_ipxAddress");

                            tran = new AMRTransaction(this.GS, this.LangID, TransactionLog.Severity.INFO, lLogCategory,
                                                "SDE_PRINTER_RESTOREDPCTSERIAL_NUMBER",
                                                null, this.getRemoteUserAddress(), this.getRemoteUserID(),
                                                sSerialNum, Common.getStringForAMRRegistrationStatus(this.LangObject, this.LangID, (enumAMRDeviceRegistrationStatus)lRegistrationStatus),
                                                sName, sDNSName, sIPXNetwork, sIPXAddress, sModel, sLocation);
                        }
                        read.Close();
                    }
                }
                else
                {
                    errorCounter++;
                    // The helper skips serial numbers already in the table, so each failed serial
                    // appears once.
                    this.DataTableHelper(ref dt, sSerialNum);

                    tran = new AMRTransaction(this.GS, this.LangID, TransactionLog.Severity.WARN, lLogCategory,
                                "SDE_UNABLE_RESTORE_FMTSTR",
                                null, this.getRemoteUserAddress(), this.getRemoteUserID(),
                                sSerialNum);
                }
            }

            // Cleanup restore list
            for (int ii = 0; ii < SNForCleanup.Count; ii++)
            {
                sSerialNum = (string)SNForCleanup[ii];
                deRegisterPrinterListDB.deletePrintersBySerialNumber(sSerialNum);
            }

            // Success is shown only when every serial was restored; a single failure shows just
            // the failure list.
            if (errorCounter == 0)
            {
                this.tableMessage.Visible = true;
                this.boxHead.Text = this.LangObject.getString(this.LangID, "SDE_SUCCESS");
                this.labelMessage.Text = this.genErrorText(this.LangObject.getString(this.LangID, "SDE_ALL_PRINTERS_HAVE"), Obrefen.CWW.CWWLib.IconType.Check);
            }
            else
            {
                this.tableFailure.Visible = true;
                this.failedDeviceRepeater.DataSource = dt;
                this.failedDeviceRepeater.DataBind();
            }
        }

        /// <summary>
        /// Creates the single-column table on first use and adds the serial number only if it is
        /// not already there.
        /// </summary>
        protected void DataTableHelper(ref DataTable tbl, String strSerNum)
        {
            DataRow dr;

            if (tbl == null)
            {
                tbl = new DataTable("FailedSerialNumbers");
                DataColumn dc;
                dc = new DataColumn();
                dc.DataType = System.Type.GetType("System.String");
                dc.ColumnName = "SerNum";
                tbl.Columns.Add(dc);
            }

            foreach (DataRow drow in tbl.Rows)
            {
                if (drow["SerNum"].ToString().Equals(strSerNum) == true)
                {
                    return;
                }
            }

            dr = tbl.NewRow();
            dr["SerNum"] = strSerNum;
            tbl.Rows.Add(dr);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The restore runs only on the first GET, so a postback from the OK button does not
            // run it again.
            if (!Page.IsPostBack)
            {
                Setup_Page();
            }
        }

        #region Web Form Designer generated code

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        ///summary>
        ///Required method for Designer support do not modify
        ///the contents of this method with the code editor.
        ///summary>
        private void InitializeComponent()
        {

        }
        #endregion

        #region event handlers

        public void btnOk_Click(object sender, EventArgs e)
        {
            string openerURL = "metering.aspx";
            Response.Redirect(openerURL);
        }
        #endregion
    }
}
