using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace WelriVex.Devices.Printers
{
    public class FirmwareCompliance : CWWBasePage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Table MainTable1;
        protected System.Web.UI.WebControls.Table MainBodyContentID;
        protected System.Web.UI.WebControls.TableCell phBodyContent;
        protected BoundBox_Head boxHead;

        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.Table Table2;
        protected StyledLabel StyledLabel2;
        protected StyledLabel lblDeviceSerialNumber;
        protected StyledLabel StyledLabel1;
        protected StyledLabel lblIPAddress;
        protected StyledLabel StyledLabel4;
        protected StyledLabel lblCurrentFirmwareVersion;

        protected Obrefen.CWW.TableControl firmwareComplianceList;

        /// <summary>
        /// The printer ID is read through Convert.ToInt32 after validation. An invalid or missing
        /// ID leaves 0, which shows no printer details.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            int printerID = 0;

            if (SecurityCommon.ValidateRequestData(out printerID, Request.QueryString["PrinterID"]))
                printerID = Convert.ToInt32(Request.QueryString["PrinterID"]);

            // The labels are filled only on the first request; after that they keep their text
            // through ViewState.
            if (!Page.IsPostBack)
            {
                GetPrinterInfo(printerID);
            }
            firmwareComplianceList.PreferencesButtonVisible = false;
        }

        protected void GetPrinterInfo(int printerID)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);

            // IDs of zero or below are never looked up, so the labels stay empty.
            if (printerID > 0)
            {
                IDataReader reader = deviceDB.GetDeviceByPrinterID(printerID);

                if (reader != null)
                {
                    // If several rows come back, the last row's values are the ones shown.
                    while (reader.Read())
                    {
                        lblIPAddress.Text = reader["p_ipAddress"].ToString();
                        lblDeviceSerialNumber.Text = reader["p_serialNumber"].ToString();
                        lblCurrentFirmwareVersion.Text = reader["p_firmware"].ToString();
                    }
                    reader.Close();
                }
            }
        }

        #region Web Form Designer generated code

        public FirmwareCompliance()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
